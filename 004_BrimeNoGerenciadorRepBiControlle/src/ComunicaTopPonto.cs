/*
 * Pushes the unsent AFD records of the REPs set up for cloud communication to the collection
 * server, one batch per REP. The constructor loads the employer list and the REP list once.
 * EnviarAFDTopPonto pairs them by employer id and loads each REP's unsent records into _lstAFD.
 * MontarAFDDTO then builds afdDTO from those records, and carregarInformacoesConexao creates a
 * ClienteController with the REP's stored credentials before the batch is sent. After a successful
 * send, each record is marked as sent by its NSR. _lstAFD and afdDTO are shared between these
 * steps, so MontarAFDDTO must run after the records are loaded.
 */
using System;
using System.Collections.Generic;

using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ferramentas;
using BrimeNo.GerenciadorRep.Bi.Controller.DTO;

using Da = BrimeNo.GerenciadorRep.Da;

using System.Threading;


namespace BrimeNo.GerenciadorRep.Bi.Controller
{
    public class ComunicaTopPonto
    {
        #region Propriedades

        /// <summary>
        /// Replaced for each REP that has records to send, so after a call it holds the controller
        /// of the last REP handled.
        /// </summary>
        public ClienteController conexaoTopPonto { get; set; }
        private SortableBindingList<Empregador> _listaEmpregador;
        private List<RepBase> _lstRepsComunicacao;
        private List<RegistroAFD> _lstAFD;
        private AFDDTO afdDTO { get; set; }
        #endregion

        #region Construtor
        /// <summary>
        /// Both lists are read only here, so employers or REPs added later are seen only by a new
        /// instance.
        /// </summary>
        public ComunicaTopPonto()
        {
            Dominio.Empregador o_empregador = new Dominio.Empregador();
            Dominio.RepBase o_Rep = new Dominio.RepBase();
            //GERENCIADOR DE EMPREGADORES
            _listaEmpregador = o_empregador.PesquisarEmpregadores();

            //GERENCIADOR DE REPS
             _lstRepsComunicacao = o_Rep.PesquisarRepsComunicacaoNuvem();
        }
        #endregion

        #region Envio/Recebimento AFD
        /// <summary>
        /// Returns false at once on a 502 or 503 reply or on any exception, and REPs not yet
        /// handled wait for another call. Otherwise it returns true after a 60-second pause.
        /// </summary>
        public bool EnviarAFDTopPonto()
        {
            // Every device of each employer with unsent records gets its batch sent in this call.
            foreach (Empregador empregador in _listaEmpregador)
            {
                foreach (RepBase rep in _lstRepsComunicacao)
                {
                    #region Id do Empregador for igual ao do Rep
                    if (empregador.EmpregadorId == rep.EmpregadorId)
                    {
                        //Carregar última informação enviada.
                        RepAFD repAFD = Dominio.RepAFD.PesquisarRepAFDPorREP(rep.RepId);
                        // REPs whose ultimoNSR is below 1 are skipped without querying records.
                        if (repAFD.ultimoNSR >= 1)
                        {
                            //CARREGAR REGISTROS que serão comunicados para o TopPonto
                            _lstAFD = new List<RegistroAFD>();
                            Da.RegistroAFD daRegistro = new Da.RegistroAFD();
                            _lstAFD = daRegistro.PesquisarRegistrosNaoEnviadoNuvem(repAFD);

                            if (_lstAFD.Count >= 1)
                            {
                                ComunicacaoLogs.getInstance().GravarLog(rep.Desc, "Iniciando Envio de AFD");
                                MontarAFDDTO(rep);

                                try
                                {
                                    int httpsRetorno = 0;

                                    carregarInformacoesConexao(rep);

                                    ComunicacaoLogs.getInstance().GravarLog(rep.Desc, "Total de AFD: " + _lstAFD.Count.ToString() + " NSR de :" + _lstAFD[0].NSR.ToString() + " ate " + _lstAFD[_lstAFD.Count - 1].NSR.ToString());
                                    // A false result with a status other than 502 or 503 only
                                    // skips the marking. Those records stay unsent and are loaded
                                    // again on the next call.
                                    if (conexaoTopPonto.enviarAFD(afdDTO, ref httpsRetorno))
                                    {
                                        ComunicacaoLogs.getInstance().GravarLog(rep.Desc, "AFD Enviados com Sucesso!");
                                        foreach (var afd in _lstAFD)
                                        {
                                            // Records are marked only after the whole batch was
                                            // accepted with 200 or 201.
                                            daRegistro.AtualizarRegistroAFDPorNSR(afd);
                                        }
                                    }
                                    if (httpsRetorno == 503 || httpsRetorno == 502)
                                    {
                                        //Quando não foi possivel comunicar com serviço.
                                        return false;
                                    }
                                    continue;
                                }
                                catch (Exception ex)
                                {
                                    ComunicacaoLogs.getInstance().GravarLog(rep.Desc, "EXCEPTION: " + ex.Message);
                                    return false;
                                }
                            }
                        }
                    }
                    #endregion
                }
            }

            // The pause happens only when both loops finish without an early return.
            Thread.Sleep(60000);

            return true;
        }

        /// <summary>
        /// Builds the username from the part of the stored server URL before its first '.'. For
        /// example, UrlServidor "empresa.host" with user "user1" gives "empresa/user1", which
        /// ClienteController later splits on '/'.
        /// </summary>
        private void carregarInformacoesConexao(RepBase Rep)
        {
            ArquivoBilhete afd = new ArquivoBilhete();
            Da.ArquivoBilhete afdDA = new Da.ArquivoBilhete();

            afd = afdDA.PesquisarArquivosAFDNuvem(Rep.RepId);
            string[] serverUsu = afd.UrlServidor.Split('.');
            conexaoTopPonto = new ClienteController(serverUsu[0] + "/" + afd.UsuarioServidor, afd.SenhaServidor, Rep);
        }

        /// <summary>
        /// Copies each record's raw line into afd in list order, then adds the REP serial and the
        /// employer's document.
        /// </summary>
        private void MontarAFDDTO(RepBase Rep)
        {

            //INSTANCIAR O OBJETO AFDDTO
            afdDTO = new AFDDTO();
            afdDTO.afd = new List<string>();


            foreach (var dadosAFD in _lstAFD)
            {
                afdDTO.afd.Add(dadosAFD.dadosRegistro);
            }

            afdDTO.repSerial = Rep.Serial;

            Entidade.Empregador empregador = new Entidade.Empregador();
            Dominio.Empregador empregadorDOMINIO = new Dominio.Empregador();

            empregador = empregadorDOMINIO.PesquisarEmpregadorDeUmREP(Rep.RepId);

            // The document is the CNPJ when it is non-blank after trimming, otherwise the CPF.
            // Next, the CEI is trimmed and right-padded with '0' to 14 characters, and if it then
            // starts with "00" those two characters are dropped. For example, "" becomes 12 zeros
            // and "12345" becomes "12345000000000".
            afdDTO.documento = empregador.Cnpj.Trim() != "" ? empregador.Cnpj : empregador.Cpf;

            /// Se a afdDTO.cei não estiver ente 2 caracteres será enviado errado.
            afdDTO.cei = empregador.Cei.Trim().PadRight(14, '0').Substring(0, 2) == "00" ? empregador.Cei.Trim().PadRight(14, '0').Substring(2) : empregador.Cei.Trim().PadRight(14, '0');

        }

        #endregion

    }
}
