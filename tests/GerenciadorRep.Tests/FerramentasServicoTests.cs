/*
 * Runs the updater and the copy tool as separate processes in temporary folders and checks the
 * files they leave. The updater swaps the service executable for the one in tmp/, deletes tmp/ and
 * writes install and uninstall batch files under Serviço; with nothing in tmp/ it keeps the
 * installed file. The copy tool reads # in its path arguments as a space, moves the source to the
 * target, and keeps the source when the target folder does not exist.
 */
using System.IO;
using Xunit;

namespace GerenciadorRep.Tests
{
    public class FerramentasServicoTests
    {
        [Fact]
        public void Instalador_TrocaOExecutavelEEscreveOsScripts()
        {
            string pasta = Programas.PastaTemporaria();
            File.Copy(Programas.Saida("CALVETO.exe"), Path.Combine(pasta, "CALVETO.exe"));
            File.WriteAllText(Path.Combine(pasta, "InnerRepService.exe"), "antigo");
            Directory.CreateDirectory(Path.Combine(pasta, "tmp"));
            File.WriteAllText(Path.Combine(pasta, "tmp", "InnerRepService.exe"), "novo");

            Programas.Executar(Path.Combine(pasta, "CALVETO.exe"), pasta);

            // The installed executable now holds the new content and the staging folder is gone.
            Assert.Equal("novo", File.ReadAllText(Path.Combine(pasta, "InnerRepService.exe")));
            Assert.False(Directory.Exists(Path.Combine(pasta, "tmp")));
            string desinstalar = File.ReadAllText(Path.Combine(pasta, "Serviço", "DesinstaladorServico.bat"));
            string instalar = File.ReadAllText(Path.Combine(pasta, "Serviço", "InstaladorServico.bat"));
            // Both scripts must quote the full path, with a forward slash before the executable
            // name.
            Assert.Contains("InstallUtil /u \"" + pasta + "/InnerRepService.exe\"", desinstalar);
            Assert.Contains("InstallUtil /i \"" + pasta + "/InnerRepService.exe\"", instalar);
        }

        [Fact]
        public void Copia_LeCerquilhaComoEspacoEApagaAOrigem()
        {
            string pasta = Programas.PastaTemporaria();
            File.WriteAllText(Path.Combine(pasta, "meu arquivo.txt"), "conteudo");

            // meu#arquivo.txt and copia#final.txt stand for meu arquivo.txt and copia final.txt
            // once each # is read as a space.
            Programas.Executar(Programas.Saida("InnerRepCopy.exe"), pasta,
                Path.Combine(pasta, "meu#arquivo.txt"), Path.Combine(pasta, "copia#final.txt"));

            Assert.Equal("conteudo", File.ReadAllText(Path.Combine(pasta, "copia final.txt")));
            Assert.False(File.Exists(Path.Combine(pasta, "meu arquivo.txt")));
        }

        [Fact]
        public void CopiaQueFalha_MantemOArquivoOriginal()
        {
            // The updater with no new executable in tmp/ keeps the installed one.
            string pasta = Programas.PastaTemporaria();
            File.Copy(Programas.Saida("CALVETO.exe"), Path.Combine(pasta, "CALVETO.exe"));
            File.WriteAllText(Path.Combine(pasta, "InnerRepService.exe"), "antigo");
            Programas.Executar(Path.Combine(pasta, "CALVETO.exe"), pasta);
            Assert.Equal("antigo", File.ReadAllText(Path.Combine(pasta, "InnerRepService.exe")));

            // The copy tool with a target folder that does not exist keeps the source.
            File.WriteAllText(Path.Combine(pasta, "meu arquivo.txt"), "conteudo");
            // The target folder sem pasta does not exist, so the copy fails and the source file
            // must still be in place.
            Programas.Executar(Programas.Saida("InnerRepCopy.exe"), pasta,
                Path.Combine(pasta, "meu#arquivo.txt"), Path.Combine(pasta, "sem#pasta", "copia.txt"));
            Assert.Equal("conteudo", File.ReadAllText(Path.Combine(pasta, "meu arquivo.txt")));
        }
    }
}
