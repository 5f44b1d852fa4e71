using System;
using System.Drawing;
using System.Windows.Forms;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ferramentas;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmConsultaOperador : Form
    {
        //Variaveis
        private Image _icoExcluir;
        private Image _icoAlterar;

        #region Classes

        //Classe com as Regras de negócios
        private BrimeNo.GerenciadorRep.Bi.Dominio.Operador _operador;
        private BrimeNo.GerenciadorRep.Bi.Entidade.Operador _operadorEnt;
        private Mensagem _mensagem;
        private SortableBindingList<BrimeNo.GerenciadorRep.Bi.Entidade.Operador> _listaOperadores;

        #endregion


        #region Construtores

        public frmConsultaOperador()
        {
            InitializeComponent();

            // Without the equipment flag, the form falls back to the default form icon.
            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                this.Icon = null;
            }
        }

        #endregion


        #region Metodos
        #region públicos

        /// <summary>
        /// Metodo MostrarDialogo: Que Faz as chamadas necessárias para o funcionamento da tela
        /// </summary>
        public void MostrarDialogo()
        {
            // This must run before ShowDialog. ShowDialog raises Load, which queries through
            // _operador and shows errors through _mensagem.
            this.InitializarClass();
            this.ShowDialog();
        }

        /// <summary>
        /// Metodo PreencherLista: Recupera do Banco de Dados lista de Operadores
        /// </summary>
        /// <returns></returns>
        public bool PreencherLista()
        {
            bool sucesso = false;
            try
            {
                // If this throws, _listaOperadores keeps its previous value (null on first load),
                // and the grid binds that.
                _listaOperadores = _operador.PesquisarOperador();
                sucesso = true;
            }
            //Tratamento para AppBrimeNoException
            catch (AppBrimenoException ate)
            {
                //Tratamento da Exceçao com a PoliticaExceceao logando a exceçao "Politica Erro Tratado"
                bool rethrow = Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(ate, "Politica Erro Tratado");

                //Cria a mensagem de erro para ser mustrada na tela
                string mensagemStatus = Properties.Resources.errCONSULTAR;
                // The detail text is taken from Data["mensagem"] on the inner exception, so this
                // path expects an inner exception that carries that key. The policy result is not
                // consulted here; the error is always shown and swallowed.
                string mensagemErro = string.Format(Properties.Resources.errACONTECEU_ERRO, ate.InnerException.Data["mensagem"].ToString(), ate.Message.ToString());
                frmMensagem erro = new frmMensagem();
                this.SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, mensagemErro);
                erro.ShowDialog(_mensagem, this);
            }
            //Tratamento para excessões padrão
            catch (Exception ex)
            {
                // Under "Politica Ui", a rethrow result skips the dialog and "throw;" passes the
                // original exception up with its stack trace intact.
                bool rethrow = Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(ex,
                                                                                                    "Politica Ui");
                //Cria a mensagem de erro
                if (rethrow)
                {
                    throw;
                }

                //Indica a mensagem de erro
                string mensagemStatus = Properties.Resources.errCONSULTAR;
                string mensagemErro = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1,ex.Message.ToString());
                frmMensagem erro = new frmMensagem();
                this.SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, mensagemErro);
                erro.ShowDialog(_mensagem, this);
            }
            // This is false whenever either handler ran. The callers in this form do not check it
            // and go on to bind the grid anyway.
            return sucesso;
        }

        #endregion

        #region privadas

        /// <summary>
        /// Metodo InitializarClass: inicializa as classes utilizadas na tela de operadores
        /// </summary>
        public void InitializarClass()
        {
            //Instancia as Classes que serao utilizadas de bi.entidade e bi.dominio
            _operador = new BrimeNo.GerenciadorRep.Bi.Dominio.Operador();
            // A single entity instance is reused for every selection; SetarAtributos overwrites
            // its fields on each click.
            _operadorEnt = new BrimeNo.GerenciadorRep.Bi.Entidade.Operador();
            _mensagem = new Mensagem();
        }

        /// <summary>
        /// Metodo InitializarIcon: inicializa os Icones do grid de excluir e Alterar
        /// </summary>
        private void InitializarIcon()
        {
            // Index 0 is "editar.ico" and index 1 is "excluir.ico", as set by the designer's
            // SetKeyName calls; changing the list order swaps the buttons.
            _icoAlterar = Icon.FromHandle(((Bitmap)imgBotao.Images[0]).GetHicon()).ToBitmap();
            _icoExcluir = Icon.FromHandle(((Bitmap)imgBotao.Images[1]).GetHicon()).ToBitmap();
        }

        /// <summary>
        /// Metodo AvisarExclusao: mostra na tela a mensagem de aviso da exclusao do operador
        /// </summary>
        private void AvisarExclusao()
        {
            frmMensagem erro = new frmMensagem();
            // The confirmation names the selected user, so SetarAtributos must already have loaded
            // the clicked row.
            string mensagemErro = string.Format(Properties.Resources.msgAVISO_EXCLUR_OPERADOR, _operadorEnt.Usuario);
            this.SetarMensagem(this.Text, mensagemErro, TipoMensagem.Confirmacao, null);
            DialogResult resultado = erro.ShowDialog(_mensagem, this);
            if (resultado.Equals(DialogResult.Yes))
            {
                // Group id 1 is treated as the administrator group. Deletion of an administrator
                // is refused when the count returned here is 1 or less and the grid has more than
                // one row. For example, with 3 rows and a count of 1, the dialog is shown and
                // nothing is deleted. With a single row left, deletion goes ahead. If the count
                // lookup fails it returns 0, so deleting an administrator is refused.
                int qtdAdm = VerificarSeTemOperadorAdministrador(); //Verifica se tem outro operador do grupo Administrador

                //Verifica se o Operador é do Grupo administrador e se só tem um operador administrador cadastro alem dele
                if (_operadorEnt.GrupoOperador.GrupoOperadorId.Equals(1) && qtdAdm <= 1 && dgvOperador.RowCount != 1)
                {
                    mensagemErro = Properties.Resources.msgAVISO_PELO_MENOS_UM_OPERADOR_TEM_PERTENCER_AO_GRUPO_ADMINISTRADOORES;
                    erro = new frmMensagem();
                    this.SetarMensagem(this.Text, mensagemErro, TipoMensagem.Aviso, null);
                    erro.ShowDialog(_mensagem, this);
                }
                else
                {
                    // A false result means the error dialog was already shown, so no success
                    // message appears and the list is not reloaded.
                    if (this.ExcluirOperador())
                    {
                        mensagemErro = Properties.Resources.msgAVISO_EXCLUSAO_REALIZADA;
                        erro = new frmMensagem();
                        this.SetarMensagem(this.Text, mensagemErro, TipoMensagem.Concluido, null);
                        erro.ShowDialog(_mensagem, this);
                        // The list is reloaded before rebinding. The grid and SetarAtributos's
                        // group lookup both read _listaOperadores.
                        this.PreencherLista();
                        this.PreencherGrid();
                    }
                }
            }
        }

        /// <summary>
        /// Metodo AlterarOperador
        /// </summary>
        private void AlterarOperador()
        {
            frmOperador tela = new frmOperador();
            // The edit dialog receives the shared selected entity. The list is reloaded only when
            // it returns OK.
            DialogResult resultado = tela.ShowDialog(TipoBotao.Alterar, _operadorEnt);
            if (resultado == DialogResult.OK)
            {
                this.PreencherLista();
                this.PreencherGrid();
            }
        }

        /// <summary>
        /// Metodo PreencherGrid: Preenche o grid de operadores
        /// </summary>
        public void PreencherGrid()
        {
            try
            {
                // Only the designer columns bound by DataPropertyName are shown. This keeps the
                // image columns at indices 6 and 7.
                dgvOperador.AutoGenerateColumns = false;
                dgvOperador.DataSource = _listaOperadores;
            }
            //Tratamento para AppBrimeNoException
            catch (AppBrimenoException ate)
            {
                //Tratamento da Exceçao com a PoliticaExceceao logando a exceçao "Politica Erro Tratado"
                bool rethrow = Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(ate, "Politica Erro Tratado");

                //Cria a mensagem de erro a ser exibida
                string mensagemStatus = Properties.Resources.errCONSULTAR;
                string mensagemErro = string.Format(Properties.Resources.errACONTECEU_ERRO, ate.InnerException.Data["mensagem"].ToString(), ate.Message.ToString());
                frmMensagem erro = new frmMensagem();
                this.SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, mensagemErro);
                erro.ShowDialog(_mensagem, this);
            }
            //Tratamento para excessões padrão
            catch (Exception ex)
            {
                bool rethrow = Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(ex, "Politica Ui");
                //Cria a mensagem de erro
                if (rethrow)
                {
                    throw;
                }

                string mensagemStatus = Properties.Resources.errCONSULTAR;
                string mensagemErro = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem erro = new frmMensagem();
                this.SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, mensagemErro);
                erro.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Metodo VerificarSeTemOperadorAdministrador: Que verifica se tem mais outro operador do grupo Administrador cadastrado
        /// </summary>
        /// <returns></returns>
        public int VerificarSeTemOperadorAdministrador()
        {
            int qtd = 0;
            try
            {
                // The count is computed by the business layer for the currently selected operator.
                // It stays 0 if a handled error occurs.
                qtd = _operador.TemOperadorAdministrador(_operadorEnt);
            }
            //Tratamento para AppBrimeNoException
            catch (AppBrimenoException ate)
            {
                //Tratamento da Exceçao com a PoliticaExceceao logando a exceçao "Politica Erro Tratado"
                bool rethrow = Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(ate, "Politica Erro Tratado");

                //Cria a mensagem de erro a ser exibida
                string mensagemStatus = Properties.Resources.errCONSULTAR;
                string mensagemErro = string.Format(Properties.Resources.errACONTECEU_ERRO, ate.InnerException.Data["mensagem"].ToString(), ate.Message.ToString());
                frmMensagem erro = new frmMensagem();
                this.SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, mensagemErro);
                erro.ShowDialog(_mensagem, this);
            }
            //Tratamento para excessões padrão
            catch (Exception ex)
            {
                bool rethrow = Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(ex, "Politica Ui");
                //Cria a mensagem de erro
                if (rethrow)
                {
                    throw;
                }

                string mensagemStatus = Properties.Resources.errCONSULTAR;
                string mensagemErro = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem erro = new frmMensagem();
                this.SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, mensagemErro);
                erro.ShowDialog(_mensagem, this);
            }
            return qtd;
        }

        /// <summary>
        /// Metodo SetarAticributos: Seta os atributos da classe com base no item selecionado do grid
        /// </summary>
        /// <param name="linha">Linha selecionada do grid</param>
        public void SetarAtributos(int linha)
        {
            // Designer column order: 0 OperadorId, 1 CPF, 2 Nome, 3 Usuario, 4 NomeGrupo, 5 senha.
            // A DBNull becomes "" for text or 0 for the id, while NomeGrupo and Senha get a single
            // space.
            if (dgvOperador.Rows[linha].Cells[0].Value != DBNull.Value)
            {
                _operadorEnt.Cpf = (string)dgvOperador.Rows[linha].Cells[1].Value;
            }
            else
            {
                _operadorEnt.Cpf = "";
            }

            if (dgvOperador.Rows[linha].Cells[0].Value != DBNull.Value)
            {
                _operadorEnt.OperadorId = (int)dgvOperador.Rows[linha].Cells[0].Value;
            }
            else
            {
                _operadorEnt.OperadorId = 0;
            }

            if (dgvOperador.Rows[linha].Cells[2].Value != DBNull.Value)
            {
                _operadorEnt.Nome = (string)dgvOperador.Rows[linha].Cells[2].Value;
            }
            else
            {
                _operadorEnt.Nome = "";
            }

            if (dgvOperador.Rows[linha].Cells[3].Value != DBNull.Value)
            {
                _operadorEnt.Usuario = (string)dgvOperador.Rows[linha].Cells[3].Value;
            }
            else
            {
                _operadorEnt.Usuario = "";
            }

            if (dgvOperador.Rows[linha].Cells[4].Value != DBNull.Value)
            {
                _operadorEnt.NomeGrupo = (string)dgvOperador.Rows[linha].Cells[4].Value;
            }
            else
            {
                _operadorEnt.NomeGrupo = " ";
            }
            if (dgvOperador.Rows[linha].Cells[5].Value != DBNull.Value)
            {
                _operadorEnt.Senha = (string)dgvOperador.Rows[linha].Cells[5].Value;
            }
            else
            {
                _operadorEnt.Senha = " ";
            }
            // The group id is not a grid column, so it is read from the bound list by OperadorId.
            // _operadorEnt is one reused instance, so if no item matches, it keeps the group id
            // from the previous selection.
            foreach (BrimeNo.GerenciadorRep.Bi.Entidade.Operador operador in _listaOperadores)
            {
                if (_operadorEnt.OperadorId.Equals(operador.OperadorId))
                {
                    _operadorEnt.GrupoOperador.GrupoOperadorId = operador.GrupoOperador.GrupoOperadorId;
                    break;
                }
            }
        }

        /// <summary>
        /// Metodo ExcluirOperador: que Exclui o Opreador no banco de dados
        /// </summary>
        /// <returns>Retorna Verdaedeiro se a exclusao foi concluida </returns>
        private bool ExcluirOperador()
        {
            int qtd = 0;
            try
            {
                qtd = _operador.ExcluirOperador(_operadorEnt);
            }
            //Tratamento para AppBrimeNoException
            catch (AppBrimenoException ate)
            {
                //Tratamento da Exceçao com a PoliticaExceceao logando a exceçao "Politica Erro Tratado"
                bool rethrow = Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(ate, "Politica Erro Tratado");

                //Cria a mensagem de erro
                string mensagemStatus = Properties.Resources.errEXCLUIR;
                string mensagemErro = string.Format(Properties.Resources.errACONTECEU_ERRO, ate.InnerException.Data["mensagem"].ToString(), ate.Message.ToString());
                frmMensagem erro = new frmMensagem();
                this.SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, mensagemErro);
                erro.ShowDialog(_mensagem, this);
            }
            //Tratamento para excessões padrão
            catch (Exception ex)
            {
                bool rethrow = Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(ex, "Politica Ui");
                //Cria a mensagem de erro
                if (rethrow)
                {
                    throw;
                }

                string mensagemStatus = Properties.Resources.errEXCLUIR;
                string mensagemErro = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem erro = new frmMensagem();
                this.SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, mensagemErro);
                erro.ShowDialog(_mensagem, this);
            }
            // Any positive result counts as deleted. qtd stays 0 when nothing came back or a
            // handled error occurred.
            if(qtd > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Metodo SetarMensagem: chama o metodo na outra tela através da instancia mensagem, que irá
        /// receber o titulo, a mensagem na tela, o tipo de mensagem e os detalhes de erro 
        /// </summary>
        /// <param name="titulo">Titulo da Mensagem</param>
        /// <param name="mensagemStatus">Mensagem a ser exibida</param>
        /// <param name="tipoMensagem">Tipo de Mensagem</param>
        /// <param name="detalheErro">Detalhes de erro caso for ocorrer algum erro</param>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            // _mensagem is one shared instance, so each dialog shows whatever was set last. It is
            // set immediately before every ShowDialog.
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        #endregion
        #endregion

        #region Eventos
        /// <summary>
        /// Evento btnIncluir_Click: chama a tela de operador para cadastrar o operador
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIncluir_Click(object sender, EventArgs e)
        {
            frmOperador tela = new frmOperador();
            // A null entity opens the dialog for a new operator.
            DialogResult resultado = tela.ShowDialog(TipoBotao.Inserir, null);
            if (resultado == DialogResult.OK)
            {
                this.PreencherLista();
                this.PreencherGrid();
            }
        }

        /// <summary>
        /// Evento btnSair_Click: fecha a tela de operador
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Evento frmConsultaOperador_Load: chama o meto preencher lista e preencher grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmConsultaOperador_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this, null, null, 0);
            this.PreencherLista();
            // CellFormatting puts these icons into columns 6 and 7, so they must exist before rows
            // are bound and painted.
            this.InitializarIcon();
            this.PreencherGrid();

            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                // The icon is cleared again here, after the layout is restored, with the same flag
                // test as in the constructor.
                this.Icon = null;
            }
        }

        /// <summary>
        /// Evento dgvOperador_CellClick: Mostra o botao excluir e alterar no grid e chama o evento de acordo com o cell
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvOperador_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on headers (index -1) are ignored. Attributes are set before edit or delete
            // because both act on _operadorEnt, not on the row index.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                SetarAtributos(e.RowIndex);
            }
            // Column 6 is the edit image column (Column1) and column 7 is the delete image column
            // (Column2). These indices must follow the designer's column order.
            if (e.ColumnIndex == 6 && e.RowIndex >= 0)
            {
                AlterarOperador();
            }
            if (e.ColumnIndex == 7 && e.RowIndex >= 0)
            {
                AvisarExclusao();
            }
        }

        /// <summary>
        /// Envento btnCancelar_Click: fecha a tela de operadores
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Evento dgvOperador_CellFormatting: passa os icones para a grid que será usado nos botoes de excluir e alterar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvOperador_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The image columns have no DataPropertyName, so their values and tooltips are set on
            // every formatting pass.
            dgvOperador.Rows[e.RowIndex].Cells[6].Value = _icoAlterar;
            dgvOperador.Rows[e.RowIndex].Cells[7].Value = _icoExcluir;
            dgvOperador.Rows[e.RowIndex].Cells[6].ToolTipText = Properties.Resources.msgGRID_ALTERAR;
            dgvOperador.Rows[e.RowIndex].Cells[7].ToolTipText = Properties.Resources.msgGRID_EXCLUIR;
        }

        /// <summary>
        /// Evento dgvOperador_CellMouseMove: seta o cursor caso este em cima do botao de excluir ou alterar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvOperador_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The hand cursor appears only over the edit and delete cells. Headers and other cells
            // reset it to default.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                if (e.ColumnIndex == 6 || e.ColumnIndex == 7)
                {
                    this.Cursor = Cursors.Hand;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Evento frmConsultaOperador_KeyUp: para mostrar o Help da tela
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmConsultaOperador_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so F1 reaches the form even while the grid has focus.
            if (e.KeyCode == Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }

        /// <summary>
        /// Evento dgvOperador_CellContentClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvOperador_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        #endregion

    }
}
