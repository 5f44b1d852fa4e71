/*
 * Applies the blue theme, whose colors, fonts, sizes and images come from the Azul settings and
 * the project resources, to the controls of a TabPage, and chooses which theme a form receives.
 * TratarTabPageCorAzul styles the TabPage and its direct children, then passes each direct child,
 * and each child of a Panel, to TratarGroupBoxAzulMain_TabPage. That method does nothing unless it
 * receives a GroupBox; for a GroupBox it styles the box, its children and its grandchildren.
 * Neither method recurses further, so deeper controls keep their designer styling. RecuperarLayout
 * and RecuperarLayoutMulti read the Branco, Preto and Azul layoutAtual flags in that order and
 * call the first matching theme setter, falling back to white.
 */
using System;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using System.Resources;
using System.Drawing;
using BrimeNo.Framework.Controles.FlatTabControl;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.Framework.Seguranca;
using BrimeNo.GerenciadorRep.Ferramentas;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public abstract partial class Interface
    {
        /// <summary>
        /// Método que aplica o layout padrão da empresa nos controles TabPage.
        /// </summary>
        /// <param name="control">O controle TabPage.</param>
        private static void TratarTabPageCorAzul(Control control)
        {
            //Pega a referencia de todos os contextos existentes no formulário
            if (control is TabPage)
            {
                //Configura o que será afetado no tabPage
                control.ForeColor = Properties.Azul.Default.corFonteDefault;
                // The TabPage font and fore color are assigned before its children are visited, so
                // the per-child settings below take precedence over anything a child inherits from
                // the page.
                control.Font = Properties.Azul.Default.fonteVerdanaNormal;
                #region Ajusta todos os componentes contidos no TabPage
                // Only the direct children of the TabPage are visited here. Deeper controls are
                // reached only through the Panel and GroupBox handling at the end of this loop.
                foreach (Control newControl in control.Controls)
                {
                    //Muda a cor de fundo de todos os controles.
                    newControl.BackColor = Properties.Azul.Default.corFundo;

                    #region Botoes Azuis
                    // Each button first gets the generic blue image, flat colors and the tamBtn
                    // size. The name checks below then replace the image and size, so they must
                    // stay after the generic assignments or the special sizes would be
                    // overwritten.
                    if (newControl is Button)
                    {
                        // Muda o botão para Flat e forçar a imagem dele.
                        ((Button)newControl).FlatStyle = FlatStyle.Flat;
                        ((Button)newControl).Image = Properties.Resources.botao_azul_sem_texto;
                        ((Button)newControl).FlatAppearance.BorderColor = Properties.Azul.Default.corFundo;
                        ((Button)newControl).FlatAppearance.MouseDownBackColor = Properties.Azul.Default.corFundo;
                        ((Button)newControl).FlatAppearance.MouseOverBackColor = Properties.Azul.Default.corFundo;
                        ((Button)newControl).BackColor = Properties.Azul.Default.corFundo;
                        ((Button)newControl).Font = Properties.Azul.Default.fonteVerdanaNormal;
                        ((Button)newControl).Size = Properties.Azul.Default.tamBtn;
                        #region Acerto de layout azul de componentes específicos da tela Main
                        // This is an exact, case-sensitive name match. Only the button with this
                        // name gets the second image and the status-paper size.
                        if (newControl.Name.Equals("btnAtualizarStatusPapel"))
                        {
                            ((Button)newControl).Image = Properties.Resources.botao_azul_sem_texto2;
                            ((Button)newControl).Size = Properties.Azul.Default.tamBtnVerificarStatusPapel;
                        }
                        ((Button)newControl).TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                        // Substring(0, 8) throws ArgumentOutOfRangeException for names shorter
                        // than 8 characters. This guard avoids that, and it also skips a button
                        // named exactly with the 8-letter prefix, because the name must be longer
                        // than 8.
                        if (((Button)newControl).Name.Length > 8)
                        {
                            // The check compares the first 8 characters, so "btnMaiorSalvar"
                            // matches and gets the wider tamBtn22 size. "BtnMaiorSalvar" does not
                            // match, because Equals is case-sensitive.
                            if (((Button)newControl).Name.ToString().Substring(0, 8).Equals("btnMaior"))
                            {
                                ((Button)newControl).Image = Properties.Resources.botao_azul_sem_texto2;
                                ((Button)newControl).Size = Properties.Azul.Default.tamBtn22;
                            }
                            // A name starting with btnMedio, such as "btnMedioLimpar", gets the
                            // second image and a literal 120 by 24 size rather than a value from
                            // the settings.
                            if (((Button)newControl).Name.ToString().Substring(0, 8).Equals("btnMedio"))
                            {
                                ((Button)newControl).Image = Properties.Resources.botao_azul_sem_texto2;
                                // The 120 by 24 size is written in the code, so changing the Azul
                                // settings does not resize these buttons.
                                System.Drawing.Size tBtn = new System.Drawing.Size(120, 24);
                                ((Button)newControl).Size = tBtn;
                            }
                        }
                        #endregion
                    }
                    #endregion

                    #region Se for um datagridview
                    // The grid gets white backgrounds from corFundoGridBranco for the control, the
                    // column headers, the rows and the empty area. Its default cells and row
                    // headers use the system light control color instead.
                    if (newControl is DataGridView)
                    {
                        ((DataGridView)newControl).BackColor = Properties.Azul.Default.corFundoGridBranco;
                        // Color.FromName resolves the known system color name "ControlLight". It
                        // follows the Windows color scheme instead of using a fixed RGB value.
                        Color corClara = System.Drawing.Color.FromName("ControlLight");
                        ((DataGridView)newControl).DefaultCellStyle.BackColor = corClara;
                        ((DataGridView)newControl).DefaultCellStyle.ForeColor = Properties.Azul.Default.corFonteGrid;
                        ((DataGridView)newControl).DefaultCellStyle.Font = Properties.Azul.Default.fonteVerdanaNormal;
                        ((DataGridView)newControl).ColumnHeadersDefaultCellStyle.BackColor = Properties.Azul.Default.corFundoGridBranco;
                        ((DataGridView)newControl).ColumnHeadersDefaultCellStyle.Font = Properties.Azul.Default.fonteCabecalhoGridVerdanaNegrito;
                        ((DataGridView)newControl).RowHeadersDefaultCellStyle.BackColor = corClara;
                        ((DataGridView)newControl).RowHeadersDefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromName("Control");
                        ((DataGridView)newControl).RowHeadersDefaultCellStyle.ForeColor = Properties.Azul.Default.corFonteGrid;
                        ((DataGridView)newControl).RowHeadersDefaultCellStyle.SelectionForeColor = Properties.Azul.Default.corFonteGrid;
                        ((DataGridView)newControl).RowsDefaultCellStyle.BackColor = Properties.Azul.Default.corFundoGridBranco;
                        ((DataGridView)newControl).RowsDefaultCellStyle.ForeColor = Properties.Azul.Default.corFonteGrid;
                        //Para Datagrids de Configuração
                        ((DataGridView)newControl).BackgroundColor = Properties.Azul.Default.corFundoGridBranco;
                    }
                    #endregion

                    #region Se for um LABEL
                    // Labels are matched by name prefix. Each check has its own length guard so
                    // that Substring cannot throw on a short name.
                    if (newControl is Label)
                    {
                        // A label whose name starts with lblCodErro gets the small font here. The
                        // font check that follows also runs for such names, and the later
                        // assignment is the one that remains.
                        if (newControl.Name.Length >= 10)
                        {
                            if (newControl.Name.Substring(0, 10).Equals("lblCodErro"))
                                newControl.Font = Properties.Azul.Default.fonteVerdanaPequena;
                        }

                        // Labels whose name is longer than 9 characters and does not start with
                        // lblTitulo get the normal font. This leaves the designer font on title
                        // labels.
                        if (newControl.Name.Length > 9)
                        {
                            if (!newControl.Name.Substring(0, 9).Equals("lblTitulo"))
                                newControl.Font = Properties.Azul.Default.fonteVerdanaNormal;
                        }
                        else
                        {
                            // Names of 9 characters or fewer cannot carry the prefix checked
                            // above, so they always receive the normal font.
                            newControl.Font = Properties.Azul.Default.fonteVerdanaNormal;
                        }
                        // Every label first gets the default background and fore color. The prefix
                        // checks below then override these for titles, lblAzul and lblNegrito
                        // labels.
                        newControl.BackColor = Properties.Azul.Default.corFundo;
                        newControl.ForeColor = Properties.Azul.Default.corFonteDefault;


                        // Title labels keep their font and only change to the title fore color.
                        // For example, "lblTituloTela" is longer than 9 characters and starts with
                        // lblTitulo.
                        if (newControl.Name.Length > 9)
                        {
                            if (newControl.Name.Substring(0, 9).Equals("lblTitulo"))
                            {
                                newControl.BackColor = Properties.Azul.Default.corFundo;
                                newControl.ForeColor = Properties.Azul.Default.corFonteTitulo;
                            }
                        }
                        // A name longer than 7 characters that starts with lblAzul switches to the
                        // extra fore color, for example "lblAzulStatus".
                        if (newControl.Name.Length > 7)
                        {
                            if (newControl.Name.Substring(0, 7).Equals("lblAzul"))
                            {
                                newControl.BackColor = Properties.Azul.Default.corFundo;
                                newControl.ForeColor = Properties.Azul.Default.corFonteExtra;
                            }
                        }
                        // The lblNegrito prefix is the only label prefix at this level that also
                        // changes the font, replacing the normal font set earlier with the bold
                        // one.
                        if (newControl.Name.Length > 10)
                        {
                            if (newControl.Name.Substring(0, 10).Equals("lblNegrito"))
                            {
                                newControl.BackColor = Properties.Azul.Default.corFundo;
                                newControl.ForeColor = Properties.Azul.Default.corFonteDefault;
                                newControl.Font = Properties.Azul.Default.fonteVerdanaNegrito;
                            }
                        }
                    }
                    #endregion

                    #region Se for uma TEXTBOX (Divisão de GroupBox)
                    // At the TabPage level, text boxes are touched only when their name starts
                    // with "linha". All other text boxes keep the corFundo background assigned to
                    // every direct child at the top of the loop.
                    if (newControl is TextBox)
                    {
                        if (newControl.Name.StartsWith("linha"))
                        {
                            // StartsWith does its own bounds handling, so this check needs no
                            // length guard, unlike the Substring checks.
                            newControl.BackColor = Properties.Azul.Default.corFundoLinha;
                        }
                    }
                    #endregion

                    #region Se for um PANEL
                    // Panels are not styled themselves beyond the shared background. Their
                    // children are passed on so that GroupBoxes inside a Panel get the same
                    // GroupBox treatment as those placed directly on the page.
                    if (newControl is Panel)
                    {
                        foreach (Control controlPainel in newControl.Controls)
                        {
                            // The Panel is passed as the container. The GroupBox method reads the
                            // container's Width in its text box branch, so passing the Panel
                            // rather than the TabPage can change text box colors. After this loop
                            // the direct child itself is passed with the TabPage as container;
                            // that call has no effect unless the child is a GroupBox.
                            TratarGroupBoxAzulMain_TabPage(newControl, controlPainel);
                        }
                    }
                    #endregion

                    //Alterando cores de mainWindow nos controles não agrupados
                    TratarGroupBoxAzulMain_TabPage(control, newControl);
                }
                #endregion
            }
        }

        /// <summary>
        /// Método que aplica o layout padrão da empresa nos controles dentro de um GroupBox.
        /// </summary>
        /// <param name="control">O controle que contém o GroupBox.</param>
        /// <param name="controlFilho">O próprio GroupBox.</param>
        private static void TratarGroupBoxAzulMain_TabPage(Control control, Control controlFilho)
        {
            //Pega a referencia de todos os contextos existentes no formulário
            if (controlFilho is GroupBox)
            {
                //Configura groupboxes existentes dentro do seu respectivo controle
                controlFilho.ForeColor = Properties.Azul.Default.corFonteDefault;
                // The outer GroupBox uses the "Bis" GroupBox font. GroupBoxes nested inside it get
                // fonteGroupBoxVerdanaNegrito instead, further down.
                controlFilho.Font = Properties.Azul.Default.fonteGroupBoxVerdanaNegritoBis;

                #region Ajusta todos os componentes contidos no GroupBox
                //Configura os componentes contidos no groupbox
                foreach (Control newControl in controlFilho.Controls)
                {
                    #region Formata Label específicos
                    // Labels inside a GroupBox default to the extra fore color rather than the
                    // default fore color used at TabPage level. The prefix checks then override
                    // this. LinkLabel derives from Label, so link labels also pass through this
                    // block before their link colors are set below.
                    if (newControl is Label)
                    {
                        newControl.Font = Properties.Azul.Default.fonteVerdanaNormal;
                        newControl.BackColor = Properties.Azul.Default.corFundo;
                        newControl.ForeColor = Properties.Azul.Default.corFonteExtra;
                        //Para Main
                        if (newControl.Name.Length > 9)
                        {
                            // Inside a GroupBox a title label also gets the bold title font. At
                            // TabPage level only its fore color changes.
                            if (newControl.Name.Substring(0, 9).Equals("lblTitulo"))
                            {
                                newControl.BackColor = Properties.Azul.Default.corFundo;
                                newControl.ForeColor = Properties.Azul.Default.corFonteTitulo;
                                newControl.Font = Properties.Azul.Default.fonteTituloVerdanaNegrito;
                            }
                        }
                        // Here lblAzul reassigns the same extra fore color that every GroupBox
                        // label already received above, so its visible effect is limited to the
                        // background.
                        if (newControl.Name.Length > 7)
                        {
                            if (newControl.Name.Substring(0, 7).Equals("lblAzul"))
                            {
                                newControl.BackColor = Properties.Azul.Default.corFundo;
                                newControl.ForeColor = Properties.Azul.Default.corFonteExtra;
                            }
                        }
                        // lblNegrito restores the default fore color and bold font, overriding the
                        // extra color assigned to all labels at the start of this block.
                        if (newControl.Name.Length > 10)
                        {
                            if (newControl.Name.Substring(0, 10).Equals("lblNegrito"))
                            {
                                newControl.BackColor = Properties.Azul.Default.corFundo;
                                newControl.ForeColor = Properties.Azul.Default.corFonteDefault;
                                newControl.Font = Properties.Azul.Default.fonteVerdanaNegrito;
                            }
                        }
                    }
                    #endregion

                    #region Botoes Azuis
                    // GroupBox buttons get the same generic blue styling as TabPage buttons,
                    // followed by the same name-based overrides. The order matters for the same
                    // reason: the overrides must come after the generic size and image.
                    if (newControl is Button)
                    {
                        // Muda o botão para Flat e forçar a imagem dele.
                        ((Button)newControl).FlatStyle = FlatStyle.Flat;
                        ((Button)newControl).FlatAppearance.BorderColor = Properties.Azul.Default.corFundo;
                        ((Button)newControl).Image = Properties.Resources.botao_azul_sem_texto;
                        ((Button)newControl).FlatAppearance.MouseDownBackColor = Properties.Azul.Default.corFundo;
                        ((Button)newControl).FlatAppearance.MouseOverBackColor = Properties.Azul.Default.corFundo;
                        ((Button)newControl).BackColor = Properties.Azul.Default.corFundo;
                        ((Button)newControl).Font = Properties.Azul.Default.fonteVerdanaNormal;
                        ((Button)newControl).Size = Properties.Azul.Default.tamBtn;
                        ((Button)newControl).TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                        /* Controles Específicos de tela Main*/
                        if (((Button)newControl).Name.Length > 8)
                        {
                            // The 8-character prefix test works as it does at TabPage level. The
                            // length guard above keeps Substring from throwing.
                            if (((Button)newControl).Name.ToString().Substring(0, 8).Equals("btnMaior"))
                            {
                                ((Button)newControl).Image = Properties.Resources.botao_azul_sem_texto2;
                                ((Button)newControl).Size = Properties.Azul.Default.tamBtn22;
                            }
                            // The btnMedio buttons again use the literal 120 by 24 size.
                            if (((Button)newControl).Name.ToString().Substring(0, 8).Equals("btnMedio"))
                            {
                                ((Button)newControl).Image = Properties.Resources.botao_azul_sem_texto2;
                                System.Drawing.Size tBtn = new System.Drawing.Size(120, 24);
                                ((Button)newControl).Size = tBtn;
                            }
                            // btnEnviarAlteracoes is matched by full, case-sensitive name. It sits
                            // inside the length guard, which its 19 characters pass, and gets the
                            // extra image and its own settings size.
                            if (((Button)newControl).Name.Equals("btnEnviarAlteracoes"))
                            {
                                ((Button)newControl).Image = Properties.Resources.botao_azul_sem_textoExtra;
                                ((Button)newControl).Size = Properties.Azul.Default.tamBtnEnviarAlteracoes;
                            }
                        }
                        /* FIM - Controles Específicos de tela Main*/
                    }
                    #endregion

                    #region Se for um datagridview
                    // Grids inside a GroupBox differ from TabPage grids. The column headers and
                    // the empty background use corFundo with the default header fore color, and
                    // RowsDefaultCellStyle is left unchanged.
                    if (newControl is DataGridView)
                    {
                        ((DataGridView)newControl).BackColor = Properties.Azul.Default.corFundoGridBranco;
                        ((DataGridView)newControl).DefaultCellStyle.ForeColor = Properties.Azul.Default.corFonteGrid;
                        // As above, "ControlLight" is a known system color, so the cell background
                        // follows the Windows scheme.
                        Color corClara = System.Drawing.Color.FromName("ControlLight");
                        ((DataGridView)newControl).DefaultCellStyle.BackColor = corClara;
                        ((DataGridView)newControl).DefaultCellStyle.Font = Properties.Azul.Default.fonteVerdanaNormal;
                        ((DataGridView)newControl).ColumnHeadersDefaultCellStyle.BackColor = Properties.Azul.Default.corFundo;
                        ((DataGridView)newControl).ColumnHeadersDefaultCellStyle.ForeColor = Properties.Azul.Default.corFonteDefault;
                        ((DataGridView)newControl).ColumnHeadersDefaultCellStyle.Font = Properties.Azul.Default.fonteCabecalhoGridVerdanaNegrito;
                        ((DataGridView)newControl).RowHeadersDefaultCellStyle.BackColor = corClara;
                        ((DataGridView)newControl).RowHeadersDefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromName("Control");
                        ((DataGridView)newControl).RowHeadersDefaultCellStyle.ForeColor = Properties.Azul.Default.corFonteGrid;
                        ((DataGridView)newControl).RowHeadersDefaultCellStyle.SelectionForeColor = Properties.Azul.Default.corFonteGrid;
                        //Configurar BACKCOLORS 
                        ((DataGridView)newControl).BackgroundColor = Properties.Azul.Default.corFundo;
                    }
                    #endregion

                    #region Formata LINK específicos
                    // LinkLabel keeps the font and colors from the Label block. Only the normal
                    // and active link colors are added here.
                    if (newControl is LinkLabel)
                    {
                        ((LinkLabel)newControl).LinkColor = Properties.Azul.Default.corLinkAtalho;
                        ((LinkLabel)newControl).ActiveLinkColor = Properties.Azul.Default.corLinha;
                    }

                    #endregion

                    #region Se for uma MASKEDTEXTBOX
                    // MaskedTextBox derives from TextBoxBase, not TextBox, so the TextBox block
                    // below never applies to it. The RadioButton branch is chained with else,
                    // which is only reached when the control is not a MaskedTextBox.
                    if (newControl is MaskedTextBox)
                    {
                        ((MaskedTextBox)newControl).BackColor = Properties.Azul.Default.corFundoMasked;
                        ((MaskedTextBox)newControl).Font = Properties.Azul.Default.fonteVerdanaNormal;
                        ((MaskedTextBox)newControl).ForeColor = Properties.Azul.Default.corFonteMaskedTextBox;
                    }

                    #endregion

                    #region Formata RadioButton
                    else if (newControl is RadioButton)
                    {
                        ((RadioButton)newControl).BackColor = Properties.Azul.Default.corFundo;
                        ((RadioButton)newControl).Font = Properties.Azul.Default.fonteVerdanaNormal;
                        ((RadioButton)newControl).ForeColor = Properties.Azul.Default.corFonteExtra;
                    }
                    #endregion

                    #region Formata CheckBox
                    // RadioButton and CheckBox receive identical background, font and fore color
                    // settings.
                    if (newControl is CheckBox)
                    {
                        ((CheckBox)newControl).BackColor = Properties.Azul.Default.corFundo;
                        ((CheckBox)newControl).Font = Properties.Azul.Default.fonteVerdanaNormal;
                        ((CheckBox)newControl).ForeColor = Properties.Azul.Default.corFonteExtra;
                    }
                    #endregion

                    #region Se for uma TEXTBOX
                    // Text box colors depend on name length. Names longer than 14 characters are
                    // tested for the txtInformativo prefix; shorter names get the line-default
                    // background.
                    if (newControl is TextBox)
                    {
                        //Se o textbox em questão começar com "txtInformativo", deixa alguns textbox informativos do sistema
                        //com uma fonte mais destacada.
                        if (newControl.Name.Length > 14)
                        {
                            // For example, "txtInformativoIp" is 16 characters and starts with
                            // txtInformativo, so it gets the informational fore color on the
                            // normal background.
                            if (newControl.Name.Substring(0, 14).Equals("txtInformativo"))
                            {
                                // Informational text boxes keep the group background and use
                                // corFonteInformativo for their text.
                                newControl.BackColor = Properties.Azul.Default.corFundo;
                                newControl.ForeColor = Properties.Azul.Default.corFonteInformativo;
                            }
                            else
                            {
                                // Long names without the prefix get the default background and
                                // default fore color.
                                newControl.BackColor = Properties.Azul.Default.corFundo;
                                newControl.ForeColor = Properties.Azul.Default.corFonteDefault;
                            }
                        }
                        else
                        {
                            // Short names, 14 characters or fewer, first get corLinhaDefault. The
                            // width check below may replace it.
                            newControl.BackColor = Properties.Azul.Default.corLinhaDefault;
                            // control is the container passed in, either the TabPage or a Panel.
                            // Only when its Width is exactly 1 do short-named text boxes switch to
                            // the normal background and default fore color.
                            if (control.Width.Equals(1)) //ExtremeTabPage / FlatTabPage
                            {
                                // Both colors are set here. In the other case only the background
                                // changes and the fore color is left as it was.
                                newControl.BackColor = Properties.Azul.Default.corFundo;
                                newControl.ForeColor = Properties.Azul.Default.corFonteDefault;
                            }

                        }

                        // This check runs after both branches above, so a text box whose name
                        // starts with "linha" always ends with the corLinha background, whatever
                        // its name length.
                        if (newControl.Name.StartsWith("linha"))
                        {
                            // Inside a GroupBox, divider text boxes use corLinha. At TabPage level
                            // they use corFundoLinha, so the same name gets a different color
                            // depending on its parent.
                            newControl.BackColor = Properties.Azul.Default.corLinha;
                        }
                    }
                    #endregion

                    //Puxa a chamada de GroupBox
                    if (newControl is GroupBox)
                    {
                        // A nested GroupBox receives only its own colors and font here. Its
                        // children are reached by the loop over newControl.Controls that follows,
                        // not by a recursive call.
                        newControl.ForeColor = Properties.Azul.Default.corFonteDefault;
                        newControl.BackColor = Properties.Azul.Default.corFundo;
                        newControl.Font = Properties.Azul.Default.fonteGroupBoxVerdanaNegrito;
                    }

                    #region Se for ComboBox
                    if (newControl is ComboBox)
                    {
                        ((ComboBox)newControl).BackColor = Properties.Azul.Default.corFundoCombo;
                        ((ComboBox)newControl).ForeColor = Properties.Azul.Default.corFonteComboBox;
                        ((ComboBox)newControl).Font = Properties.Azul.Default.fonteVerdanaNormal;
                    }
                    #endregion

                    //Busca e altera componentes especí­ficos na tela de Configurações
                    foreach (Control auxControl in newControl.Controls)
                    {
                        // This inner loop runs for the children of every GroupBox child, not only
                        // nested GroupBoxes. Each grandchild first gets the default fore color and
                        // normal font, and the type checks below override these.
                        auxControl.ForeColor = Properties.Azul.Default.corFonteDefault;
                        auxControl.Font = Properties.Azul.Default.fonteVerdanaNormal;
                        #region Acerto de layout azul de componentes específicos da tela Configurações
                        // Grandchild buttons use the botao_sem_texto image rather than the blue
                        // one used at the other levels. Only btnMaior and btnMedio names switch
                        // them to the second blue image.
                        if (auxControl is Button)
                        {
                            ((Button)auxControl).FlatStyle = FlatStyle.Flat;
                            ((Button)auxControl).Image = Properties.Resources.botao_sem_texto;
                            ((Button)auxControl).FlatAppearance.BorderColor = Properties.Azul.Default.corFundo;
                            ((Button)auxControl).FlatAppearance.MouseDownBackColor = Properties.Azul.Default.corFundo;
                            ((Button)auxControl).FlatAppearance.MouseOverBackColor = Properties.Azul.Default.corFundo;
                            ((Button)auxControl).BackColor = Properties.Azul.Default.corFundo;
                            ((Button)auxControl).Font = Properties.Azul.Default.fonteVerdanaNormal;
                            ((Button)auxControl).Size = Properties.Azul.Default.tamBtn;
                            ((Button)auxControl).TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                            // The same 8-character length guard protects Substring. There is no
                            // btnEnviarAlteracoes check at this depth.
                            if (((Button)auxControl).Name.Length > 8)
                            {
                                if (((Button)auxControl).Name.ToString().Substring(0, 8).Equals("btnMaior"))
                                {
                                    ((Button)auxControl).Image = Properties.Resources.botao_azul_sem_texto2;
                                    ((Button)auxControl).Size = Properties.Azul.Default.tamBtn22;
                                }
                                if (((Button)auxControl).Name.ToString().Substring(0, 8).Equals("btnMedio"))
                                {
                                    ((Button)auxControl).Image = Properties.Resources.botao_azul_sem_texto2;
                                    // The 120 by 24 literal size is repeated for grandchild
                                    // btnMedio buttons.
                                    System.Drawing.Size tBtn = new System.Drawing.Size(120, 24);
                                    ((Button)auxControl).Size = tBtn;
                                }
                            }
                        }
                        // Grandchild masked text boxes get the same masked background, font and
                        // fore color as those one level up.
                        if (auxControl is MaskedTextBox)
                        {
                            ((MaskedTextBox)auxControl).BackColor = Properties.Azul.Default.corFundoMasked;
                            ((MaskedTextBox)auxControl).Font = Properties.Azul.Default.fonteVerdanaNormal;
                            ((MaskedTextBox)auxControl).ForeColor = Properties.Azul.Default.corFonteMaskedTextBox;
                        }
                        // ComboBoxes here repeat the GroupBox-level combo styling.
                        if (auxControl is ComboBox)
                        {
                            ((ComboBox)auxControl).BackColor = Properties.Azul.Default.corFundoCombo;
                            ((ComboBox)auxControl).ForeColor = Properties.Azul.Default.corFonteComboBox;
                            ((ComboBox)auxControl).Font = Properties.Azul.Default.fonteVerdanaNormal;
                        }
                        // Grandchild labels change only colors. Their font stays the normal font
                        // set at the top of this loop, and name prefixes are not checked at this
                        // depth.
                        if (auxControl is Label)
                        {
                            auxControl.BackColor = Properties.Azul.Default.corFundo;
                            auxControl.ForeColor = Properties.Azul.Default.corFonteExtra;
                        }
                        // CheckBoxes, and RadioButtons through inheritance, get the group
                        // background and extra fore color.
                        if (auxControl is CheckBox)
                        {
                            ((CheckBox)auxControl).BackColor = Properties.Azul.Default.corFundo;
                            ((CheckBox)auxControl).Font = Properties.Azul.Default.fonteVerdanaNormal;
                            ((CheckBox)auxControl).ForeColor = Properties.Azul.Default.corFonteExtra;
                        }

                        #endregion
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Método CENTRAL que recupera o layout padrão da empresa nos controles.
        /// </summary>
        /// <param name="formulario">Formulário correspondente.</param>
        public static void RecuperarLayout(Form formulario, PictureBox[] pic, FlatTabControl tabControl, int tipoTerminalId)
        {
            // The white flag is read first. The priority order is white, then black, then blue, so
            // if Branco is false and both Preto and Azul are true, the black layout is applied.
            bool layoutBranco = Properties.Branco.Default.layoutAtual;

            if (layoutBranco.Equals(true))
            {
                // The form, its PictureBoxes, the tab control and the terminal type id are handed
                // unchanged to the chosen theme setter.
                SetarLayoutBranco(formulario, pic, tabControl, tipoTerminalId);
            }
            else
            {
                bool layoutPreto = Properties.Preto.Default.layoutAtual;

                if (layoutPreto.Equals(true))
                {
                    // The black flag is read only when the white flag is false.
                    SetarLayoutPreto(formulario, pic, tabControl, tipoTerminalId);
                }
                else
                {
                    bool layoutAzul = Properties.Azul.Default.layoutAtual;

                    if (layoutAzul.Equals(true))
                    {
                        // The blue theme is chosen only when both the white and black flags are
                        // false.
                        SetarLayoutAzul(formulario, pic, tabControl, tipoTerminalId);
                    }
                    else
                    {
                        // When none of the three flags is true, the white layout is the fallback,
                        // so the form is always given some theme.
                        SetarLayoutBranco(formulario, pic, tabControl, tipoTerminalId);
                    }
                }
            }
            // This check runs after whichever theme was applied. When the registry singleton's
            // EQUIPAMENTO_BRIMENO flag is false, the form icon is removed.
            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                // Setting Icon to null makes the form show the default Windows Forms icon.
                formulario.Icon = null;
            }
        }

        /// <summary>
        /// Follows the same white, black, blue, white-fallback selection as RecuperarLayout, but
        /// calls the Multi setters, takes no terminal type id and leaves the form icon untouched.
        /// </summary>
        public static void RecuperarLayoutMulti(Form formulario, PictureBox[] pic, FlatTabControl tabControl)
        {
            // The Branco flag again has the highest priority among the three settings.
            bool layoutBranco = Properties.Branco.Default.layoutAtual;

            if (layoutBranco.Equals(true))
            {
                // White Multi layout, chosen when the Branco flag is true.
                SetarLayoutBrancoMulti(formulario, pic, tabControl);
            }
            else
            {
                bool layoutPreto = Properties.Preto.Default.layoutAtual;

                if (layoutPreto.Equals(true))
                {
                    // Black Multi layout, chosen only when white is not selected and the Preto
                    // flag is true.
                    SetarLayoutPretoMulti(formulario, pic, tabControl);
                }
                else
                {
                    bool layoutAzul = Properties.Azul.Default.layoutAtual;

                    if (layoutAzul.Equals(true))
                    {
                        // Blue Multi layout, chosen only when the white and black flags are both
                        // false.
                        SetarLayoutAzulMulti(formulario, pic, tabControl);
                    }
                    else
                    {
                        // Fallback when no flag is set, matching the single-form version.
                        SetarLayoutBrancoMulti(formulario, pic, tabControl);
                    }
                }
            }
        }
    }
}
