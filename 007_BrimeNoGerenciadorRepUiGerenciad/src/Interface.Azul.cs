/*
 * Applies the blue theme to a Windows Forms form by walking its controls and copying colours,
 * fonts, button images and sizes from the Azul settings and the project resources. SetarLayoutAzul
 * styles the form's direct children and the direct children of its panels. It hands every control
 * at those two levels to TratarGroupBoxAzul, which styles group boxes, their direct children and
 * one further level of nested group boxes. Special cases are chosen by name prefixes such as
 * "btnMaior" or "lblExtra", or by a Tag value. The method ends by recording the blue theme as the
 * current layout in all three theme settings and saving them.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
	public abstract partial class Interface
	{
		#region SetarLayout
		/// <summary>
		/// Styles only the form and its direct children, plus the children of panels found among
		/// them. Controls nested deeper are reached only through TratarGroupBoxAzul. The checks
		/// below are independent ifs rather than else-ifs, so a control matching several types gets
		/// every matching block in order. For example, a LinkLabel is also a Label, so it takes the
		/// Label styling first and its link colours later.
		/// </summary>
		public static void SetarLayoutAzul(Form formulario, PictureBox[] pic, Framework.Controles.FlatTabControl.FlatTabControl tabControl, int tipoTerminalId)
		{
			Control c = null;

			formulario.BackColor = Properties.Azul.Default.corFundo;

			c = formulario;
			foreach (Control control in c.Controls)
			{
				// Sets the background on every direct child before the type checks, so controls
				// that no block below matches still get the theme background.
				control.BackColor = Properties.Azul.Default.corFundo;
				
				if (control is Label || control is CheckBox)
				{
				    control.ForeColor = Properties.Azul.Default.corFonteDefault;
				    control.BackColor = Properties.Azul.Default.corFundo;
				    control.Font = Properties.Azul.Default.fonteVerdanaNormal;
				}	

				// Every button first gets the standard flat look and size. The name checks below
				// can then replace the image and size for wider variants.
				if (control is Button)
				{
				    ((Button)control).FlatStyle = FlatStyle.Flat;
				    ((Button)control).Image = Properties.Resources.botao_azul_sem_texto;
				    ((Button)control).FlatAppearance.BorderColor = Properties.Azul.Default.corFundo;
				    ((Button)control).FlatAppearance.MouseDownBackColor = Properties.Azul.Default.corFundo;
				    ((Button)control).FlatAppearance.MouseOverBackColor = Properties.Azul.Default.corFundo;
				    ((Button)control).BackColor = Properties.Azul.Default.corFundo;
				    ((Button)control).Font = Properties.Azul.Default.fonteVerdanaNormal;
				    ((Button)control).Size = Properties.Azul.Default.tamBtn;
				    ((Button)control).TextAlign = ContentAlignment.MiddleCenter;
				    ((Button)control).ForeColor = Properties.Azul.Default.corFonteDefault;
				    // The length guard keeps Substring(0, 8) from throwing on short names. The
				    // name must also be longer than the prefix itself: "btnMaiorSalvar" qualifies,
				    // while a button named exactly "btnMaior" keeps the standard image and size.
				    if (((Button)control).Name.Length > 8)
				    {
				    	if (((Button)control).Name.ToString().Substring(0, 8).Equals("btnMaior"))
				    	{
				    		((Button)control).Image = Properties.Resources.botao_azul_sem_texto2;
				    		((Button)control).Size = Properties.Azul.Default.tamBtn22;	
				    	}
				    	if (((Button)control).Name.ToString().Substring(0,8).Equals("btnMedio")) 
				    	{
				    		((Button)control).Image = Properties.Resources.botao_azul_sem_texto2;
				    		// Medium buttons use a fixed 120 by 24 size written here rather than a
				    		// size from the Azul settings.
				    		Size s = new Size(120,24);
				    		((Button)control).Size = s;
				    	}
				    }
				    
				}
				
			    // FlowLayoutPanel and TableLayoutPanel derive from Panel, so their direct children
			    // are styled here too. Only one level inside the panel is visited.
			    if (control is Panel)
			    {
			        foreach(Control c2 in control.Controls)
			        {
			            if (c2 is Label)
			            {
			            	c2.ForeColor = Properties.Azul.Default.corFonteDefault;
			            	c2.BackColor = Properties.Azul.Default.corFundo;
			            	// The guard of at least 10 characters makes the Substring call safe
			            	// for names shorter than "lblCodErro".
			            	if (c2.Name.Length >= 10 && c2.Name.Substring(0,10).Equals("lblCodErro"))
			            	{
			            		c2.Font = Properties.Azul.Default.fonteVerdanaPequena;
			            	}
			            	// Labels whose name starts with "lblTitulo" keep the font set
			            	// elsewhere. Every other label in the panel gets the normal Verdana
			            	// font.
			            	if (!(c2.Name.Length > 9 && c2.Name.Substring(0,9).Equals("lblTitulo")))
			            	{
			            		c2.Font = Properties.Azul.Default.fonteVerdanaNormal;
			            	}
			            	// Labels prefixed "lblExtra" keep the theme background but use the
			            	// separate extra foreground colour.
			            	if (c2.Name.Length >= 8 && c2.Name.Substring(0,8).Equals("lblExtra")) 
			            	{
			            		c2.BackColor = Properties.Azul.Default.corFundo;
						    	c2.ForeColor = Properties.Azul.Default.corFonteExtra;
			            	}
			            }

			            // Every TextBox directly inside a panel whose name starts with "linha"
			            // gets the line background.
			            if (c2 is TextBox && c2.Name.Length >= 5 && c2.Name.Substring(0, 5).Equals("linha"))
			            {
			                c2.BackColor = Properties.Azul.Default.corFundoLinha;
			            }

			            // MaskedTextBox derives from TextBoxBase, not TextBox, so the "linha" rule
			            // above never matches it. It gets its own background and extra-colour text
			            // here.
			            if (c2 is MaskedTextBox)
			            {
			                c2.BackColor = Properties.Azul.Default.corFundo;
			                c2.ForeColor = Properties.Azul.Default.corFonteExtra;
			            }

			            // Group boxes sitting directly inside a panel are styled by the same
			            // helper as group boxes on the form.
			            TratarGroupBoxAzul(c2);
			        }
			    }


			    // Runs after the Label block above, which has already set ForeColor and font.
			    // LinkColor and ActiveLinkColor are separate properties and override only how the
			    // link text is drawn.
			    if (control is LinkLabel)
			    {
			        ((LinkLabel)control).LinkColor = Properties.Azul.Default.corLinkAtalho;
			        ((LinkLabel)control).ActiveLinkColor = Properties.Azul.Default.corLinha;

			    }

				// The helper returns without changes for anything that is not a GroupBox, so it
				// can be called for every direct child.
				TratarGroupBoxAzul(control);
			}

            // Exactly one theme flag is left true, so reading the flags later identifies blue as
            // the active layout.
            Properties.Azul.Default.layoutAtual = true;
            Properties.Preto.Default.layoutAtual = false;
            Properties.Branco.Default.layoutAtual = false;
            // The flags are set before any Save call, so each saved settings object stores the
            // final state of all three.
            Properties.Azul.Default.Save();
            Properties.Preto.Default.Save();
            Properties.Branco.Default.Save();
		}

		/// <summary>
		/// Styles the group box itself and then its direct children by type. A nested group box
		/// gets one more level, limited to its radio buttons and buttons; a group box inside that
		/// one is left unchanged.
		/// </summary>
		private static void TratarGroupBoxAzul(Control control)
		{
			if (control is GroupBox)
            {
                control.BackColor = Properties.Azul.Default.corFundo;
                control.Font = Properties.Azul.Default.fonteGroupBoxVerdanaNegritoBis;
                control.ForeColor = Properties.Azul.Default.corFonteDefault;

                foreach (Control c in control.Controls)
                {                    
                    // Grids take their cell background from the named system colour ControlLight.
                    // Only the row and column headers and the empty area behind the rows use the
                    // theme colours.
                    if (c is DataGridView)
                    {
                        //Cor de fundo do Grid
                        ((DataGridView)c).BackColor = Properties.Azul.Default.corFundoGridBranco;

                        //AlternatBackColor
                        Color colorAlternat = Color.FromName("ControlLight");
                        ((DataGridView)c).DefaultCellStyle.BackColor = colorAlternat;

                        //Cor do texto das "linhas"
                        ((DataGridView)c).DefaultCellStyle.ForeColor = Properties.Azul.Default.corFonteGrid;
                        ((DataGridView)c).DefaultCellStyle.Font = Properties.Azul.Default.fonteVerdanaNormal;

                        //Cor do texto e fundo dos cabeçalhos
                        ((DataGridView)c).ColumnHeadersDefaultCellStyle.BackColor = Properties.Azul.Default.corFundo;
                        ((DataGridView)c).ColumnHeadersDefaultCellStyle.ForeColor = Properties.Azul.Default.corFonteDefault;
                        ((DataGridView)c).ColumnHeadersDefaultCellStyle.Font = Properties.Azul.Default.fonteCabecalhoGridVerdanaNegrito;

                        ((DataGridView)c).RowHeadersDefaultCellStyle.BackColor = colorAlternat;
                        ((DataGridView)c).RowHeadersDefaultCellStyle.SelectionBackColor = Color.FromName("Control");

                        ((DataGridView)c).RowHeadersDefaultCellStyle.ForeColor = Properties.Azul.Default.corFonteGrid;
                        ((DataGridView)c).RowHeadersDefaultCellStyle.SelectionForeColor = Properties.Azul.Default.corFonteGrid;
                        ((DataGridView)c).BackgroundColor = Properties.Azul.Default.corFundo;
                    }
                    // A LinkLabel is also a Label, so the Label block further down sets its
                    // ForeColor, BackColor and font afterwards. The link colours set here stay in
                    // place.
                    if (c is LinkLabel)
                    {
                        ((LinkLabel)c).LinkColor = Properties.Azul.Default.corFonteTitulo;
                        ((LinkLabel)c).ActiveLinkColor = Properties.Azul.Default.corLinha;
                    }

                    // Inside a nested group box, only RadioButton and Button children are styled.
                    // Labels, grids or panels at that depth keep their designer look.
                    if (c is GroupBox)
                    {                        

                        c.BackColor = Properties.Azul.Default.corFundo;
                        c.Font = Properties.Azul.Default.fonteGroupBoxVerdanaNegritoBis;
                        c.ForeColor = Properties.Azul.Default.corFonteDefault;

                        foreach(Control c2 in c.Controls)
	                    {
	                       
	                        if (c2 is RadioButton)
	                        {
	                            c2.ForeColor = Properties.Azul.Default.corFonteDefault;
	                            c2.BackColor = Properties.Azul.Default.corFundo;
	                            c2.Font = Properties.Azul.Default.fonteVerdanaNormal;
	                        }

	                        if (c2 is Button)
					        {
					            ((Button)c2).FlatStyle = FlatStyle.Flat;
					            ((Button)c2).Image = Properties.Resources.botao_azul_sem_texto;
					            ((Button)c2).FlatAppearance.BorderColor = Properties.Azul.Default.corFundo;
					            ((Button)c2).FlatAppearance.MouseDownBackColor = Properties.Azul.Default.corFundo;
					            ((Button)c2).FlatAppearance.MouseOverBackColor = Properties.Azul.Default.corFundo;
					            ((Button)c2).BackColor = Properties.Azul.Default.corFundo;
					            ((Button)c2).Font = Properties.Azul.Default.fonteVerdanaNormal;
					            ((Button)c2).Size = Properties.Azul.Default.tamBtn;
					            ((Button)c2).TextAlign = ContentAlignment.MiddleCenter;
					            ((Button)c2).ForeColor = Properties.Azul.Default.corFonteDefault;
				    			// Same length guard as on the form. The exact name
				    			// "btnEnviarAlteracoes" also passes it and is handled only here,
				    			// with its own image and size.
				    			if (((Button)c2).Name.Length > 8)
				    			{
				    				if (((Button)c2).Name.ToString().Substring(0, 8).Equals("btnMaior"))
				    				{
					    				((Button)c2).Image = Properties.Resources.botao_azul_sem_texto2;
					    				((Button)c2).Size = Properties.Azul.Default.tamBtn22;	
				    				}
						    		if (((Button)c2).Name.ToString().Substring(0,8).Equals("btnMedio")) 
						    		{
						    			((Button)c2).Image = Properties.Resources.botao_azul_sem_texto2;
							    		Size s = new Size(120,24);
							    		((Button)c2).Size = s;
						    		}
						    		// The exact-name check runs after the prefix checks, so its
						    		// image and size are the final ones for this button.
						    		if (((Button)c2).Name.Equals("btnEnviarAlteracoes"))
						    		{
                                        ((Button)c2).Image = Properties.Resources.botao_azul_sem_textoExtra;
                                        ((Button)c2).Size = Properties.Azul.Default.tamBtnEnviarAlteracoes;
						    		}
                            	}
					        }
	                        
	                    }
                    }

                    
                    if (c is Label)
					{
						c.ForeColor = Properties.Azul.Default.corFonteDefault;
						c.BackColor = Properties.Azul.Default.corFundo;
						c.Font = Properties.Azul.Default.fonteVerdanaNormal;
						
						if (c.Name.Length >= 10 && c.Name.Substring(0,10).Equals("lblCodErro"))
		            	{
		            		c.Font = Properties.Azul.Default.fonteVerdanaPequena;
		            	}
						// Here the name must be longer than "lblExtra", not just equal in length,
						// before the extra colour applies.
						if (c.Name.Length > 8 && c.Name.Substring(0,8).Equals("lblExtra")) 
		            	{
		            		c.BackColor = Properties.Azul.Default.corFundo;
					    	c.ForeColor = Properties.Azul.Default.corFonteExtra;
					    	// Tag is checked for null before ToString is called. Labels tagged
					    	// "Atalho" take the shortcut font and switch back to the default text
					    	// colour, replacing the extra colour set just above.
					    	if (c.Tag != null)
					    	{
					    	    if (c.Tag.ToString().Equals("Atalho"))
					    	    {
					    	        c.Font = Properties.Azul.Default.fonteVerdanaNormalAtalho;
					    	        c.ForeColor = Properties.Azul.Default.corFonteDefault;
					    	    }
					    	}

		            	}
					}

					// Only the direct children of a panel inside a group box are styled, and only
					// labels, "linha" text boxes and check boxes among them.
					if (c is Panel)
		            {
		                foreach(Control c2 in c.Controls)
		                {
		                    if (c2 is Label)
		                    {
		                    	c2.ForeColor = Properties.Azul.Default.corFonteDefault;
		                    	c2.BackColor = Properties.Azul.Default.corFundo;
		                    	c2.Font = Properties.Azul.Default.fonteVerdanaNormal;
		                        if (c2.Name.Length > 8 && c2.Name.Substring(0,8).Equals("lblExtra")) 
				            	{
				            		c2.BackColor = Properties.Azul.Default.corFundo;
							    	c2.ForeColor = Properties.Azul.Default.corFonteExtra;
				            	}
		                    }
		                    // Same rule as for panels on the form: a TextBox here whose name starts
		                    // with "linha" gets the line background.
		                    if (c2 is TextBox && c2.Name.Length >= 5 && c2.Name.Substring(0, 5).Equals("linha"))
		                    {
		                        c2.BackColor = Properties.Azul.Default.corFundoLinha;
		                    }

		                    // Check boxes inside a panel use the extra foreground colour, while
		                    // check boxes placed directly in the group box use the default colour.
		                    if (c2 is CheckBox)
		                    {
		                    	((CheckBox)c2).BackColor = Properties.Azul.Default.corFundo;
			                    ((CheckBox)c2).Font = Properties.Azul.Default.fonteVerdanaNormal;
			                    ((CheckBox)c2).ForeColor = Properties.Azul.Default.corFonteExtra;
		                    }
		                }
		            }
		            

					if (c is RadioButton)
					{
						((RadioButton)c).BackColor = Properties.Azul.Default.corFundo;
						((RadioButton)c).Font = Properties.Azul.Default.fonteVerdanaNormal;
						((RadioButton)c).ForeColor = Properties.Azul.Default.corFonteDefault;
					}
		
					if (c is CheckBox)
					{
						((CheckBox)c).BackColor = Properties.Azul.Default.corFundo;
						((CheckBox)c).Font = Properties.Azul.Default.fonteVerdanaNormal;
						((CheckBox)c).ForeColor = Properties.Azul.Default.corFonteDefault;
					}

					// Within a group box, "btnExtra" buttons get the extra image centred at the
					// large size. They share the tamBtn22 size with "btnMaior" buttons but use a
					// different image.
					if (c is Button)
                    {
                        ((Button)c).FlatStyle = FlatStyle.Flat;
                        ((Button)c).Image = Properties.Resources.botao_azul_sem_texto;
                        ((Button)c).FlatAppearance.BorderColor = Properties.Azul.Default.corFundo;
                        ((Button)c).FlatAppearance.MouseDownBackColor = Properties.Azul.Default.corFundo;
                        ((Button)c).FlatAppearance.MouseOverBackColor = Properties.Azul.Default.corFundo;
                        ((Button)c).BackColor = Properties.Azul.Default.corFundo;
                        ((Button)c).Font = Properties.Azul.Default.fonteVerdanaNormal;
                        ((Button)c).Size = Properties.Azul.Default.tamBtn;
                        ((Button)c).TextAlign = ContentAlignment.MiddleCenter;
                        ((Button)c).ForeColor = Properties.Azul.Default.corFonteDefault;
			    		if (((Button)c).Name.Length > 8)
			    		{
			    			if (((Button)c).Name.ToString().Substring(0, 8).Equals("btnMaior"))
			    			{
				    			((Button)c).Image = Properties.Resources.botao_azul_sem_texto2;
				    			((Button)c).Size = Properties.Azul.Default.tamBtn22;	
			    			}
					    	if (((Button)c).Name.ToString().Substring(0,8).Equals("btnExtra")) 
					    	{
                                ((Button)c).ImageAlign = ContentAlignment.MiddleCenter;
					    		((Button)c).Image = Properties.Resources.botao_azul_sem_textoExtra;
						    	((Button)c).Size = Properties.Azul.Default.tamBtn22;
					    	}
					    	// Medium buttons again get the fixed 120 by 24 size rather than a size
					    	// from the settings.
					    	if (((Button)c).Name.ToString().Substring(0,8).Equals("btnMedio")) 
					    	{
					    		((Button)c).Image = Properties.Resources.botao_azul_sem_texto2;
						    	Size s = new Size(120,24);
						    	((Button)c).Size = s;
					    	}
                    	}
                    }

                }
            }
		}
		#endregion
	}
}
