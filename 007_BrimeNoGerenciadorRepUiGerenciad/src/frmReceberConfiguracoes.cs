/*
 * Lists the Plus-family REPs, starts a receive on the chosen one and writes what it returns to the
 * database. A click checks the selection and whether the service is using the REP, locks the combo
 * and button, gets the manager for the REP, subscribes to its notifications and starts it.
 * Notifications may arrive off the UI thread and are passed to OnUpdateLblMsg. On success it saves
 * the data and unlocks the form, on error it goes through MostrarFalha, and otherwise it just
 * shows progress text. Closing the form unsubscribes and ends the connection; _gerenciador,
 * _msgErro and _mensagem are the state these steps share.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using RegistrySingleton = BrimeNo.GerenciadorRep.Bi.Entidade.RegistrySingleton;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    /// <summary>
    /// Recebe os cadastros de um REP da linha Rep Plus: lê do REP escolhido o empregador e os
    /// empregados e os grava na base. O empregador é o já cadastrado com o mesmo CNPJ/CPF ou um
    /// novo; os empregados que o empregador ainda não tem (pelo PIS ou CPF) são incluídos e os
    /// demais ficam como estão.
    /// </summary>
    public partial class frmReceberConfiguracoes : Form
    {
        /// <summary>
        /// Reused by every message dialog and created in Load, so SetarMensagem must not run before
        /// Load.
        /// </summary>
        private Mensagem _mensagem;
        private GerenciadorReceberCadastrosRepPlus _gerenciador;
        /// <summary>
        /// Detail of the last failure, kept for the Saiba mais link while the status line shows
        /// only a generic text.
        /// </summary>
        private string _msgErro;

        public delegate void UpdateLabelCallback(NotificarParaUsuarioEventArgs e);

        public frmReceberConfiguracoes()
        {
            InitializeComponent();

            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                this.Icon = null;
            }
        }

        private void frmReceberConfiguracoes_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this);
            _mensagem = new Mensagem();
            lblStatus.Text = "";
            lblExtraAviso.Text = Resources.msgAVISO_RECEBER_CONFIGURACOES_INNER_REP;

            cboRep.Items.Clear();
            // Only REPs whose terminal id passes the Plus-family check are offered.
            foreach (Bi.Entidade.RepBase rep in new RepBase().PesquisarReps())
            {
                if (UIValidacoes.isRepFamiliaPlus(rep.TerminalId))
                {
                    cboRep.Items.Add(rep);
                }
            }
            // With no qualifying REP nothing is selected, and a click then shows the select-a-REP
            // warning.
            if (cboRep.Items.Count > 0)
                cboRep.SelectedIndex = 0;
        }

        private void btnEvento_Click(object sender, EventArgs e)
        {
            if (cboRep.SelectedIndex < 0)
            {
                SetarMensagem(this.Text, Resources.msgSELECIONAR_REP, TipoMensagem.Aviso, null);
                new frmMensagem().ShowDialog(_mensagem, this);
                return;
            }

            Bi.Entidade.RepBase repEnt = (Bi.Entidade.RepBase)cboRep.SelectedItem;
            // A REP the service reports as in use is refused with a red status, and the controls
            // stay enabled.
            if (EnvironmentHelper.VerificarRepEmUsoServico(repEnt.RepId))
            {
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Resources.msgREP_EM_USO;
                return;
            }

            // The button and combo stay locked until a success, an Erro notification or an
            // exception unlocks them; other notifications leave them locked.
            btnEvento.Enabled = false;
            cboRep.Enabled = false;
            linklblSaibaMais.Visible = false;
            lblStatus.ForeColor = lblRep.ForeColor;
            lblStatus.Text = Resources.msgABRINDO_CONEXAO;
            Cursor = Cursors.WaitCursor;
            try
            {
                _gerenciador = GerenciadorReceberCadastrosRepPlus.getInstance(frmComunicRep.CriarRepDominio(repEnt));
                // Removing before adding keeps this form subscribed only once, even if a later
                // click gets back an instance it already handles; removing an absent handler does
                // nothing.
                _gerenciador.OnNotificarParaUsuario -= gerenciador_OnNotificarParaUsuario;
                _gerenciador.OnNotificarParaUsuario += gerenciador_OnNotificarParaUsuario;
                _gerenciador.IniciarProcesso();
            }
            catch (Exception ex)
            {
                // HandleException returns true when the policy asks for a rethrow; otherwise
                // MostrarFalha unlocks the form and keeps the message for Saiba mais.
                if (ExceptionPolicy.HandleException(ex, "Politica Ui"))
                    throw;
                MostrarFalha(ex.Message);
            }
        }

        private void gerenciador_OnNotificarParaUsuario(object sender, NotificarParaUsuarioEventArgs e)
        {
            // A notification that arrives after the form is disposed is dropped, since touching
            // its controls would throw.
            if (IsDisposed)
                return;
            // BeginInvoke queues the update on the UI thread without making the notifying thread
            // wait.
            if (InvokeRequired)
                BeginInvoke(new UpdateLabelCallback(OnUpdateLblMsg), new object[] { e });
            else
                OnUpdateLblMsg(e);
        }

        private void OnUpdateLblMsg(NotificarParaUsuarioEventArgs e)
        {
            switch (e.EstadoResultadoProcesso)
            {
                case EnumEstadoResultadoFinalProcesso.Sucesso:
                    lblStatus.Text = Resources.msgRECEBER_EMPREGADOS_GRAVAR_BD_ALGUNS_MINUTOS;
                    // Repaints now because the save below runs on the UI thread, and the label
                    // would not redraw until it returns.
                    lblStatus.Refresh();
                    try
                    {
                        lblStatus.Text = GravarCadastros(_gerenciador.Empregador, _gerenciador.Empregados);
                    }
                    catch (Exception ex)
                    {
                        if (ExceptionPolicy.HandleException(ex, "Politica Ui"))
                            throw;
                        MostrarFalha(ex.Message);
                        // MostrarFalha has already restored the cursor and controls, so the
                        // success cleanup is skipped.
                        return;
                    }
                    Cursor = Cursors.Default;
                    btnEvento.Enabled = true;
                    cboRep.Enabled = true;
                    break;
                case EnumEstadoResultadoFinalProcesso.Erro:
                    MostrarFalha(e.Msg);
                    break;
                default:
                    lblStatus.Text = e.Msg;
                    break;
            }
        }

        /// <summary>
        /// Grava o empregador (o cadastrado com o mesmo CNPJ/CPF ou um novo) e os empregados que ele
        /// ainda não tem; devolve o resumo para a tela.
        /// </summary>
        private static string GravarCadastros(Bi.Entidade.Empregador recebido, List<Bi.Entidade.Empregado> empregados)
        {
            Empregador empregadorBI = new Empregador();
            // Only digits are compared, so "12.345.678/0001-99" and "12345678000199" name the same
            // employer.
            string identificador = UIValidacoes.ApenasDigitos(recebido.isCnpj ? recebido.Cnpj : recebido.Cpf);
            Bi.Entidade.Empregador empregador = null;
            foreach (Bi.Entidade.Empregador cadastrado in empregadorBI.PesquisarEmpregadores())
            {
                // Both the kind of document and its digits must match; the first match wins.
                if (cadastrado.isCnpj == recebido.isCnpj && UIValidacoes.ApenasDigitos(cadastrado.isCnpj ? cadastrado.Cnpj : cadastrado.Cpf) == identificador)
                {
                    empregador = cadastrado;
                    break;
                }
            }
            if (empregador == null)
            {
                // With no match the received employer is inserted, and its own EmpregadorId is
                // stamped on the employees.
                empregadorBI.InserirEmpregador(recebido);
                empregador = recebido;
            }

            Empregado empregadoBI = new Empregado();
            int incluidos = 0;
            foreach (Bi.Entidade.Empregado empregado in empregados)
            {
                empregado.EmpregadorId = empregador.EmpregadorId;
                // PIS is checked first, and the CPF query runs only when the PIS is empty or not
                // found; an employee with both empty counts as new.
                bool existe = (empregado.Pis.Length > 0 && empregadoBI.VerificarSeExistePisPorEmpregador(empregado) > 0)
                    || (empregado.Cpf.Length > 0 && empregadoBI.VerificarSeExisteCpfPorEmpregador(empregado) > 0);
                if (!existe)
                    incluidos += empregadoBI.InserirEmpregadoPorEmpregador(empregado);
            }

            // With 10 received and 3 new this gives "X: 10 empregado(s) recebido(s), 3
            // incluído(s).".
            return empregador.RazaoSocial + ": " + empregados.Count + " empregado(s) recebido(s), " + incluidos + " incluído(s).";
        }

        private void MostrarFalha(string motivo)
        {
            Cursor = Cursors.Default;
            btnEvento.Enabled = true;
            cboRep.Enabled = true;
            _msgErro = motivo;
            lblStatus.ForeColor = Color.Red;
            lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
            linklblSaibaMais.Visible = true;
        }

        private void linklblSaibaMais_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SetarMensagem(this.Text, _msgErro, TipoMensagem.Aviso, null);
            new frmMensagem().ShowDialog(_mensagem, this);
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmReceberConfiguracoes_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Null when nothing was started. Unsubscribing first keeps late notifications from
            // reaching the closing form, and clearing the field stops a second close from
            // repeating this.
            if (_gerenciador != null)
            {
                _gerenciador.OnNotificarParaUsuario -= gerenciador_OnNotificarParaUsuario;
                _gerenciador.EncerrarConexao();
                _gerenciador = null;
            }
        }

        private void frmReceberConfiguracoes_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                HelpClass.MostrarHelp(this);
        }

        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }
    }
}
