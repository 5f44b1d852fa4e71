/*
 * Picks message, about-box and terminal welcome images for a PictureBox from the project
 * resources, based on which of the Branco, Preto and Azul settings has layoutAtual set. It also
 * fades forms in or out by stepping their Opacity on the calling thread, and shortens file paths
 * for display. The image methods test the three settings independently, so when more than one flag
 * is true the last block checked overwrites the earlier assignment. When no flag is true, the
 * PictureBox keeps whatever image it already had. The fade and path methods share no state with
 * the image methods.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.GerenciadorRep.Ferramentas;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin {
    public abstract partial class Interface {

        /// <summary>
        /// The layout blocks are checked in the order Branco, Preto, then Azul, so Azul wins if
        /// several flags are true. Aviso and Erro map to the same exclamation image in every
        /// layout. A TipoMensagem value not listed in a switch leaves pic.Image untouched.
        /// </summary>
        public static void SetarImagemMensagem(TipoMensagem tipoMensagem, PictureBox pic)
        {
            if (Branco.Default.layoutAtual.Equals(true))
            {
                switch (tipoMensagem)
                {
                    case TipoMensagem.Aviso:
                        pic.Image = Resources.exclamacao_branco;
                        break;
                    case TipoMensagem.Concluido:
                        pic.Image = Resources.ok_branco;
                        break;
                    case TipoMensagem.Confirmacao:
                        pic.Image = Resources.duvida_branco;
                        break;
                    case TipoMensagem.Erro:
                        pic.Image = Resources.exclamacao_branco;
                        break;
                }
            }

            if (Preto.Default.layoutAtual.Equals(true))
            {
                switch (tipoMensagem)
                {
                    case TipoMensagem.Aviso:
                        pic.Image = Resources.exclamacao_preto;
                        break;
                    case TipoMensagem.Concluido:
                        pic.Image = Resources.ok_preto;
                        break;
                    case TipoMensagem.Confirmacao:
                        pic.Image = Resources.duvida_preto;
                        break;
                    case TipoMensagem.Erro:
                        pic.Image = Resources.exclamacao_preto;
                        break;
                }
            }

            if (Azul.Default.layoutAtual.Equals(true))
            {
                switch (tipoMensagem)
                {
                    case TipoMensagem.Aviso:
                        pic.Image = Resources.exclamacao_azul;
                        break;
                    case TipoMensagem.Concluido:
                        pic.Image = Resources.ok_azul;
                        break;
                    case TipoMensagem.Confirmacao:
                        pic.Image = Resources.duvida_azul;
                        break;
                    case TipoMensagem.Erro:
                        pic.Image = Resources.exclamacao_azul;
                        break;
                }
            }

        }

        /// <summary>
        /// The check order here differs from the other image methods: Preto, Azul, then Branco, so
        /// Branco takes precedence when more than one flag is set.
        /// </summary>
        public static void RecuperarImagemLogoSobre(PictureBox pic)
        {
            if (Preto.Default.layoutAtual.Equals(true))
            {
                pic.Image = Resources.about_logo_pto;
            }

            if(Azul.Default.layoutAtual.Equals(true))
            {
                pic.Image = Resources.about_logo_azul;
            }

            if (Branco.Default.layoutAtual.Equals(true))
            {
                pic.Image = Resources.about_logo_bco;
            }
        }

        /// <summary>
        /// The terminal id is compared against TipoTerminalEnum values cast to int. An id matching
        /// none of the five cases leaves the current image in place. The check order is Branco,
        /// Preto, Azul, so Azul wins if several flags are set.
        /// </summary>
        public static void RecuperarImagemTerminal(int tipoTerminalId, PictureBox pic)
        {
            if (Branco.Default.layoutAtual.Equals(true))
            {
                switch (tipoTerminalId)
                {
                    case (int)TipoTerminalEnum.RepBio:
                        pic.Image = Resources.branco_bemvindo_repbio;
                        break;
                    case (int)TipoTerminalEnum.RepBarras:
                        pic.Image = Resources.branco_bemvindo_repbarras;
                        break;
                    case (int)TipoTerminalEnum.RepProx:
                        pic.Image = Resources.branco_bemvindo_repproxx;
                        break;
                    case (int)TipoTerminalEnum.RepBioBarras:
                        pic.Image = Resources.branco_bemvindo_repbiobarras;
                        break;
                    case (int)TipoTerminalEnum.RepBioProx:
                        pic.Image = Resources.branco_bemvindo_repbioprox;
                        break;
                }
            }

            if (Preto.Default.layoutAtual.Equals(true))
            {
                switch (tipoTerminalId)
                {
                    case (int)TipoTerminalEnum.RepBio:
                        pic.Image = Resources.preto_bemvindo_repbio;
                        break;
                    case (int)TipoTerminalEnum.RepBarras:
                        pic.Image = Resources.preto_bemvindo_repbarras;
                        break;
                    case (int)TipoTerminalEnum.RepProx:
                        pic.Image = Resources.preto_bemvindo_repprox;
                        break;
                    case (int)TipoTerminalEnum.RepBioBarras:
                        pic.Image = Resources.preto_bemvindo_repbiobarras;
                        break;
                    case (int)TipoTerminalEnum.RepBioProx:
                        pic.Image = Resources.preto_bemvindo_repbioprox;
                        break;                        
                }
            }

            if (Azul.Default.layoutAtual.Equals(true))
            {
                switch (tipoTerminalId)
                {
                    case (int)TipoTerminalEnum.RepBio:
                        pic.Image = Resources.azul_bemvindo_repbio;
                        break;
                    case (int)TipoTerminalEnum.RepBarras:
                        pic.Image = Resources.azul_bemvindo_repbarras;
                        break;
                    case (int)TipoTerminalEnum.RepProx:
                        pic.Image = Resources.azul_bemvindo_repprox;
                        break;
                    case (int)TipoTerminalEnum.RepBioBarras:
                        pic.Image = Resources.azul_bemvindo_repbiobarras;
                        break;
                    case (int)TipoTerminalEnum.RepBioProx:
                        pic.Image = Resources.azul_bemvindo_repbioprox;
                        break;
                }
            }
        }

        /// <summary>
        /// Faz o formulario desaparecer de maneira suave.
        /// </summary>
        /// <param name="frm"></param>
        public static void FadeOut(Form frm)
        {
            // Starting from full opacity makes the number of steps the same whatever the form's
            // previous state was.
            frm.Opacity = 1;
            frm.Focus();
            try
            {
                // With steps of 0.1 the loop runs about nine times and stops once Opacity is at or
                // below 0.1, so the form is left faintly visible rather than at zero. Hiding or
                // closing it afterwards is up to the caller. Floating-point steps may shift the
                // exact count by one.
                while (frm.Opacity > 0.1)
                {
                    frm.Opacity = frm.Opacity - 0.1;
                    // Sleep blocks the calling thread, normally the UI thread, so no messages are
                    // pumped in between. Refresh therefore forces the repaint at each step so the
                    // change shows. The whole fade takes roughly 9 × 15 ms.
                    Thread.Sleep(15);
                    frm.Refresh();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Faz o formulario aparecer na tela de forma suave
        /// </summary>
        /// <param name="frm"></param>
        internal static void FadeIn(Form frm)
        {
            // Starting at zero lets the form appear from invisible. About ten 0.1 steps at 100 ms
            // each take roughly one second.
            frm.Opacity = 0;
            frm.Focus();
            try
            {
                while (frm.Opacity < 1.00)
                {
                    frm.Opacity = frm.Opacity + 0.1;
                    Thread.Sleep(100);
                    frm.Refresh();
                }
                // This extra pause after reaching full opacity keeps the caller blocked for a
                // further 200 ms before it continues.
                Thread.Sleep(200);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Shortens a backslash-separated path for display, keeping only its first and last
        /// segments once it has more than three.
        /// </summary>
        public static string CaminhoExibicao(string caminhoOrig)
        {
            string caminho = string.Empty;
            string[] splt;

            // A null argument throws here from Split.
            splt = caminhoOrig.Split('\\');

            if (splt.Length>3)
            {
                // Example: "C:\Dados\Rep\log.txt" splits into four segments and gives
                // "C:\...\log.txt", while "C:\Dados\log.txt" has three segments and is returned
                // unchanged. A trailing backslash makes the last segment empty, so "C:\a\b\c\"
                // becomes "C:\...\".
                caminho = splt[0] + @"\...\" + splt[splt.Length - 1];
            }
            else
            {
                caminho = caminhoOrig;
            }

            return caminho;
        }
    }
}
