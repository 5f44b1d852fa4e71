/*
 * Checks which DialogResult frmMensagem returns for each message type by showing it on the tests'
 * UI thread and clicking a named button from its Shown event.
 */
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin;
using GerenciadorRep.Tests.Formularios;
using Xunit;

namespace GerenciadorRep.Tests.UI
{
    public class MensagemTests
    {
        // Shows the dialog on the tests' UI thread and clicks the named button once it is up.
        private static DialogResult Responder(TipoMensagem tipo, string botao)
        {
            DialogResult resultado = DialogResult.None;
            Tela.Executar(() =>
            {
                var form = new frmMensagem();
                // Shown fires once the dialog is up, so the click lands inside ShowDialog's modal
                // loop; Controls[botao] looks only at direct children.
                form.Shown += (s, e) => ((Button)form.Controls[botao]).PerformClick();
                resultado = form.ShowDialog(new Mensagem { Titulo = "Rep", MensagemStatus = "Texto", TipoMensagem = tipo }, null);
            });
            return resultado;
        }

        [Fact]
        public void ConfirmacaoDevolveSimOuNaoEOsOutrosTiposOk()
        {
            Assert.Equal(DialogResult.Yes, Responder(TipoMensagem.Confirmacao, "btnSim"));
            // The same btnTipoEvento button answers No for a confirmation but OK for an error.
            Assert.Equal(DialogResult.No, Responder(TipoMensagem.Confirmacao, "btnTipoEvento"));
            Assert.Equal(DialogResult.OK, Responder(TipoMensagem.Erro, "btnTipoEvento"));
        }
    }
}
