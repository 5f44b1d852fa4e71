/*
 * A modal Windows Forms dialog lets the user choose a delimited file and import employee records
 * for one employer. The caller opens it through ShowDialog(frmMainMulti, Empregador), which stores
 * the employer's id and corporate name and prepares the shared message object before the modal
 * loop starts. The browse button fills the read-only path box. The import button copies that path
 * and a ';' separator into fields, calls ImportaEmpregados.ImportaArquivoEmpregados synchronously,
 * and turns the returned status into a message box. Progress events from the importer update a
 * counter label and pump the message loop. Once an import returns, the dialog closes; an empty
 * path only shows a warning and leaves it open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Bi.Controller;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using System.IO;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using Empregador = BrimeNo.GerenciadorRep.Bi.Entidade.Empregador;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.FormsEnhanced
{
    /// <summary>
    /// _mensagem is created only in InicializarClasses, so every message box here depends on the
    /// form being opened through the ShowDialog overload that takes an employer; the inherited
    /// parameterless ShowDialog leaves it null.
    /// </summary>
    public class frmImportaEmpregados : Form
    {
        #region Constructor

        public frmImportaEmpregados()
        {
            // InitializeComponent builds every control and assigns the icon, so it has to run
            // before the icon can be cleared below.
            InitializeComponent();

            #region Troca ícone BrimeNo

            // Without BrimeNo equipment the form shows no icon.
            if (RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO == false)
                this.Icon = null;

            #endregion
        }

        #endregion

        private void frmImportacao_Load(object sender, EventArgs e)
        {
            //Carrega a interface do usuário
            Interface.RecuperarLayout(this, null, null, 0);

            //Esconde a opção de formato TopPonto Web caso a configuração não seja em nuvem ou o equipamento não seja o principal
            BrimeNo.Framework.Core.ConfigBD_Entidade main = new BrimeNo.Framework.Core.ConfigBD_Entidade();
            main = BrimeNo.Framework.Core.ConfigBD_BI.getInstance();

            // The TopPonto Web option is shown only for a cloud configuration on BrimeNo
            // equipment. While hidden it stays unchecked, so the import receives false.
            if (main.nuvem == 0 || RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO == false)
            {
                chkTopPonto.Visible = false;
            }
        }

        #region Eventos

        private void btnProcurarLocal_Click(object sender, EventArgs e)
        {
            // Only opens the file picker; the import itself starts from btnImportar_Click.
            ManipularArquivo();
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Hides Form.ShowDialog with an overload that captures the owner and the employer data
        /// before the window appears; the employer must be non-null because its properties are read
        /// directly.
        /// </summary>
        public void ShowDialog(frmMainMulti frmMain, Empregador Empregador)
        {
            _frmMain = frmMain;
            _idEmpregador = Empregador.EmpregadorId;
            _razaoSocial = Empregador.RazaoSocial;

            InicializarClasses();

            // Blocks until Close is called, either by the cancel button or at the end of an import
            // attempt.
            base.ShowDialog();
        }

        /// <summary>
        /// The single Mensagem created here is refilled by SetarMensagem and handed to each
        /// frmMensagem this form shows.
        /// </summary>
        private void InicializarClasses()
        {
            //Inicializa mensagem
            _mensagem = new Mensagem();

            lblTxtRazaoSocial.Text = _razaoSocial;
        }

        public void ManipularArquivo()
        {
            try
            {
                ofDialog.Title = "Selecione a pasta onde está o arquivo que será importado.";
                DialogResult retorno = ofDialog.ShowDialog();

                // Cancelling the picker keeps whatever path was chosen before.
                if (retorno != DialogResult.OK)
                    return;

                // The text box is read-only, so this picker is the user's only way to set the path
                // that SetarCampos later reads.
                txtCaminhoImp.Text = ofDialog.FileName;                
            }
            catch (BrimeNo.Framework.Core.AppBrimenoException exAppBrimeno)
            {
                // Application exceptions are logged through the "Politica Erro Tratado" policy and
                // then shown to the user, never rethrown.
                ExceptionPolicy.HandleException(exAppBrimeno, "Politica Erro Tratado");

                string tituloMsgErro = Resources.errARQUIVO;
                // The detail combines the "mensagem" entry of the inner exception's Data
                // dictionary with the outer message, so an inner exception carrying that key is
                // expected.
                string txtErro = String.Format(Resources.errACONTECEU_ERRO, exAppBrimeno.InnerException.Data["mensagem"].ToString(), exAppBrimeno.Message.ToString());
                frmMensagem Erro = new frmMensagem();
                this.SetarMensagem(this.Text, tituloMsgErro, TipoMensagem.Erro, txtErro);
                Erro.ShowDialog(_mensagem, this);
            }
            catch (System.Exception ex)
            {
                // HandleException returns true when the "Politica Ui" policy asks for a rethrow;
                // the bare throw keeps the original stack trace, and otherwise the error is only
                // displayed.
                bool answer = ExceptionPolicy.HandleException(ex, "Politica Ui");

                if (answer)
                {
                    throw;
                }

                string tituloMsgErro = Resources.errARQUIVO;
                string txtErro = String.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem Erro = new frmMensagem();
                this.SetarMensagem(this.Text, tituloMsgErro, TipoMensagem.Erro, txtErro);
                Erro.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Metodo que Seta a classe de Mensagem que será utilizada no Form Mensagem
        /// </summary>
        /// <param name="titulo">titulo da mensagem</param>
        /// <param name="mensagemStatus">Topico da Mensagem</param>
        /// <param name="tipoMensagem">Tipo da Mensagem(Aviso Confirmado Erro)</param>
        /// <param name="detalheErro">Exception para detalhe do erro</param>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            // Every field is overwritten on each call, so no title, type or detail from an earlier
            // message carries over into the next box.
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        /// <summary>
        /// Takes a snapshot of the path box and fixes the field separator to ';' for the importer.
        /// </summary>
        private void SetarCampos()
        {
            _arquivoImp = txtCaminhoImp.Text;
            _separador = ';';
        }

        #endregion

        #region Fields

        /// <summary>
        /// _arquivoImp and _separador are set only by SetarCampos, just before the import call.
        /// </summary>
        string _arquivoImp;
        Mensagem _mensagem;
        string _razaoSocial;
        /// <summary>
        /// Employer id passed to the importer; it is set in ShowDialog.
        /// </summary>
        int _idEmpregador;
        char _separador;
        frmMainMulti _frmMain;

        #endregion

        /// <summary>
        /// Runs the whole import on the UI thread. It validates the path, disables the buttons,
        /// calls the importer, shows one message chosen from the result, re-enables the buttons and
        /// closes.
        /// </summary>
        private void btnImportar_Click(object sender, EventArgs e)
        {
            string msg = "";
            string campo = "";
            frmMensagem mensagem = new frmMensagem();
            lblAguarde.Visible = true;

            // Forces the "Aguarde..." label to paint now, because the synchronous import that
            // follows would otherwise hold back the repaint.
            this.Refresh();

            SetarCampos();

            // An empty path returns before any control is disabled, so the form stays open for
            // another try.
            if (_arquivoImp == "")
            {
                lblAguarde.Visible = false;  
                this.Refresh();
                msg = Resources.msgIMPORTA_EMPREGADOS_ESPECIFICAR_ARQUIVO;
                mensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                mensagem.ShowDialog(_mensagem, this);
                return;
            }
            
            // The progress handler calls DoEvents, which processes queued clicks; disabling these
            // buttons keeps a second import or a close from starting mid-run.
            btnImportar.Enabled = false;
            btnCancelar.Enabled = false;
            btnProcurarLocal.Enabled = false;

            ImportaEmpregados impEmpregados = new ImportaEmpregados();
            // Subscribing before the call makes each progress event update the counter label while
            // the import runs.
            impEmpregados.OnNotificarProgressBar += this.importaEmpregados_OnNotificarProgressBar;
            RespostaImportacao retorno = new RespostaImportacao();


            //Mostra um informativo na interface com a quantidade de usuário importados
            lblUsuariosImportadosVal.Visible = true;
            // The fourth argument is the TopPonto checkbox state, which is false whenever Load hid
            // the box.
            retorno = impEmpregados.ImportaArquivoEmpregados(_arquivoImp, _separador, _idEmpregador, chkTopPonto.Checked);
            lblAguarde.Visible = false;
            this.Refresh();

            // Both success statuses share the reporting below, and only the first matching branch
            // shows a message.
            if ((retorno.Status == TipoResposta.arquivoOk) || retorno.Status == TipoResposta.arquivoOk_com_usuarios_fora_da_empresa)
            {
                // Invalid PIS entries take precedence: when present, the CPF list and the totals
                // are not reported.
                if (retorno.LstPisInvalidos != null && retorno.LstPisInvalidos.Count > 0)
                {
                    // The relative name resolves against the process's current directory, and
                    // WriteAllLines replaces any earlier log with that name.
                    File.WriteAllLines("Log_Pis_Invalidos.txt", retorno.LstPisInvalidos.ToArray());

                    msg = string.Format(Resources.msgAVISO_PIS_INVALIDO, retorno.NumeroEmpregadosImportados, '\n', '\n', "Log_Pis_Invalidos.txt");
                    mensagem = new frmMensagem();
                    SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                    mensagem.ShowDialog(_mensagem, this);
                }

                else if (retorno.LstCpfInvalidos != null && retorno.LstCpfInvalidos.Count > 0)
                {
                    File.WriteAllLines("Log_CPF_Invalidos.txt", retorno.LstCpfInvalidos.ToArray());

                    msg = string.Format(Resources.msgAVISO_CPF_INVALIDO, retorno.NumeroEmpregadosImportados, '\n', '\n', "Log_CPF_Invalidos.txt");
                    mensagem = new frmMensagem();
                    SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                    mensagem.ShowDialog(_mensagem, this);
                }

                //Mensagem de arquivo sem usuários válidos pra importar 
                else if (retorno.NumeroEmpregadosImportados == 0 && retorno.NumeroEmpregadosAlterados == 0 && retorno.NumeroEmpregadosExcluidos == 0)
                {
                    msg = Resources.msgIMPORTA_EMPREGADOS_NENHUM;
                    mensagem = new frmMensagem();
                    SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                    mensagem.ShowDialog(_mensagem, this);
                }
                //Arquivo com pelo menos 1 usuário importado, alterado ou excluído
                else
                {
                    lblAguarde.Visible = false;

                    // With 10 imported, 2 altered and 0 removed, the arguments are '\n', 10, '\n',
                    // 2, '\n', 0, placed by the resource's format string.
                    msg = string.Format(Resources.msgIMPORTA_EMPREGADOS_TOTAL, '\n', retorno.NumeroEmpregadosImportados,
                                        '\n', retorno.NumeroEmpregadosAlterados, '\n', retorno.NumeroEmpregadosExcluidos);
                    mensagem = new frmMensagem();
                    SetarMensagem(this.Text, msg, TipoMensagem.Concluido, null);
                    mensagem.ShowDialog(_mensagem, this);
                }
            }
            else
            {
                // A status not listed in this switch shows no message, and the form still closes
                // below.
                switch (retorno.Status)
                {
                    case TipoResposta.errArquivoVazio:
                        msg = Resources.msgIMPORTA_EMPREGADOS_ERRO_ARQUIVO;
                        mensagem = new frmMensagem();
                        SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                        mensagem.ShowDialog(_mensagem, this);
                        break;
                    case TipoResposta.errCampoInvalido:

                        // A field not listed here leaves campo as an empty string in the message.
                        switch (retorno.CampoComErro)
                        {
                            case TipoCampoLinha.nome:
                                campo = "Nome";
                                break;
                            case TipoCampoLinha.pis:
                                campo = "PIS";
                                break;
                            case TipoCampoLinha.cartao:
                                campo = "Cartão";
                                break;
                            case TipoCampoLinha.nomeExibicao:
                                campo = "Nome de Exibição";
                                break;
                            case TipoCampoLinha.senha:
                                campo = "Senha";
                                break;
                            case TipoCampoLinha.verificaBiometria:
                                campo = "Verifica Biometria";
                                break;
                        }

                        msg = string.Format(Resources.msgIMPORTA_EMPREGADOS_ERRO_EM_CAMPO, campo, retorno.LinhaComErro);

                        mensagem = new frmMensagem();
                        SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                        mensagem.ShowDialog(_mensagem, this);
                        break;
                    case TipoResposta.errDadoRepetido:

                        // A duplicate in any field other than PIS or CPF is reported with the card
                        // message; the message gets both the earlier line and the offending line.
                        if (retorno.CampoComErro == TipoCampoLinha.pis)
                            msg = string.Format(Resources.msgIMPORTA_EMPREGADOS_PIS_REPETIDO_ARQUIVO, retorno.LinhaRepetida, retorno.LinhaComErro);

                        else if (retorno.CampoComErro == TipoCampoLinha.cpf)
                            msg = string.Format(Resources.msgIMPORTA_EMPREGADOS_CPF_REPETIDO_ARQUIVO, retorno.LinhaRepetida, retorno.LinhaComErro);
                        
                        else
                            msg = string.Format(Resources.msgIMPORTA_EMPREGADOS_CARTAO_REPETIDO_ARQUIVO, retorno.LinhaRepetida, retorno.LinhaComErro);

                        mensagem = new frmMensagem();
                        SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                        mensagem.ShowDialog(_mensagem, this);
                        break;
                    case TipoResposta.errDadoRepetidoBanco:
                        // Duplicates found against stored data carry only the offending line;
                        // senha selects the TECLADO message, and any other unmatched field falls
                        // back to the card message.
                        if (retorno.CampoComErro == TipoCampoLinha.pis)
                            msg = string.Format(Resources.msgIMPORTA_EMPREGADOS_PIS_REPETIDO, retorno.LinhaComErro);
                        
                        else if (retorno.CampoComErro == TipoCampoLinha.cpf)
                            msg = string.Format(Resources.msgIMPORTA_EMPREGADOS_CPF_REPETIDO, retorno.LinhaComErro);
                        
                        else if (retorno.CampoComErro == TipoCampoLinha.senha)
                            msg = string.Format(Resources.msgIMPORTA_EMPREGADOS_TECLADO_REPETIDO, retorno.LinhaComErro);
                        
                        else
                            msg = string.Format(Resources.msgIMPORTA_EMPREGADOS_CARTAO_REPETIDO, retorno.LinhaComErro);

                        mensagem = new frmMensagem();
                        SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                        mensagem.ShowDialog(_mensagem, this);
                        break;
                    case TipoResposta.errExcecao:
                        msg = Resources.msgIMPORTA_EMPREGADOS_ERRO_EXCECAO;
                        // The line number is added only when positive, so LinhaComErro 7 appends
                        // "\nProblema na linha: 7" and 0 appends nothing.
                        msg += retorno.LinhaComErro > 0 ? "\nProblema na linha: " + retorno.LinhaComErro.ToString() : "";

                        mensagem = new frmMensagem();
                        SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                        mensagem.ShowDialog(_mensagem, this);
                        break;
                }
            }


            //Desmonta informativo da quantidade de usuários importados
            lblUsuariosImportadosVal.Visible = false;

            //Habilita Controles para novos saves
            btnImportar.Enabled = true;
            btnCancelar.Enabled = true;
            btnProcurarLocal.Enabled = true;
            // Closing ends the modal ShowDialog whatever the outcome, so a new import needs the
            // dialog to be opened again.
            this.Close();
        }

        /// <summary>
        /// Refreshes the whole form only when Incremento is a multiple of 200 (0, 200, 400 and so
        /// on), while the counter label repaints on every event. The 5 ms sleep adds about 5
        /// seconds per 1000 events, and DoEvents keeps the window responsive, which is why the
        /// buttons are disabled during the import.
        /// </summary>
        void importaEmpregados_OnNotificarProgressBar(object sender, NotificarProgressBarEventArgs e)
        {
            if (e.Incremento % 200 == 0)
                this.Refresh();//Força o repintamento da tela. O componente "label" só se repinta após 200 incrementos para não deixar a execução lenta!

            lblUsuariosImportadosVal.Text = e.Incremento.ToString();//Informa a quantidade em tempo real
            lblUsuariosImportadosVal.Refresh();

            System.Threading.Thread.Sleep(5);
            System.Windows.Forms.Application.DoEvents();
        }


        #region Eventos

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Releases the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        private void frmImportaEmpregados_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is true, so F1 reaches this handler even when a child control has focus.
            if (e.KeyCode == Keys.F1)
                HelpClass.MostrarHelp(this);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblEmpregador;
        private System.Windows.Forms.Label lblTxtRazaoSocial;
        private System.Windows.Forms.GroupBox grpLocalArq;
        private System.Windows.Forms.Button btnProcurarLocal;
        public System.Windows.Forms.TextBox txtCaminhoImp;
        private System.Windows.Forms.Button btnCancelar;
        public System.Windows.Forms.Button btnImportar;
        private System.Windows.Forms.OpenFileDialog ofDialog;
        private System.Windows.Forms.Label lblAguarde;
        private System.Windows.Forms.Label lblUsuariosImportados;
        private System.Windows.Forms.Label lblUsuariosImportadosVal;
        private System.Windows.Forms.CheckBox chkTopPonto;

        /// <summary>
        /// Designer layout. ControlBox is false, so the form has no title-bar close button and is
        /// closed only through Cancel or the end of an import; the icon set here may be cleared by
        /// the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportaEmpregados));
            this.lblEmpregador = new System.Windows.Forms.Label();
            this.lblTxtRazaoSocial = new System.Windows.Forms.Label();
            this.grpLocalArq = new System.Windows.Forms.GroupBox();
            this.btnProcurarLocal = new System.Windows.Forms.Button();
            this.txtCaminhoImp = new System.Windows.Forms.TextBox();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnImportar = new System.Windows.Forms.Button();
            this.ofDialog = new System.Windows.Forms.OpenFileDialog();
            this.lblAguarde = new System.Windows.Forms.Label();
            this.lblUsuariosImportados = new System.Windows.Forms.Label();
            this.lblUsuariosImportadosVal = new System.Windows.Forms.Label();
            this.chkTopPonto = new System.Windows.Forms.CheckBox();
            this.grpLocalArq.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblEmpregador
            // 
            this.lblEmpregador.AutoSize = true;
            this.lblEmpregador.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblEmpregador.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.lblEmpregador.Location = new System.Drawing.Point(31, 21);
            this.lblEmpregador.Name = "lblEmpregador";
            this.lblEmpregador.Size = new System.Drawing.Size(91, 16);
            this.lblEmpregador.TabIndex = 62;
            this.lblEmpregador.Text = "Empregador:";
            // 
            // lblTxtRazaoSocial
            // 
            this.lblTxtRazaoSocial.AutoSize = true;
            this.lblTxtRazaoSocial.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblTxtRazaoSocial.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.lblTxtRazaoSocial.Location = new System.Drawing.Point(128, 21);
            this.lblTxtRazaoSocial.Name = "lblTxtRazaoSocial";
            this.lblTxtRazaoSocial.Size = new System.Drawing.Size(46, 16);
            this.lblTxtRazaoSocial.TabIndex = 63;
            this.lblTxtRazaoSocial.Text = "label1";
            // 
            // grpLocalArq
            // 
            this.grpLocalArq.Controls.Add(this.btnProcurarLocal);
            this.grpLocalArq.Controls.Add(this.txtCaminhoImp);
            this.grpLocalArq.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.grpLocalArq.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.grpLocalArq.Location = new System.Drawing.Point(34, 77);
            this.grpLocalArq.Name = "grpLocalArq";
            this.grpLocalArq.Size = new System.Drawing.Size(522, 74);
            this.grpLocalArq.TabIndex = 64;
            this.grpLocalArq.TabStop = false;
            this.grpLocalArq.Text = "Arquivo com dados para importar";
            // 
            // btnProcurarLocal
            // 
            this.btnProcurarLocal.BackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnProcurarLocal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProcurarLocal.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnProcurarLocal.FlatAppearance.BorderSize = 0;
            this.btnProcurarLocal.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnProcurarLocal.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnProcurarLocal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProcurarLocal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnProcurarLocal.Image = Resources.botao_sem_texto;
            this.btnProcurarLocal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnProcurarLocal.Location = new System.Drawing.Point(405, 32);
            this.btnProcurarLocal.Name = "btnProcurarLocal";
            this.btnProcurarLocal.Size = new System.Drawing.Size(92, 30);
            this.btnProcurarLocal.TabIndex = 1;
            this.btnProcurarLocal.Text = "...";
            this.btnProcurarLocal.UseVisualStyleBackColor = false;
            this.btnProcurarLocal.Click += new System.EventHandler(this.btnProcurarLocal_Click);
            // 
            // txtCaminhoImp
            // 
            this.txtCaminhoImp.BackColor = System.Drawing.Color.White;
            this.txtCaminhoImp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCaminhoImp.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCaminhoImp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtCaminhoImp.Location = new System.Drawing.Point(24, 34);
            this.txtCaminhoImp.Name = "txtCaminhoImp";
            this.txtCaminhoImp.ReadOnly = true;
            this.txtCaminhoImp.Size = new System.Drawing.Size(375, 22);
            this.txtCaminhoImp.TabIndex = 0;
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
            this.btnCancelar.Location = new System.Drawing.Point(455, 184);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(101, 23);
            this.btnCancelar.TabIndex = 66;
            this.btnCancelar.Text = "  &Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnImportar
            // 
            this.btnImportar.BackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnImportar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImportar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnImportar.FlatAppearance.BorderSize = 0;
            this.btnImportar.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnImportar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnImportar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnImportar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImportar.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnImportar.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.btnImportar.Image = ((System.Drawing.Image)(resources.GetObject("btnImportar.Image")));
            this.btnImportar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnImportar.Location = new System.Drawing.Point(333, 184);
            this.btnImportar.Name = "btnImportar";
            this.btnImportar.Size = new System.Drawing.Size(100, 23);
            this.btnImportar.TabIndex = 65;
            this.btnImportar.Text = "&Importar";
            this.btnImportar.UseVisualStyleBackColor = false;
            this.btnImportar.Click += new System.EventHandler(this.btnImportar_Click);
            // 
            // ofDialog
            // 
            this.ofDialog.RestoreDirectory = true;
            // 
            // lblAguarde
            // 
            this.lblAguarde.AutoSize = true;
            this.lblAguarde.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAguarde.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.lblAguarde.Location = new System.Drawing.Point(31, 185);
            this.lblAguarde.Name = "lblAguarde";
            this.lblAguarde.Size = new System.Drawing.Size(101, 18);
            this.lblAguarde.TabIndex = 67;
            this.lblAguarde.Text = "Aguarde...";
            this.lblAguarde.Visible = false;
            // 
            // lblUsuariosImportados
            // 
            this.lblUsuariosImportados.AutoSize = true;
            this.lblUsuariosImportados.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsuariosImportados.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.lblUsuariosImportados.Location = new System.Drawing.Point(31, 214);
            this.lblUsuariosImportados.Name = "lblUsuariosImportados";
            this.lblUsuariosImportados.Size = new System.Drawing.Size(198, 18);
            this.lblUsuariosImportados.TabIndex = 68;
            this.lblUsuariosImportados.Text = "Usuários Importados:";
            this.lblUsuariosImportados.Visible = false;
            // 
            // lblUsuariosImportadosVal
            // 
            this.lblUsuariosImportadosVal.AutoSize = true;
            this.lblUsuariosImportadosVal.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsuariosImportadosVal.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.lblUsuariosImportadosVal.Location = new System.Drawing.Point(138, 185);
            this.lblUsuariosImportadosVal.Name = "lblUsuariosImportadosVal";
            this.lblUsuariosImportadosVal.Size = new System.Drawing.Size(0, 18);
            this.lblUsuariosImportadosVal.TabIndex = 69;
            this.lblUsuariosImportadosVal.Visible = false;
            // 
            // chkTopPonto
            // 
            this.chkTopPonto.AutoSize = true;
            this.chkTopPonto.BackColor = System.Drawing.Color.Black;
            this.chkTopPonto.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.chkTopPonto.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.chkTopPonto.Location = new System.Drawing.Point(34, 51);
            this.chkTopPonto.Name = "chkTopPonto";
            this.chkTopPonto.Size = new System.Drawing.Size(181, 20);
            this.chkTopPonto.TabIndex = 70;
            this.chkTopPonto.Text = "Formato TopPonto Web";
            this.chkTopPonto.UseVisualStyleBackColor = false;
            // 
            // frmImportaEmpregados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.ClientSize = new System.Drawing.Size(595, 241);
            this.ControlBox = false;
            this.Controls.Add(this.chkTopPonto);
            this.Controls.Add(this.lblUsuariosImportadosVal);
            this.Controls.Add(this.lblUsuariosImportados);
            this.Controls.Add(this.lblAguarde);
            this.Controls.Add(this.btnImportar);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.lblEmpregador);
            this.Controls.Add(this.grpLocalArq);
            this.Controls.Add(this.lblTxtRazaoSocial);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(UIValidacoes.CarregarIcon())));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmImportaEmpregados";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Importar arquivo com cadastro de empregados";
            this.Load += new System.EventHandler(this.frmImportacao_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmImportaEmpregados_KeyUp);
            this.grpLocalArq.ResumeLayout(false);
            this.grpLocalArq.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
