/*
 * Applies the white ("Branco") theme to a form by walking its control tree and overwriting colors,
 * fonts, images and sizes with values read from Branco.Default. SetarLayoutBrancoMulti first
 * styles the form's direct labels, then each direct child of the tab control, descending one level
 * into panels. Every tab child and every panel child is also passed to TrataGroupBoxBranco, which
 * styles group boxes and their children down to one nested group box. Special cases are picked by
 * case-sensitive name prefixes such as btnMaior or lblExtra, so renaming a control changes its
 * look. Finally Branco is flagged as the current layout in all three theme settings objects, and
 * all three are saved.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BrimeNo.Framework.Controles.FlatTabControl;

using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin {

    public abstract partial class Interface {

        /// <summary>
        /// pic must hold at least five entries or the indexing below throws, and formulario and
        /// tabControl are dereferenced directly. Nothing is rolled back on failure: an exception
        /// midway leaves some controls restyled and the layout flags unchanged, because those are
        /// set and saved only at the end.
        /// </summary>
        public static void SetarLayoutBrancoMulti(Form formulario, PictureBox[] pic
                                                                        , FlatTabControl tabControl) {
            // Holds the tab control once the form-level pass is done; the second loop iterates the
            // tab control's children through this reference.
            Control auxControl = null;

            // ícones da aplicação
            pic[0].Image = Resources.branco_atualizar_relogio;
            // pic[2] and pic[4] receive the same image, and pic[3] takes the top logo.
            pic[1].Image = Resources.branco_coletar_dados;
            pic[2].Image = Resources.branco_enviar_configuracao;
            pic[3].Image = Resources.branco_logo_top;
            pic[4].Image = Resources.branco_enviar_configuracao;
            // The tab control takes myBackColor rather than corFundo; the two name-matched form
            // labels below reuse it.
            tabControl.myBackColor = Branco.Default.myBackColor;

            // Muda a cor de fundo do form
            formulario.BackColor = Branco.Default.corFormMain;

            auxControl = tabControl;

            // Muda as cores para o main
            foreach (Control control in formulario.Controls) {
                // Only direct children of the form are visited, so labels inside containers on the
                // form are not reached here. LinkLabels also match, since LinkLabel derives from
                // Label.
                if (control is System.Windows.Forms.Label) {
                    control.ForeColor = Branco.Default.corFonteDefault;
                    control.BackColor = Branco.Default.corFundo;
                    control.Font = Branco.Default.fonteVerdanaNormal;

                    // The length guard keeps Substring from throwing on short names. Together they
                    // form an ordinal, case-sensitive prefix test: "lblMainEmpregadorNome"
                    // matches, but "lblmainEmpregador" does not. The background is switched from
                    // corFundo to myBackColor to match the tab control.
                    if (control.Name.Length >= 17 && control.Name.Substring(0, 17).Equals("lblMainEmpregador")) {
                        control.BackColor = Branco.Default.myBackColor;
                    }

                    // Same prefix test with the 23-character "lblColetaAutoHabilitada", which
                    // gives these labels the tab control's background too.
                    if (control.Name.Length >= 23 && control.Name.Substring(0, 23).Equals("lblColetaAutoHabilitada")) {
                        control.BackColor = Branco.Default.myBackColor;
                    }
                }
            }

            // Muda as cores para os tabpages (FONTE)
            foreach (Control componente in auxControl.Controls) {
                // Every direct child of the tab control gets corFundo first, whatever its type.
                // The checks below are independent ifs that only refine this, so one control can
                // match several of them.
                componente.BackColor = Branco.Default.corFundo;

                if (componente is System.Windows.Forms.Label) {
                    componente.ForeColor = Branco.Default.corFonteDefault;
                    componente.BackColor = Branco.Default.corFundo;
                    componente.Font = Branco.Default.fonteVerdanaNormal;
                }

                // Base style shared by all buttons: flat, with border, hover and press colors all
                // equal to corFundo so no frame or highlight shows, plus the plain image and the
                // standard tamBtn size. The name checks below may replace the image and size.
                if (componente is System.Windows.Forms.Button) {
                    ((Button)componente).FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    ((Button)componente).Image = Resources.botao_branco_sem_texto;
                    ((Button)componente).FlatAppearance.BorderColor = Branco.Default.corFundo;
                    ((Button)componente).FlatAppearance.MouseDownBackColor = Branco.Default.corFundo;
                    ((Button)componente).FlatAppearance.MouseOverBackColor = Branco.Default.corFundo;
                    ((Button)componente).BackColor = Branco.Default.corFundo;
                    ((Button)componente).Font = Branco.Default.fonteVerdanaNormal;
                    ((Button)componente).Size = Branco.Default.tamBtn;
                    ((Button)componente).TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    ((Button)componente).ForeColor = Branco.Default.corFonteDefault;
                    ((Button)componente).ForeColor = Branco.Default.corFonteDefault;

                    // The name must be strictly longer than eight characters, so a button named
                    // exactly "btnMaior" keeps the standard size. "btnMaiorSalvar" has 14
                    // characters, so it passes, and its first eight characters then decide the
                    // variant.
                    if (((Button)componente).Name.Length > 8) {
                        // btnMaior buttons get the wider image and the tamBtn22 size.
                        if (((Button)componente).Name.ToString().Substring(0, 8).Equals("btnMaior")) {

                            ((Button)componente).Image = Resources.botao_branco_sem_texto2;
                            ((Button)componente).Size = Branco.Default.tamBtn22;
                        }

                        if (((Button)componente).Name.ToString().Substring(0, 8).Equals("btnMedio")) {

                            ((Button)componente).Image = Resources.botao_branco_sem_texto2;
                            // btnMedio buttons use a fixed 120 by 24 pixel size, not a value from
                            // the settings.
                            Size tam = new Size(120, 24);
                            ((Button)componente).Size = tam;
                        }
                    }
                }

                // LinkLabelColor
                if (componente is System.Windows.Forms.LinkLabel) {
                    ((LinkLabel)componente).LinkColor = Branco.Default.corLinha;
                    ((LinkLabel)componente).ActiveLinkColor = Branco.Default.corFonteTitulo;
                }

                // Panels are searched one level deep. Each panel child is styled by type and then
                // offered to TrataGroupBoxBranco, which changes nothing for controls that are not
                // group boxes.
                if (componente is System.Windows.Forms.Panel) {
                    foreach (Control novo in componente.Controls) {
                        // Panel labels get their colors here. Only error-code labels get an
                        // explicit font of their own.
                        if (novo is System.Windows.Forms.Label) {
                            novo.ForeColor = Branco.Default.corFonteDefault;
                            novo.BackColor = Branco.Default.corFundo;

                            if (novo.Name.Length >= 10 && novo.Name.Substring(0, 10).Equals("lblCodErro")) {
                                novo.Font = Branco.Default.fonteVerdanaPequena;
                            }

                            // This assigns the panel's font, not the label's. Any label not
                            // prefixed "lblTitulo" switches the whole panel to fonteVerdanaNormal,
                            // and children without an explicitly set font inherit it through the
                            // WinForms ambient font.
                            if (!(novo.Name.Length > 9 && novo.Name.Substring(0, 9).Equals("lblTitulo"))) {
                                // muda o fonte para os itens do card
                                componente.Font = Branco.Default.fonteVerdanaNormal;
                            }

                            // lblExtra labels keep corFundo but switch to corFonteExtra,
                            // overriding the default foreground set above.
                            if (novo.Name.Length >= 8 && novo.Name.Substring(0, 8).Equals("lblExtra")) {
                                novo.BackColor = Branco.Default.corFundo;
                                novo.ForeColor = Branco.Default.corFonteExtra;
                            }
                        }

                        // muda cor da linha, ao invés de textbox, também dá pra usar um Label no lugar do TextBox (habilitado=false)
                        if (novo is System.Windows.Forms.TextBox && novo.Name.Length >= 5 && novo.Name.Substring(0, 5).Equals("linha")) {
                            // TextBoxes named with the "linha" prefix act as separator lines, so
                            // only their background is set. MaskedTextBox does not derive from
                            // TextBox, so it has its own branch below.
                            novo.BackColor = Branco.Default.corFundoLinha;
                        }

                        if (novo is System.Windows.Forms.MaskedTextBox) {
                            novo.BackColor = Branco.Default.corFundo;
                            novo.ForeColor = Branco.Default.corFonteExtra;
                        }

                        // Every panel child is passed on; group boxes inside panels are styled
                        // this way.
                        TrataGroupBoxBranco(novo);
                    }
                }

                // A tab-control child that is itself a group box is styled by the same routine.
                TrataGroupBoxBranco(componente);

                // Runs for every tab-control child after the type-specific styling above, so any
                // property it sets overrides the values assigned there.
                TratarTabPageCorBranca(componente);
            }

            // muda o estado da configuração do Layout Branco
            Branco.Default.layoutAtual = true;
            // Exactly one of the three theme settings stays flagged as current, whichever theme
            // was active before.
            Preto.Default.layoutAtual = false;
            Azul.Default.layoutAtual = false;

            // All three are saved, not only Branco, so the cleared flags on Preto and Azul are
            // persisted as well.
            Branco.Default.Save();
            Preto.Default.Save();
            Azul.Default.Save();
        }

        /// <summary>
        /// Styles one group box and its direct children; a control of any other type is left
        /// untouched. Nested group boxes are handled one level down only, and there only radio
        /// buttons and buttons are restyled.
        /// </summary>
        private static void TrataGroupBoxBranco(Control control) {
            if (control is System.Windows.Forms.GroupBox) {
                control.BackColor = Branco.Default.corFundo;
                control.Font = Branco.Default.fonteGroupBoxVerdanaNegritoBis;
                control.ForeColor = Branco.Default.corFonteDefault;

                // Children are matched by independent type checks. A LinkLabel passes both the
                // Label and LinkLabel branches. CheckBox and RadioButton derive from ButtonBase
                // rather than Button, so they never reach the Button branch.
                foreach (Control componente in control.Controls) {

                    // Grid cells get ControlLight and the grid font color. Headers get corFundo
                    // with the bold header font. The empty area behind the rows is set through
                    // BackgroundColor at the end.
                    if (componente is System.Windows.Forms.DataGridView) {
                        ((DataGridView)componente).BackColor = Branco.Default.corFundoGridBranco;

                        // Resolves the system color ControlLight by name, so it follows the
                        // Windows color scheme instead of the theme settings. It is reused for
                        // cell and row-header backgrounds.
                        Color cor = System.Drawing.Color.FromName("ControlLight");

                        ((DataGridView)componente).DefaultCellStyle.BackColor = cor;
                        ((DataGridView)componente).DefaultCellStyle.ForeColor = Branco.Default.corFonteGrid;
                        ((DataGridView)componente).DefaultCellStyle.Font = Branco.Default.fonteVerdanaNormal;
                        ((DataGridView)componente).ColumnHeadersDefaultCellStyle.BackColor = Branco.Default.corFundo;
                        ((DataGridView)componente).ColumnHeadersDefaultCellStyle.ForeColor = Branco.Default.corFonteDefault;
                        ((DataGridView)componente).ColumnHeadersDefaultCellStyle.Font = Branco.Default.fonteCabecalhoGridVerdanaNegrito;

                        ((DataGridView)componente).RowHeadersDefaultCellStyle.BackColor = cor;
                        ((DataGridView)componente).RowHeadersDefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromName("Control");
                        ((DataGridView)componente).RowHeadersDefaultCellStyle.ForeColor = Branco.Default.corFonteGrid;
                        ((DataGridView)componente).RowHeadersDefaultCellStyle.SelectionForeColor = Branco.Default.corFonteGrid;
                        ((DataGridView)componente).BackgroundColor = Branco.Default.corFundo;
                    }

                    // Nested group boxes repeat the outer styling. Inside them only radio buttons
                    // and buttons are restyled; labels, grids and deeper group boxes are not
                    // touched.
                    if (componente is System.Windows.Forms.GroupBox) {
                        componente.BackColor = Branco.Default.corFundo;
                        componente.Font = Branco.Default.fonteGroupBoxVerdanaNegritoBis;
                        componente.ForeColor = Branco.Default.corFonteDefault;

                        foreach (Control control2 in componente.Controls) {
                            if (control2 is System.Windows.Forms.RadioButton) {
                                control2.ForeColor = Branco.Default.corFonteDefault;
                                control2.BackColor = Branco.Default.corFundo;
                                control2.Font = Branco.Default.fonteVerdanaNormal;
                            }

                            if (control2 is System.Windows.Forms.Button) {
                                ((Button)control2).FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                                ((Button)control2).Image = Resources.botao_branco_sem_texto;
                                ((Button)control2).FlatAppearance.BorderColor = Branco.Default.corFundo;
                                ((Button)control2).FlatAppearance.MouseDownBackColor = Branco.Default.corFundo;
                                ((Button)control2).FlatAppearance.MouseOverBackColor = Branco.Default.corFundo;
                                ((Button)control2).BackColor = Branco.Default.corFundo;
                                ((Button)control2).Font = Branco.Default.fonteVerdanaNormal;
                                ((Button)control2).Size = Branco.Default.tamBtn;
                                ((Button)control2).TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                                ((Button)control2).ForeColor = Branco.Default.corFonteDefault;

                                // Names of eight characters or fewer skip all three special cases
                                // below.
                                if (((Button)control2).Name.Length > 8) {
                                    if (((Button)control2).Name.ToString().Substring(0, 8).Equals("btnMaior")) {

                                        ((Button)control2).Image = Resources.botao_branco_sem_texto2;
                                        ((Button)control2).Size = Branco.Default.tamBtn22;
                                    }

                                    if (((Button)control2).Name.ToString().Substring(0, 8).Equals("btnMedio")) {

                                        ((Button)control2).Image = Resources.botao_branco_sem_texto2;
                                        Size tam = new Size(120, 24);
                                        ((Button)control2).Size = tam;
                                    }

                                    // An exact-name match, checked after the prefix tests, gives
                                    // this one button the extra image and the
                                    // tamBtnEnviarAlteracoes size.
                                    if (((Button)control2).Name.Equals("btnEnviarAlteracoes")) {

                                        ((Button)control2).Image = Resources.botao_branco_sem_textoExtra;
                                        ((Button)control2).Size = Branco.Default.tamBtnEnviarAlteracoes;
                                    }
                                }
                            }
                        }
                    }

                    // Labels first get the default colors and font, then the name and tag rules
                    // below override them in order.
                    if (componente is System.Windows.Forms.Label) {
                        componente.ForeColor = Branco.Default.corFonteDefault;
                        componente.BackColor = Branco.Default.corFundo;
                        componente.Font = Branco.Default.fonteVerdanaNormal;

                        if (componente.Name.Length >= 10 && componente.Name.Substring(0, 10).Equals("lblCodErro")) {
                            componente.Font = Branco.Default.fonteVerdanaPequena;
                        }

                        // This test needs more than eight characters, while the panel-label test
                        // accepts exactly eight. "lblExtraInfo" passes both.
                        if (componente.Name.Length > 8 && componente.Name.Substring(0, 8).Equals("lblExtra")) {
                            componente.BackColor = Branco.Default.corFundo;
                            componente.ForeColor = Branco.Default.corFonteExtra;

                            // A Tag of "Atalho" overrides the extra color set just above, bringing
                            // back corFonteDefault with the fonteVerdanaNormalAtalho font. The
                            // null check avoids calling ToString on untagged labels.
                            if (componente.Tag != null && componente.Tag.ToString().Equals("Atalho")) {
                                componente.Font = Branco.Default.fonteVerdanaNormalAtalho;
                                componente.ForeColor = Branco.Default.corFonteDefault;
                            }
                        }
                    }

                    // Unlike the tab-page panel pass, labels in panels inside a group box get an
                    // explicit normal font, and checkboxes there are styled too.
                    if (componente is System.Windows.Forms.Panel) {
                        foreach (Control novo in componente.Controls) {
                            if (novo is System.Windows.Forms.Label) {
                                novo.ForeColor = Branco.Default.corFonteDefault;
                                novo.BackColor = Branco.Default.corFundo;
                                novo.Font = Branco.Default.fonteVerdanaNormal;

                                if (novo.Name.Length >= 8 && novo.Name.Substring(0, 8).Equals("lblExtra")) {
                                    novo.BackColor = Branco.Default.corFundo;
                                    novo.ForeColor = Branco.Default.corFonteExtra;
                                }
                            }

                            // muda cor da linha, ao invés de textbox, também dá pra usar um Label no lugar do TextBox (habilitado=false)
                            if (novo is System.Windows.Forms.TextBox && novo.Name.Length >= 5 && novo.Name.Substring(0, 5).Equals("linha")) {
                                // Same separator-line rule as in the tab-page panels.
                                novo.BackColor = Branco.Default.corFundoLinha;
                            }

                            // Checkboxes inside a panel take corFonteExtra, while checkboxes
                            // placed directly in the group box use corFonteDefault.
                            if (novo is System.Windows.Forms.CheckBox) {
                                ((CheckBox)novo).BackColor = Branco.Default.corFundo;
                                ((CheckBox)novo).Font = Branco.Default.fonteVerdanaNormal;
                                ((CheckBox)novo).ForeColor = Branco.Default.corFonteExtra;
                            }
                        }
                    }

                    if (componente is System.Windows.Forms.RadioButton) {
                        componente.ForeColor = Branco.Default.corFonteDefault;
                        componente.BackColor = Branco.Default.corFundo;
                        componente.Font = Branco.Default.fonteVerdanaNormal;

                    }

                    if (componente is System.Windows.Forms.CheckBox) {
                        ((CheckBox)componente).BackColor = Branco.Default.corFundo;
                        ((CheckBox)componente).Font = Branco.Default.fonteVerdanaNormal;
                        ((CheckBox)componente).ForeColor = Branco.Default.corFonteDefault;
                    }


                    // LinkLabel
                    if (componente is System.Windows.Forms.LinkLabel) {
                        ((LinkLabel)componente).LinkColor = Branco.Default.corLinha;
                        ((LinkLabel)componente).ActiveLinkColor = Branco.Default.corFonteTitulo;
                    }

                    // Direct button children of the group box get the same base style. Besides
                    // btnMaior and btnMedio, the btnExtra prefix is recognized only here.
                    if (componente is System.Windows.Forms.Button) {
                        ((Button)componente).FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                        ((Button)componente).Image = Resources.botao_branco_sem_texto;
                        ((Button)componente).FlatAppearance.BorderColor = Branco.Default.corFundo;
                        ((Button)componente).FlatAppearance.MouseDownBackColor = Branco.Default.corFundo;
                        ((Button)componente).FlatAppearance.MouseOverBackColor = Branco.Default.corFundo;
                        ((Button)componente).BackColor = Branco.Default.corFundo;
                        ((Button)componente).Font = Branco.Default.fonteVerdanaNormal;
                        ((Button)componente).Size = Branco.Default.tamBtn;
                        ((Button)componente).TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                        ((Button)componente).ForeColor = Branco.Default.corFonteDefault;

                        if (((Button)componente).Name.Length > 8) {
                            if (((Button)componente).Name.ToString().Substring(0, 8).Equals("btnMaior")) {

                                ((Button)componente).Image = Resources.botao_branco_sem_texto2;
                                ((Button)componente).Size = Branco.Default.tamBtn22;
                            }

                            // btnExtra buttons share tamBtn22 with btnMaior but use the extra
                            // image, centered explicitly.
                            if (((Button)componente).Name.ToString().Substring(0, 8).Equals("btnExtra")) {
                                ((Button)componente).ImageAlign = ContentAlignment.MiddleCenter;
                                ((Button)componente).Image = Resources.botao_branco_sem_textoExtra;
                                ((Button)componente).Size = Branco.Default.tamBtn22;
                            }

                            // Worked example: "btnMedioOk" has ten characters, so it passes the
                            // length test, and its first eight characters equal "btnMedio". It
                            // ends up 120 by 24 with the wider image.
                            if (((Button)componente).Name.ToString().Substring(0, 8).Equals("btnMedio")) {

                                ((Button)componente).Image = Resources.botao_branco_sem_texto2;
                                Size tam = new Size(120, 24);
                                ((Button)componente).Size = tam;
                            }
                        }
                    }
                }
            }
        }
    }
}
