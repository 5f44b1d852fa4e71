using System.Collections.Generic;
using System.Globalization;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Envia ao Rep Plus os formatos de cartão de barras e de proximidade do cadastro, com a máscara e os
    /// dígitos fixos que a configuração do REP guarda para eles. Termina com
    /// "Enviado com sucesso." ou, quando o REP já tinha esses formatos, "Sem alterações para enviar.".
    /// </summary>
    public class GerenciadorConfigFormatoCartaoREPRepPlus : TarefaAbstrata
    {
        public GerenciadorConfigFormatoCartaoREPRepPlus(RepBase rep) : base(rep)
        {
        }

        public static GerenciadorConfigFormatoCartaoREPRepPlus getInstance(RepBase rep)
        {
            return Instancia(rep, () => new GerenciadorConfigFormatoCartaoREPRepPlus(rep));
        }

        protected override void Processar()
        {
            Entidade.RepBase cadastro = DadosDoRep.Cadastro(RepId);
            Dictionary<string, string> formatos = new Dictionary<string, string>();
            formatos["barras"] = cadastro.FormatoCartaoId.ToString(CultureInfo.InvariantCulture);
            formatos["proximidade"] = cadastro.FormatoCartaoProxId.ToString(CultureInfo.InvariantCulture);
            Entidade.FormatoCartao barras = FormatoCartao.PesquisarLstFormatosCartaoBarrasRepPlus(cadastro.FormatoCartaoId, cadastro.ConfiguracaoId);
            Entidade.FormatoCartao proximidade = FormatoCartao.PesquisarLstFormatosCartaoProxRepPlus(cadastro.FormatoCartaoProxId, cadastro.ConfiguracaoId);
            formatos["mascaraBarras"] = barras.formatoCartao;
            formatos["digitosBarras"] = barras.numDigitosFixos.ToString(CultureInfo.InvariantCulture);
            formatos["mascaraProximidade"] = proximidade.formatoCartao;
            formatos["digitosProximidade"] = proximidade.numDigitosFixos.ToString(CultureInfo.InvariantCulture);
            BrimeNo.Rep.ClienteRep cliente = Conectar();
            NotificarProgresso("Enviando formato de cartões...");
            Concluir(EnviarSeMudou(cliente, BrimeNo.Rep.SecaoConfiguracao.FormatoCartao, formatos) ? "Enviado com sucesso." : "Sem alterações para enviar.");
        }
    }
}
