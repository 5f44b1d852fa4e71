using System;
using System.Drawing;
using System.Windows.Forms;
using BrimeNo.Framework.Controles.FlatTabControl;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    /// <summary>
    /// Sobrecargas de layout chamadas pelas telas: recuperação sem figuras, layout preto das telas
    /// comuns, layouts preto e azul com a opção da tela principal, e o tratamento das abas dos
    /// temas branco e preto.
    /// </summary>
    public abstract partial class Interface
    {
        #region Recuperar layout

        /// <summary>
        /// Tela sem figuras nem abas: aplica o layout atual (branco quando nenhum foi escolhido).
        /// </summary>
        public static void RecuperarLayout(Form formulario)
        {
            RecuperarLayout(formulario, null, null, 0);
        }

        /// <summary>
        /// Mesma escolha de RecuperarLayout(Form, bool, PictureBox[], FlatTabControl, int), sem
        /// figuras nem abas.
        /// </summary>
        public static void RecuperarLayout(Form formulario, bool formMain)
        {
            RecuperarLayout(formulario, formMain, null, null, 0);
        }

        #endregion

        #region Layout Preto

        /// <summary>
        /// Aplica o layout preto aos filhos diretos do form, aos filhos dos painéis e às caixas de
        /// grupo, e o grava como layout atual.
        /// </summary>
        public static void SetarLayoutPreto(Form formulario, PictureBox[] pic, FlatTabControl tabControl, int tipoTerminalId)
        {
            formulario.BackColor = Preto.Default.corFundo;

            foreach (Control control in formulario.Controls)
            {
                control.BackColor = Preto.Default.corFundo;

                if (control is Label || control is CheckBox)
                {
                    control.ForeColor = Preto.Default.corFonteDefault;
                    control.Font = Preto.Default.fonteVerdanaNormal;
                }

                if (control is Button)
                {
                    TratarBotaoPreto((Button)control);
                }

                if (control is Panel)
                {
                    foreach (Control c2 in control.Controls)
                    {
                        if (c2 is Label)
                        {
                            c2.ForeColor = Preto.Default.corFonteDefault;
                            c2.BackColor = Preto.Default.corFundo;
                            if (c2.Name.StartsWith("lblCodErro"))
                                c2.Font = Preto.Default.fonteVerdanaPequena;
                            else if (!(c2.Name.Length > 9 && c2.Name.StartsWith("lblTitulo")))
                                c2.Font = Preto.Default.fonteVerdanaNormal;
                            if (c2.Name.StartsWith("lblExtra"))
                                c2.ForeColor = Preto.Default.corFonteExtra;
                        }
                        if (c2 is TextBox && c2.Name.StartsWith("linha"))
                            c2.BackColor = Preto.Default.corFundoLinha;
                        if (c2 is MaskedTextBox)
                        {
                            c2.BackColor = Preto.Default.corFundo;
                            c2.ForeColor = Preto.Default.corFonteExtra;
                        }
                        TratarGroupBoxPretoMain(c2);
                    }
                }

                if (control is LinkLabel)
                {
                    ((LinkLabel)control).LinkColor = Preto.Default.corFonteTitulo;
                    ((LinkLabel)control).ActiveLinkColor = Preto.Default.corLinha;
                }

                TratarGroupBoxPretoMain(control);
            }

            GravarLayoutAtual(false, true, false);
        }

        /// <summary>
        /// Layout preto. Na tela principal (formMain) troca as figuras (pic com ao menos 14
        /// posições), colore o tabControl e trata cada aba; nas demais telas equivale à sobrecarga
        /// sem formMain.
        /// </summary>
        public static void SetarLayoutPreto(Form formulario, bool formMain, PictureBox[] pic, FlatTabControl tabControl, int tipoTerminalId)
        {
            if (!formMain)
            {
                SetarLayoutPreto(formulario, pic, tabControl, tipoTerminalId);
                return;
            }

            pic[0].Image = Resources.preto_atualizar_relogio;
            pic[1].Image = Resources.preto_horario_verao;
            pic[2].Image = Resources.preto_coletar_dados;
            pic[3].Image = Resources.preto_empregados;
            pic[4].Image = Resources.preto_enviar_configuracao;
            pic[5].Image = Resources.preto_empregador;
            pic[6].Image = Resources.preto_logo_top;
            for (int i = 8; i <= 12; i++)
                pic[i].Image = Resources.preto_enviar_configuracao;

            tabControl.myBackColor = Preto.Default.myBackColor;
            formulario.BackColor = Preto.Default.corFormMain;

            foreach (Control aba in tabControl.Controls)
            {
                aba.BackColor = Preto.Default.corFundo;
                TratarTabPageCorPreta(aba);
            }

            GravarLayoutAtual(false, true, false);
            RecuperarImagemTerminal(tipoTerminalId, pic[13]);
            RecuperarImagemProdutos(tipoTerminalId, pic[7]);
        }

        /// <summary>
        /// A tela principal antiga aplica o layout multi com a opção formMain; fora da tela
        /// principal vale o layout comum.
        /// </summary>
        public static void SetarLayoutPretoMulti(Form formulario, bool formMain, PictureBox[] pic, FlatTabControl tabControl)
        {
            if (formMain)
                SetarLayoutPretoMulti(formulario, pic, tabControl);
            else
                SetarLayoutPreto(formulario, pic, tabControl, 0);
        }

        private static void TratarBotaoPreto(Button botao)
        {
            botao.FlatStyle = FlatStyle.Flat;
            botao.Image = Resources.botao_sem_texto;
            botao.FlatAppearance.BorderColor = Preto.Default.corFundo;
            botao.FlatAppearance.MouseDownBackColor = Preto.Default.corFundo;
            botao.FlatAppearance.MouseOverBackColor = Preto.Default.corFundo;
            botao.BackColor = Preto.Default.corFundo;
            botao.Font = Preto.Default.fonteVerdanaNormal;
            botao.Size = Preto.Default.tamBtn;
            botao.TextAlign = ContentAlignment.MiddleCenter;
            botao.ForeColor = Preto.Default.corFonteDefault;
            if (botao.Name.Length > 8 && botao.Name.StartsWith("btnMaior"))
            {
                botao.Image = Resources.botao_preto_sem_texto2;
                botao.Size = Preto.Default.tamBtn23;
            }
            if (botao.Name.Length > 8 && botao.Name.StartsWith("btnMedio"))
            {
                botao.Size = new Size(135, 30);
            }
            if (botao.Name.Equals("btnEnviarAlteracoes") || botao.Name.Equals("btnAtualizarStatusPapel"))
            {
                botao.Image = Resources.botao_preto_sem_textoExtra;
                botao.Size = Preto.Default.tamBtnEnviarAlteracoes;
            }
        }

        /// <summary>
        /// Layout preto de uma aba (TabPage) da tela principal; outros controles são ignorados.
        /// </summary>
        private static void TratarTabPageCorPreta(Control control)
        {
            TratarTabPageCor(control, Preto.Default.corFundo, Preto.Default.corFonteDefault, Preto.Default.corFonteTitulo,
                Preto.Default.corFonteExtra, Preto.Default.corFundoLinha, Preto.Default.corFundoGridBranco,
                Preto.Default.corFonteGrid, Preto.Default.fonteVerdanaNormal, Preto.Default.fonteVerdanaPequena,
                Preto.Default.fonteCabecalhoGridVerdanaNegrito, TratarBotaoPreto, TratarGroupBoxPretoMain);
        }

        #endregion

        #region Layout Azul

        /// <summary>
        /// Layout azul. Na tela principal (formMain) troca as figuras (pic com ao menos 14
        /// posições), colore o tabControl e trata cada aba; nas demais telas equivale à sobrecarga
        /// sem formMain.
        /// </summary>
        public static void SetarLayoutAzul(Form formulario, bool formMain, PictureBox[] pic, FlatTabControl tabControl, int tipoTerminalId)
        {
            if (!formMain)
            {
                SetarLayoutAzul(formulario, pic, tabControl, tipoTerminalId);
                return;
            }

            pic[0].Image = Resources.azul_atualizar_relogio;
            pic[1].Image = Resources.azul_horario_verao;
            pic[2].Image = Resources.azul_coletar_dados;
            pic[3].Image = Resources.azul_empregados;
            pic[4].Image = Resources.azul_enviar_configuracao;
            pic[5].Image = Resources.azul_empregador;
            pic[6].Image = Resources.azul_logo_top;
            for (int i = 8; i <= 12; i++)
                pic[i].Image = Resources.azul_enviar_configuracao;

            tabControl.myBackColor = Azul.Default.corFundo;
            formulario.BackColor = Azul.Default.corFormMain;

            foreach (Control aba in tabControl.Controls)
            {
                aba.BackColor = Azul.Default.corFundo;
                TratarTabPageCorAzul(aba);
            }

            GravarLayoutAtual(false, false, true);
            RecuperarImagemTerminal(tipoTerminalId, pic[13]);
            RecuperarImagemProdutos(tipoTerminalId, pic[7]);
        }

        /// <summary>
        /// A tela principal antiga aplica o layout multi com a opção formMain; fora da tela
        /// principal vale o layout comum.
        /// </summary>
        public static void SetarLayoutAzulMulti(Form formulario, bool formMain, PictureBox[] pic, FlatTabControl tabControl)
        {
            if (formMain)
                SetarLayoutAzulMulti(formulario, pic, tabControl);
            else
                SetarLayoutAzul(formulario, pic, tabControl, 0);
        }

        #endregion

        #region Layout Branco

        /// <summary>
        /// A tela principal antiga aplica o layout multi com a opção formMain; fora da tela
        /// principal vale o layout comum.
        /// </summary>
        public static void SetarLayoutBrancoMulti(Form formulario, bool formMain, PictureBox[] pic, FlatTabControl tabControl)
        {
            if (formMain)
                SetarLayoutBrancoMulti(formulario, pic, tabControl);
            else
                SetarLayoutBranco(formulario, pic, tabControl, 0);
        }

        private static void TratarBotaoBranco(Button botao)
        {
            botao.FlatStyle = FlatStyle.Flat;
            botao.Image = Resources.botao_branco_sem_texto;
            botao.FlatAppearance.BorderColor = Branco.Default.corFundo;
            botao.FlatAppearance.MouseDownBackColor = Branco.Default.corFundo;
            botao.FlatAppearance.MouseOverBackColor = Branco.Default.corFundo;
            botao.BackColor = Branco.Default.corFundo;
            botao.Font = Branco.Default.fonteVerdanaNormal;
            botao.Size = Branco.Default.tamBtn;
            botao.TextAlign = ContentAlignment.MiddleCenter;
            botao.ForeColor = Branco.Default.corFonteDefault;
            if (botao.Name.Length > 8 && botao.Name.StartsWith("btnMaior"))
            {
                botao.Image = Resources.botao_branco_sem_texto2;
                botao.Size = Branco.Default.tamBtn22;
            }
            if (botao.Name.Length > 8 && botao.Name.StartsWith("btnMedio"))
            {
                botao.Image = Resources.botao_branco_sem_texto2;
                botao.Size = new Size(120, 24);
            }
            if (botao.Name.Equals("btnEnviarAlteracoes") || botao.Name.Equals("btnAtualizarStatusPapel"))
            {
                botao.Image = Resources.botao_branco_sem_textoExtra;
                botao.Size = Branco.Default.tamBtnEnviarAlteracoes;
            }
        }

        /// <summary>
        /// Layout branco de uma aba (TabPage) da tela principal; outros controles são ignorados.
        /// </summary>
        private static void TratarTabPageCorBranca(Control control)
        {
            TratarTabPageCor(control, Branco.Default.corFundo, Branco.Default.corFonteDefault, Branco.Default.corFonteTitulo,
                Branco.Default.corFonteExtra, Branco.Default.corFundoLinha, Branco.Default.corFundoGridBranco,
                Branco.Default.corFonteGrid, Branco.Default.fonteVerdanaNormal, Branco.Default.fonteVerdanaPequena,
                Branco.Default.fonteCabecalhoGridVerdanaNegrito, TratarBotaoBranco, TrataGroupBoxBranco);
        }

        #endregion

        #region Comum

        /// <summary>
        /// Percorre os filhos diretos de uma aba com as cores do tema: fundo, botões, grades,
        /// rótulos (lblTitulo, lblExtra, lblCodErro), linhas divisórias, e as caixas de grupo da
        /// aba e dos seus painéis.
        /// </summary>
        private static void TratarTabPageCor(Control control, Color corFundo, Color corFonte, Color corFonteTitulo,
            Color corFonteExtra, Color corFundoLinha, Color corFundoGrid, Color corFonteGrid, Font fonte, Font fontePequena,
            Font fonteCabecalhoGrid, Action<Button> tratarBotao, Action<Control> tratarGroupBox)
        {
            if (!(control is TabPage))
                return;

            control.ForeColor = corFonte;
            control.Font = fonte;
            foreach (Control filho in control.Controls)
            {
                filho.BackColor = corFundo;

                if (filho is Button)
                    tratarBotao((Button)filho);

                if (filho is DataGridView)
                {
                    DataGridView grade = (DataGridView)filho;
                    grade.BackgroundColor = corFundoGrid;
                    grade.DefaultCellStyle.BackColor = corFundoGrid;
                    grade.DefaultCellStyle.ForeColor = corFonteGrid;
                    grade.DefaultCellStyle.Font = fonte;
                    grade.ColumnHeadersDefaultCellStyle.BackColor = corFundo;
                    grade.ColumnHeadersDefaultCellStyle.ForeColor = corFonte;
                    grade.ColumnHeadersDefaultCellStyle.Font = fonteCabecalhoGrid;
                    grade.RowHeadersDefaultCellStyle.BackColor = corFundoGrid;
                    grade.RowHeadersDefaultCellStyle.ForeColor = corFonteGrid;
                }

                if (filho is Label)
                {
                    filho.ForeColor = corFonte;
                    if (filho.Name.StartsWith("lblCodErro"))
                        filho.Font = fontePequena;
                    else if (!(filho.Name.Length > 9 && filho.Name.StartsWith("lblTitulo")))
                        filho.Font = fonte;
                    if (filho.Name.Length > 9 && filho.Name.StartsWith("lblTitulo"))
                        filho.ForeColor = corFonteTitulo;
                    if (filho.Name.StartsWith("lblExtra"))
                        filho.ForeColor = corFonteExtra;
                }

                if (filho is TextBox && filho.Name.StartsWith("linha"))
                    filho.BackColor = corFundoLinha;

                if (filho is Panel)
                {
                    foreach (Control filhoPainel in filho.Controls)
                        tratarGroupBox(filhoPainel);
                }

                tratarGroupBox(filho);
            }
        }

        /// <summary>
        /// Marca um só tema como atual e grava os três.
        /// </summary>
        private static void GravarLayoutAtual(bool branco, bool preto, bool azul)
        {
            Branco.Default.layoutAtual = branco;
            Preto.Default.layoutAtual = preto;
            Azul.Default.layoutAtual = azul;
            Branco.Default.Save();
            Preto.Default.Save();
            Azul.Default.Save();
        }

        #endregion
    }
}
