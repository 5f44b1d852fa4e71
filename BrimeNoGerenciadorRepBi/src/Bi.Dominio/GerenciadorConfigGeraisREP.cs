using System;
using System.Collections.Generic;
using System.Globalization;
using BrimeNo.Rep;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Envia ao REP clássico as configurações gerais (número, local, modelo, formatos de cartão com a
    /// máscara e os dígitos do formato de barras gravados na configuração do REP, duas
    /// digitais, Wiegand decimal, validação de PIS) e o horário de verão da configuração do REP; ao
    /// terminar, marca o REP como sincronizado com o cadastro.
    /// </summary>
    public class GerenciadorConfigGeraisREP : TarefaAbstrata
    {
        public GerenciadorConfigGeraisREP()
        {
        }

        public GerenciadorConfigGeraisREP(RepBase rep) : base(rep)
        {
        }

        public static GerenciadorConfigGeraisREP getInstance(RepBase rep)
        {
            return Instancia(rep, () => new GerenciadorConfigGeraisREP(rep));
        }

        protected override void Processar()
        {
            Entidade.RepBase cadastro = DadosDoRep.Cadastro(RepId);
            Entidade.ConfiguracoesGerais gerais = new ConfiguracoesGerais().PesquisarConfigGerais();
            Dictionary<string, string> valores = new Dictionary<string, string>();
            valores["numero"] = cadastro.Numero.ToString(CultureInfo.InvariantCulture);
            valores["local"] = cadastro.Local;
            valores["tipoTerminal"] = cadastro.TerminalId.ToString(CultureInfo.InvariantCulture);
            valores["formatoCartao"] = cadastro.FormatoCartaoId.ToString(CultureInfo.InvariantCulture);
            valores["formatoCartaoProx"] = cadastro.FormatoCartaoProxId.ToString(CultureInfo.InvariantCulture);
            Entidade.FormatoCartao formato = FormatoCartao.PesquisarLstFormatosCartao(cadastro.FormatoCartaoId, cadastro.ConfiguracaoId);
            valores["mascaraCartao"] = formato.formatoCartao;
            valores["digitosCartao"] = formato.numDigitosFixos.ToString(CultureInfo.InvariantCulture);
            valores["duasDigitais"] = gerais.DuasDigitais ? "1" : "0";
            valores["formatoWiegandDec"] = gerais.FormatoWiegandDec ? "1" : "0";
            valores["validaPis"] = gerais.ValidaPis ? "1" : "0";
            DateTime inicio, fim;
            HorarioVerao(cadastro.ConfiguracaoId, out inicio, out fim);

            ClienteRep cliente = Conectar();
            NotificarProgresso("Enviando configurações gerais...");
            bool mudou = EnviarSeMudou(cliente, SecaoConfiguracao.Gerais, valores);
            mudou |= EnviarHorarioVerao(cliente, inicio, fim);

            Entidade.TipoTerminal terminal = new Entidade.TipoTerminal();
            terminal.RepId = RepId;
            terminal.Sincronizado = true;
            new TipoTerminal().AtualizarSincronizado(terminal);
            Concluir(mudou ? "Enviado com sucesso." : "Sem alterações para enviar.");
        }

        /// <summary>O horário de verão da configuração; sem horário definido (ano até 1900), 01/01/1900 nas duas datas.</summary>
        internal static void HorarioVerao(int configuracaoId, out DateTime inicio, out DateTime fim)
        {
            Entidade.Relogio relogio = new Relogio().PesquisarHorVerao(configuracaoId);
            bool definido = relogio != null && relogio.InicioHorVerao.Year > 1900 && relogio.FimHorVerao.Year > 1900;
            inicio = definido ? relogio.InicioHorVerao : new DateTime(1900, 1, 1);
            fim = definido ? relogio.FimHorVerao : new DateTime(1900, 1, 1);
        }

        /// <summary>Grava o horário de verão no REP se difere do gravado; true quando gravou.</summary>
        internal static bool EnviarHorarioVerao(ClienteRep cliente, DateTime inicio, DateTime fim)
        {
            DateTime gravadoInicio, gravadoFim;
            cliente.LerHorarioVerao(out gravadoInicio, out gravadoFim);
            if (gravadoInicio == inicio && gravadoFim == fim)
                return false;
            cliente.EnviarHorarioVerao(inicio, fim);
            return true;
        }
    }
}
