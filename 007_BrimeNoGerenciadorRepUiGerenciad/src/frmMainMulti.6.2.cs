/*
 * Declares part of the main form: a static map from an int key to RepComunicacao, a set of
 * callback delegate types, and an enum of filter kinds tied to the employer. The delegates carry
 * no parameter, a list of coleta results, a list of printer statuses, or employee-save
 * notification args.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin;
using BrimeNo.Framework.Core;
using BrimeNo.Framework.Comunicacao;
using BrimeNo.GerenciadorRep.Ferramentas;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.MeldaLix;
using System.Resources;
using BrimeNo.Framework.Controles;
using BrimeNo.GerenciadorRep.Bi.Dominio.MontadorArquivos.Portarias31;
using NITGEN.SDK.NBioBSP;
using BrimeNo.Framework.Controles.FlatTabControl;
using System.Net.Sockets;
using BrimeNo.Framework.Seguranca;
using System.Data.SqlClient;
using System.Management;
using BrimeNo.GerenciadorRep.Bi.Dominio.MontadorArquivos.Port373;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmMainMulti : Form
    {
        /// <summary>
        /// Static, so every instance of frmMainMulti in the process shares this one dictionary and
        /// its entries.
        /// </summary>
        private static Dictionary<int, RepComunicacao> dicRepComunicacao = new Dictionary<int, RepComunicacao>();

        #region Delegates

        /// <summary>
        /// The first three callbacks take no arguments. The ones below carry coleta results,
        /// printer statuses or employee-save notification args to the method they wrap.
        /// </summary>
        public delegate void AtualizaComboEmpregadorCallback();
        public delegate void AtualizaGridCallback();
        public delegate void AtualizaGridRepCallback();
        public delegate void UpdateGridColetaCallback(List<ResultadoColetaAuto> e);
        public delegate void UpdateGridImpressorasCallback(List<ResultadoStatusImpressora> e);
        public delegate void AtualizaLabelAtualizacaoCallback(OnNotificaGravacaoEmpregadosEventArgs e);

        #endregion

        // Filtro empregador
        private enum AssociadoEmpregador { empregados = 1, rep, arquivo, grupoRep, grupoRepXempregado };
    }
}
