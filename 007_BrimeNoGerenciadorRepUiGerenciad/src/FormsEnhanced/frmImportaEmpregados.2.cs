/*
 * Runs a modal WinForms dialog that lets the user pick a delimited employee file and import it for
 * one employer. The caller opens it through ShowDialog(frmMainMulti, Empregador), which stores the
 * employer id and name, creates the shared Mensagem and shows the name before the form appears.
 * The browse button fills the read-only path box from an OpenFileDialog. The import button copies
 * the path and the ';' separator into fields, runs PIS validation and the import through
 * ImportaEmpregados, and feeds progress events into a counter label. It then turns the
 * RespostaImportacao status into one frmMensagem box and closes; every box reuses the single
 * Mensagem filled by SetarMensagem, so InicializarClasses must run before any message is shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Ferramentas.Helpers;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.FormsEnhanced
{
    public class frmImportaEmpregados : Form
    {
        #region Atributos

        /// <summary>
        /// Set from txtCaminhoImp by SetarCampos; an empty string stops the import before any work
        /// is done.
        /// </summary>
        private string _arquivoImp;
        /// <summary>
        /// Passed by ref to ImportaEmpregados.ValidarPISArquivo, which may fill or replace the
        /// list.
        /// </summary>
        private List<string> _lstErros = new List<string>(); 
        /// <summary>
        /// One instance shared by every message box; SetarMensagem overwrites it before each
        /// frmMensagem.ShowDialog call.
        /// </summary>
        private Mensagem _mensagem;
        private DialogResult _result;
        private string _razaoSocial;
        /// <summary>
        /// Taken from the Empregador in ShowDialog and handed to ImportaArquivoEmpregados as the
        /// employer the rows belong to.
        /// </summary>
        private int _idEmpregador;
        /// <summary>
        /// Always ';' once SetarCampos has run, and used for both validation and import.
        /// </summary>
        private char _separador;
        private frmMainMulti _frmMain;

        #endregion

        #region FormIntegrator

        public frmImportaEmpregados()
        {
            InitializeComponent();
        }

        #endregion

        #region Eventos

        private void frmImportacao_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this);
        }

        private void btnProcurarLocal_Click(object sender, EventArgs e)
        {
            ManipularArquivo();
        }

        #endregion

        #region Metodos Publicos

        /// <summary>
        /// Ocultar e exibe o form em tela de modal como parametros do form passado.
        /// </summary>
        /// <param name="frmMain">form</param>
        public DialogResult ShowDialog(frmMainMulti frmMain,Empregador Empregador)
        {
            // Employer data is stored before InicializarClasses, because that method copies
            // _razaoSocial into the label; reversing the order would show an empty name.
            _frmMain = frmMain;
            _idEmpregador = Empregador.EmpregadorId;
            _razaoSocial = Empregador.RazaoSocial;
            InicializarClasses();
            // Blocks until the form closes. The caller sees OK only when the import status was
            // Compativel, because closing a modal form without a set DialogResult gives Cancel.
            _result = ShowDialog();
            return _result;
        }

        #endregion

        #region Metodos Privados

        private void InicializarClasses()
        {
            _mensagem = new Mensagem();
            lblTxtRazaoSocial.Text = _razaoSocial;
            }

        public void ManipularArquivo()
        {
            try
            {
                ofDialog.Title = "Selecione a pasta onde está o arquivo que será importado.";
                var resultado = ofDialog.ShowDialog();
                // A cancelled dialog returns without touching txtCaminhoImp, so an earlier
                // selection stays in place.
                if (resultado != DialogResult.OK)
                {
                    return;
                }
                txtCaminhoImp.Text = ofDialog.FileName;
            }
            catch (AppBrimenoException ex)
            {
                // For handled application errors the detail text combines the "mensagem" entry in
                // the inner exception's Data with the exception's own message.
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                
                string titulo = Properties.Resources.errARQUIVO;
                string erro =
                    string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(),
                                  ex.Message);
                var frm = new frmMensagem();
                // The form caption becomes the title, the resource string becomes the status line
                // and the formatted text goes into DetalheErro.
                SetarMensagem(Text, titulo, TipoMensagem.Erro, erro);
                frm.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                // Other exceptions go through the "Politica Ui" policy. When it asks for a
                // rethrow, the bare throw keeps the original stack trace; otherwise the error is
                // shown to the user.
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                
                string titulo = Properties.Resources.errARQUIVO;
                string erro =
                    string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1,
                                  ex.Message);
                var frm = new frmMensagem();
                SetarMensagem(Text, titulo, TipoMensagem.Erro, erro);
                frm.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Assigns all four fields each time, so nothing from a previous message carries into the
        /// next one.
        /// </summary>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        private void SetarCampos()
        {
            _arquivoImp = txtCaminhoImp.Text;
            _separador = ';';
        }

        #endregion

        private void btnImportar_Click(object sender, EventArgs e)
        {

            string msgString = "";
            string tipoError = "";
            var frm = new frmMensagem();
            // The import runs on the UI thread, so Refresh forces the wait label to paint now
            // instead of after the work ends.
            lblAguarde.Visible = true;
            this.Refresh();
            
            //passa as propriedades do form para as variaveis da classe
            SetarCampos();
            
            //verifica se o nome e o arquivo foram especificado
            if (_arquivoImp == "")
            {
                // No file chosen: the wait label is hidden again and the method returns without
                // Close, so the user can still pick a file.
                lblAguarde.Visible = false;
                this.Refresh();
                msgString = Properties.Resources.msgIMPORTA_EMPREGADOS_ESPECIFICAR_ARQUIVO;
                frm = new frmMensagem();
                SetarMensagem(Text, msgString, TipoMensagem.Aviso, null);
                frm.ShowDialog(_mensagem, this);
                return;
            }



            // PIS validation reads the same file with the same separator before the import itself
            // starts.
            ImportaEmpregados.ValidarPISArquivo(_arquivoImp, _separador, ref _lstErros);
            var importaEmpregados = new ImportaEmpregados();
            // The handler is attached before the synchronous import call so the counter updates
            // while rows are processed.
            importaEmpregados.OnNotificarProgressBar += importaEmpregados_OnNotificarProgressBar;
            RespostaImportacao retorno = new RespostaImportacao();
            retorno = importaEmpregados.ImportaArquivoEmpregados(_arquivoImp, _separador, _idEmpregador, System.Data.CommandType.Text);
            lblAguarde.Visible = false;
            this.Refresh();
            
            if (retorno.Status == TipoResposta.Compativel)
            {
                // Set only on Compativel, including when zero rows were imported or some PIS
                // values were invalid.
                DialogResult = DialogResult.OK;
                // Invalid PIS values take priority over the count checks. The list goes to
                // Log_Pis_Invalidos.txt, a relative path resolved against the current working
                // directory and overwritten on each run. The message receives the imported count,
                // two newlines and that file name.
                if (retorno.LstPisInvalidos!=null && retorno.LstPisInvalidos.Count>0 )
                {

                    System.IO.File.WriteAllLines("Log_Pis_Invalidos.txt", retorno.LstPisInvalidos.ToArray());
                    
                    msgString = string.Format(Properties.Resources.msgAVISO_PIS_INVALIDO, retorno.NumeroEmpregadosImportados, "\n", "\n", "Log_Pis_Invalidos.txt");
                    frm = new frmMensagem();
                    SetarMensagem(Text, msgString, TipoMensagem.Aviso, null);
                    frm.ShowDialog(_mensagem, this);
                    
                }
                else if (retorno.NumeroEmpregadosImportados == 0)// nenhum colaborador importado
                {   
                    // Reached only when no PIS was rejected and the import count is zero.
                    msgString = Properties.Resources.msgIMPORTA_EMPREGADOS_NENHUM;
                    frm = new frmMensagem();
                    SetarMensagem(Text, msgString, TipoMensagem.Aviso, null);
                    frm.ShowDialog(_mensagem, this);
                }
                else
                {
                    lblAguarde.Visible = false;
                    // Format arguments are a newline character followed by the imported count.
                    msgString = string.Format(Properties.Resources.msgIMPORTA_EMPREGADOS_TOTAL, '\n', retorno.NumeroEmpregadosImportados);
                    frm = new frmMensagem();
                    SetarMensagem(Text, msgString, TipoMensagem.Concluido, null);
                    frm.ShowDialog(_mensagem, this);
                }
            }
            else
            {
                // Every non-compatible status shown below ends in one warning box; a status not
                // listed shows nothing before Close.
                switch (retorno.Status)
                {
                    case TipoResposta.ArquivoInvalido:
                        msgString = Properties.Resources.msgIMPORTA_EMPREGADOS_ERRO_ARQUIVO;
                        frm = new frmMensagem();
                        SetarMensagem(Text, msgString, TipoMensagem.Aviso, null);
                        frm.ShowDialog(_mensagem, this);
                        break;
                    case TipoResposta.CampoComErrro:
                        // Maps the failing column to a display name. An enum value not listed
                        // leaves tipoError empty, and the message is still shown.
                        switch (retorno.CampoComErro)
                        {
                            case TipoCampoLinha.Nome:
                                tipoError = "Nome";
                                break;
                            case TipoCampoLinha.Pis:
                                tipoError = "PIS";
                                break;
                            case TipoCampoLinha.Cartao:
                                tipoError = "Cartão";
                                break;
                            case TipoCampoLinha.NomeExibicao:
                                tipoError = "Nome de Exibição";
                                break;
                            case TipoCampoLinha.Senha:
                                tipoError = "Senha";
                                break;
                            case TipoCampoLinha.VerificaBio:
                                tipoError = "Verifica Biometria";
                                break;
                        }
    					// The message combines the column name with the line number reported by
    					// the import.
    					msgString = string.Format(Properties.Resources.msgIMPORTA_EMPREGADOS_ERRO_EM_CAMPO, tipoError, retorno.LinhaComErro);
                        frm = new frmMensagem();
                        SetarMensagem(Text, msgString, TipoMensagem.Aviso, null);
                        frm.ShowDialog(_mensagem, this);
                        break;
                    case TipoResposta.PISRepetido:
                        // A duplicate inside the file: CampoComErro Pis chooses the PIS text, and
                        // any other value chooses the card text. Both receive LinhaRepetida first
                        // and then LinhaComErro.
                        if (retorno.CampoComErro == TipoCampoLinha.Pis)
                        {
                            msgString = string.Format(Properties.Resources.msgIMPORTA_EMPREGADOS_PIS_REPETIDO_ARQUIVO,
                                                      retorno.LinhaRepetida, retorno.LinhaComErro);
                        }
                        else
                        {
                            msgString = string.Format(
                                Properties.Resources.msgIMPORTA_EMPREGADOS_CARTAO_REPETIDO_ARQUIVO,
                                retorno.LinhaRepetida, retorno.LinhaComErro);
                        }
                        frm = new frmMensagem();
                        SetarMensagem(Text, msgString, TipoMensagem.Aviso, null);
                        frm.ShowDialog(_mensagem, this);
                        break;
                    // A duplicate against stored data: only LinhaComErro goes into the message,
                    // with the same PIS or card choice.
                    case TipoResposta.PISRepetidoBanco:
                        if (retorno.CampoComErro == TipoCampoLinha.Pis)
                        {
                            msgString = string.Format(
                                Properties.Resources.msgIMPORTA_EMPREGADOS_PIS_REPETIDO,
                                retorno.LinhaComErro);
                        }
                        else
                        {
                            msgString = string.Format(
                                Properties.Resources.msgIMPORTA_EMPREGADOS_CARTAO_REPETIDO,
                                retorno.LinhaComErro);
                        }
                        frm = new frmMensagem();
                        SetarMensagem(Text, msgString, TipoMensagem.Aviso, null);
                        frm.ShowDialog(_mensagem, this);
                        break;
                    case TipoResposta.Limite:
                        // The limit shown to the user is the literal 5000 passed here.
                        msgString = string.Format(
                                Properties.Resources.msgIMPORTA_EMPREGADOS_LIMITE_EMPREGADOS,5000);
                        frm = new frmMensagem();
                        SetarMensagem(Text, msgString, TipoMensagem.Aviso, null);
                        frm.ShowDialog(_mensagem, this);
                        break;
                    case TipoResposta.Exception:
                        msgString = Properties.Resources.msgIMPORTA_EMPREGADOS_ERRO_EXCECAO;
                        frm = new frmMensagem();
                        SetarMensagem(Text, msgString, TipoMensagem.Aviso, null);
                        frm.ShowDialog(_mensagem, this);
                        break;
                }
            }
            // Runs after every outcome except an empty path, so after any result message the
            // dialog ends and a retry means opening it again.
            Close();
        }

        /// <summary>
        /// Progress handler: the first event reveals both counter labels. A full form repaint
        /// happens when Incremento is a multiple of 200, for example 0, 200 or 400 but not 401,
        /// while the counter label repaints on every event. The 5 ms sleep per event adds about 5
        /// seconds per 1000 events.
        /// </summary>
        private void importaEmpregados_OnNotificarProgressBar(object sender, NotificarProgressBarEventArgs e)
        {
            if (!lblUsuariosImportados.Visible)
            {
                lblUsuariosImportados.Visible = true;
                lblUsuariosImportadosVal.Visible = true;
            }

            if (e.Incremento%200==0)
            {
                Refresh();
            }

            lblUsuariosImportadosVal.Text = e.Incremento.ToString();
            lblUsuariosImportadosVal.Refresh();
            System.Threading.Thread.Sleep(5);
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so F1 reaches this handler even when a child
        /// control has focus.
        /// </summary>
        private void frmImportaEmpregados_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private Label lblEmpregador;
        private Label lblTxtRazaoSocial;
        private GroupBox grpLocalArq;
        private Button btnProcurarLocal;
        public TextBox txtCaminhoImp;
        private Button btnCancelar;
        public Button btnImportar;
        private OpenFileDialog ofDialog;
        private Label lblAguarde;
        private Label lblUsuariosImportados;
        private Label lblUsuariosImportadosVal;

        /// <summary>
        /// Disposes the designer container only for explicit disposal, then lets Form release the
        /// controls.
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
        /// Designer layout. txtCaminhoImp is ReadOnly, so only the browse button can set the path.
        /// Both counter labels start hidden until the first progress event.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportaEmpregados));
            this.lblEmpregador = new Label();
            this.lblTxtRazaoSocial = new Label();
            this.grpLocalArq = new GroupBox();
            this.btnProcurarLocal = new Button();
            this.txtCaminhoImp = new TextBox();
            this.btnCancelar = new Button();
            this.btnImportar = new Button();
            this.ofDialog = new OpenFileDialog();
            this.lblAguarde = new Label();
            this.lblUsuariosImportados = new Label();
            this.lblUsuariosImportadosVal = new Label();
            this.grpLocalArq.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblEmpregador
            // 
            this.lblEmpregador.AutoSize = true;
            this.lblEmpregador.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblEmpregador.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.lblEmpregador.Location = new System.Drawing.Point(31, 34);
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
            this.lblTxtRazaoSocial.Location = new System.Drawing.Point(128, 34);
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
            this.btnProcurarLocal.Cursor = Cursors.Hand;
            this.btnProcurarLocal.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnProcurarLocal.FlatAppearance.BorderSize = 0;
            this.btnProcurarLocal.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnProcurarLocal.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnProcurarLocal.FlatStyle = FlatStyle.Flat;
            this.btnProcurarLocal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnProcurarLocal.Image = Properties.Resources.botao_sem_texto;
            this.btnProcurarLocal.ImeMode = ImeMode.NoControl;
            this.btnProcurarLocal.Location = new System.Drawing.Point(405, 32);
            this.btnProcurarLocal.Name = "btnProcurarLocal";
            this.btnProcurarLocal.Size = new System.Drawing.Size(92, 30);
            this.btnProcurarLocal.TabIndex = 1;
            this.btnProcurarLocal.Text = "...";
            this.btnProcurarLocal.UseVisualStyleBackColor = false;
            this.btnProcurarLocal.Click += new EventHandler(this.btnProcurarLocal_Click);
            // 
            // txtCaminhoImp
            // 
            this.txtCaminhoImp.BackColor = System.Drawing.Color.White;
            this.txtCaminhoImp.BorderStyle = BorderStyle.FixedSingle;
            this.txtCaminhoImp.Cursor = Cursors.IBeam;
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
            this.btnCancelar.Cursor = Cursors.Hand;
            this.btnCancelar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatAppearance.BorderSize = 0;
            this.btnCancelar.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatStyle = FlatStyle.Flat;
            this.btnCancelar.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnCancelar.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.btnCancelar.Image = (System.Drawing.Image)resources.GetObject("btnCancelar.Image");
            this.btnCancelar.ImeMode = ImeMode.NoControl;
            this.btnCancelar.Location = new System.Drawing.Point(455, 184);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(101, 23);
            this.btnCancelar.TabIndex = 66;
            this.btnCancelar.Text = "  &Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            // 
            // btnImportar
            // 
            this.btnImportar.BackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnImportar.Cursor = Cursors.Hand;
            this.btnImportar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnImportar.FlatAppearance.BorderSize = 0;
            this.btnImportar.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnImportar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnImportar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnImportar.FlatStyle = FlatStyle.Flat;
            this.btnImportar.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnImportar.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.btnImportar.Image = (System.Drawing.Image)resources.GetObject("btnImportar.Image");
            this.btnImportar.ImeMode = ImeMode.NoControl;
            this.btnImportar.Location = new System.Drawing.Point(333, 184);
            this.btnImportar.Name = "btnImportar";
            this.btnImportar.Size = new System.Drawing.Size(100, 23);
            this.btnImportar.TabIndex = 65;
            this.btnImportar.Text = "&Importar";
            this.btnImportar.UseVisualStyleBackColor = false;
            this.btnImportar.Click += new EventHandler(this.btnImportar_Click);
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
            this.lblAguarde.Click += new EventHandler(this.label1_Click);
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
            this.lblUsuariosImportadosVal.Location = new System.Drawing.Point(205, 214);
            this.lblUsuariosImportadosVal.Name = "lblUsuariosImportadosVal";
            this.lblUsuariosImportadosVal.Size = new System.Drawing.Size(52, 18);
            this.lblUsuariosImportadosVal.TabIndex = 69;
            this.lblUsuariosImportadosVal.Text = "____";
            this.lblUsuariosImportadosVal.Visible = false;
            // 
            // frmImportaEmpregados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.ClientSize = new System.Drawing.Size(595, 241);
            this.Controls.Add(this.lblUsuariosImportadosVal);
            this.Controls.Add(this.lblUsuariosImportados);
            this.Controls.Add(this.lblAguarde);
            this.Controls.Add(this.btnImportar);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.lblEmpregador);
            this.Controls.Add(this.grpLocalArq);
            this.Controls.Add(this.lblTxtRazaoSocial);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.Name = "frmImportaEmpregados";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Importar arquivo com cadastro de empregados";
            this.Load += new EventHandler(this.frmImportacao_Load);
            this.KeyUp += new KeyEventHandler(this.frmImportaEmpregados_KeyUp);
            this.grpLocalArq.ResumeLayout(false);
            this.grpLocalArq.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
