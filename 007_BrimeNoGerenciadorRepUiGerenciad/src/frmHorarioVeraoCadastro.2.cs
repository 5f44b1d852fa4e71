/*
 * Loads a stored daylight-saving start and end, each a date plus a time, into four masked boxes,
 * checks the user's edits and saves them. On Load the form creates the shared Mensagem, restores
 * its layout and calls PreencherHorarioVerao. That method reads the stored pair and shows the
 * sentinel 01/01/1900 01:01:01 as blank boxes. The Gravar button calls GravarHorarioVerao, which
 * has ConsistirHorarioVerao fill an entity Relogio from the boxes, saves it through the domain
 * Relogio and, on a positive result, reloads and closes. Every dialog reads the _mensagem fields
 * that SetarMensagem sets just before it, so InicializarClasses must run first.
 */
using System;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Ferramentas;
using BrimeNo.Framework.Core;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using BrimeNo.GerenciadorRep.Bi.Entidade;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public class frmHorarioVeraoCadastro : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds only the controls; _mensagem stays null until the Load handler calls
        /// InicializarClasses.
        /// </summary>
        public frmHorarioVeraoCadastro()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A single Mensagem instance is reused by every dialog this form shows. SetarMensagem
        /// overwrites all of its fields before each use.
        /// </summary>
        private Mensagem _mensagem;
        private System.ComponentModel.IContainer components;

        #region Metodos
        /// <summary>
        /// Must run before SetarMensagem, which dereferences _mensagem without a null check.
        /// </summary>
        private void InicializarClasses()
        {
            _mensagem = new Mensagem();
        }

        /// <summary>
        /// Metodo Gravar as informações do Data e Hora Inicio/Fim referente ao Horario de Verao
        /// </summary>
        private void GravarHorarioVerao()
        {
            // Holds the result of AtualizarHorVeraoMulti. Zero or less leaves the form open and
            // shows no message.
            int intIndiceGravacao = 0;
            BrimeNo.GerenciadorRep.Bi.Entidade.Relogio relogioEnt = new BrimeNo.GerenciadorRep.Bi.Entidade.Relogio();
            BrimeNo.GerenciadorRep.Bi.Dominio.Relogio relogioDom = new BrimeNo.GerenciadorRep.Bi.Dominio.Relogio();

            try
            {
                // A false result means a warning has already been shown and the offending box
                // focused, so the method just returns.
                if (!ConsistirHorarioVerao(relogioEnt))
                    return;

                // Saves InicioHorVerao and FimHorVerao, which now hold either parsed values or the
                // 01/01/1900 01:01:01 sentinel for a blank pair.
                intIndiceGravacao = relogioDom.AtualizarHorVeraoMulti(relogioEnt, CommandType.Text);
                if (intIndiceGravacao > 0)
                {
                    string mensagem = Resources.msgAVISO_GRAVACAO_REALIZA_COM_SUCESSO;
                    frmMensagem msg = new frmMensagem();
                    SetarMensagem(this.Text, mensagem, TipoMensagem.Concluido, null);
                    msg.ShowDialog(_mensagem, this);
                    // Refreshes the boxes from the stored values before the form closes; its own
                    // errors show a consult-error dialog.
                    this.PreencherHorarioVerao();
                    this.Close();
                }
            }
            catch (AppBrimenoException excp)
            {
                // This policy's result is ignored, so the exception is never rethrown here. The
                // title errGRAVAR becomes the status line and the formatted text goes into
                // DetalheErro.
                ExceptionPolicy.HandleException(excp, "Politica Erro Tratado");
                string titulo = Resources.errGRAVAR;
                // Expects the inner exception to carry a "mensagem" entry in its Data, which is
                // shown together with the outer message.
                string mensagem = String.Format(Resources.errACONTECEU_ERRO, excp.InnerException.Data["mensagem"].ToString(), excp.Message.ToString());
                frmMensagem msg = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagem);
                msg.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                // The "Politica Ui" policy decides the outcome: true rethrows the original
                // exception, false shows a generic save-error dialog built from ex.Message.
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                    throw;
                else
                {
                    string titulo = Resources.errGRAVAR;
                    string mensagem = String.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                    frmMensagem msg = new frmMensagem();
                    SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagem);
                    msg.ShowDialog(_mensagem, this);
                }
            }
        }

        /// <summary>
        /// Método responsável por Consistir as informações do Dat e Hora Inicio/Fim do Horario Verao a serem Gravadas.
        /// </summary>
        /// <param name="_relogioEnt"></param>
        private bool ConsistirHorarioVerao(BrimeNo.GerenciadorRep.Bi.Entidade.Relogio _relogioEnt)
        {
            //Inicio 
            if (mskDataInicioHorVerao.Text.Equals("  /  /") && mskInicioHorVerao.Text.Equals("  :"))
                _relogioEnt.InicioHorVerao = DateTime.Parse("01/01/1900 01:01:01");
            else
            {
                // Reached when either start box differs from its blank text ("  /  /" and "  :").
                // When both are blank, the sentinel 01/01/1900 01:01:01 is stored instead. The
                // date format is checked first; on failure the box is focused, coloured red on
                // light yellow and false is returned.
                if (!ValidaFormato.IsDate(mskDataInicioHorVerao.Text))
                {
                    string mensagem = Resources.msgAVISO_DATA_INVALIDA;
                    frmMensagem msg = new frmMensagem();
                    SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                    msg.ShowDialog(_mensagem, this);
                    mskDataInicioHorVerao.Focus();
                    mskDataInicioHorVerao.ForeColor = System.Drawing.Color.Red;
                    mskDataInicioHorVerao.BackColor = System.Drawing.Color.LightYellow;
                    return false;
                }

                // The time is checked only after the date passed. It is flagged the same way, on
                // the time box.
                if (!ValidaFormato.IsHour(mskInicioHorVerao.Text))
                {
                    string mensagem = Resources.msgAVISO_HORARIO_INVALIDO;
                    frmMensagem msg = new frmMensagem();
                    SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                    msg.ShowDialog(_mensagem, this);
                    mskInicioHorVerao.Focus();
                    mskInicioHorVerao.ForeColor = System.Drawing.Color.Red;
                    mskInicioHorVerao.BackColor = System.Drawing.Color.LightYellow;
                    return false;
                }
                else
                {
                    DateTime dtInicio = new DateTime();
                    // Joins the two box texts into one string, for example "dd/MM/yyyy HH:mm".
                    string dataInicioHorVerao = mskDataInicioHorVerao.Text + " " + mskInicioHorVerao.Text;

                    // A second check: the joined text must parse as a pt-BR date-time, which reads
                    // day before month. Failure is reported as an invalid date on the date box.
                    if (!DateTime.TryParse(dataInicioHorVerao, new System.Globalization.CultureInfo("pt-BR", false), System.Globalization.DateTimeStyles.None, out dtInicio))
                    {
                        string mensagem = Resources.msgAVISO_DATA_INVALIDA;
                        frmMensagem msg = new frmMensagem();
                        SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                        msg.ShowDialog(_mensagem, this);
                        mskDataInicioHorVerao.Focus();
                        mskDataInicioHorVerao.ForeColor = System.Drawing.Color.Red;
                        mskDataInicioHorVerao.BackColor = System.Drawing.Color.LightYellow;
                        return false;
                    }


                    // Repeats the parse with the same text, culture and default styles as the
                    // TryParse above, so it succeeds here.
                    DateTime inicioHorVerao = DateTime.Parse(mskDataInicioHorVerao.Text + " " + mskInicioHorVerao.Text, new System.Globalization.CultureInfo("pt-BR", false));
                    _relogioEnt.InicioHorVerao = inicioHorVerao;
                }
            }

            //Fim 
            if (mskDataFimHorVerao.Text.Equals("  /  /") && mskFimHorVerao.Text.Equals("  :"))
                _relogioEnt.FimHorVerao = DateTime.Parse("01/01/1900 01:01:01");
            else
            {
                // The end pair follows the same rules and order as the start pair and writes
                // FimHorVerao.
                if (!ValidaFormato.IsDate(mskDataFimHorVerao.Text))
                {
                    string mensagem = Resources.msgAVISO_DATA_INVALIDA;
                    frmMensagem msg = new frmMensagem();
                    SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                    msg.ShowDialog(_mensagem, this);
                    mskDataFimHorVerao.Focus();
                    mskDataFimHorVerao.ForeColor = System.Drawing.Color.Red;
                    mskDataFimHorVerao.BackColor = System.Drawing.Color.LightYellow;
                    return false;
                }

                if (!ValidaFormato.IsHour(mskFimHorVerao.Text))
                {
                    string mensagem = Resources.msgAVISO_HORARIO_INVALIDO;
                    frmMensagem msg = new frmMensagem();
                    SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                    msg.ShowDialog(_mensagem, this);
                    mskFimHorVerao.Focus();
                    mskFimHorVerao.ForeColor = System.Drawing.Color.Red;
                    mskFimHorVerao.BackColor = System.Drawing.Color.LightYellow;
                    return false;
                }
                else
                {
                    DateTime dtFim = new DateTime();
                    string dataFimHoraVerao = mskDataFimHorVerao.Text + " " + mskFimHorVerao.Text;

                    if (!DateTime.TryParse(dataFimHoraVerao, new System.Globalization.CultureInfo("pt-BR", false), System.Globalization.DateTimeStyles.None, out dtFim))
                    {
                        string mensagem = Resources.msgAVISO_DATA_INVALIDA;
                        frmMensagem msg = new frmMensagem();
                        SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                        msg.ShowDialog(_mensagem, this);
                        mskDataFimHorVerao.Focus();
                        mskDataFimHorVerao.ForeColor = System.Drawing.Color.Red;
                        mskDataFimHorVerao.BackColor = System.Drawing.Color.LightYellow;
                        return false;
                    }
                    // Same text and culture as the TryParse just passed.
                    DateTime fimHorVerao = DateTime.Parse(mskDataFimHorVerao.Text + " " + mskFimHorVerao.Text, new System.Globalization.CultureInfo("pt-BR", false));
                    _relogioEnt.FimHorVerao = fimHorVerao;
                }
            }
            // Both pairs must be set, or both blank. Here the start is blank and the end has both
            // boxes filled, which is refused with msgAVISO_HORARIO_PREENCHIDOS.
            if (mskDataInicioHorVerao.Text.Equals("  /  /") &&
                mskInicioHorVerao.Text.Equals("  :") &&
                !mskDataFimHorVerao.Text.Equals("  /  /") &&
                !mskFimHorVerao.Text.Equals("  :"))
            {
                string mensagem = Resources.msgAVISO_HORARIO_PREENCHIDOS;
                frmMensagem msg = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                msg.ShowDialog(_mensagem, this);
                return false;
            }
            // Mirror case: the start is set and the end is blank.
            if (!mskDataInicioHorVerao.Text.Equals("  /  /") &&
                !mskInicioHorVerao.Text.Equals("  :") &&
                mskDataFimHorVerao.Text.Equals("  /  /") &&
                mskFimHorVerao.Text.Equals("  :"))
            {
                string mensagem = Resources.msgAVISO_HORARIO_PREENCHIDOS;
                frmMensagem msg = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                msg.ShowDialog(_mensagem, this);
                return false;
            }
            // Equal values pass. When both pairs are blank, both hold the sentinel, compare equal
            // and are accepted.
            if (_relogioEnt.InicioHorVerao > _relogioEnt.FimHorVerao)
            {
                string mensagem = Resources.msgAVISO_HORARIO_INICIO_MAIOR;
                frmMensagem msg = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                msg.ShowDialog(_mensagem, this);
                return false;
            }
            // The entity now holds a consistent start and end, ready for AtualizarHorVeraoMulti.
            return true;
        }

        /// <summary>
        /// Método responsável por retornar as informações do Horario de Verao.
        /// </summary>
        /// <returns></returns>
        private bool PreencherHorarioVerao()
        {
            bool status = false;
            BrimeNo.GerenciadorRep.Bi.Entidade.Relogio relogioEnt = null;
            BrimeNo.GerenciadorRep.Bi.Dominio.Relogio relogioDom = new BrimeNo.GerenciadorRep.Bi.Dominio.Relogio();
            try
            {
                // Returns the stored pair. Both fields are read below without a null check.
                relogioEnt = relogioDom.PesquisarHorVeraoMulti(CommandType.Text);
                #region [ Horario Verao Inicio ]              
                // DateTime.ToString() uses the current culture. The sentinel is recognised only
                // where that culture renders it exactly as "01/01/1900 01:01:01", as pt-BR does. A
                // match clears both boxes, so a later save stores the sentinel again.
                if (relogioEnt.InicioHorVerao.ToString().Equals("01/01/1900 01:01:01"))
                {
                    mskDataInicioHorVerao.Text = "  /  /";
                    mskInicioHorVerao.Text = "  :";
                }
                else
                {
                    // Splits the stored value into the texts that fit the "00/00/0000" and "00:00"
                    // masks.
                    mskDataInicioHorVerao.Text = ValidaFormato.ConvertDateTimeToDate(relogioEnt.InicioHorVerao);
                    mskInicioHorVerao.Text = ValidaFormato.ConvertDateTimeToHour(relogioEnt.InicioHorVerao);
                }
                #endregion

                #region [ Horario Verao Fim ]
                // Same sentinel test for the end value.
                if (relogioEnt.FimHorVerao.ToString().Equals("01/01/1900 01:01:01"))
                {
                    mskDataFimHorVerao.Text = "  /  /";
                    mskFimHorVerao.Text = "  :";
                }
                else
                {
                    mskDataFimHorVerao.Text = ValidaFormato.ConvertDateTimeToDate(relogioEnt.FimHorVerao);
                    mskFimHorVerao.Text = ValidaFormato.ConvertDateTimeToHour(relogioEnt.FimHorVerao);
                }
                #endregion

                // Set only when reading and filling both pairs succeeded. Load and
                // GravarHorarioVerao both ignore the returned value.
                status = true;
            }

            catch (AppBrimenoException excp)
            {
                // The policy's result is ignored. The title errCONSULTAR marks a read failure, as
                // opposed to a save failure.
                ExceptionPolicy.HandleException(excp, "Politica Erro Tratado");
                string titulo = Resources.errCONSULTAR;
                string mensagem = String.Format(Resources.errACONTECEU_ERRO, excp.InnerException.Data["mensagem"].ToString(), excp.Message.ToString());
                frmMensagem msg = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagem);
                msg.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                // As in the save path: the policy decides between rethrowing and showing a generic
                // consult-error dialog.
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                    throw;
                else
                {
                    string titulo = Resources.errCONSULTAR;
                    string mensagem = String.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                    frmMensagem msg = new frmMensagem();
                    SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagem);
                    msg.ShowDialog(_mensagem, this);
                }
            }
            return status;
        }
        /// <summary>
        /// Método responsável por definir as informações que serão demonstradas na Tela de Mensagem.
        /// </summary>
        /// <param name="titulo"></param>
        /// <param name="mensagemStatus"></param>
        /// <param name="tipoMensagem"></param>
        /// <param name="detalheErro"></param>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            // All four fields are always assigned, so a null detalheErro clears any detail left
            // from an earlier dialog.
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Evento responsável por efetuar a chamada do método que efetua a Gravação das informações do Data/Hora Inicio e Fim do Horario Verao.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGravarHorVerao_Click(object sender, EventArgs e)
        {
            // Wired to btnEvento, the button captioned "&Gravar".
            GravarHorarioVerao();
        }
        /// <summary>
        /// Método que carrega as informações da tela no load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmHorarioVerao_Load(object sender, EventArgs e)
        {
            // InicializarClasses comes first because PreencherHorarioVerao may show an error
            // dialog that needs _mensagem. RecuperarLayout gets false for carregarGrid and null,
            // null, 0 for its remaining arguments.
            bool carregarGrid = false;
            InicializarClasses();
            Interface.RecuperarLayout(this, carregarGrid, null, null, 0);
            PreencherHorarioVerao();
        }
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Closes without saving; any edits in the boxes are discarded.
            Close();
        }
        #region Evento Keyup
        private void frmHorarioVeraoCadastro_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is set to true in InitializeComponent, so F1 reaches the form even while
            // a masked box has focus.
            if (e.KeyCode == System.Windows.Forms.Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }
        #endregion

        #region Destructor

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing and not null; the base Form then releases
            // its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #endregion

        private System.Windows.Forms.GroupBox grbHorVerao;
        private System.Windows.Forms.MaskedTextBox mskFimHorVerao;
        private System.Windows.Forms.MaskedTextBox mskDataFimHorVerao;
        private System.Windows.Forms.Label lblFimHorVerao;
        private System.Windows.Forms.MaskedTextBox mskInicioHorVerao;
        private System.Windows.Forms.MaskedTextBox mskDataInicioHorVerao;
        private System.Windows.Forms.Label lblInicioHorVerao;
        /// <summary>
        /// Both buttons are public fields, so other code holding the form can reach them.
        /// </summary>
        public System.Windows.Forms.Button btnEvento;
        public System.Windows.Forms.Button btnCancelar;

        /// <summary>
        /// The masks "00/00/0000" and "00:00" set the blank texts that the form compares against.
        /// Tab order runs start date (0), start time (3), end date (5), end time (6). Button
        /// clicks, Load and KeyUp are wired to this form's handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHorarioVeraoCadastro));
            this.grbHorVerao = new System.Windows.Forms.GroupBox();
            this.mskFimHorVerao = new System.Windows.Forms.MaskedTextBox();
            this.mskDataFimHorVerao = new System.Windows.Forms.MaskedTextBox();
            this.lblFimHorVerao = new System.Windows.Forms.Label();
            this.mskInicioHorVerao = new System.Windows.Forms.MaskedTextBox();
            this.mskDataInicioHorVerao = new System.Windows.Forms.MaskedTextBox();
            this.lblInicioHorVerao = new System.Windows.Forms.Label();
            this.btnEvento = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.grbHorVerao.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbHorVerao
            // 
            this.grbHorVerao.Controls.Add(this.mskFimHorVerao);
            this.grbHorVerao.Controls.Add(this.mskDataFimHorVerao);
            this.grbHorVerao.Controls.Add(this.lblFimHorVerao);
            this.grbHorVerao.Controls.Add(this.mskInicioHorVerao);
            this.grbHorVerao.Controls.Add(this.mskDataInicioHorVerao);
            this.grbHorVerao.Controls.Add(this.lblInicioHorVerao);
            this.grbHorVerao.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.grbHorVerao.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbHorVerao.Location = new System.Drawing.Point(6, 8);
            this.grbHorVerao.Name = "grbHorVerao";
            this.grbHorVerao.Size = new System.Drawing.Size(274, 107);
            this.grbHorVerao.TabIndex = 19;
            this.grbHorVerao.TabStop = false;
            this.grbHorVerao.Text = "Horário de Verão";
            // 
            // mskFimHorVerao
            // 
            this.mskFimHorVerao.BackColor = System.Drawing.Color.White;
            this.mskFimHorVerao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mskFimHorVerao.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.mskFimHorVerao.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.mskFimHorVerao.Location = new System.Drawing.Point(189, 68);
            this.mskFimHorVerao.Mask = "00:00";
            this.mskFimHorVerao.Name = "mskFimHorVerao";
            this.mskFimHorVerao.Size = new System.Drawing.Size(51, 23);
            this.mskFimHorVerao.TabIndex = 6;
            // 
            // mskDataFimHorVerao
            // 
            this.mskDataFimHorVerao.BackColor = System.Drawing.Color.White;
            this.mskDataFimHorVerao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mskDataFimHorVerao.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.mskDataFimHorVerao.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.mskDataFimHorVerao.Location = new System.Drawing.Point(92, 68);
            this.mskDataFimHorVerao.Mask = "00/00/0000";
            this.mskDataFimHorVerao.Name = "mskDataFimHorVerao";
            this.mskDataFimHorVerao.Size = new System.Drawing.Size(91, 23);
            this.mskDataFimHorVerao.TabIndex = 5;
            // 
            // lblFimHorVerao
            // 
            this.lblFimHorVerao.AutoSize = true;
            this.lblFimHorVerao.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblFimHorVerao.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFimHorVerao.Location = new System.Drawing.Point(22, 70);
            this.lblFimHorVerao.Name = "lblFimHorVerao";
            this.lblFimHorVerao.Size = new System.Drawing.Size(36, 16);
            this.lblFimHorVerao.TabIndex = 4;
            this.lblFimHorVerao.Text = "Fim:";
            // 
            // mskInicioHorVerao
            // 
            this.mskInicioHorVerao.BackColor = System.Drawing.Color.White;
            this.mskInicioHorVerao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mskInicioHorVerao.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.mskInicioHorVerao.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.mskInicioHorVerao.Location = new System.Drawing.Point(189, 34);
            this.mskInicioHorVerao.Mask = "00:00";
            this.mskInicioHorVerao.Name = "mskInicioHorVerao";
            this.mskInicioHorVerao.Size = new System.Drawing.Size(51, 23);
            this.mskInicioHorVerao.TabIndex = 3;
            // 
            // mskDataInicioHorVerao
            // 
            this.mskDataInicioHorVerao.BackColor = System.Drawing.Color.White;
            this.mskDataInicioHorVerao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mskDataInicioHorVerao.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.mskDataInicioHorVerao.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.mskDataInicioHorVerao.Location = new System.Drawing.Point(92, 34);
            this.mskDataInicioHorVerao.Mask = "00/00/0000";
            this.mskDataInicioHorVerao.Name = "mskDataInicioHorVerao";
            this.mskDataInicioHorVerao.Size = new System.Drawing.Size(91, 23);
            this.mskDataInicioHorVerao.TabIndex = 0;
            // 
            // lblInicioHorVerao
            // 
            this.lblInicioHorVerao.AutoSize = true;
            this.lblInicioHorVerao.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblInicioHorVerao.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblInicioHorVerao.Location = new System.Drawing.Point(22, 39);
            this.lblInicioHorVerao.Name = "lblInicioHorVerao";
            this.lblInicioHorVerao.Size = new System.Drawing.Size(49, 16);
            this.lblInicioHorVerao.TabIndex = 1;
            this.lblInicioHorVerao.Text = "Início:";
            // 
            // btnEvento
            // 
            this.btnEvento.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnEvento.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEvento.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnEvento.FlatAppearance.BorderSize = 0;
            this.btnEvento.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnEvento.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnEvento.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnEvento.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEvento.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnEvento.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnEvento.Image = ((System.Drawing.Image)(resources.GetObject("btnEvento.Image")));
            this.btnEvento.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnEvento.Location = new System.Drawing.Point(67, 122);
            this.btnEvento.Margin = new System.Windows.Forms.Padding(4);
            this.btnEvento.Name = "btnEvento";
            this.btnEvento.Size = new System.Drawing.Size(122, 32);
            this.btnEvento.TabIndex = 69;
            this.btnEvento.Text = "&Gravar";
            this.btnEvento.UseVisualStyleBackColor = false;
            this.btnEvento.Click += new System.EventHandler(this.btnGravarHorVerao_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCancelar.FlatAppearance.BorderSize = 0;
            this.btnCancelar.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCancelar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCancelar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelar.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnCancelar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancelar.Location = new System.Drawing.Point(171, 122);
            this.btnCancelar.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(122, 32);
            this.btnCancelar.TabIndex = 68;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // frmHorarioVeraoCadastro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.ClientSize = new System.Drawing.Size(286, 159);
            this.Controls.Add(this.btnEvento);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.grbHorVerao);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmHorarioVeraoCadastro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Horário de Verão";
            this.Load += new System.EventHandler(this.frmHorarioVerao_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmHorarioVeraoCadastro_KeyUp);
            this.grbHorVerao.ResumeLayout(false);
            this.grbHorVerao.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
