using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using BrimeNo.GerenciadorRep.Bi.Entidade;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Gera os arquivos de marcações configurados (ArquivoBilhete) a partir do AFD coletado.
    /// ExportarAFDporREP(rep) grava, para cada arquivo AFD ou AFD INMETRO do REP, o AFD no leiaute
    /// da Portaria 1510 na pasta do arquivo (cabeçalho tipo 1, registros, trailer tipo 9; no INMETRO
    /// cada linha leva o CRC-16), limitado aos últimos diasPeriodo dias quando o período é dado.
    /// ExportarAFDporREP() grava os arquivos customizados: as marcações dos REPs associados no
    /// leiaute do arquivo (ver LeiauteCustomizado). Com adicionarData o nome leva a data e hora.
    /// </summary>
    public static class ArquivoAFD
    {
        /// <summary>
        /// Grava os arquivos AFD do REP; false quando o REP não tem arquivo AFD configurado ou
        /// registro coletado. Com lancarErro falso, um erro também dá false em vez de exceção.
        /// </summary>
        public static bool ExportarAFDporREP(Entidade.RepBase rep, bool lancarErro = true)
        {
            try
            {
                Entidade.RepAFD repAFD = RepAFD.PesquisarRepAFDPorREP(rep.RepId);
                if (repAFD.ultimoNSR < 1)
                    return false;
                bool gerou = false;
                foreach (Entidade.ArquivoBilhete arquivo in new ArquivoBilhete().PesquisarArquivoAFDPorREP(rep.RepId))
                {
                    if (arquivo.tipoExportacao != Constantes.TIPO_ARQUIVO.AFD && arquivo.tipoExportacao != Constantes.TIPO_ARQUIVO.AFDINMETRO)
                        continue;
                    GravarAFD(rep, repAFD, arquivo);
                    gerou = true;
                }
                return gerou;
            }
            catch (Exception)
            {
                if (lancarErro)
                    throw;
                return false;
            }
        }

        /// <summary>Grava os arquivos customizados; true quando gravou algum.</summary>
        public static bool ExportarAFDporREP()
        {
            bool gerou = false;
            ArquivoBilhete arquivos = new ArquivoBilhete();
            foreach (Entidade.ArquivoBilhete arquivo in arquivos.PesquisarArquivosCustomizado())
            {
                List<string> linhas = new List<string>();
                foreach (DataRow linhaRep in arquivos.PesquisarRepsDoArquivo(arquivo).Rows)
                {
                    int repId = Convert.ToInt32(linhaRep[0]);
                    Entidade.RepBase rep = new RepBase().PesquisarRepPorID(repId);
                    Entidade.RepAFD repAFD = RepAFD.PesquisarRepAFDPorREP(repId);
                    foreach (Entidade.RegistroAFD registro in Registros(repAFD, arquivo.diasPeriodo, true))
                    {
                        object dataHora = Da.RegistroAFD.DataHoraDaLinha(registro.dadosRegistro);
                        if (dataHora != null && registro.dadosRegistro.Length >= 34)
                            linhas.Add(LeiauteCustomizado.Linha(arquivo.Formato, (DateTime)dataHora, registro.NSR, registro.dadosRegistro.Substring(22, 12), rep.Numero));
                    }
                }
                if (string.IsNullOrEmpty(arquivo.LocalBilhete))
                    continue;
                string caminho = arquivo.LocalBilhete;
                if (arquivo.adicionarData)
                    caminho = Path.Combine(Path.GetDirectoryName(caminho) ?? string.Empty,
                        Path.GetFileNameWithoutExtension(caminho) + "_" + DateTime.Now.ToString("ddMMyyyyHHmm", CultureInfo.InvariantCulture) + Path.GetExtension(caminho));
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(caminho)));
                File.WriteAllLines(caminho, linhas.ToArray(), Encoding.GetEncoding("iso-8859-1"));
                gerou = true;
            }
            return gerou;
        }

        private static void GravarAFD(Entidade.RepBase rep, Entidade.RepAFD repAFD, Entidade.ArquivoBilhete arquivo)
        {
            bool inmetro = arquivo.tipoExportacao == Constantes.TIPO_ARQUIVO.AFDINMETRO;
            List<Entidade.RegistroAFD> registros = Registros(repAFD, arquivo.diasPeriodo, false);
            int[] contagem = new int[10];
            DateTime? primeira = null, ultima = null;
            foreach (Entidade.RegistroAFD registro in registros)
            {
                if (registro.tipoRegistro >= 0 && registro.tipoRegistro < contagem.Length)
                    contagem[registro.tipoRegistro]++;
                object dataHora = Da.RegistroAFD.DataHoraDaLinha(registro.dadosRegistro);
                if (dataHora != null)
                {
                    primeira = primeira ?? (DateTime)dataHora;
                    ultima = (DateTime)dataHora;
                }
            }

            string serial = DadosDoRep.Digitos(rep.Serial);
            if (serial.Length == 0)
                serial = rep.RepId.ToString(CultureInfo.InvariantCulture);
            serial = serial.PadLeft(17, '0');
            string cabecalho = "000000000" + "1" + Empresa(rep, repAFD) + serial.Substring(serial.Length - 17)
                               + Data(primeira) + Data(ultima) + DateTime.Now.ToString("ddMMyyyyHHmm", CultureInfo.InvariantCulture);
            string trailer = "999999999" + contagem[2].ToString("D9") + contagem[3].ToString("D9") + contagem[4].ToString("D9") + contagem[5].ToString("D9") + "9";

            List<string> linhas = new List<string>();
            linhas.Add(cabecalho);
            foreach (Entidade.RegistroAFD registro in registros)
                linhas.Add(registro.dadosRegistro);
            linhas.Add(trailer);
            if (inmetro)
            {
                for (int i = 0; i < linhas.Count; i++)
                    linhas[i] = linhas[i] + RepAFD.GerarCRC(linhas[i]);
            }

            string nome = "AFD" + serial.Substring(serial.Length - 17)
                          + (arquivo.adicionarData ? "_" + DateTime.Now.ToString("ddMMyyyyHHmm", CultureInfo.InvariantCulture) : string.Empty) + ".txt";
            Directory.CreateDirectory(arquivo.LocalBilhete);
            File.WriteAllLines(Path.Combine(arquivo.LocalBilhete, nome), linhas.ToArray(), Encoding.GetEncoding("iso-8859-1"));
        }

        /// <summary>
        /// Tipo do identificador, CNPJ/CPF, CEI e razão social (177 caracteres) do último registro
        /// tipo 2 do REP; sem ele, do empregador do cadastro.
        /// </summary>
        private static string Empresa(Entidade.RepBase rep, Entidade.RepAFD repAFD)
        {
            List<Entidade.RegistroAFD> empresa = new Da.RegistroAFD().Registros(repAFD, "TipoRegistro = @p1", "NSR DESC", 1, 2);
            if (empresa.Count > 0 && empresa[0].dadosRegistro.Length >= 199)
                return empresa[0].dadosRegistro.Substring(22, 177);
            BrimeNo.Rep.EmpregadorRep empregador = DadosDoRep.ParaRelogio(DadosDoRep.EmpregadorDoRep(rep.RepId));
            return empregador.TipoIdentificador.ToString(CultureInfo.InvariantCulture)
                   + empregador.Identificador.PadLeft(14, '0') + (empregador.Cei ?? string.Empty).PadLeft(12, '0')
                   + (empregador.RazaoSocial ?? string.Empty).PadRight(150).Substring(0, 150);
        }

        /// <summary>Registros do REP em ordem de NSR, dos últimos diasPeriodo dias (0 = todos); só as marcações quando pedido.</summary>
        private static List<Entidade.RegistroAFD> Registros(Entidade.RepAFD repAFD, int diasPeriodo, bool soMarcacoes)
        {
            List<object> valores = new List<object> { 0 };
            string filtro = "NSR > @p1";
            if (diasPeriodo > 0)
            {
                valores.Add(DateTime.Today.AddDays(-diasPeriodo));
                filtro += " AND DataHora >= @p2";
            }
            if (soMarcacoes)
            {
                valores.Add(3);
                filtro += " AND TipoRegistro = @p" + valores.Count;
            }
            return new Da.RegistroAFD().Registros(repAFD, filtro, "NSR", 0, valores.ToArray());
        }

        private static string Data(DateTime? data)
        {
            return data.HasValue ? data.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) : "00000000";
        }
    }
}
