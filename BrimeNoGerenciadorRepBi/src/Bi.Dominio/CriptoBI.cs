/*
 * Writes and reads the tab-separated cadastro files that are carried to and from REPs. Generation
 * chooses the key (PIS, CPF or both) from TerminalId, gathers rows from the Empregador, Empregado,
 * RepBase or TemplateBio domain classes according to TipoExportacao, and writes them through
 * Escrever. Import parses the header with Ler and dispatches on the type stored in the file, not
 * on TipoExportacao. RepId, Objempregador and LocalRep must be set before either call. GerarDados
 * and ImportarDados catch exceptions and raise them as ERRO events instead of throwing; the two
 * Recuperar methods let exceptions from Ler escape.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Arquivos de cadastro levados ao REP Plus (e trazidos dele) em pen drive: o RB1, de chave
    /// PIS, para o REP Plus, e o RB2, de chave CPF, para o Inner Ponto 4. Tipos (TipoExportacao):
    /// 1 empregador, 2 empregados, 3 configurações do REP, 4 biometria (um arquivo por módulo, "{0}"
    /// no nome vira LFD ou LC).
    /// Os arquivos são texto UTF-8: a primeira linha é <c>RB|tipo|chave|número de série</c>, as
    /// outras são registros com os campos separados por tabulação.
    /// </summary>
    public class CriptoBI
    {
        public const int TipoEmpregador = 1;
        public const int TipoEmpregados = 2;
        public const int TipoConfiguracoes = 3;
        public const int TipoBiometria = 4;
        /// <summary>Arquivo de configurações sem o local do REP: o local vem do arquivo do empregador (LocalRep).</summary>
        public const int TipoConfiguracoesSemLocal = 9;

        private const string ChavePis = "PIS";
        private const string ChaveCpf = "CPF";
        private const char Separador = '\t';
        /// <summary>
        /// A TerminalId found in this array sends generation only to the CPF-keyed file; any other
        /// nonzero id sends it only to the PIS-keyed file.
        /// </summary>
        private static readonly int[] TerminaisInnerPonto4 = { 33, 34, 35 };

        public int RepId { get; set; }
        public int TerminalId { get; set; }
        public string NumeroSerie { get; set; } = string.Empty;
        /// <summary>
        /// Defaults to an empty entity. Generating types 1, 2 and 4 reads it, and the employee and
        /// biometry imports take its EmpregadorId as the owner of every row.
        /// </summary>
        public Entidade.Empregador Objempregador { get; set; } = new Entidade.Empregador();
        public int TipoExportacao { get; set; }
        public string LocalRep { get; set; } = string.Empty;

        /// <summary>Estado para o usuário (processando, sucesso, erro).</summary>
        public event EventHandler<NotificarEventArgsCripto> OnNotificarCripto;
        /// <summary>Quantos registros já foram processados (em Texto).</summary>
        public event EventHandler<NotificarEventArgsCripto> OnNotificarBytesProcessadosCripto;
        /// <summary>Quantos registros serão processados (em Texto); vem antes dos avisos de andamento.</summary>
        public event EventHandler<NotificarEventArgsCripto> OnNotificaMaxBytesCripto;

        #region Geração

        /// <summary>
        /// Grava o arquivo do tipo TipoExportacao: o RB1 em caminhoPadrao (sem REP escolhido ou REP
        /// que não é Inner Ponto 4) e o RB2 em caminhoEspecial (sem REP escolhido ou Inner Ponto 4).
        /// Falso se falhou (o erro é avisado).
        /// </summary>
        public bool GerarDados(string caminhoPadrao, string caminhoEspecial)
        {
            try
            {
                // Exactly one of the two branches runs for a nonzero id; 0 runs both. E.g.
                // TerminalId 34 writes only caminhoEspecial with key CPF, and TerminalId 10 writes
                // only caminhoPadrao with key PIS.
                bool innerPonto4 = Array.IndexOf(TerminaisInnerPonto4, TerminalId) >= 0;
                if (TerminalId == 0 || !innerPonto4)
                    Gerar(caminhoPadrao, ChavePis);
                if (TerminalId == 0 || innerPonto4)
                    Gerar(caminhoEspecial, ChaveCpf);
                // Success is reported only after every write has finished; an exception while
                // writing the first file skips the second one.
                Notificar(OnNotificarCripto, "Arquivo gerado com sucesso.", NotificarEventArgsCripto.EnumMsgCripto.SUCESSO);
                return true;
            }
            catch (Exception ex)
            {
                Notificar(OnNotificarCripto, "Erro ao gerar o arquivo: " + ex.Message, NotificarEventArgsCripto.EnumMsgCripto.ERRO);
                return false;
            }
        }

        private void Gerar(string caminho, string chave)
        {
            // Biometry is split by module table. caminho must contain a {0} placeholder, which is
            // filled with LFD for the Nitgen table and LC for the Cama table, so two files are
            // written per key. The Sagem table is not exported.
            if (TipoExportacao == TipoBiometria)
            {
                Escrever(string.Format(caminho, "LFD"), chave, RegistrosBiometria(TemplateBio.TabelaNitgen, chave));
                Escrever(string.Format(caminho, "LC"), chave, RegistrosBiometria(TemplateBio.TabelaCama, chave));
                return;
            }

            List<string[]> registros = new List<string[]>();
            if (TipoExportacao == TipoEmpregador)
            {
                Entidade.Empregador e = Objempregador;
                // This field order is the contract with EmpregadorDosRegistros: CNPJ flag, CNPJ,
                // CPF, CEI, razão social, local, description.
                registros.Add(new[] { e.isCnpj ? "1" : "0", e.Cnpj, e.Cpf, e.Cei, e.RazaoSocial, e.Local, e.EmpregadorDesc });
            }
            else if (TipoExportacao == TipoEmpregados)
            {
                foreach (Entidade.Empregado e in new Empregado().PesquisarListaEmpregadosPorEmpregador(Objempregador.EmpregadorId))
                {
                    // CPF-keyed files leave out employees with an empty CPF; PIS-keyed files keep
                    // all of them.
                    if (chave == ChaveCpf && e.Cpf == "")
                        continue;
                    // Eleven fields, read back by index 0 to 10 in ImportarEmpregados. The card
                    // numbers go out through ToString and come back through ulong.Parse, so a
                    // non-numeric value would fail the import.
                    registros.Add(new[] { e.Pis, e.Cpf, e.Nome, e.NomeExibicao, e.Cartao.ToString(), e.CartaoBarras.ToString(),
                                          e.CartaoProx.ToString(), e.Teclado.ToString(), e.Senha, e.VerificaBiometria ? "1" : "0",
                                          e.DuplaVerificacao ? "1" : "0" });
                }
            }
            else if (TipoExportacao == TipoConfiguracoes)
            {
                // A single record is written, and ImportarConfiguracoes reads only registros[0].
                // Local is field 0; if it is empty, RecuperarTipoArquivoConfiguracoes classifies
                // the file as type 9.
                Entidade.RepBase r = new RepBase().PesquisarRepPorID(RepId);
                registros.Add(new[] { r.Local, r.SenhaRelogio, r.SenhaComunic, r.SenhaBio, r.FormatoCartaoId.ToString(),
                                      r.FormatoCartaoProxId.ToString(), r.GMTRepA });
            }
            else
            {
                throw new ArgumentException("Tipo de exportação desconhecido: " + TipoExportacao);
            }
            Escrever(caminho, chave, registros);
        }

        /// <summary>
        /// Joins templates to employees by EmpregadoId through a dictionary built once, instead of
        /// looking up the employee again for each template.
        /// </summary>
        private List<string[]> RegistrosBiometria(string tabela, string chave)
        {
            Dictionary<int, Entidade.Empregado> empregados = new Dictionary<int, Entidade.Empregado>();
            foreach (Entidade.Empregado e in new Empregado().PesquisarListaEmpregadosPorEmpregador(Objempregador.EmpregadorId))
                empregados[e.EmpregadoId] = e;

            List<string[]> registros = new List<string[]>();
            foreach (Entidade.TemplatesBio t in TemplateBio.PesquisarDoEmpregador(tabela, Objempregador.EmpregadorId))
            {
                Entidade.Empregado e;
                // A template whose employee is not in the employer's list leaves e null. Under the
                // PIS key it is still exported, with empty PIS and CPF; under the CPF key it is
                // dropped.
                empregados.TryGetValue(t.EmpregadoID, out e);
                if (chave == ChaveCpf && (e == null || e.Cpf == ""))
                    continue;
                // Layout: biometric id, PIS, CPF, template type, password, two template strings.
                // ImportarBiometria reads c[1] and c[2] to find the owner and c[3] to choose the
                // table.
                registros.Add(new[] { t.IdBiometrico.ToString(), e == null ? "" : e.Pis, e == null ? "" : e.Cpf,
                                      t.TipoTemplate.ToString(), t.Senha, t.Template1, t.Template2 });
            }
            return registros;
        }

        private void Escrever(string caminho, string chave, List<string[]> registros)
        {
            // The total is sent before any progress event, then each record reports its 1-based
            // position; e.g. three records give "3", then "1", "2" and "3". Biometry sends this
            // sequence twice, once per module file.
            Notificar(OnNotificaMaxBytesCripto, registros.Count.ToString(), NotificarEventArgsCripto.EnumMsgCripto.PROCESSANDO);
            // false overwrites an existing file, and UTF8Encoding(false) writes no byte-order
            // mark.
            using (StreamWriter escritor = new StreamWriter(caminho, false, new UTF8Encoding(false)))
            {
                // E.g. an employee file keyed by CPF starts with "RB|2|CPF|" followed by the
                // serial number; a null NumeroSerie becomes empty.
                escritor.WriteLine(string.Join("|", "RB", TipoExportacao.ToString(), chave, NumeroSerie ?? ""));
                for (int i = 0; i < registros.Count; i++)
                {
                    // Fields are joined exactly as they are, and Ler splits on tabs and line
                    // breaks, so no field may contain either one.
                    escritor.WriteLine(string.Join(Separador.ToString(), registros[i]));
                    Notificar(OnNotificarBytesProcessadosCripto, (i + 1).ToString(), NotificarEventArgsCripto.EnumMsgCripto.PROCESSANDO);
                }
            }
        }

        #endregion

        #region Importação

        /// <summary>
        /// 3 para o arquivo de configurações com o local do REP, 9 para o sem local (que precisa
        /// do arquivo do empregador), 0 para outro arquivo.
        /// </summary>
        public int RecuperarTipoArquivoConfiguracoes(string caminho)
        {
            string tipo, chave;
            List<string[]> registros = Ler(caminho, out tipo, out chave);
            // Any file other than type 3, or a type-3 file with no records, gives 0.
            if (tipo != TipoConfiguracoes.ToString() || registros.Count == 0)
                return 0;
            // An empty local field marks the variant without a local; for that variant the import
            // takes LocalRep.
            return registros[0][0] == "" ? TipoConfiguracoesSemLocal : TipoConfiguracoes;
        }

        /// <summary>O empregador do arquivo de empregador; null se o arquivo é de outro tipo.</summary>
        public Entidade.Empregador RecuperarRB1Empregador(string caminho)
        {
            string tipo, chave;
            List<string[]> registros = Ler(caminho, out tipo, out chave);
            return tipo != TipoEmpregador.ToString() ? null : EmpregadorDosRegistros(registros);
        }

        /// <summary>O empregador do primeiro registro lido; null sem registro.</summary>
        private static Entidade.Empregador EmpregadorDosRegistros(List<string[]> registros)
        {
            if (registros.Count == 0)
                return null;
            string[] c = registros[0];
            // Reads the fields by the indexes Gerar writes for type 1; a record with fewer than
            // seven fields throws.
            return new Entidade.Empregador { isCnpj = c[0] == "1", Cnpj = c[1], Cpf = c[2], Cei = c[3], RazaoSocial = c[4], Local = c[5], EmpregadorDesc = c[6] };
        }

        /// <summary>
        /// Importa o arquivo pelo tipo gravado nele: o empregador (incluído, ou alterado se já há um
        /// com o mesmo documento e CEI), os empregados e as digitais no Objempregador (achados pela
        /// chave do arquivo, PIS ou CPF) ou as configurações no REP RepId (com LocalRep quando o
        /// arquivo não tem local). O resultado é avisado.
        /// </summary>
        public void ImportarDados(string caminho, int tipoArquivoConfiguracoes)
        {
            try
            {
                string tipo, chave;
                List<string[]> registros = Ler(caminho, out tipo, out chave);
                // The total counts the non-blank lines after the header, so a file with a header
                // only reports "0".
                Notificar(OnNotificaMaxBytesCripto, registros.Count.ToString(), NotificarEventArgsCripto.EnumMsgCripto.PROCESSANDO);

                int importados = 0;
                // Dispatch uses the header type, and TipoExportacao is ignored on import. Type 9
                // is never in a header; that case reaches the import only through
                // tipoArquivoConfiguracoes.
                switch (tipo)
                {
                    case "1":
                        importados = ImportarEmpregador(EmpregadorDosRegistros(registros));
                        break;
                    case "2":
                        importados = ImportarEmpregados(registros, chave);
                        break;
                    case "3":
                        // Only the first record is used. A type-3 file with no records throws
                        // here, and the catch reports the error.
                        importados = ImportarConfiguracoes(registros[0], tipoArquivoConfiguracoes);
                        break;
                    case "4":
                        importados = ImportarBiometria(registros, chave);
                        break;
                    default:
                        throw new InvalidDataException("Arquivo de cadastro desconhecido.");
                }
                // The number shown is what the chosen importer returned; for the employer file
                // that is the return value of AtualizarEmpregador or InserirEmpregador, not a
                // record count.
                Notificar(OnNotificarCripto, importados + " registro(s) importado(s).", NotificarEventArgsCripto.EnumMsgCripto.SUCESSO);
            }
            catch (Exception ex)
            {
                Notificar(OnNotificarCripto, "Erro ao importar o arquivo: " + ex.Message, NotificarEventArgsCripto.EnumMsgCripto.ERRO);
            }
        }

        /// <summary>
        /// An employer matches when the CNPJ flag, the document of that kind and the CEI are all
        /// equal. E.g. a CNPJ file matches a stored CNPJ employer with the same CNPJ and CEI, and
        /// the CPF is not compared. On a match only razão social and local are copied, and the
        /// stored description is kept.
        /// </summary>
        private static int ImportarEmpregador(Entidade.Empregador lido)
        {
            Empregador dominio = new Empregador();
            foreach (Entidade.Empregador gravado in dominio.PesquisarEmpregadores())
            {
                bool mesmoDocumento = lido.isCnpj ? gravado.Cnpj == lido.Cnpj : gravado.Cpf == lido.Cpf;
                if (gravado.isCnpj == lido.isCnpj && mesmoDocumento && gravado.Cei == lido.Cei)
                {
                    gravado.RazaoSocial = lido.RazaoSocial;
                    gravado.Local = lido.Local;
                    return dominio.AtualizarEmpregador(gravado);
                }
            }
            // A new employer without a description takes its razão social as the description.
            if (lido.EmpregadorDesc == "")
                lido.EmpregadorDesc = lido.RazaoSocial;
            return dominio.InserirEmpregador(lido);
        }

        private int ImportarEmpregados(List<string[]> registros, string chave)
        {
            Empregado dominio = new Empregado();
            int importados = 0;
            foreach (string[] c in registros)
            {
                Entidade.Empregado lido = new Entidade.Empregado
                {
                    EmpregadorId = Objempregador.EmpregadorId, Pis = c[0], Cpf = c[1], Nome = c[2], NomeExibicao = c[3],
                    Cartao = ulong.Parse(c[4]), CartaoBarras = ulong.Parse(c[5]), CartaoProx = ulong.Parse(c[6]), Teclado = ulong.Parse(c[7]),
                    Senha = c[8], VerificaBiometria = c[9] == "1", DuplaVerificacao = c[10] == "1"
                };
                // A result with EmpregadoId 0 is treated as no match and inserted. That is also
                // what happens when the key field is empty, because Achar then returns a new
                // entity without querying.
                Entidade.Empregado gravado = Achar(dominio, lido, chave);
                if (gravado.EmpregadoId == 0)
                {
                    dominio.InserirEmpregadoPorEmpregador(lido);
                }
                else
                {
                    // The file carries no id, Matricula or PersonId, so these are taken from the
                    // stored employee. Every other field is overwritten by the file.
                    lido.EmpregadoId = gravado.EmpregadoId;
                    lido.Matricula = gravado.Matricula;
                    lido.PersonId = gravado.PersonId;
                    dominio.AtualizarEmpregado(lido);
                }
                // Inserts and updates are counted alike.
                importados++;
                Notificar(OnNotificarBytesProcessadosCripto, importados.ToString(), NotificarEventArgsCripto.EnumMsgCripto.PROCESSANDO);
            }
            return importados;
        }

        private int ImportarConfiguracoes(string[] c, int tipoArquivoConfiguracoes)
        {
            Entidade.RepBase rep = new RepBase().PesquisarRepPorID(RepId);
            if (rep == null || rep.RepId == 0)
                throw new InvalidDataException("Selecione o REP que receberá as configurações.");
            // The file's local is used unless the caller passes type 9 or the field is empty; in
            // those cases LocalRep is used. E.g. an empty field with LocalRep "Matriz" stores
            // "Matriz".
            rep.Local = tipoArquivoConfiguracoes == TipoConfiguracoesSemLocal || c[0] == "" ? LocalRep : c[0];
            rep.SenhaRelogio = c[1];
            rep.SenhaComunic = c[2];
            rep.SenhaBio = c[3];
            // int.Parse throws on a non-numeric format id after the earlier fields were assigned
            // but before anything is saved; ImportarDados reports the error.
            rep.FormatoCartaoId = int.Parse(c[4]);
            rep.FormatoCartaoProxId = int.Parse(c[5]);
            rep.GMTRepA = c[6];
            TipoTerminal terminal = new TipoTerminal();
            // Two separate saves, one for the REP row and one for its configuration; if the second
            // throws, the first is already stored.
            terminal.AtualizarRep(rep);
            terminal.AtualizarConfiguracoesRep(rep);
            Notificar(OnNotificarBytesProcessadosCripto, "1", NotificarEventArgsCripto.EnumMsgCripto.PROCESSANDO);
            return 1;
        }

        private int ImportarBiometria(List<string[]> registros, string chave)
        {
            Empregado dominio = new Empregado();
            int importados = 0;
            foreach (string[] c in registros)
            {
                Entidade.TemplatesBio template = new Entidade.TemplatesBio
                {
                    EmpregadorID = Objempregador.EmpregadorId, IdBiometrico = long.Parse(c[0]), TipoTemplate = int.Parse(c[3]),
                    Senha = c[4], Template1 = c[5], Template2 = c[6]
                };
                // The owner is looked up by the file's key, with PIS in c[1] and CPF in c[2].
                // EmpregadoID is copied from whatever entity Achar returns.
                Entidade.Empregado dono = Achar(dominio, new Entidade.Empregado { EmpregadorId = Objempregador.EmpregadorId, Pis = c[1], Cpf = c[2] }, chave);
                template.EmpregadoID = dono.EmpregadoId;
                // Type 4 goes to the Cama table, type 5 to Sagem and any other value to Nitgen.
                string tabela = template.TipoTemplate == 4 ? TemplateBio.TabelaCama : template.TipoTemplate == 5 ? TemplateBio.TabelaSagem : TemplateBio.TabelaNitgen;
                TemplateBio.InserirTemplatesBIO(new List<Entidade.TemplatesBio> { template }, tabela);
                importados++;
                Notificar(OnNotificarBytesProcessadosCripto, importados.ToString(), NotificarEventArgsCripto.EnumMsgCripto.PROCESSANDO);
            }
            return importados;
        }

        /// <summary>
        /// The CPF key uses PesquisarEmpregadoPorCpf, and any other key uses
        /// PesquisarEmpregadoPorPisComCpf. If the key field is empty, a new entity is returned
        /// without querying.
        /// </summary>
        private static Entidade.Empregado Achar(Empregado dominio, Entidade.Empregado chaveEmpregado, string chave)
        {
            if (chave == ChaveCpf)
                return chaveEmpregado.Cpf == "" ? new Entidade.Empregado() : dominio.PesquisarEmpregadoPorCpf(chaveEmpregado);
            return chaveEmpregado.Pis == "" ? new Entidade.Empregado() : dominio.PesquisarEmpregadoPorPisComCpf(chaveEmpregado);
        }

        private static List<string[]> Ler(string caminho, out string tipo, out string chave)
        {
            string[] linhas = File.ReadAllLines(caminho, Encoding.UTF8);
            // The header must have at least three pipe-separated parts, the first being "RB"; the
            // fourth part, the serial number, is never read. An empty file fails this check.
            string[] cabecalho = linhas.Length > 0 ? linhas[0].Split('|') : new string[0];
            if (cabecalho.Length < 3 || cabecalho[0] != "RB")
                throw new InvalidDataException("O arquivo não é um arquivo de cadastro.");
            tipo = cabecalho[1];
            chave = cabecalho[2];
            List<string[]> registros = new List<string[]>();
            // Blank lines are skipped, so a trailing empty line adds no record.
            for (int i = 1; i < linhas.Length; i++)
            {
                if (linhas[i] != "")
                    registros.Add(linhas[i].Split(Separador));
            }
            return registros;
        }

        #endregion

        private void Notificar(EventHandler<NotificarEventArgsCripto> evento, string texto, NotificarEventArgsCripto.EnumMsgCripto status)
        {
            // An event with no subscribers is null, so it is checked before being raised.
            if (evento != null)
                evento(this, new NotificarEventArgsCripto(texto, status));
        }
    }
}
