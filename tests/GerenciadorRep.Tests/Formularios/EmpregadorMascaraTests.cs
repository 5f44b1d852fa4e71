using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Da;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin;
using Xunit;
using static GerenciadorRep.Tests.Tela;

namespace GerenciadorRep.Tests.Formularios
{
    /// <summary>
    /// The employer form under the program's culture (pt-BR, app.config): the CNPJ typed into its mask is
    /// saved with its dots, and the same CNPJ a second time is refused.
    /// </summary>
    public class EmpregadorMascaraTests
    {
        [Fact]
        public void EmPtBrOCnpjDigitadoEGravadoEORepetidoRecusado()
        {
            BancoTeste.UsarSqlite();
            var resultados = new DialogResult[2];
            var textos = Tela.Executar(() =>
            {
                CultureInfo anterior = Thread.CurrentThread.CurrentCulture;
                Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
                try
                {
                    resultados[0] = Incluir("ALFA");
                    resultados[1] = Incluir("BETA");
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = anterior;
                }
            });

            Assert.Equal(new[] { "Inclusão realizada com sucesso.", "O CNPJ já está sendo utilizado." }, textos);
            Assert.Equal("11.222.333/0001-81", BancoDados.Escalar("SELECT Cnpj FROM Empregador"));
            // Only the saved one reports OK to the employer list.
            Assert.Equal(new[] { DialogResult.OK, DialogResult.Cancel }, resultados);
        }

        private static DialogResult Incluir(string nome)
        {
            var form = new frmEmpregadorCadastroEnhanced();
            form.Shown += (s, e) =>
            {
                Campo<Control>(form, "txbDescricao").Text = nome;
                Campo<Control>(form, "txtRazaoSocial").Text = nome + " LTDA";
                Campo<Control>(form, "txtCnpj").Text = "11222333000181";
                Clicar(form, "btnEvento_Click");
                form.Close();
            };
            return form.ShowDialog(TipoBotao.Inserir, null);
        }
    }
}
