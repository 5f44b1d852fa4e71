/*
 * Dialog that reads and saves a start and an end date-time for the clock of a RepBase. Callers
 * open it with ShowDialog(rep): that stores the rep and creates the shared Mensagem before the
 * form loads, then returns OK only after a save. Loading fills the masked fields from
 * PesquisarHorVerao. Gravar validates the fields into a new Relogio, writes it with
 * AtualizarHorVerao, reloads the fields and closes. A pair left blank is stored as
 * Data.SEM_DATA_HORA and shown blank again. Every user message goes through the one _mensagem
 * instance, filled by SetarMensagem before each frmMensagem is shown.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ferramentas;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public class frmHorarioVerao : Form
    {
        #region Componentes
        private System.ComponentModel.IContainer components = null;
        private GroupBox grbHorVerao;
        private MaskedTextBox mskFimHorVerao;
        private MaskedTextBox mskDataFimHorVerao;
        private Label lblFimHorVerao;
        private MaskedTextBox mskInicioHorVerao;
        private MaskedTextBox mskDataInicioHorVerao;
        private Label lblInicioHorVerao;
        public Button btnCancelar;
        public Button btnGravarHorVerao;

        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the Click, Load and KeyUp handlers. The masks "00/00/0000"
        /// and "00:00" belong to the fields whose blank text the validation compares with "  /  /"
        /// and "  :".
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHorarioVerao));
            this.grbHorVerao = new GroupBox();
            this.mskFimHorVerao = new MaskedTextBox();
            this.mskDataFimHorVerao = new MaskedTextBox();
            this.lblFimHorVerao = new Label();
            this.mskInicioHorVerao = new MaskedTextBox();
            this.mskDataInicioHorVerao = new MaskedTextBox();
            this.lblInicioHorVerao = new Label();
            this.btnCancelar = new Button();
            this.btnGravarHorVerao = new Button();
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
            this.grbHorVerao.Font = new Font("Verdana", 11.25F, FontStyle.Bold);
            this.grbHorVerao.ForeColor = Color.FromArgb(187, 183, 183);
            this.grbHorVerao.Location = new Point(7, 8);
            this.grbHorVerao.Name = "grbHorVerao";
            this.grbHorVerao.Size = new Size(274, 107);
            this.grbHorVerao.TabIndex = 18;
            this.grbHorVerao.TabStop = false;
            this.grbHorVerao.Text = "Horário de Verão";
            // 
            // mskFimHorVerao
            // 
            this.mskFimHorVerao.BackColor = Color.White;
            this.mskFimHorVerao.BorderStyle = BorderStyle.FixedSingle;
            this.mskFimHorVerao.Font = new Font("Verdana", 9.75F);
            this.mskFimHorVerao.ForeColor = Color.FromArgb(22, 22, 22);
            this.mskFimHorVerao.Location = new Point(189, 68);
            this.mskFimHorVerao.Mask = "00:00";
            this.mskFimHorVerao.Name = "mskFimHorVerao";
            this.mskFimHorVerao.Size = new Size(51, 23);
            this.mskFimHorVerao.TabIndex = 6;
            // 
            // mskDataFimHorVerao
            // 
            this.mskDataFimHorVerao.BackColor = Color.White;
            this.mskDataFimHorVerao.BorderStyle = BorderStyle.FixedSingle;
            this.mskDataFimHorVerao.Font = new Font("Verdana", 9.75F);
            this.mskDataFimHorVerao.ForeColor = Color.FromArgb(22, 22, 22);
            this.mskDataFimHorVerao.Location = new Point(92, 68);
            this.mskDataFimHorVerao.Mask = "00/00/0000";
            this.mskDataFimHorVerao.Name = "mskDataFimHorVerao";
            this.mskDataFimHorVerao.Size = new Size(91, 23);
            this.mskDataFimHorVerao.TabIndex = 5;
            // 
            // lblFimHorVerao
            // 
            this.lblFimHorVerao.AutoSize = true;
            this.lblFimHorVerao.Font = new Font("Verdana", 9.75F);
            this.lblFimHorVerao.ImeMode = ImeMode.NoControl;
            this.lblFimHorVerao.Location = new Point(22, 70);
            this.lblFimHorVerao.Name = "lblFimHorVerao";
            this.lblFimHorVerao.Size = new Size(36, 16);
            this.lblFimHorVerao.TabIndex = 4;
            this.lblFimHorVerao.Text = "Fim:";
            // 
            // mskInicioHorVerao
            // 
            this.mskInicioHorVerao.BackColor = Color.White;
            this.mskInicioHorVerao.BorderStyle = BorderStyle.FixedSingle;
            this.mskInicioHorVerao.Font = new Font("Verdana", 9.75F);
            this.mskInicioHorVerao.ForeColor = Color.FromArgb(22, 22, 22);
            this.mskInicioHorVerao.Location = new Point(189, 34);
            this.mskInicioHorVerao.Mask = "00:00";
            this.mskInicioHorVerao.Name = "mskInicioHorVerao";
            this.mskInicioHorVerao.Size = new Size(51, 23);
            this.mskInicioHorVerao.TabIndex = 3;
            // 
            // mskDataInicioHorVerao
            // 
            this.mskDataInicioHorVerao.BackColor = Color.White;
            this.mskDataInicioHorVerao.BorderStyle = BorderStyle.FixedSingle;
            this.mskDataInicioHorVerao.Font = new Font("Verdana", 9.75F);
            this.mskDataInicioHorVerao.ForeColor = Color.FromArgb(22, 22, 22);
            this.mskDataInicioHorVerao.Location = new Point(92, 34);
            this.mskDataInicioHorVerao.Mask = "00/00/0000";
            this.mskDataInicioHorVerao.Name = "mskDataInicioHorVerao";
            this.mskDataInicioHorVerao.Size = new Size(91, 23);
            this.mskDataInicioHorVerao.TabIndex = 0;
            // 
            // lblInicioHorVerao
            // 
            this.lblInicioHorVerao.AutoSize = true;
            this.lblInicioHorVerao.Font = new Font("Verdana", 9.75F);
            this.lblInicioHorVerao.ImeMode = ImeMode.NoControl;
            this.lblInicioHorVerao.Location = new Point(22, 39);
            this.lblInicioHorVerao.Name = "lblInicioHorVerao";
            this.lblInicioHorVerao.Size = new Size(49, 16);
            this.lblInicioHorVerao.TabIndex = 1;
            this.lblInicioHorVerao.Text = "Inicio:";
            // 
            // btnCancelar
            // 
            this.btnCancelar.BackColor = Color.FromArgb(22, 22, 22);
            this.btnCancelar.Cursor = Cursors.Hand;
            this.btnCancelar.FlatAppearance.BorderColor = Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatAppearance.BorderSize = 0;
            this.btnCancelar.FlatAppearance.CheckedBackColor = Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatAppearance.MouseDownBackColor = Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatAppearance.MouseOverBackColor = Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatStyle = FlatStyle.Flat;
            this.btnCancelar.Font = new Font("Verdana", 9.75F);
            this.btnCancelar.ForeColor = Color.FromArgb(187, 183, 183);
            this.btnCancelar.Image = ((Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImeMode = ImeMode.NoControl;
            this.btnCancelar.Location = new Point(176, 116);
            this.btnCancelar.Margin = new Padding(4);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(122, 32);
            this.btnCancelar.TabIndex = 66;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            // 
            // btnGravarHorVerao
            // 
            this.btnGravarHorVerao.BackColor = Color.FromArgb(22, 22, 22);
            this.btnGravarHorVerao.Cursor = Cursors.Hand;
            this.btnGravarHorVerao.FlatAppearance.BorderColor = Color.FromArgb(22, 22, 22);
            this.btnGravarHorVerao.FlatAppearance.BorderSize = 0;
            this.btnGravarHorVerao.FlatAppearance.CheckedBackColor = Color.FromArgb(22, 22, 22);
            this.btnGravarHorVerao.FlatAppearance.MouseDownBackColor = Color.FromArgb(22, 22, 22);
            this.btnGravarHorVerao.FlatAppearance.MouseOverBackColor = Color.FromArgb(22, 22, 22);
            this.btnGravarHorVerao.FlatStyle = FlatStyle.Flat;
            this.btnGravarHorVerao.Font = new Font("Verdana", 9.75F);
            this.btnGravarHorVerao.ForeColor = Color.FromArgb(187, 183, 183);
            this.btnGravarHorVerao.Image = ((Image)(resources.GetObject("btnGravarHorVerao.Image")));
            this.btnGravarHorVerao.ImeMode = ImeMode.NoControl;
            this.btnGravarHorVerao.Location = new Point(72, 116);
            this.btnGravarHorVerao.Margin = new Padding(4);
            this.btnGravarHorVerao.Name = "btnGravarHorVerao";
            this.btnGravarHorVerao.Size = new Size(122, 32);
            this.btnGravarHorVerao.TabIndex = 67;
            this.btnGravarHorVerao.Text = "&Gravar";
            this.btnGravarHorVerao.UseVisualStyleBackColor = false;
            this.btnGravarHorVerao.Click += new EventHandler(this.btnGravarHorVerao_Click);
            // 
            // frmHorarioVerao
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(22, 22, 22);
            this.ClientSize = new Size(286, 149);
            this.Controls.Add(this.btnGravarHorVerao);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.grbHorVerao);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmHorarioVerao";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Horário de Verão";
            this.Load += new EventHandler(this.frmHorarioVerao_Load);
            this.KeyUp += new KeyEventHandler(this.frmHorarioVerao_KeyUp);
            this.grbHorVerao.ResumeLayout(false);
            this.grbHorVerao.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region Global
        /// <summary>
        /// Starts as Cancel and becomes OK only after a save that changed at least one row. Cancel,
        /// the title bar and a failed save all return Cancel.
        /// </summary>
        private DialogResult _result = DialogResult.Cancel;
        /// <summary>
        /// Set only by ShowDialog(RepBase). Load and save both dereference it, so the form must be
        /// opened through that overload.
        /// </summary>
        private RepBase _rep;
        /// <summary>
        /// One message object reused for every dialog this form shows.
        /// </summary>
        private Mensagem _mensagem;
        #endregion

        #region Construtor
        public frmHorarioVerao()
        {
            InitializeComponent();
        }

        /// <summary>
        /// _rep and _mensagem are set before base.ShowDialog because Load fires inside that call
        /// and uses both. The form's own DialogResult is replaced by _result.
        /// </summary>
        public DialogResult ShowDialog(RepBase rep)
        {
            _rep = rep;
            InicializarClasses();
            base.ShowDialog();
            return _result;
        }

        private void InicializarClasses()
        {
            _mensagem = new Mensagem();
        }
        #endregion

        #region Metodos Privados
        /// <summary>
        /// Copies the rep's ConfiguracaoId into a new Relogio, lets ConsistirHorarioVerao add the
        /// two times, and saves. Success is shown, the fields reloaded, OK set and the form closed
        /// only when AtualizarHorVerao reports more than zero rows. Zero rows leaves the form open
        /// with no message.
        /// </summary>
        private void GravarHorarioVerao()
        {
            int qtdAfetada = 0;            

            Relogio relogioEnt = new Relogio();
            relogioEnt.ConfiguracaoId = _rep.ConfiguracaoId;

            try
            {
                if (!ConsistirHorarioVerao(relogioEnt))
                {
                    return;
                }
                else
                {
                    qtdAfetada = _rep.Relogio.AtualizarHorVerao(relogioEnt, CommandType.Text);
                    if (qtdAfetada > 0)
                    {
                        string mensagemStatus = Resources.msgAVISO_GRAVACAO_REALIZA_COM_SUCESSO;
                        frmMensagem frm = new frmMensagem();
                        SetarMensagem(Text, mensagemStatus, TipoMensagem.Concluido, null);
                        frm.ShowDialog(_mensagem, this);

                        PreencherHorarioVerao();
                        _result = DialogResult.OK;
                        Close();
                    }
                }
            }
            catch (AppBrimenoException ex)
            {
                // The policy result is ignored here, so a handled AppBrimenoException never
                // rethrows. The detail relies on an inner exception carrying a "mensagem" entry.
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string mensagemStatus = Resources.errGRAVAR;
                string detalheErro = string.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                frmMensagem frm = new frmMensagem();
                SetarMensagem(Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                frm.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                // A rethrow requested by the policy lets the exception leave the Click handler,
                // and no error dialog is shown from here.
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow) throw;

                string mensagemStatus = Resources.errGRAVAR;
                string detalheErro = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem frm = new frmMensagem();
                SetarMensagem(Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                frm.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Checks the start pair, then the end pair, and writes each into the given Relogio as it
        /// passes. On a false return the entity may already hold the start value. In each pair the
        /// date is checked before the hour, and the first bad field gets focus and red text on
        /// light yellow. The cross checks at the end run only when both pairs passed.
        /// </summary>
        private bool ConsistirHorarioVerao(Relogio _relogioEnt)
        {
            #region Inicio Horario de Verao
            // A pair counts as unset only when both its date and its hour are blank. Any other
            // combination goes through the format checks.
            if (mskDataInicioHorVerao.Text.Equals("  /  /") && mskInicioHorVerao.Text.Equals("  :"))
            {
                // This parse uses the thread culture set at startup, not the fixed pt-BR used for
                // typed values.
                _relogioEnt.InicioHorVerao = DateTime.Parse(Data.SEM_DATA_HORA);
            }
            else
            {
                if (!ValidaFormato.IsDate(mskDataInicioHorVerao.Text))
                {
                    string mensagemStatus = Resources.msgAVISO_DATA_INVALIDA;
                    frmMensagem frm = new frmMensagem();
                    SetarMensagem(Text, mensagemStatus, TipoMensagem.Aviso, null);
                    frm.ShowDialog(_mensagem, this);

                    mskDataInicioHorVerao.Focus();
                    mskDataInicioHorVerao.ForeColor = Color.Red;
                    mskDataInicioHorVerao.BackColor = Color.LightYellow;
                    return false;
                }
                if (!ValidaFormato.IsHour(mskInicioHorVerao.Text))
                {
                    string mensagemStatus = Resources.msgAVISO_HORARIO_INVALIDO;
                    frmMensagem frm = new frmMensagem();
                    SetarMensagem(Text, mensagemStatus, TipoMensagem.Aviso, null);
                    frm.ShowDialog(_mensagem, this);

                    mskInicioHorVerao.Focus();
                    mskInicioHorVerao.ForeColor = Color.Red;
                    mskInicioHorVerao.BackColor = Color.LightYellow;
                    return false;
                }
                // Date and hour are joined with a space and parsed as pt-BR, so the date is read
                // day/month/year whatever the thread culture is.
                DateTime dtInicioHorVerao = DateTime.Parse(mskDataInicioHorVerao.Text + " " + mskInicioHorVerao.Text, new CultureInfo("pt-BR", false));
                _relogioEnt.InicioHorVerao = dtInicioHorVerao;
            }
            #endregion

            #region Fim Horario de Verao
            if (mskDataFimHorVerao.Text.Equals("  /  /") && mskFimHorVerao.Text.Equals("  :"))
            {
                _relogioEnt.FimHorVerao = DateTime.Parse(Data.SEM_DATA_HORA);
            }
            else
            {
                if (!ValidaFormato.IsDate(mskDataFimHorVerao.Text))
                {
                    string mensagemStatus = Resources.msgAVISO_DATA_INVALIDA;
                    frmMensagem frm = new frmMensagem();
                    SetarMensagem(Text, mensagemStatus, TipoMensagem.Aviso, null);
                    frm.ShowDialog(_mensagem, this);

                    mskDataFimHorVerao.Focus();
                    mskDataFimHorVerao.ForeColor = Color.Red;
                    mskDataFimHorVerao.BackColor = Color.LightYellow;
                    return false;
                }
                if (!ValidaFormato.IsHour(mskFimHorVerao.Text))
                {
                    string mensagemStatus = Resources.msgAVISO_HORARIO_INVALIDO;
                    frmMensagem frm = new frmMensagem();
                    SetarMensagem(Text, mensagemStatus, TipoMensagem.Aviso, null);
                    frm.ShowDialog(_mensagem, this);

                    mskFimHorVerao.Focus();
                    mskFimHorVerao.ForeColor = Color.Red;
                    mskFimHorVerao.BackColor = Color.LightYellow;
                    return false;
                }
                DateTime dtFimHorVerao = DateTime.Parse(mskDataFimHorVerao.Text + " " + mskFimHorVerao.Text, new CultureInfo("pt-BR", false));
                _relogioEnt.FimHorVerao = dtFimHorVerao;
            }
            #endregion

            #region Outros Tratamentos
            // With both pairs valid, the start and end must be either both unset or both set. This
            // block rejects a blank start with a filled end, and the next block rejects the
            // reverse.
            if (mskDataInicioHorVerao.Text.Equals("  /  /") && mskInicioHorVerao.Text.Equals("  :") && 
               !mskDataFimHorVerao.Text.Equals("  /  /")     && !mskFimHorVerao.Text.Equals("  :"))
            {
                string mensagemStatus = Resources.msgAVISO_HORARIO_PREENCHIDOS;
                frmMensagem frm = new frmMensagem();
                SetarMensagem(Text, mensagemStatus, TipoMensagem.Aviso, null);
                frm.ShowDialog(_mensagem, this);

                return false;
            }
            if (!mskDataInicioHorVerao.Text.Equals("  /  /") && !mskInicioHorVerao.Text.Equals("  :") &&
                 mskDataFimHorVerao.Text.Equals("  /  /")     && mskFimHorVerao.Text.Equals("  :"))
            {
                string mensagemStatus = Resources.msgAVISO_HORARIO_PREENCHIDOS;
                frmMensagem frm = new frmMensagem();
                SetarMensagem(Text, mensagemStatus, TipoMensagem.Aviso, null);
                frm.ShowDialog(_mensagem, this);

                return false;
            }
            #endregion

            return true;

        }
        /// <summary>
        /// Shows the stored start and end. A value whose default ToString() equals
        /// Data.SEM_DATA_HORA is shown as blank fields; that match depends on the current culture
        /// producing the same text. The result is true only if nothing threw, and neither caller
        /// reads it.
        /// </summary>
        private bool PreencherHorarioVerao()
        {
            bool preencheu = false;
            Relogio relogio = null;
            try
            {
                relogio = _rep.Relogio.PesquisarHorVerao(CommandType.Text);
                if (relogio.InicioHorVerao.ToString().Equals(Data.SEM_DATA_HORA))
                {
                    mskDataInicioHorVerao.Text = "  /  /";
                    mskInicioHorVerao.Text = "  :";
                }
                else
                {
                    mskDataInicioHorVerao.Text = ValidaFormato.ConvertDateTimeToDate(relogio.InicioHorVerao);
                    mskInicioHorVerao.Text = ValidaFormato.ConvertDateTimeToHour(relogio.InicioHorVerao);
                }
                if (relogio.FimHorVerao.ToString().Equals(Data.SEM_DATA_HORA))
                {
                    mskDataFimHorVerao.Text = "  /  /";
                    mskFimHorVerao.Text = "  :";
                }
                else
                {
                    mskDataFimHorVerao.Text = ValidaFormato.ConvertDateTimeToDate(relogio.FimHorVerao);
                    mskFimHorVerao.Text = ValidaFormato.ConvertDateTimeToHour(relogio.FimHorVerao);
                }
                preencheu = true;
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string mensagemStatus = Resources.errCONSULTAR;
                string detalheErro = string.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                frmMensagem frm = new frmMensagem();
                SetarMensagem(Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                frm.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow) throw;

                string mensagemStatus = Resources.errCONSULTAR;
                string detalheErro = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem frm = new frmMensagem();
                SetarMensagem(Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                frm.ShowDialog(_mensagem, this);
            }
            return preencheu;
        }
        /// <summary>
        /// Overwrites all four fields of the shared message, so a null detail clears any detail
        /// left from an earlier error.
        /// </summary>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }
        #endregion

        #region Eventos
        private void btnGravarHorVerao_Click(object sender, EventArgs e)
        {
            GravarHorarioVerao();
        }
        private void frmHorarioVerao_Load(object sender, EventArgs e)
        {
            // The saved layout is applied before the fields are filled.
            Interface.RecuperarLayout(this, false, null, null, 0);
            PreencherHorarioVerao();
        }
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// KeyPreview is on, so F1 reaches this handler even while a child control has focus.
        /// </summary>
        private void frmHorarioVerao_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }
        #endregion
    }
}
