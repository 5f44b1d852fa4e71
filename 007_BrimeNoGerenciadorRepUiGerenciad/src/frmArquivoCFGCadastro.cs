/*
 * Links a CFG file to one REP. ShowDialog(rep) stores the REP and creates the shared message
 * object, then Load fetches any CFG record already stored for that REP's id and shows its company
 * name. The browse button opens a .cfg picker, and SetarCampos reads the chosen file into the
 * entity as hex, derives the company name and copies the REP id and 10-digit flag. The action
 * button repeats SetarCampos, validates with ChecarCampos, then inserts when the loaded record has
 * ID 0 or updates otherwise. Only a save that reports affected rows closes the dialog with OK.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Bi.Controller;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ferramentas;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using RepBase = BrimeNo.GerenciadorRep.Bi.Entidade.RepBase;
using ArquivoBilhete = BrimeNo.GerenciadorRep.Bi.Entidade.ArquivoBilhete;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmArquivoCFGCadastro : Form
    {
        //________________________________________________________________________________

        #region Variaveis
        #region Objetos de apoio

        // entidades        
        private ArquivoCFGEntity _arquivoCFGEnt = new ArquivoCFGEntity();
        
        // business intelligence
        private ArquivoCFGBI _arquivoCFGBI = new ArquivoCFGBI();
        
        // classes
        private RepBase _rep = new RepBase();
        /// <summary>
        /// Created in InicializarClasses, which only ShowDialog(RepBase) calls. Every SetarMensagem
        /// call writes into it before a frmMensagem displays it, so the form has to be opened
        /// through that overload.
        /// </summary>
        private Mensagem _mensagem;

        // variaveis
        private string _caminhoArquivoCFG = String.Empty;
        /// <summary>
        /// Stays at the default DialogResult.None unless an insert or update reports affected rows,
        /// so Cancel or closing the window makes ShowDialog(RepBase) return None.
        /// </summary>
        private DialogResult _result;
        
        #endregion Objetos de apoio

        #endregion Variaveis

        //________________________________________________________________________________

        #region Metodos
       
        public frmArquivoCFGCadastro()
        {
            // The designer controls must exist before the icon is changed below.
            InitializeComponent();

            // When the registry flag EQUIPAMENTO_BRIMENO is false, the window icon set by the
            // designer is removed.
            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                this.Icon = null;
            }
        }

        #region InicializarClasses

        private void InicializarClasses()
        {
            _mensagem = new Mensagem();
        }
        #endregion InicializarClasses

        //________________________________________________________________________________

        #region ShowDialog

        /// <summary>
        /// Exibe o formulário para o rep informado
        /// </summary>
        /// <param name="rep"></param>
        public DialogResult ShowDialog(RepBase rep)
        {
            InicializarClasses();
            // Load fires inside the ShowDialog call below and reads _rep.RepId, so the REP has to
            // be assigned first.
            _rep = rep;
            lblRepVal.Text = _rep.Desc;

            this.ShowDialog();
            
            // Reached after the modal loop ends; _result holds OK only if InserirArquivo or
            // AtualizarArquivo succeeded.
            return _result;
        }
        #endregion ShowDialog

        //________________________________________________________________________________

        #region TratarTipoEvento

        /// <summary>
        /// Trata o tipo de evento do botão inclusão
        /// </summary>
        /// <param name="evento"></param>
        private void TratarTipoEvento(TipoBotao evento, ArquivoBilhete arquivoEnt)
        {
            // Consultar hides the action button so the dialog only displays data. Alterar relabels
            // the button and then calls PreencherCampos. Excluir and any other value keep the
            // designer caption "&Associar".
            switch (evento)
            {
                case TipoBotao.Inserir:
                    {
                        btnEvento.Text = Resources.btnINCLUIR;

                        break;
                    }
                case TipoBotao.Consultar:
                    {
                        btnEvento.Visible = false;

                        break;
                    }
                case TipoBotao.Alterar:
                    {
                        btnEvento.Text = Resources.btnALTERAR;
                        PreencherCampos();
                        break;
                    }
                case TipoBotao.Excluir:
                default:
                    {
                        break;
                    }
            }
        }
        #endregion TratarTipoEvento

        //________________________________________________________________________________

        #region PreencherCampos

        /// <summary>
        /// Preenche os dados do objeto selecionado
        /// </summary>
        private void PreencherCampos()
        {  
        }
        #endregion PreencherCampos

        //________________________________________________________________________________

        #region Checar campos

        private bool ChecarCampos()
        {
            // Both strings are trimmed, so a CFG or company name made only of spaces fails the
            // check. A RepId of 0 fails as well, which stays the case when SetarCampos returned
            // before copying the REP id into a record that had none.
            if (_arquivoCFGEnt.CFG.Trim() == string.Empty || _arquivoCFGEnt.NomeEmpresa.Trim() == string.Empty ||
                _arquivoCFGEnt.RepId == 0)
            {
                return false;
            }

            return true;
        }
        #endregion


        //________________________________________________________________________________

        #region Inserir Arquivo

        /// <summary>
        /// Insere o arquivo CFG
        /// </summary>
        /// 
        private void InserirArquivo()
        {
            int linhasAfetadas = 0;
            try
            {
               // The return value is taken as the count of affected rows; 0 leaves the form open
               // and shows no message.
               linhasAfetadas =_arquivoCFGBI.InserirArquivoCFG(_arquivoCFGEnt);

                if (linhasAfetadas > 0)
                {
                    string msgAviso = Resources.msgAVISO_INCLUSAO_REALIZADA;
                    frmMensagem frmMsg = new frmMensagem();

                    // Fills the shared _mensagem before frmMensagem shows it; the detail is null
                    // for a success notice.
                    SetarMensagem(Text, msgAviso, TipoMensagem.Concluido, null);
                    frmMsg.ShowDialog(_mensagem, this);

                    // Set before Close so that ShowDialog(RepBase) returns OK.
                    _result = DialogResult.OK;

                    Close();
                }

            }
            catch (AppBrimenoException app)
            {
                // The policy result is ignored for this exception type: the error is always shown
                // and the form stays open for another try.
                ExceptionPolicy.HandleException(app, "Politica Erro Tratado");

                string errGravar = Resources.errGRAVAR;
                // The format reads InnerException.Data["mensagem"], so this path relies on the
                // business layer wrapping an inner exception that carries that entry.
                string errAconteceuErro = String.Format(Resources.errACONTECEU_ERRO, app.InnerException.Data["mensagem"].ToString(), app.Message.ToString());

                frmMensagem frmMsg = new frmMensagem();
                SetarMensagem(Text, errGravar, TipoMensagem.Erro, errAconteceuErro);
                frmMsg.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                // Any other exception goes to the "Politica Ui" policy. When the policy asks for a
                // rethrow, the bare throw keeps the original stack trace and no message is shown
                // here.
                bool reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");

                if (reThrow)
                    throw;

                string errGravar = Resources.errGRAVAR;
                string errAconteceuErro = String.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());

                frmMensagem frmMsg = new frmMensagem();
                SetarMensagem(Text, errGravar, TipoMensagem.Erro, errAconteceuErro);
                frmMsg.ShowDialog(_mensagem, this);
            }
        }

        #endregion

        //________________________________________________________________________________

        #region Atualizar Arquivo

        /// <summary>
        /// Atualiza o arquivo
        /// </summary>
        /// 
        private void AtualizarArquivo()
        {
            int linhasAfetadas = 0;
            try
            {
                // Same flow as InserirArquivo, reached when the record loaded for this REP has a
                // non-zero ID; only the success text differs.
                linhasAfetadas = _arquivoCFGBI.AtualizarArquivoCFG(_arquivoCFGEnt);

                if (linhasAfetadas > 0)
                {
                    string msgAviso = Resources.msgAVISO_GRAVACAO_REALIZA_COM_SUCESSO;
                    frmMensagem frmMsg = new frmMensagem();

                    SetarMensagem(Text, msgAviso, TipoMensagem.Concluido, null);
                    frmMsg.ShowDialog(_mensagem, this);

                    _result = DialogResult.OK;

                    Close();
                }
            }
            catch (AppBrimenoException app)
            {
                ExceptionPolicy.HandleException(app, "Politica Erro Tratado");

                string errGravar = Resources.errGRAVAR;
                string errAconteceuErro = String.Format(Resources.errACONTECEU_ERRO, app.InnerException.Data["mensagem"].ToString(), app.Message.ToString());

                frmMensagem frmMsg = new frmMensagem();
                SetarMensagem(Text, errGravar, TipoMensagem.Erro, errAconteceuErro);
                frmMsg.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");

                if (reThrow)
                    throw;

                string errGravar = Resources.errGRAVAR;
                string errAconteceuErro = String.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());

                frmMensagem frmMsg = new frmMensagem();
                SetarMensagem(Text, errGravar, TipoMensagem.Erro, errAconteceuErro);
                frmMsg.ShowDialog(_mensagem, this);
            }
        }

        #endregion
        
        //________________________________________________________________________________

        #region ManipularArquivo
        
        /// <summary>
        /// Seleciona o arquivo CFG
        /// </summary>
        public bool ManipularArquivo()
        {               
                                   
            try
            {
                // The picker filters *.cfg and has CheckPathExists off. Anything other than OK,
                // such as Cancel, returns false and keeps the previous path.
                DialogResult dr = ofDialog.ShowDialog();

                if (dr != DialogResult.OK)
                {
                    return false;
                }

                // The stored path is read again by every later SetarCampos call, including the one
                // made by the action button.
                _caminhoArquivoCFG = ofDialog.FileName;                                            
            }
            catch (AppBrimenoException app)
            {
                // On a handled error the user sees the message, and the false return makes
                // btnProcurarLocal_Click skip SetarCampos.
                ExceptionPolicy.HandleException(app, "Politica Erro Tratado");

                string errArquivo = Resources.errARQUIVO;
                string errAconteceuErro = String.Format(Resources.errACONTECEU_ERRO, app.InnerException.Data["mensagem"].ToString(), app.Message.ToString());

                frmMensagem frmMsg = new frmMensagem();
                SetarMensagem(Text, errArquivo, TipoMensagem.Erro, errAconteceuErro);
                frmMsg.ShowDialog(_mensagem, this);

                return false;
            }
            catch (Exception ex)
            {
                bool reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");

                if (reThrow)
                    throw;

                string errArquivo = Resources.errARQUIVO;
                string errAconteceuErro = String.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());

                frmMensagem frmMsg = new frmMensagem();
                SetarMensagem(Text, errArquivo, TipoMensagem.Erro, errAconteceuErro);
                frmMsg.ShowDialog(_mensagem, this);

                return false;
            }

            return true;
        }
        #endregion ManipularArquivo

        //________________________________________________________________________________

        #region SetarMensagem
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            // All four fields are overwritten on each call, so no text or detail from an earlier
            // message carries into the next dialog.
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        #endregion SetarMensagem

        //________________________________________________________________________________

        #region SetarCampos

        /// <summary>
        /// Copia os dados de tela para a entidade
        /// </summary>
        private void SetarCampos()
        {
             //validando o nome do arquivo
            if ((_caminhoArquivoCFG != String.Empty) || (_arquivoCFGEnt.CFG != string.Empty))
            {
                if (_caminhoArquivoCFG != string.Empty)
                {
                    // The file is converted to hex on every call while a path is set, so the
                    // entity follows the file's current contents. With no path chosen, the CFG
                    // loaded from the database is reused.
                    _arquivoCFGEnt.CFG = PadraoTLM.GetCFGHex(_caminhoArquivoCFG);
                }
               

               // A null or empty hex shows the warning and returns before the REP id and the
               // 10-digit flag are copied.
               if ((_arquivoCFGEnt.CFG != null) && (_arquivoCFGEnt.CFG != String.Empty))
               {
                   // The company name is derived from the hex content, not entered by the user.
                   _arquivoCFGEnt.NomeEmpresa = PadraoTLM.GetNomeEmpresa(_arquivoCFGEnt.CFG);
               }
               else
               {
                   string msgAviso = Resources.msgAVISO_O_CAMINHO_DO_ARQ_DEVE_SER_INFORMADO;
                   frmMensagem frmMsg = new frmMensagem();

                   SetarMensagem(Text, msgAviso, TipoMensagem.Aviso, null);
                   frmMsg.ShowDialog(_mensagem, this);

                   return;
               }

               _arquivoCFGEnt.RepId = _rep.RepId;
               
               // The radio buttons are hidden, so the user cannot change them. The flag set in
               // Load is written back unchanged, with 14 digits (false) as the designer default.
               if (rdb10Digitos.Checked)
               {
                   _arquivoCFGEnt.Tlm10Digitos = true;
               }
               else
               {
                   _arquivoCFGEnt.Tlm10Digitos = false;
               }
               
            }            
            else
            {
                // Reached when no file was chosen and no CFG was loaded for this REP, for example
                // Associar clicked on a REP with no stored record before browsing. The warning is
                // shown, ChecarCampos then fails, and nothing is saved.
                string msgAviso = Resources.msgAVISO_O_CAMINHO_DO_ARQ_DEVE_SER_INFORMADO;
                frmMensagem frmMsgAviso = new frmMensagem();

                SetarMensagem(Text, msgAviso, TipoMensagem.Aviso, null);
                frmMsgAviso.ShowDialog(_mensagem, this);
            }        
        }

        #endregion SetarCampos

        #region Form Events

        private void frmArquivoCFGCadastro_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this);
            // Replaces the entity with the stored record for the REP. An ID of 0 means none
            // exists, which later sends btnEvento_Click down the insert path.
            _arquivoCFGEnt = _arquivoCFGBI.PesquisarArquivoCFGPorRepID(_rep.RepId);

            if(_arquivoCFGEnt.ID != 0)
            {
                lblEmpresa.Text = _arquivoCFGEnt.NomeEmpresa;              
            }
            else
            {
                lblEmpresa.Text = string.Empty;
            }

            // Keeps the hidden radio buttons in step with the stored flag so SetarCampos can copy
            // it back.
            if (_arquivoCFGEnt.Tlm10Digitos)
            {
                rdb10Digitos.Checked = true;
            }
            else
            {
                rdb14Digitos.Checked = true;
            }

        }

        private void frmArquivoCFGCadastro_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is on in the designer, so F1 reaches the form even when a child control
            // has focus.
            if (e.KeyCode == Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }

        /// <summary>
        /// Seleciona o arquivo CFG e exibe o nome da empresa
        /// </summary>
        private void btnProcurarLocal_Click(object sender, EventArgs e)
        {
                    
            // Cleared first, so a cancelled or failed browse leaves the label blank.
            lblEmpresa.Text = String.Empty;

            try
            {
                // SetarCampos runs only after a file was picked.
                if (ManipularArquivo())
                {
                    SetarCampos();

                    // NomeEmpresa can still hold the value from Load when SetarCampos returned
                    // early, and in that case that name is shown.
                    if (_arquivoCFGEnt.NomeEmpresa != string.Empty)
                    {
                        lblEmpresa.Text = _arquivoCFGEnt.NomeEmpresa;
                    }
                }
            }
            catch
            {
                // Any exception lands here, including one rethrown by the policy in
                // ManipularArquivo or one thrown while reading the file. The path is cleared so
                // the next SetarCampos does not read the same file again.
                _caminhoArquivoCFG = String.Empty;
                string msgErr = Resources.msgERRO_CARREGAR_ARQUIVO_CFG;
                frmMensagem frmMsgErro = new frmMensagem();

                SetarMensagem(Text, msgErr, TipoMensagem.Aviso, null);
                frmMsgErro.ShowDialog(_mensagem, this);

                return;
            }
        }

        #endregion Form Events

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Closes without touching _result, so ShowDialog(RepBase) returns None.
            Close();
        }

        private void btnEvento_Click(object sender, EventArgs e)
        {
            // Runs again so a chosen file is re-read and the REP id copied before validation. A
            // warning from SetarCampos does not stop this method; ChecarCampos is what blocks the
            // save.
            SetarCampos();

            if (ChecarCampos())
            {
                // The ID comes from the lookup in Load: 0 inserts a new record, any other value
                // updates the existing one.
                if (_arquivoCFGEnt.ID == 0)
                {
                    InserirArquivo();
                }
                else
                {
                    AtualizarArquivo();
                }
            }
        }
        #endregion Metodos
    }
}
