using System;
using System.Windows.Forms;
using System.Drawing;
using BrimeNo.Framework.Controles.FlatTabControl;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public abstract partial class Interface
    {
        #region Layout Azul
        /// <summary>
        /// Only a TabPage is styled. Any other control passed in is left untouched, and nested
        /// controls are styled only to the fixed depths walked below, not recursively.
        /// </summary>
        private static void TratarTabPageCorAzul(Control control)
        {
            if (control is TabPage)
            {
                control.ForeColor = Properties.Azul.Default.corFonteDefault;
                control.Font = Properties.Azul.Default.fonteVerdanaNormal;
                foreach (Control tabPage in control.Controls)
                {
                    tabPage.BackColor = Properties.Azul.Default.corFundo;
                    if (tabPage is Button)
                    {
                        ((Button)tabPage).FlatStyle = FlatStyle.Flat;
                        ((Button)tabPage).Image = Properties.Resources.botao_azul_sem_texto;
                        ((Button)tabPage).FlatAppearance.BorderColor = Properties.Azul.Default.corFundo;
                        ((Button)tabPage).FlatAppearance.MouseDownBackColor = Properties.Azul.Default.corFundo;
                        ((Button)tabPage).FlatAppearance.MouseOverBackColor = Properties.Azul.Default.corFundo;
                        ((Button)tabPage).BackColor = Properties.Azul.Default.corFundo;
                        ((Button)tabPage).Font = Properties.Azul.Default.fonteVerdanaNormal;
                        ((Button)tabPage).Size = Properties.Azul.Default.tamBtn;
                        ((Button)tabPage).TextAlign = ContentAlignment.MiddleCenter;
                        // The name must be longer than the 8-character prefix before Substring(0,
                        // 8) is called, because a shorter name would make Substring throw
                        // ArgumentOutOfRangeException.
                        if (((Button)tabPage).Name.Length > 8)
                        {
                            // Prefixed buttons keep the flat settings above and only swap the
                            // image and size. Both prefix checks run, but a name can start with
                            // only one of them.
                            if (((Button)tabPage).Name.ToString().Substring(0, 8).Equals("btnMaior"))
                            {
                                ((Button)tabPage).Image = Properties.Resources.botao_azul_sem_texto2;
                                ((Button)tabPage).Size = Properties.Azul.Default.tamBtn22;
                            }
                            if (((Button)tabPage).Name.ToString().Substring(0, 8).Equals("btnMedio"))
                            {
                                ((Button)tabPage).Image = Properties.Resources.botao_azul_sem_texto2;
                                ((Button)tabPage).Size = new Size(120, 24);
                            }
                        }
                    }
                    if (tabPage is DataGridView)
                    {
                        ((DataGridView)tabPage).BackColor = Properties.Azul.Default.corFundoGridBranco;
                        // The colour comes from the system colour name, so the grid follows the
                        // user's Windows scheme instead of a fixed theme value.
                        Color lightBlue  = Color.FromName("ControlLight");
                        ((DataGridView)tabPage).DefaultCellStyle.BackColor = lightBlue;
                        ((DataGridView)tabPage).DefaultCellStyle.ForeColor = Properties.Azul.Default.corFonteGrid;
                        ((DataGridView)tabPage).DefaultCellStyle.Font = Properties.Azul.Default.fonteVerdanaNormal;
                        ((DataGridView)tabPage).ColumnHeadersDefaultCellStyle.BackColor = Properties.Azul.Default.corFundoGridBranco;
                        ((DataGridView)tabPage).ColumnHeadersDefaultCellStyle.Font = Properties.Azul.Default.fonteCabecalhoGridVerdanaNegrito;
                        ((DataGridView)tabPage).RowHeadersDefaultCellStyle.BackColor = lightBlue;
                        ((DataGridView)tabPage).RowHeadersDefaultCellStyle.SelectionBackColor = Color.FromName("Control");
                        ((DataGridView)tabPage).RowHeadersDefaultCellStyle.ForeColor = Properties.Azul.Default.corFonteGrid;
                        ((DataGridView)tabPage).RowHeadersDefaultCellStyle.SelectionForeColor = Properties.Azul.Default.corFonteGrid;
                        ((DataGridView)tabPage).RowsDefaultCellStyle.BackColor = Properties.Azul.Default.corFundoGridBranco;
                        ((DataGridView)tabPage).RowsDefaultCellStyle.ForeColor = Properties.Azul.Default.corFonteGrid;
                        ((DataGridView)tabPage).BackgroundColor = Properties.Azul.Default.corFundoGridBranco;
                    }
                    if (tabPage is Label)
                    {
                        // Here the check is ">=" so that a label named exactly "lblCodErro" also
                        // gets the small font.
                        if (tabPage.Name.Length >= 10 && tabPage.Name.Substring(0, 10).Equals("lblCodErro"))
                        {
                            tabPage.Font = Properties.Azul.Default.fonteVerdanaPequena;
                        }
                        // Title labels skip the normal font here, so at this level they keep the
                        // font set in the designer.
                        if (!(tabPage.Name.Length > 9 && tabPage.Name.Substring(0, 9).Equals("lblTitulo")))
                        {
                            tabPage.Font = Properties.Azul.Default.fonteVerdanaNormal;
                        }
                        // The later prefix blocks assign after these defaults, so their colours
                        // win. Keep the defaults first.
                        tabPage.BackColor = Properties.Azul.Default.corFundo;
                        tabPage.ForeColor = Properties.Azul.Default.corFonteDefault;
                        if (tabPage.Name.Length > 9 && tabPage.Name.Substring(0, 9).Equals("lblTitulo"))
                        {
                            tabPage.BackColor = Properties.Azul.Default.corFundo;
                            tabPage.ForeColor = Properties.Azul.Default.corFonteTitulo;
                        }
                        if (tabPage.Name.Length > 7 && tabPage.Name.Substring(0, 7).Equals("lblAzul"))
                        {
                            tabPage.BackColor = Properties.Azul.Default.corFundo;
                            tabPage.ForeColor = Properties.Azul.Default.corFonteExtra;
                        }
                        // This block comes after the font assignments above, so its bold font
                        // overrides both the small and the normal font for this prefix.
                        if (tabPage.Name.Length > 10 && tabPage.Name.Substring(0, 10).Equals("lblNegrito"))
                        {
                            tabPage.BackColor = Properties.Azul.Default.corFundo;
                            tabPage.ForeColor = Properties.Azul.Default.corFonteDefault;
                            tabPage.Font = Properties.Azul.Default.fonteVerdanaNegrito;
                        }
                    }
                    // The short-circuit order matters: the name length is tested before
                    // Substring(0, 5), so short names never throw.
                    if (tabPage is TextBox && tabPage.Name.Length >= 5 && tabPage.Name.Substring(0,5).Equals("linha"))
                    {
                        tabPage.BackColor = Properties.Azul.Default.corFundoLinha;
                    }
                    if (tabPage is Panel)
                    {
                        // A Panel's children go to the group box handler with the panel as their
                        // container. Only GroupBoxes among them are styled, and the panel itself
                        // is not.
                        foreach (Control filhoPanel in tabPage.Controls)
                        {
                            TratarGroupBoxAzulMain_TabPage(tabPage, filhoPanel);
                        }
                    }
                    // Every direct child goes through the group box handler, panels included. The
                    // handler ignores anything that is not a GroupBox, so these calls are harmless
                    // for other types.
                    TratarGroupBoxAzulMain_TabPage(control, tabPage);
                }
            }
        }
        /// <summary>
        /// Styles a GroupBox, its direct children and their direct children, two levels below the
        /// box and no further. Here control is the box's container and is read only by the width
        /// test on TextBoxes.
        /// </summary>
        private static void TratarGroupBoxAzulMain_TabPage(Control control, Control controlFilho)
        {
            if (controlFilho is GroupBox)
            {
                controlFilho.ForeColor = Properties.Azul.Default.corFonteDefault;
                controlFilho.Font = Properties.Azul.Default.fonteGroupBoxVerdanaNegritoBis;
                foreach (Control tabPage in controlFilho.Controls)
                {
                    // LinkLabel derives from Label, so link labels also pass through this block
                    // before their link colours are set further down.
                    if (tabPage is Label)
                    {
                        tabPage.Font = Properties.Azul.Default.fonteVerdanaNormal;
                        tabPage.BackColor = Properties.Azul.Default.corFundo;
                        tabPage.ForeColor = Properties.Azul.Default.corFonteExtra;
                        // Every title label is forced to the title font here, unlike on the tab
                        // page itself, where titles keep their designer font.
                        if (tabPage.Name.Length > 9 && tabPage.Name.Substring(0, 9).Equals("lblTitulo"))
                        {
                            tabPage.BackColor = Properties.Azul.Default.corFundo;
                            tabPage.ForeColor = Properties.Azul.Default.corFonteTitulo;
                            tabPage.Font = Properties.Azul.Default.fonteTituloVerdanaNegrito;
                        }
                        if (tabPage.Name.Length > 7 && tabPage.Name.Substring(0, 7).Equals("lblAzul"))
                        {
                            tabPage.BackColor = Properties.Azul.Default.corFundo;
                            tabPage.ForeColor = Properties.Azul.Default.corFonteExtra;
                        }
                        if (tabPage.Name.Length > 10 && tabPage.Name.Substring(0, 10).Equals("lblNegrito"))
                        {
                            tabPage.BackColor = Properties.Azul.Default.corFundo;
                            tabPage.ForeColor = Properties.Azul.Default.corFonteDefault;
                            tabPage.Font = Properties.Azul.Default.fonteVerdanaNegrito;
                        }
                    }
                    if (tabPage is Button)
                    {
                        ((Button)tabPage).FlatStyle = FlatStyle.Flat;
                        ((Button)tabPage).FlatAppearance.BorderColor = Properties.Azul.Default.corFundo;
                        ((Button)tabPage).Image = Properties.Resources.botao_azul_sem_texto;
                        ((Button)tabPage).FlatAppearance.MouseDownBackColor = Properties.Azul.Default.corFundo;
                        ((Button)tabPage).FlatAppearance.MouseOverBackColor = Properties.Azul.Default.corFundo;
                        ((Button)tabPage).BackColor = Properties.Azul.Default.corFundo;
                        ((Button)tabPage).Font = Properties.Azul.Default.fonteVerdanaNormal;
                        ((Button)tabPage).Size = Properties.Azul.Default.tamBtn;
                        ((Button)tabPage).TextAlign = ContentAlignment.MiddleCenter;
                        if (((Button)tabPage).Name.Length > 8)
                        {
                            if (((Button)tabPage).Name.ToString().Substring(0, 8).Equals("btnMaior"))
                            {
                                ((Button)tabPage).Image = Properties.Resources.botao_azul_sem_texto2;
                                ((Button)tabPage).Size = Properties.Azul.Default.tamBtn22;
                            }
                            if (((Button)tabPage).Name.ToString().Substring(0, 8).Equals("btnMedio"))
                            {
                                ((Button)tabPage).Image = Properties.Resources.botao_azul_sem_texto2;
                                ((Button)tabPage).Size = new Size(120, 24);
                            }
                        }
                    }
                    // Unlike grids placed directly on a tab page, grids inside a group box get the
                    // page background colour behind the rows and on the column headers, and their
                    // RowsDefaultCellStyle is left as it is.
                    if (tabPage is DataGridView)
                    {
                        ((DataGridView)tabPage).BackColor = Properties.Azul.Default.corFundoGridBranco;
                        ((DataGridView)tabPage).DefaultCellStyle.ForeColor = Properties.Azul.Default.corFonteGrid;
                        Color lightBlue = Color.FromName("ControlLight");
                        ((DataGridView)tabPage).DefaultCellStyle.BackColor = lightBlue;
                        ((DataGridView)tabPage).DefaultCellStyle.Font = Properties.Azul.Default.fonteVerdanaNormal;
                        ((DataGridView)tabPage).ColumnHeadersDefaultCellStyle.BackColor = Properties.Azul.Default.corFundo;
                        ((DataGridView)tabPage).ColumnHeadersDefaultCellStyle.ForeColor = Properties.Azul.Default.corFonteDefault;
                        ((DataGridView)tabPage).ColumnHeadersDefaultCellStyle.Font = Properties.Azul.Default.fonteCabecalhoGridVerdanaNegrito;
                        ((DataGridView)tabPage).RowHeadersDefaultCellStyle.BackColor = lightBlue;
                        ((DataGridView)tabPage).RowHeadersDefaultCellStyle.SelectionBackColor = Color.FromName("Control");
                        ((DataGridView)tabPage).RowHeadersDefaultCellStyle.ForeColor = Properties.Azul.Default.corFonteGrid;
                        ((DataGridView)tabPage).RowHeadersDefaultCellStyle.SelectionForeColor = Properties.Azul.Default.corFonteGrid;
                        ((DataGridView)tabPage).BackgroundColor = Properties.Azul.Default.corFundo;
                    }
                    if (tabPage is LinkLabel)
                    {
                        ((LinkLabel)tabPage).LinkColor = Properties.Azul.Default.corLinkAtalho;
                        ((LinkLabel)tabPage).ActiveLinkColor = Properties.Azul.Default.corLinha;
                    }
                    // MaskedTextBox is not a TextBox, because both derive from TextBoxBase, so the
                    // TextBox block below never touches it. The else only pairs it with
                    // RadioButton.
                    if (tabPage is MaskedTextBox)
                    {
                        ((MaskedTextBox)tabPage).BackColor = Properties.Azul.Default.corFundoMasked;
                        ((MaskedTextBox)tabPage).Font = Properties.Azul.Default.fonteVerdanaNormal;
                        ((MaskedTextBox)tabPage).ForeColor = Properties.Azul.Default.corFonteMaskedTextBox;
                    }
                    else if (tabPage is RadioButton)
                    {
                        ((RadioButton)tabPage).BackColor = Properties.Azul.Default.corFundo;
                        ((RadioButton)tabPage).Font = Properties.Azul.Default.fonteVerdanaNormal;
                        ((RadioButton)tabPage).ForeColor = Properties.Azul.Default.corFonteExtra;
                    }
                    if (tabPage is CheckBox)
                    {
                        ((CheckBox)tabPage).BackColor = Properties.Azul.Default.corFundo;
                        ((CheckBox)tabPage).Font = Properties.Azul.Default.fonteVerdanaNormal;
                        ((CheckBox)tabPage).ForeColor = Properties.Azul.Default.corFonteExtra;
                    }
                    if (tabPage is TextBox)
                    {
                        // Only names longer than the 14-character "txtInformativo" prefix are
                        // compared, so Substring(0, 14) cannot throw. Any other long name gets
                        // plain page colours.
                        if (tabPage.Name.Length > 14)
                        {
                            if (tabPage.Name.Substring(0, 14).Equals("txtInformativo"))
                            {
                                tabPage.BackColor = Properties.Azul.Default.corFundo;
                                tabPage.ForeColor = Properties.Azul.Default.corFonteInformativo;
                            }
                            else
                            {
                                tabPage.BackColor = Properties.Azul.Default.corFundo;
                                tabPage.ForeColor = Properties.Azul.Default.corFonteDefault;
                            }
                        }
                        else
                        {
                            tabPage.BackColor = Properties.Azul.Default.corLinhaDefault;
                            // The width tested belongs to the group box's container, not to the
                            // text box. The default line colour is replaced only when that
                            // container is 1 pixel wide.
                            if (control.Width.Equals(1))
                            {
                                tabPage.BackColor = Properties.Azul.Default.corFundo;
                                tabPage.ForeColor = Properties.Azul.Default.corFonteDefault;
                            }
                        }
                        // This runs last for text boxes, so a name starting with "linha" always
                        // ends with the line colour, whatever the branches above chose.
                        if (tabPage.Name.Length >= 5 && tabPage.Name.Substring(0, 5).Equals("linha"))
                        {
                            tabPage.BackColor = Properties.Azul.Default.corLinha;
                        }
                    }
                    // A GroupBox nested inside a group box gets its own colours here. Its children
                    // are then styled by the loop below, using the grandchild rules.
                    if (tabPage is GroupBox)
                    {
                        tabPage.ForeColor = Properties.Azul.Default.corFonteDefault;
                        tabPage.BackColor = Properties.Azul.Default.corFundo;
                        tabPage.Font = Properties.Azul.Default.fonteGroupBoxVerdanaNegrito;
                    }
                    if (tabPage is ComboBox)
                    {
                        ((ComboBox)tabPage).BackColor = Properties.Azul.Default.corFundoCombo;
                        ((ComboBox)tabPage).ForeColor = Properties.Azul.Default.corFonteComboBox;
                        ((ComboBox)tabPage).Font = Properties.Azul.Default.fonteVerdanaNormal;
                    }
                    // Every grandchild first gets the default font and colour, and the type checks
                    // after that override them. Buttons at this depth start with a different image
                    // from buttons one level up.
                    foreach (Control filhoTabPage in tabPage.Controls)
                    {
                        filhoTabPage.ForeColor = Properties.Azul.Default.corFonteDefault;
                        filhoTabPage.Font = Properties.Azul.Default.fonteVerdanaNormal;
                        if (filhoTabPage is Button)
                        {
                            ((Button)filhoTabPage).FlatStyle = FlatStyle.Flat;
                            ((Button)filhoTabPage).Image = Properties.Resources.botao_sem_texto;
                            ((Button)filhoTabPage).FlatAppearance.BorderColor = Properties.Azul.Default.corFundo;
                            ((Button)filhoTabPage).FlatAppearance.MouseDownBackColor = Properties.Azul.Default.corFundo;
                            ((Button)filhoTabPage).FlatAppearance.MouseOverBackColor = Properties.Azul.Default.corFundo;
                            ((Button)filhoTabPage).BackColor = Properties.Azul.Default.corFundo;
                            ((Button)filhoTabPage).Font = Properties.Azul.Default.fonteVerdanaNormal;
                            ((Button)filhoTabPage).Size = Properties.Azul.Default.tamBtn;
                            ((Button)filhoTabPage).TextAlign = ContentAlignment.MiddleCenter;
                            if (((Button)filhoTabPage).Name.Length > 8)
                            {
                            // Same 8-character prefix rule as above. Prefixed buttons switch back
                            // to the blue image used one level up.
                            if (((Button)filhoTabPage).Name.ToString().Substring(0, 8).Equals("btnMaior"))
                            {
                                ((Button)filhoTabPage).Image = Properties.Resources.botao_azul_sem_texto2;
                                ((Button)filhoTabPage).Size = Properties.Azul.Default.tamBtn22;
                            }
                            if (((Button)filhoTabPage).Name.ToString().Substring(0, 8).Equals("btnMedio"))
                            {
                                ((Button)filhoTabPage).Image = Properties.Resources.botao_azul_sem_texto2;
                                ((Button)filhoTabPage).Size = new Size(120, 24);
                            }
                            }
                        }
                        if (filhoTabPage is MaskedTextBox)
                        {
                            ((MaskedTextBox)filhoTabPage).BackColor = Properties.Azul.Default.corFundoMasked;
                            ((MaskedTextBox)filhoTabPage).Font = Properties.Azul.Default.fonteVerdanaNormal;
                            ((MaskedTextBox)filhoTabPage).ForeColor = Properties.Azul.Default.corFonteMaskedTextBox;
                        }
                        if (filhoTabPage is ComboBox)
                        {
                            ((ComboBox)filhoTabPage).BackColor = Properties.Azul.Default.corFundoCombo;
                            ((ComboBox)filhoTabPage).ForeColor = Properties.Azul.Default.corFonteComboBox;
                            ((ComboBox)filhoTabPage).Font = Properties.Azul.Default.fonteVerdanaNormal;
                        }
                        // Grandchild labels take only the extra colour. No title, bold or other
                        // prefix rules apply at this depth.
                        if (filhoTabPage is Label)
                        {
                            filhoTabPage.BackColor = Properties.Azul.Default.corFundo;
                            filhoTabPage.ForeColor = Properties.Azul.Default.corFonteExtra;
                        }
                        if (filhoTabPage is CheckBox)
                        {
                            ((CheckBox)filhoTabPage).BackColor = Properties.Azul.Default.corFundo;
                            ((CheckBox)filhoTabPage).Font = Properties.Azul.Default.fonteVerdanaNormal;
                            ((CheckBox)filhoTabPage).ForeColor = Properties.Azul.Default.corFonteExtra;
                        }
                    }

                }
            }
        }
        #endregion
        #region Layout
        /// <summary>
        /// The theme flags are checked in a fixed order, white, then black, then blue, so the first
        /// flag that is true wins. When no flag is set, the blue theme is applied.
        /// </summary>
        public static void RecuperarLayout(Form formulario, bool formMain, PictureBox[] pic, FlatTabControl tabControl, int tipoTerminalId)
        {
            if (Properties.Branco.Default.layoutAtual.Equals(true)) { SetarLayoutBranco(formulario, formMain, pic, tabControl, tipoTerminalId); }
            else if (Properties.Preto.Default.layoutAtual.Equals(true)) { SetarLayoutPreto(formulario, formMain, pic, tabControl, tipoTerminalId); }
            else if (Properties.Azul.Default.layoutAtual.Equals(true)) { SetarLayoutAzul(formulario, formMain, pic, tabControl, tipoTerminalId); }
            else SetarLayoutAzul(formulario, formMain, pic, tabControl, tipoTerminalId);
        }
        /// <summary>
        /// This uses the same precedence and blue fallback as RecuperarLayout, for screens that
        /// have no terminal type.
        /// </summary>
        public static void RecuperarLayoutMulti(Form formulario, bool formMain, PictureBox[] pic, FlatTabControl tabControl)
        {
            if (Properties.Branco.Default.layoutAtual.Equals(true)) { SetarLayoutBrancoMulti(formulario, formMain, pic, tabControl); }
            else if (Properties.Preto.Default.layoutAtual.Equals(true)) { SetarLayoutPretoMulti(formulario, formMain, pic, tabControl); }
            else if (Properties.Azul.Default.layoutAtual.Equals(true)) { SetarLayoutAzulMulti(formulario, formMain, pic, tabControl); }
            else SetarLayoutAzulMulti(formulario, formMain, pic, tabControl);
        }
        #endregion
        #region Tratar Figuras / Imagens
        /// <summary>
        /// Each flag is tested independently, so if several are true the last match wins, which
        /// puts blue first here. This is the reverse of the order in RecuperarLayout. When no flag
        /// is set, the picture keeps its current image.
        /// </summary>
        public static void RecuperarImagemProdutos(int tipoTerminalId, PictureBox pic)
        {
            // Only the Image property changes. The PictureBox's size and sizing mode stay as they
            // were.
            if (Properties.Branco.Default.layoutAtual.Equals(true)) { pic.Image = Properties.Resources.branco_bemvindo_reps; }
            if (Properties.Preto.Default.layoutAtual.Equals(true)) { pic.Image = Properties.Resources.preto_bemvindo_reps; }
            if (Properties.Azul.Default.layoutAtual.Equals(true)) { pic.Image = Properties.Resources.azul_bemvindo_reps; }
        }
        #endregion
    }
}
