/*
 * Applies a saved color theme to forms and to a product image, based on three settings flags,
 * layoutAtual, under Branco, Preto and Azul. Both layout methods check the flags in that order and
 * pass the controls to the matching SetarLayout method. They fall back to Azul when no flag is
 * true.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using BrimeNo.Framework.Controles.FlatTabControl;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public abstract partial class Interface
    {
        #region Layout
        public static void RecuperarLayout(Form formulario, bool formMain, PictureBox[] pic, FlatTabControl tabControl, int tipoTerminalId)
        {
            // The first true flag wins, so if Branco and Preto are both true, the Branco layout is
            // applied.
            if (Properties.Branco.Default.layoutAtual.Equals(true)) { SetarLayoutBranco(formulario, formMain, pic, tabControl, tipoTerminalId); }
            else if (Properties.Preto.Default.layoutAtual.Equals(true)) { SetarLayoutPreto(formulario, formMain, pic, tabControl, tipoTerminalId); }
            else if (Properties.Azul.Default.layoutAtual.Equals(true)) { SetarLayoutAzul(formulario, formMain, pic, tabControl, tipoTerminalId); }
            else SetarLayoutAzul(formulario, formMain, pic, tabControl, tipoTerminalId);
        }
        /// <summary>
        /// Uses the same flag order and fallback as RecuperarLayout, but calls the Multi variants,
        /// which take no terminal type.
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
        public static void RecuperarImagemProdutos(int tipoTerminalId, PictureBox pic)
        {
            // These checks are separate ifs, not an else-if chain, so the last true flag sets the
            // image. With Branco and Azul both true, the Azul image is kept. If no flag is true,
            // pic.Image stays as it was.
            if (Properties.Branco.Default.layoutAtual.Equals(true)) { pic.Image = Properties.Resources.branco_bemvindo_reps; }
            if (Properties.Preto.Default.layoutAtual.Equals(true)) { pic.Image = Properties.Resources.preto_bemvindo_reps; }
            if (Properties.Azul.Default.layoutAtual.Equals(true)) { pic.Image = Properties.Resources.azul_bemvindo_reps; }
        }
        #endregion
    }
}
