using System;

namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Dados de um REP cadastrado: identificação, conexão, senhas, servidor (REP cliente), nuvem,
    /// formatos de cartão e sincronização com o driver Senior. Os textos começam vazios.
    /// </summary>
    public partial class RepBase
    {
        public RepBase()
        {
        }

        public int RepId { get; set; }
        public int EmpregadorId { get; set; }
        public int grupoId { get; set; }
        /// <summary>Id da tabela TipoTerminal (modelo do equipamento).</summary>
        public int TerminalId { get; set; }
        /// <summary>Descrição do modelo (TipoTerminal.Descricao), preenchida na leitura.</summary>
        public string Modelo { get; set; } = string.Empty;
        public string Desc { get; set; } = string.Empty;
        public string Local { get; set; } = string.Empty;
        public string NomeRep { get; set; } = string.Empty;
        public int Numero { get; set; }

        public string Ip { get; set; } = string.Empty;
        public int Porta { get; set; }
        public string Host { get; set; } = string.Empty;
        public string DNS { get; set; } = string.Empty;
        /// <summary>0 legado (só IP), 1 por IP, 2 por host.</summary>
        public int TipoConexao { get; set; }
        public int TipoConexaoDNS { get; set; }
        public string Gateway { get; set; } = string.Empty;
        public string mascaraRede { get; set; } = string.Empty;

        public string ChaveComunicacao { get; set; } = string.Empty;
        public string SenhaRelogio { get; set; } = string.Empty;
        public string SenhaComunic { get; set; } = string.Empty;
        public string SenhaBio { get; set; } = string.Empty;
        public string Serial { get; set; } = string.Empty;
        public string VersaoFWCompleto { get; set; } = string.Empty;

        /// <summary>REP cliente: o equipamento é quem abre a conexão com o servidor.</summary>
        public bool repClient { get; set; }
        public string ipServidor { get; set; } = string.Empty;
        public int portaServidor { get; set; }
        public bool portaVariavel { get; set; }
        public string nomeServidor { get; set; } = string.Empty;
        public int intervaloConexao { get; set; }
        public int tempoEspera { get; set; }

        public bool habilitaNuvem { get; set; }
        public int portaNuvem { get; set; }
        public int intervaloNuvem { get; set; }

        public int FormatoCartaoId { get; set; }
        public int FormatoCartaoProxId { get; set; }
        /// <summary>Fuso do REP-A em horas com sinal (ex.: "-03"); vazio = -0300.</summary>
        public string GMTRepA { get; set; } = string.Empty;

        public int ConfiguracaoId { get; set; }
        /// <summary>CPF de quem configurou o leitor; vazio quando ainda não configurado.</summary>
        public string ConfiguracaoLeitorCpf { get; set; } = string.Empty;
        public DateTime ConfiguracaoLeitorDataHora { get; set; }

        public bool Sincronizado { get; set; }
        public int RepIdSenior { get; set; }
        public int RepIdLeitoraSenior { get; set; }
        public int EmpregadorIdSenior { get; set; }

        /// <summary>
        /// Texto mostrado nas listas de seleção de REP.
        /// </summary>
        public override string ToString()
        {
            return Desc;
        }
    }
}
