/*
 * Edits the stored collection schedule: automatic collection at an interval picked from a list, or
 * programmed collection at up to four typed times, plus a flag for generating the AFD file. Load
 * reads the stored ColetaAutomatica entity, copies it into the controls through PreencheDadosForm
 * and trims the interval list by connection type. The two mode checkboxes then show or hide their
 * own control groups. Gravar checks that reps exist and have an AFD file associated, validates the
 * times, copies the controls back into the same entity with PreencheDadosObjeto and saves it. The
 * _Iniciando flag stops selection changes made during load from resetting the AFD checkbox.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmColetaCadastro : Form
    {
        /// <summary>
        /// Stays null unless the form is opened through ShowDialog(frmMainMulti);
        /// ExibeConfigAvancada reads _temOperador from it, so it needs that overload.
        /// </summary>
        private frmMainMulti _objFrmMain = null;

        /// <summary>
        /// One message object shared by every dialog on this form; SetarMensagem or the inline
        /// assignments overwrite all four fields before each frmMensagem is shown.
        /// </summary>
        Mensagem _mensagem = new Mensagem();
        /// <summary>
        /// Replaced in Load by the stored entity, then written by PreencheDadosObjeto and passed to
        /// AlterarColetaAutomatica, so the fields this form does not touch keep their stored values
        /// when saved.
        /// </summary>
        BrimeNo.GerenciadorRep.Bi.Entidade.ColetaAutomatica _objColetaAuto = new BrimeNo.GerenciadorRep.Bi.Entidade.ColetaAutomatica();

        /// <summary>
        /// Only drives the AFD checkbox's visibility and check state; it is set to true in Load and
        /// on every interval change after load.
        /// </summary>
        private bool _GeraArquivoAFD = false;
        /// <summary>
        /// True only while Load fills the controls, so cboIntervaloColetaAuto_SelectedValueChanged
        /// ignores the selection changes that Load makes itself.
        /// </summary>
        private bool _Iniciando = false;
        //--------------------------------------------------

        #region Construtores
        public frmColetaCadastro()
        {
            InitializeComponent();

            // The window icon is kept only when the registry singleton's EQUIPAMENTO_BRIMENO flag
            // is true; otherwise the form shows none.
            if (!BrimeNo.GerenciadorRep.Bi.Entidade.RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
                this.Icon = null;
        }

        #endregion

        #region Metodos

        #region private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        /// <summary>
        /// Fills the shared _mensagem in one call; pass null for detalheErro when there is no
        /// detail text.
        /// </summary>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }
        #endregion
        #region public void ShowDialog(frmMainMulti frmMain)
        /// <summary>
        /// Stores the main form before the modal loop starts, so Load and later handlers can reach
        /// it. The DialogResult from base.ShowDialog is discarded.
        /// </summary>
        public void ShowDialog(frmMainMulti frmMain)
        {
            _objFrmMain = frmMain;
            base.ShowDialog();
        }
        #endregion
        #region private void frmColetaCadastro_Load(object sender, EventArgs e)
        private void frmColetaCadastro_Load(object sender, EventArgs e)
        {
            // Raised before any control is filled, so that selection changes made here and in
            // PreencheDadosForm do not reach the AFD logic in SelectedValueChanged.
            _Iniciando = true;

            Interface.RecuperarLayout(this);


            // Placeholder selection; PreencheDadosForm overwrites it with the stored interval.
            cboIntervaloColetaAuto.SelectedIndex = 10;

            // Every optional control starts hidden. Checking a mode checkbox in PreencheDadosForm
            // raises its CheckedChanged handler, which then reveals that mode's group.
            cboIntervaloColetaAuto.Visible = false;
            lblHorarios.Visible = false;
            lblHorario1.Visible = false;
            lblHorario2.Visible = false;
            lblHorario3.Visible = false;
            lblHorario4.Visible = false;
            mskHorario1.Visible = false;
            mskHorario2.Visible = false;
            mskHorario3.Visible = false;
            mskHorario4.Visible = false;

            _objColetaAuto = BrimeNo.GerenciadorRep.Bi.Dominio.ColetaAutomatica.PesquisarColetaAutomatica();

            PreencheDadosForm(_objColetaAuto);

            _Iniciando = false;

            // The checkbox is first shown and set from the entity, then the test below can hide it
            // again; the check state is kept either way.
            _GeraArquivoAFD = true;

            this.chkGerarArquivoAFD.Visible = _GeraArquivoAFD;
            this.lblGerarArquivoAFD.Visible = _GeraArquivoAFD;
            this.chkGerarArquivoAFD.Checked = _objColetaAuto.GerarArquivoAFD;

            BrimeNo.GerenciadorRep.Bi.Entidade.HorarioGerarArquivoAFD hGeraraAFD = new BrimeNo.GerenciadorRep.Bi.Entidade.HorarioGerarArquivoAFD();

            hGeraraAFD = BrimeNo.GerenciadorRep.Bi.Dominio.HorarioGerarArquivoAFD.PesquisarHorarioGerarArquivoAFD();
            
            // The checkbox is shown only when all four stored AFD times are blank, meaning each
            // one trims to the bare ":" separator. If any AFD time is filled in, the option is
            // hidden.
            if (hGeraraAFD.Horario1.Trim() == ":" &&
                hGeraraAFD.Horario2.Trim() == ":" &&
                hGeraraAFD.Horario3.Trim() == ":" &&
                hGeraraAFD.Horario4.Trim() == ":")
            {
                chkGerarArquivoAFD.Visible = true;
                lblGerarArquivoAFD.Visible = true;
            }
            else
            {
                chkGerarArquivoAFD.Visible = false;
                lblGerarArquivoAFD.Visible = false;
            }
        }
        #endregion
        #region private void btnCancelar_Click(object sender, EventArgs e)
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        #region private void ckbAutomatica_CheckedChanged(object sender, EventArgs e)
        private void ckbAutomatica_CheckedChanged(object sender, EventArgs e)
        {
            // Checking one mode hides the other mode's checkbox too, so only one mode can be
            // ticked at a time. The user must untick it before the other checkbox shows again.
            if (((CheckBox)sender).Checked)
            {
                HabilitarControlesColetaProgramada(false);
                HabilitarControlesColetaAutomatica(true);
            }
            else
            {
                // Both groups are hidden first, and then only the two mode checkboxes and their
                // labels are shown again, so the user is back at the choice between modes.
                HabilitarControlesColetaAutomatica(false);
                HabilitarControlesColetaProgramada(false);

                ckbAutomatica.Visible = true;
                lblCheckColetaAuto.Visible = true;
                ckbProgramada.Visible = true;
                lblCheckColetaProg.Visible = true;
            }
        }

        #endregion
        #region private void ckbProgramada_CheckedChanged(object sender, EventArgs e)
        private void ckbProgramada_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                HabilitarControlesColetaAutomatica(false);
                HabilitarControlesColetaProgramada(true);
            }
            else
            {
                // Same reset as in ckbAutomatica_CheckedChanged: hide everything, then show just
                // the two mode checkboxes and their labels.
                HabilitarControlesColetaAutomatica(false);
                HabilitarControlesColetaProgramada(false);

                ckbAutomatica.Visible = true;
                lblCheckColetaAuto.Visible = true;
                ckbProgramada.Visible = true;
                lblCheckColetaProg.Visible = true;
            }
        }

        #endregion
        #region private void PreencheDadosForm(ColetaAutomatica _objColetaAuto)
        /// <summary>
        /// The parameter shadows the field of the same name; the caller passes the field itself.
        /// Setting Checked here raises the CheckedChanged handlers, which set visibility.
        /// </summary>
        private void PreencheDadosForm(BrimeNo.GerenciadorRep.Bi.Entidade.ColetaAutomatica _objColetaAuto)
        {

            // else-if: when the entity has both modes enabled, only the automatic checkbox is
            // ticked.
            if (_objColetaAuto.ColetaAutoHabilitada)
            {
                ckbAutomatica.Checked = true;
            }
            else if (_objColetaAuto.ColetaProgHabilitada)
            {
                ckbProgramada.Checked = true;
            }
            // Stored index 26 maps to combo item 0. Every other stored index is shifted up by one;
            // for example, stored 9 selects combo 10. A stored value above 26 would give a
            // SelectedIndex past the list and throw. PreencheDadosObjeto applies the inverse
            // mapping.
            if (_objColetaAuto.ColetaAutoIntervaloIndex == 26)//instantanea
            {
                cboIntervaloColetaAuto.SelectedIndex = 0;
            }
            else
            {
                cboIntervaloColetaAuto.SelectedIndex = _objColetaAuto.ColetaAutoIntervaloIndex + 1;
            }
            // The stored times go straight into the "00:00" masks, and the mask keeps the
            // characters that fit it.
            mskHorario1.Text = _objColetaAuto.ColetaProgHorario1;
            mskHorario2.Text = _objColetaAuto.ColetaProgHorario2;
            mskHorario3.Text = _objColetaAuto.ColetaProgHorario3;
            mskHorario4.Text = _objColetaAuto.ColetaProgHorario4;

            if (_objColetaAuto.GerarArquivoAFD)
                chkGerarArquivoAFD.Checked = true;

            Framework.Core.ConfigBD_Entidade _config = new Framework.Core.ConfigBD_Entidade();
            _config = Framework.Core.ConfigBD_BI.getInstance();

            // RemoveAt(26) assumes the 27-item designer list and must run only once per load, or
            // it throws. It runs after the selection above is set. A connection type other than 0,
            // 1 or 2 keeps the item. A saved interval the list no longer holds shows as 10 minutes
            // (combo 1), the interval ColetaAutoIntervaloS runs for an index outside the list.
            switch (_config.tipoConexao)
            {
                case 0://embarcado
                    cboIntervaloColetaAuto.Items.RemoveAt(26);
                    break;
                case 1://acesso
                    if (_config.instantaneo == 0)
                        cboIntervaloColetaAuto.Items.RemoveAt(26);
                    break;
                case 2://sqlserver
                    if (_config.instantaneo == 0)
                        cboIntervaloColetaAuto.Items.RemoveAt(26);
                    break;
            }
            if (cboIntervaloColetaAuto.SelectedIndex < 0)
                cboIntervaloColetaAuto.SelectedIndex = 1;
            
        }
     
        #endregion  
        #region private void HabilitarControlesColetaAutomatica(bool habilta)
        private void HabilitarControlesColetaAutomatica(bool habilta)
        {
            ckbAutomatica.Visible = habilta;
            lblCheckColetaAuto.Visible = habilta;
            cboIntervaloColetaAuto.Visible = habilta;

        }

        #endregion
        #region private void HabilitarControlesColetaProgramada(bool habilta)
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
  
        #endregion
        #region private void btnGravar_Click(object sender, EventArgs e)
        private void btnGravar_Click(object sender, EventArgs e)
        {
            // The rep and AFD checks run only when a mode is ticked. Saving with neither mode
            // needs no rep.
            if (ckbAutomatica.Checked || ckbProgramada.Checked)
            {

                BrimeNo.GerenciadorRep.Bi.Dominio.RepBase _objRepBase = new BrimeNo.GerenciadorRep.Bi.Dominio.RepBase();
                var _lstRepBase = _objRepBase.PesquisarReps();

                // With no rep registered, the save is abandoned after a warning, and nothing is
                // written.
                if (_lstRepBase.Count <= 0)// nenhum rep cadastrado - so avisa
                {
                    string _msg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgCOLETA_SEM_REP_CADASTRADO;
                    frmMensagem _frmMensagem = new frmMensagem();

                    SetarMensagem(Text, _msg, TipoMensagem.Aviso, null);

                    _frmMensagem.ShowDialog(_mensagem, this);
                    return;
                }


                BrimeNo.GerenciadorRep.Bi.Dominio.ArquivoBilhete _ArquivoBilhete = new BrimeNo.GerenciadorRep.Bi.Dominio.ArquivoBilhete();
                // The warning applies only when the rep-to-AFD association check fails and
                // ArquivoCustomizado is 0. Any other ArquivoCustomizado value skips the check.
                if (!_ArquivoBilhete.VerificaAssociacaoREP_AFDRep() 
                    && (BrimeNo.GerenciadorRep.Bi.Entidade.RegistrySingleton.GetInstance().ArquivoCustomizado == 0))// rep sem arquivo AFD associado - so avisa
                {
                    string _msg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgREP_SEM_ARQUIVO_AFD_ASSOCIADO;
                    string _detalheMsg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgREP_SEM_ARQUIVO_AFD_ASSOCIADO_DETALHE;
                   
                    frmMensagem _frmMensagem = new frmMensagem();

                    SetarMensagem(Text, _msg, TipoMensagem.Aviso, _detalheMsg);

                    _frmMensagem.ShowDialog(_mensagem, this);
                    return;
                }
            }
            // Times are validated only in programmed mode; in automatic mode they are saved
            // unchecked, whatever they hold.
            if (ckbProgramada.Checked)
                if (!ValidaHorariosColetaAuto())
                    return;

            // Saving with no mode turns both collections off, so the user must confirm; Cancel or
            // a closed dialog (None) aborts the save.
            if (!ckbAutomatica.Checked && !ckbProgramada.Checked)
            {
                frmMensagem _frmMensagem = new frmMensagem();

                string _msg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgCOLETA_NAO_SELECIONADA;

                _mensagem.Titulo = Text;
                _mensagem.MensagemStatus = _msg;
                _mensagem.TipoMensagem = TipoMensagem.Confirmacao;
                _mensagem.DetalheErro = null;

                DialogResult _RetornoDialog = new DialogResult();
                _RetornoDialog = _frmMensagem.ShowDialog(_mensagem, this);

                if (_RetornoDialog.Equals(DialogResult.Cancel)
                || _RetornoDialog.Equals(DialogResult.None))
                    return;
            }
          


                PreencheDadosObjeto(); // setar propriedades

                // If the save returns false, no message is shown and the form stays open with its
                // edits.
                if (BrimeNo.GerenciadorRep.Bi.Dominio.ColetaAutomatica.AlterarColetaAutomatica(_objColetaAuto))
                {
                    string _msg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgAVISO_ATUALIZACAO_REALIZADA;
                    frmMensagem _frmMensagem = new frmMensagem();

                    SetarMensagem(Text, _msg, TipoMensagem.Concluido, null);

                    _frmMensagem.ShowDialog(_mensagem, this);
                    this.Close();
                }
        }

        #endregion  

        #region private bool ValidaHorariosColetaAuto()
        /// <summary>
        /// Checks the four time fields in order and stops at the first bad one: it focuses that
        /// field, shows an error carrying its number (1 to 4) and returns false.
        /// </summary>
        private bool ValidaHorariosColetaAuto()
        {
            DateTime _HorarioTemp = DateTime.MinValue;

            // A field left blank, holding only the separator and spaces, is accepted. Otherwise
            // the time is appended to a fixed date and parsed: "08:30" passes, while "25:00" fails
            // because the hour is out of range. The day and month are both 01, so the date reads
            // the same under day-first and month-first cultures.
            if (mskHorario1.Text.Replace(":", string.Empty).Trim() != string.Empty && 
                !DateTime.TryParse("01/01/2010 " + mskHorario1.Text, out _HorarioTemp))
            {
                string _msg = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgAVISO_VERIFICAR_HORARIO_COLETA_PROG, "1");
                string _detalheMsg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgDETALHE_AVISO_VERIFICAR_HORARIO_COLETA_PROG;
                mskHorario1.Focus();

                frmMensagem _frmMensagem = new frmMensagem();

                SetarMensagem(Text, _msg, TipoMensagem.Erro, _detalheMsg);

                _frmMensagem.ShowDialog(_mensagem, this);

                return false;
            }

            if (mskHorario2.Text.Replace(":", string.Empty).Trim() != string.Empty && 
                !DateTime.TryParse("01/01/2010 " + mskHorario2.Text, out _HorarioTemp))
            {
                string _msg = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgAVISO_VERIFICAR_HORARIO_COLETA_PROG, "2");
                string _detalheMsg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgDETALHE_AVISO_VERIFICAR_HORARIO_COLETA_PROG;
                
                frmMensagem _frmMensagem = new frmMensagem();

                mskHorario2.Focus();

                SetarMensagem(Text, _msg, TipoMensagem.Erro, _detalheMsg);

                _frmMensagem.ShowDialog(_mensagem, this);

                return false;
            }

            if (mskHorario3.Text.Replace(":", string.Empty).Trim() != string.Empty && 
                !DateTime.TryParse("01/01/2010 " + mskHorario3.Text, out _HorarioTemp))
            {
                string _msg = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgAVISO_VERIFICAR_HORARIO_COLETA_PROG, "3");
                string _detalheMsg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgDETALHE_AVISO_VERIFICAR_HORARIO_COLETA_PROG;

                frmMensagem _frmMensagem = new frmMensagem();

                mskHorario3.Focus();

                SetarMensagem(Text, _msg, TipoMensagem.Erro, _detalheMsg);

                _frmMensagem.ShowDialog(_mensagem, this);

                return false;
            }

            if (mskHorario4.Text.Replace(":", string.Empty).Trim() != string.Empty && 
                !DateTime.TryParse("01/01/2010 " + mskHorario4.Text, out _HorarioTemp))
            {
                string _msg = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgAVISO_VERIFICAR_HORARIO_COLETA_PROG, "4");
                string _detalheMsg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgDETALHE_AVISO_VERIFICAR_HORARIO_COLETA_PROG;

                frmMensagem _frmMensagem = new frmMensagem();
                mskHorario4.Focus();

                SetarMensagem(Text, _msg, TipoMensagem.Erro, _detalheMsg);

                _frmMensagem.ShowDialog(_mensagem, this);

                return false;
            }

            return true;
        }
        #endregion

        #region private void PreencheDadosObjeto()
        /// <summary>
        /// Copies the controls into _objColetaAuto. btnGravar_Click calls it only after all checks
        /// have passed, just before the save.
        /// </summary>
        private void PreencheDadosObjeto()
        {
            if (ckbAutomatica.Checked)
            {
                _objColetaAuto.ColetaAutoHabilitada = true;
            }
            else
                _objColetaAuto.ColetaAutoHabilitada = false;

            if (ckbProgramada.Checked)
            {
                _objColetaAuto.ColetaProgHabilitada = true;
            }
            else
                _objColetaAuto.ColetaProgHabilitada = false;

            // The last-collection time is reset on every save: DateTime.MinValue (year 1) plus
            // 1900 years gives 1 January 1901.
            _objColetaAuto.ColetaAutoUltimaColeta = DateTime.MinValue;
            _objColetaAuto.ColetaAutoUltimaColeta = _objColetaAuto.ColetaAutoUltimaColeta.AddYears(1900);

            // Inverse of PreencheDadosForm: combo 0 is stored as 26, and combo k is stored as k -
            // 1, so combo 10 becomes 9.
            if (cboIntervaloColetaAuto.SelectedIndex == 0)
            {
                _objColetaAuto.ColetaAutoIntervaloIndex = 26;
            }
            else
            {
                _objColetaAuto.ColetaAutoIntervaloIndex = cboIntervaloColetaAuto.SelectedIndex - 1;
            }

            // The raw masked text is stored, including blank fields and times left over from the
            // other mode.
            _objColetaAuto.ColetaProgHorario1 = mskHorario1.Text;
            _objColetaAuto.ColetaProgHorario2 = mskHorario2.Text;
            _objColetaAuto.ColetaProgHorario3 = mskHorario3.Text;
            _objColetaAuto.ColetaProgHorario4 = mskHorario4.Text;

            if (chkGerarArquivoAFD.Checked)
                _objColetaAuto.GerarArquivoAFD = true;
            else
                _objColetaAuto.GerarArquivoAFD = false;
            // toma cuidado aqui pq tambem tem a variavel _GeraArquivoAFD
        }

        #endregion

        #region private void frmColetaCadastro_FormClosing(object sender, FormClosingEventArgs e)
        private void frmColetaCadastro_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        #endregion
        #region private void frmColetaCadastro_KeyUp(object sender, KeyEventArgs e)
        private void frmColetaCadastro_KeyUp(object sender, KeyEventArgs e)
        {
            // The designer sets KeyPreview, so F1 reaches this handler even while a child control
            // has focus.
            if (e.KeyCode == Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }
        #endregion

        #region private bool ExibeConfigAvancada()
        /// <summary>
        /// Returns true when the main form reports no operator. Otherwise it needs cadastro
        /// privilege 12; it dereferences _objFrmMain, so that must have been set first.
        /// </summary>
        private bool ExibeConfigAvancada()
        {
            bool _retorno = false;

            if (_objFrmMain._temOperador)
            {
                if (TemPrivilegio(12))
                {
                    _retorno = true;
                }
                else
                {
                    _retorno = false;
                }
            }
            else//  se nao temos operador tbm exibe
                _retorno = true;

            return _retorno;
        }
        #endregion
        #region private bool TemPrivilegio(byte permissao)
        /// <summary>
        /// Tests whether bit number permissao is set in PrivilegiosCadastro; for example, permissao
        /// 12 tests the value 4096.
        /// </summary>
        private bool TemPrivilegio(byte permissao)
        {
            long _privilegios = 0;

            try
            {
                // The current thread principal must be the security Principal type. If it is not,
                // the exception is handled below.
                BrimeNo.Framework.Seguranca.Bi.Principal _principal = (BrimeNo.Framework.Seguranca.Bi.Principal)System.Threading.Thread.CurrentPrincipal;

                _privilegios = _principal.PrivilegiosCadastro;
            }
            catch (Exception ex)
            {
                // The "Politica Ui" policy decides whether to rethrow. If it does not, an error
                // dialog is shown and _privilegios stays 0, so the method returns false.
                bool _relancarExcecao = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (_relancarExcecao)
                    throw;

                string _errMsg = Properties.Resources.errCONSULTAR;
                string _detalheErrMsg = string.Format(Properties.Resources.errACONTECEU_ERRO_UI, ex.Message.ToString());

                frmMensagem _frmMensagem = new frmMensagem();

                SetarMensagem(Text, _errMsg, TipoMensagem.Erro, _detalheErrMsg);

                _frmMensagem.ShowDialog(_mensagem, this);
            }

            // The masked value must equal the full power of two, so only a set bit counts; a
            // principal with value 4096 passes for 12 and fails for 11.
            if ((_privilegios & (long)Math.Pow(2, permissao)) != Math.Pow(2, permissao))
                return false;

            return true;
        }
        #endregion

        /// <summary>
        /// The designer wires this handler and the next three to the combo, but they do nothing;
        /// only SelectedValueChanged reacts to the interval.
        /// </summary>
        private void cboIntervaloColetaAuto_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cboIntervaloColetaAuto_Click(object sender, EventArgs e)
        {

        }

        private void cboIntervaloColetaAuto_Validated(object sender, EventArgs e)
        {

        }

        private void cboIntervaloColetaAuto_Validating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// After load, any interval change shows the AFD checkbox and ticks it. This overrides the
        /// stored flag and the hiding that Load applies when AFD times are configured.
        /// </summary>
        private void cboIntervaloColetaAuto_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!_Iniciando)
            {
                _GeraArquivoAFD = true;

                this.chkGerarArquivoAFD.Visible = _GeraArquivoAFD;
                this.lblGerarArquivoAFD.Visible = _GeraArquivoAFD;
                this.chkGerarArquivoAFD.Checked = _GeraArquivoAFD;
            }
        }

        #endregion
    }
}
