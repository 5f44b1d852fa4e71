using System;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Aviso da geração ou importação dos arquivos de cadastro (CriptoBI): o texto para o usuário
    /// com o seu estado, ou, nos avisos de andamento, a quantidade (total ou já processada) em Texto.
    /// </summary>
    public class NotificarEventArgsCripto : EventArgs
    {
        public enum EnumMsgCripto
        {
            PROCESSANDO,
            SUCESSO,
            ERRO
        }

        public NotificarEventArgsCripto(string texto, EnumMsgCripto status)
        {
            Texto = texto;
            Status = (int)status;
        }

        public string Texto { get; private set; }
        public int Status { get; private set; }
    }
}
