/*
 * Helpers for tests that need a scratch folder or an external program. PastaTemporaria makes a new
 * uniquely named folder under the system temp path, Saida resolves a file next to the test
 * assembly, and Executar runs an executable under mono and returns what it printed.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace GerenciadorRep.Tests
{
    /// <summary>Runs a built program in its own process, as a user would.</summary>
    public static class Programas
    {
        public static string PastaTemporaria()
        {
            string pasta = Path.Combine(Path.GetTempPath(), "gr-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pasta);
            return pasta;
        }

        public static string Executar(string exe, string pasta, params string[] args)
        {
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args))
            {
                WorkingDirectory = pasta,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            // MONO_IOMAP=all makes mono match file paths without regard to case or path
            // separators.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var p = Process.Start(psi))
            {
                // Standard output is read to the end before waiting, so a full output pipe cannot
                // stall the child.
                string saida = p.StandardOutput.ReadToEnd();
                // The 60 s limit fails the test instead of letting it hang.
                Assert.True(p.WaitForExit(60000), exe + " did not end");
                return saida;
            }
        }

        public static string Saida(string exe) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe);
    }
}
