/*
 * ImportaArquivoEmpregados reads the file and then makes three passes. The first pass parses each
 * line with LerEmpregado, puts aside lines with a bad check digit, and compares PIS, CPF and card
 * with earlier lines. The second pass looks up each accepted employee by PIS and checks its CPF
 * and card in the database. Only the third pass inserts or updates and raises the progress event.
 * Every error returns through Erro at once, and any exception is caught and reported with the line
 * being handled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Importa o arquivo completo de empregados de um empregador. Uma linha por empregado, campos
    /// separados pelo separador dado, na ordem
    /// <c>nome;pis;cpf;cartao;nomeExibicao;senha;verificaBiometria</c> (a partir do cpf os campos
    /// podem faltar ou vir vazios; verificaBiometria é 0 ou 1). No formato TopPonto Web cada linha
    /// começa pelo CNPJ ou CPF do empregador, e as linhas de outro empregador são puladas.
    /// O empregado com o mesmo PIS no empregador é alterado; os outros são incluídos. Como no
    /// cadastro, o cartão vazio vira o PIS e vale também para proximidade, barras e teclado.
    /// Nada é gravado se alguma linha tem campo inválido ou dado repetido (no arquivo ou em outro
    /// empregado); linhas com PIS (quando validado) ou CPF de dígito errado são puladas e listadas.
    /// </summary>
    public class ImportaEmpregados
    {
        /// <summary>A cada empregado gravado, com a contagem até ali.</summary>
        public event EventHandler<NotificarProgressBarEventArgs> OnNotificarProgressBar;

        /// <summary>
        /// Keeps the file line number with each parsed employee, so the database pass can report
        /// errors against the original line.
        /// </summary>
        private class LinhaEmpregado
        {
            public int Numero;
            public Entidade.Empregado Empregado;
        }

        public Entidade.RespostaImportacao ImportaArquivoEmpregados(string arquivo, char separador, int empregadorId, bool formatoTopPonto)
        {
            Entidade.RespostaImportacao resposta = new Entidade.RespostaImportacao();
            // Every pass updates linhaAtual, so the catch can report the line that was being
            // handled.
            int linhaAtual = 0;
            try
            {
                // The file is decoded as ISO-8859-1 (Latin-1), one byte per character.
                string[] linhas = File.ReadAllLines(arquivo, Encoding.GetEncoding("iso-8859-1"));
                bool foraDaEmpresa = false;
                bool algumaLinha = false;
                string documentoEmpregador = null;
                List<LinhaEmpregado> lidas = new List<LinhaEmpregado>();
                // Holds one dictionary per unique field, in the order of camposUnicos (PIS, CPF,
                // card). Each dictionary maps a value to the first line that had it.
                Dictionary<string, int>[] vistos = { new Dictionary<string, int>(), new Dictionary<string, int>(), new Dictionary<string, int>() };
                Entidade.TipoCampoLinha[] camposUnicos = { Entidade.TipoCampoLinha.pis, Entidade.TipoCampoLinha.cpf, Entidade.TipoCampoLinha.cartao };

                for (int i = 0; i < linhas.Length; i++)
                {
                    linhaAtual = i + 1;
                    // Blank lines are skipped and do not count toward the empty-file check.
                    if (linhas[i].Trim() == "")
                        continue;
                    algumaLinha = true;

                    List<string> campos = new List<string>(linhas[i].Split(separador));
                    if (formatoTopPonto)
                    {
                        // The employer document is loaded once, on the first non-blank line. It is
                        // reduced to digits, so punctuation in the file's first field does not
                        // prevent a match.
                        if (documentoEmpregador == null)
                        {
                            Entidade.Empregador empregador = new Empregador().PesquisarEmpregadorPorID(empregadorId);
                            documentoEmpregador = DadosDoRep.Digitos(empregador.isCnpj ? empregador.Cnpj : empregador.Cpf);
                        }
                        // A line of another employer is not validated. It sets foraDaEmpresa,
                        // which changes only the final status.
                        if (DadosDoRep.Digitos(campos[0]) != documentoEmpregador)
                        {
                            foraDaEmpresa = true;
                            continue;
                        }
                        // Removing the document shifts the remaining fields, so LerEmpregado sees
                        // the same positions as in the plain format.
                        campos.RemoveAt(0);
                    }

                    Entidade.TipoCampoLinha campoErrado;
                    Entidade.Empregado empregado = LerEmpregado(campos, empregadorId, out campoErrado);
                    // The first invalid field aborts the whole import before anything is written.
                    if (empregado == null)
                        return Erro(resposta, Entidade.TipoResposta.errCampoInvalido, campoErrado, linhaAtual, 0);

                    // A bad check digit does not abort the import. The line is listed and left
                    // out, and its values never enter the duplicate check.
                    if (RegistroPisInvalido(empregado.Pis))
                    {
                        resposta.LstPisInvalidos.Add("Linha " + linhaAtual + ": " + empregado.Pis);
                        continue;
                    }
                    if (empregado.Cpf != "" && !CpfValido(empregado.Cpf))
                    {
                        resposta.LstCpfInvalidos.Add("Linha " + linhaAtual + ": " + empregado.Cpf);
                        continue;
                    }

                    // Empty values are never counted as duplicates, so several lines without a CPF
                    // are accepted.
                    string[] valores = { empregado.Pis, empregado.Cpf, Empregado.Cartao(empregado.Cartao) };
                    for (int c = 0; c < valores.Length; c++)
                    {
                        int anterior;
                        if (valores[c] != "" && vistos[c].TryGetValue(valores[c], out anterior))
                            return Erro(resposta, Entidade.TipoResposta.errDadoRepetido, camposUnicos[c], linhaAtual, anterior);
                        if (valores[c] != "")
                            vistos[c][valores[c]] = linhaAtual;
                    }
                    lidas.Add(new LinhaEmpregado { Numero = linhaAtual, Empregado = empregado });
                }

                // A file of only blank lines is empty. A file whose lines were all skipped, for
                // another employer or a bad check digit, is not empty: it ends with an OK status
                // and nothing written.
                if (!algumaLinha)
                {
                    resposta.Status = Entidade.TipoResposta.errArquivoVazio;
                    return resposta;
                }

                // Com o arquivo todo conferido, os dados repetidos em outro empregado do banco.
                Empregado dominio = new Empregado();
                List<Entidade.Empregado> existentes = new List<Entidade.Empregado>();
                foreach (LinhaEmpregado lida in lidas)
                {
                    linhaAtual = lida.Numero;
                    // An EmpregadoId of 0 from this lookup later marks the line as new. The pass
                    // stops at the first line whose CPF or card check returns more than zero.
                    Entidade.Empregado existente = dominio.PesquisarEmpregadoPorPisComCpf(lida.Empregado);
                    lida.Empregado.EmpregadoId = existente.EmpregadoId;
                    // existentes is filled in the same order as lidas, so index i in the write
                    // pass pairs each line with its stored record.
                    existentes.Add(existente);

                    if (dominio.VerificarSeExisteCpfPorEmpregador(lida.Empregado) > 0)
                        return Erro(resposta, Entidade.TipoResposta.errDadoRepetidoBanco, Entidade.TipoCampoLinha.cpf, linhaAtual, 0);
                    if (dominio.VerificarSeExisteCartaoPorEmpregador(lida.Empregado) > 0)
                        return Erro(resposta, Entidade.TipoResposta.errDadoRepetidoBanco, Entidade.TipoCampoLinha.cartao, linhaAtual, 0);
                }

                // Writing starts only after every line has passed both checks. An exception inside
                // this loop still leaves the earlier lines written.
                for (int i = 0; i < lidas.Count; i++)
                {
                    linhaAtual = lidas[i].Numero;
                    Entidade.Empregado empregado = lidas[i].Empregado;
                    if (empregado.EmpregadoId == 0)
                    {
                        dominio.InserirEmpregadoPorEmpregador(empregado);
                        resposta.NumeroEmpregadosImportados++;
                    }
                    else if (Alterado(existentes[i], empregado))
                    {
                        // Matricula and PersonId, which the file does not carry, are kept from the
                        // stored record. DuplaVerificacao stays on only if it was already on and
                        // the file does not turn biometric verification on.
                        empregado.Matricula = existentes[i].Matricula;
                        empregado.PersonId = existentes[i].PersonId;
                        empregado.DuplaVerificacao = existentes[i].DuplaVerificacao && !empregado.VerificaBiometria;
                        dominio.AtualizarEmpregado(empregado);
                        resposta.NumeroEmpregadosAlterados++;
                    }
                    else
                    {
                        // An unchanged employee is neither counted nor reported to the progress
                        // event.
                        continue;
                    }

                    // The handler is copied to a local first, so it cannot become null between the
                    // check and the call.
                    EventHandler<NotificarProgressBarEventArgs> notificar = OnNotificarProgressBar;
                    if (notificar != null)
                        notificar(this, new NotificarProgressBarEventArgs(resposta.NumeroEmpregadosImportados + resposta.NumeroEmpregadosAlterados));
                }

                // Lines of another employer do not block the import; they only change the status.
                resposta.Status = foraDaEmpresa ? Entidade.TipoResposta.arquivoOk_com_usuarios_fora_da_empresa : Entidade.TipoResposta.arquivoOk;
                return resposta;
            }
            catch (Exception)
            {
                // A file that cannot be read fails here with LinhaComErro 0, because no line has
                // been reached yet.
                resposta.Status = Entidade.TipoResposta.errExcecao;
                resposta.LinhaComErro = linhaAtual;
                return resposta;
            }
        }

        /// <summary>O empregado da linha, ou null com o primeiro campo inválido.</summary>
        private static Entidade.Empregado LerEmpregado(List<string> campos, int empregadorId, out Entidade.TipoCampoLinha campoErrado)
        {
            // campoErrado is set before each field's check, so a null return reports the field
            // that failed.
            campoErrado = Entidade.TipoCampoLinha.nome;
            Entidade.Empregado empregado = new Entidade.Empregado();
            empregado.EmpregadorId = empregadorId;

            string nome;
            Ferramentas.RemoveCaracteresEspeciais(Campo(campos, 0), out nome);
            if (nome == "")
                return null;
            empregado.Nome = nome;

            campoErrado = Entidade.TipoCampoLinha.pis;
            string pis = DadosDoRep.Digitos(Campo(campos, 1));
            // The PIS must have 1 to 12 digits, may contain no characters other than digits, dots
            // and hyphens, and must not be zero. For example, "123.45678-9" passes and is stored
            // as 000123456789.
            if (pis.Length == 0 || pis.Length > 12 || pis.Length != Campo(campos, 1).Replace(".", "").Replace("-", "").Length || long.Parse(pis) == 0)
                return null;
            empregado.Pis = pis.PadLeft(12, '0');

            campoErrado = Entidade.TipoCampoLinha.cpf;
            string cpf = Campo(campos, 2).Replace(".", "").Replace("-", "");
            // The CPF may contain dots and hyphens and has at most 11 digits. All zeros counts as
            // no CPF; any other value is left-padded to 11 digits.
            if (cpf != "" && (cpf.Length > 11 || DadosDoRep.Digitos(cpf) != cpf))
                return null;
            empregado.Cpf = cpf == "" || long.Parse(cpf) == 0 ? "" : cpf.PadLeft(11, '0');

            campoErrado = Entidade.TipoCampoLinha.cartao;
            string cartao = Campo(campos, 3);
            ulong numeroCartao = 0;
            if (cartao != "" && !ulong.TryParse(cartao, out numeroCartao))
                return null;
            // A missing or zero card falls back to the padded PIS read as a number, and that
            // number fills all four card fields. For example, PIS 000123456789 gives card
            // 123456789.
            if (numeroCartao == 0)
                numeroCartao = ulong.Parse(empregado.Pis);
            empregado.Cartao = numeroCartao;
            empregado.CartaoProx = numeroCartao;
            empregado.CartaoBarras = numeroCartao;
            empregado.Teclado = numeroCartao;

            campoErrado = Entidade.TipoCampoLinha.nomeExibicao;
            string nomeExibicao;
            Ferramentas.RemoveCaracteresEspeciais(Campo(campos, 4), out nomeExibicao);
            empregado.NomeExibicao = nomeExibicao;

            campoErrado = Entidade.TipoCampoLinha.senha;
            string senha = Campo(campos, 5);
            // The password is optional. When it is given, it must have at least 4 characters, all
            // digits.
            if (senha != "" && (senha.Length < 4 || DadosDoRep.Digitos(senha) != senha))
                return null;
            empregado.Senha = senha;

            campoErrado = Entidade.TipoCampoLinha.verificaBiometria;
            string verifica = Campo(campos, 6);
            // Only an empty value, 0 or 1 is accepted. An empty value means no biometric
            // verification.
            if (verifica != "" && verifica != "0" && verifica != "1")
                return null;
            empregado.VerificaBiometria = verifica == "1";
            return empregado;
        }

        /// <summary>Com a validação de PIS ligada, o PIS de 11 dígitos tem de ter o dígito verificador certo.</summary>
        private static bool RegistroPisInvalido(string pis)
        {
            // With PIS validation off, no PIS is rejected here.
            if (!Entidade.RegistrySingleton.GetInstance().VALIDA_PIS)
                return false;
            // A PIS whose numeric value needs all 12 digits skips the check. Otherwise the leading
            // pad digit is dropped and the remaining 11 digits go to Ferramentas.ValidaPIS; for
            // example, 012345678901 is checked as 12345678901.
            if (long.Parse(pis).ToString().Length == 12)
                return false;
            return !Ferramentas.ValidaPIS(pis.Substring(1, 11));
        }

        private static bool CpfValido(string cpf)
        {
            // Rejects any length other than 11, and numbers made of one repeated digit.
            if (cpf.Length != 11 || new string(cpf[0], 11) == cpf)
                return false;
            // CPF check digits. Digit 9 weighs the first nine digits from 10 down to 2, and digit
            // 10 weighs the first ten from 11 down to 2. Each check digit is soma*10 mod 11, with
            // 10 becoming 0. For example, a sum of 210 gives 2100 mod 11 = 10, so the digit must
            // be 0.
            for (int digito = 9; digito <= 10; digito++)
            {
                int soma = 0;
                for (int i = 0; i < digito; i++)
                    soma += (cpf[i] - '0') * (digito + 1 - i);
                int resto = soma * 10 % 11;
                if (resto == 10)
                    resto = 0;
                if (resto != cpf[digito] - '0')
                    return false;
            }
            return true;
        }

        private static bool Alterado(Entidade.Empregado gravado, Entidade.Empregado novo)
        {
            // Compares only the fields that the file sets. PIS is the key the record was found by,
            // and EmpregadorId is fixed.
            return gravado.Nome != novo.Nome || gravado.Cpf != novo.Cpf || gravado.Cartao != novo.Cartao ||
                   gravado.CartaoProx != novo.CartaoProx || gravado.CartaoBarras != novo.CartaoBarras || gravado.Teclado != novo.Teclado ||
                   gravado.NomeExibicao != novo.NomeExibicao || gravado.Senha != novo.Senha ||
                   gravado.VerificaBiometria != novo.VerificaBiometria;
        }

        /// <summary>
        /// Fills the error fields and returns the same object, so callers can return it directly.
        /// linhaRepetida is nonzero only for a duplicate found within the file.
        /// </summary>
        private static Entidade.RespostaImportacao Erro(Entidade.RespostaImportacao resposta, Entidade.TipoResposta status,
                                                        Entidade.TipoCampoLinha campo, int linha, int linhaRepetida)
        {
            resposta.Status = status;
            resposta.CampoComErro = campo;
            resposta.LinhaComErro = linha;
            resposta.LinhaRepetida = linhaRepetida;
            return resposta;
        }

        private static string Campo(List<string> campos, int posicao)
        {
            // Missing trailing fields read as empty, which is why the fields after the PIS may be
            // left out.
            return posicao < campos.Count ? campos[posicao].Trim() : "";
        }
    }
}
