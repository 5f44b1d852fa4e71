/*
 * Applies a blue theme to a Windows Forms window by walking its controls and copying colours,
 * fonts, sizes and button images from the Azul settings and the embedded resources.
 * SetarLayoutAzulMulti sets the picture boxes and backgrounds and styles the labels sitting
 * directly on the form. It then walks each direct child of the tab control, goes one level into
 * panels, and hands each control to TratarGroupBoxAzulMain and TratarTabPageCorAzul. Button and
 * label variants are chosen by name prefixes such as btnMaior, btnMedio and lblExtra. Finally Azul
 * is recorded as the active layout, the Preto and Branco flags are cleared, and all three settings
 * objects are saved.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using BrimeNo.Framework.Controles.FlatTabControl;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public abstract partial class Interface
    {
        /// <summary>
        /// Styles the form and the tab control's contents, then stores Azul as the current layout.
        /// The pic array must hold at least five entries, and formulario and tabControl must be
        /// non-null, or an exception is thrown before any styling is done.
        /// </summary>
        public static void SetarLayoutAzulMulti(System.Windows.Forms.Form formulario, System.Windows.Forms.PictureBox[] pic, FlatTabControl tabControl)
        {
            Control c = null;
            // The icons are matched to picture boxes by index. Entries 2 and 4 both receive the
            // same image.
            pic[0].Image = Resources.azul_atualizar_relogio;
            pic[1].Image = Resources.azul_coletar_dados;
            pic[2].Image = Resources.azul_enviar_configuracao;
            pic[3].Image = Resources.azul_logo_top;
            pic[4].Image = Resources.azul_enviar_configuracao;

            // The tab control is coloured through its own myBackColor member, and the form's
            // background is set to the same corFundo colour.
            tabControl.myBackColor = Azul.Default.corFundo;
            formulario.BackColor = Azul.Default.corFundo;
            c = tabControl;

            // Only the form's direct children are visited here, and only Labels among them are
            // changed. Controls nested deeper are reached only through the tab control walk below.
            foreach (Control k in formulario .Controls)
            {
                if (k is Label)
                {
                    k.ForeColor = Azul.Default.corFonteDefault;
                    k.BackColor = Azul.Default.corFundo;
                    k.Font = Azul.Default.fonteVerdanaNormal;
                }
            }

            // Only direct children of the tab control are visited. Deeper levels are reached
            // through the Panel branch and through the two helper calls at the end of each pass.
            foreach (Control j in c.Controls)
            {
                // Every child gets the theme background first, whatever its type. The
                // type-specific branches below can then override it.
                j.BackColor = Azul.Default.corFundo;

                // LinkLabel derives from Label, so a LinkLabel child also gets this font and
                // colour before its link colours are set further down.
                if (j is Label)
                {
                    j.ForeColor = Azul.Default.corFonteDefault;
                    j.BackColor = Azul.Default.corFundo;
                    j.Font = Azul.Default.fonteVerdanaNormal;
                }

                // Each Button first gets the standard image and the tamBtn size. A name prefix can
                // then swap in the wider image and a different size.
                if (j is Button)
                {
                    ((Button)j).FlatStyle = FlatStyle.Flat;
                    ((Button)j).Image = Resources.botao_azul_sem_texto;
                    ((Button)j).FlatAppearance.BorderColor = Azul.Default.corFundo;
                    ((Button)j).FlatAppearance.MouseDownBackColor = Azul.Default.corFundo;
                    ((Button)j).FlatAppearance.MouseOverBackColor = Azul.Default.corFundo;
                    ((Button)j).BackColor = Azul.Default.corFundo;
                    ((Button)j).Font = Azul.Default.fonteVerdanaNormal;
                    ((Button)j).Size = Azul.Default.tamBtn;
                    ((Button)j).TextAlign = ContentAlignment.MiddleCenter;
                    ((Button)j).ForeColor = Azul.Default.corFonteDefault;
                    // The length check keeps Substring(0, 8) from throwing. A name of exactly
                    // eight characters, such as "btnMaior" on its own, fails the check and keeps
                    // the standard look.
                    if (((Button)j).Name.Length > 8)
                    {
                        if (((Button)j).Name.ToString().Substring(0, 8).Equals("btnMaior"))
                        {
                            ((Button)j).Image = Resources.botao_azul_sem_texto2;
                            ((Button)j).Size = Azul.Default.tamBtn22;
                        }

                        // btnMedio buttons get a fixed 120 by 24 size written in the code, not a
                        // value taken from the Azul settings.
                        if (((Button)j).Name.ToString().Substring(0, 8).Equals("btnMedio"))
                        {
                            ((Button)j).Image = Resources.botao_azul_sem_texto2;
                            ((Button)j).Size = new Size(120, 24);
                        }
                    }
                }
                // TabPage derives from Panel, so tab pages also take this branch. Only the panel's
                // direct children are styled here.
                if (j is Panel)
                {
                    foreach (Control k in j.Controls)
                    {
                        if (k is Label)
                        {
                            k.ForeColor = Azul.Default.corFonteDefault;
                            k.BackColor = Azul.Default.corFundo;

                            if (k.Name.Length >= 10)
                            {
                                if (k.Name.Substring(0, 10).Equals("lblCodErro"))
                                {
                                    k.Font = Azul.Default.fonteVerdanaPequena;
                                }
                            }
                            // Labels whose name starts with lblTitulo and is longer than nine
                            // characters keep their current font. Every other label, including one
                            // named exactly "lblTitulo", gets the normal font.
                            if (k.Name.Length <= 9 || !k.Name.Substring(0, 9).Equals("lblTitulo"))
                            {
                                k.Font = Azul.Default.fonteVerdanaNormal;
                            }
                            // lblExtra labels keep the theme background but switch to the extra
                            // font colour set in corFonteExtra, overriding the default set above.
                            if (k.Name.Length >= 8 && k.Name.Substring(0, 8).Equals("lblExtra"))
                            {
                                k.BackColor = Azul.Default.corFundo;
                                k.ForeColor = Azul.Default.corFonteExtra;
                            }
                        }
                        // Because && short-circuits, the length test runs before Substring(0, 5)
                        // and stops it from throwing on short names. Only TextBoxes whose names
                        // start with "linha" get the line background.
                        if (k is TextBox && k.Name.Length >= 5 && k.Name.Substring(0, 5).Equals("linha"))
                        {
                            k.BackColor = Azul.Default.corFundoLinha;
                        }
                        if (k is MaskedTextBox)
                        {
                            k.BackColor = Azul.Default.corFundo;
                            k.ForeColor = Azul.Default.corFonteExtra;
                        }

                        // The helper does nothing unless the control is a GroupBox, so calling it
                        // on every child of the panel is harmless.
                        TratarGroupBoxAzulMain(k);
                    }
                }
                // A LinkLabel has already passed the Label branch above, so here only its link
                // colours are added.
                if (j is LinkLabel)
                {
                    ((LinkLabel)j).LinkColor = Azul.Default.corLinkAtalho;
                    ((LinkLabel)j).ActiveLinkColor = Azul.Default.corLinha;
                }
                // Both helpers run for every child of the tab control, so group boxes placed
                // directly in it are styled here as well as those inside panels.
                TratarGroupBoxAzulMain(j);
                TratarTabPageCorAzul(j);
            }

            // Exactly one layout flag is left true, and Save is then called on all three settings
            // objects so the flags are stored together.
            Azul.Default.layoutAtual = true;
            Preto.Default.layoutAtual = false;
            Branco.Default.layoutAtual = false;
            Azul.Default.Save();
            Preto.Default.Save();
            Branco.Default.Save();
        }

        /// <summary>
        /// Styles a GroupBox and its direct children. For a group box nested one level down, it
        /// also styles the radio buttons and buttons inside it. Any other control passed in is left
        /// untouched.
        /// </summary>
        private static void TratarGroupBoxAzulMain(Control control)
        {
            if (control is GroupBox)
            {
                control.BackColor = Azul.Default.corFundo;
                control.Font = Azul.Default.fonteGroupBoxVerdanaNegritoBis;
                control.ForeColor = Azul.Default.corFonteDefault;
                foreach (Control n in ((GroupBox)control).Controls)
                {
                    // The grid's cell and row-header backgrounds use the ControlLight system
                    // colour, and the column headers take the theme background and a bold header
                    // font.
                    if (n is DataGridView)
                    {
                        ((DataGridView)n).BackColor = Azul.Default.corFundoGridBranco;
                        // Color.FromName resolves the known system colour by name, so this shade
                        // follows the operating system's palette, not the Azul settings.
                        Color x = Color.FromName("ControlLight");
                        ((DataGridView)n).DefaultCellStyle.BackColor = x;
                        ((DataGridView)n).DefaultCellStyle.ForeColor = Azul.Default.corFonteGrid;
                        ((DataGridView)n).DefaultCellStyle.Font = Azul.Default.fonteVerdanaNormal;
                        ((DataGridView)n).ColumnHeadersDefaultCellStyle.BackColor = Azul.Default.corFundo;
                        ((DataGridView)n).ColumnHeadersDefaultCellStyle.ForeColor = Azul.Default.corFonteDefault;
                        ((DataGridView)n).ColumnHeadersDefaultCellStyle.Font = Azul.Default.fonteCabecalhoGridVerdanaNegrito;
                        ((DataGridView)n).RowHeadersDefaultCellStyle.BackColor = x;
                        ((DataGridView)n).RowHeadersDefaultCellStyle.SelectionBackColor = Color.FromName("Control");
                        ((DataGridView)n).RowHeadersDefaultCellStyle.ForeColor = Azul.Default.corFonteGrid;
                        ((DataGridView)n).RowHeadersDefaultCellStyle.SelectionForeColor = Azul.Default.corFonteGrid;
                        ((DataGridView)n).BackgroundColor = Azul.Default.corFundo;
                    }
                    // A LinkLabel here uses corFonteTitulo for its link colour, not corLinkAtalho.
                    // Being a Label, it then also passes the Label branch below.
                    if (n is LinkLabel)
                    {
                        ((LinkLabel)n).LinkColor = Azul.Default.corFonteTitulo;
                        ((LinkLabel)n).ActiveLinkColor = Azul.Default.corLinha;
                    }

                    // Nested group boxes get the same background, font and colour as the outer
                    // one. Their own children are handled in the loop further down.
                    if (n is GroupBox)
                    {
                        ((GroupBox)n).BackColor = Azul.Default.corFundo;
                        ((GroupBox)n).Font = Azul.Default.fonteGroupBoxVerdanaNegritoBis;
                        ((GroupBox)n).ForeColor = Azul.Default.corFonteDefault;

                        if (n is GroupBox)
                        {
                            if (n is Button)
                            {
                                ((Button)n).FlatStyle = FlatStyle.Flat;
                                ((Button)n).Image = Resources.botao_azul_sem_texto;
                                ((Button)n).FlatAppearance.BorderColor = Azul.Default.corFundo;
                                ((Button)n).FlatAppearance.MouseDownBackColor = Azul.Default.corFundo;
                                ((Button)n).FlatAppearance.MouseOverBackColor = Azul.Default.corFundo;
                                ((Button)n).BackColor = Azul.Default.corFundo;
                                ((Button)n).Font = Azul.Default.fonteVerdanaNormal;
                                ((Button)n).Size = Azul.Default.tamBtn;
                                ((Button)n).TextAlign = ContentAlignment.MiddleCenter;

                                if (((Button)n).Name.Length > 8)
                                {
                                    if (((Button)n).Name.ToString().Substring(0, 8).Equals("btnMaior"))
                                    {
                                        ((Button)n).Image = Resources.botao_azul_sem_texto2;
                                        ((Button)n).Size = Azul.Default.tamBtn22;
                                    }

                                    if (((Button)n).Name.ToString().Substring(0, 8).Equals("btnMedio"))
                                    {
                                        ((Button)n).Image = Resources.botao_azul_sem_texto2;
                                        ((Button)n).Size = new Size(120, 24);
                                    }
                                    if (((Button)n).Name.Equals("btnEnviarAlteracoes"))
                                    {
                                        ((Button)n).Image = Resources.botao_azul_sem_textoExtra;
                                        ((Button)n).Size = Azul.Default.tamBtnEnviarAlteracoes;
                                    }
                                }
                            }

                            // Only RadioButtons and Buttons inside the nested group box are
                            // styled. Controls of other types at that depth keep their look.
                            foreach (Control m in n.Controls)
                            {
                                if (m is RadioButton)
                                {
                                    m.ForeColor = Azul.Default.corFonteDefault;
                                    m.BackColor = Azul.Default.corFundo;
                                    m.Font = Azul.Default.fonteVerdanaNormal;
                                }
                                if (m is Button)
                                {
                                    ((Button)m).FlatStyle = FlatStyle.Flat;
                                    ((Button)m).Image = Resources.botao_azul_sem_texto;
                                    ((Button)m).FlatAppearance.BorderColor = Azul.Default.corFundo;
                                    ((Button)m).FlatAppearance.MouseDownBackColor = Azul.Default.corFundo;
                                    ((Button)m).FlatAppearance.MouseOverBackColor = Azul.Default.corFundo;
                                    ((Button)m).BackColor = Azul.Default.corFundo;
                                    ((Button)m).Font = Azul.Default.fonteVerdanaNormal;
                                    ((Button)m).Size = Azul.Default.tamBtn;
                                    ((Button)m).TextAlign = ContentAlignment.MiddleCenter;
                                    ((Button)m).ForeColor = Azul.Default.corFonteDefault;

                                    // The same prefix rules as for the tab control's buttons apply
                                    // here. Names of eight characters or fewer keep the standard
                                    // image and size.
                                    if (((Button)m).Name.Length > 8)
                                    {
                                        if (((Button)m).Name.ToString().Substring(0, 8).Equals("btnMaior"))
                                        {
                                            ((Button)m).Image = Resources.botao_azul_sem_texto2;
                                            ((Button)m).Size = Azul.Default.tamBtn22;
                                        }

                                        if (((Button)m).Name.ToString().Substring(0, 8).Equals("btnMedio"))
                                        {
                                            ((Button)m).Image = Resources.botao_azul_sem_texto2;
                                            ((Button)m).Size = new Size(120, 24);
                                        }
                                    }
                                }
                            }
                        }
                    }


                    // lblCodErro labels get the small font. This step comes after the normal font
                    // is set, so here the small font is the one that remains.
                    if (n is Label)
                    {
                        n.ForeColor = Azul.Default.corFonteDefault;
                        n.BackColor = Azul.Default.corFundo;
                        n.Font = Azul.Default.fonteVerdanaNormal;

                        if (n.Name.Length >= 10)
                        {
                            if (n.Name.Substring(0, 10).Equals("lblCodErro"))
                            {
                                n.Font = Azul.Default.fonteVerdanaPequena;
                            }
                        }
                        // The check is strictly greater than eight, so a label named exactly
                        // "lblExtra" keeps the default colours.
                        if (n.Name.Length > 8)
                        {
                            if (n.Name.Substring(0, 8).Equals("lblExtra"))
                            {
                                n.BackColor = Azul.Default.corFundo;
                                n.ForeColor = Azul.Default.corFonteExtra;

                                // Tag is checked for null before ToString is called. A Tag whose
                                // text is "Atalho" gives the shortcut font and puts the default
                                // colour back in place of the extra colour.
                                if (n.Tag != null)
                                {
                                    if (n.Tag.ToString().Equals("Atalho"))
                                    {
                                        n.Font = Azul.Default.fonteVerdanaNormalAtalho;
                                        n.ForeColor = Azul.Default.corFonteDefault;
                                    }
                                }


                            }
                        }
                    }



                    // Only the panel's direct children are styled. Nested group boxes inside this
                    // panel are not passed to the helper again.
                    if (n is Panel)
                    {
                        foreach (Control k in n.Controls)
                        {
                            if (k is Label)
                            {
                                k.ForeColor = Azul.Default.corFonteDefault;
                                k.BackColor = Azul.Default.corFundo;
                                k.Font = Azul.Default.fonteVerdanaNormal;

                                // Unlike the Label branch above, a name of exactly eight
                                // characters passes this check, because it uses >= 8.
                                if (k.Name.Length >= 8 && k.Name.Substring(0, 8).Equals("lblExtra"))
                                {
                                    k.BackColor = Azul.Default.corFundo;
                                    k.ForeColor = Azul.Default.corFonteExtra;
                                }
                            }
                            if (k is TextBox && k.Name.Length >= 5 && k.Name.Substring(0, 5).Equals("linha"))
                            {
                                k.BackColor = Azul.Default.corFundoLinha;

                            }
                            // CheckBoxes inside a panel use the extra font colour, while
                            // CheckBoxes directly in the group box use the default font colour.
                            if (k is CheckBox)
                            {
                                ((CheckBox)k).BackColor = Azul.Default.corFundo;
                                ((CheckBox)k).Font = Azul.Default.fonteVerdanaNormal;
                                ((CheckBox)k).ForeColor = Azul.Default.corFonteExtra;
                            }

                        }
                    }
                    if (n is RadioButton)
                    {
                        n.ForeColor = Azul.Default.corFonteDefault;
                        n.BackColor = Azul.Default.corFundo;
                        n.Font = Azul.Default.fonteVerdanaNormal;
                    }

                    if (n is CheckBox)
                    {
                        ((CheckBox)n).BackColor = Azul.Default.corFundo;
                        ((CheckBox)n).Font = Azul.Default.fonteVerdanaNormal;
                        ((CheckBox)n).ForeColor = Azul.Default.corFonteDefault;
                    }

                    // Buttons directly in a group box also accept the btnExtra prefix. That prefix
                    // centres the image, uses the Extra image and takes the tamBtn22 size.
                    if (n is Button)
                    {
                        ((Button)n).FlatStyle = FlatStyle.Flat;
                        ((Button)n).Image = Resources.botao_azul_sem_texto;
                        ((Button)n).FlatAppearance.BorderColor = Azul.Default.corFundo;
                        ((Button)n).FlatAppearance.MouseDownBackColor = Azul.Default.corFundo;
                        ((Button)n).FlatAppearance.MouseOverBackColor = Azul.Default.corFundo;
                        ((Button)n).BackColor = Azul.Default.corFundo;
                        ((Button)n).Font = Azul.Default.fonteVerdanaNormal;
                        ((Button)n).Size = Azul.Default.tamBtn;
                        ((Button)n).TextAlign = ContentAlignment.MiddleCenter;
                        ((Button)n).ForeColor = Azul.Default.corFonteDefault;

                        if (((Button)n).Name.Length > 8)
                        {
                            if (((Button)n).Name.ToString().Substring(0, 8).Equals("btnMaior"))
                            {
                                ((Button)n).Image = Resources.botao_azul_sem_texto2;
                                ((Button)n).Size = Azul.Default.tamBtn22;
                            }

                            // btnMaior and btnExtra are distinct eight-character prefixes, so at
                            // most one of these branches changes a given button.
                            if (((Button)n).Name.ToString().Substring(0, 8).Equals("btnExtra"))
                            {
                                ((Button)n).ImageAlign = ContentAlignment.MiddleCenter;
                                ((Button)n).Image = Resources.botao_azul_sem_textoExtra;
                                ((Button)n).Size = Azul.Default.tamBtn22;
                            }

                            // Like the other btnMedio branches, this uses the fixed 120 by 24
                            // size.
                            if (((Button)n).Name.ToString().Substring(0, 8).Equals("btnMedio"))
                            {
                                ((Button)n).Image = Resources.botao_azul_sem_texto2;
                                ((Button)n).Size = new Size(120, 24);
                            }

                        }
                    }
                }
            }
        }
    }
}
