/*
 * Connects the database entities to the types the time clock receives. Cadastro and
 * EmpregadorDoRep load a REP's record and its employer, and throw InvalidOperationException when
 * the lookup finds nothing. The two ParaRelogio overloads build the EmpregadorRep and EmpregadoRep
 * sent to the device. MesmoEmpregado matches an employee on the device against a PIS or CPF, and
 * ParaRegistros turns records read from the device into RegistroAFD rows. Document numbers sent or
 * compared here pass through Digitos, so punctuation never reaches the device or the comparisons.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using BrimeNo.Rep;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// O que os gerenciadores leem do banco para um REP (cadastro, empregador, empregados) e a
    /// conversão para os dados que o relógio recebe (ClienteRep).
    /// </summary>
    internal static class DadosDoRep
    {
        public static Entidade.RepBase Cadastro(int repId)
        {
            Entidade.RepBase rep = new RepBase().PesquisarRepPorID(repId);
            // A null result and an entity with RepId 0 both mean not found, so callers never
            // receive an empty REP.
            if (rep == null || rep.RepId == 0)
                throw new InvalidOperationException("REP " + repId + " não cadastrado.");
            return rep;
        }

        public static Entidade.Empregador EmpregadorDoRep(int repId)
        {
            Entidade.Empregador empregador = new Empregador().PesquisarEmpregadorDeUmREP(repId);
            // Same not-found rule as Cadastro, with EmpregadorId 0 meaning the REP has no
            // employer.
            if (empregador == null || empregador.EmpregadorId == 0)
                throw new InvalidOperationException("O REP " + repId + " não tem empregador cadastrado.");
            return empregador;
        }

        public static EmpregadorRep ParaRelogio(Entidade.Empregador empregador)
        {
            EmpregadorRep dados = new EmpregadorRep();
            // Type 1 sends the CNPJ and type 2 the CPF. The isCnpj flag picks both the type and
            // the document that becomes Identificador, so the two always agree.
            dados.TipoIdentificador = empregador.isCnpj ? 1 : 2;
            dados.Identificador = Digitos(empregador.isCnpj ? empregador.Cnpj : empregador.Cpf);
            dados.Cei = Digitos(empregador.Cei);
            dados.RazaoSocial = empregador.RazaoSocial;
            dados.Local = empregador.Local;
            return dados;
        }

        /// <summary>O empregado como o relógio o guarda; cartões não zerados, na ordem barras, proximidade, cartão, teclado.</summary>
        public static EmpregadoRep ParaRelogio(Entidade.Empregado empregado, bool verificaBiometria)
        {
            EmpregadoRep dados = new EmpregadoRep();
            dados.Pis = Digitos(empregado.Pis);
            dados.Cpf = Digitos(empregado.Cpf);
            dados.Nome = string.IsNullOrEmpty(empregado.NomeExibicao) ? empregado.Nome : empregado.NomeExibicao;
            // The order of this array sets the order in Cartoes. Zero means no card, and a number
            // used in two slots is added once: CartaoBarras 123, CartaoProx 123, Cartao 0 and
            // Teclado 456 give "123", "456".
            foreach (ulong cartao in new[] { empregado.CartaoBarras, empregado.CartaoProx, empregado.Cartao, empregado.Teclado })
            {
                string numero = cartao.ToString(CultureInfo.InvariantCulture);
                if (cartao != 0 && !dados.Cartoes.Contains(numero))
                    dados.Cartoes.Add(numero);
            }
            dados.Senha = empregado.Senha;
            // The biometric check is on only when the caller allows it and the employee has it
            // set.
            dados.VerificaBiometria = verificaBiometria && empregado.VerificaBiometria;
            return dados;
        }

        /// <summary>O mesmo empregado (PIS ou CPF iguais, sem os zeros à esquerda).</summary>
        public static bool MesmoEmpregado(EmpregadoRep noRelogio, string pis, string cpf)
        {
            // Leading zeros are dropped, so "012.345" and "12345" compare equal. PIS and CPF are
            // also compared crosswise. A value that is empty after trimming (null, "" or "000")
            // never matches.
            string p = Digitos(pis).TrimStart('0');
            string c = Digitos(cpf).TrimStart('0');
            string rp = Digitos(noRelogio.Pis).TrimStart('0');
            string rc = Digitos(noRelogio.Cpf).TrimStart('0');
            return (p.Length > 0 && (p == rp || p == rc)) || (c.Length > 0 && (c == rc || c == rp));
        }

        public static string Digitos(string texto)
        {
            StringBuilder digitos = new StringBuilder();
            // Null is read as empty and gives "". char.IsDigit also accepts Unicode decimal digits
            // other than 0-9.
            foreach (char c in texto ?? string.Empty)
            {
                if (char.IsDigit(c))
                    digitos.Append(c);
            }
            return digitos.ToString();
        }

        /// <summary>Os registros do relógio como registros de AFD do banco, com o CPF do responsável dado.</summary>
        public static List<Entidade.RegistroAFD> ParaRegistros(IEnumerable<RegistroRep> lidos, string cpfResponsavel)
        {
            List<Entidade.RegistroAFD> registros = new List<Entidade.RegistroAFD>();
            foreach (RegistroRep lido in lidos)
            {
                Entidade.RegistroAFD registro = new Entidade.RegistroAFD();
                registro.NSR = lido.Nsr;
                registro.tipoRegistro = lido.Tipo;
                registro.dadosRegistro = lido.Linha;
                // Every record gets the same digits-only CPF. Records keep the order they were
                // read in, and an empty input gives an empty list.
                registro.CPFResponsavel = Digitos(cpfResponsavel);
                registros.Add(registro);
            }
            return registros;
        }
    }
}
