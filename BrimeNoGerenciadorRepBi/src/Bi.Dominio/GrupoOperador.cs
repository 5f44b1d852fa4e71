using System;
using System.Collections.Generic;
using System.Data;
using BrimeNo.GerenciadorRep.Da;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>Grupos de operadores (administradores, operadores, consulta).</summary>
    public class GrupoOperador
    {
        /// <summary>Os grupos pela ordem do id (a tela descreve os privilégios por essa ordem).</summary>
        public List<Entidade.GrupoOperador> PesquisarGrupoOperador(CommandType tipoComando)
        {
            List<Entidade.GrupoOperador> lista = new List<Entidade.GrupoOperador>();
            foreach (DataRow linha in BancoDados.Consultar("SELECT GrupoOperadorId, Nome FROM GrupoOperador ORDER BY GrupoOperadorId").Rows)
            {
                Entidade.GrupoOperador grupo = new Entidade.GrupoOperador();
                grupo.GrupoOperadorId = Convert.ToInt32(linha["GrupoOperadorId"]);
                grupo.Nome = Convert.ToString(linha["Nome"]);
                lista.Add(grupo);
            }
            return lista;
        }
    }
}
