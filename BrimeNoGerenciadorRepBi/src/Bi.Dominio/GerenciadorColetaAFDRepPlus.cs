using System;
using System.Collections.Generic;
using System.Globalization;
using BrimeNo.Rep;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Coleta do AFD do Rep Plus. Cada lote lido é entregue também por onNotificarColetados. Na
    /// coleta para o arquivo do REP-A (getInstance(rep, true)) nada é gravado no banco: a leitura
    /// começa na posição de memória PosMem671 ("000 000 000 000" = início; é a posição do registro,
    /// o NSR menos 1, em 12 dígitos em grupos de 3) e os lotes só vão para quem os recebe.
    /// </summary>
    public class GerenciadorColetaAFDRepPlus : GerenciadorColetaAFD
    {
        public GerenciadorColetaAFDRepPlus(RepBase rep, bool coletaRepA) : base(rep)
        {
            ColetaRepA = coletaRepA;
            PosMem671 = PosicaoMemoria(1);
        }

        public bool ColetaRepA { get; set; }

        public string PosMem671 { get; set; }

        public event EventHandler<NotificarRegistrosColetadosEventArgs> onNotificarColetados;

        public new static GerenciadorColetaAFDRepPlus getInstance(RepBase rep)
        {
            return getInstance(rep, false);
        }

        public static GerenciadorColetaAFDRepPlus getInstance(RepBase rep, bool coletaRepA)
        {
            GerenciadorColetaAFDRepPlus gerenciador = Instancia(rep, () => new GerenciadorColetaAFDRepPlus(rep, coletaRepA));
            gerenciador.ColetaRepA = coletaRepA;
            return gerenciador;
        }

        protected override void Processar()
        {
            if (!ColetaRepA)
            {
                base.Processar();
                return;
            }
            ClienteRep cliente = Conectar();
            AvisarInicioColeta(0);
            int total = Coletar(cliente, NsrDaPosicao(PosMem671), null);
            Concluir(total + " registro(s) lido(s) do REP.");
        }

        protected override void Tratar(List<Entidade.RegistroAFD> registros, Entidade.RepAFD repAFD, Da.RegistroAFD gravacao)
        {
            if (!ColetaRepA)
                base.Tratar(registros, repAFD, gravacao);
            Disparar(onNotificarColetados, new NotificarRegistrosColetadosEventArgs(RepId, registros));
        }

        /// <summary>A posição de memória do registro do NSR: NSR - 1 em 12 dígitos, em grupos de 3.</summary>
        internal static string PosicaoMemoria(int nsr)
        {
            string digitos = Math.Max(0, nsr - 1).ToString(CultureInfo.InvariantCulture).PadLeft(12, '0');
            return digitos.Substring(0, 3) + " " + digitos.Substring(3, 3) + " " + digitos.Substring(6, 3) + " " + digitos.Substring(9, 3);
        }

        /// <summary>O NSR do registro na posição de memória.</summary>
        internal static int NsrDaPosicao(string posicao)
        {
            long valor;
            string digitos = DadosDoRep.Digitos(posicao);
            return long.TryParse(digitos.Length == 0 ? "0" : digitos, NumberStyles.None, CultureInfo.InvariantCulture, out valor) ? (int)valor + 1 : 1;
        }
    }
}
