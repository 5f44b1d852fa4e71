using System;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using RegistrySingleton = BrimeNo.GerenciadorRep.Bi.Entidade.RegistrySingleton;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.FormsEnhanced
{
    /// <summary>
    /// Cartões especiais de um REP (firmware 4.*): se o REP lê os cartões no padrão TLM, cujo
    /// arquivo CFG a tela do REP passa a pedir. Gravar guarda a escolha na configuração de cartões
    /// especiais do REP (ConfiguracaoBarras20), com o formato padrão ignorado quando o REP usa o
    /// formato de barras Especial (id 10), como a tela do REP grava.
    /// </summary>
    public partial class frmFormatoBarras20 : Form
    {
        private Mensagem _mensagem;
        private Bi.Entidade.RepBase _repEnt;

        public frmFormatoBarras20(Bi.Entidade.RepBase repEnt)
        {
            InitializeComponent();
            _repEnt = repEnt;

            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                this.Icon = null;
            }
        }

        private void frmFormatoBarras20_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this);
            _mensagem = new Mensagem();
            this.Text = this.Text + " - " + _repEnt.Desc;
            chkTLM.Checked = new ConfiguracaoBarras20().VerificarSeExistTLM(_repEnt.RepId) > 0;
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            if (new ConfiguracaoBarras20().GravarConfiguracaoBarras20(_repEnt.RepId, chkTLM.Checked, _repEnt.FormatoCartaoId == 10) > 0)
            {
                _mensagem.Titulo = this.Text;
                _mensagem.MensagemStatus = Resources.msgAVISO_GRAVACAO_REALIZA_COM_SUCESSO;
                _mensagem.TipoMensagem = TipoMensagem.Concluido;
                _mensagem.DetalheErro = null;
                new frmMensagem().ShowDialog(_mensagem, this);
                Close();
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmFormatoBarras20_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                HelpClass.MostrarHelp(this);
        }
    }
}
