using System.Collections.Generic;
using System.Globalization;
using BrimeNo.Rep;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Identificação do REP no endereço do cadastro: lê o modelo gravado nas configurações gerais do
    /// REP (LinhaProduto, o TipoTerminal; 0 quando não foi identificado) e a versão do firmware.
    /// </summary>
    public class GerenciadorConfigComunicacao : TarefaAbstrata
    {
        public GerenciadorConfigComunicacao(RepBase rep) : base(rep)
        {
        }

        public int LinhaProduto { get; private set; }

        protected override void Processar()
        {
            LinhaProduto = 0;
            ClienteRep cliente = Conectar();
            InfoRep info = cliente.LerInfo();
            _rep.VersaoFWCompleto = info.VersaoFirmware;
            _rep.Serial = info.Serial;
            string tipo;
            int linha;
            Dictionary<string, string> gerais = cliente.LerConfiguracoes(SecaoConfiguracao.Gerais);
            if (gerais.TryGetValue("tipoTerminal", out tipo) && int.TryParse(tipo, NumberStyles.None, CultureInfo.InvariantCulture, out linha))
                LinhaProduto = linha;
            Concluir(LinhaProduto == 0 ? "Equipamento não identificado." : "Equipamento identificado (firmware " + info.VersaoFirmware + ").");
        }
    }
}
