/*
 * Runs the capture console as a separate process in a temporary folder and checks what it prints.
 * Preparar copies the executable and its acquisition library beside a config file naming the
 * reader and the image, so each case steers the console only through that config and the files it
 * writes; Rodar trims the output before comparing. Argument 0 prints the reader type and 1 prints
 * a template in hex; failures and the non-numeric abc print ERROR, while 2 prints nothing.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace GerenciadorRep.Tests.Captura
{
    public class CapturaLeitorTests
    {
        /// <summary>Copies the console beside a config naming the reader and the finger image ("" = none).</summary>
        private static string Preparar(string leitor, string imagem)
        {
            string pasta = Programas.PastaTemporaria();
            foreach (string arquivo in new[] { "CapturaLeitorUSBLM.exe", "Morpho.MorphoAcquisition.dll" })
                File.Copy(Programas.Saida(arquivo), Path.Combine(pasta, arquivo));
            File.WriteAllText(Path.Combine(pasta, "CapturaLeitorUSBLM.exe.config"),
                "<configuration><appSettings><add key=\"MorphoLeitor\" value=\"" + leitor + "\" />" +
                "<add key=\"MorphoImagem\" value=\"" + imagem + "\" /></appSettings></configuration>");
            return pasta;
        }

        private static string Rodar(string pasta, string argumento) =>
            Programas.Executar(Path.Combine(pasta, "CapturaLeitorUSBLM.exe"), pasta, argumento).Trim();

        [Fact]
        public void Verificar_ImprimeOTipoDoLeitor()
        {
            Assert.Equal("MORPHO_SMART", Rodar(Preparar("MSO-USB-1", ""), "0"));
        }

        [Fact]
        public void Capturar_ImprimeOTemplateEmHexadecimalMinusculo()
        {
            string pasta = Preparar("MSO-USB-1", "dedo.bmp");
            File.WriteAllBytes(Path.Combine(pasta, "dedo.bmp"), new byte[] { 0x42, 0x4d, 1, 2, 3, 250 });

            // Example for the length check: if characters 16 to 23 read 00000030, the record is 48
            // bytes and the text must be 96 characters long.
            string hex = Rodar(pasta, "1");

            Assert.Matches(new Regex("^464d5200[0-9a-f]+$"), hex);
            // Two digits per byte: the record length (bytes 8-11) must match the text, small bytes padded.
            Assert.Equal(2 * Convert.ToInt32(hex.Substring(16, 8), 16), hex.Length);
        }

        [Fact]
        public void SemLeitorSemImagemOuArgumentoInvalido_ImprimeErro()
        {
            // An empty reader name makes both the type query and the capture fail, even though an
            // image file is present.
            string semLeitor = Preparar("", "dedo.bmp");
            File.WriteAllBytes(Path.Combine(semLeitor, "dedo.bmp"), new byte[] { 1, 2, 3 });
            Assert.Equal("ERROR", Rodar(semLeitor, "0"));
            Assert.Equal("ERROR", Rodar(semLeitor, "1"));

            string semImagem = Preparar("MSO-USB-1", "nao-existe.bmp");
            Assert.Equal("ERROR", Rodar(semImagem, "1"));
            Assert.Equal("ERROR", Rodar(semImagem, "abc"));
            // Argument 2 prints an empty line, while the non-numeric abc above prints ERROR.
            Assert.Equal("", Rodar(semImagem, "2"));
        }
    }
}
