/*
 * Applies a white colour scheme to a Windows Forms screen. It walks the screen's controls to a
 * fixed depth and assigns colours, fonts, background images and sizes taken from the Branco
 * settings object and the project resources. On the main form it also replaces the images of the
 * picture boxes in pic, colours the tab control, styles what the tab control contains and passes
 * each of those children to TratarTabPageCorBranca. On any other form it styles the form's own
 * children. The style a control gets depends on its type and, for labels, buttons and text boxes,
 * on a fixed prefix of its Name or on its Tag; the walk is not recursive, so controls nested
 * deeper than the coded levels keep their look. Afterwards the white layout is flagged as current,
 * the Preto and Azul flags are cleared, all three settings objects are saved, and on the main form
 * the terminal and product pictures are loaded for the given terminal type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using BrimeNo.Framework.Controles.FlatTabControl;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public abstract partial class Interface
    {
        /// <summary>
        /// Método responsável por setar o LAYOUT BRANCO na interface do gerenciador
        /// </summary>
        /// <param name="formulario">Formulário face ao qual se quer realizar a alteração do layout padrão</param>
        public static void SetarLayoutBranco(Form formulario, bool formMain, PictureBox[] pic, FlatTabControl tabControl, int tipoTerminalId)
        {
            // Container whose direct children the main loop walks: the tab control on the main
            // form, the form itself otherwise. Because the walk starts from the tab control on the
            // main form, direct children of that form outside the tab control are not visited; the
            // form itself only gets its BackColor changed.
            Control lAuxControl = null;

            //Identifica se é o formulário MAIN. Caso seja, atualiza todas as imagensdele e também
            //atibui o mesmo layout de cor branca para toda a interface.
            if (formMain)
            {
                // On the main form pic must hold at least 14 picture boxes. Indices 0 to 6 and 8
                // to 12 get fixed images here, while 7 and 13 are filled at the end of the method
                // from the terminal type. A shorter array throws IndexOutOfRangeException partway
                // through, leaving the remaining images unchanged.
                pic[0].Image = Resources.branco_atualizar_relogio;
                pic[1].Image = Resources.gelo_horario_verao;
                pic[2].Image = Resources.branco_coletar_dados;
                pic[3].Image = Resources.gelo_empregados;
                pic[4].Image = Resources.branco_enviar_configuracao;
                pic[5].Image = Resources.gelo_empregador;
                pic[6].Image = Resources.branco_logo_top;
                //novos botões
                pic[8].Image = Resources.branco_enviar_configuracao;
                // Indices 8 to 12 all receive the same resource image that index 4 receives above.
                pic[9].Image = Resources.branco_enviar_configuracao;
                pic[10].Image = Resources.branco_enviar_configuracao;
                pic[11].Image = Resources.branco_enviar_configuracao;
                pic[12].Image = Resources.branco_enviar_configuracao;

                //Atribui o mesmo layout de cores para as telas de configuração
                tabControl.myBackColor = Branco.Default.myBackColor;
                formulario.BackColor = Branco.Default.corFormMain;
                lAuxControl = tabControl;
            }
            else
            {
                // On any other form the form and its children share corFundo. Neither pic nor
                // tabControl is read on this path or later for a non-main form, so a caller may
                // pass null for both here.
                formulario.BackColor = Branco.Default.corFundo;
                lAuxControl = formulario;
            }


            // Only direct children are visited by this loop; deeper levels are reached through the
            // explicit inner loops for Panel and GroupBox children. If the tab control's children
            // are TabPage objects, they derive from Panel and therefore take the Panel branch
            // below.
            foreach (Control lControl in lAuxControl.Controls)
            {
                // Every visited child gets corFundo as background before any type check, so
                // children of types not handled below still match the layout. The type checks that
                // follow are separate ifs rather than else-ifs, so a control that matches several
                // types passes through each matching block in order.
                lControl.BackColor = Branco.Default.corFundo;

                #region LABELS
                // Labels at this level all get the default colours and the normal font. A
                // LinkLabel derives from Label, so it is styled here first and then gets its link
                // colours in the LinkLabel block further down.
                if (lControl is Label)
                {
                    lControl.ForeColor = Branco.Default.corFonteDefault;
                    lControl.BackColor = Branco.Default.corFundo;
                    lControl.Font = Branco.Default.fonteVerdanaNormal;

                    //muda as cores do empregador, na aba do Main
                    if (lControl.Name.Length >= 17 && lControl.Name.Substring(0, 17).Equals("lblMainEmpregador"))
                        lControl.BackColor = Branco.Default.myBackColor;
                    // Same prefix test as the one above, here for lblColetaAutoHabilitada. The
                    // length check runs first because Substring(0, 23) on a shorter name throws
                    // ArgumentOutOfRangeException; since it is >= 23, a name that is exactly the
                    // prefix also matches and gets myBackColor instead of corFundo.
                    if (lControl.Name.Length >= 23 && lControl.Name.Substring(0, 23).Equals("lblColetaAutoHabilitada"))
                        lControl.BackColor = Branco.Default.myBackColor;
                }
                #endregion

                #region BUTTON
                // Buttons are made flat, with border, pressed and hover colours all equal to
                // corFundo, so nothing changes colour when the mouse hovers or presses and only
                // the background image gives the button its shape. Every button starts with the
                // standard image and the tamBtn size before the name checks below may change them.
                if (lControl is Button)
                {
                    //atualiza o botão
                    ((Button)lControl).FlatStyle = FlatStyle.Flat;
                    ((Button)lControl).Image = Resources.botao_branco_sem_texto;
                    ((Button)lControl).FlatAppearance.BorderColor = Branco.Default.corFundo;
                    ((Button)lControl).FlatAppearance.MouseDownBackColor = Branco.Default.corFundo;
                    ((Button)lControl).FlatAppearance.MouseOverBackColor = Branco.Default.corFundo;
                    ((Button)lControl).BackColor = Branco.Default.corFundo;
                    ((Button)lControl).Font = Branco.Default.fonteVerdanaNormal;
                    ((Button)lControl).Size = Branco.Default.tamBtn;
                    ((Button)lControl).TextAlign = ContentAlignment.MiddleCenter;
                    ((Button)lControl).ForeColor = Branco.Default.corFonteDefault;

                    //alterando tamanho e imagens caso seja o botão Relogio, Transferir ou fonteVerdanaLarge
                    ((Button)lControl).ForeColor = Branco.Default.corFonteDefault;
                    // The name must be longer than 8 characters, not just 8, so a button named
                    // exactly btnMaior or btnMedio keeps the standard image and size. At this
                    // level only those two prefixes are checked; btnExtra is recognised only for
                    // buttons placed directly inside a group box.
                    if (((Button)lControl).Name.Length > 8)
                    {
                        // Example: a name of 9 or more characters starting with btnMaior gets the
                        // second button image and the larger tamBtn22 size, replacing the image
                        // and size assigned just above.
                        if (((Button)lControl).Name.ToString().Substring(0, 8).Equals("btnMaior"))
                        {
                            ((Button)lControl).Image = Resources.botao_branco_sem_texto2;
                            ((Button)lControl).Size = Branco.Default.tamBtn22;
                        }
                        // The btnMedio prefix uses the same second image but a fixed 120 by 24
                        // size instead of a settings value. The two prefixes differ, so at most
                        // one of these two blocks runs for any button.
                        if (((Button)lControl).Name.ToString().Substring(0, 8).Equals("btnMedio"))
                        {
                            ((Button)lControl).Image = Resources.botao_branco_sem_texto2;
                            ((Button)lControl).Size = new Size(120, 24);
                        }
                    }

                }
                #endregion

                #region LINKLABELS
                // Only the link colours change here; the font and base colours come from the Label
                // block above, which has already run for this same control in this iteration.
                if (lControl is LinkLabel)
                {
                    //atualiza o FONT e COR dos linklabel
                    ((LinkLabel)lControl).LinkColor = Branco.Default.corLinha;
                    ((LinkLabel)lControl).ActiveLinkColor = Branco.Default.corFonteTitulo;
                }
                #endregion

                #region PANELS
                // A panel's direct children are handled one level down. Among them only labels,
                // text boxes, masked text boxes and group boxes are changed; buttons, radio
                // buttons, check boxes and other types placed directly in a panel are not visited.
                if (lControl is Panel)
                {
                    foreach (Control lControlInterno in lControl.Controls)
                    {
                        // Labels inside a panel get the default foreground and corFundo. Their own
                        // font is assigned only for the lblCodErro prefix, unlike top-level
                        // labels, which all receive the normal font.
                        if (lControlInterno is Label)
                        {
                            lControlInterno.ForeColor = Branco.Default.corFonteDefault;
                            lControlInterno.BackColor = Branco.Default.corFundo;

                            // tratando os lblCodErro
                            if (lControlInterno.Name.Length >= 10 && lControlInterno.Name.Substring(0, 10).Equals("lblCodErro"))
                            {
                                // The lblCodErro prefix is 10 characters long; names of that
                                // length or longer starting with it get the small font, and
                                // testing the length first keeps Substring from throwing on
                                // shorter names.
                                lControlInterno.Font = Branco.Default.fonteVerdanaPequena;
                            }

                            if (lControlInterno.Name.Length <= 9 || !lControlInterno.Name.Substring(0, 9).Equals("lblTitulo"))
                            {
                                lControl.Font = Branco.Default.fonteVerdanaNormal;
                            }

                            // lblExtra labels keep corFundo but switch to corFonteExtra,
                            // overwriting the default foreground set a few lines up. Because this
                            // test is >= 8, a label named exactly lblExtra also matches here.
                            if (lControlInterno.Name.Length >= 8 && lControlInterno.Name.Substring(0, 8).Equals("lblExtra"))
                            {
                                lControlInterno.BackColor = Branco.Default.corFundo;
                                lControlInterno.ForeColor = Branco.Default.corFonteExtra;
                            }
                        }

                        // Text boxes are changed only when the name starts with linha; any other
                        // text box keeps its colours. The length test of 5 protects Substring on
                        // names of fewer than five characters.
                        if (lControlInterno is TextBox)
                        {
                            if (lControlInterno.Name.Length >= 5 && lControlInterno.Name.Substring(0, 5).Equals("linha"))
                            {
                                lControlInterno.BackColor = Branco.Default.corFundoLinha;
                            }
                        }

                        // MaskedTextBox derives from TextBoxBase rather than TextBox, so it is not
                        // caught by the TextBox test above. Every masked text box here gets
                        // corFundo and corFonteExtra regardless of its name.
                        if (lControlInterno is MaskedTextBox)
                        {
                            lControlInterno.BackColor = Branco.Default.corFundo;
                            lControlInterno.ForeColor = Branco.Default.corFonteExtra;
                        }

                        // A group box inside a panel gets the bold group-box font and default
                        // colours, like a top-level group box, and then its own children are
                        // walked one level further.
                        if (lControlInterno is GroupBox)
                        {
                            lControlInterno.BackColor = Branco.Default.corFundo;
                            lControlInterno.Font = Branco.Default.fonteGroupBoxVerdanaNegritoBis;
                            lControlInterno.ForeColor = Branco.Default.corFonteDefault;

                            //seta os atributos de cor em várias Groupbox componentes
                            foreach (Control GBoxInterna in lControlInterno.Controls)
                            {
                                #region DATAGRIDVIEW
                                // Grid styling: BackColor is corFundoGridBranco and
                                // BackgroundColor, the empty area behind the rows, is corFundo.
                                // Cells and row headers share one light background, and header and
                                // cell text use their own fonts.
                                if (GBoxInterna is DataGridView)
                                {
                                    //seta os atributos de cor do DataGridView
                                    ((DataGridView)GBoxInterna).BackColor = Branco.Default.corFundoGridBranco;
                                    // Color.FromName resolves the name to the ControlLight known
                                    // system colour. The one value is reused for cell and
                                    // row-header backgrounds so both match.
                                    Color lCorFundoLinha = Color.FromName("ControlLight");
                                    ((DataGridView)GBoxInterna).DefaultCellStyle.BackColor = lCorFundoLinha;
                                    ((DataGridView)GBoxInterna).DefaultCellStyle.ForeColor = Branco.Default.corFonteGrid;
                                    ((DataGridView)GBoxInterna).DefaultCellStyle.Font = Branco.Default.fonteVerdanaNormal;
                                    ((DataGridView)GBoxInterna).ColumnHeadersDefaultCellStyle.BackColor = Branco.Default.corFundo;
                                    ((DataGridView)GBoxInterna).ColumnHeadersDefaultCellStyle.ForeColor = Branco.Default.corFonteDefault;
                                    ((DataGridView)GBoxInterna).ColumnHeadersDefaultCellStyle.Font = Branco.Default.fonteCabecalhoGridVerdanaNegrito;
                                    ((DataGridView)GBoxInterna).RowHeadersDefaultCellStyle.BackColor = lCorFundoLinha;
                                    ((DataGridView)GBoxInterna).RowHeadersDefaultCellStyle.SelectionBackColor = Color.FromName("Control");
                                    ((DataGridView)GBoxInterna).RowHeadersDefaultCellStyle.ForeColor = Branco.Default.corFonteGrid;
                                    ((DataGridView)GBoxInterna).RowHeadersDefaultCellStyle.SelectionForeColor = Branco.Default.corFonteGrid;
                                    ((DataGridView)GBoxInterna).BackgroundColor = Branco.Default.corFundo;
                                }
                                #endregion

                                // A group box nested in this group box gets the same font and
                                // colours, but only the radio buttons and buttons inside it are
                                // restyled. Labels, panels or check boxes inside it are not
                                // visited, because the walk goes no deeper at this point.
                                if (GBoxInterna is GroupBox)
                                {
                                    GBoxInterna.BackColor = Branco.Default.corFundo;
                                    GBoxInterna.Font = Branco.Default.fonteGroupBoxVerdanaNegritoBis;
                                    GBoxInterna.ForeColor = Branco.Default.corFonteDefault;

                                    //seta os atributos de cor dos radios button internos
                                    foreach (Control RBut in GBoxInterna.Controls)
                                    {
                                        // Radio buttons inside the nested group box get default
                                        // colours and the normal font.
                                        if (RBut is RadioButton)
                                        {
                                            RBut.ForeColor = Branco.Default.corFonteDefault;
                                            RBut.BackColor = Branco.Default.corFundo;
                                            RBut.Font = Branco.Default.fonteVerdanaNormal;
                                        }

                                        #region BUTTON
                                        // Buttons in the nested group box follow the top-level
                                        // button rules: flat look, standard image and tamBtn
                                        // first, then the btnMaior and btnMedio prefixes for names
                                        // longer than 8 characters. btnExtra is not checked at
                                        // this depth.
                                        if (RBut is Button)
                                        {
                                            //atualiza o botão
                                            ((Button)RBut).FlatStyle = FlatStyle.Flat;
                                            ((Button)RBut).Image = Resources.botao_branco_sem_texto;
                                            ((Button)RBut).FlatAppearance.BorderColor = Branco.Default.corFundo;
                                            ((Button)RBut).FlatAppearance.MouseDownBackColor = Branco.Default.corFundo;
                                            ((Button)RBut).FlatAppearance.MouseOverBackColor = Branco.Default.corFundo;
                                            ((Button)RBut).BackColor = Branco.Default.corFundo;
                                            ((Button)RBut).Font = Branco.Default.fonteVerdanaNormal;
                                            ((Button)RBut).Size = Branco.Default.tamBtn;
                                            ((Button)RBut).TextAlign = ContentAlignment.MiddleCenter;
                                            ((Button)RBut).ForeColor = Branco.Default.corFonteDefault;

                                            //alterando tamanho e imagens caso seja o botão Relogio, Transferir ou fontVerdanaLargeNormal
                                            if (((Button)RBut).Name.Length > 8)
                                            {
                                                // A btnMaior name gets the second image and
                                                // tamBtn22; a btnMedio name, tested next, gets the
                                                // second image and 120 by 24.
                                                if (((Button)RBut).Name.ToString().Substring(0, 8).Equals("btnMaior"))
                                                {
                                                    ((Button)RBut).Image = Resources.botao_branco_sem_texto2;
                                                    ((Button)RBut).Size = Branco.Default.tamBtn22;
                                                }

                                                if (((Button)RBut).Name.ToString().Substring(0, 8).Equals("btnMedio"))
                                                {
                                                    ((Button)RBut).Image = Resources.botao_branco_sem_texto2;
                                                    ((Button)RBut).Size = new Size(120, 24);
                                                }
                                            }
                                        }
                                        #endregion
                                    }
                                }

                                //configuração de labels dentro de GroupBoxes
                                if (GBoxInterna is Label)
                                {
                                    // Labels placed directly in a group box all get the normal
                                    // font and default colours first. The prefix and Tag rules
                                    // below may then replace the font or the text colour.
                                    GBoxInterna.ForeColor = Branco.Default.corFonteDefault;
                                    GBoxInterna.BackColor = Branco.Default.corFundo;
                                    GBoxInterna.Font = Branco.Default.fonteVerdanaNormal;

                                    // tratando os lblCodErro
                                    if (GBoxInterna.Name.Length >= 10 && GBoxInterna.Name.Substring(0, 10).Equals("lblCodErro"))
                                    {
                                        // lblCodErro labels swap the normal font just assigned for
                                        // the small one.
                                        GBoxInterna.Font = Branco.Default.fonteVerdanaPequena;
                                    }
                                    // Here the test is > 8, so the name needs at least one
                                    // character after lblExtra to switch to corFonteExtra text. A
                                    // label named exactly lblExtra keeps the default colour.
                                    if (GBoxInterna.Name.Length > 8 && GBoxInterna.Name.Substring(0, 8).Equals("lblExtra"))
                                    {
                                        GBoxInterna.BackColor = Branco.Default.corFundo;
                                        GBoxInterna.ForeColor = Branco.Default.corFonteExtra;
                                        // The null check comes first because Tag stays null unless
                                        // something sets it. A Tag whose ToString gives Atalho
                                        // switches the label to the shortcut font and back to the
                                        // default text colour, undoing the extra colour set just
                                        // above.
                                        if (GBoxInterna.Tag != null && GBoxInterna.Tag.ToString().Equals("Atalho"))
                                        {
                                            GBoxInterna.Font = Branco.Default.fonteVerdanaNormalAtalho;
                                            GBoxInterna.ForeColor = Branco.Default.corFonteDefault;
                                        }
                                    }
                                }

                                // A panel inside a group box: its labels, linha text boxes and
                                // check boxes are styled one level down. Other child types are not
                                // visited, and the panel itself keeps the background set by any
                                // earlier code.
                                if (GBoxInterna is Panel)
                                {
                                    foreach (Control PanelInterno in GBoxInterna.Controls)
                                    {
                                        if (PanelInterno is Label)
                                        {
                                            // Unlike labels directly inside a top-level panel,
                                            // labels here always receive the normal font.
                                            PanelInterno.ForeColor = Branco.Default.corFonteDefault;
                                            PanelInterno.BackColor = Branco.Default.corFundo;
                                            PanelInterno.Font = Branco.Default.fonteVerdanaNormal;
                                            // lblExtra labels in this panel switch to
                                            // corFonteExtra; with >= 8, a label named exactly
                                            // lblExtra matches as well.
                                            if (PanelInterno.Name.Length >= 8 && PanelInterno.Name.Substring(0, 8).Equals("lblExtra"))
                                            {
                                                PanelInterno.BackColor = Branco.Default.corFundo;
                                                PanelInterno.ForeColor = Branco.Default.corFonteExtra;
                                            }
                                        }
                                        if (PanelInterno is TextBox)
                                        {
                                            // As elsewhere, only text boxes whose names start with
                                            // linha get corFundoLinha; the others are untouched.
                                            if (PanelInterno.Name.Length >= 5 && PanelInterno.Name.Substring(0, 5).Equals("linha"))
                                            {
                                                PanelInterno.BackColor = Branco.Default.corFundoLinha;
                                            }
                                        }
                                        // Check boxes inside a panel use corFonteExtra for their
                                        // text, whereas check boxes placed directly in a group box
                                        // use corFonteDefault.
                                        if (PanelInterno is CheckBox)
                                        {
                                            ((CheckBox)PanelInterno).BackColor = Branco.Default.corFundo;
                                            ((CheckBox)PanelInterno).Font = Branco.Default.fonteVerdanaNormal;
                                            ((CheckBox)PanelInterno).ForeColor = Branco.Default.corFonteExtra;

                                        }
                                    }
                                }

                                // Radio buttons placed directly in the group box get default
                                // colours and the normal font.
                                if (GBoxInterna is RadioButton)
                                {
                                    GBoxInterna.ForeColor = Branco.Default.corFonteDefault;
                                    GBoxInterna.BackColor = Branco.Default.corFundo;
                                    GBoxInterna.Font = Branco.Default.fonteVerdanaNormal;
                                }

                                if (GBoxInterna is CheckBox)
                                {
                                    ((CheckBox)GBoxInterna).BackColor = Branco.Default.corFundo;
                                    ((CheckBox)GBoxInterna).Font = Branco.Default.fonteVerdanaNormal;
                                    ((CheckBox)GBoxInterna).ForeColor = Branco.Default.corFonteDefault;

                                }

                                // This runs after the Label block above for the same control, so a
                                // link label keeps the label colours and font and changes only its
                                // link colours.
                                if (GBoxInterna is LinkLabel)
                                {
                                    //atualiza o FONT e COR dos linklabel
                                    ((LinkLabel)GBoxInterna).LinkColor = Branco.Default.corLinha;
                                    ((LinkLabel)GBoxInterna).ActiveLinkColor = Branco.Default.corFonteTitulo;
                                }

                                #region BUTTON
                                // Buttons placed directly in a group box get the same base style
                                // as elsewhere. Here three name prefixes are recognised instead of
                                // two.
                                if (GBoxInterna is Button)
                                {
                                    //atualiza o botão
                                    ((Button)GBoxInterna).FlatStyle = FlatStyle.Flat;
                                    ((Button)GBoxInterna).Image = Resources.botao_branco_sem_texto;
                                    ((Button)GBoxInterna).FlatAppearance.BorderColor = Branco.Default.corFundo;
                                    ((Button)GBoxInterna).FlatAppearance.MouseDownBackColor = Branco.Default.corFundo;
                                    ((Button)GBoxInterna).FlatAppearance.MouseOverBackColor = Branco.Default.corFundo;
                                    ((Button)GBoxInterna).BackColor = Branco.Default.corFundo;
                                    ((Button)GBoxInterna).Font = Branco.Default.fonteVerdanaNormal;
                                    ((Button)GBoxInterna).Size = Branco.Default.tamBtn;
                                    ((Button)GBoxInterna).TextAlign = ContentAlignment.MiddleCenter;
                                    ((Button)GBoxInterna).ForeColor = Branco.Default.corFonteDefault;

                                    //alterando tamanho e imagens caso seja o botão Relogio, Transferir, Restart ou Extra
                                    //e tamanho e imagens caso seja o botão Relogio, Transferir, Restart ou fontVerdanaLargeNormal
                                    if (((Button)GBoxInterna).Name.Length > 8)
                                    {
                                        if (((Button)GBoxInterna).Name.ToString().Substring(0, 8).Equals("btnMaior"))
                                        {
                                            ((Button)GBoxInterna).Image = Resources.botao_branco_sem_texto2;
                                            ((Button)GBoxInterna).Size = Branco.Default.tamBtn22;
                                        }

                                        // btnExtra buttons centre a separate image and take
                                        // tamBtn22, the same size as btnMaior. The three prefixes
                                        // differ, so only one of the three blocks applies to a
                                        // given name.
                                        if (((Button)GBoxInterna).Name.ToString().Substring(0, 8).Equals("btnExtra"))
                                        {
                                            ((Button)GBoxInterna).ImageAlign = ContentAlignment.MiddleCenter;
                                            ((Button)GBoxInterna).Image = Resources.botao_branco_sem_textoExtra;
                                            ((Button)GBoxInterna).Size = Branco.Default.tamBtn22;
                                        }

                                        // btnMedio buttons get the second image and a fixed 120 by
                                        // 24 size, the same as at the other levels.
                                        if (((Button)GBoxInterna).Name.ToString().Substring(0, 8).Equals("btnMedio"))
                                        {
                                            ((Button)GBoxInterna).Image = Resources.botao_branco_sem_texto2;
                                            ((Button)GBoxInterna).Size = new Size(120, 24);
                                        }
                                    }
                                }
                                #endregion
                            }
                        }
                    }
                }
                #endregion

                #region GROUONXES
                // Top-level group box. GroupBox does not derive from Panel, so this branch and the
                // Panel branch never both run for one control. The body below repeats the handling
                // used for group boxes inside panels; editing one copy leaves the other unchanged.
                if (lControl is GroupBox)
                {
                    lControl.BackColor = Branco.Default.corFundo;
                    lControl.Font = Branco.Default.fonteGroupBoxVerdanaNegritoBis;
                    lControl.ForeColor = Branco.Default.corFonteDefault;

                    //seta os atributos de cor em várias Groupbox componentes
                    foreach (Control GBoxInterna in lControl.Controls)
                    {
                        #region DATAGRIDVIEW
                        // Grid colours are set the same way as for grids in group boxes that sit
                        // inside panels.
                        if (GBoxInterna is DataGridView)
                        {
                            //seta os atributos de cor do DataGridView
                            ((DataGridView)GBoxInterna).BackColor = Branco.Default.corFundoGridBranco;
                            // The ControlLight system colour is shared by cell and row-header
                            // backgrounds, with Control for selected row headers.
                            Color lCorFundoLinha = Color.FromName("ControlLight");
                            ((DataGridView)GBoxInterna).DefaultCellStyle.BackColor = lCorFundoLinha;
                            ((DataGridView)GBoxInterna).DefaultCellStyle.ForeColor = Branco.Default.corFonteGrid;
                            ((DataGridView)GBoxInterna).DefaultCellStyle.Font = Branco.Default.fonteVerdanaNormal;
                            ((DataGridView)GBoxInterna).ColumnHeadersDefaultCellStyle.BackColor = Branco.Default.corFundo;
                            ((DataGridView)GBoxInterna).ColumnHeadersDefaultCellStyle.ForeColor = Branco.Default.corFonteDefault;
                            ((DataGridView)GBoxInterna).ColumnHeadersDefaultCellStyle.Font = Branco.Default.fonteCabecalhoGridVerdanaNegrito;
                            ((DataGridView)GBoxInterna).RowHeadersDefaultCellStyle.BackColor = lCorFundoLinha;
                            ((DataGridView)GBoxInterna).RowHeadersDefaultCellStyle.SelectionBackColor = Color.FromName("Control");
                            ((DataGridView)GBoxInterna).RowHeadersDefaultCellStyle.ForeColor = Branco.Default.corFonteGrid;
                            ((DataGridView)GBoxInterna).RowHeadersDefaultCellStyle.SelectionForeColor = Branco.Default.corFonteGrid;
                            ((DataGridView)GBoxInterna).BackgroundColor = Branco.Default.corFundo;
                        }
                        #endregion

                        #region Groupbox
                        // In a nested group box only radio buttons and buttons are restyled; any
                        // other child keeps its look.
                        if (GBoxInterna is GroupBox)
                        {
                            GBoxInterna.BackColor = Branco.Default.corFundo;
                            GBoxInterna.Font = Branco.Default.fonteGroupBoxVerdanaNegritoBis;
                            GBoxInterna.ForeColor = Branco.Default.corFonteDefault;

                            //seta os atributos de cor dos radios button internos
                            foreach (Control RBut in GBoxInterna.Controls)
                            {
                                // Radio buttons in the nested group box get default colours and
                                // the normal font.
                                if (RBut is RadioButton)
                                {
                                    RBut.ForeColor = Branco.Default.corFonteDefault;
                                    RBut.BackColor = Branco.Default.corFundo;
                                    RBut.Font = Branco.Default.fonteVerdanaNormal;
                                }

                                #region BUTTON
                                // Buttons in the nested group box get the base style, then only
                                // the btnMaior and btnMedio prefixes are checked, for names longer
                                // than 8 characters.
                                if (RBut is Button)
                                {
                                    //atualiza o botão
                                    ((Button)RBut).FlatStyle = FlatStyle.Flat;
                                    ((Button)RBut).Image = Resources.botao_branco_sem_texto;
                                    ((Button)RBut).FlatAppearance.BorderColor = Branco.Default.corFundo;
                                    ((Button)RBut).FlatAppearance.MouseDownBackColor = Branco.Default.corFundo;
                                    ((Button)RBut).FlatAppearance.MouseOverBackColor = Branco.Default.corFundo;
                                    ((Button)RBut).BackColor = Branco.Default.corFundo;
                                    ((Button)RBut).Font = Branco.Default.fonteVerdanaNormal;
                                    ((Button)RBut).Size = Branco.Default.tamBtn;
                                    ((Button)RBut).TextAlign = ContentAlignment.MiddleCenter;
                                    ((Button)RBut).ForeColor = Branco.Default.corFonteDefault;

                                    //alterando tamanho e imagens caso seja o botão Relogio, Transferir ou fontVerdanaLargeNormal
                                    if (((Button)RBut).Name.Length > 8)
                                    {
                                        // A btnMaior name gets the second image and tamBtn22.
                                        if (((Button)RBut).Name.ToString().Substring(0, 8).Equals("btnMaior"))
                                        {
                                            ((Button)RBut).Image = Resources.botao_branco_sem_texto2;
                                            ((Button)RBut).Size = Branco.Default.tamBtn22;
                                        }

                                        // A btnMedio name gets the second image and 120 by 24.
                                        if (((Button)RBut).Name.ToString().Substring(0, 8).Equals("btnMedio"))
                                        {
                                            ((Button)RBut).Image = Resources.botao_branco_sem_texto2;
                                            ((Button)RBut).Size = new Size(120, 24);
                                        }
                                    }

                                }
                                #endregion
                            }
                        }
                        #endregion

                        #region LABELSDATABASE
                        // Labels directly inside the top-level group box get the normal font and
                        // default colours first, before the lblCodErro and lblExtra overrides.
                        if (GBoxInterna is Label)
                        {
                            GBoxInterna.ForeColor = Branco.Default.corFonteDefault;
                            GBoxInterna.BackColor = Branco.Default.corFundo;
                            GBoxInterna.Font = Branco.Default.fonteVerdanaNormal;

                            // tratando os lblCodErro
                            if (GBoxInterna.Name.Length >= 10 && GBoxInterna.Name.Substring(0, 10).Equals("lblCodErro"))
                            {
                                // lblCodErro names of 10 characters or more get the small font,
                                // replacing the normal one.
                                GBoxInterna.Font = Branco.Default.fonteVerdanaPequena;
                            }

                            // The name must exceed 8 characters to count as lblExtra here, while
                            // the panel checks accept exactly 8.
                            if (GBoxInterna.Name.Length > 8 && GBoxInterna.Name.Substring(0, 8).Equals("lblExtra"))
                            {
                                GBoxInterna.BackColor = Branco.Default.corFundo;
                                GBoxInterna.ForeColor = Branco.Default.corFonteExtra;
                                // A Tag of Atalho gives the shortcut font and the default colour
                                // in place of the extra colour; the null test keeps ToString from
                                // being called on a missing Tag.
                                if (GBoxInterna.Tag != null && GBoxInterna.Tag.ToString().Equals("Atalho"))
                                {
                                    GBoxInterna.Font = Branco.Default.fonteVerdanaNormalAtalho;
                                    GBoxInterna.ForeColor = Branco.Default.corFonteDefault;
                                }
                            }
                        }
                        #endregion

                        #region PANELS
                        // A panel inside a top-level group box: one level of labels, linha text
                        // boxes and check boxes is styled.
                        if (GBoxInterna is Panel)
                        {
                            foreach (Control lControlPanel in GBoxInterna.Controls)
                            {
                                if (lControlPanel is Label)
                                {
                                    lControlPanel.ForeColor = Branco.Default.corFonteDefault;
                                    lControlPanel.BackColor = Branco.Default.corFundo;
                                    lControlPanel.Font = Branco.Default.fonteVerdanaNormal;
                                    // lblExtra labels in the panel get corFonteExtra text after
                                    // the default colours above.
                                    if (lControlPanel.Name.Length >= 8 && lControlPanel.Name.Substring(0, 8).Equals("lblExtra"))
                                    {
                                        lControlPanel.BackColor = Branco.Default.corFundo;
                                        lControlPanel.ForeColor = Branco.Default.corFonteExtra;
                                    }
                                }
                                if (lControlPanel is TextBox)
                                {
                                    // Only text boxes named with the linha prefix get
                                    // corFundoLinha.
                                    if (lControlPanel.Name.Length >= 5 && lControlPanel.Name.Substring(0, 5).Equals("linha"))
                                    {
                                        lControlPanel.BackColor = Branco.Default.corFundoLinha;
                                    }
                                }
                                // Check boxes in this panel use corFonteExtra, unlike check boxes
                                // placed directly in the group box, which use corFonteDefault.
                                if (lControlPanel is CheckBox)
                                {
                                    ((CheckBox)lControlPanel).BackColor = Branco.Default.corFundo;
                                    ((CheckBox)lControlPanel).Font = Branco.Default.fonteVerdanaNormal;
                                    ((CheckBox)lControlPanel).ForeColor = Branco.Default.corFonteExtra;
                                }
                            }
                        }
                        #endregion

                        #region RADIOBUTTON
                        // Radio buttons placed directly in the group box get default colours and
                        // the normal font.
                        if (GBoxInterna is RadioButton)
                        {
                            GBoxInterna.ForeColor = Branco.Default.corFonteDefault;
                            GBoxInterna.BackColor = Branco.Default.corFundo;
                            GBoxInterna.Font = Branco.Default.fonteVerdanaNormal;

                        }
                        #endregion

                        #region CHECKBOX
                        // Check boxes placed directly in the group box keep the default text
                        // colour.
                        if (GBoxInterna is CheckBox)
                        {
                            ((CheckBox)GBoxInterna).BackColor = Branco.Default.corFundo;
                            ((CheckBox)GBoxInterna).Font = Branco.Default.fonteVerdanaNormal;
                            ((CheckBox)GBoxInterna).ForeColor = Branco.Default.corFonteDefault;

                        }
                        #endregion

                        #region LINKLABELS
                        // Runs after the Label block for the same control, so only the link
                        // colours change here.
                        if (GBoxInterna is LinkLabel)
                        {
                            //atualiza o FONT e COR dos linklabel
                            ((LinkLabel)GBoxInterna).LinkColor = Branco.Default.corLinha;
                            ((LinkLabel)GBoxInterna).ActiveLinkColor = Branco.Default.corFonteTitulo;
                        }
                        #endregion

                        #region BUTTON
                        // Buttons placed directly in a top-level group box get the base style,
                        // then the btnMaior, btnExtra and btnMedio prefixes are checked.
                        if (GBoxInterna is Button)
                        {
                            //atualiza o botão
                            ((Button)GBoxInterna).FlatStyle = FlatStyle.Flat;
                            ((Button)GBoxInterna).Image = Resources.botao_branco_sem_texto;
                            ((Button)GBoxInterna).FlatAppearance.BorderColor = Branco.Default.corFundo;
                            ((Button)GBoxInterna).FlatAppearance.MouseDownBackColor = Branco.Default.corFundo;
                            ((Button)GBoxInterna).FlatAppearance.MouseOverBackColor = Branco.Default.corFundo;
                            ((Button)GBoxInterna).BackColor = Branco.Default.corFundo;
                            ((Button)GBoxInterna).Font = Branco.Default.fonteVerdanaNormal;
                            ((Button)GBoxInterna).Size = Branco.Default.tamBtn;
                            ((Button)GBoxInterna).TextAlign = ContentAlignment.MiddleCenter;
                            ((Button)GBoxInterna).ForeColor = Branco.Default.corFonteDefault;

                            //alterando tamanho e imagens caso seja o botão Relogio, Transferir, Restart ou Extra
                            //e tamanho e imagens caso seja o botão Relogio, Transferir, Restart ou fontVerdanaLargeNormal
                            if (((Button)GBoxInterna).Name.Length > 8)
                            {
                                if (((Button)GBoxInterna).Name.ToString().Substring(0, 8).Equals("btnMaior"))
                                {
                                    ((Button)GBoxInterna).Image = Resources.botao_branco_sem_texto2;
                                    ((Button)GBoxInterna).Size = Branco.Default.tamBtn22;
                                }

                                // btnExtra buttons centre their own image and take tamBtn22.
                                if (((Button)GBoxInterna).Name.ToString().Substring(0, 8).Equals("btnExtra"))
                                {
                                    ((Button)GBoxInterna).ImageAlign = ContentAlignment.MiddleCenter;
                                    ((Button)GBoxInterna).Image = Resources.botao_branco_sem_textoExtra;
                                    ((Button)GBoxInterna).Size = Branco.Default.tamBtn22;
                                }

                                if (((Button)GBoxInterna).Name.ToString().Substring(0, 8).Equals("btnMedio"))
                                {
                                    ((Button)GBoxInterna).Image = Resources.botao_branco_sem_texto2;
                                    ((Button)GBoxInterna).Size = new Size(120, 24);
                                }
                            }
                        }
                        #endregion
                    }
                }
                #endregion


                // On the main form each direct child of the tab control is also passed to
                // TratarTabPageCorBranca after all the type blocks above. Any property it sets on
                // that child therefore overrides the values assigned in this iteration.
                if (formMain) TratarTabPageCorBranca(lControl);
            }

            // Exactly one of the three layout flags ends up true: white is marked current and the
            // other two are cleared. This happens on every call, whether or not the form is the
            // main form.
            Branco.Default.layoutAtual = true;
            Preto.Default.layoutAtual = false;
            Azul.Default.layoutAtual = false;
            // All three settings objects are saved, not just Branco, so the cleared flags on Preto
            // and Azul are kept as well.
            Branco.Default.Save();
            Preto.Default.Save();
            Azul.Default.Save();
            // The two indices skipped above are filled last from the terminal type id: pic[13]
            // through RecuperarImagemTerminal and pic[7] through RecuperarImagemProdutos. Both run
            // after the settings have been saved.
            if(formMain) {
                RecuperarImagemTerminal(tipoTerminalId, pic[13]);
                RecuperarImagemProdutos(tipoTerminalId, pic[7]);
            }

        }
    }
}
