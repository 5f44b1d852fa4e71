using System;
using BrimeNo.GerenciadorRep.Da;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    public static class ServicoBI
    {
        /// <summary>Data e hora do banco, o relógio com que o serviço grava o sinal de vida.</summary>
        public static DateTime PesquisarDataSistema()
        {
            return BancoDados.DataHoraServidor();
        }
    }
}
