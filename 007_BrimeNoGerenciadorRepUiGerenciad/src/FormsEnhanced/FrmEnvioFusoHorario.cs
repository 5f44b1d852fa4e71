/*
 * Shows a modal progress dialog that sends a time zone setting to one RepBase device and reports
 * whether the send succeeded. ShowDialog(rep) stores the device and blocks. The Load handler then
 * checks the communication key, gets a GerenciadorConfigFusoHorarioREPRepPlus for the device,
 * subscribes to its notifications and starts a BackgroundWorker that runs the process.
 * Notifications are moved onto the UI thread and drive the label, progress bar and button; a
 * success notification sets _envioRealizado and closes the form, and ShowDialog turns that into
 * its return code. Worker exceptions are shown by the completion handler, and the error paths and
 * the exit button end the manager's connection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.Framework.Core;
using RepBase = BrimeNo.GerenciadorRep.Bi.Dominio.RepBase;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.FormsEnhanced
{
   public class FrmEnvioFusoHorario : Form
   {
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.GroupBox grbInfo;
      private System.Windows.Forms.Label lblStatus;
      public System.Windows.Forms.Button btnCancelar;
      private System.Windows.Forms.ProgressBar prbConfiguracoes;
      private System.ComponentModel.BackgroundWorker bckFusoHorario;

      private RepBase _rep;
      /// <summary>
      /// Becomes true only when a Sucesso notification arrives; ShowDialog reads it after the
      /// dialog has closed.
      /// </summary>
      private bool _envioRealizado;
      private Mensagem _mensagem;
      private string _msgErro;
      /// <summary>
      /// Stays null when the key check in Load fails, so every use of it is guarded by a null
      /// check.
      /// </summary>
      private GerenciadorConfigFusoHorarioREPRepPlus _gerenciadorConfigFusoHorario;

      /// <summary>
      /// Has the same signature as OnUpdateLblStatus, so a notification can be handed through
      /// BeginInvoke to the UI thread.
      /// </summary>
      public delegate void UpdateLabelCallback(NotificarParaUsuarioEventArgs e);

      public FrmEnvioFusoHorario()
      {
         InitializeComponent();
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEnvioFusoHorario));
         this.grbInfo = new System.Windows.Forms.GroupBox();
         this.lblStatus = new System.Windows.Forms.Label();
         this.btnCancelar = new System.Windows.Forms.Button();
         this.prbConfiguracoes = new System.Windows.Forms.ProgressBar();
         this.bckFusoHorario = new System.ComponentModel.BackgroundWorker();
         this.grbInfo.SuspendLayout();
         this.SuspendLayout();
         // 
         // grbInfo
         // 
         this.grbInfo.Controls.Add(this.lblStatus);
         this.grbInfo.Location = new System.Drawing.Point(5, 8);
         this.grbInfo.Name = "grbInfo";
         this.grbInfo.Size = new System.Drawing.Size(549, 66);
         this.grbInfo.TabIndex = 0;
         this.grbInfo.TabStop = false;
         // 
         // lblStatus
         // 
         this.lblStatus.Location = new System.Drawing.Point(7, 16);
         this.lblStatus.Name = "lblStatus";
         this.lblStatus.Size = new System.Drawing.Size(520, 38);
         this.lblStatus.TabIndex = 1;
         this.lblStatus.Text = "label1";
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
         this.btnCancelar.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.btnCancelar.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
         this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
         this.btnCancelar.Location = new System.Drawing.Point(457, 120);
         this.btnCancelar.Name = "btnCancelar";
         this.btnCancelar.Size = new System.Drawing.Size(97, 30);
         this.btnCancelar.TabIndex = 83;
         this.btnCancelar.Text = "&Sair";
         this.btnCancelar.UseVisualStyleBackColor = false;
         this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
         // 
         // prbConfiguracoes
         // 
         this.prbConfiguracoes.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
         this.prbConfiguracoes.Location = new System.Drawing.Point(5, 80);
         this.prbConfiguracoes.Name = "prbConfiguracoes";
         this.prbConfiguracoes.Size = new System.Drawing.Size(549, 23);
         this.prbConfiguracoes.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
         this.prbConfiguracoes.TabIndex = 91;
         // 
         // bckFusoHorario
         // 
         this.bckFusoHorario.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bckFusoHorario_DoWork);
         this.bckFusoHorario.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bckFusoHorario_RunWorkerCompleted);
         // 
         // FrmEnvioFusoHorario
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.BackColor = System.Drawing.SystemColors.ControlText;
         this.ClientSize = new System.Drawing.Size(566, 162);
         this.ControlBox = false;
         this.Controls.Add(this.prbConfiguracoes);
         this.Controls.Add(this.btnCancelar);
         this.Controls.Add(this.grbInfo);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.KeyPreview = true;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FrmEnvioFusoHorario";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "Envia Fuso Horário";
         this.Load += new System.EventHandler(this.FrmEnvioFusoHorario_Load);
         this.grbInfo.ResumeLayout(false);
         this.ResumeLayout(false);
      }

      #endregion

      #region Métodos

      /// <summary>
      /// Returns 1 when the send ended with a success notification and 2 for every other way the
      /// dialog closed, for example an invalid key, a reported error or the exit button.
      /// </summary>
      public int ShowDialog(RepBase rep)
      {
         _rep = rep;
         // Blocks until Close runs; Load, and with it the whole send, starts only once this call
         // shows the form.
         base.ShowDialog();

         if (_envioRealizado)
            return 1;
         else
            return 2;
      }

      void configFusoHoraio_Notifica(object sender, NotificarParaUsuarioEventArgs e)
      {
         try
         {
            // Notifications can be raised on the background worker's thread, but controls may only
            // be touched on the UI thread; BeginInvoke queues the update and does not wait for it.
            if (InvokeRequired)
            {
               IAsyncResult result = lblStatus.BeginInvoke(new UpdateLabelCallback(OnUpdateLblStatus), new object[] { e });
            }
            else
            {
               OnUpdateLblStatus(e);
            }
         }
         catch (Exception ex)
         {
            // The named policy decides whether the exception propagates; when it does not, an
            // error dialog built from the exception message is shown instead.
            bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
            if (rethrow)
            {
               throw;
            }

            string mensagemStatus = Resources.errACONTECU_UM_ERRO_INESPERADO;
            string detalheErro = String.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message.ToString());
            frmMensagem msg = new frmMensagem();
            SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
            msg.ShowDialog(_mensagem, this);
         }
      }

      private void OnUpdateLblStatus(NotificarParaUsuarioEventArgs e)
      {
         string msg = "";

         msg = e.Msg;

         // The first switch sets the cursor, colour and visibility from the notification state;
         // the second acts on the final result, which can close the form.
         switch (e.EstadoNotificacao)
         {
            case EnumEstadoNotificacaoParaUsuario.RemoveAviso:
               Cursor = Cursors.Default;
               lblStatus.ForeColor = grbInfo.ForeColor;

               break;
            case EnumEstadoNotificacaoParaUsuario.Aviso:
               btnCancelar.Enabled = true;
               Cursor = Cursors.Default;

               lblStatus.Text = msg;
               lblStatus.ForeColor = Color.Red;

               prbConfiguracoes.Visible = false;
               break;
            case EnumEstadoNotificacaoParaUsuario.Processamento:
               lblStatus.ForeColor = grbInfo.ForeColor;

               break;
         }

         switch (e.EstadoResultadoProcesso)
         {
            case EnumEstadoResultadoFinalProcesso.Sucesso:
               lblStatus.ForeColor = Color.Green;
               lblStatus.Text = Resources.msgOPERACAO_CONCLUIDA;
               btnCancelar.Enabled = true;
               prbConfiguracoes.Visible = false;
               // Closing here ends base.ShowDialog, which then returns 1.
               _envioRealizado = true;
               Close();
               break;
            case EnumEstadoResultadoFinalProcesso.Erro:
               btnCancelar.Enabled = true;
               if (_gerenciadorConfigFusoHorario != null)
               {
                  _gerenciadorConfigFusoHorario.EncerrarConexao();
               }
               break;
         }

         // On Erro the label keeps its previous text; in every other case the notification message
         // is shown, and on Sucesso it replaces the completion text set above.
         if (e.EstadoResultadoProcesso != EnumEstadoResultadoFinalProcesso.Erro)
            lblStatus.Text = msg;
      }

      private void InitializarClasse()
      {
         _mensagem = new Mensagem();
         _msgErro = "";

      }

      private void btnCancelar_Click(object sender, EventArgs e)
      {
         if (_gerenciadorConfigFusoHorario != null)
         {
            _gerenciadorConfigFusoHorario.EncerrarConexao();
         }
         Close();
      }

      private void FrmEnvioFusoHorario_Load(object sender, EventArgs e)
      {
         Interface.RecuperarLayout(this, null, null, 0);
         InitializarClasse();

         // When the check fails the dialog stays open with the error shown and no manager is
         // created, so only the exit button closes it.
         if (!ValidarChaveComunicacao())
            return;

         _gerenciadorConfigFusoHorario = GerenciadorConfigFusoHorarioREPRepPlus.getInstance(_rep);
         _gerenciadorConfigFusoHorario.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(configFusoHoraio_Notifica);

         lblStatus.Text = "Enviando fuso horário";
         // DoWork runs on a thread-pool thread, so the form stays responsive while IniciarProcesso
         // runs.
         bckFusoHorario.RunWorkerAsync();


      }

      private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
      {
         _mensagem.Titulo = titulo;
         _mensagem.MensagemStatus = mensagemStatus;
         _mensagem.TipoMensagem = tipoMensagem;
         _mensagem.DetalheErro = detalheErro;
      }

      private bool ValidarChaveComunicacao()
      {
         // A key shorter than 16 characters after trimming, for example 12, is rejected before any
         // connection is attempted.
         if (_rep.ChaveComunicacao.Trim().Length < 16)
         {
            string mensagemStatus = Resources.msg_CHAVE_COMUNIC_INVALIDA;
            btnCancelar.Enabled = true;
            Cursor = Cursors.Default;
            _envioRealizado = false;
            _msgErro = mensagemStatus;
            lblStatus.Text = Resources.msgCOD_ERRO + " " + mensagemStatus;
            lblStatus.ForeColor = Color.Red;

            prbConfiguracoes.Visible = false;

            return false;
         }

         return true;
      }

      private void bckFusoHorario_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
      {
         EnviarFusoHorario();
      }

      private void bckFusoHorario_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
      {
         // Success and reported failures arrive through notifications, so this handles only an
         // exception thrown out of DoWork; it skips even that once the form is disposed, because
         // its controls can no longer be used.
         if (e.Error == null || IsDisposed)
            return;

         btnCancelar.Enabled = true;
         Cursor = Cursors.Default;
         lblStatus.Text = String.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, e.Error.Message);
         lblStatus.ForeColor = Color.Red;
         prbConfiguracoes.Visible = false;
         if (_gerenciadorConfigFusoHorario != null)
         {
            _gerenciadorConfigFusoHorario.EncerrarConexao();
         }
      }

      private void EnviarFusoHorario()
      {
         _gerenciadorConfigFusoHorario.IniciarProcesso();

         // Reached only if IniciarProcesso returns without throwing.
         EnvironmentHelper.SetarRepEmUso(_rep.RepId);
      }

      #endregion

   }
}
