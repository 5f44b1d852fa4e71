using System.Collections.Generic;

namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Resultado da importação do arquivo de empregados: situação, quantidades e, no erro, a
    /// linha e o campo com problema (LinhaRepetida é a linha anterior com o mesmo dado).
    /// </summary>
    public class RespostaImportacao
    {
        public TipoResposta Status { get; set; }
        public int NumeroEmpregadosImportados { get; set; }
        public int NumeroEmpregadosAlterados { get; set; }
        public int NumeroEmpregadosExcluidos { get; set; }
        public int LinhaComErro { get; set; }
        public TipoCampoLinha CampoComErro { get; set; }
        public int LinhaRepetida { get; set; }
        public List<string> LstCpfInvalidos { get; set; } = new List<string>();
        public List<string> LstPisInvalidos { get; set; } = new List<string>();
    }
}
