/*
 * Holds compile-time integer constants for laying out a form that edits a device model: the form
 * size, then positions and sizes grouped under comment headers for each group box and the row of
 * buttons at the bottom. The group boxes stack top to bottom in the order they are declared. A
 * separate one-value struct names the count of one employer. Nothing here computes anything, so
 * any layout change means editing these numbers by hand and keeping the stacking consistent.
 */
namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    /// <summary>
    /// Used only as a container for const members; it has no fields or instance state, so the
    /// values are read through the type name.
    /// </summary>
    public struct frmModeloCadastroResolucaoNormal
    {
        public const int form_Width = 541;
        public const int form_Height = 728;

        //lblEmpregador
        public const int lblEmpregador_X = 12;
        public const int lblEmpregador_Y = 6;
        public const int lblTxtRazaoSocial_X = 124;
        public const int lblTxtRazaoSocial_Y = 6;

        //gbrAlterarModelo
        public const int grbAlterarModelo_X = 13;
        /// <summary>
        /// Each group box's Y is the previous box's Y plus its height plus 3, for example 26 + 117
        /// + 3 = 146 for gbIP; changing a height means shifting every later Y.
        /// </summary>
        public const int grbAlterarModelo_Y = 26;
        /// <summary>
        /// All the main group boxes share the width 506; the form width of 541 leaves room around
        /// them when X is 12 to 14.
        /// </summary>
        public const int grbAlterarModelo_Width = 506;
        public const int grbAlterarModelo_Height = 117;
        public const int picTerminalNaoSelecionado_X = 9;
        public const int picTerminalNaoSelecionado_Y = 14;
        public const int cboModelo_X = 264;
        public const int cboModelo_Y = 30;
        public const int btnExtraIdentificacaoAutomatica_X = 264;
        public const int btnExtraIdentificacaoAutomatica_Y = 85;

        //gbIP
        public const int gbIP_X = 13;
        public const int gbIP_Y = 146;
        public const int gbIP_Width = 506;
        public const int gbIP_Height = 109;
        public const int lblDigiteIP_X = 20;
        public const int lblDigiteIP_Y = 19;
        public const int lblIP_X = 20;
        public const int lblIP_Y = 48;
        public const int txtIP_X = 143;
        public const int txtIP_Y = 47;
        public const int lblInf01_X = 20;
        public const int lblInf01_Y = 81;

        //grbConfiguracoes
        public const int grbConfiguracoes_X = 13;
        /// <summary>
        /// Follows the same rule: 146 + 109 + 3 = 258.
        /// </summary>
        public const int grbConfiguracoes_Y = 258;
        public const int grbConfiguracoes_Width = 506;
        public const int grbConfiguracoes_Height = 142;
        public const int lblChaveComunicacao_X = 20;
        public const int lblChaveComunicacao_Y = 24;
        public const int txtChaveComunicacao_X = 190;
        public const int txtChaveComunicacao_Y = 24;
        public const int lblAvisoChaveComunicacao_X = 20;
        public const int lblAvisoChaveComunicacao_Y = 51;
        public const int lblLocal_X = 20;
        public const int lblLocal_Y = 85;
        public const int txtLocal_X = 190;
        public const int txtLocal_Y = 79;
        public const int lblDescricao_X = 20;
        public const int lblDescricao_Y = 118;
        public const int txtDescricao_X = 190;
        public const int txtDescricao_Y = 108;

        //grbSenha
        public const int grbSenha_X = 14;
        /// <summary>
        /// 258 + 142 + 3 = 403, and 403 + 129 + 3 = 535 gives gbMascaraCartao_Y below.
        /// </summary>
        public const int grbSenha_Y = 403;
        public const int grbSenha_Width = 506;
        public const int grbSenha_Height = 129;
        public const int lblSenhaConfig_X = 19;
        public const int lblSenhaConfig_Y = 31;
        public const int txtSenhaComunic_X = 264;
        public const int txtSenhaComunic_Y = 23;
        public const int lblSenhaAjuste_X = 19;
        public const int lblSenhaAjuste_Y = 61;
        public const int txtSenhaRelogio_X = 264;
        public const int txtSenhaRelogio_Y = 58;
        public const int lblSenhaBio_X = 19;
        public const int lblSenhaBio_Y = 94;
        public const int txtSenhaBio_X = 264;
        public const int txtSenhaBio_Y = 91;

        //gbMascaraCartao
        public const int gbMascaraCartao_X = 12;
        public const int gbMascaraCartao_Y = 535;
        public const int gbMascaraCartao_Width = 506;
        public const int gbMascaraCartao_Height = 54;
        public const int cboFormatoCartao_X = 14;
        public const int cboFormatoCartao_Y = 19;

        //gbrArquivoCFG
        public const int gbrArquivoCFG_X = 12;
        /// <summary>
        /// 535 + 54 + 3 = 592; this box ends at 592 + 56 = 648, above the buttons at Y 654.
        /// </summary>
        public const int gbrArquivoCFG_Y = 592;
        public const int gbrArquivoCFG_Width = 506;
        public const int gbrArquivoCFG_Height = 56;
        public const int btnConfigArquivoCFG_X = 6;
        public const int btnConfigArquivoCFG_Y = 21;
        public const int lblNomeEmpresaCFG_X = 116;
        public const int lblNomeEmpresaCFG_Y = 26;

        //botões
        public const int btnTestarConexao_X = 13;
        /// <summary>
        /// All four buttons share one Y and are only placed horizontally; the X values 13, 124, 308
        /// and 419 are each 111 apart except between btnAvancado and btnEvento.
        /// </summary>
        public const int btnTestarConexao_Y = 654;
        public const int btnAvancado_X = 124;
        public const int btnAvancado_Y = 654;
        public const int btnEvento_X = 308;
        public const int btnEvento_Y = 654;
        public const int btnCancelar_X = 419;
        public const int btnCancelar_Y = 654;
    }

    /// <summary>
    /// Names the employer count 1 as a constant for code that compares against a number of
    /// employers.
    /// </summary>
    public struct qtdEmpregador
    {
        public const int UMA_EMPRESA = 1;
    }
}
