/*
 * Applies a white theme stored in the Branco settings group to a Windows Forms form. It sets
 * colours, fonts, button images and button sizes by walking a fixed depth of the form's control
 * tree, choosing each style by control type, by name prefix and in one case by Tag value. The walk
 * covers the form's direct children, the children of top-level Panels and GroupBoxes, and one
 * further level below GroupBoxes and Panels nested in those. After styling, it marks Branco as the
 * current layout, clears that flag in the Preto and Azul settings, and saves all three. Only
 * controls that exist at call time are touched, so controls added later stay unstyled unless the
 * method runs again.
 */
using System;
using System.Windows.Forms;
using BrimeNo.Framework.Controles.FlatTabControl;
using System.Drawing;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public abstract partial class Interface
    {
        public static void SetarLayoutBranco(Form formulario, PictureBox[] pic, FlatTabControl tabControl, int tipoTerminalId)
        {
            Control control = null;

            // The form's own background is set first. Descendants that the walk below never
            // reaches pick up this colour only through WinForms ambient inheritance, and only if
            // they have no BackColor of their own.
            formulario.BackColor = Properties.Branco.Default.corFundo;

            control = formulario;
            // Only the form's direct children are enumerated here. Deeper controls are reached
            // only through the Panel and GroupBox branches below, down to four levels under the
            // form on the path Panel → GroupBox → GroupBox or Panel → child.
            foreach (Control controle in control.Controls)
            {                
                // Every direct child gets the background before any type check, whatever its type.
                // A top-level TextBox, RadioButton or DataGridView matches none of the branches
                // below, so this is the only change it receives.
                controle.BackColor = Properties.Branco.Default.corFundo;

                // LinkLabel derives from Label, so a top-level LinkLabel is styled here and then
                // again by the LinkLabel branch further down. CheckBox derives from ButtonBase,
                // not Button, so it is styled only here.
                if (controle is Label || controle is CheckBox)
                {
                    controle.ForeColor = Properties.Branco.Default.corFonteDefault;
                    controle.BackColor = Properties.Branco.Default.corFundo;
                    controle.Font = Properties.Branco.Default.fonteVerdanaNormal;

                    // The length test runs before Substring because Substring(0, 17) throws
                    // ArgumentOutOfRangeException on shorter names. For example, "lblMain" (7
                    // characters) skips the comparison. A matching name replaces the corFundo
                    // background set just above with myBackColor.
                    if (controle.Name.Length >= 17 && controle.Name.Substring(0, 17).Equals("lblMainEmpregador"))
                    {
                        controle.BackColor = Properties.Branco.Default.myBackColor;
                    }

                    // Only the first 23 characters are compared, so "lblColetaAutoHabilitada"
                    // followed by any suffix also gets myBackColor.
                    if (controle.Name.Length >= 23 && controle.Name.Substring(0, 23).Equals("lblColetaAutoHabilitada"))
                    {
                        controle.BackColor = Properties.Branco.Default.myBackColor;
                    }
                }

                // Every Button first gets the base image, the tamBtn size and the default colours.
                // The prefix checks below then replace the image and size for btnMaior and
                // btnMedio buttons. RadioButton and CheckBox derive from ButtonBase, so they never
                // enter this branch.
                if (controle is Button)
                {
                    ((Button)controle).FlatStyle = FlatStyle.Flat;
                    ((Button)controle).Image = Properties.Resources.botao_branco_sem_texto;
                    ((Button)controle).FlatAppearance.BorderColor = Properties.Branco.Default.corFundo;
                    ((Button)controle).FlatAppearance.MouseDownBackColor = Properties.Branco.Default.corFundo;
                    ((Button)controle).FlatAppearance.MouseOverBackColor = Properties.Branco.Default.corFundo;
                    ((Button)controle).BackColor = Properties.Branco.Default.corFundo;
                    ((Button)controle).Font = Properties.Branco.Default.fonteVerdanaNormal;
                    ((Button)controle).Size = Properties.Branco.Default.tamBtn;
                    ((Button)controle).TextAlign = ContentAlignment.MiddleCenter;
                    ((Button)controle).ForeColor = Properties.Branco.Default.corFonteDefault;
                    ((Button)controle).ForeColor = Properties.Branco.Default.corFonteDefault;

                    // The test is strictly greater than 8, so only names with at least one
                    // character after the prefix are examined. A button named exactly "btnMaior"
                    // keeps the base image and tamBtn. "btnMaiorSalvar" (14 characters) matches.
                    if (((Button)controle).Name.Length > 8)
                    {
                        // Both checks compare the same first eight characters, so at most one of
                        // btnMaior and btnMedio can apply to a given button.
                        if (((Button)controle).Name.ToString().Substring(0, 8).Equals("btnMaior"))
                        {
                            ((Button)controle).Image = Properties.Resources.botao_branco_sem_texto2;
                            ((Button)controle).Size = Properties.Branco.Default.tamBtn22;
                        }

                        if (((Button)controle).Name.ToString().Substring(0, 8).Equals("btnMedio"))
                        {
                            ((Button)controle).Image = Properties.Resources.botao_branco_sem_texto2;
                            // The btnMedio size is fixed at 120 by 24 pixels in code instead of
                            // coming from settings, so changing tamBtn or tamBtn22 does not affect
                            // these buttons.
                            System.Drawing.Size tamanho = new System.Drawing.Size(120, 24);
                            ((Button)controle).Size = tamanho;
                        }
                    }
                }

                // LinkColor paints the link text while it is not being clicked, and
                // ActiveLinkColor paints it while it is clicked. The ForeColor set in the Label
                // branch above applies only to text outside the link area.
                if (controle is LinkLabel)
                {
                    ((LinkLabel)controle).LinkColor = Properties.Branco.Default.corLinha;
                    ((LinkLabel)controle).ActiveLinkColor = Properties.Branco.Default.corFonteTitulo;
                }

                // Types derived from Panel, such as FlowLayoutPanel and TableLayoutPanel, also
                // match here. The panel itself keeps only the background from the first step, and
                // its children one level down are styled in this loop.
                if (controle is Panel)
                {
                    foreach (Control c in controle.Controls)
                    {
                        // LinkLabels inside a panel match this Label branch only, because there is
                        // no LinkLabel case at this level. Their link colours are therefore left
                        // as they are.
                        if (c is Label)
                        {
                            c.ForeColor = Properties.Branco.Default.corFonteDefault;
                            c.BackColor = Properties.Branco.Default.corFundo;

                            // Labels whose names start with lblCodErro get the small font. The
                            // length test of at least 10 characters guards the Substring call.
                            if (c.Name.Length >= 10 && c.Name.Substring(0,10).Equals("lblCodErro"))
                            {
                                c.Font = Properties.Branco.Default.fonteVerdanaPequena;
                            }

                            if (c.Name.Length <= 9 || !c.Name.Substring(0, 9).Equals("lblTitulo"))
                            {
                                controle.Font = Properties.Branco.Default.fonteVerdanaNormal;
                            }

                            // This check uses greater than or equal to 8, so a label named exactly
                            // "lblExtra" still matches. Its foreground changes from the default
                            // colour set above to corFonteExtra.
                            if (c.Name.Length >= 8 && c.Name.Substring(0, 8).Equals("lblExtra"))
                            {
                                c.BackColor = Properties.Branco.Default.corFundo;
                                c.ForeColor = Properties.Branco.Default.corFonteExtra;
                            }
                        }

                        // The && operator short-circuits: the type is checked first, then the
                        // length, and only then does Substring run. Panel TextBoxes whose names
                        // don't start with "linha" keep the background given above.
                        if (c is TextBox && c.Name.Length >= 5 && c.Name.Substring(0, 5).Equals("linha"))
                        {
                            c.BackColor = Properties.Branco.Default.corFundoLinha;
                        }

                        // MaskedTextBox derives from TextBoxBase, not TextBox, so the "linha" rule
                        // above never sees it. Every MaskedTextBox in a panel gets the background
                        // and corFonteExtra foreground, whatever its name.
                        if (c is MaskedTextBox)
                        {
                            c.BackColor = Properties.Branco.Default.corFundo;
                            c.ForeColor = Properties.Branco.Default.corFonteExtra;
                        }

                        // A GroupBox nested in a panel is styled with the same steps as a
                        // top-level GroupBox in the branch further down. A change to either copy
                        // usually has to be made in both to keep the two paths identical.
                        if (c is GroupBox)
                        {
                            c.BackColor = Properties.Branco.Default.corFundo;                                                        
                            c.Font = Properties.Branco.Default.fonteGroupBoxVerdanaNegritoBis;
                            c.ForeColor = Properties.Branco.Default.corFonteDefault;

                            // Only this GroupBox's direct children are visited. Nested GroupBoxes
                            // and Panels found here get one more level of styling inside their own
                            // branches.
                            foreach (Control cx in c.Controls)
                            {
                                if (cx is DataGridView)
                                {
                                    ((DataGridView)cx).BackColor = Properties.Branco.Default.corFundoGridBranco;

                                    // Color.FromName with a system colour name returns the
                                    // matching KnownColor. The grid's default cell background and
                                    // its row headers therefore follow the system ControlLight
                                    // colour instead of a value from the Branco settings.
                                    Color color = Color.FromName("ControlLight");

                                    ((DataGridView)cx).DefaultCellStyle.BackColor = color;
                                    ((DataGridView)cx).DefaultCellStyle.ForeColor = Properties.Branco.Default.corFonteGrid;
                                    ((DataGridView)cx).DefaultCellStyle.Font = Properties.Branco.Default.fonteVerdanaNormal;

                                    ((DataGridView)cx).ColumnHeadersDefaultCellStyle.BackColor = Properties.Branco.Default.corFundo;
                                    ((DataGridView)cx).ColumnHeadersDefaultCellStyle.ForeColor = Properties.Branco.Default.corFonteDefault;
                                    ((DataGridView)cx).ColumnHeadersDefaultCellStyle.Font = Properties.Branco.Default.fonteCabecalhoGridVerdanaNegrito;

                                    ((DataGridView)cx).RowHeadersDefaultCellStyle.BackColor = color;
                                    ((DataGridView)cx).RowHeadersDefaultCellStyle.SelectionBackColor = Color.FromName("Control");
                                    ((DataGridView)cx).RowHeadersDefaultCellStyle.ForeColor = Properties.Branco.Default.corFonteGrid;
                                    ((DataGridView)cx).RowHeadersDefaultCellStyle.SelectionForeColor = Properties.Branco.Default.corFonteGrid;

                                    ((DataGridView)cx).BackgroundColor = Properties.Branco.Default.corFundo;
                                }

                                // For a GroupBox nested this deep, only its RadioButton and Button
                                // children are styled. Labels, CheckBoxes or panels inside it get
                                // nothing from this method.
                                if (cx is GroupBox)
                                {
                                    cx.BackColor = Properties.Branco.Default.corFundo;
                                    cx.Font = Properties.Branco.Default.fonteGroupBoxVerdanaNegritoBis;
                                    cx.ForeColor = Properties.Branco.Default.corFonteDefault;

                                    foreach (Control radioButton in cx.Controls)
                                    {
                                        if (radioButton is RadioButton)
                                        {
                                            radioButton.ForeColor = Properties.Branco.Default.corFonteDefault;
                                            radioButton.BackColor = Properties.Branco.Default.corFundo;
                                            radioButton.Font = Properties.Branco.Default.fonteVerdanaNormal;
                                        }

                                        // Buttons at this depth get the base style, with btnMaior
                                        // and btnMedio overrides but no btnExtra case. A btnExtra
                                        // button placed here keeps the base image and tamBtn.
                                        if (radioButton is Button)
                                        {
                                            ((Button)radioButton).FlatStyle = FlatStyle.Flat;
                                            ((Button)radioButton).Image = Properties.Resources.botao_branco_sem_texto;
                                            ((Button)radioButton).FlatAppearance.BorderColor = Properties.Branco.Default.corFundo;
                                            ((Button)radioButton).FlatAppearance.MouseDownBackColor = Properties.Branco.Default.corFundo;
                                            ((Button)radioButton).FlatAppearance.MouseOverBackColor = Properties.Branco.Default.corFundo;
                                            ((Button)radioButton).BackColor = Properties.Branco.Default.corFundo;
                                            ((Button)radioButton).Font = Properties.Branco.Default.fonteVerdanaNormal;
                                            ((Button)radioButton).Size = Properties.Branco.Default.tamBtn;
                                            ((Button)radioButton).TextAlign = ContentAlignment.MiddleCenter;
                                            ((Button)radioButton).ForeColor = Properties.Branco.Default.corFonteDefault;

                                            // The same strictly-greater-than-8 rule applies, so a
                                            // button named exactly "btnMedio" keeps the base size.
                                            if (((Button)radioButton).Name.Length > 8)
                                            {
                                                if (((Button)radioButton).Name.ToString().Substring(0, 8).Equals("btnMaior"))
                                                {
                                                    ((Button)radioButton).Image = Properties.Resources.botao_branco_sem_texto2;
                                                    ((Button)radioButton).Size = Properties.Branco.Default.tamBtn22;
                                                }

                                                if (((Button)radioButton).Name.ToString().Substring(0, 8).Equals("btnMedio"))
                                                {
                                                    ((Button)radioButton).Image = Properties.Resources.botao_branco_sem_texto2;
                                                    // This is again the fixed 120 by 24 size for
                                                    // btnMedio, independent of settings.
                                                    System.Drawing.Size tamanho = new System.Drawing.Size(120, 24);
                                                    ((Button)radioButton).Size = tamanho;
                                                }
                                            }
                                        }
                                    }
                                }

                                // Unlike labels placed directly in a panel, labels in a GroupBox
                                // also get the normal Verdana font explicitly before the prefix
                                // overrides.
                                if (cx is Label)
                                {
                                    cx.ForeColor = Properties.Branco.Default.corFonteDefault;
                                    cx.BackColor = Properties.Branco.Default.corFundo;
                                    cx.Font = Properties.Branco.Default.fonteVerdanaNormal;

                                    if (cx.Name.Length >= 10 && cx.Name.Substring(0, 10).Equals("lblCodErro"))
                                    {
                                        cx.Font = Properties.Branco.Default.fonteVerdanaPequena;
                                    }

                                    // Here the name must be strictly longer than 8, so a label
                                    // named exactly "lblExtra" keeps the default foreground.
                                    // "lblExtra1" gets corFonteExtra.
                                    if (cx.Name.Length > 8 && cx.Name.Substring(0, 8).Equals("lblExtra"))
                                    {
                                        cx.BackColor = Properties.Branco.Default.corFundo;
                                        cx.ForeColor = Properties.Branco.Default.corFonteExtra;
                                        // The null check must come before ToString, because a Tag
                                        // is null unless set. A label tagged "Atalho" gets the
                                        // shortcut font, and its foreground goes back to
                                        // corFonteDefault. The net effect is that it does not show
                                        // the extra colour. The Tag is read only for lblExtra
                                        // labels, so an "Atalho" tag on any other label has no
                                        // effect.
                                        if (cx.Tag != null && cx.Tag.ToString().Equals("Atalho"))
                                        {
                                            cx.Font = Properties.Branco.Default.fonteVerdanaNormalAtalho;
                                            cx.ForeColor = Properties.Branco.Default.corFonteDefault;
                                        }
                                    }
                                }

                                // Only labels, "linha" TextBoxes and CheckBoxes inside this panel
                                // are styled. Other controls in it, and anything nested deeper,
                                // are not visited.
                                if (cx is Panel)
                                {
                                    foreach (Control p in cx.Controls)
                                    {
                                        if (p is Label)
                                        {
                                            p.ForeColor = Properties.Branco.Default.corFonteDefault;
                                            p.BackColor = Properties.Branco.Default.corFundo;
                                            p.Font = Properties.Branco.Default.fonteVerdanaNormal;

                                            // This prefix test uses greater than or equal to 8,
                                            // unlike the GroupBox label check above, so an exact
                                            // "lblExtra" name matches here.
                                            if (p.Name.Length >= 8 && p.Name.Substring(0, 8).Equals("lblExtra"))
                                            {
                                                p.BackColor = Properties.Branco.Default.corFundo;
                                                p.ForeColor = Properties.Branco.Default.corFonteExtra;
                                            }
                                        }

                                        if (p is TextBox && p.Name.Length >= 5 && p.Name.Substring(0, 5).Equals("linha"))
                                        {
                                            p.BackColor = Properties.Branco.Default.corFundoLinha;
                                        }

                                        // CheckBoxes inside a panel within a GroupBox use
                                        // corFonteExtra for their foreground. CheckBoxes placed
                                        // directly in the GroupBox use corFonteDefault in the
                                        // branch below.
                                        if (p is CheckBox)
                                        {
                                            ((CheckBox)p).BackColor = Properties.Branco.Default.corFundo;
                                            ((CheckBox)p).Font = Properties.Branco.Default.fonteVerdanaNormal;
                                            ((CheckBox)p).ForeColor = Properties.Branco.Default.corFonteExtra;
                                        }
                                    }
                                }

                                // RadioButtons directly in the GroupBox get the same colours and
                                // font as those inside a nested GroupBox.
                                if (cx is RadioButton)
                                {
                                    cx.ForeColor = Properties.Branco.Default.corFonteDefault;
                                    cx.BackColor = Properties.Branco.Default.corFundo;
                                    cx.Font = Properties.Branco.Default.fonteVerdanaNormal;
                                }

                                // This branch gives CheckBoxes the default foreground, which
                                // differs from the extra colour used one level deeper inside
                                // panels.
                                if (cx is CheckBox)
                                {
                                    ((CheckBox)cx).BackColor = Properties.Branco.Default.corFundo;
                                    ((CheckBox)cx).Font = Properties.Branco.Default.fonteVerdanaNormal;
                                    ((CheckBox)cx).ForeColor = Properties.Branco.Default.corFonteDefault;
                                }

                                // A LinkLabel here has already passed through the Label branch
                                // above as a Label. This step adds only the two link colours on
                                // top of that styling.
                                if (cx is LinkLabel)
                                {
                                    ((LinkLabel)cx).LinkColor = Properties.Branco.Default.corLinha;
                                    ((LinkLabel)cx).ActiveLinkColor = Properties.Branco.Default.corFonteTitulo;
                                }

                                // Buttons directly inside a GroupBox that sits in a panel support
                                // three prefix overrides: btnMaior, btnExtra and btnMedio.
                                if (cx is Button)
                                {
                                    ((Button)cx).FlatStyle = FlatStyle.Flat;
                                    ((Button)cx).Image = Properties.Resources.botao_branco_sem_texto;
                                    ((Button)cx).FlatAppearance.BorderColor = Properties.Branco.Default.corFundo;
                                    ((Button)cx).FlatAppearance.MouseDownBackColor = Properties.Branco.Default.corFundo;
                                    ((Button)cx).FlatAppearance.MouseOverBackColor = Properties.Branco.Default.corFundo;
                                    ((Button)cx).BackColor = Properties.Branco.Default.corFundo;
                                    ((Button)cx).Font = Properties.Branco.Default.fonteVerdanaNormal;
                                    ((Button)cx).Size = Properties.Branco.Default.tamBtn;
                                    ((Button)cx).TextAlign = ContentAlignment.MiddleCenter;
                                    ((Button)cx).ForeColor = Properties.Branco.Default.corFonteDefault;

                                    if (((Button)cx).Name.Length > 8)
                                    {
                                        if (((Button)cx).Name.ToString().Substring(0, 8).Equals("btnMaior"))
                                        {
                                            ((Button)cx).Image = Properties.Resources.botao_branco_sem_texto2;
                                            ((Button)cx).Size = Properties.Branco.Default.tamBtn22;
                                        }

                                        // btnExtra buttons use their own centred image and the
                                        // same tamBtn22 size as btnMaior.
                                        if (((Button)cx).Name.ToString().Substring(0, 8).Equals("btnExtra"))
                                        {
                                            ((Button)cx).ImageAlign = ContentAlignment.MiddleCenter;
                                            ((Button)cx).Image = Properties.Resources.botao_branco_sem_textoExtra;
                                            ((Button)cx).Size = Properties.Branco.Default.tamBtn22;
                                        }

                                        // Because the three prefixes share the same
                                        // eight-character comparison, exactly one or none of these
                                        // overrides applies.
                                        if (((Button)cx).Name.ToString().Substring(0, 8).Equals("btnMedio"))
                                        {
                                            ((Button)cx).Image = Properties.Resources.botao_branco_sem_texto2;
                                            System.Drawing.Size tamanho = new System.Drawing.Size(120, 24);
                                            ((Button)cx).Size = tamanho;
                                        }
                                    }
                                }
                            }
                        }

                    }
                }

                // For a top-level GroupBox, the background set in the first step is applied again
                // here, together with the bold GroupBox font and the default foreground.
                if (controle is GroupBox)
                {
                    controle.BackColor = Properties.Branco.Default.corFundo;
                    controle.Font = Properties.Branco.Default.fonteGroupBoxVerdanaNegritoBis;
                    controle.ForeColor = Properties.Branco.Default.corFonteDefault;

                    foreach (Control cx in controle.Controls)
                    {
                        // Only DataGridViews that sit directly in a GroupBox get full grid
                        // styling. A grid on the form itself or directly in a panel receives only
                        // the background from the first step.
                        if (cx is DataGridView)
                        {
                            ((DataGridView)cx).BackColor = Properties.Branco.Default.corFundoGridBranco;

                            // ControlLight resolves to the system colour, so the cell and
                            // row-header backgrounds follow the Windows palette.
                            Color color = Color.FromName("ControlLight");

                            ((DataGridView)cx).DefaultCellStyle.BackColor = color;
                            ((DataGridView)cx).DefaultCellStyle.ForeColor = Properties.Branco.Default.corFonteGrid;
                            ((DataGridView)cx).DefaultCellStyle.Font = Properties.Branco.Default.fonteVerdanaNormal;

                            ((DataGridView)cx).ColumnHeadersDefaultCellStyle.BackColor = Properties.Branco.Default.corFundo;
                            ((DataGridView)cx).ColumnHeadersDefaultCellStyle.ForeColor = Properties.Branco.Default.corFonteDefault;
                            ((DataGridView)cx).ColumnHeadersDefaultCellStyle.Font = Properties.Branco.Default.fonteCabecalhoGridVerdanaNegrito;

                            ((DataGridView)cx).RowHeadersDefaultCellStyle.BackColor = color;
                            ((DataGridView)cx).RowHeadersDefaultCellStyle.SelectionBackColor = Color.FromName("Control");
                            ((DataGridView)cx).RowHeadersDefaultCellStyle.ForeColor = Properties.Branco.Default.corFonteGrid;
                            ((DataGridView)cx).RowHeadersDefaultCellStyle.SelectionForeColor = Properties.Branco.Default.corFonteGrid;

                            ((DataGridView)cx).BackgroundColor = Properties.Branco.Default.corFundo;
                        }

                        // Nested GroupBoxes at this level style only their RadioButton and Button
                        // children, matching the nested case under panels.
                        if (cx is GroupBox)
                        {
                            cx.BackColor = Properties.Branco.Default.corFundo;
                            cx.Font = Properties.Branco.Default.fonteGroupBoxVerdanaNegritoBis;
                            cx.ForeColor = Properties.Branco.Default.corFonteDefault;

                            foreach (Control radioButton in cx.Controls)
                            {
                                if (radioButton is RadioButton)
                                {
                                    radioButton.ForeColor = Properties.Branco.Default.corFonteDefault;
                                    radioButton.BackColor = Properties.Branco.Default.corFundo;
                                    radioButton.Font = Properties.Branco.Default.fonteVerdanaNormal;
                                }

                                // There is no btnExtra case at this depth, the same as in the
                                // panel path.
                                if (radioButton is Button)
                                {
                                    ((Button)radioButton).FlatStyle = FlatStyle.Flat;
                                    ((Button)radioButton).Image = Properties.Resources.botao_branco_sem_texto;
                                    ((Button)radioButton).FlatAppearance.BorderColor = Properties.Branco.Default.corFundo;
                                    ((Button)radioButton).FlatAppearance.MouseDownBackColor = Properties.Branco.Default.corFundo;
                                    ((Button)radioButton).FlatAppearance.MouseOverBackColor = Properties.Branco.Default.corFundo;
                                    ((Button)radioButton).BackColor = Properties.Branco.Default.corFundo;
                                    ((Button)radioButton).Font = Properties.Branco.Default.fonteVerdanaNormal;
                                    ((Button)radioButton).Size = Properties.Branco.Default.tamBtn;
                                    ((Button)radioButton).TextAlign = ContentAlignment.MiddleCenter;
                                    ((Button)radioButton).ForeColor = Properties.Branco.Default.corFonteDefault;

                                    // Names must be longer than eight characters before the prefix
                                    // comparison runs.
                                    if (((Button)radioButton).Name.Length > 8)
                                    {
                                        if (((Button)radioButton).Name.ToString().Substring(0, 8).Equals("btnMaior"))
                                        {
                                            ((Button)radioButton).Image = Properties.Resources.botao_branco_sem_texto2;
                                            ((Button)radioButton).Size = Properties.Branco.Default.tamBtn22;
                                        }

                                        if (((Button)radioButton).Name.ToString().Substring(0, 8).Equals("btnMedio"))
                                        {
                                            ((Button)radioButton).Image = Properties.Resources.botao_branco_sem_texto2;
                                            // This is the same fixed 120 by 24 size used for every
                                            // btnMedio button in the walk.
                                            System.Drawing.Size tamanho = new System.Drawing.Size(120, 24);
                                            ((Button)radioButton).Size = tamanho;
                                        }
                                    }
                                }
                            }
                        }

                        // Labels directly in a top-level GroupBox follow the same rules as those
                        // in a GroupBox inside a panel: normal font, then the lblCodErro, lblExtra
                        // and Atalho overrides.
                        if (cx is Label)
                        {
                            cx.ForeColor = Properties.Branco.Default.corFonteDefault;
                            cx.BackColor = Properties.Branco.Default.corFundo;
                            cx.Font = Properties.Branco.Default.fonteVerdanaNormal;

                            if (cx.Name.Length >= 10 && cx.Name.Substring(0, 10).Equals("lblCodErro"))
                            {
                                cx.Font = Properties.Branco.Default.fonteVerdanaPequena;
                            }

                            // The strict length rule means the name needs at least one character
                            // after "lblExtra".
                            if (cx.Name.Length > 8 && cx.Name.Substring(0, 8).Equals("lblExtra"))
                            {
                                cx.BackColor = Properties.Branco.Default.corFundo;
                                cx.ForeColor = Properties.Branco.Default.corFonteExtra;
                                // For lblExtra labels tagged "Atalho", the extra colour set above
                                // is replaced by the shortcut font and the default foreground.
                                if (cx.Tag != null && cx.Tag.ToString().Equals("Atalho"))
                                {
                                    cx.Font = Properties.Branco.Default.fonteVerdanaNormalAtalho;
                                    cx.ForeColor = Properties.Branco.Default.corFonteDefault;
                                }
                            }
                        }

                        // Panels inside a top-level GroupBox get one level of styling. Their
                        // labels, "linha" TextBoxes and CheckBoxes are handled as in the panel
                        // path.
                        if (cx is Panel)
                        {
                            foreach (Control p in cx.Controls)
                            {
                                if (p is Label)
                                {
                                    p.ForeColor = Properties.Branco.Default.corFonteDefault;
                                    p.BackColor = Properties.Branco.Default.corFundo;
                                    p.Font = Properties.Branco.Default.fonteVerdanaNormal;

                                    if (p.Name.Length >= 8 && p.Name.Substring(0, 8).Equals("lblExtra"))
                                    {
                                        p.BackColor = Properties.Branco.Default.corFundo;
                                        p.ForeColor = Properties.Branco.Default.corFonteExtra;
                                    }
                                }

                                if (p is TextBox && p.Name.Length >= 5 && p.Name.Substring(0, 5).Equals("linha"))
                                {
                                    p.BackColor = Properties.Branco.Default.corFundoLinha;
                                }

                                // CheckBoxes inside such a panel take corFonteExtra as their
                                // foreground.
                                if (p is CheckBox)
                                {
                                    ((CheckBox)p).BackColor = Properties.Branco.Default.corFundo;
                                    ((CheckBox)p).Font = Properties.Branco.Default.fonteVerdanaNormal;
                                    ((CheckBox)p).ForeColor = Properties.Branco.Default.corFonteExtra;
                                }
                            }
                        }

                        if (cx is RadioButton)
                        {
                            cx.ForeColor = Properties.Branco.Default.corFonteDefault;
                            cx.BackColor = Properties.Branco.Default.corFundo;
                            cx.Font = Properties.Branco.Default.fonteVerdanaNormal;
                        }

                        // CheckBoxes directly in the GroupBox take corFonteDefault as their
                        // foreground.
                        if (cx is CheckBox)
                        {
                            ((CheckBox)cx).BackColor = Properties.Branco.Default.corFundo;
                            ((CheckBox)cx).Font = Properties.Branco.Default.fonteVerdanaNormal;
                            ((CheckBox)cx).ForeColor = Properties.Branco.Default.corFonteDefault;
                        }

                        if (cx is LinkLabel)
                        {
                            ((LinkLabel)cx).LinkColor = Properties.Branco.Default.corLinha;
                            ((LinkLabel)cx).ActiveLinkColor = Properties.Branco.Default.corFonteTitulo;
                        }

                        // Buttons directly in a top-level GroupBox get the base style and then the
                        // btnMaior, btnExtra or btnMedio override chosen by their first eight
                        // characters.
                        if (cx is Button)
                        {
                            ((Button)cx).FlatStyle = FlatStyle.Flat;
                            ((Button)cx).Image = Properties.Resources.botao_branco_sem_texto;
                            ((Button)cx).FlatAppearance.BorderColor = Properties.Branco.Default.corFundo;
                            ((Button)cx).FlatAppearance.MouseDownBackColor = Properties.Branco.Default.corFundo;
                            ((Button)cx).FlatAppearance.MouseOverBackColor = Properties.Branco.Default.corFundo;
                            ((Button)cx).BackColor = Properties.Branco.Default.corFundo;
                            ((Button)cx).Font = Properties.Branco.Default.fonteVerdanaNormal;
                            ((Button)cx).Size = Properties.Branco.Default.tamBtn;
                            ((Button)cx).TextAlign = ContentAlignment.MiddleCenter;
                            ((Button)cx).ForeColor = Properties.Branco.Default.corFonteDefault;

                            if (((Button)cx).Name.Length > 8)
                            {
                                if (((Button)cx).Name.ToString().Substring(0, 8).Equals("btnMaior"))
                                {
                                    ((Button)cx).Image = Properties.Resources.botao_branco_sem_texto2;
                                    ((Button)cx).Size = Properties.Branco.Default.tamBtn22;
                                }

                                // btnExtra buttons get the centred Extra image at tamBtn22.
                                if (((Button)cx).Name.ToString().Substring(0, 8).Equals("btnExtra"))
                                {
                                    ((Button)cx).ImageAlign = ContentAlignment.MiddleCenter;
                                    ((Button)cx).Image = Properties.Resources.botao_branco_sem_textoExtra;
                                    ((Button)cx).Size = Properties.Branco.Default.tamBtn22;
                                }

                                if (((Button)cx).Name.ToString().Substring(0, 8).Equals("btnMedio"))
                                {
                                    ((Button)cx).Image = Properties.Resources.botao_branco_sem_texto2;
                                    // This is the fixed btnMedio size, not read from settings.
                                    System.Drawing.Size tamanho = new System.Drawing.Size(120, 24);
                                    ((Button)cx).Size = tamanho;
                                }
                            }
                        }
                    }
                }
            }

            // The flags are set before any Save call so that the persisted values already include
            // them. After this step, Branco is the only one of the three settings groups marked as
            // current.
            Properties.Branco.Default.layoutAtual = true;
            Properties.Preto.Default.layoutAtual = false;
            Properties.Azul.Default.layoutAtual = false;

            // Each settings group is a separate object, so each one is saved on its own; Preto and
            // Azul must be saved to persist their cleared flags. If one Save throws, the groups
            // saved before it keep their new values and the later ones do not.
            Properties.Branco.Default.Save();
            Properties.Preto.Default.Save();
            Properties.Azul.Default.Save();
        }
    }
} 
