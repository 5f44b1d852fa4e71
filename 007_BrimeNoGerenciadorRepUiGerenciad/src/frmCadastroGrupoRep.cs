/*
 * A Windows Forms dialog that lists one employer's rep groups in a read-only grid and lets the
 * user add, edit or delete them. Callers use the ShowDialog overload, which first sets up the
 * shared GrupoRep and Mensagem objects and the employer id. The Load handler then fetches the
 * list, builds the action icons and binds the grid. A click on a row copies its cells into
 * _grupoEnt, and the edit and delete columns act on that entity. After each successful change the
 * list is fetched and bound again, and _dialogResult becomes OK. Business-layer errors pass
 * through Enterprise Library exception policies and are shown in frmMensagem.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ferramentas;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;

using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin {
    public class frmCadastroGrupoRep : Form {
        #region Atributos

        private Image _icoExcluir;
        private Image _icoAlterar;
        /// <summary>
        /// Entity for the row last clicked. SetarAtributos overwrites it, and the edit and delete
        /// paths read it, so InitializarClass must have created it before any grid click.
        /// </summary>
        private GrupoRep _grupoEnt;
        /// <summary>
        /// One message object reused by every frmMensagem dialog here. SetarMensagem refills it
        /// each time, so each dialog's content replaces the previous one.
        /// </summary>
        private Mensagem _mensagem;
        private SortableBindingList<GrupoRep> _listaGrupos;
        /// <summary>
        /// Stays at its default (None) unless an include, edit or delete succeeds while the dialog
        /// is open.
        /// </summary>
        private DialogResult _dialogResult;
        private frmMainMulti _frmMain;
        /// <summary>
        /// Employer whose groups are listed and passed to the include/edit dialog. Only the
        /// ShowDialog overload assigns it.
        /// </summary>
        private int _empregadorId;

        #endregion

        #region Controles

        private System.ComponentModel.IContainer components;
        private GroupBox grbGrupo;
        private Button btnCancelar;
        private Button btnIncluir;
        private DataGridView dgvGrupo;
        private ImageList imgBotao;
        private DataGridViewTextBoxColumn grupoId;
        private DataGridViewTextBoxColumn grupoNome;
        private DataGridViewTextBoxColumn grupoDescricao;
        private DataGridViewImageColumn Alterar;
        private DataGridViewImageColumn Excluir;

        #endregion

        #region Construtores

        public frmCadastroGrupoRep() {
            InitializeComponent();

            // Without the EQUIPAMENTO_BRIMENO registry flag, the designer icon is removed.
            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO) {
                this.Icon = null;
            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Creates the entity and message but does not assign _empregadorId, so the list is fetched
        /// for whatever value the field already holds (0 on a new instance).
        /// </summary>
        public void MostrarDialogo() {
            InitializarClass();
            ShowDialog();
        }

        /// <summary>
        /// Verdade is not read. InitializarClass runs before the form is shown because the Load
        /// handler and the click handlers use _mensagem and _grupoEnt.
        /// </summary>
        public DialogResult ShowDialog(bool Verdade, frmMainMulti frmMain, int empregador) {
            InitializarClass();
            _frmMain = frmMain;
            _empregadorId = empregador;
            ShowDialog();

            // The base ShowDialog result is discarded; the caller gets OK only if data changed
            // during the session.
            return _dialogResult;
        }

        public void InitializarClass() {
            _grupoEnt = new GrupoRep();
            _mensagem = new Mensagem();
        }

        /// <summary>
        /// Index 0 is the edit icon and index 1 the delete icon, in the same order as the
        /// SetKeyName calls in InitializeComponent. Each bitmap is converted to an icon handle and
        /// back to a Bitmap.
        /// </summary>
        private void InitializarIcon() {
            _icoAlterar = Icon.FromHandle(((Bitmap)imgBotao.Images[0]).GetHicon()).ToBitmap();
            _icoExcluir = Icon.FromHandle(((Bitmap)imgBotao.Images[1]).GetHicon()).ToBitmap();
        }

        /// <summary>
        /// Reads cells by position: 0 id, 1 name, 2 description, matching the column order in
        /// InitializeComponent. A DBNull cell becomes 0 or "". For example, a row with id 7, name
        /// "A" and a DBNull description gives grupoID 7, nomeGrupo "A" and descGrupo "".
        /// </summary>
        public void SetarAtributos(int linha) {
            if (dgvGrupo.Rows[linha].Cells[0].Value != DBNull.Value) {
                _grupoEnt.grupoID = (int)dgvGrupo.Rows[linha].Cells[0].Value;
            } else {
                _grupoEnt.grupoID = 0;
            }

            if (dgvGrupo.Rows[linha].Cells[1].Value != DBNull.Value) {
                _grupoEnt.nomeGrupo = (String)dgvGrupo.Rows[linha].Cells[1].Value;
            } else {
                _grupoEnt.nomeGrupo = "";
            }

            if (dgvGrupo.Rows[linha].Cells[2].Value != DBNull.Value) {
                _grupoEnt.descGrupo = (String)dgvGrupo.Rows[linha].Cells[2].Value;
            } else {
                _grupoEnt.descGrupo = "";
            }
        }

        /// <summary>
        /// With AutoGenerateColumns off, only the designer columns are shown, and they map to
        /// properties through DataPropertyName. Call this after PreencherLista so the grid is bound
        /// to the current list.
        /// </summary>
        public void PreencherGrid() {
            try {
                dgvGrupo.AutoGenerateColumns = false;
                dgvGrupo.DataSource = _listaGrupos;
            } catch (AppBrimenoException ex) {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                string titulo = Resources.errCONSULTAR;
                // This branch reads the text from the inner exception's Data, so the
                // AppBrimenoException must wrap an exception that carries a "mensagem" entry.
                string mensagem = String.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                frmMensagem frmMsg = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagem);
                frmMsg.ShowDialog(_mensagem, this);
            } catch (Exception ex) {
                // The "Politica Ui" policy decides whether to rethrow; if it does, no dialog is
                // shown. The AppBrimenoException branch ignores the policy result and always shows
                // the dialog.
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow) { throw; }

                string titulo = Resources.errCONSULTAR;
                string mensagem = String.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem frmMsg = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagem);
                frmMsg.ShowDialog(_mensagem, this);
            }
        }

        private void SetarMensagem(String titulo, String mensagemStatus, TipoMensagem tipoMensagem, String detalheErro) {
            //Cria Mensagem apresentada na tela de aviso.
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        /// <summary>
        /// Asks for confirmation naming the group in _grupoEnt, and only Yes deletes. On success it
        /// shows a completion message, refreshes the grid and marks the session as changed. When
        /// ExcluirGrupoRep returns false, nothing more happens here.
        /// </summary>
        private void AvisarExclusao() {
            frmMensagem frmMsg = new frmMensagem();

            String msg = String.Format(Resources.msgAVISO_EXCLUIR_GRUPO_REP, _grupoEnt.nomeGrupo);
            SetarMensagem(this.Text, msg, TipoMensagem.Confirmacao, null);

            DialogResult result = frmMsg.ShowDialog(_mensagem, this);

            if (result.Equals(DialogResult.Yes)) {
                if (ExcluirGrupoRep()) {
                    msg = Resources.msgAVISO_EXCLUSAO_REALIZADA;
                    frmMsg = new frmMensagem();
                    SetarMensagem(this.Text, msg, TipoMensagem.Concluido, null);
                    frmMsg.ShowDialog(_mensagem, this);
                    PreencherLista();
                    PreencherGrid();
                    _dialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Passes the shared _grupoEnt in edit mode. The grid is refreshed only when the edit
        /// dialog returns OK.
        /// </summary>
        private void AlterarGrupoRep() {
            frmCadastroGrupoRepINC_ALT frmGrupo = new frmCadastroGrupoRepINC_ALT();
            DialogResult result = frmGrupo.ShowDialog(TipoBotao.Alterar, _grupoEnt, _empregadorId);
            if (result == DialogResult.OK) {
                    PreencherLista();
                    PreencherGrid();
                    _dialogResult = DialogResult.OK;
            }
        }
        /// <summary>
        /// If a handled error occurs, _listaGrupos keeps its previous value (null on the first
        /// load) and an error dialog is shown instead.
        /// </summary>
        public void PreencherLista() {
            try {
                _listaGrupos = GrupoRepBI.PesquisarGrupoPorEmpregador(_empregadorId);
            } catch (AppBrimenoException ex) {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                string titulo = Resources.errCONSULTAR;
                string mensagem = String.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                frmMensagem frmMsg = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagem);
                frmMsg.ShowDialog(_mensagem, this);
            } catch (Exception ex) {
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow) { throw; }

                string titulo = Resources.errCONSULTAR;
                string mensagem = String.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem frmMsg = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagem);
                frmMsg.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// retorno stays 0 when an exception is caught, so a caught error also yields false. Only a
        /// result above zero counts as deleted: 1 gives true, 0 gives false with no message.
        /// </summary>
        private bool ExcluirGrupoRep() {
            int retorno = 0;
            try {
                retorno = GrupoRepBI.ExcluirGrupoRep(_grupoEnt.grupoID);                
            } catch (AppBrimenoException ex) {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                String titulo = Resources.errEXCLUIR;
                String mensagem = String.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                frmMensagem frmMsg = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagem);
                frmMsg.ShowDialog(_mensagem, this);
            } catch (Exception ex) {
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow) { throw; }
                String titulo = Resources.errEXCLUIR;
                String mensagem = String.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem frmMsg = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagem);
                frmMsg.ShowDialog(_mensagem, this);
            }
            if (retorno > 0)
            {
                return true;
            }

            return false;
        }

        #endregion

        #region Eventos 

        /// <summary>
        /// Order matters. The list must be loaded before binding, and the icons must exist before
        /// binding because CellFormatting assigns them to every row.
        /// </summary>
        private void frmCadastroGrupoRep_Load(object sender, EventArgs e) {
            Interface.RecuperarLayout(this, null, null, 0);
            PreencherLista();
            InitializarIcon();
            PreencherGrid();
        }

        private void frmCadastroGrupoRep_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.F1) {
                HelpClass.MostrarHelp(this);
            }
        }

        private void btnIncluir_Click_1(object sender, EventArgs e)
        {
            Bi.Dominio.Empregador empregadorDom = new Bi.Dominio.Empregador();
            // The confirmation naming the target employer appears only when there is more than one
            // employer; otherwise the include dialog opens directly.
            if (empregadorDom.PesquisarQuatidadeEmpregadores() > 1)
            {
                Bi.Entidade.Empregador empregador = new Bi.Entidade.Empregador();
                empregador = empregadorDom.PesquisarEmpregadorPorID(_empregadorId);
                frmMensagem frmMsg = new frmMensagem();

                // A newline character is passed as the first and third format arguments, around
                // the employer description.
                String texto = string.Format(Resources.msgAVISO_INCLUIR_GRUPO_REP, '\n', empregador.EmpregadorDesc, '\n');
                SetarMensagem(this.Text, texto, TipoMensagem.Confirmacao, null);

                DialogResult result = frmMsg.ShowDialog(_mensagem, this);

                // Any answer other than Yes cancels the include.
                if (!result.Equals(DialogResult.Yes))
                {
                    return;
                }
            }

            frmCadastroGrupoRepINC_ALT frmGrupo = new frmCadastroGrupoRepINC_ALT();
            // No entity is passed in insert mode; the include dialog receives only the employer
            // id.
            DialogResult dialogResult = frmGrupo.ShowDialog(TipoBotao.Inserir, null, _empregadorId);
            if (dialogResult == DialogResult.OK) {
                PreencherLista();
                PreencherGrid();
                _dialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Runs for each formatted cell and sets the icon and tooltip of columns 3 and 4 on that
        /// cell's row every time, so rows added by a rebind get them too.
        /// </summary>
        private void dgvGrupo_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            dgvGrupo.Rows[e.RowIndex].Cells[3].Value = _icoAlterar;
            dgvGrupo.Rows[e.RowIndex].Cells[4].Value = _icoExcluir;

            dgvGrupo.Rows[e.RowIndex].Cells[3].ToolTipText = Resources.msgGRID_ALTERAR;
            dgvGrupo.Rows[e.RowIndex].Cells[4].ToolTipText = Resources.msgGRID_EXCLUIR;
        }

        /// <summary>
        /// Header clicks have index -1 and are ignored. Any data-cell click loads its row into
        /// _grupoEnt first, so the edit or delete that follows acts on the clicked row.
        /// </summary>
        private void dgvGrupo_CellClick(object sender, DataGridViewCellEventArgs e) {
            
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0) {
                SetarAtributos(e.RowIndex);
            }
            
            if (e.ColumnIndex == 3 && e.RowIndex >= 0) {
                AlterarGrupoRep();
            }
            
            if (e.ColumnIndex == 4 && e.RowIndex >= 0) {
                AvisarExclusao();
            }
        }

        /// <summary>
        /// Shows a hand cursor only over the edit (3) and delete (4) columns of data rows, as a
        /// hint that those cells act on click.
        /// </summary>
        private void dgvGrupo_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e) {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0) {
                if (e.ColumnIndex == 3 || e.ColumnIndex == 4) {
                    Cursor = Cursors.Hand;
                } else {
                    Cursor = Cursors.Default;
                }
            } else {
                Cursor = Cursors.Default;
            }
        }
        #endregion

        #region Designer

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column order added here fixes the indices 0 to 4 used by SetarAtributos,
        /// CellFormatting and CellClick. btnCancelar carries DialogResult.Cancel, so it closes the
        /// modal dialog without a handler.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle estiloCabecalhoColunas = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloCelulas = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloCabecalhoLinhas = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCadastroGrupoRep));
            this.grbGrupo = new GroupBox();
            this.dgvGrupo = new DataGridView();
            this.grupoId = new DataGridViewTextBoxColumn();
            this.grupoNome = new DataGridViewTextBoxColumn();
            this.grupoDescricao = new DataGridViewTextBoxColumn();
            this.Alterar = new DataGridViewImageColumn();
            this.Excluir = new DataGridViewImageColumn();
            this.btnCancelar = new Button();
            this.btnIncluir = new Button();
            this.imgBotao = new ImageList(this.components);
            this.grbGrupo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGrupo)).BeginInit();
            this.SuspendLayout();
            // 
            // grbGrupo
            // 
            this.grbGrupo.Controls.Add(this.dgvGrupo);
            this.grbGrupo.Location = new Point(12, 13);
            this.grbGrupo.Name = "grbGrupo";
            this.grbGrupo.Size = new Size(795, 230);
            this.grbGrupo.TabIndex = 0;
            this.grbGrupo.TabStop = false;
            this.grbGrupo.Text = "Grupo";
            // 
            // dgvGrupo
            // 
            this.dgvGrupo.AllowUserToAddRows = false;
            this.dgvGrupo.AllowUserToDeleteRows = false;
            this.dgvGrupo.AllowUserToResizeColumns = false;
            this.dgvGrupo.AllowUserToResizeRows = false;
            this.dgvGrupo.BackgroundColor = Color.White;
            this.dgvGrupo.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            estiloCabecalhoColunas.Alignment = DataGridViewContentAlignment.MiddleCenter;
            estiloCabecalhoColunas.BackColor = Color.White;
            estiloCabecalhoColunas.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            estiloCabecalhoColunas.ForeColor = SystemColors.WindowText;
            estiloCabecalhoColunas.SelectionBackColor = SystemColors.Highlight;
            estiloCabecalhoColunas.SelectionForeColor = Color.White;
            estiloCabecalhoColunas.WrapMode = DataGridViewTriState.True;
            this.dgvGrupo.ColumnHeadersDefaultCellStyle = estiloCabecalhoColunas;
            this.dgvGrupo.ColumnHeadersHeight = 60;
            this.dgvGrupo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvGrupo.Columns.AddRange(new DataGridViewColumn[] {
            this.grupoId,
            this.grupoNome,
            this.grupoDescricao,
            this.Alterar,
            this.Excluir});
            this.dgvGrupo.Cursor = Cursors.Default;
            estiloCelulas.Alignment = DataGridViewContentAlignment.MiddleCenter;
            estiloCelulas.BackColor = Color.White;
            estiloCelulas.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            estiloCelulas.ForeColor = Color.White;
            estiloCelulas.SelectionBackColor = SystemColors.Control;
            estiloCelulas.SelectionForeColor = Color.Black;
            estiloCelulas.WrapMode = DataGridViewTriState.False;
            this.dgvGrupo.DefaultCellStyle = estiloCelulas;
            this.dgvGrupo.EnableHeadersVisualStyles = false;
            this.dgvGrupo.GridColor = Color.FromArgb(187, 183, 183);
            this.dgvGrupo.Location = new Point(11, 19);
            this.dgvGrupo.MultiSelect = false;
            this.dgvGrupo.Name = "dgvGrupo";
            this.dgvGrupo.ReadOnly = true;
            estiloCabecalhoLinhas.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCabecalhoLinhas.BackColor = Color.White;
            estiloCabecalhoLinhas.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            estiloCabecalhoLinhas.ForeColor = SystemColors.WindowText;
            estiloCabecalhoLinhas.SelectionBackColor = SystemColors.Highlight;
            estiloCabecalhoLinhas.SelectionForeColor = SystemColors.HighlightText;
            estiloCabecalhoLinhas.WrapMode = DataGridViewTriState.True;
            this.dgvGrupo.RowHeadersDefaultCellStyle = estiloCabecalhoLinhas;
            this.dgvGrupo.RowHeadersWidth = 25;
            this.dgvGrupo.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvGrupo.Size = new Size(775, 193);
            this.dgvGrupo.TabIndex = 2;
            this.dgvGrupo.CellMouseMove += new DataGridViewCellMouseEventHandler(this.dgvGrupo_CellMouseMove);
            this.dgvGrupo.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgvGrupo_CellFormatting);
            this.dgvGrupo.CellClick += new DataGridViewCellEventHandler(this.dgvGrupo_CellClick);
            // 
            // grupoId
            // 
            this.grupoId.DataPropertyName = "grupoId";
            this.grupoId.HeaderText = "Id";
            this.grupoId.Name = "grupoId";
            this.grupoId.ReadOnly = true;
            this.grupoId.Visible = false;
            this.grupoId.Width = 250;
            // 
            // grupoNome
            // 
            this.grupoNome.DataPropertyName = "nomeGrupo";
            this.grupoNome.HeaderText = "Grupo";
            this.grupoNome.Name = "grupoNome";
            this.grupoNome.ReadOnly = true;
            this.grupoNome.Width = 250;
            // 
            // grupoDescricao
            // 
            this.grupoDescricao.DataPropertyName = "descGrupo";
            this.grupoDescricao.HeaderText = "Descrição";
            this.grupoDescricao.Name = "grupoDescricao";
            this.grupoDescricao.ReadOnly = true;
            this.grupoDescricao.Width = 350;
            // 
            // Alterar
            // 
            this.Alterar.HeaderText = "Alterar";
            this.Alterar.Name = "Alterar";
            this.Alterar.ReadOnly = true;
            this.Alterar.Width = 60;
            // 
            // Excluir
            // 
            this.Excluir.HeaderText = "Excluir";
            this.Excluir.Name = "Excluir";
            this.Excluir.ReadOnly = true;
            this.Excluir.Width = 60;
            // 
            // btnCancelar
            // 
            this.btnCancelar.BackColor = Color.FromArgb(22, 22, 22);
            this.btnCancelar.Cursor = Cursors.Hand;
            this.btnCancelar.DialogResult = DialogResult.Cancel;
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
            this.btnCancelar.Location = new Point(703, 253);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(98, 33);
            this.btnCancelar.TabIndex = 5;
            this.btnCancelar.Text = "&Sair";
            this.btnCancelar.UseVisualStyleBackColor = false;
            // 
            // btnIncluir
            // 
            this.btnIncluir.BackColor = Color.FromArgb(22, 22, 22);
            this.btnIncluir.Cursor = Cursors.Hand;
            this.btnIncluir.FlatAppearance.BorderColor = Color.FromArgb(22, 22, 22);
            this.btnIncluir.FlatAppearance.BorderSize = 0;
            this.btnIncluir.FlatAppearance.CheckedBackColor = Color.FromArgb(22, 22, 22);
            this.btnIncluir.FlatAppearance.MouseDownBackColor = Color.FromArgb(22, 22, 22);
            this.btnIncluir.FlatAppearance.MouseOverBackColor = Color.FromArgb(22, 22, 22);
            this.btnIncluir.FlatStyle = FlatStyle.Flat;
            this.btnIncluir.Font = new Font("Verdana", 9.75F);
            this.btnIncluir.ForeColor = Color.FromArgb(187, 183, 183);
            this.btnIncluir.Image = ((Image)(resources.GetObject("btnIncluir.Image")));
            this.btnIncluir.ImeMode = ImeMode.NoControl;
            this.btnIncluir.Location = new Point(598, 253);
            this.btnIncluir.Name = "btnIncluir";
            this.btnIncluir.Size = new Size(102, 33);
            this.btnIncluir.TabIndex = 4;
            this.btnIncluir.Text = "&Incluir";
            this.btnIncluir.UseVisualStyleBackColor = false;
            this.btnIncluir.Click += new EventHandler(this.btnIncluir_Click_1);
            // 
            // imgBotao
            // 
            this.imgBotao.ImageStream = ((ImageListStreamer)(resources.GetObject("imgBotao.ImageStream")));
            this.imgBotao.TransparentColor = Color.Transparent;
            this.imgBotao.Images.SetKeyName(0, "editar.ico");
            this.imgBotao.Images.SetKeyName(1, "excluir.ico");
            // 
            // frmCadastroGrupoRep
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(22, 22, 22);
            this.ClientSize = new Size(819, 290);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnIncluir);
            this.Controls.Add(this.grbGrupo);
            this.ForeColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmCadastroGrupoRep";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Grupo";
            this.Load += new EventHandler(this.frmCadastroGrupoRep_Load);
            this.KeyUp += new KeyEventHandler(this.frmCadastroGrupoRep_KeyUp);
            this.grbGrupo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGrupo)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
