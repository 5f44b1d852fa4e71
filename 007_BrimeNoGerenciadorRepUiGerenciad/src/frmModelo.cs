using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Bi.Dominio;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    /// <summary>
    /// Formulário para selecionar o modelo do frmRep.
    /// </summary>
    public partial class frmModelo : Form
    {
        #region Atributos

        /// <summary>
        /// Lista que guarda todos os tipos de terminais cadastrados.
        /// </summary>
        List<BrimeNo.GerenciadorRep.Bi.Entidade.TipoTerminal> _listaTipoTerminal;

        /// <summary>
        /// Objeto usado para mostrar mensagens pop up
        /// </summary>
        Mensagem _mensagem;

        /// <summary>
        /// Usada para conter o cadastro do REP em questão.
        /// </summary>
        BrimeNo.GerenciadorRep.Bi.Entidade.RepBase _repEnt;

        /// <summary>
        /// Usada para recuperar as informações do Modelo do REP em questão.
        /// </summary>
        BrimeNo.GerenciadorRep.Bi.Dominio.RepBase _rep;

        /// <summary>
        /// Guarda o status do form modal
        /// </summary>
        private DialogResult _result;

        /// <summary>
        /// Guarda o estado da identificação automática, quando true, tenta se comunicar com os terminais
        /// </summary>
        private bool _identificacaoAutomatica;

        /// <summary>
        /// Objeto do tipo _configComunicacao, usado para identificar o terminal na rede
        /// </summary>
        GerenciadorConfigComunicacao _configComunicacao;

        /// <summary>
        /// Guarda a mensagem de erro se a identificação do terminal falhar
        /// </summary>
        private string _msgErro;

        /// <summary>
        /// Guarda o ip antes de ser modificado para identificar os terminais
        /// </summary>
        private string _ipOriginal;

        /// <summary>
        /// Guarda a chave de comunicação antes de ser modificada para idenfificar os terminais
        /// </summary>
        private string _chaveComunicacaoOriginal;

        /// <summary>
        /// Referência ao Frm Principal
        /// </summary>
        frmMain _frmMain;

        /// <summary>
        /// Serve para identificar quantos pings realizaram uma determinação quantidade para o testat comunicação.
        /// </summary>
        int _pingsSent;

        /// <summary>
        /// Esse atributo é util setar true qdo, forem alteradas alguma informação de configuração (Local, SenhaComunic, ...), e verdadeiro
        /// existe alguma informação de configuração, então deve-se avisar o usuário para atualizar o terminal com esssas informações através do menu.
        /// </summary>
        private bool _mudouConfig;

        /// <summary>
        /// Evento passado ao ping assíncrono e sinalizado quando o ping é cancelado ou falha.
        /// </summary>
        private AutoResetEvent resetEvent = new AutoResetEvent(false);

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor padrõa da tela de Modelos
        /// </summary>
        public frmModelo()
        {
            InitializeComponent();
        }
        #endregion

        #region Metodos
        /// <summary>
        /// Método que carrega as informações relacionadas ao terminal selecionado no frmMAIN.
        /// E mostra como modal as informações relacionadas aos terminais de rede.
        /// </summary>
        /// <param name="repEnt"></param>
        /// <param name="rep"></param>
        /// <param name="frmMain"></param>
        /// <returns></returns>
        public DialogResult ShowDialog(BrimeNo.GerenciadorRep.Bi.Entidade.RepBase repEnt, BrimeNo.GerenciadorRep.Bi.Dominio.RepBase rep, frmMain frmMain)
        {
            // The three references are stored first because every step below reads them through
            // the fields.
            this._repEnt = repEnt;
            this._rep = rep;
            this._frmMain = frmMain;

            // This must run before PreencherCombo, because the error handlers there show messages
            // through _mensagem.
            InicializarClasses();
            PreencherCombo();
            // The image and the bio field follow _rep.TipoTerminalId, while the combo selection
            // follows _repEnt.TerminalId.
            CarregarImagemTerminal(_rep.TipoTerminalId);
            // MostrarConfiguracoes clears _mudouConfig, so loading the stored values never counts
            // as a change.
            MostrarConfiguracoes();
            MostrarSenhaBio(_rep.TipoTerminalId);

            txtIP.Text = _repEnt.Ip;
            // The IP is kept as _rep had it before any test, so a failed test can hand it back to
            // the main screen.
            _ipOriginal = _rep.IpAddress;
            txtChaveComunicacao.Text = _repEnt.ChaveComunicacao;

            // mostra janela modal
            this.ShowDialog();
            // _result stays DialogResult.None unless btnAlterar_Click or a confirmed close after
            // automatic identification sets it to OK. The value returned by the base ShowDialog is
            // not used.
            return _result;
        }

        /// <summary>
        /// Metodo genérico e padrão para instancia todos os Itens que são necessários utilizar na página inteira.
        /// </summary>
        public void InicializarClasses()
        {
            // instanciando objeto
            _mensagem = new Mensagem();

            // inicializa para falso, mais adiante se um dos campos Senha1, Senha2, etc forem atualizados muda para verdadeiro.
            this._mudouConfig = false;
        }

        /// <summary>
        /// método que preenche a combobox de modelos
        /// </summary>
        public void PreencherCombo()
        {
            try
            {
                // limpa os itens
                cboModelo.Items.Clear();

                // Model with TerminalId 5 is the "not selected" entry. It is always placed at
                // index 0, and the other models follow in the order the query returns them.
                BrimeNo.GerenciadorRep.Bi.Dominio.TipoTerminal tipoTerminal = new BrimeNo.GerenciadorRep.Bi.Dominio.TipoTerminal();

                // recupera a consulta
                _listaTipoTerminal = tipoTerminal.PesquisarDescricaoTipoTerminal(CommandType.Text);

                // Itera a lista
                // Coloca "Selecione" caso o terminal não exista
                foreach (BrimeNo.GerenciadorRep.Bi.Entidade.TipoTerminal item in this._listaTipoTerminal)
                {
                    // Selection below treats each model's combo index as equal to its TerminalId,
                    // with index 0 as the placeholder. ChecarCombo, ValidarConfiguracoes and
                    // MostrarTerminal rely on the same rule.
                    if (item.TerminalId == 5)
                    {
                        // This overwrites Descricao on the entity inside _listaTipoTerminal, so
                        // the list itself keeps the placeholder text afterwards.
                        item.Descricao = Properties.Resources.msgSELECIONAR;
                        cboModelo.Items.Add(item);
                    }
                }

                // Itera a lista
                foreach (BrimeNo.GerenciadorRep.Bi.Entidade.TipoTerminal item in this._listaTipoTerminal)
                {
                    //Adiciona todos os outro terminais, menos o Terminal número 5
                    if (item.TerminalId != 5)
                        cboModelo.Items.Add(item);
                }

                // se terminal for id5 mostra "Selecione"
                // se for qualquer outro, seleciona o atual
                if (this._repEnt.TerminalId == 5)
                    this.cboModelo.SelectedIndex = 0;
                else
                    this.cboModelo.SelectedIndex = _repEnt.TerminalId;
            }
            catch (AppBrimenoException ex)
            {
                // The error is shown and the method goes on whatever this policy returns. The
                // message text expects an inner exception whose Data has a "mensagem" entry.
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string titulo = Properties.Resources.errCONSULTAR;
                string problema = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, problema);
                frm.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                // The "Politica Ui" policy decides whether to rethrow. When it does not, the error
                // is shown and execution continues with the form open.
                bool relancaExcecao = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (relancaExcecao)
                    throw;
                else
                {
                    string titulo = Properties.Resources.errCONSULTAR;
                    string problema = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                    frmMensagem frm = new frmMensagem();
                    SetarMensagem(this.Text, titulo, TipoMensagem.Erro, problema);
                    frm.ShowDialog(_mensagem, this);
                }
            }
        }

        /// <summary>
        /// Carrega a imagem do Terminal.
        /// </summary>
        /// <param name="tipoTerminalId"></param>
        private void CarregarImagemTerminal(int tipoTerminalId)
        {
            // TerminalId 5 means no model chosen. In that case the generic products picture is
            // shown instead of a terminal image.
            if (tipoTerminalId != 5)
            {
                Interface.RecuperarImagemTerminal(tipoTerminalId, this.picTerminal);
                this.picTerminalNaoSelecionado.Visible = false; // esconde picturebox quando o terminal foi selecionado
            }
            else
            {
                this.picTerminal.Image = null;
                Interface.RecuperarImagemProdutos(5, this.picTerminalNaoSelecionado); // carrega a imagem de bomvindo rep
                this.picTerminalNaoSelecionado.Visible = true; // mostra picturebox caso o terminal nao for selecionado
            }
        }

        /// <summary>
        /// Atualiza o Tipo de Terminal no banco de dados e retorna se foi atualizado.
        /// </summary>
        /// <returns></returns>
        private bool AtualizarTipoTerminal()
        {
            int linhasAfetadas = 0;
            bool retorno = false;
            // This is only reached after ChecarCombo, so SelectedItem is a real model and not the
            // placeholder.
            BrimeNo.GerenciadorRep.Bi.Entidade.TipoTerminal tipoTerminalEnt = (BrimeNo.GerenciadorRep.Bi.Entidade.TipoTerminal) cboModelo.SelectedItem;

            // atualiza terminalId na entidade
            _repEnt.TerminalId = tipoTerminalEnt.TerminalId;

            //atualiza Tipo do Terminal
            try
            {
                // _repEnt.TerminalId was changed above, so the entity keeps the new id even if
                // this update throws or affects no rows.
                linhasAfetadas = _rep.TipoTerminal.AtualizarTipoTerminal(_repEnt, CommandType.Text);
                // Only a positive row count counts as success. With zero rows, btnAlterar_Click
                // stops before the IP is saved.
                if (linhasAfetadas > 0)
                    retorno = true;
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string titulo = Properties.Resources.errALTERAR;
                string problema = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString() , ex.Message.ToString() );
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, problema);
                frm.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool relancaExcecao = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (relancaExcecao)
                    throw;
                else
                {
                    string titulo = Properties.Resources.errALTERAR;
                    string problema = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                    frmMensagem frm = new frmMensagem();
                    SetarMensagem(this.Text, titulo, TipoMensagem.Erro, problema);
                    frm.ShowDialog(_mensagem, this);
                }
            }
            return retorno;
        }

        /// <summary>
        /// Atualiza o Ip Address do Terminal.
        /// </summary>
        /// <returns></returns>
        private bool AtualizarIPTerminal()
        {
            bool retorno = false;
            try
            {
                // atualiza IP na entidade
                _repEnt.Ip = FormatarIpAddressSemZero(txtIP.Text);

                // quebra conexão apenas se estiver conectado
                if (_rep != null && _rep.ClienteSocket.Conectado)
                    _rep.ClienteSocket.Desconectar();

                // Success here means only that no exception was thrown; the row count is not
                // checked.
                _rep.AtualizarIP(_repEnt, CommandType.Text);
                retorno = true;
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string titulo = Properties.Resources.errALTERAR;
                string problema = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString() );
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, problema);
                frm.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool relancaExcecao = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (relancaExcecao)
                    throw;
                else
                {
                    string titulo = Properties.Resources.errALTERAR;
                    string problema = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                    frmMensagem frm = new frmMensagem();
                    SetarMensagem(this.Text, titulo, TipoMensagem.Erro, problema);
                    frm.ShowDialog(_mensagem, this);
                }
            }
            return retorno;
        }

        /// <summary>
        /// Atualiza o ChaveComunicacao do Terminal.
        /// </summary>
        /// <returns></returns>
        private bool AtualizarChaveComunicacao()
        {
            bool retorno = false;
            try
            {
                // atualiza chave de comunicacao na entidade
                _repEnt.ChaveComunicacao = txtChaveComunicacao.Text;

                // The key is saved exactly as typed, without trimming. Surrounding spaces are
                // ignored only by the length check.
                _rep.AtualizarChaveComunicacao(_repEnt, CommandType.Text);
                retorno = true;
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string titulo = Properties.Resources.errALTERAR;
                string problema = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString() );
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, problema);
                frm.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool relancaExcecao = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (relancaExcecao)
                    throw;
                else
                {
                    string titulo = Properties.Resources.errALTERAR;
                    string problema = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                    frmMensagem frm = new frmMensagem();
                    SetarMensagem(this.Text, titulo, TipoMensagem.Erro, problema);
                    frm.ShowDialog(_mensagem, this);
                }
            }
            return retorno;
        }

        /// <summary>
        /// Método para passar informaçoes através de uma instância do objeto _mensagem
        /// </summary>
        /// <param name="titulo"></param>
        /// <param name="mensagemStatus"></param>
        /// <param name="tipoMensagem"></param>
        /// <param name="detalheErro"></param>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            // The single _mensagem instance is overwritten on every call. Warnings pass null as
            // the error detail.
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        /// <summary>
        /// Valida o ip address do Terminal.
        /// Necessário chamar FormatarIpAddressSemZero antes de chamar este método, pois temos que evitar valores como "192.168.1.05"
        /// E eliminar valores como "  255.255.255.0"
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        private bool ValidarIpAddress(string ip)
        {
            bool retorno = false;

            try
            {
                ip = FormatarIpAddressSemZero(ip);
                IPAddress.Parse(ip);

                // caso o IP seja "0.0.0.6", ele logo a cima vai validar, por isso há essa verificacao. Ip deve ter 4 numeros.
                string[] partesIp = ip.Split('.');
                if (partesIp.Length != 4)
                    retorno = false;
                else
                    retorno = true;
            }
            catch (Exception)
            {
                return retorno = false;
            }
            return retorno;
        }

        /// <summary>
        /// Formata o ip address do Terminal para ter um padrão igual ao IpAddress.IpToBytes
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        private string FormatarIpAddress(string ip)
        {
            string ipRetorno = "";
            string[] partesIp;
            int cont;
            string[] ipFormatado = new string[4];
            string temp;

            partesIp = ip.Split('.');
            cont = 0;
            ipFormatado = new string[partesIp.Length];

            foreach (string parte in partesIp)
            {
                temp = parte;
                switch (temp.Length)
                {
                    case 1:
                        ipFormatado[cont] = new string(' ', 2) + temp;
                        break;
                    case 2:
                        ipFormatado[cont] = new string(' ', 1) + temp;
                        break;
                    default:
                        ipFormatado[cont] = temp;
                        break;
                }
                cont++;
            }

            ipRetorno = ipFormatado[0] + "." + ipFormatado[1] + "." + ipFormatado[2] + "." + ipFormatado[3];
            return ipRetorno;
        }

        /// <summary>
        /// Formata o IpAddress removendo espaços e zeros à esquerda de cada parte.
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        private string FormatarIpAddressSemZero(string ip)
        {
            string ipRetorno = "";
            string[] partesIp;
            int cont;
            string[] ipFormatado;
            string temp;
            // Spaces anywhere are removed before splitting, so "192. 168.1.1" is accepted.
            ip = ip.Replace(" ", string.Empty);
            partesIp = ip.Split('.');
            cont = 0;
            ipFormatado = new string[partesIp.Length];

            foreach (string parte in partesIp)
            {
                temp = parte;
                // short.Parse drops leading zeros ("007" becomes "7"). It throws FormatException
                // on an empty part and OverflowException above 32767. Callers reach this only
                // inside a try or after ValidarIpAddress.
                ipFormatado[cont] = short.Parse(temp).ToString();
                cont++;
            }
            // The output always has exactly four parts. Fewer input parts throw
            // IndexOutOfRangeException here.
            ipRetorno = ipFormatado[0] + "." + ipFormatado[1] + "." + ipFormatado[2] + "." + ipFormatado[3];
            return ipRetorno;
        }

        /// <summary>
        /// Chaes a validade do campo chave de comunicacao
        /// </summary>
        /// <returns></returns>
        private bool ValidarChaveComunicacao()
        {
            // At least 16 characters must remain after trimming; there is no upper bound here.
            // "ABCDEFGH12345678" passes, while a 15-character key fails even with padding spaces.
            if (txtChaveComunicacao.Text.Trim().Length < 16)
                return false;

            return true;
        }

        /// <summary>
        /// Valida se Local, SenhaBio, SenhaComunic e SenhaRelogio estão digitados apropriadamente.
        /// </summary>
        /// <returns></returns>
        private bool ValidarConfiguracoes()
        {
            if (txtLocal.Text.Trim() == string.Empty)
            {
                // preenchido campo numérico obrigatório
                string titulo = Properties.Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_LOCAL;
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Aviso, null);
                frm.ShowDialog(_mensagem, this);
                txtLocal.Focus();
                return false;
            }

            if (txtSenhaComunic.Text.Trim() == "")
            {
                // preenchido campo numérico obrigatório
                string titulo = Properties.Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_SENHA_COMUNIC;
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Aviso, null);
                frm.ShowDialog(_mensagem, this);
                txtSenhaComunic.Focus();
                return false;
            }

            if (txtSenhaRelogio.Text.Trim() == "")
            {
                // preenchido campo numérico obrigatório
                string titulo = Properties.Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_SENHA_RELOGIO;
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Aviso, null);
                frm.ShowDialog(_mensagem, this);
                txtSenhaRelogio.Focus();
                return false;
            }

            // se tipo de terminal for do tipo barras
            if ( cboModelo.SelectedIndex == 1)
            {
                // Index 1 is TerminalId 1 under the combo rule, the only model for which
                // MostrarSenhaBio shows this field.
                if (txtSenhaBio.Text.Trim() == "")
                {
                    // preenchido campo numérico obrigatório
                    string titulo = Properties.Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_SENHA_BIO;
                    frmMensagem frm = new frmMensagem();
                    SetarMensagem(this.Text, titulo, TipoMensagem.Aviso, null);
                    frm.ShowDialog(_mensagem, this);
                    txtSenhaBio.Focus();
                    return false;
                }

                // Exactly 6 digits is the minimum, so "12345" is refused. Longer values pass this
                // check.
                if (txtSenhaBio.Text.Trim().Length < 6)
                {
                    string titulo = Properties.Resources.msgAVISO_A_SENHA_BIO_DEVE_TER_6_DIGITOS;
                    frmMensagem frm = new frmMensagem();
                    SetarMensagem(this.Text, titulo, TipoMensagem.Aviso, null);
                    frm.ShowDialog(_mensagem, this);
                    txtSenhaBio.Focus();
                    return false;
                }
            }

            // The length checks come after all emptiness checks, so an empty field is reported
            // before a short one.
            if (txtSenhaComunic.Text.Trim().Length < 6)
            {
                string titulo = Properties.Resources.msgAVISO_A_SENHA_COMUNIC_DEVE_TER_6_DIGITOS;
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Aviso, null);
                frm.ShowDialog(_mensagem, this);
                txtSenhaComunic.Focus();
                return false;
            }

            if (txtSenhaRelogio.Text.Trim().Length < 6)
            {
                string titulo = Properties.Resources.msgAVISO_A_SENHA_RELOGIO_DEVE_TER_6_DIGITOS;
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Aviso, null);
                frm.ShowDialog(_mensagem, this);
                txtSenhaRelogio.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Valida se o Tipo de Terminal foi selecionado.
        /// </summary>
        /// <returns></returns>
        private bool ChecarCombo()
        {
            bool retorno = false;
            // Both -1 (nothing selected) and 0 (the placeholder) are refused. A true result tells
            // the caller to stop.
            if (cboModelo.SelectedIndex < 1)
            {
                string titulo = Properties.Resources.msgSELECIONE_TIPO_TERMINAL;
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Aviso, null);
                frm.ShowDialog(_mensagem, this);
                retorno = true;
            }
            return retorno;
        }

        /// <summary>
        /// Valida se o IP address do Terminal foi preenchido.
        /// </summary>
        private void ProporIP()
        {
            bool colocarIPpadrao = false;
            long ipConvertido = 0L;

            // colocar ip padrão caso esteja inválido.
            string ipTemp = txtIP.Text.Replace('.', ' ');
            ipTemp = ipTemp.Replace(" ", string.Empty);
            if (ipTemp == "")
            {
                colocarIPpadrao = true;
            }
            else
                ipConvertido = long.Parse(ipTemp);

            if (colocarIPpadrao || ipConvertido == 0L)
            {
                string titulo = Properties.Resources.msgPROPOR_IP;
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Aviso, null);
                frm.ShowDialog(_mensagem, this);
                // The default replaces the text after the notice and does not stop the save; it is
                // then validated and stored like a typed address.
                txtIP.Text = "192.168.1.1";
            }
        }

        /// <summary>
        /// Método usado para informar ao usuário o ponto inicial do tesxt quando chamar o método config.IniciarProcesso().
        /// </summary>
        private void EnviaTesteConfig()
        {
            try
            {
                // muda a mensagem do lblMsg
                lblMsg.ForeColor = lblInf01.ForeColor;
                lblMsg.Text = Properties.Resources.msgABRINDO_CONEXAO;
                lblMsg.Visible = true;
                // Refresh paints the label at once instead of waiting for the next paint message,
                // so the user sees it before the connection work starts.
                lblMsg.Refresh();
                linklblSaibaMais.Visible = false;
                lblCodErro.Visible = false;
                // The detail from an earlier failure is cleared so the link never shows a stale
                // error.
                this._msgErro = "";

                //passa IP e Porta para rep
                _identificacaoAutomatica = false;

                // mostril ampulheta
                this.Cursor = Cursors.WaitCursor;

                // atualiza chaveComunicação e IpAddress do _rep.
                this._rep.IpAddress = FormatarIpAddressSemZero(txtIP.Text);
                // The key _rep had before this test is kept so a failure can hand it back to the
                // main screen through SetarIpChaveOriginal.
                this._chaveComunicacaoOriginal = this._rep.ChaveComunicacao;
                this._rep.ChaveComunicacao = this.txtChaveComunicacao.Text;

                // dsabilita botao da identificaçao automática
                btnExtraIdentificacaoAutomatica.Enabled = false;

                //testa comunicacao
                _configComunicacao = new GerenciadorConfigComunicacao(this._rep);
                // The handler is attached before IniciarProcesso so no notification raised during
                // the process is missed.
                _configComunicacao.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(confComunic_OnNotificarParaUsuario);
                _configComunicacao.EncerrarConexao();
                _configComunicacao.IniciarProcesso();
            }
            catch (System.Net.Sockets.SocketException expSocket)
            {
                this.Cursor = Cursors.Default;
                // Every failure path restores the cursor and the button, which the notification
                // handler would otherwise do.
                btnExtraIdentificacaoAutomatica.Enabled = true;

                lblMsg.Visible = true;
                lblMsg.ForeColor = Color.Red;
                lblCodErro.Visible = true;
                lblMsg.Text = Properties.Resources.msgFALHA_COMUNICACAO;
                // The main screen receives the IP and key from before the test, because _rep was
                // changed above.
                _frmMain.SetarIpChaveOriginal(_ipOriginal, _chaveComunicacaoOriginal);

                // TimeOut
                if (expSocket.ErrorCode == 10060)
                    _msgErro = string.Format(Properties.Resources.msgERRO_CONEXAO_TIMEOUT, '\n');
                // Connection Reject
                else if (expSocket.ErrorCode == 10061)
                    _msgErro = Properties.Resources.msgERRO_CONEXAO_REJEITADA;
                // Conexao interrompida
                else if( expSocket.ErrorCode==10058)
                    _msgErro = Properties.Resources.msgERRO_CONEXAO_INTERROMPIDA;
                else
                    _msgErro = Properties.Resources.msgERRO_CONEXAO_NAO_AVALIADA;

                lblCodErro.Text = Properties.Resources.msgCOD_ERRO + " " + _msgErro;
            }
            catch (AppBrimenoException ex)
            {
                this.Cursor = Cursors.Default;
                btnExtraIdentificacaoAutomatica.Enabled = true;

                lblMsg.Visible = true;
                lblMsg.ForeColor = Color.Red;
                lblMsg.Text = Properties.Resources.msgFALHA_COMUNICACAO;
                _frmMain.SetarIpChaveOriginal(_ipOriginal, _chaveComunicacaoOriginal);

                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                // The title comes from the inner exception's Data "mensagem" entry, so this branch
                // expects an inner exception to be present.
                string titulo = ex.InnerException.Data["mensagem"].ToString();
                string problema = string.Format(Properties.Resources.errACONTECEU_ERRO_COMUNIC_UI, ex.Message.ToString() , ex.InnerException.Message);
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, problema);
                frm.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                btnExtraIdentificacaoAutomatica.Enabled = true;

                lblMsg.Visible = true;
                lblMsg.ForeColor = Color.Red;
                lblMsg.Text = Properties.Resources.msgFALHA_COMUNICACAO;
                _frmMain.SetarIpChaveOriginal(_ipOriginal, _chaveComunicacaoOriginal);

                bool relancaExcecao = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (relancaExcecao)
                    throw;
                else
                {
                    string titulo = Properties.Resources.errACONTECU_UM_ERRO_INESPERADO;
                    string problema = string.Format(Properties.Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message.ToString());
                    frmMensagem frm = new frmMensagem();
                    SetarMensagem(this.Text, titulo, TipoMensagem.Erro, problema);
                    frm.ShowDialog(_mensagem, this);
                }
            }
        }

        /// <summary>
        /// Método que efetua um ping no endereço da rede.
        /// </summary>
        private void SendPing()
        {
            string IP = "";
            Ping pingSender = new Ping();
            // SendAsync raises PingCompleted on the UI synchronization context it was started
            // from, so the handler can touch labels directly.
            pingSender.PingCompleted += new PingCompletedEventHandler(pingSender_Complete);

            // Create a buffer of 32 bytes of data to be transmitted.
            byte[] buffer = System.Text.Encoding.ASCII.GetBytes("................................");

            // Wait 5 seconds for a reply.
            int timeout = 5000;

            // Set options for transmission:
            // The data can go through 50 gateways or routers
            // before it is destroyed, and the data packet
            // cannot be fragmented.
            PingOptions options = new PingOptions(50, true);

            IP = FormatarIpAddressSemZero(txtIP.Text);

            // Send the ping asynchronously.
            // The AutoResetEvent is passed as user state.
            pingSender.SendAsync(IP, timeout, buffer, options, resetEvent);
        }

        /// <summary>
        /// Processa o resultado do ping e mostra mensagem informando se o terminal foi encontrado ou não para o usuário.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pingSender_Complete(object sender, PingCompletedEventArgs e)
        {
            // Cancellation and error both show the not-found text and return before the ping
            // counter changes.
            if (e.Cancelled)
            {
                this.lblMsg.Visible = true;
                this.lblMsg.Text = Properties.Resources.msgT1000_NAO_ENCONTRADO;
                ((AutoResetEvent)e.UserState).Set();
                return;
            }

            if (e.Error != null)
            {
                this.lblMsg.Visible = true;
                this.lblMsg.Text = Properties.Resources.msgT1000_NAO_ENCONTRADO;
                ((AutoResetEvent)e.UserState).Set();
                return;
            }

            // ShowPingResults treats a null reply the same as a failed ping.
            PingReply reply = e.Reply;

            //mostra informações do ping
            ShowPingResults(reply);
        }

        /// <summary>
        /// Mostra o resultado do Ping.
        /// </summary>
        /// <param name="pingResponse"></param>
        public void ShowPingResults(PingReply pingResponse)
        {
            if (pingResponse == null)
            {
                this.lblMsg.Visible = true;
                this.lblMsg.Text = Properties.Resources.msgT1000_NAO_ENCONTRADO;
                return;
            }

            // mostra que o T1000 foi encontrado
            if (pingResponse.Status == IPStatus.Success)
            {
                this.lblMsg.Visible = true;
                this.lblMsg.Text = Properties.Resources.msgT1000_ENCONTRADO;
            }
            else
            {
                this.lblMsg.Visible = true;
                this.lblMsg.Text = Properties.Resources.msgT1000_NAO_ENCONTRADO;
            }

                // btnPing_Click resets the counter to 0. Since it is raised to 1 before the test,
                // 1 < 1 is false and each click sends exactly one ping.
                _pingsSent++;

                if (_pingsSent < 1)
                    SendPing();
        }

       /// <summary>
        /// Método que atualiza o status da comunicação entre o rep e o gerenciador
       /// </summary>
       /// <param name="e"></param>
        private void OnUpdateLblMsg(NotificarParaUsuarioEventArgs e)
        {
            string msg = "";
            msg = e.Msg;

            // muda de posição as mensagens
            this.Cursor = Cursors.Default;
            // Every notification, Executando included, restores the cursor and re-enables
            // automatic identification.
            btnExtraIdentificacaoAutomatica.Enabled = true;

            switch (e.EstadoNotificacao)
            {
                case EnumEstadoNotificacaoParaUsuario.Concluido:

                    // somente se tipo Terminal for o mesmo olocado na configuracãop, mostra a tela do terminal
                    this.lblMsg.Visible = false;
                    MostrarTerminal();
                    break;

                // Caso Houve Falha
                case EnumEstadoNotificacaoParaUsuario.Falha:

                    // resta IP e chave de comunic caso terminal seja identificado
                    _frmMain.SetarIpChaveOriginal(_ipOriginal, _chaveComunicacaoOriginal);

                    // mostrar mensagem de falha para o usuário
                    this.lblMsg.ForeColor = Color.Red;
                    this.lblMsg.Visible = true;
                    this.lblCodErro.Visible = true;
                    // The raw message from the communication layer goes to lblCodErro and to the
                    // "saiba mais" link. lblMsg gets the generic failure text instead.
                    this._msgErro = msg;
                    this.lblCodErro.Text = Properties.Resources.msgCOD_ERRO + " " + _msgErro;

                    // Atualiza msg de falha
                    msg = Properties.Resources.msgFALHA_COMUNICACAO;

                    break;

                case EnumEstadoNotificacaoParaUsuario.Executando:
                    this.lblMsg.ForeColor = lblInf01.ForeColor;
                    break;
            }
            // This runs for every state; for Falha, msg now holds the generic failure text.
            lblMsg.Text = msg;
        }

        /// <summary>
        /// Esse método, compara o tipoTerminal armazenado no nativo com o obtido com a identificação automática temporária, caso sejam
        /// iguais muda o tipoTerminal armazenado, caso contrário mostra msg através do lblMsg.
        /// </summary>
        private void MostrarTerminal()
        {
            try
            {
                // LinhaProduto is filled only when the terminal identifies itself, so 0 means
                // nothing was identified.
                int tipoTerminal = this._configComunicacao.LinhaProduto;

                // Se não retornar a linhaProduto do objeto comunicacao, vai interpretar como terminal não identificado, pois linhaProduto é informado na identificação do terminal.
                if (tipoTerminal == 0)
                {
                    lblMsg.Visible = true;
                    lblMsg.Text = Properties.Resources.msgEQUIPAMENTO_NAO_IDENTIFICADO;
                    return;
                }

                // Quando o tipo do Terminal estiver correto, muda o campo TerminalId e muda o tipo do terminal no form
                if (AtualizarTipoTerminalMostrarTerminal(tipoTerminal) && AtualizarIPTerminal(FormatarIpAddressSemZero(this.txtIP.Text)))
                {
                    // The model and IP are written to the database here, before the user confirms
                    // on closing. The communication key is saved only by btnAlterar_Click.
                    CarregarImagemTerminal(tipoTerminal);
                    // Setting the index raises cboModelo_SelectedIndexChanged, which loads the
                    // image and the bio field again. The index is taken as equal to the identified
                    // TerminalId.
                    this.cboModelo.SelectedIndex = tipoTerminal;
                    MostrarSenhaBio(tipoTerminal);
                    // From here on, closing the form asks whether to keep the identified settings.
                    this._identificacaoAutomatica = true;
                }

            }
            catch (Exception ex)
            {
                bool relancaExcecao = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (relancaExcecao)
                    throw;
                else
                {
                    string titulo = Properties.Resources.errALTERAR;
                    string problema = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                    frmMensagem frm = new frmMensagem();
                    SetarMensagem(this.Text, titulo, TipoMensagem.Erro, problema);
                    frm.ShowDialog(_mensagem, this);
                }
            }


        }

        /// <summary>
        /// Método que mostra as configurações do terminal como Senha, Local, etc.
        /// </summary>
        private void MostrarConfiguracoes()
        {
            txtLocal.Text = this._rep.Local;
            txtSenhaComunic.Text = this._rep.SenhaComunic;
            txtSenhaRelogio.Text = this._rep.SenhaRelogio;
            txtSenhaBio.Text = this._rep.SenhaBio;
            // Loading the stored values is not a change; only AtualizarConfiguracoes sets the
            // flag.
            this._mudouConfig = false;
        }

        /// <summary>
        /// Essa rotina verifica se o terminal tem campo senha bio.
        /// Quando o terminalId for igual a 1, aparecem a caixa de texto e o rótulo da senha bio.
        /// </summary>
        /// <param name="tipoTerminalId"></param>
        private void MostrarSenhaBio(int tipoTerminalId)
        {
            // Only TerminalId 1 has a bio password. ValidarConfiguracoes and
            // AtualizarConfiguracoes test combo index 1 for the same model.
            if (tipoTerminalId == 1)
            {
                txtSenhaBio.Visible = true;
                lblSenhaBio.Visible = true;
            }
            else
            {
                txtSenhaBio.Visible = false;
                lblSenhaBio.Visible = false;
            }

        }

        /// <summary>
        /// Essa rotina atualiza as informações de configuração do terminal (Local, SenhaComunic, SenhaRelogio, SenhaBio).
        /// </summary>
        private bool AtualizarConfiguracoes()
        {
            int linhasAfetadas = 0;
            bool retorno = false;
            try
            {
                // txtLocal upper-cases input as it is typed, so Local is stored in upper case and
                // untrimmed.
                this._repEnt.Local = txtLocal.Text;
                this._repEnt.SenhaComunic = txtSenhaComunic.Text;
                this._repEnt.SenhaRelogio = txtSenhaRelogio.Text;

                // For any other model the bio password is stored empty, so a value typed earlier
                // is not kept.
                if (cboModelo.SelectedIndex != 1)
                    this._repEnt.SenhaBio = "";
                else
                    this._repEnt.SenhaBio = txtSenhaBio.Text;

                linhasAfetadas = this._rep.AtualizarConfiguracoes(this._repEnt, CommandType.Text);
                // The flag is set whenever the call returns, even with zero rows. In
                // btnAlterar_Click this is the last save, so reaching the success branch always
                // finds it true.
                this._mudouConfig = true;

                if (linhasAfetadas > 0)
                    retorno = true;
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string titulo = Properties.Resources.errALTERAR;
                string problema = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString() , ex.Message.ToString() );
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, problema);
                frm.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool relancaExcecao = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (relancaExcecao)
                    throw;
                else
                {
                    string titulo = Properties.Resources.errALTERAR;
                    string problema = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                    frmMensagem frm = new frmMensagem();
                    SetarMensagem(this.Text, titulo, TipoMensagem.Erro, problema);
                    frm.ShowDialog(_mensagem, this);
                }
            }
            return retorno;
        }

         /// <summary>
        /// Esse método vai atualizar o Tipo do Terminal TerminalId no banco de dados e mostrar a tela caso
        /// tenha sido identificado na identificação Automática.
        /// </summary>
        /// <param name="TerminalId"></param>
        /// <returns></returns>
        private bool AtualizarTipoTerminalMostrarTerminal(int TerminalId)
        {
            // This does the same as AtualizarTipoTerminal, but takes the id from automatic
            // identification instead of the combo.
            bool retorno = false;

            int linhasAfetadas = 0;

            // atualiza terminalId
            _repEnt.TerminalId = TerminalId;

            //atualiza Tipo do Terminal
            try
            {
                linhasAfetadas = _rep.TipoTerminal.AtualizarTipoTerminal(_repEnt, CommandType.Text);
                if (linhasAfetadas > 0)
                    retorno = true;
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string titulo = Properties.Resources.errALTERAR;
                string problema = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString() , ex.Message.ToString() );
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, problema);
                frm.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool relancaExcecao = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (relancaExcecao)
                    throw;
                else
                {
                    string titulo = Properties.Resources.errALTERAR;
                    string problema = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                    frmMensagem frm = new frmMensagem();
                    SetarMensagem(this.Text, titulo, TipoMensagem.Erro, problema);
                    frm.ShowDialog(_mensagem, this);
                }
            }
            return retorno;
        }

        /// <summary>
        /// Esse método vai atualizar o IP no banco de dados e mostrar a tela caso
        /// tenha sido identificado na identificação Automática.
        /// </summary>
        /// <param name="Ip"></param>
        /// <returns></returns>
        private bool AtualizarIPTerminal(string Ip)
        {
            // This overload stores the address it is given instead of reading txtIP.
            bool retorno = false;
            try
            {
                // atualiza IP na entidade
                _repEnt.Ip = Ip;

                // quebra conexão apenas se estiver conectado
                if (_rep != null && _rep.ClienteSocket.Conectado)
                    _rep.ClienteSocket.Desconectar();

                _rep.AtualizarIP(_repEnt, CommandType.Text);
                retorno = true;
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string titulo = Properties.Resources.errALTERAR;
                string problema = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString() , ex.Message.ToString() );
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, problema);
                frm.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool relancaExcecao = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (relancaExcecao)
                    throw;
                else
                {
                    string titulo = Properties.Resources.errALTERAR;
                    string problema = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                    frmMensagem frm = new frmMensagem();
                    SetarMensagem(this.Text, titulo, TipoMensagem.Erro, problema);
                    frm.ShowDialog(_mensagem, this);
                }
            }
            return retorno;
        }
        #endregion

        #region Eventos

        /// <summary>
        /// Método colocando as informações da layout da tela.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmModelo_Load(object sender, EventArgs e)
        {
            // Propriedade que retorna o layout da tela dadno restart e colocando title do messagebox
            Interface.RecuperarLayout(this, false, null, null, 0);
        }

        /// <summary>
        /// Evento que acontece quando executa FormClosing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmModelo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // se o terminal foi identificado, pergunta se deseja manter o IP & KeyID e  caso SIM
            //retorna OK e atualizar a tela anterior, caso NÃO cancela o fechamento da tela.

            // se o terminal foi identificado automaticamente
            if (_identificacaoAutomatica)
            {

                // mostra mensagem perguntando se deseja manter IP
                DialogResult result;
                frmMensagem frm = new frmMensagem();
                string titulo = Properties.Resources.msgREP_IDENTIFICADO;
                SetarMensagem(this.Text, titulo, TipoMensagem.Confirmacao, null);
                result = frm.ShowDialog(_mensagem, this);

                // se o cliente desejar manter as alterções das informações do terminal.
                if (result.Equals(DialogResult.Yes))
                    this._result = DialogResult.OK;
                else
                {// cancelar eventoFormClosing
                    // Once a terminal was identified, the form cannot close until the user answers
                    // Yes. btnAlterar_Click clears the flag first so a normal save closes without
                    // asking.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Evento chamado para cancelar a alteração das informações do terminal.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which may cancel it after automatic identification.
            this.Close();
        }

        /// <summary>
        /// Evento chamado para atualizar o cadastro do Terminal com os dados.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAlterar_Click(object sender, EventArgs e)
        {
            try
            {
                // checa se o tipo de produto foi mecionado
                if (ChecarCombo())
                    return;

                // valda se o IP foi preenchido e coloca IP padrão caso contrário
                ProporIP();

                if (!ValidarChaveComunicacao())
                {
                    string titulo = Properties.Resources.msg_CHAVE_COMUNIC_INVALIDA;
                    frmMensagem frm = new frmMensagem();
                    SetarMensagem(this.Text, titulo, TipoMensagem.Aviso, null);
                    frm.ShowDialog(_mensagem, this);
                    txtChaveComunicacao.Focus();
                    return;
                }

                // Checks run in this order and stop at the first problem. The four saves that
                // follow are chained with &&, so a failure skips the later saves while earlier
                // ones stay written.
                if (!ValidarConfiguracoes())
                    return;

                // colocar os formatar a informação do IP para caso o usuário for atualizar a tela, fica no formato padrão, e valida o IP
                if (ValidarIpAddress(txtIP.Text))
                {
                    // tudo ok, pode atualizar tipoTerminal e IP e ChaveComunicacao
                    if (AtualizarTipoTerminal() && AtualizarIPTerminal() && AtualizarChaveComunicacao() && AtualizarConfiguracoes())
                    {
                        // Avisar o usuario que as informações foram atualizadas corretamente.
                        string titulo = Properties.Resources.msgAVISO_ATUALIZACAO_REALIZADA;
                        frmMensagem frm = new frmMensagem();
                        SetarMensagem(this.Text, titulo, TipoMensagem.Concluido, null);
                        frm.ShowDialog(_mensagem, this);

                        frm.Update();

                        // Caso alguns das informações de configuração do terminal tenha sido atualizados, mostrar para o usuário aviso
                        // para atualizar o terminal.
                        if (this._mudouConfig)
                            _frmMain.MostrarAvisoEnviarConfiguracoes(true);

                        this._result = DialogResult.OK;
                        // The flag is cleared before Close so FormClosing does not ask again after
                        // a successful save.
                        this._identificacaoAutomatica = false;
                        this.Close();
                    }
                }
                else
                {
                    string titulo = Properties.Resources.msgIP_NAO_VALIDO;
                    frmMensagem frm = new frmMensagem();
                    SetarMensagem(this.Text, titulo, TipoMensagem.Aviso, null);
                    frm.ShowDialog(_mensagem, this);
                    txtIP.Focus();
                }
            }
            catch (Exception ex)
            {
                bool relancaExcecao = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (relancaExcecao)
                    throw;
                else
                {
                    string titulo = Properties.Resources.errALTERAR;
                    string problema = string.Format(Properties.Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message.ToString());
                    frmMensagem frm = new frmMensagem();
                    SetarMensagem(this.Text, titulo, TipoMensagem.Erro, problema);
                    frm.ShowDialog(_mensagem, this);
                }
            }
        }

        /// <summary>
        /// Evento que carrega a imagem do tipo de terminal selecionado na frmModelo.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboModelo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This also runs when PreencherCombo or MostrarTerminal set SelectedIndex, not only on
            // user choice.
            BrimeNo.GerenciadorRep.Bi.Entidade.TipoTerminal ent = (BrimeNo.GerenciadorRep.Bi.Entidade.TipoTerminal) cboModelo.SelectedItem;

            // após modificar terminalId mostrar imagem
            CarregarImagemTerminal(ent.TerminalId);
            MostrarSenhaBio(ent.TerminalId);
        }

        /// <summary>
        /// Evento que chama a rotina de identificação automática dos terminais.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMaiorIdentificacaoAutomatica_Click(object sender, EventArgs e)
        {
            if (txtIP.Text == "0.0.0.0")
            {
                string titulo = Properties.Resources.msgIP_NAO_VALIDO;
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Aviso, null);
                frm.ShowDialog(_mensagem, this);
                txtIP.Focus();
                return;
            }

            // The key is checked before the address, so with both invalid the key warning shows
            // first.
            if (!ValidarChaveComunicacao())
            {
                string titulo = Properties.Resources.msg_CHAVE_COMUNIC_INVALIDA;
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Aviso, null);
                frm.ShowDialog(_mensagem, this);
                txtChaveComunicacao.Focus();
                return;
            }

            if (!ValidarIpAddress(txtIP.Text))
            {
                string titulo = Properties.Resources.msgIP_NAO_VALIDO;
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Aviso, null);
                frm.ShowDialog(_mensagem, this);
                txtIP.Focus();
                return;
            }

            // envia teste de identificação
            EnviaTesteConfig();
        }

        /// <summary>
        /// Mostra a mensagem de erro detalhada caso aconteça uma falha anteriormente.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linklblSaibaMais_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // This is empty unless a socket error or a Falha notification was recorded since the
            // last test started.
            string detalheErro = this._msgErro;
            frmMensagem frm = new frmMensagem();
            SetarMensagem(this.Text, detalheErro, TipoMensagem.Aviso, null);
            frm.ShowDialog(_mensagem, this);
        }

        /// <summary>
        /// Envia um ping ao terminal Tipo T1000.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPing_Click(object sender, EventArgs e)
        {
            if (!ValidarIpAddress(txtIP.Text))
            {
                // IP inválido. Verifique o endereço IP bloqueado e tente novamente.
                string titulo = Properties.Resources.msgIP_NAO_VALIDO;
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Aviso, null);
                frm.ShowDialog(_mensagem, this);
                txtIP.Focus();
                return;
            }

            try
            {
                lblCodErro.Visible = false;
                // The counter is reset here so ShowPingResults sends no further ping.
                _pingsSent = 0;
                lblMsg.Visible = true;
                lblMsg.ForeColor = lblInf01.ForeColor;
                lblMsg.Text = Properties.Resources.msgABRINDO_CONEXAO;
                // SendAsync returns at once, and the result arrives later in pingSender_Complete.
                // The catch here only covers failures while starting it.
                SendPing();
            }
            catch (Exception)
            {
                // T1000 não encontrado.
                lblMsg.Visible = true;
                lblMsg.Text = Properties.Resources.msgT1000_NAO_ENCONTRADO;
            }
        }

        /// <summary>
        /// Este evento é utilizado para impedir que o usuario  coloque caracteres inválidos na chave de comunicação.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtChaveComunicacao_KeyPress(object sender, KeyPressEventArgs e)
        {
            int ascii = Convert.ToInt16(e.KeyChar);

            // Printable ASCII 32 to 126 and backspace 8 are accepted; the 65 to 90 range is
            // already inside 32 to 126. Other characters, such as accented letters, are blocked.
            if ((ascii >= 32 && ascii <= 126) || ascii == 8 || (ascii >= 65 && ascii <= 90))
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Este evento é utilizado para impedir que o usuario  coloque caracteres inválidos no campo do IP.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtIp_KeyPress(object sender, KeyPressEventArgs e)
        {
            // check if the key pressed is not a digit and not backspace
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.')
            {
                // Digits, backspace and dots are allowed. Pasted text does not raise KeyPress, so
                // later parsing can still meet other characters.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Este evento é utilizado para permitir que o campo da Senha BIO seja apenas número
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSenhaBio_KeyPress(object sender, KeyPressEventArgs e)
        {
            int ascii = Convert.ToInt16(e.KeyChar);

            // Only digits 0 to 9 and backspace 8 are accepted. The 6-digit minimum is checked in
            // ValidarConfiguracoes.
            if ((ascii >= 48 && ascii <= 57) || ascii == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Este evento é utilizado para permitir que o campo the SenhaComunic seja apenas número
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSenhaComunic_KeyPress(object sender, KeyPressEventArgs e)
        {
            int ascii = Convert.ToInt16(e.KeyChar);

            if ((ascii >= 48 && ascii <= 57) || ascii == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Este evento é utilizado para permitir que o campo the SenhaRelogio seja apenas número
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSenhaRelogio_KeyPress(object sender, KeyPressEventArgs e)
        {
            int ascii = Convert.ToInt16(e.KeyChar);

            if ((ascii >= 48 && ascii <= 57) || ascii == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Notifica mensagem para blMsg, usado quando conexão está rodando na tela frmMdelo.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void confComunic_OnNotificarParaUsuario(object sender, NotificarParaUsuarioEventArgs e)
        {
            try
            {
                // Notifications may come from the communication thread, and labels must be changed
                // on the UI thread.
                if (this.InvokeRequired)
                {
                    object[] args = new object[] { e };
                    // BeginInvoke does not wait, so the communication thread goes on at once.
                    // Exceptions thrown later by OnUpdateLblMsg on the UI thread are outside this
                    // try.
                    object teste = this.lblMsg.BeginInvoke(new UpdateLabelCallback(this.OnUpdateLblMsg), args);
                }
                else
                {
                    OnUpdateLblMsg(e);
                }
            }
            catch (Exception ex)
            {
                bool relancaExcecao = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (relancaExcecao)
                    throw;
                else
                {
                    string titulo = Properties.Resources.errACONTECU_UM_ERRO_INESPERADO;
                    string problema = string.Format(Properties.Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message.ToString());
                    frmMensagem frm = new frmMensagem();
                    SetarMensagem(this.Text, titulo, TipoMensagem.Erro, problema);
                    frm.ShowDialog(_mensagem, this);
                }
            }
        }

        /// <summary>
        /// The signature must match OnUpdateLblMsg for the BeginInvoke call above.
        /// </summary>
        public delegate void UpdateLabelCallback(NotificarParaUsuarioEventArgs e);

        /// <summary>
        /// Evento chamado para chamar o HELP da Tela.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmModelo_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so F1 reaches the form even while a child control has focus.
            if (e.KeyCode == Keys.F1)
                HelpClass.MostrarHelp(this);
        }

        

        #endregion
    }
}
