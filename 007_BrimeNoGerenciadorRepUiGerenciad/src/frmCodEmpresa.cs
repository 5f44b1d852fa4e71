/*
 * A modal dialog that reads a barcode rep's stored company code, lets the user either turn the
 * code off or type a number, and saves the choice. ShowDialog stores the domain and entity objects
 * and creates the shared message holder before the form opens; Load then applies the layout and
 * fills the controls from PesquisarCodigoEmpresa. Gravar writes either CodigoEmpresa.DEFAULT or
 * the typed number through AtualizarCodigoEmpresa, and only an update count above zero closes the
 * form with OK. Both objects are cast to RepBarras, so other rep types fail the cast and end in
 * the generic catch.
 */
namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using BrimeNo.GerenciadorRep.Bi.Dominio;
    using BrimeNo.GerenciadorRep.Bi.Entidade;
    using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
    using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
    using BrimeNo.Framework.Core;

    public class frmCodEmpresa : Form
    {
        #region [ Fields ]

        private BrimeNo.GerenciadorRep.Bi.Dominio.RepBase _rep;
        private BrimeNo.GerenciadorRep.Bi.Entidade.RepBase _repEnt;
        private Mensagem _mensagem;
        /// <summary>
        /// Starts as Cancel, so Cancel, the title bar close box or a save that updates no rows all
        /// return Cancel; only a successful save sets OK.
        /// </summary>
        private DialogResult _result = DialogResult.Cancel;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grbCodEmpresa;
        private System.Windows.Forms.MaskedTextBox mskCodEmpresa;
        private System.Windows.Forms.Button btnCodEmpresa;
        private System.Windows.Forms.RadioButton rdbValor;
        private System.Windows.Forms.RadioButton rdbIgnorar;
        public System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Label lblCodEmprea;

        #endregion

        #region [ Constructors ]

        public frmCodEmpresa()
        {
            InitializeComponent();
        }

        #endregion

        #region [ Public Methods ]

        /// <summary>
        /// Hides Form.ShowDialog. The fields and _mensagem must be set before base.ShowDialog,
        /// because the Load handler runs inside that call, reads _rep and may show error messages.
        /// The base return value is ignored; _result is returned instead.
        /// </summary>
        public DialogResult ShowDialog(BrimeNo.GerenciadorRep.Bi.Dominio.RepBase rep, BrimeNo.GerenciadorRep.Bi.Entidade.RepBase repEnt)
        {
            _rep = rep;
            _repEnt = repEnt;

            InicializarClasses();

            base.ShowDialog();

            return _result;
        }

        #endregion

        #region [ Private Methods ]

        private void InicializarClasses()
        {
            _mensagem = new Mensagem();
        }

        /// <summary>
        /// Fills the single _mensagem instance that each frmMensagem receives, so it must run after
        /// InicializarClasses has created it.
        /// </summary>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        private void GravarCodigoEmpresa()
        {
            try
            {
                int intQtd = 0;
                BrimeNo.GerenciadorRep.Bi.Entidade.RepBarras repBarrasEnt = (BrimeNo.GerenciadorRep.Bi.Entidade.RepBarras)_repEnt;

                // With "not used" selected, DEFAULT is stored whatever the mask holds.
                if (rdbIgnorar.Checked)
                {
                    repBarrasEnt.CodEmpresa = CodigoEmpresa.DEFAULT;
                }
                else
                {
                    // The check compares text, so only the exact string "0" is rejected. The
                    // warning leaves the form open with focus on the box, and the early return
                    // skips the update.
                    if (mskCodEmpresa.Text == "0")
                    {
                        string msgVelocidade = Resources.msgAVISO_VALOR_ZERO_INVALIDO;
                        frmMensagem formMessage = new frmMensagem();
                        this.SetarMensagem(this.Text, msgVelocidade, TipoMensagem.Concluido, null);
                        formMessage.ShowDialog(_mensagem, this);
                        mskCodEmpresa.Focus();
                        return;
                    }
                    // The mask "00" allows at most two digits, and TextChanged has already clamped
                    // the value to the Limite range.
                    repBarrasEnt.CodEmpresa = Convert.ToInt32(mskCodEmpresa.Text);
                }

                BrimeNo.GerenciadorRep.Bi.Dominio.RepBarras repBarrasCom = (BrimeNo.GerenciadorRep.Bi.Dominio.RepBarras)_rep;
                // Returns an affected-row count. Zero shows nothing and leaves the dialog open
                // with _result still Cancel.
                intQtd = repBarrasCom.AtualizarCodigoEmpresa(repBarrasEnt, CommandType.Text);
                
                if (intQtd > 0)
                {
                    string msgSucesso = Resources.msgAVISO_GRAVACAO_REALIZA_COM_SUCESSO;
                    frmMensagem formMessage = new frmMensagem();
                    this.SetarMensagem(this.Text, msgSucesso, TipoMensagem.Concluido, null);
                    formMessage.ShowDialog(_mensagem, this);

                    _result = DialogResult.OK;
                    this.Close();
                }
            }
            #region [ catch ]
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string caption = Resources.errGRAVAR;
                // The error detail combines the "mensagem" entry from the inner exception's Data
                // with the outer message.
                string stackTrace = String.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());

                frmMensagem form = new frmMensagem();
                this.SetarMensagem(this.Text, caption, TipoMensagem.Erro, stackTrace);
                form.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                // If the "Politica Ui" policy asks for a rethrow, the exception leaves the click
                // handler. Otherwise it is shown as a save error.
                bool reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (reThrow)
                {
                    throw;
                }
                else
                {
                    string caption = Resources.errGRAVAR;
                    string stackTrace = String.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());

                    frmMensagem form = new frmMensagem();
                    this.SetarMensagem(this.Text, caption, TipoMensagem.Erro, stackTrace);
                    form.ShowDialog(_mensagem, this);
                }
            }
            #endregion [ catch ]
        }

        /// <summary>
        /// Returns true only when the read and the control updates finish without an exception.
        /// Load ignores the result, so after a failed read the form stays open with its designer
        /// defaults.
        /// </summary>
        private bool SetarCodigoEmpresa()
        {
            bool carregouForm = false;
            int intCodigo = 0;
            try
            {
                BrimeNo.GerenciadorRep.Bi.Dominio.RepBarras repBarras = (BrimeNo.GerenciadorRep.Bi.Dominio.RepBarras)_rep;
                intCodigo = repBarras.PesquisarCodigoEmpresa(CommandType.Text);

                // DEFAULT means no company code: select "not used" and lock the box. Any other
                // value selects the value option and shows the number.
                if (intCodigo == CodigoEmpresa.DEFAULT)
                {
                    rdbIgnorar.Checked = true;
                    mskCodEmpresa.Enabled = false;
                }
                else
                {
                    rdbValor.Checked = true;
                    mskCodEmpresa.Text = intCodigo.ToString();
                }

                carregouForm = true;
            }
            #region [ catch ]
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string caption = Resources.errCONSULTAR;
                string stackTrace = String.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());

                frmMensagem form = new frmMensagem();
                this.SetarMensagem(this.Text, caption, TipoMensagem.Erro, stackTrace);
                form.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (reThrow)
                {
                    throw;
                }
                else
                {
                    string caption = Resources.errCONSULTAR;
                    string stackTrace = String.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());

                    frmMensagem form = new frmMensagem();
                    this.SetarMensagem(this.Text, caption, TipoMensagem.Erro, stackTrace);
                    form.ShowDialog(_mensagem, this);
                }
            }
            #endregion [ catch ]

            return carregouForm;
        }

        #endregion

        #region [ Eventos ]

        private void btnCodEmpresa_Click(object sender, EventArgs e)
        {
            this.GravarCodigoEmpresa();
        }

        private void frmCodEmpresa_Load(object sender, EventArgs e)
        {
            #region [ Recupera CSS do Form ]
            // The layout is applied before the stored values are loaded into the controls.
            Interface.RecuperarLayout(this, false, null, null, 0);
            #endregion

            this.SetarCodigoEmpresa();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs on every change of rdbValor's checked state, not only when it becomes checked.
        /// </summary>
        private void rdbValor_CheckedChanged(object sender, EventArgs e)
        {
            mskCodEmpresa.Enabled = true;
        }

        private void rdbIgnorar_CheckedChanged(object sender, EventArgs e)
        {
            mskCodEmpresa.Enabled = false;
        }

        /// <summary>
        /// The prompt character is a space, so spaces are stripped first. For example, clearing the
        /// box gives "", which is replaced by the minimum, and a number above the maximum is
        /// replaced by the maximum. Each assignment to Text raises this handler again, and that
        /// pass sees an in-range value.
        /// </summary>
        private void mskCodEmpresa_TextChanged(object sender, EventArgs e)
        {
            mskCodEmpresa.Text = mskCodEmpresa.Text.Replace(" ", "");

            if ((mskCodEmpresa.Text.Equals("")) || (Convert.ToInt32(mskCodEmpresa.Text) < Limite.CODIGO_EMPRESA_MINIMO))
            {
                mskCodEmpresa.Text = Limite.CODIGO_EMPRESA_MINIMO.ToString();
            }
            if ((Convert.ToInt32(mskCodEmpresa.Text) > Limite.CODIGO_EMPRESA_MAXIMO))
            {
                mskCodEmpresa.Text = Limite.CODIGO_EMPRESA_MAXIMO.ToString();
            }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so F1 opens help whichever control has focus.
        /// </summary>
        private void frmCodEmpresa_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                HelpClass.MostrarHelp(this);
        }

        #endregion

        #region [ Designer ]

        /// <summary>
        /// Releases designer components when disposing is true, then lets the base Form release the
        /// window.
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
        /// Sets the starting state that SetarCodigoEmpresa overwrites on Load: "not used" checked,
        /// the mask holding "0" with a two-digit "00" mask and a space prompt, and KeyPreview on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCodEmpresa));
            this.grbCodEmpresa = new System.Windows.Forms.GroupBox();
            this.lblCodEmprea = new System.Windows.Forms.Label();
            this.mskCodEmpresa = new System.Windows.Forms.MaskedTextBox();
            this.rdbValor = new System.Windows.Forms.RadioButton();
            this.rdbIgnorar = new System.Windows.Forms.RadioButton();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnCodEmpresa = new System.Windows.Forms.Button();
            this.grbCodEmpresa.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbCodEmpresa
            // 
            this.grbCodEmpresa.Controls.Add(this.lblCodEmprea);
            this.grbCodEmpresa.Controls.Add(this.mskCodEmpresa);
            this.grbCodEmpresa.Controls.Add(this.rdbValor);
            this.grbCodEmpresa.Controls.Add(this.rdbIgnorar);
            this.grbCodEmpresa.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.grbCodEmpresa.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.grbCodEmpresa.Location = new System.Drawing.Point(12, 12);
            this.grbCodEmpresa.Name = "grbCodEmpresa";
            this.grbCodEmpresa.Size = new System.Drawing.Size(299, 141);
            this.grbCodEmpresa.TabIndex = 53;
            this.grbCodEmpresa.TabStop = false;
            this.grbCodEmpresa.Text = "Verificação do código da empresa";
            // 
            // lblCodEmprea
            // 
            this.lblCodEmprea.AutoSize = true;
            this.lblCodEmprea.Location = new System.Drawing.Point(9, 105);
            this.lblCodEmprea.Name = "lblCodEmprea";
            this.lblCodEmprea.Size = new System.Drawing.Size(171, 18);
            this.lblCodEmprea.TabIndex = 6;
            this.lblCodEmprea.Text = "Código da empresa:";
            // 
            // mskCodEmpresa
            // 
            this.mskCodEmpresa.BackColor = System.Drawing.Color.White;
            this.mskCodEmpresa.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.mskCodEmpresa.ForeColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.mskCodEmpresa.Location = new System.Drawing.Point(194, 105);
            this.mskCodEmpresa.Mask = "00";
            this.mskCodEmpresa.Name = "mskCodEmpresa";
            this.mskCodEmpresa.PromptChar = ' ';
            this.mskCodEmpresa.Size = new System.Drawing.Size(45, 23);
            this.mskCodEmpresa.TabIndex = 5;
            this.mskCodEmpresa.Text = "0";
            this.mskCodEmpresa.TextChanged += new System.EventHandler(this.mskCodEmpresa_TextChanged);
            // 
            // rdbValor
            // 
            this.rdbValor.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.rdbValor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbValor.Location = new System.Drawing.Point(9, 54);
            this.rdbValor.Name = "rdbValor";
            this.rdbValor.Size = new System.Drawing.Size(270, 45);
            this.rdbValor.TabIndex = 1;
            this.rdbValor.Text = "Código da empresa impresso no código de barra";
            this.rdbValor.UseVisualStyleBackColor = true;
            this.rdbValor.CheckedChanged += new System.EventHandler(this.rdbValor_CheckedChanged);
            // 
            // rdbIgnorar
            // 
            this.rdbIgnorar.AutoSize = true;
            this.rdbIgnorar.Checked = true;
            this.rdbIgnorar.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.rdbIgnorar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbIgnorar.Location = new System.Drawing.Point(9, 25);
            this.rdbIgnorar.Name = "rdbIgnorar";
            this.rdbIgnorar.Size = new System.Drawing.Size(239, 20);
            this.rdbIgnorar.TabIndex = 0;
            this.rdbIgnorar.TabStop = true;
            this.rdbIgnorar.Text = "Código da empresa não utilizado";
            this.rdbIgnorar.UseVisualStyleBackColor = true;
            this.rdbIgnorar.CheckedChanged += new System.EventHandler(this.rdbIgnorar_CheckedChanged);
            // 
            // btnCancelar
            // 
            this.btnCancelar.BackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatAppearance.BorderSize = 0;
            this.btnCancelar.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelar.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnCancelar.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancelar.Location = new System.Drawing.Point(206, 159);
            this.btnCancelar.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(115, 32);
            this.btnCancelar.TabIndex = 67;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnCodEmpresa
            // 
            this.btnCodEmpresa.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCodEmpresa.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnCodEmpresa.FlatAppearance.BorderSize = 0;
            this.btnCodEmpresa.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnCodEmpresa.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnCodEmpresa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCodEmpresa.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnCodEmpresa.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.btnCodEmpresa.Image = Resources.botao_sem_texto;
            this.btnCodEmpresa.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCodEmpresa.Location = new System.Drawing.Point(92, 159);
            this.btnCodEmpresa.Name = "btnCodEmpresa";
            this.btnCodEmpresa.Size = new System.Drawing.Size(125, 23);
            this.btnCodEmpresa.TabIndex = 4;
            this.btnCodEmpresa.Text = "&Gravar";
            this.btnCodEmpresa.UseVisualStyleBackColor = true;
            this.btnCodEmpresa.Click += new System.EventHandler(this.btnCodEmpresa_Click);
            // 
            // frmCodEmpresa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.ClientSize = new System.Drawing.Size(323, 198);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.grbCodEmpresa);
            this.Controls.Add(this.btnCodEmpresa);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmCodEmpresa";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Código de Empresa";
            this.Load += new System.EventHandler(this.frmCodEmpresa_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmCodEmpresa_KeyUp);
            this.grbCodEmpresa.ResumeLayout(false);
            this.grbCodEmpresa.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
