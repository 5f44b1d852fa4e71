/*
 * Applies the black colour scheme to a form that hosts a FlatTabControl. It swaps five picture
 * images, colours the form and its direct labels, then walks the tab control's direct children and
 * styles each one by control type and by name prefix. Group boxes go to TratarGroupBoxPretoMain,
 * which is also called for controls that sit inside panels. Each child also passes through
 * TratarTabPageCorPreta. Colours, fonts and sizes mostly come from Properties.Preto.Default or
 * Resources. After styling, the layout flags are set so that Preto alone is marked current, and
 * all three settings objects are saved.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using BrimeNo.GerenciadorRep.Ferramentas;
using BrimeNo.Framework.Controles.FlatTabControl;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public abstract partial class Interface
    {
        #region Layout Multi

        /// <summary>
        /// The pic array must hold at least five entries, or indexing it throws
        /// IndexOutOfRangeException. Only direct children are visited at each level, plus the
        /// nesting handled by the panel loop and the group-box helper, so deeper controls keep
        /// their existing look.
        /// </summary>
        public static void SetarLayoutPretoMulti(Form formulario, PictureBox[] pic, FlatTabControl tabControl)
        {
            Control ctrPai = null;

            // Each slot gets a fixed black-theme image, so the order of the PictureBoxes passed in
            // decides which image lands where. Slots 2 and 4 get the same image.
            pic[0].Image = Properties.Resources.preto_atualizar_relogio;
            pic[1].Image = Properties.Resources.preto_coletar_dados;
            pic[2].Image = Properties.Resources.preto_enviar_configuracao;
            pic[3].Image = Properties.Resources.preto_logo_top;
            pic[4].Image = Properties.Resources.preto_enviar_configuracao;
            // Copies the theme's background colour into the tab control's own colour property
            // before its children are styled.
            tabControl.myBackColor = Properties.Preto.Default.myBackColor;

            formulario.BackColor = Properties.Preto.Default.corFormMain;
            ctrPai = tabControl;

            // Only Labels placed directly on the form are restyled here. Every other control on
            // the form is left alone unless it is inside the tab control. A LinkLabel counts as a
            // Label, so it matches this branch too.
            foreach (Control ctr in formulario.Controls)
            {
                if (ctr is Label)
                {
                    ctr.ForeColor = Properties.Preto.Default.corFonteDefault;
                    ctr.BackColor = Properties.Preto.Default.corFundo;
                    ctr.Font = Properties.Preto.Default.fonteGeralVerdanaNormal;
                }
            }


            // Every direct child of the tab control first gets the theme background. The type
            // checks below then refine it, and several of them can apply to the same control.
            foreach (Control ctr in ctrPai.Controls)
            {

                ctr.BackColor = Properties.Preto.Default.corFundo;
                if (ctr is Label)
                {
                    ctr.ForeColor = Properties.Preto.Default.corFonteDefault;
                    ctr.BackColor = Properties.Preto.Default.corFundo;
                    ctr.Font = Properties.Preto.Default.fonteGeralVerdanaNormal;
                }
                // RadioButton and CheckBox derive from ButtonBase, not Button, so they never enter
                // this branch.
                if (ctr is Button)
                {
                    ((Button)ctr).FlatStyle = FlatStyle.Flat;
                    ((Button)ctr).Image = Properties.Resources.botao_sem_texto;
                    ((Button)ctr).FlatAppearance.BorderColor = Properties.Preto.Default.corFundo;
                    ((Button)ctr).FlatAppearance.MouseDownBackColor = Properties.Preto.Default.corFundo;
                    ((Button)ctr).FlatAppearance.MouseOverBackColor = Properties.Preto.Default.corFundo;
                    ((Button)ctr).BackColor = Properties.Preto.Default.corFundo;
                    ((Button)ctr).Font = Properties.Preto.Default.fonteGeralVerdanaNormal;
                    ((Button)ctr).Size = Properties.Preto.Default.tamBtn;
                    ((Button)ctr).TextAlign = ContentAlignment.MiddleCenter;
                    ((Button)ctr).ForeColor = Properties.Preto.Default.corFonteDefault;
                    // The name must be longer than eight characters before any Substring(0, 8)
                    // runs; otherwise Substring would throw. A button named exactly "btnMaior"
                    // therefore keeps the default image and tamBtn size.
                    if (((Button)ctr).Name.Length > 8)
                    {
                        // The prefix branches below override the default image and size just set.
                        // For example, "btnMaiorSalvar" gets botao_preto_sem_texto2 and tamBtn23.
                        if (((Button)ctr).Name.ToString().Substring(0, 8).Equals("btnMaior"))
                        {
                            ((Button)ctr).Image = Resources.botao_preto_sem_texto2;
                            ((Button)ctr).Size = Properties.Preto.Default.tamBtn23;
                        }
                        if (((Button)ctr).Name.ToString().Substring(0, 8).Equals("btnMedio"))
                        {
                            ((Button)ctr).Image = Resources.botao_sem_texto;
                            // btnMedio buttons get a fixed 135 by 30 size instead of a size from
                            // the settings.
                            Size size = new Size(135, 30);
                            ((Button)ctr).Size = size;
                        }
                        // An exact name match, so it sits safely inside the length guard (19
                        // characters). Its "btnEnvia" prefix matches none of the branches above.
                        if (((Button)ctr).Name.Equals("btnEnviarAlteracoes"))
                        {
                            ((Button)ctr).Image = Resources.botao_preto_sem_textoExtra;
                            ((Button)ctr).Size = Properties.Preto.Default.tamBtnEnviarAlteracoes;
                        }
                    }
                }
                // Only the panel's direct children are styled here. Any group box inside the panel
                // goes through the shared helper further down.
                if (ctr is Panel)
                {
                    foreach (Control ctr2 in ctr.Controls)
                    {
                        if (ctr2 is Label)
                        {
                            ctr2.ForeColor = Properties.Preto.Default.corFonteDefault;
                            ctr2.BackColor = Properties.Preto.Default.corFundo;
                            // The length guard keeps Substring(0, 10) from throwing on shorter
                            // names.
                            if (ctr2.Name.Length >= 10)
                                if (ctr2.Name.Substring(0, 10).Equals("lblCodErro"))
                                    ctr2.Font = Properties.Preto.Default.fonteVerdanaPequena;
                            // The font set here replaces whatever was set above. Only a name
                            // longer than nine characters that starts with "lblTitulo" keeps its
                            // current font, so a label named exactly "lblTitulo" still gets
                            // fonteVerdanaNormal.
                            if (ctr2.Name.Length <= 9 || !ctr2.Name.Substring(0, 9).Equals("lblTitulo"))
                                ctr2.Font = Properties.Preto.Default.fonteVerdanaNormal;
                            // Labels with the lblExtra prefix keep the theme background but use
                            // the extra font colour.
                            if (ctr2.Name.Length >= 8 && ctr2.Name.Substring(0, 8).Equals("lblExtra"))
                            {
                                ctr2.BackColor = Properties.Preto.Default.corFundo;
                                ctr2.ForeColor = Properties.Preto.Default.corFonteExtra;
                            }
                        }
                        // Only TextBoxes named with the "linha" prefix get the line colour. The
                        // length check comes first so that Substring(0, 5) cannot throw.
                        if (ctr2 is TextBox && ctr2.Name.Length >= 5 && ctr2.Name.Substring(0, 5).Equals("linha"))
                        {
                            ctr2.BackColor = Properties.Preto.Default.corFundoLinha;
                        }
                        // MaskedTextBox is not a TextBox subclass, so it needs its own branch. It
                        // gets no font change.
                        if (ctr2 is MaskedTextBox)
                        {
                            ctr2.BackColor = Properties.Preto.Default.corFundo;
                            ctr2.ForeColor = Properties.Preto.Default.corFonteExtra;
                        }
                        // Called for every panel child; the helper does nothing unless the control
                        // is a GroupBox.
                        TratarGroupBoxPretoMain(ctr2);
                    }
                }
                // A LinkLabel has already been styled by the Label branch above. This branch only
                // adds the link colours.
                if (ctr is LinkLabel)
                {
                    ((LinkLabel)ctr).LinkColor = Properties.Preto.Default.corFonteTitulo;
                    ((LinkLabel)ctr).ActiveLinkColor = Properties.Preto.Default.corLinha;
                }
                TratarGroupBoxPretoMain(ctr);
                TratarTabPageCorPreta(ctr);
            }
            // Exactly one of the three themes is marked as the current layout. Save persists all
            // three, so a flag left true by a previous theme is cleared on disk as well.
            Properties.Branco.Default.layoutAtual = false;
            Properties.Preto.Default.layoutAtual = true;
            Properties.Azul.Default.layoutAtual = false;
            Properties.Branco.Default.Save();
            Properties.Preto.Default.Save();
            Properties.Azul.Default.Save();
        }
        #region layout cores      
        /// <summary>
        /// Styles a GroupBox and its direct children by type. Only the two GroupBox types listed
        /// below are styled one level deeper: DataGridView and RadioButton. Any other control
        /// returns unchanged.
        /// </summary>
        private static void TratarGroupBoxPretoMain(Control control)
        {
            if (control is GroupBox)
            {
                control.BackColor = Properties.Preto.Default.corFundo;
                control.Font = Properties.Preto.Default.fonteGroupBoxVerdanaNegritoBis;
                control.ForeColor = Properties.Preto.Default.corFonteDefault;

                foreach (Control ctr in control.Controls)
                {
                    // Grids placed directly in the group box get light system-colour cells and a
                    // header row in the theme background. Their outer background uses corFundo.
                    if (ctr is DataGridView)
                    {
                        ((DataGridView)ctr).BackColor = Properties.Preto.Default.corFundoGridBranco;
                        // "ControlLight" is a system colour name, so the cell colour follows the
                        // Windows palette rather than the Preto settings.
                        Color defaultCor = Color.FromName("ControlLight");
                        ((DataGridView)ctr).DefaultCellStyle.BackColor = defaultCor;
                        ((DataGridView)ctr).DefaultCellStyle.ForeColor = Properties.Preto.Default.corFonteGrid;
                        ((DataGridView)ctr).DefaultCellStyle.Font = Properties.Preto.Default.fonteGeralVerdanaNormal;

                        ((DataGridView)ctr).ColumnHeadersDefaultCellStyle.BackColor = Properties.Preto.Default.corFundo;
                        ((DataGridView)ctr).ColumnHeadersDefaultCellStyle.ForeColor = Properties.Preto.Default.corFonteDefault;
                        ((DataGridView)ctr).ColumnHeadersDefaultCellStyle.Font = Properties.Preto.Default.fonteCabecalhoGridVerdanaNegrito;

                        ((DataGridView)ctr).RowHeadersDefaultCellStyle.BackColor = defaultCor;
                        ((DataGridView)ctr).RowHeadersDefaultCellStyle.SelectionBackColor = Color.FromName("Control");
                        ((DataGridView)ctr).RowHeadersDefaultCellStyle.ForeColor = Properties.Preto.Default.corFonteGrid;
                        ((DataGridView)ctr).RowHeadersDefaultCellStyle.SelectionForeColor = Properties.Preto.Default.corFonteGrid;

                        ((DataGridView)ctr).BackgroundColor = Preto.Default.corFundo;
                    }

                    // Same default button styling as in SetarLayoutPretoMulti, with an extra
                    // btnExtra prefix that exists only here.
                    if (ctr is Button)
                    {
                        ((Button)ctr).FlatStyle = FlatStyle.Flat;
                        ((Button)ctr).Image = Resources.botao_sem_texto;
                        ((Button)ctr).FlatAppearance.BorderColor = Properties.Preto.Default.corFundo;
                        ((Button)ctr).FlatAppearance.MouseDownBackColor = Properties.Preto.Default.corFundo;
                        ((Button)ctr).FlatAppearance.MouseOverBackColor = Properties.Preto.Default.corFundo;
                        ((Button)ctr).BackColor = Properties.Preto.Default.corFundo;
                        ((Button)ctr).Font = Properties.Preto.Default.fonteGeralVerdanaNormal;
                        ((Button)ctr).Size = Properties.Preto.Default.tamBtn;
                        ((Button)ctr).TextAlign = ContentAlignment.MiddleCenter;
                        ((Button)ctr).ForeColor = Properties.Preto.Default.corFonteDefault;

                        // The same guard as before: a name must be longer than eight characters
                        // before Substring(0, 8) is used.
                        if (((Button)ctr).Name.Length > 8)
                        {
                            if (((Button)ctr).Name.ToString().Substring(0, 8).Equals("btnMaior"))
                            {
                                ((Button)ctr).Image = Resources.botao_preto_sem_texto2;
                                ((Button)ctr).Size = Properties.Preto.Default.tamBtn23;
                            }
                            // btnExtra buttons centre their image and share the tamBtn23 size used
                            // for btnMaior.
                            if (((Button)ctr).Name.ToString().Substring(0, 8).Equals("btnExtra"))
                            {
                                ((Button)ctr).ImageAlign = ContentAlignment.MiddleCenter;
                                ((Button)ctr).Image = Resources.botao_preto_sem_textoExtra;
                                ((Button)ctr).Size = Properties.Preto.Default.tamBtn23;
                            }
                            if (((Button)ctr).Name.ToString().Substring(0, 8).Equals("btnMedio"))
                            {
                                ((Button)ctr).Image = Resources.botao_sem_texto;
                                Size size = new Size(135, 30);
                                ((Button)ctr).Size = size;
                            }
                            // Inside a group box, this button takes the botao_branco image and
                            // reads its size from the Branco settings.
                            if (((Button)ctr).Name.Equals("btnEnviarAlteracoes"))
                            {
                                ((Button)ctr).Image = Resources.botao_branco_sem_textoExtra;
                                ((Button)ctr).Size = Properties.Branco.Default.tamBtnEnviarAlteracoes;
                            }
                        }
                    }

                    if (ctr is LinkLabel)
                    {
                        ((LinkLabel)ctr).LinkColor = Properties.Preto.Default.corFonteTitulo;
                        ((LinkLabel)ctr).ActiveLinkColor = Properties.Preto.Default.corLinha;
                    }

                    // Handles one nested level of group box. Its RadioButtons and DataGridViews
                    // are styled; any deeper group box is not visited.
                    if (ctr is GroupBox)
                    {
                        ctr.BackColor = Properties.Preto.Default.corFundo;
                        ctr.Font = Properties.Preto.Default.fonteGroupBoxVerdanaNegritoBis;
                        ctr.ForeColor = Properties.Preto.Default.corFonteDefault;

                        foreach (Control ctrGroupBox in ctr.Controls)
                        {
                            if (ctrGroupBox is RadioButton)
                            {
                                ctrGroupBox.ForeColor = Properties.Preto.Default.corFonteDefault;
                                ctrGroupBox.BackColor = Properties.Preto.Default.corFundo;
                                ctrGroupBox.Font = Properties.Preto.Default.fonteGeralVerdanaNormal;
                            }

                            // Nested grids differ from direct ones: both their header and outer
                            // background use corFundoGridBranco, and their header font colour is
                            // not set.
                            if (ctrGroupBox is DataGridView)
                            {
                                ((DataGridView)ctrGroupBox).BackColor = Properties.Preto.Default.corFundoGridBranco;
                                Color defaultCor = Color.FromName("ControlLight");
                                ((DataGridView)ctrGroupBox).DefaultCellStyle.BackColor = defaultCor;
                                ((DataGridView)ctrGroupBox).DefaultCellStyle.ForeColor = Properties.Preto.Default.corFonteGrid;
                                ((DataGridView)ctrGroupBox).DefaultCellStyle.Font = Properties.Preto.Default.fonteGeralVerdanaNormal;

                                ((DataGridView)ctrGroupBox).ColumnHeadersDefaultCellStyle.BackColor = Properties.Preto.Default.corFundoGridBranco;
                                ((DataGridView)ctrGroupBox).ColumnHeadersDefaultCellStyle.Font = Properties.Preto.Default.fonteCabecalhoGridVerdanaNegrito;

                                ((DataGridView)ctrGroupBox).RowHeadersDefaultCellStyle.BackColor = defaultCor;
                                ((DataGridView)ctrGroupBox).RowHeadersDefaultCellStyle.SelectionBackColor = Color.FromName("Control");
                                ((DataGridView)ctrGroupBox).RowHeadersDefaultCellStyle.ForeColor = Properties.Preto.Default.corFonteGrid;
                                ((DataGridView)ctrGroupBox).RowHeadersDefaultCellStyle.SelectionForeColor = Properties.Preto.Default.corFonteGrid;

                                ((DataGridView)ctrGroupBox).BackgroundColor = Preto.Default.corFundoGridBranco;
                            }
                        }
                    }

                    // LinkLabels also reach this branch, after their link colours were set above.
                    // This branch changes colour and font but not the link colours.
                    if (ctr is Label)
                    {
                        ctr.ForeColor = Properties.Preto.Default.corFonteDefault;
                        ctr.BackColor = Properties.Preto.Default.corFundo;
                        ctr.Font = Properties.Preto.Default.fonteGeralVerdanaNormal;
                        if (ctr.Name.Length >= 10)
                            if (ctr.Name.Substring(0, 10).Equals("lblCodErro"))
                                ctr.Font = Properties.Preto.Default.fonteVerdanaPequena;
                        // Strictly longer than eight characters, so a label named exactly
                        // "lblExtra" keeps the default colours.
                        if (ctr.Name.Length > 8)
                            if (ctr.Name.Substring(0, 8).Equals("lblExtra"))
                            {
                                ctr.BackColor = Properties.Preto.Default.corFundo;
                                ctr.ForeColor = Properties.Preto.Default.corFonteExtra;
                                // A Tag of "Atalho" overrides the extra colour just set and
                                // switches to the shortcut font with the default colour. A null
                                // Tag is skipped before ToString is called.
                                if (ctr.Tag != null)
                                    if (ctr.Tag.ToString().Equals("Atalho"))
                                    {
                                        ctr.Font = Properties.Preto.Default.fonteVerdanaNormalAtalho;
                                        ctr.ForeColor = Properties.Preto.Default.corFonteDefault;
                                    }
                            }
                    }

                    // Panels inside a group box style their direct Labels, "linha" TextBoxes and
                    // CheckBoxes. Nothing deeper is visited.
                    if (ctr is Panel)
                    {
                        foreach (Control ctr2 in ctr.Controls)
                        {
                            if (ctr2 is Label)
                            {
                                ctr2.ForeColor = Properties.Preto.Default.corFonteDefault;
                                ctr2.BackColor = Properties.Preto.Default.corFundo;
                                ctr2.Font = Properties.Preto.Default.fonteGeralVerdanaNormal;
                                // The length check is evaluated before Substring, so short names
                                // such as "lbl1" are skipped without an exception.
                                if (ctr2.Name.Length >= 8 && ctr2.Name.Substring(0, 8).Equals("lblExtra"))
                                {
                                    ctr2.BackColor = Properties.Preto.Default.corFundo;
                                    ctr2.ForeColor = Properties.Preto.Default.corFonteExtra;                                    
                                }
                            }
                            if (ctr2 is TextBox && ctr2.Name.Length >= 5 && ctr2.Name.Substring(0, 5).Equals("linha"))
                            {
                                ctr2.BackColor = Properties.Preto.Default.corFundoLinha;
                            }
                            // CheckBoxes are only styled when they sit in a panel inside a group
                            // box; a CheckBox placed directly in the group box matches no branch.
                            if (ctr2 is CheckBox)
                            {
                                ((CheckBox)ctr2).BackColor = Properties.Preto.Default.corFundo;
                                ((CheckBox)ctr2).Font = Properties.Preto.Default.fonteGeralVerdanaNormal;
                                ((CheckBox)ctr2).ForeColor = Properties.Preto.Default.corFonteExtra;
                            }
                        }
                    }

                    // RadioButtons placed directly in the group box get the same colours and font
                    // as those one level deeper.
                    if (ctr is RadioButton)
                    {
                        ctr.ForeColor = Properties.Preto.Default.corFonteDefault;
                        ctr.BackColor = Properties.Preto.Default.corFundo;
                        ctr.Font = Properties.Preto.Default.fonteGeralVerdanaNormal;
                    }
                }
            }
        }
        #endregion

        #endregion
    }
}
