/*
 * Exports an employer's employees to a semicolon-separated text file, or imports such a file to
 * update each employee's PIS or CPF. Callers open the form through ShowDialog(Empregador), which
 * stores the employer and prepares _mensagem before the window appears. btnProcurarLocal_Click
 * fills txtCaminhoImp with a folder for export or a .txt file for import, and btnGerar_Click sends
 * the work to GerarDados or ImportarDados according to cboOperacao. Both loops call
 * Application.DoEvents and poll _btnCancela, so Cancelar can stop them midway. Import rejections
 * are appended to a log file beside the input file.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ferramentas;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.FormsEnhanced
{
    public partial class frmAtualizarArqCPF : Form
    {
        #region Variaveis
        /// <summary>
        /// Shared message object, created in InicializarClasses; SetarMensagem overwrites its
        /// fields before each frmMensagem dialog, so the form must be opened through
        /// ShowDialog(Empregador) for it to exist.
        /// </summary>
        private Mensagem _mensagem;
        private string _razaoSocial;
        private int _idEmpregador;
        /// <summary>
        /// Path of the import log; preparaAqrLog sets it before any gravarLog call.
        /// </summary>
        private string _arqLog;
        /// <summary>
        /// Set by Cancelar and polled once per line by both loops; the click can arrive mid-loop
        /// only because those loops call Application.DoEvents.
        /// </summary>
        private bool _btnCancela;        

        /// <summary>
        /// PIS values (padded to 12) and CPF values already seen in the current import, used to
        /// reject duplicates inside the same file; ImportarDados replaces both lists at the start
        /// of every run.
        /// </summary>
        List<string> _lstPis = new List<string>();
        List<string> _lstCpf = new List<string>();
        #endregion

        #region Construtor
        public frmAtualizarArqCPF()
        {
            InitializeComponent();

            // When the EQUIPAMENTO_BRIMENO setting is false, the window shows no icon.
            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                this.Icon = null;
            }
        }
        #endregion

        #region ShowDialog
        /// <summary>
        /// The employer id and name must be stored before InicializarClasses, which copies the name
        /// into the label; the inherited ShowDialog then shows the form modally.
        /// </summary>
        public void ShowDialog(Empregador Empregador)
        {
            _idEmpregador = Empregador.EmpregadorId;
            _razaoSocial = Empregador.RazaoSocial;

            InicializarClasses();
            ShowDialog();
        }
        #endregion

        #region Metodo privados
        private void InicializarClasses()
        {
            _mensagem = new Mensagem();             

            lblTxtRazaoSocial.Text = _razaoSocial;
            // Selecting index 0 (Exportar) raises cboOperacao_SelectedIndexChanged, which sets the
            // button text and clears the path.
            cboOperacao.SelectedIndex = 0;
        }
        #endregion      

        #region Eventos
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Any export or import loop still running inside btnGerar_Click sees this flag at its
            // next line and returns.
            _btnCancela = true;
            System.Threading.Thread.Sleep(30);
            this.Close();
        }               

        private void frmAtualizarArqCPF_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this, null, null, 0);
        }       

        /// <summary>
        /// Both buttons are disabled first so the DoEvents calls inside the loops cannot start a
        /// second run. An IOException shows a warning; any other exception only re-enables the
        /// buttons, with no message.
        /// </summary>
        private void btnGerar_Click(object sender, EventArgs e)
        {
            try
            {               
                btnGerar.Enabled = false;
                btnProcurarLocal.Enabled = false;

                if (txtCaminhoImp.Text.Equals(""))
                {
                    String mensagem = "Necessário informar o arquivo.";

                    frmMensagem fm = new frmMensagem();
                    SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                    fm.ShowDialog(_mensagem, this);
                    txtCaminhoImp.Focus();

                    btnGerar.Enabled = true;
                    btnProcurarLocal.Enabled = true;    
                    return;
                }
                else
                {
                    // Index 0 is Exportar and index 1 is Importar, matching the order of the combo
                    // items.
                    if (cboOperacao.SelectedIndex == 0)
                    {
                        GerarDados();
                    }
                    else
                    {
                        ImportarDados();
                    }

                    btnProcurarLocal.Enabled = true;
                    btnGerar.Enabled = true;
                }
            }
            catch (IOException)
            {
                String mensagem = "O arquivo selecionado está aberto em outro projeto, por favor verifique. ";

                frmMensagem fm = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                fm.ShowDialog(_mensagem, this);

                btnProcurarLocal.Enabled = true;
                btnGerar.Enabled = true;
            }
            catch (Exception)
            {                
                btnProcurarLocal.Enabled = true;
                btnGerar.Enabled = true;
            }
        }

        /// <summary>
        /// Each line must read PIS;anything;CPF. The middle field is ignored; export writes the
        /// name there. Checks run in a fixed order, and the first failure logs the line number,
        /// counts a rejection and skips to the next line. Example: "123;Ana;12345678909" becomes
        /// PIS "000000000123" and CPF "12345678909".
        /// </summary>
        void ImportarDados()
        {
            //Verifica se o arquivo existe
            String[] arqLinha;
            String mensagem;
            int qtRejeitados = 0;

            frmMensagem fm;
            if (!File.Exists(txtCaminhoImp.Text))
            {
                mensagem = "Arquivo não encontrado.";

                fm = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                fm.ShowDialog(_mensagem, this);
                txtCaminhoImp.Focus();
                return;
            }

            //Ler arquivo
            arqLinha = File.ReadAllLines(txtCaminhoImp.Text, Encoding.UTF8);

            //Cria arquivo de log
            preparaAqrLog();

            lblUsuarios.Visible = true;
            BrimeNo.GerenciadorRep.Bi.Dominio.Empregado empregado = new BrimeNo.GerenciadorRep.Bi.Dominio.Empregado();
            btnGerar.Enabled = false;
            _lstPis = new List<string>();
            _lstCpf = new List<string>();
            int linha = 0;
            Empregado emParam;
            Empregado inf;

            foreach (String item in arqLinha)
            {
                try
                {
                    linha++;
                    lblUsuarios.Text = "Importando usuários: " + linha.ToString();
                    lblUsuarios.Refresh();
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);

                    if (_btnCancela)
                    {
                        return;
                    }
                    
                    //Verifica se vazio
                    if (item.Equals(""))
                    {
                        continue;
                    }

                    //Verifica se está formatado corretamente
                    String[] campoLinha = item.Split(';');
                    // Lines with fewer than three fields are rejected; any fields after the third
                    // are ignored.
                    if (campoLinha.Length < 3)
                    {
                        qtRejeitados++;                        

                        //Grava mensagem no log
                        gravarLog("Linha " + linha.ToString() + " está no formato incorreto.");
                        continue;
                    }
                    
                    //Verifica se está vazio o PIS
                    if (campoLinha[0].Trim().Equals(""))
                    {
                        qtRejeitados++;
                        
                        //Grava mensagem no log
                        gravarLog("Linha " + linha.ToString() + " está com o PIS em branco.");
                        continue;
                    }

                    //Verifica se o PIS já existe na lista
                    if (_lstPis.Exists(delegate(String x){ return x == campoLinha[0].PadLeft(12, '0'); }))
                    {
                        qtRejeitados++;  
                        
                        //Grava mensagem no log
                        gravarLog("Linha " + linha.ToString() + " está com o PIS duplicado no arquivo.");
                        continue;
                    }
                    // The PIS is recorded before it is validated, so a later line repeating a
                    // rejected PIS is still reported as a duplicate.
                    _lstPis.Add(campoLinha[0].PadLeft(12, '0'));

                    //Valida pis
                    if (RegistrySingleton.GetInstance().VALIDA_PIS)
                    {
                        // Convert.ToInt64 drops leading zeros, so ValidaPIS runs only when the
                        // padded value starts with 0. Example: "12345678901" pads to
                        // "012345678901", parses back to 11 digits, and "12345678901" is
                        // validated. A non-numeric PIS throws here, and the per-line catch logs
                        // it.
                        if (Convert.ToInt64(campoLinha[0].PadLeft(12, '0')).ToString().Length != 12)
                        {
                            if (!BrimeNo.GerenciadorRep.Bi.Dominio.Ferramentas.ValidaPIS(campoLinha[0].PadLeft(12, '0').Substring(1, 11)))
                            {
                                qtRejeitados++;
                                
                                //Grava mensagem no log
                                gravarLog("Linha " + linha.ToString() + " está com o PIS incorreto.");
                                continue;
                            }
                        }

                    }

                    // A blank or invalid CPF is rejected. Duplicates are compared on the raw
                    // field, while the stored value is padded to 11.
                    if (campoLinha[2].Equals("") || !UIValidacoes.ValidaCPF(campoLinha[2]))
                    {
                        qtRejeitados++;  
                        
                        //Grava mensagem no log
                        gravarLog("Linha " + linha.ToString() + " está com o CPF incorreto.");
                        continue;
                    }

                    //Verifica se o CPF já existe na lista
                    if (_lstCpf.Exists(delegate(String x) { return x == campoLinha[2]; }))
                    {
                        qtRejeitados++;
                        
                        //Grava mensagem no log
                        gravarLog("Linha " + linha.ToString() + " está com o CPF duplicado no arquivo.");
                        continue;
                    }
                    _lstCpf.Add(campoLinha[2]);


                    //Parametro
                    emParam = new Empregado();
                    emParam.Pis = campoLinha[0].PadLeft(12, '0');
                    emParam.Cpf = campoLinha[2].PadLeft(11, '0');
                    emParam.EmpregadorId = _idEmpregador;

                    // The first lookup uses the padded PIS and CPF. A positive EmpregadoId counts
                    // as a match, and then only the CPF is updated; otherwise the employee is
                    // searched by CPF and only the PIS is updated.
                    inf = empregado.PesquisarEmpregadoPorPisComCpf(emParam);                    

                    // No match on the first lookup: fall back to the CPF, then write the new PIS
                    // only if VerificarSeExistePisPorEmpregador returns 0.
                    if (inf.EmpregadoId <= 0)
                    {
                        inf = empregado.PesquisarEmpregadoPorCpf(emParam);

                        //Não foi possivel encontrar pelo CPF
                        if (inf.EmpregadoId <= 0)
                        {
                            qtRejeitados++;
                            
                            //Grava mensagem no log
                            gravarLog("Linha " + linha.ToString() + " , não foi encontrado o funcionário.");
                            continue;
                        }

                        //Encontrou, atualizar pelo PIS
                        inf.Pis = emParam.Pis;

                        //Verifica se o PIS está sendo utilizado por outro usuário
                        if (empregado.VerificarSeExistePisPorEmpregador(inf) > 0)
                        {
                            qtRejeitados++;
                            
                            //Grava mensagem no log
                            gravarLog("Linha " + linha.ToString() + " , PIS já está sendo utilizado.");
                            continue;
                        }                        
    
                        empregado.AtualizarEmpregadoPis(inf);
                    }
                    else
                    {
                        //Atualizar pelo CPF
                        inf.Cpf = emParam.Cpf;

                        //Verifica se o CPF está sendo utilizado por outro usuário
                        if (empregado.VerificarSeExisteCpfPorEmpregador(inf) > 0)
                        {
                            qtRejeitados++;
                            
                            //Grava mensagem no log
                            gravarLog("Linha " + linha.ToString() + " , CPF já está sendo utilizado.");
                            continue;
                        }

                        empregado.AtualizarEmpregadoCpf(inf);
                    }
                }
                catch (Exception er)
                {                    
                    // Errors here are logged and counted in qtRejeitados, so the closing message
                    // names the log file. The loop then moves on to the next line.
                    qtRejeitados++;
                    gravarLog("Linha " + linha.ToString() + " , " + er.ToString());
                }
            }

            // A cancelled run has already returned, so it skips this reset and the summary, and
            // the progress label stays visible.
            lblUsuarios.Visible = false;
            btnGerar.Enabled = true;
           
            // The log path is shown only when something was rejected. With no rejections gravarLog
            // was never called, and preparaAqrLog has removed any older log, so no log file
            // exists.
            mensagem = "Importação concluida!" + (qtRejeitados == 0 ? "" : "\nInformações no arquivo " + _arqLog);

            fm = new frmMensagem();
            SetarMensagem(this.Text, mensagem, TipoMensagem.Concluido, null);
            fm.ShowDialog(_mensagem, this); 
           
        }                  

        /// <summary>
        /// The log sits beside the input file with "_log.log" replacing the extension, e.g.
        /// C:\dados\func.txt gives C:\dados\func_log.log. Deleting the old one means gravarLog's
        /// appends hold only this run. Failures here are written only to the console.
        /// </summary>
        void preparaAqrLog()
        {
            try
            {
                _arqLog = Path.Combine(Path.GetDirectoryName(txtCaminhoImp.Text),
                    Path.GetFileNameWithoutExtension(txtCaminhoImp.Text) + "_log.log");
                if (File.Exists(_arqLog))
                {
                    File.Delete(_arqLog);
                }
            }
            catch (Exception erro) 
            {
                Console.WriteLine(erro.Message);
            }           
        }

        /// <summary>
        /// Here txtCaminhoImp holds a folder, and the output is always empregado.txt inside it. Any
        /// existing copy is deleted first, so the append-mode writer starts from an empty file.
        /// </summary>
        void GerarDados()
        {            
            String caminhoImp = txtCaminhoImp.Text;

            String arq = caminhoImp + @"\empregado.txt";
            if (File.Exists(arq))
            {
                File.Delete(arq);
            }

            BrimeNo.GerenciadorRep.Bi.Dominio.Empregado empregado = new BrimeNo.GerenciadorRep.Bi.Dominio.Empregado();
            SortableBindingList<Empregado> lst = empregado.PesquisarEmpregadosPorEmpregador(
                _idEmpregador);

            using (StreamWriter escrever = new StreamWriter(arq, true, Encoding.GetEncoding("iso-8859-1")))
            {
                lblUsuarios.Visible = true;
                int linha = 0;
                foreach (Empregado item in lst)
                {
                    // Each line is PIS with dots and dashes removed and padded to 12, then the
                    // name, then the CPF padded to 11 or an empty field. Example: "123.45678.90-1"
                    // becomes "012345678901".
                    String text = item.Pis.Replace(".", "").Replace("-", "").PadLeft(12, '0') + ";" +
                        item.Nome + ";" +
                        (!item.Cpf.Trim().Equals("") ? item.Cpf.PadLeft(11, '0') : "");

                    escrever.WriteLine(text);

                    linha++;
                    
                    // The line is written before the check. Returning inside the using block still
                    // disposes the writer, which keeps the partial file and skips the completion
                    // message.
                    if (_btnCancela)
                    {
                        return;
                    }

                    lblUsuarios.Text = "Gerando usuários: " + linha.ToString();
                    lblUsuarios.Refresh();
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);

                }
                escrever.Close();
                lblUsuarios.Visible = false;
            }

            frmMensagem fm = new frmMensagem();
            SetarMensagem(this.Text, "Arquivo gerado!", TipoMensagem.Concluido, null);
            fm.ShowDialog(_mensagem, this);
        }        
            
        /// <summary>
        /// The path is cleared because export expects a folder and import expects a file.
        /// </summary>
        private void cboOperacao_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboOperacao.SelectedIndex == 0)
            {
                btnGerar.Text = "Exportar";
            }
            else
            {
                btnGerar.Text = "Importar";
            }

            txtCaminhoImp.Text = "";
        }

        /// <summary>
        /// Export picks a folder and import picks a .txt file. Cancelling either dialog leaves the
        /// current path unchanged.
        /// </summary>
        private void btnProcurarLocal_Click(object sender, EventArgs e)
        {
            DialogResult result;

            if (cboOperacao.SelectedIndex == 0)
            {
                result = fbDialog.ShowDialog();

                if (result != DialogResult.OK)
                {
                    return;
                }
                txtCaminhoImp.Text = fbDialog.SelectedPath;
            }
            else
            {
                opfRB1.Title = "Selecione o arquivo que será importado.";
                opfRB1.Filter = "txt|*.txt";
                DialogResult res = opfRB1.ShowDialog();

                if (res != DialogResult.OK)
                {
                    return;
                }
                txtCaminhoImp.Text = opfRB1.FileName;
            }
        }       
        #endregion

        #region Metodos privados
        /// <summary>
        /// Callers pass the filled _mensagem to a new frmMensagem right after this call.
        /// </summary>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        /// <summary>
        /// The file is opened, appended to with one line and closed on every call, so lines written
        /// before a cancel or crash stay on disk. _arqLog must already be set by preparaAqrLog.
        /// </summary>
        void gravarLog(string msg)
        {
            StreamWriter escrever = new StreamWriter(_arqLog, 
                true, Encoding.GetEncoding("iso-8859-1")); 
            escrever.WriteLine(msg);
            escrever.Close();
        }
        #endregion
    }
}
