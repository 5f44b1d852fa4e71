/*
 * Runs a screen that collects the AFD record log from a chosen time-clock device, rebuilds it as a
 * text file with a header and a trailer, zips it with an external helper program and writes a
 * detached signature for it. Picking an employer fills the device list. The export click then
 * checks the server connection and starts a collector that streams records; each record goes to a
 * temporary file only when its NSR follows the last one written, while header fields and per-type
 * counts build up in form fields. A connection error starts up to three attempts to look up the
 * last written NSR and resume from the memory position it returns. On success the post-collection
 * step writes the final file, zips it, signs the zip and re-enables the controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ferramentas;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade.AFD;
using System.Text;
using System.IO;
using System.Diagnostics;
using BrimeNo.GerenciadorRep.Bi.Controller;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using RegistroAFD = BrimeNo.GerenciadorRep.Bi.Entidade.RegistroAFD;
using ArquivoBilhete = BrimeNo.GerenciadorRep.Bi.Entidade.ArquivoBilhete;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmGerarAFDRepA : Form
    {
        /// <summary>
        /// Lets UpdateAtualizaListaStatus marshal a status line onto the form's UI thread.
        /// </summary>
        private delegate void AtualizaListaStatus(string message);
        private Bi.Entidade.RepBase repSelecionado;
        private List<Bi.Entidade.Empregado> listaEmpregado;
        private String arquivoTemp;
        private String arquivoAFD;
        /// <summary>
        /// Header of the output file, filled in during collection by PreencherCabecalho and written
        /// first by gerarRodaPe.
        /// </summary>
        private AFDCabecalho objCabecalho;
        /// <summary>
        /// NSR of the last record written to the temporary file. Only the record numbered one
        /// higher is accepted next, and it is also the NSR asked for when reconnecting.
        /// </summary>
        private Int32 _nsrAtual = 0;
        /// <summary>
        /// Reconnect attempts since records last arrived; PrepararBuscarUltimoNsr raises it and
        /// each batch of collected records sets it back to 0.
        /// </summary>
        private int _tentativaComunicacao = 0;
        /// <summary>
        /// Keeps DelegateMethodFalhaConexao from starting a second reconnect while one is being
        /// started.
        /// </summary>
        private bool _tentativaIniciada = false;
        public delegate void Del(string message);
        private delegate void PosColeta();
        private GerenciadorColetaAFDRepPlus _gerenciadorColetaAFDRepPlus = null;
        private GerenciadorColetaRepANSR _gerenciadorColetaRepANsr = null;
        /// <summary>
        /// Count of collected records per record type, keyed by type number, read by gerarRodaPe to
        /// build the trailer.
        /// </summary>
        private Dictionary<int, int> dicTrailer = new Dictionary<int, int>();
        private Bi.Dominio.RepBase _repDominio = null;
        /// <summary>
        /// Last non-empty stdout line from the zip helper process, set by the static OutputHandler
        /// and checked by compactarArquivo.
        /// </summary>
        private static string RetornoZip = "";
        private Mensagem _mensagem;

        /// <summary>
        /// Lazily built table from record type to parser, shared by every instance of the form.
        /// </summary>
        private static IDictionary<int, AFDAbstract> resposta;

        public frmGerarAFDRepA()
        {
            InitializeComponent();
            // When the registry flag is false the form shows no icon.
            if (RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO == false)
            {
                Icon = null;
            }

        }

        /// <summary>
        /// Must run before any validation or error dialog, because SetarMensagem writes into this
        /// object.
        /// </summary>
        private void InicializarClasses()
        {
            _mensagem = new Mensagem();
        }

        /// <summary>
        /// Fills the shared message object that frmMensagem.ShowDialog displays; each call
        /// overwrites the previous contents.
        /// </summary>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        /// <summary>
        /// Order matters: the message object must exist before CarregarComboEmpregador can raise
        /// SelectedIndexChanged errors that display it.
        /// </summary>
        private void frmGerarAFDRepA_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this); 
            InicializarClasses();
            CarregarComboEmpregador();
        }

        /// <summary>
        /// Writes the zip helper program and its library from embedded resources to disk, skipping
        /// any file already there. Returns false after reporting the exception message.
        /// </summary>
        private bool CriarArquivosZip()
        {
            try
            {
                // Files go under the relative "Conteudo" folder when the registry flag is set,
                // otherwise into the current directory; compactarArquivo and removerArqZip use the
                // same rule.
                var strCaminho = "Conteudo\\";

                if (RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO == false)
                {
                    strCaminho = "";
                }

                if (!File.Exists(strCaminho + "DotNetZip.dll")) 
                {
                    using (BinaryWriter binWriter = new BinaryWriter(File.Open(strCaminho + "DotNetZip.dll", FileMode.Append))) 
                    { 
                        binWriter.Write(Resources.DotNetZipDLL); 
                        binWriter.Close();
                    } 
                }

                if (!File.Exists(strCaminho + "DotNetZip.xml"))
                {
                    using (BinaryWriter binWriter = new BinaryWriter(File.Open(strCaminho + "DotNetZip.xml", FileMode.Append))) 
                    { 
                        binWriter.Write(Resources.DotNetZipXml); 
                        binWriter.Close();
                    } 
                }

                if (!File.Exists(strCaminho + "GerarZipRepA.exe"))
                {
                    using (BinaryWriter binWriter = new BinaryWriter(File.Open(strCaminho + "GerarZipRepA.exe", FileMode.Append))) 
                    { 
                        binWriter.Write(Resources.GerarZipRepA); 
                        binWriter.Close();
                    } 
                }

                return true;
            }
            catch (Exception ex)
            {
                UpdateAtualizaListaStatus("Erro: " + ex.Message);
                return false; ;
            }
        }

        /// <summary>
        /// Loads every employer returned by the domain search into the employer combo; choosing one
        /// fires cboMainEmpregador_SelectedIndexChanged.
        /// </summary>
        private void CarregarComboEmpregador()
        {
            Bi.Dominio.Empregador busca = new Bi.Dominio.Empregador();
            SortableBindingList<Bi.Entidade.Empregador> resultado = busca.PesquisarEmpregadores();

            cboMainEmpregador.Items.Clear();
            foreach (Bi.Entidade.Empregador emp in resultado)
            {
                cboMainEmpregador.Items.Add(emp);
            }
        }

        /// <summary>
        /// Lists only the employer's devices whose TerminalId passes one of the three model checks,
        /// so only those can be collected here.
        /// </summary>
        private void CarregarComboRep(Bi.Entidade.Empregador empregadorEnt)
        {
            cboRep.Items.Clear();

            foreach (Bi.Entidade.RepBase rep in empregadorEnt.ListaRep)
            {
                if (UIValidacoes.isInner373(rep.TerminalId) || UIValidacoes.isInnerPonto4(rep.TerminalId) || UIValidacoes.isInova373(rep.TerminalId))
                {
                    cboRep.Items.Add(rep);
                }
            }
        }

        /// <summary>
        /// Starts an export: validates the selection and folder, checks the server, resets
        /// per-export state and starts the collector. Completion arrives later through the
        /// collector's events.
        /// </summary>
        private void btnExportar_Click(object sender, EventArgs e)
        {
            if (ValidaRepSelecionado() == false)
            {
                return;
            }

            if (ValidaCaminho() == false)
            {
                return;
            }

            // The chosen folder is created when missing, since the log, AFD, zip and signature
            // files are all written into it.
            if (Directory.Exists(lblCaminho.Text) == false)
            {
                Directory.CreateDirectory(lblCaminho.Text);
            }

            lstResultados.Items.Clear();

            Bi.Dominio.TipoTerminal tipo = new Bi.Dominio.TipoTerminal();

            // Clears the previous error log so the log only holds this run's record errors.
            removerLog();

            UpdateAtualizaListaStatus("Verificando conexão com o servidor!");

            string msg = "";
            // The signing server is tested before collection starts, so an offline machine fails
            // before any device traffic.
            if (new AssinaturaAFDRepA().testarConexao(ref msg) == false)
            {
                UpdateAtualizaListaStatus("Falha na comunicação!");
                UpdateAtualizaListaStatus("Por favor, verifique se tem acesso à internet ou  se existe algum bloqueio na rede.");
                return;
            }
            else
            {
                UpdateAtualizaListaStatus("Comunicação com o servidor realizado!");
            }

            // Per-export state is replaced here, so counts and the temp file from an earlier run
            // never mix with this one.
            dicTrailer = new Dictionary<int, int>();

            arquivoTemp = Path.GetTempFileName();

            objCabecalho = new AFDCabecalho();
            Bi.Entidade.Empregador empregadorEnt = (Bi.Entidade.Empregador)cboMainEmpregador.SelectedItem;
            // A blank collective agreement becomes seventeen 9s; otherwise it is zero-padded to 17
            // characters, e.g. "123" becomes "00000000000000123".
            if (empregadorEnt.ConvencaoColetiva.Trim().Equals(""))
            {
                objCabecalho.convencaoColetiva = "99999999999999999";
            }
            else
            {
                objCabecalho.convencaoColetiva = empregadorEnt.ConvencaoColetiva.Trim().PadLeft(17, '0');
            }
            repSelecionado = (Bi.Entidade.RepBase)cboRep.SelectedItem;
            var terminal = tipo.PesquisarDescricaoTipoTerminal().Find(a => a.TerminalId == repSelecionado.TerminalId);

            Bi.Dominio.Empregador empregadorDominio = new Bi.Dominio.Empregador();
            empregadorDominio.EmpregadorId = empregadorEnt.EmpregadorId;

            repSelecionado.EmpregadorId = empregadorEnt.EmpregadorId;

            // Stops when another process already has the device in use, before any connection is
            // opened.
            if (EnvironmentHelper.VerificarRepEmUsoServico(repSelecionado.RepId))
            {
                UpdateAtualizaListaStatus("Equipamento em uso!");
                return;
            }

            _repDominio = new Bi.Dominio.RepBase(repSelecionado.Ip, repSelecionado.Porta, 1, terminal.TerminalId, repSelecionado.ChaveComunicacao, empregadorDominio, repSelecionado.Local, repSelecionado.SenhaRelogio, repSelecionado.SenhaComunic, repSelecionado.SenhaBio, repSelecionado.Host, repSelecionado.TipoConexao, repSelecionado.DNS, repSelecionado.DNS, repSelecionado.TipoConexaoDNS, repSelecionado.NomeRep);

            listaEmpregado = buscarListaEmpregados();

            _repDominio.portaServidor = repSelecionado.portaServidor;
            _repDominio.repClient = repSelecionado.repClient;
            // Collector wait time is set to 20 here, regardless of the device's stored value.
            _repDominio.tempoEspera = 20;

            _nsrAtual = 0;
            _tentativaComunicacao = 0;
            // Collection starts from the first memory position; reconnects later call the same
            // method with the position the NSR lookup returns.
            PrepararColetarAFDRepPlus("000 000 000 000");
            // Controls stay disabled until DelegateMethod runs at the end of the export, on
            // success or final failure.
            HabilitarOpcoes(false);
            
        }

        private void HabilitarOpcoes(bool habilitar)
        {
            btnExportar.Enabled = habilitar;
            btnCaminho.Enabled = habilitar;
            cboMainEmpregador.Enabled = habilitar;
            cboRep.Enabled = habilitar;
        }

        /// <summary>
        /// Returns false and shows a warning when no folder has been chosen (blank or whitespace
        /// label).
        /// </summary>
        private bool ValidaCaminho()
        {
            if (lblCaminho.Text.Trim().Equals(""))
            {
                string msg = "Selecione um caminho para gerar o arquivo!";
                frmMensagem frmMensagem = new frmMensagem();
                ArquivoBilhete arquivoBilhete = new ArquivoBilhete();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(_mensagem, this);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies into a list the employees of the employer the selected device was assigned to in
        /// btnExportar_Click; record parsers receive this list.
        /// </summary>
        private List<Bi.Entidade.Empregado> buscarListaEmpregados()
        {
            Bi.Dominio.Empregado empregado = new Bi.Dominio.Empregado();
            List<Bi.Entidade.Empregado> empregados = new List<Bi.Entidade.Empregado>();

            foreach (Bi.Entidade.Empregado emp in empregado.PesquisarEmpregadosPorEmpregador(repSelecionado.EmpregadorId))
            {
                empregados.Add(emp);
            }

            return empregados;
        }

        /// <summary>
        /// Any delete failure is only written to the console, so a locked log never stops the
        /// export.
        /// </summary>
        private void removerLog()
        {
            try
            {
                if (File.Exists(lblCaminho.Text + "\\arquivoLog.log") == true)
                {
                    File.Delete(lblCaminho.Text + "\\arquivoLog.log");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Deletes the three zip helper files, using the same folder rule as CriarArquivosZip.
        /// </summary>
        private void removerArqZip()
        {
            var strCaminho = "Conteudo\\";

            if (RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO == false)
            {
                strCaminho = "";
            }

            removerArq(strCaminho + "DotNetZip.dll");
            removerArq(strCaminho + "DotNetZip.xml");
            removerArq(strCaminho + "GerarZipRepA.exe");
        }

        /// <summary>
        /// Deletes a file if it exists; File.Exists returns false for a null path, so calling this
        /// before a temp file exists does nothing.
        /// </summary>
        private void removerArq(String arq)
        {
            try
            {
                if (File.Exists(arq) == true)
                {
                    File.Delete(arq);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Gets the collector for the device, attaches the start, status and records handlers, and
        /// starts collecting from the given memory position.
        /// </summary>
        private void PrepararColetarAFDRepPlus(string posMem)
        {
            _gerenciadorColetaAFDRepPlus = GerenciadorColetaAFDRepPlus.getInstance(_repDominio, true);
            _gerenciadorColetaAFDRepPlus.OnNotificarInicioColeta += new EventHandler<NotificarInicioColetaEventArgs>(_gerenciadorColetaAFDRepPlus_OnNotificarInicioColeta);
            _gerenciadorColetaAFDRepPlus.OnNotificarParaUsuario += _gerenciadorColetaAFDRepPlus_OnNotificarParaUsuario;
            _gerenciadorColetaAFDRepPlus.onNotificarColetados += _gerenciadorColetaAFDRepPlus_onNotificarColetados;
            _gerenciadorColetaAFDRepPlus.coletaManual = false;
            _gerenciadorColetaAFDRepPlus.PosMem671 = posMem;
            _gerenciadorColetaAFDRepPlus.IniciarProcesso();
        }

        /// <summary>
        /// Closes the AFD collector without deleting the temp file, so records already written are
        /// kept, then asks the device for the record at the last written NSR.
        /// </summary>
        private void PrepararBuscarUltimoNsr()
        {
            PararColeta(false);
            _gerenciadorColetaRepANsr = GerenciadorColetaRepANSR.getInstance(_repDominio);
            _gerenciadorColetaRepANsr.OnNotificarParaUsuario += BuscarNSR_OnNotificarParaUsuario;
            _gerenciadorColetaRepANsr.OnNotificarColetaParaRepA += BuscarNSR_OnNotificarColetaRepA;
            _gerenciadorColetaRepANsr.SolicitaRegistroDoNsr(_nsrAtual);
            _gerenciadorColetaRepANsr.IniciarProcesso();

            // Counted after the request is started; DelegateMethodFalhaConexao stops retrying once
            // this reaches 3.
            _tentativaComunicacao++;
        }

        /// <summary>
        /// Handles status from the NSR lookup. An error waits 30 seconds, shows its message and
        /// posts another failure, which may start the next attempt.
        /// </summary>
        private void BuscarNSR_OnNotificarParaUsuario(object sender, NotificarParaUsuarioEventArgs e)
        {
            try
            {
                if (e.EstadoResultadoProcesso == EnumEstadoResultadoFinalProcesso.Erro)
                {
                    System.Threading.Thread.Sleep(30000);

                    if (!e.Msg.Trim().Equals(""))
                    {
                        UpdateAtualizaListaStatus(e.Msg);
                    }

                    System.Threading.Thread.Sleep(15);

                    // BeginInvoke queues the retry decision on the UI thread and returns at once,
                    // so this handler does not wait for it.
                    this.BeginInvoke(new Del(DelegateMethodFalhaConexao), "Exportação finalizada com falha");
                }
                else if (e.EstadoResultadoProcesso == EnumEstadoResultadoFinalProcesso.Sucesso)
                {
                    UpdateAtualizaListaStatus("Validando recuperação!");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// When the device confirms the requested record, collection resumes from the memory
        /// position it reports; other results cause no action here.
        /// </summary>
        private void BuscarNSR_OnNotificarColetaRepA(object sender, NotificarRegistroDoNsrSolicitadoRepAEventArgs e)
        {
            try
            {
                if (ResultadoBuscaRegistroNsr.RegistroEncontrado == e.ResultadoBuscaRegistroNsr)
                {
                    this.BeginInvoke(new Del(RetornarColeta), e.PosMem);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds the final AFD file: header line, every line of the temp file, trailer with
        /// per-type counts, then a 100-character signature marker line. Returns false and reports
        /// the error on any exception.
        /// </summary>
        private bool gerarRodaPe()
        {
            try
            {
                UpdateAtualizaListaStatus("Gerando arquivo");
                // Name joins the folder, the employer identifier from the last type 2 record,
                // "REP_A" and the current time as ddMMyyyyHHmm, e.g. "AFD" + identifier + "REP_A"
                // + "150420231030.txt".
                arquivoAFD = lblCaminho.Text + "\\AFD" + objCabecalho.identificador + "REP_A" + DateTime.Now.ToString("ddMMyyyyHHmm") + ".txt";
                removerArq(arquivoAFD);

                // A blank device GMT gives "-0300"; otherwise "00" minutes are added, e.g. "-02"
                // becomes "-0200".
                objCabecalho.gmt = repSelecionado.GMTRepA.Trim().Equals("") ? "-0300" : repSelecionado.GMTRepA + "00";

                using (StreamWriter sw = new StreamWriter(arquivoAFD, true, Encoding.GetEncoding("iso-8859-1")))
                {
                    using (StreamReader sr = new StreamReader(arquivoTemp, Encoding.GetEncoding("iso-8859-1")))
                    {
                       sw.WriteLine(objCabecalho.formarAFD671());

                        while (!sr.EndOfStream) {
                            sw.WriteLine(sr.ReadLine());
                        }

                        AFDRodape rodape = new AFDRodape();

                        // Types with no collected records report "0"; types 2 to 7 are counted
                        // here.
                        rodape.quantidadeTipo2 = (this.dicTrailer.ContainsKey(2) ? dicTrailer[2] : 0).ToString();
                        rodape.quandidadeTipo3 = (this.dicTrailer.ContainsKey(3) ? dicTrailer[3] : 0).ToString();
                        rodape.quandidadeTipo4 = (this.dicTrailer.ContainsKey(4) ? dicTrailer[4] : 0).ToString();
                        rodape.quandidadeTipo5 = (this.dicTrailer.ContainsKey(5) ? dicTrailer[5] : 0).ToString();
                        rodape.quandidadeTipo6 = (this.dicTrailer.ContainsKey(6) ? dicTrailer[6] : 0).ToString();
                        rodape.quandidadeTipo7 = (this.dicTrailer.ContainsKey(7) ? dicTrailer[7] : 0).ToString();

                        sw.WriteLine(rodape.formarAFD671());
                        sw.WriteLine("ASSINATURA_DIGITAL_EM_ARQUIVO_P7S".PadRight(100, ' '));
                        sw.Close();
                        sr.Close();
                    }
                }
                // The temp file is deleted only after the final file has been fully written.
                removerArq(arquivoTemp);

                return true;
            }
            catch (Exception ex)
            {
                UpdateAtualizaListaStatus("Error ao gerar informações do cabecalho e roda pé.");
                UpdateAtualizaListaStatus(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Keeps only the latest non-null output line, so RetornoZip ends holding the helper's last
        /// line.
        /// </summary>
        private static void OutputHandler(object sendingProcess, DataReceivedEventArgs outLine)
        {
            try
            {
                if (outLine.Data != null)
                {
                    RetornoZip = outLine.Data;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Appends each new record to the temp file in NSR order, updating the header fields and
        /// type counts. Records at or below the last written NSR are skipped; a jump past the next
        /// NSR stops collection.
        /// </summary>
        private void _gerenciadorColetaAFDRepPlus_onNotificarColetados(object sender, NotificarRegistrosColetadosEventArgs e)
        {
            try
            {
                // Opened in append mode, so each batch adds to what earlier batches and earlier
                // connections wrote.
                StreamWriter swFileTemp = new StreamWriter(arquivoTemp, true, Encoding.GetEncoding("iso-8859-1"));

                // Receiving records counts as working communication, so the retry budget starts
                // over.
                _tentativaComunicacao = 0;

                foreach (RegistroAFD rAFD in e.LstResultado)
                {
                    if (rAFD.NSR == _nsrAtual + 1)
                    {
                        UpdateAtualizaListaStatus("Coletando NSR: " + rAFD.NSR.ToString());

                        // Parsers are shared instances from the static table, so the error and GMT
                        // fields are reset for each record. A type missing from the table throws
                        // and ends in the catch block.
                        AFDAbstract objAFD = getTipoAFD1510()[rAFD.tipoRegistro];
                        objAFD.erro = string.Empty;
                        objAFD.gmt = repSelecionado.GMTRepA.Trim().Equals("") ? "-0300" : repSelecionado.GMTRepA + "00";
                        objAFD.cpfResponsavel = rAFD.CPFResponsavel;
                        objAFD.tratar(rAFD.dadosRegistro);
                        objAFD.formarObjeto(rAFD.dadosRegistro);
                        // Header and trailer counts change only for records that are actually
                        // written.
                        PreencherCabecalho(rAFD);
                        ContarTrailer(rAFD.tipoRegistro);
                        // The employee list is attached after parsing and before the record line
                        // is produced.
                        objAFD.lstEmpregado = this.listaEmpregado;

                        swFileTemp.WriteLine(objAFD.formarAFD671());

                        // Moves the expected NSR forward, e.g. after NSR 41 is written only 42 is
                        // accepted.
                        _nsrAtual = rAFD.NSR;


                        // A record with parse errors is still written; its error is appended with
                        // a timestamp to arquivoLog.log in the chosen folder.
                        if (objAFD.erro != null && !objAFD.erro.Equals(""))
                        {
                            //registrar log erro
                            StreamWriter swErro = new StreamWriter(lblCaminho.Text + "\\arquivoLog.log", true, Encoding.GetEncoding("iso-8859-1"));
                            swErro.WriteLine((DateTime.Now).ToString("dd/MM/yyyy HH:mm:ss") + " - " + objAFD.erro);
                            swErro.Close();
                        }
                    }
                    else if (rAFD.NSR > _nsrAtual)
                    {
                        UpdateAtualizaListaStatus("Falha quantidade de NSR, NSR recebido maior que o esperado!");
                        PararColeta(true);
                        HabilitarOpcoes(true);
                    }
                }

                swFileTemp.Close();
            }
            catch (Exception ex)
            {
                UpdateAtualizaListaStatus("Falha ao tratar registro.");
                UpdateAtualizaListaStatus(ex.Message);
                PararColeta(true);
            }
        }

        /// <summary>
        /// Record data is read at fixed offsets: the date-time sits at positions 10 to 21 of every
        /// record, and type 2 records carry the employer fields at 22, 23, 37 and 49.
        /// </summary>
        private void PreencherCabecalho(RegistroAFD registro)
        {
            // Only NSR 1 sets the start date; any other record updates just the end date, so the
            // end date belongs to the last record written.
            if (registro.NSR == 1)
            {
                objCabecalho.dataInicial = objCabecalho.extrairDataHora(registro.dadosRegistro.Substring(10, 12));
            }
            objCabecalho.dataFinal = objCabecalho.extrairDataHora(registro.dadosRegistro.Substring(10, 12));
            if (registro.tipoRegistro == 2)
            {
                objCabecalho.tipoIdentificador = registro.dadosRegistro.Substring(22, 1);
                objCabecalho.identificador = registro.dadosRegistro.Substring(23, 14);
                objCabecalho.cei = registro.dadosRegistro.Substring(37, 12);
                objCabecalho.razaoSocial = registro.dadosRegistro.Substring(49, 150);
            }
        }

        /// <summary>
        /// Adds one to the count for the given type, starting at 1, e.g. three type 3 records leave
        /// {3: 3}.
        /// </summary>
        private void ContarTrailer(int tipoRegistro)
        {
            int i = 1;
            if (dicTrailer.ContainsKey(tipoRegistro))
            {
                i += dicTrailer[tipoRegistro];
                dicTrailer.Remove(tipoRegistro);
            }
            dicTrailer.Add(tipoRegistro, i);
        }

        /// <summary>
        /// Handles the collector's final status: an error goes to the retry logic and success
        /// queues the post-collection step, both on the UI thread.
        /// </summary>
        private void _gerenciadorColetaAFDRepPlus_OnNotificarParaUsuario(object sender, NotificarParaUsuarioEventArgs e)
        {
            try
            {
                if (e.EstadoResultadoProcesso == EnumEstadoResultadoFinalProcesso.Erro)
                {
                    if (!e.Msg.Trim().Equals(""))
                    {
                        UpdateAtualizaListaStatus(e.Msg);
                    }

                    System.Threading.Thread.Sleep(15);

                    this.BeginInvoke(new Del(DelegateMethodFalhaConexao), "Exportação finalizada com falha");
                }
                else if (e.EstadoResultadoProcesso == EnumEstadoResultadoFinalProcesso.Sucesso)
                {
                    PosColeta posCol = new PosColeta(ProcessoPosColeta);
                    this.BeginInvoke(posCol);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on the UI thread. Writing and zipping must both succeed before signing is tried;
        /// the zip is deleted afterwards whether or not signing worked.
        /// </summary>
        private void ProcessoPosColeta()
        {
            if (gerarRodaPe() && compactarArquivo())
            {
                if (assinarArquivo())
                {
                    this.BeginInvoke(new Del(DelegateMethod), "Exportação finalizada com sucesso");
                }
                else
                {
                    this.BeginInvoke(new Del(DelegateMethod), "Exportação finalizada com falha");
                }
                removerArq(arquivoAFD.Replace(".txt", ".zip"));
            }
            else
            {
                this.BeginInvoke(new Del(DelegateMethod), "Exportação finalizada com falha");
            }
        }

        /// <summary>
        /// Extracts the helper files, runs the zip helper on the AFD file, waits for it to exit,
        /// then deletes the helper files. Success needs a non-empty, non-"ERROR" last output line
        /// and a .zip beside the .txt.
        /// </summary>
        private bool compactarArquivo()
        {

            try
            {
                if (!CriarArquivosZip())
                {
                    return false;
                }

                UpdateAtualizaListaStatus("Compactando arquivo para assinatura");
                System.Diagnostics.Process p = new Process();

                // Cleared before each run so output from an earlier run cannot count as success.
                RetornoZip = "";

                if (RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO == true)
                {
                    p.StartInfo.FileName = Path.GetFullPath("Conteudo\\GerarZipRepA.exe");
                }
                else
                {
                    p.StartInfo.FileName = Path.GetFullPath("GerarZipRepA.exe");
                }

                // The path is quoted because the folder may contain spaces.
                p.StartInfo.Arguments = "\"" + arquivoAFD + "\"";
                p.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardOutput = true;
                p.OutputDataReceived += new DataReceivedEventHandler(OutputHandler);
                p.Start();
                p.BeginOutputReadLine();
                // With stdout read asynchronously, the parameterless WaitForExit also waits for
                // the output events to finish, so RetornoZip is final when checked.
                p.WaitForExit();

                removerArqZip();

                if (RetornoZip.Trim().Equals("ERROR") || RetornoZip.Trim().Equals(""))
                {
                    Application.DoEvents();
                    UpdateAtualizaListaStatus("Falha ao compactar arquivo.");
                    return false;
                }
                if (File.Exists(arquivoAFD.Replace(".txt", ".zip")) == false)
                {
                    Application.DoEvents();
                    UpdateAtualizaListaStatus("Falha ao ler arquivo.");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                UpdateAtualizaListaStatus("Falha ao compactar arquivo.");
                UpdateAtualizaListaStatus("Erro: " + ex.Message);
                removerArqZip();
                return false;
            }
        }

        /// <summary>
        /// Signs the zip with the file header line; on success the signature bytes go to the AFD
        /// name plus ".p7s", e.g. "AFD...txt.p7s", beside the text file.
        /// </summary>
        private bool assinarArquivo()
        {
            UpdateAtualizaListaStatus("Assinando arquivo");
            
            AssinaturaAFDRepA assinatura = new AssinaturaAFDRepA();
            if (assinatura.AssinarArquivoZip(arquivoAFD.Replace(".txt", ".zip"), objCabecalho.formarAFD671()))
            {
                File.WriteAllBytes(arquivoAFD+".p7s", assinatura._assinatura);
                return true;
            }
            UpdateAtualizaListaStatus("Falha na assinatura assinatura");

            if (!assinatura._msgErro.Equals(""))
            {
                UpdateAtualizaListaStatus("Erro : " + assinatura._msgErro);
            }

            return false;
        }

        /// <summary>
        /// Ends an export on the UI thread: re-enables the controls and shows the message if it is
        /// not empty.
        /// </summary>
        public void DelegateMethod(String message)
        {
            HabilitarOpcoes(true);
            
            if (!message.Equals(""))
            {
                UpdateAtualizaListaStatus(message);
            }
        }

        /// <summary>
        /// Decides on a connection failure. With fewer than 3 attempts it starts an NSR lookup;
        /// otherwise it ends the export, e.g. attempts 0, 1 and 2 retry and the failure after the
        /// third ends it.
        /// </summary>
        public void DelegateMethodFalhaConexao(String message)
        {
            if (_tentativaComunicacao < 3)
            {
                System.Threading.Thread.Sleep(300);

                // The 300 ms and 3 s sleeps run on the UI thread, so the form does not respond
                // during them.
                if (_tentativaIniciada == false)
                {
                    _tentativaIniciada = true;
                    UpdateAtualizaListaStatus("Restabelecendo comunicação com o equipamento;");
                    PrepararBuscarUltimoNsr();
                    System.Threading.Thread.Sleep(3000);
                    _tentativaIniciada = false;
                }
            }
            else
            {
                DelegateMethod(message);
            }
        }

        /// <summary>
        /// Closes the NSR lookup connection and restarts record collection from the memory position
        /// the device reported; records keep going to the same temp file.
        /// </summary>
        public void RetornarColeta(string posMem)
        {
            UpdateAtualizaListaStatus("Retornando ao processo de coleta!");
            System.Threading.Thread.Sleep(300);

            try
            {
                if (_gerenciadorColetaRepANsr!=null)
                {
                    _gerenciadorColetaRepANsr.EncerrarConexao();
                    System.Threading.Thread.Sleep(100);
                    _gerenciadorColetaRepANsr = null;
                }
            }
            catch
            {
            }
            PrepararColetarAFDRepPlus(posMem);
        }

        void _gerenciadorColetaAFDRepPlus_OnNotificarInicioColeta(object sender, NotificarInicioColetaEventArgs e)
        {
            UpdateAtualizaListaStatus("Iniciou o processo de coleta");
        }

        /// <summary>
        /// The folder dialog opens at C:\; cancelling leaves the previous folder in place.
        /// </summary>
        private void btnCaminho_Click(object sender, EventArgs e)
        {
            fbdDialog.Description = "Selecione a pasta onde será gerado o arquivo AFD:";
            fbdDialog.SelectedPath = @"c:\";

            DialogResult result = fbdDialog.ShowDialog();

            if (result != DialogResult.OK)
                return;

            lblCaminho.Text = fbdDialog.SelectedPath;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Refills the device list for the chosen employer; a failure while loading is shown in an
        /// error dialog.
        /// </summary>
        private void cboMainEmpregador_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboMainEmpregador.Items.Count > 0)
                {
                    Bi.Entidade.Empregador empregadorEnt = (Bi.Entidade.Empregador)cboMainEmpregador.SelectedItem;
                    CarregarComboRep(empregadorEnt);
                }
            }
            catch (Exception ex)
            {
                var erroConsultar = Resources.errCONSULTAR;
                var erroOcorreu = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, erroConsultar, TipoMensagem.Erro, erroOcorreu);
                frmMensagem.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Requires a device selection. Devices are listed only after an employer is chosen, so
        /// passing this also means an employer is selected.
        /// </summary>
        private bool ValidaRepSelecionado()
        {
            if (cboRep.SelectedIndex < 0)
            {
                string msg = "Selecione um equipamento!";
                frmMensagem frmMensagem = new frmMensagem();
                ArquivoBilhete arquivoBilhete = new ArquivoBilhete();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(_mensagem, this);
                cboRep.Focus();
                return false;
            }

            return true;            
        }

        /// <summary>
        /// Uses Invoke, which blocks the caller until the list is updated on the UI thread, so
        /// collector and lookup event handlers can report status too.
        /// </summary>
        private void UpdateAtualizaListaStatus(String mensage)
        {
            this.Invoke(new AtualizaListaStatus(AtualizarListaStatus), new Object[] { mensage });
        }

        /// <summary>
        /// Shows a status line split into 50-character pieces, each stamped with the current time,
        /// e.g. a 120-character message becomes lines of 50, 50 and 20. An empty message adds
        /// nothing.
        /// </summary>
        private void AtualizarListaStatus(string mensage)
        {
            if (lstResultados.Items.Count > 0)
            {
                // A new "Coletando NSR:" line replaces the previous one, so progress takes a
                // single line instead of one per record.
                if (mensage.Contains("Coletando NSR:"))
                {
                    if (lstResultados.Items[lstResultados.Items.Count - 1].ToString().Contains("Coletando NSR:"))
                    {
                        lstResultados.Items.RemoveAt(lstResultados.Items.Count - 1);
                    }
                }
            }

            while (mensage.Length > 0)
            {
                Int32 qtdChar = mensage.Length > 50 ? 50 : mensage.Length;
                lstResultados.Items.Add(DateTime.Now.ToString("HH:mm:ss") + " - " + mensage.Substring(0, qtdChar));
                mensage = mensage.Substring(qtdChar);
            }
            // Scrolls so the newest line is visible.
            lstResultados.TopIndex = lstResultados.Items.Count - 1;
        }

       /// <summary>
       /// Builds the type table on first use, with entries for types 1 to 6 and 9, each holding one
       /// parser object that is reused for every record of that type.
       /// </summary>
       private static IDictionary<int, AFDAbstract> getTipoAFD1510()
        {
            if (resposta == null)
            {
                resposta = new Dictionary<int, AFDAbstract>();
   
                resposta.Add(1, new AFDCabecalho());
                resposta.Add(2, new AFDAlteracaoEmpregador());
                resposta.Add(3, new AFDMarcacao());
                resposta.Add(4, new AFDReajusteRelogio());
                resposta.Add(5, new AFDRegistroEmpregado());
                resposta.Add(6, new AFDEventosSensiveis());
                resposta.Add(9, new AFDRodape());   
            }

            return resposta;
        }

        private void frmGerarAFDRepA_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing stops any collection still running and deletes the temp file and helper
            // files.
            PararColeta(true);
            _mensagem = null;
            this.Close();
        }

        /// <summary>
        /// Closes the collector and waits 100 ms before clearing it. Only when removeArq is true
        /// are the helper files and temp file deleted; reconnects pass false to keep collected
        /// records.
        /// </summary>
        private void PararColeta(bool removeArq)
        {
            if (_gerenciadorColetaAFDRepPlus != null)
            {
                _gerenciadorColetaAFDRepPlus.EncerrarConexao();
                System.Threading.Thread.Sleep(100);
                _gerenciadorColetaAFDRepPlus = null;
            }

            if (removeArq)
            {
                removerArqZip();
                removerArq(arquivoTemp);
            }
        }

        /// <summary>
        /// Handler for a button the designer creates hidden; it zips and signs a fixed file path
        /// with a fixed header line instead of collected data.
        /// </summary>
        private void btnTesteAssinatura_Click(object sender, EventArgs e)
        {
            arquivoAFD = "C:\\Users\\usuario.exemplo\\Downloads\\afd (1)\\AFD72041049000101REP_A150420230042.txt";
            var cabecalho = "0000000001172041049000101445566        BRIMENO                                                                                                                                               111111111111111112001-01-012023-04-142023-04-15T00:42:00-0400003172041049000101                              2927";
            
            if (compactarArquivo())
            {
                AssinaturaAFDRepA assinatura = new AssinaturaAFDRepA();
                if (assinatura.AssinarArquivoZip(arquivoAFD.Replace(".txt", ".zip"), cabecalho))
                {
                    File.WriteAllBytes(arquivoAFD + ".p7s", assinatura._assinatura);
                }

                if (!assinatura._msgErro.Equals(""))
                {
                    Console.WriteLine(assinatura._msgErro);
                }
            }
        }

        /// <summary>
        /// Holds a device's connection settings; the constructor copies them from the entity, and
        /// fields it does not set keep their initial values, e.g. _CpfResponsavel stays empty.
        /// </summary>
        private class ParametrosComunicacao
        {
            public bool _RepIniciaComunicacao;
            public int _ID;
            public bool _HabilitaDNS;
            public string[] _Selecionados;
            public string[,] _SelecionadosGrid;
            public int _QtdSelecionados;
            public int _QtdGrid;
            public string _IP = "";
            public string _CpfResponsavel = ""; 
            public string _IPcomputador = "";
            public int _PortaComputador = Convert.ToInt32("60000");
            public int _TempoEspera = Convert.ToInt32("20");
            public string _Nomecomputador = "";
            public string _Mascara = "";
            public string _Gateway = "";
            public int _Intervaloconexao = 5;
            public string _HostDNS = "";
            public string _DNS = "";
            public string _NomeRep = "";


            public ParametrosComunicacao(Bi.Entidade.RepBase rep)
            {
                _RepIniciaComunicacao = rep.repClient;
                _IP = rep.Ip;                
                _IPcomputador = rep.ipServidor;
                _PortaComputador = rep.portaServidor;
                _TempoEspera = rep.tempoEspera;
                _Nomecomputador = rep.nomeServidor;
                _Mascara = rep.mascaraRede;
                _Gateway = rep.Gateway;
                _Intervaloconexao = rep.intervaloConexao;
                _HabilitaDNS = rep.habilitaNuvem;
                _HostDNS = rep.Host;
                _DNS = rep.DNS;
                _NomeRep = rep.NomeRep;
            }
        }
    }
}
