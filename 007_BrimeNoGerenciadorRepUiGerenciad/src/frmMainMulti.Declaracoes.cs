/*
 * Declares the shared fields, enum and delegate types of the frmMainMulti form, keeping status and
 * collection results in static collections keyed by int so every instance of the form shares them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using RepBase = BrimeNo.GerenciadorRep.Bi.Dominio.RepBase;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmMainMulti : Form
    {
        /// <summary>
        /// Static, so this list outlives any single form instance for the life of the process.
        /// </summary>
        private static List<ResultadoStatusImpressora> lstResult = new List<ResultadoStatusImpressora>();
        private static Dictionary<int, ResultadoColetaAuto> dicStatusColetaAuto = new Dictionary<int, ResultadoColetaAuto>();
        private static Dictionary<int, ResultadoStatusImpressora> dicStatusPapel = new Dictionary<int, ResultadoStatusImpressora>();
        /// <summary>
        /// Kept apart from dicStatusPapel, so RepPlus paper results use their own map despite
        /// sharing the result type.
        /// </summary>
        private static Dictionary<int, ResultadoStatusImpressora> dicStatusPapelRepPlus = new Dictionary<int, ResultadoStatusImpressora>();
        private static Dictionary<int, RepBase> dicRepsDominio = new Dictionary<int, RepBase>();

        /// <summary>
        /// Numbering starts at 1, so this enum's default value 0 matches no named member.
        /// </summary>
        private enum AssociadoEmpregador
        {
            empregados = 1,
            rep = 2,
            arquivo = 3,
            grupoRep = 4,
            grupoRepXempregado = 5
        }

        private delegate void AtualizaBotaoPapel(Button e, String v);
        private delegate void AtualizaDemonstracao(Boolean v);
        private delegate int BuscaEmpregadorSelecionado();

        /// <summary>
        /// Public, unlike the delegates above, so code outside the class can use these types.
        /// </summary>
        public delegate void UpdateGridColetaCallback(List<ResultadoColetaAuto> e);
        public delegate void UpdateGridImpressorasCallback(List<ResultadoStatusImpressora> e);
        public delegate void UpdateAtualizarBotaoStatusPapelCallback();
        public delegate void AtualizaGridCallback();
        public delegate void AtualizaGridRepCallback();
        public delegate void AtualizaComboEmpregadorCallback();
    }
}
