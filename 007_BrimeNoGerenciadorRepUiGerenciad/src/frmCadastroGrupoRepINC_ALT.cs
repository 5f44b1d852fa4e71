/*
 * Lets the user insert, alter or view one REP group, made of a name and a description, for an
 * employer in a modal dialog. ShowDialog stores the employer id and lets TratarTipoEnvento set up
 * the action button and fill the fields for the chosen mode. It then blocks until the form closes
 * and returns _result. Pressing the action button validates the fields, copies them into _grupoEnt
 * and, depending on the button's text, calls GrupoRepBI to insert or update; a positive return
 * shows a success message and closes the form. Failures go through the exception policy and are
 * shown in a message dialog, and the form stays open.
 */
using System;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.Framework.Core;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
   public class frmCadastroGrupoRepINC_ALT : Form
   {
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Button btnCancelar;
      private System.Windows.Forms.ImageList imgBotao;
      private System.Windows.Forms.Button btnEvento;
      private System.Windows.Forms.GroupBox grbGrupo;
      private System.Windows.Forms.TextBox txtDescricao;
      private System.Windows.Forms.Label lblDescricao;
      private System.Windows.Forms.TextBox txbNome;
      private System.Windows.Forms.Label lblNome;

      /// <summary>
      /// In Alterar mode this is replaced by the entity being edited; in other modes it is the
      /// fresh GrupoRep from InicializarClass. SetarCampos fills it before saving.
      /// </summary>
      private GrupoRep _grupoEnt;
      private Mensagem _mensagem;
      private int _empregadorId;
      /// <summary>
      /// Starts as Cancel, so closing the form without pressing the action button reports a cancel.
      /// </summary>
      private DialogResult _result = DialogResult.Cancel;

      public frmCadastroGrupoRepINC_ALT()
      {
         InitializeComponent();
         // The designer icon is kept only when EQUIPAMENTO_BRIMENO is true; otherwise the window
         // has no icon.
         if (RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO == false) this.Icon = null;
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCadastroGrupoRepINC_ALT));
         this.btnCancelar = new System.Windows.Forms.Button();
         this.imgBotao = new System.Windows.Forms.ImageList(this.components);
         this.btnEvento = new System.Windows.Forms.Button();
         this.grbGrupo = new System.Windows.Forms.GroupBox();
         this.txbNome = new System.Windows.Forms.TextBox();
         this.lblNome = new System.Windows.Forms.Label();
         this.txtDescricao = new System.Windows.Forms.TextBox();
         this.lblDescricao = new System.Windows.Forms.Label();
         this.grbGrupo.SuspendLayout();
         this.SuspendLayout();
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
         this.btnCancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
         this.btnCancelar.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
         this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
         this.btnCancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.btnCancelar.Location = new System.Drawing.Point(370, 126);
         this.btnCancelar.Name = "btnCancelar";
         this.btnCancelar.Size = new System.Drawing.Size(96, 23);
         this.btnCancelar.TabIndex = 2;
         this.btnCancelar.Text = "&Cancelar";
         this.btnCancelar.UseVisualStyleBackColor = false;
         this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
         // 
         // imgBotao
         // 
         this.imgBotao.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgBotao.ImageStream")));
         this.imgBotao.TransparentColor = System.Drawing.Color.Transparent;
         this.imgBotao.Images.SetKeyName(0, "Novo.ico");
         this.imgBotao.Images.SetKeyName(1, "Excluir.ico");
         this.imgBotao.Images.SetKeyName(2, "Procurar.ico");
         this.imgBotao.Images.SetKeyName(3, "Sair.ico");
         this.imgBotao.Images.SetKeyName(4, "Order.ico");
         // 
         // btnEvento
         // 
         this.btnEvento.BackColor = System.Drawing.Color.FromArgb(22, 22, 22);
         this.btnEvento.Cursor = System.Windows.Forms.Cursors.Hand;
         this.btnEvento.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(22, 22, 22);
         this.btnEvento.FlatAppearance.BorderSize = 0;
         this.btnEvento.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
         this.btnEvento.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
         this.btnEvento.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
         this.btnEvento.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.btnEvento.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
         this.btnEvento.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
         this.btnEvento.Image = ((System.Drawing.Image)(resources.GetObject("btnEvento.Image")));
         this.btnEvento.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.btnEvento.Location = new System.Drawing.Point(248, 126);
         this.btnEvento.Name = "btnEvento";
         this.btnEvento.Size = new System.Drawing.Size(104, 23);
         this.btnEvento.TabIndex = 1;
         this.btnEvento.Text = "&Incluir";
         this.btnEvento.UseVisualStyleBackColor = false;
         this.btnEvento.Click += new System.EventHandler(this.btnEvento_Click);
         // 
         // grbGrupo
         // 
         this.grbGrupo.Controls.Add(this.txbNome);
         this.grbGrupo.Controls.Add(this.lblNome);
         this.grbGrupo.Controls.Add(this.txtDescricao);
         this.grbGrupo.Controls.Add(this.lblDescricao);
         this.grbGrupo.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
         this.grbGrupo.Location = new System.Drawing.Point(12, 12);
         this.grbGrupo.Name = "grbGrupo";
         this.grbGrupo.Size = new System.Drawing.Size(454, 99);
         this.grbGrupo.TabIndex = 0;
         this.grbGrupo.TabStop = false;
         this.grbGrupo.Text = "Grupo";
         // 
         // txbNome
         // 
         this.txbNome.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.txbNome.Location = new System.Drawing.Point(136, 25);
         this.txbNome.MaxLength = 150;
         this.txbNome.Name = "txbNome";
         this.txbNome.Size = new System.Drawing.Size(296, 20);
         this.txbNome.TabIndex = 0;
         // 
         // lblNome
         // 
         this.lblNome.AutoSize = true;
         this.lblNome.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.lblNome.Location = new System.Drawing.Point(13, 28);
         this.lblNome.Name = "lblNome";
         this.lblNome.Size = new System.Drawing.Size(38, 13);
         this.lblNome.TabIndex = 20;
         this.lblNome.Text = "Nome:";
         // 
         // txtDescricao
         // 
         this.txtDescricao.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.txtDescricao.Location = new System.Drawing.Point(136, 60);
         this.txtDescricao.MaxLength = 150;
         this.txtDescricao.Name = "txtDescricao";
         this.txtDescricao.Size = new System.Drawing.Size(296, 20);
         this.txtDescricao.TabIndex = 1;
         // 
         // lblDescricao
         // 
         this.lblDescricao.AutoSize = true;
         this.lblDescricao.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.lblDescricao.Location = new System.Drawing.Point(13, 63);
         this.lblDescricao.Name = "lblDescricao";
         this.lblDescricao.Size = new System.Drawing.Size(58, 13);
         this.lblDescricao.TabIndex = 12;
         this.lblDescricao.Text = "Descrição:";
         // 
         // frmCadastroGrupoRepINC_ALT
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.BackColor = System.Drawing.Color.FromArgb(22, 22, 22);
         this.ClientSize = new System.Drawing.Size(478, 168);
         this.Controls.Add(this.grbGrupo);
         this.Controls.Add(this.btnEvento);
         this.Controls.Add(this.btnCancelar);
         this.ForeColor = System.Drawing.Color.White;
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.KeyPreview = true;
         this.MaximizeBox = false;
         this.Name = "frmCadastroGrupoRepINC_ALT";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "Cadastro Grupo";
         this.Load += new System.EventHandler(this.frmCadastroGrupoRepINC_ALT_Load);
         this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmCadastroGrupoRepINC_ALT_KeyUp);
         this.grbGrupo.ResumeLayout(false);
         this.grbGrupo.PerformLayout();
         this.ResumeLayout(false);
      }

      #endregion

      private void frmCadastroGrupoRepINC_ALT_Load(object sender, EventArgs e)
      {
         Interface.RecuperarLayout(this, null, null, 0);
      }

      /// <summary>
      /// KeyPreview is on, so F1 reaches this handler even while a text box has focus.
      /// </summary>
      private void frmCadastroGrupoRepINC_ALT_KeyUp(object sender, KeyEventArgs e)
      {

         if (e.KeyCode == Keys.F1)
         {
            HelpClass.MostrarHelp(this);
         }
      }

      private void btnEvento_Click(object sender, EventArgs e)
      {
         if (ChecarCampos())
         {
            SetarCampos();

            // The mode is read back from the button text that TratarTipoEnvento set; a text
            // matching neither resource saves nothing.
            if (btnEvento.Text.Equals(Resources.btnINCLUIR))
            {
               InserirGrupoRep();
            }
            else if (btnEvento.Text.Equals(Resources.btnALTERAR))
            {
               AtualizarGrupoRep();
            }
         }
         // Runs after every press, whether or not validation passed or the save succeeded, so the
         // caller gets OK once the button has been clicked.
         _result = DialogResult.OK;
      }

      private void btnCancelar_Click(object sender, EventArgs e)
      {
         this.Close();
      }

      #region Métodos

      private void InicializarClass()
      {
         _grupoEnt = new GrupoRep();
         _mensagem = new Mensagem();
      }

      /// <summary>
      /// Returns OK once the action button has been clicked, and Cancel otherwise, including in
      /// Consultar mode, where that button is hidden.
      /// </summary>
      public DialogResult ShowDialog(TipoBotao evento, GrupoRep grupoRepEnt, int empregador)
      {
         _empregadorId = empregador;
         // Must run before the dialog is shown so that the mode, the button and the fields are set
         // when the form appears.
         TratarTipoEnvento(evento, grupoRepEnt);

         this.ShowDialog();

         return _result;
      }

      private void TratarTipoEnvento(TipoBotao evento, GrupoRep grupoRepEnt)
      {
         // Resetting first gives each call a fresh entity and message, even when the same form
         // instance is used again.
         InicializarClass();
         switch (evento)
         {
            case TipoBotao.Inserir:
               btnEvento.ImageIndex = 0;
               btnEvento.Text = Resources.btnINCLUIR;
               break;
            case TipoBotao.Consultar:
               btnEvento.Visible = false;
               txbNome.Text = grupoRepEnt.nomeGrupo;
               txtDescricao.Text = grupoRepEnt.descGrupo;
               break;
            case TipoBotao.Alterar:
               _grupoEnt = grupoRepEnt;
               btnEvento.ImageIndex = 4;
               btnEvento.Text = Resources.btnALTERAR;
               txbNome.Text = grupoRepEnt.nomeGrupo;
               txtDescricao.Text = grupoRepEnt.descGrupo;
               break;
            default:
               break;
         }
      }

      /// <summary>
      /// Fills the shared _mensagem object that each frmMensagem dialog opened by this form
      /// displays.
      /// </summary>
      private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
      {
         _mensagem.Titulo = titulo;
         _mensagem.MensagemStatus = mensagemStatus;
         _mensagem.TipoMensagem = tipoMensagem;
         _mensagem.DetalheErro = detalheErro;
      }

      private bool ChecarCampos()
      {
         // Checks run in this order: name, description, duplicate name. The first failure shows a
         // warning, focuses the field at fault and returns false.
         if (txbNome.Text.Trim() == "")
         {
            string mensagemStatus = Resources.msgAVISO_OBRIGATORIO_NOME_GRUPO_REP;
            frmMensagem msg = new frmMensagem();
            SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Aviso, null);
            msg.ShowDialog(_mensagem, this);
            txbNome.Focus();
            return false;
         }
         else if (txtDescricao.Text.Trim() == "")
         {
            string mensagemStatus = Resources.msgAVISO_OBRIGATORIO_DESCRICAO_GRUPO_REP;
            frmMensagem msg = new frmMensagem();
            SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Aviso, null);
            msg.ShowDialog(_mensagem, this);
            txtDescricao.Focus();
            return false;
         }
         else if (GrupoRepBI.ExisteNomeCadastrado(txbNome.Text.Trim(), _empregadorId) && (txbNome.Text.Trim() != _grupoEnt.nomeGrupo))
         {
            string mensagemStatus = Resources.msgAVISO_NOME_GRUPO_REP_JA_CADASTRADO;
            frmMensagem msg = new frmMensagem();
            SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Aviso, null);
            msg.ShowDialog(_mensagem, this);
            txbNome.Focus();
            return false;
         }
         return true;
      }

      private void SetarCampos()
      {
         // Values are stored untrimmed, although the checks above compared trimmed text; ToUpper
         // keeps the stored name upper case, matching the casing of the name box.
         _grupoEnt.descGrupo = txtDescricao.Text;
         _grupoEnt.nomeGrupo = txbNome.Text.ToUpper();
         _grupoEnt.empregadorId = _empregadorId;
      }

      private void AtualizarGrupoRep()
      {
         try
         {
            int ret = 0;

            ret = GrupoRepBI.AtualizaGrupoRep(_grupoEnt);

            // Only a positive return counts as success; otherwise no message is shown and the form
            // stays open for another attempt.
            if (ret > 0)
            {
               string mensagemStatus = Resources.msgAVISO_GRAVACAO_REALIZA_COM_SUCESSO;
               frmMensagem msg = new frmMensagem();
               SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Concluido, null);
               msg.ShowDialog(_mensagem, this);
               Close();
            }
         }
         catch (AppBrimenoException ex)
         {
            // The policy result is ignored here, so this exception type never propagates. The
            // detail joins the inner exception's "mensagem" data entry with the outer message.
            ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

            string mensagemStatus = Resources.errALTERAR;
            string detalheErro = String.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
            frmMensagem msg = new frmMensagem();
            SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
            msg.ShowDialog(_mensagem, this);
         }
         catch (Exception ex)
         {
            // Any other exception is rethrown if the UI policy asks for it; otherwise it is shown
            // in the same way as the handled case.
            bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
            if (rethrow)
            {
               throw;
            }

            string mensagemStatus = Resources.errALTERAR;
            string detalheErro = String.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
            frmMensagem msg = new frmMensagem();
            SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
            msg.ShowDialog(_mensagem, this);
         }
      }

      private void InserirGrupoRep()
      {
         try
         {
            int ret = 0;

            ret = GrupoRepBI.InserirGrupoRep(_grupoEnt);

            // Uses the same success rule as AtualizarGrupoRep: a positive return shows the
            // inclusion message and closes the form.
            if (ret > 0)
            {
               string mensagemStatus = Resources.msgAVISO_INCLUSAO_REALIZADA;
               frmMensagem msg = new frmMensagem();
               SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Concluido, null);
               msg.ShowDialog(_mensagem, this);
               Close();
            }
         }
         catch (AppBrimenoException ex)
         {
            // Follows the update path but uses the insertion error title.
            ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

            string mensagemStatus = Resources.errINCLUIR;
            string detalheErro = String.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
            frmMensagem msg = new frmMensagem();
            SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
            msg.ShowDialog(_mensagem, this);
         }
         catch (Exception ex)
         {
            bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
            if (rethrow)
            {
               throw;
            }

            string mensagemStatus = Resources.errINCLUIR;
            string detalheErro = String.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
            frmMensagem msg = new frmMensagem();
            SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
            msg.ShowDialog(_mensagem, this);
         }
      }

      #endregion
   }
}
