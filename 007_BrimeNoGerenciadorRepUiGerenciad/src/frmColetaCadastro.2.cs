/*
 * Lets the operator choose between automatic collection at a fixed interval and scheduled
 * collection at up to four HH:MM times, then saves the choice through the ColetaAutomatica domain
 * class. Load reads the stored settings into the controls, and the two checkbox handlers keep only
 * one mode's controls visible while a box is ticked. Gravar checks the preconditions, validates
 * the times, copies the controls back into _objColetaAuto and persists it. The form must be opened
 * through ShowDialog(frmMainMulti): both Load (on connection type 1) and FormClosing use the main
 * form stored there.
 */
using System;
using System.Windows.Forms;
using BrimeNo.Framework.Core;
using BrimeNo.Framework.Seguranca.Bi;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.MeldaLix;
using System.Management;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmColetaCadastro : Form
    {
        private DialogResult _result = DialogResult.Cancel;
        /// <summary>
        /// A single message object is reused by every dialog this form shows, and each dialog
        /// overwrites its fields before display.
        /// </summary>
        private Mensagem _mensagem = new Mensagem();
        /// <summary>
        /// Starts empty, is replaced on Load by the stored settings, and can be replaced again by
        /// the advanced dialog. PreencheDadosObjeto overwrites only some of its fields before
        /// saving, so the others, such as NomeMaquina while a mode is enabled, keep the loaded or
        /// advanced values.
        /// </summary>
        private Bi.Entidade.ColetaAutomatica _objColetaAuto = new Bi.Entidade.ColetaAutomatica();

        public frmColetaCadastro()
        {
            InitializeComponent();
        }

        #region [FUNÇÕES PRIVADAS]

        /// <summary>
        /// All four fields are always assigned, so passing null for the detail clears any detail
        /// left over from an earlier message.
        /// </summary>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        #endregion

        #region [FUNÇÕES PÚBLICAS]

        /// <summary>
        /// Set only by ShowDialog(frmMainMulti). ExibeConfigAvancada and the FormClosing handler
        /// dereference it, so opening the form with the plain base ShowDialog leaves it null.
        /// </summary>
        private frmMainMulti _objFrmMain;

        /// <summary>
        /// Stores the main form first and then blocks in the modal loop until the form closes, so
        /// the reference is already set when Load runs.
        /// </summary>
        public void ShowDialog(frmMainMulti frmMain)
        {
            // Armazena temporariamente os objetos externos;
            _objFrmMain = frmMain;

            // Executa o show do modal;
            base.ShowDialog();
        }

        #endregion

        #region [EVENTOS]

        /// <summary>
        /// [Evento Load] - Inicializa informações referentes à configuração da coleta.
        /// </summary>
        private void frmColetaCadastro_Load(object sender, EventArgs e)
        {
            // Restaura o layout de origem;
            Interface.RecuperarLayout(this);

            // Seleciona como padrão o intervalo de 1 hora;
            cboIntervaloColetaAuto.SelectedIndex = 10;

            // Recupera a informação sobre a coleta automática;
            _objColetaAuto = Bi.Dominio.ColetaAutomatica.PesquisarColetaAutomatica();
            // Assigning Checked here fires the CheckedChanged handlers, which hide the other
            // mode's controls. The stored interval index also replaces the "1 hora" default (item
            // 10) that was set just before.
            PreencheDadosForm(_objColetaAuto);

            // Verifica o tipo de conexão para exibição do botão de Avancado
            ConfigBD_Entidade oCfgENT = ConfigBD_BI.LerArquivoIni();
            // With connection type 1, the Avançado button is shown only when ExibeConfigAvancada
            // allows it. With any other type it is always hidden.
            if (oCfgENT.tipoConexao == 1)
            {
                btnAvancado.Visible = ExibeConfigAvancada();
            }
            else
            {
                btnAvancado.Visible = false;
            }
        }

        /// <summary>
        /// [Evento Cancelar] - Fecha o formulário.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Fecha o formulário;
            this.Close();
        }

        /// <summary>
        /// [Evento CheckBox Coleta Automática] - Habilita e desabilita os controles necessários;
        /// </summary>
        private void ckbAutomatica_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking automatic hides the scheduled group, which keeps the two modes mutually
            // exclusive on screen. Unticking shows both groups again, so either mode can be picked
            // next.
            CheckBox ckbSender = (CheckBox)sender;
            if (ckbSender.Checked)
            {
                HabilitarControlesColetaProgramada(false);
                HabilitarControlesColetaAutomatica(true);
            }
            else
            {
                HabilitarControlesColetaAutomatica(true);
                HabilitarControlesColetaProgramada(true);
            }
        }

        /// <summary>
        /// [Evento CheckBox Coleta Programada] - Habilita e desabilita os controles necessários;
        /// </summary>
        private void ckbProgramada_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox ckbSender = (CheckBox)sender;
            // Mirror of the automatic handler: ticking scheduled hides the interval controls, and
            // unticking restores both groups.
            if (ckbSender.Checked)
            {
                HabilitarControlesColetaAutomatica(false);
                HabilitarControlesColetaProgramada(true);
            }
            else
            {
                HabilitarControlesColetaAutomatica(true);
                HabilitarControlesColetaProgramada(true);
            }
        }

        /// <summary>
        /// [MÉTODO PRIVADO] - Preenche os dados do form com base no objeto retornado da consulta ao BD;
        /// </summary>
        private void PreencheDadosForm(Bi.Entidade.ColetaAutomatica _objColetaAuto)
        {
            // Preenche os dados do formulário conforme o retorno da consulta;
            if (_objColetaAuto.ColetaAutoHabilitada)
            {
                // If both stored flags are true, only automatic is ticked because of the else-if.
                // If neither is true, nothing is ticked and every control stays visible.
                ckbAutomatica.Checked = true;
            }
            else if (_objColetaAuto.ColetaProgHabilitada)
            {
                ckbProgramada.Checked = true;
            }

            // Preenche o tempo de coleta automática da coleta automática;
            cboIntervaloColetaAuto.SelectedIndex = _objColetaAuto.ColetaAutoIntervaloIndex;

            // Preenche os horários pré-definidos para a coleta programada;
            mskHorario1.Text = _objColetaAuto.ColetaProgHorario1;
            // The stored times are written straight into the "00:00" masked boxes, and an empty
            // stored time leaves the box blank.
            mskHorario2.Text = _objColetaAuto.ColetaProgHorario2;
            mskHorario3.Text = _objColetaAuto.ColetaProgHorario3;
            mskHorario4.Text = _objColetaAuto.ColetaProgHorario4;
        }

        /// <summary>
        /// [MÉTODO PRIVADO] - Habilita/Desabilita os controles relacionados a coleta automática;
        /// </summary>
        private void HabilitarControlesColetaAutomatica(bool habilta)
        {
            // Controls are hidden, not cleared, so a hidden group keeps its values and
            // PreencheDadosObjeto still saves the interval and the four times of the inactive
            // mode.
            ckbAutomatica.Visible = habilta;
            lblCheckColetaAuto.Visible = habilta;
            cboIntervaloColetaAuto.Visible = habilta;
        }

        /// <summary>
        /// [MÉTODO PRIVADO] - Habilita/Desabilita os controles relacionados a coleta programada;
        /// </summary>
        private void HabilitarControlesColetaProgramada(bool habilta)
        {
            ckbProgramada.Visible = habilta;
            lblCheckColetaProg.Visible = habilta;
            lblHorarios.Visible = habilta;
            lblHorario1.Visible = habilta;
            lblHorario2.Visible = habilta;
            lblHorario3.Visible = habilta;
            lblHorario4.Visible = habilta;
            mskHorario1.Visible = habilta;
            mskHorario2.Visible = habilta;
            mskHorario3.Visible = habilta;
            mskHorario4.Visible = habilta;
        }

        /// <summary>
        /// [EVENTO BOTÃO GRAVAR] - Grava as informações de tela no BD;
        /// </summary>
        private void btnGravar_Click(object sender, EventArgs e)
        {
            // These preconditions are checked only when a mode is being enabled. Saving with both
            // modes off skips them.
            if ((ckbAutomatica.Checked) || (ckbProgramada.Checked))
            {
                // Existem Reps cadastrados na base operacional?!
                RepBase _objRepBarras = new RepBarras();
                // Saving is blocked when no REP is registered, unless EnvioAutomaticoEventos is on
                // in ConfigSenior, in which case the check is bypassed.
                if ((_objRepBarras.PesquisarReps().Count <= 0) && (!GerenciadorMeldaLix.GetInstance().ConfigSenior.EnvioAutomaticoEventos))
                {
                    string msgCOLETA_SEM_REP_CADASTRADO = Resources.msgCOLETA_SEM_REP_CADASTRADO;

                    frmMensagem formMsg = new frmMensagem();
                    SetarMensagem(this.Text, msgCOLETA_SEM_REP_CADASTRADO, TipoMensagem.Erro, null);
                    formMsg.ShowDialog(_mensagem, this);
                    return;
                }

                // Verifica se os Reps estão associados a algum arquivo AFD;
                ArquivoBilhete _objAFD = new ArquivoBilhete();

                // Same bypass rule as above: a REP without an associated AFD file blocks saving
                // only while EnvioAutomaticoEventos is off.
                if ((!_objAFD.VerificaAssociacaoREP_AFDRep()) && (!GerenciadorMeldaLix.GetInstance().ConfigSenior.EnvioAutomaticoEventos))
                {
                    string msgREP_SEM_ARQUIVO_AFD_ASSOCIADO = Resources.msgREP_SEM_ARQUIVO_AFD_ASSOCIADO;
                    string msgDetalheERRO = Resources.msgREP_SEM_ARQUIVO_AFD_ASSOCIADO_DETALHE;
                    frmMensagem formMsg = new frmMensagem();
                    SetarMensagem(this.Text, msgREP_SEM_ARQUIVO_AFD_ASSOCIADO, TipoMensagem.Erro, msgDetalheERRO);
                    formMsg.ShowDialog(_mensagem, this);
                    return;
                }
            }



            // Caso coleta programada - Valida os horários cadastrados;
            if (ckbProgramada.Checked)
            {
                // Time validation applies only to scheduled mode. Automatic mode saves whatever
                // the hidden time boxes contain.
                if (!ValidaHorariosColetaAuto())
                {
                    return;
                }
            }
            // Disabling both modes needs confirmation. Cancel or None aborts, and any other result
            // continues to save with both flags false.
            if (!ckbAutomatica.Checked && !ckbProgramada.Checked)
            {
                frmMensagem formMsg = new frmMensagem();
                string msgCOLETA_NAO_SELECIONADA = Resources.msgCOLETA_NAO_SELECIONADA;
                _mensagem.Titulo = this.Text;
                _mensagem.MensagemStatus = msgCOLETA_NAO_SELECIONADA;
                _mensagem.TipoMensagem = TipoMensagem.Confirmacao;
                _mensagem.DetalheErro = null;
                DialogResult dlgResultResultado = formMsg.ShowDialog(_mensagem, this); 
                if (dlgResultResultado.Equals(DialogResult.Cancel) ||
                    dlgResultResultado.Equals(DialogResult.None))
                {
                    return;
                }
            }
            // The controls must be copied into the entity before persisting. If
            // AlterarColetaAutomatica returns false, this method shows nothing and the form stays
            // open.
            PreencheDadosObjeto();
            if (Bi.Dominio.ColetaAutomatica.AlterarColetaAutomatica(_objColetaAuto))
            {
                string msgAlteracaoRealizada = Resources.msgAVISO_ATUALIZACAO_REALIZADA;
                frmMensagem formMsg = new frmMensagem();
                SetarMensagem(this.Text, msgAlteracaoRealizada, TipoMensagem.Concluido, null);
                formMsg.ShowDialog(_mensagem, this);
                // Closing raises FormClosing, which calls the main form's timer handler so its
                // next-collection information is refreshed.
                Close();
            }
            
        }

        /// <summary>
        /// [MÉTODO PRIVADO] - Realiza a validação dos horários cadastrados no caso de Coleta Programada.
        /// </summary>
        private bool ValidaHorariosColetaAuto()
        {
            // Válida se os horários foram inseridos corretamente;
            DateTime firstTime = DateTime.MinValue;
            // A blank box reduces to an empty string once the colon is removed and the text
            // trimmed, so it is skipped. Otherwise the text is parsed after the fixed date
            // 01/01/2010, which reads the same day-first or month-first, so only the time part
            // decides: "08:30" passes and "25:00" fails. The parsed value is discarded.
            if (((mskHorario1.Text.Replace(":", string.Empty).Trim() != string.Empty) &&
                (!DateTime.TryParse("01/01/2010 " + mskHorario1.Text, out firstTime))))
            {
                // The boxes are checked in order 1 to 4. The first failing box receives focus and
                // its number is formatted into the message before returning false.
                string msgValidaHorarioColetaProg = string.Format(Resources.msgAVISO_VERIFICAR_HORARIO_COLETA_PROG, "1");
                string msgDetalheHorarioErrado = Resources.msgDETALHE_AVISO_VERIFICAR_HORARIO_COLETA_PROG;
                mskHorario1.Focus();
                frmMensagem formMsg = new frmMensagem();
                SetarMensagem(this.Text, msgValidaHorarioColetaProg, TipoMensagem.Erro, msgDetalheHorarioErrado);
                formMsg.ShowDialog(_mensagem, this);
                return false;
            }
            if (((mskHorario2.Text.Replace(":", string.Empty).Trim() != string.Empty) &&
                (!DateTime.TryParse("01/01/2010 " + mskHorario2.Text, out firstTime))))
            {
                string msgValidaHorarioColetaProg = string.Format(Resources.msgAVISO_VERIFICAR_HORARIO_COLETA_PROG, "2");
                string msgDetalheHorarioErrado = Resources.msgDETALHE_AVISO_VERIFICAR_HORARIO_COLETA_PROG;
                frmMensagem formMsg = new frmMensagem();
                mskHorario2.Focus();
                SetarMensagem(this.Text, msgValidaHorarioColetaProg, TipoMensagem.Erro, msgDetalheHorarioErrado);
                formMsg.ShowDialog(_mensagem, this);
                return false;
            }
            if (((mskHorario3.Text.Replace(":", string.Empty).Trim() != string.Empty) &&
                (!DateTime.TryParse("01/01/2010 " + mskHorario3.Text, out firstTime))))
            {
                string msgValidaHorarioColetaProg = string.Format(Resources.msgAVISO_VERIFICAR_HORARIO_COLETA_PROG, "3");
                string msgDetalheHorarioErrado = Resources.msgDETALHE_AVISO_VERIFICAR_HORARIO_COLETA_PROG;
                frmMensagem formMsg = new frmMensagem();
                mskHorario3.Focus();
                SetarMensagem(this.Text, msgValidaHorarioColetaProg, TipoMensagem.Erro, msgDetalheHorarioErrado);
                formMsg.ShowDialog(_mensagem, this);
                return false;
            }
            if (((mskHorario4.Text.Replace(":", string.Empty).Trim() != string.Empty) &&
                (!DateTime.TryParse("01/01/2010 " + mskHorario4.Text, out firstTime))))
            {
                string msgValidaHorarioColetaProg = string.Format(Resources.msgAVISO_VERIFICAR_HORARIO_COLETA_PROG, "4");
                string msgDetalheHorarioErrado = Resources.msgDETALHE_AVISO_VERIFICAR_HORARIO_COLETA_PROG;
                frmMensagem formMsg = new frmMensagem();
                mskHorario4.Focus();
                SetarMensagem(this.Text, msgValidaHorarioColetaProg, TipoMensagem.Erro, msgDetalheHorarioErrado);
                formMsg.ShowDialog(_mensagem, this);
                return false;
            }
            // Reached only when every non-blank box parsed as a time.
            return true;
        }

        /// <summary>
        /// [EVENTO CLOSE FORM] - Atualiza as informações na main;
        /// </summary>
        private void frmColetaCadastro_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Força a atualização da mensagem proxima coleta na main
            _objFrmMain.timerColeta_Elapsed(null, null);
        }

        /// <summary>
        /// [Evento keyUp] - Monitora eventos do teclado referentes ao form.
        /// </summary>
        private void frmColetaCadastro_KeyUp(object sender, KeyEventArgs e)
        {
            // F1 opens help even while a child control has focus, because the designer sets
            // KeyPreview on the form.
            if (e.KeyCode == Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }

        /// <summary>
        /// [MÉTODO PRIVADO] - Realiza o preenchimento do objeto necessário para a classe Negócio
        /// </summary>
        private void PreencheDadosObjeto()
        {
            // Each saved flag mirrors its checkbox, so a value loaded from storage never survives
            // a save unchanged.
            if (ckbAutomatica.Checked)
            {
                _objColetaAuto.ColetaAutoHabilitada = true;
            }
            else
            {
                _objColetaAuto.ColetaAutoHabilitada = false;
            }
            if (ckbProgramada.Checked)
            {
                _objColetaAuto.ColetaProgHabilitada = true;
            }
            else
            {
                _objColetaAuto.ColetaProgHabilitada = false;
            }
            // The machine name is cleared only when both modes are off. Otherwise the value
            // already in the entity is kept.
            if ((!ckbAutomatica.Checked) && (!ckbProgramada.Checked))
            {
                _objColetaAuto.NomeMaquina = "";
            }
            // DateTime.MinValue is 0001-01-01, and adding 1900 years gives 1901-01-01, which is
            // the value written as the last collection on every save.
            _objColetaAuto.ColetaAutoUltimaColeta = DateTime.MinValue;
            _objColetaAuto.ColetaAutoUltimaColeta = _objColetaAuto.ColetaAutoUltimaColeta.AddYears(1900);
            // The combo position is stored, not its text or a number of minutes, so reordering the
            // designer's item list changes what saved indexes select on the next Load.
            _objColetaAuto.ColetaAutoIntervaloIndex = cboIntervaloColetaAuto.SelectedIndex;
            _objColetaAuto.ColetaProgHorario1 = mskHorario1.Text;
            _objColetaAuto.ColetaProgHorario2 = mskHorario2.Text;
            _objColetaAuto.ColetaProgHorario3 = mskHorario3.Text;
            _objColetaAuto.ColetaProgHorario4 = mskHorario4.Text;
        }

        /// <summary>
        /// [MÉTODO PRIVADO] - Verifica se o operador possuí permissão de acesso referente as configurações avançadas de comunicação.
        /// </summary>
        private Boolean ExibeConfigAvancada()
        {
            Boolean retorno = false;

            // With no operator the advanced button is allowed outright. With an operator,
            // privilege 12 is required.
            if (_objFrmMain._temOperador)
            {
                if (TemPrivilegio(12))
                {
                    retorno = true;
                }
                else
                {
                    retorno = false;
                }
            }
            else
            {
                retorno = true;
            }

            return retorno;
        }

        /// <summary>
        /// [MÉTODO PRIVADO] - Verifica se o operador possuí a permissão informada.
        /// </summary>
        /// <param name="permissao">Número da permissão a ser verificada</param>
        /// <returns>Verdadeiro se o operador possuir a permissão</returns>
        private bool TemPrivilegio(byte permissao)
        {
            bool temPrivilegio;
            long privilegios = 0;

            #region Recupera os privilégios do usuário
            // The privileges are read from the thread principal, which must be this framework's
            // Principal. If the cast or read throws, the exception policy decides whether to
            // rethrow. Otherwise an error message is shown and privilegios stays 0, so the check
            // below returns false.
            try
            {
                var principal = (Principal)System.Threading.Thread.CurrentPrincipal;
                privilegios = principal.PrivilegiosCadastro;
            }
            catch (Exception ex)
            {
                bool retorno = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (retorno) throw;
                string __mensagemErro = Resources.errCONSULTAR;
                string __detalheErro = string.Format(Resources.errACONTECEU_ERRO_UI, ex.Message);
                frmMensagem formMsgErro = new frmMensagem();
                SetarMensagem(this.Text, __mensagemErro, TipoMensagem.Erro, __detalheErro);
                formMsgErro.ShowDialog(_mensagem, this);
            }
            #endregion

            #region Recupera o valor da permissão
            // Bit test on the privilege mask: for permission 12 the mask is 2^12 = 4096, so
            // privilegios 4097 (bits 0 and 12) passes and 4095 (bits 0 to 11) fails.
            if (((long)Math.Pow(2, permissao) & privilegios) ==
                (long)Math.Pow(2, permissao))
            {
                temPrivilegio = true;
            }
            else
            {
                temPrivilegio = false;
            }
            #endregion

            return temPrivilegio;
        }

        private void btnAvancado_Click(object sender, EventArgs e)
        {
            frmColetaAutoAvancado frm = new frmColetaAutoAvancado();
            // Whatever the advanced dialog returns replaces the entity. Those values reach the
            // database on Gravar, except for the fields PreencheDadosObjeto overwrites.
            _objColetaAuto = frm.ShowDialog(_objColetaAuto);
        }

        #endregion
    }
}
