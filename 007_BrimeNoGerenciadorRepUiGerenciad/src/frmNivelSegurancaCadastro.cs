/*
 * Sets one biometric security level on every REP that has a biometric adjustment record. Load
 * fills the combo from frmConfiguracoesSegurancaBio.NiveisSeguranca and preselects the level
 * stored in the first such record. Saving rebuilds the record list through AjustesDosRepsBio and
 * writes the chosen level into four fields of each record. Combo index and level value differ by
 * the offset NivelSeguranca.MUITO_ALTO, so the combo's order has to follow the level numbering.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using RegistrySingleton = BrimeNo.GerenciadorRep.Bi.Entidade.RegistrySingleton;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    /// <summary>
    /// Nível de segurança biométrico de todos os REPs biométricos: o nível escolhido (muito alto a
    /// baixo) passa a valer para a identificação e a verificação do ajuste biométrico de cada REP
    /// com biometria; o envio aos REPs é feito pelo envio de configurações.
    /// </summary>
    public partial class frmNivelSegurancaCadastro : Form
    {
        /// <summary>
        /// Reused for every message, and fully overwritten by SetarMensagem each time.
        /// </summary>
        private Mensagem _mensagem;

        public frmNivelSegurancaCadastro()
        {
            InitializeComponent();

            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                this.Icon = null;
            }
        }

        private void frmNivelSegurancaCadastro_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this);
            _mensagem = new Mensagem();

            cboNivelSeguranca.Items.AddRange(frmConfiguracoesSegurancaBio.NiveisSeguranca());
            List<Bi.Entidade.RepBio> ajustes = AjustesDosRepsBio();
            // Only the first record's BioIdent is shown, even if other REPs hold different levels.
            // With no biometric REP nothing is preselected, and a later save updates nothing but
            // still reports success.
            if (ajustes.Count > 0)
                cboNivelSeguranca.SelectedIndex = frmConfiguracoesSegurancaBio.IndiceNivel(ajustes[0].BioIdent);
        }

        /// <summary>
        /// O ajuste biométrico de cada REP que tem biometria configurada.
        /// </summary>
        private static List<Bi.Entidade.RepBio> AjustesDosRepsBio()
        {
            List<Bi.Entidade.RepBio> ajustes = new List<Bi.Entidade.RepBio>();
            Bi.Dominio.RepBio repBio = new Bi.Dominio.RepBio();
            foreach (Bi.Entidade.RepBase rep in new Bi.Dominio.RepBase().PesquisarReps())
            {
                Bi.Entidade.RepBio ajuste = repBio.RecuperaAjusteBiometricoPorRep(rep.RepId);
                // An AjusteBiometricoId of 0 marks a REP without a biometric adjustment record,
                // which is left out.
                if (ajuste.AjusteBiometricoId != 0)
                    ajustes.Add(ajuste);
            }
            return ajustes;
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            if (cboNivelSeguranca.SelectedIndex < 0)
            {
                SetarMensagem(this.Text, Resources.msgAVISO_SELECIONAR_NIVEL_SEGURANCA, TipoMensagem.Aviso, null);
                new frmMensagem().ShowDialog(_mensagem, this);
                return;
            }

            // Example: index 0 gives MUITO_ALTO, and index 2 gives MUITO_ALTO + 2.
            int nivel = cboNivelSeguranca.SelectedIndex + NivelSeguranca.MUITO_ALTO;
            Bi.Dominio.RepBio repBio = new Bi.Dominio.RepBio();
            // The records are read again instead of reusing Load's list, so the current stored
            // values are overwritten. Identification and verification, in both field pairs, all
            // receive the same level.
            foreach (Bi.Entidade.RepBio ajuste in AjustesDosRepsBio())
            {
                ajuste.BioIdent = nivel;
                ajuste.IdentSagem = nivel;
                ajuste.BioVerif = nivel;
                ajuste.VerifSagem = nivel;
                // Each REP is saved separately, so an exception here leaves the REPs saved before
                // it already updated.
                repBio.AtualizarConfiguracaoBio(ajuste);
            }

            SetarMensagem(this.Text, Resources.msgAVISO_GRAVACAO_REALIZA_COM_SUCESSO, TipoMensagem.Concluido, null);
            new frmMensagem().ShowDialog(_mensagem, this);
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmNivelSegurancaCadastro_KeyUp(object sender, KeyEventArgs e)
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
