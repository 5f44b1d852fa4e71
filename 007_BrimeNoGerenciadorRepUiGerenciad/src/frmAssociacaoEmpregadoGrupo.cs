/*
 * Lets the user pick one of an employer's REP groups and tick which of that employer's employees
 * belong to it. Load fills the checklist with employees and the combo with groups, then selects
 * the first group. That fires SelectedIndexChanged, which reads the group's current member ids
 * into _empregadosDoGrupo and ticks the matching items. Saving writes the ticked ids, then
 * GerarPendencias compares them with _empregadosDoGrupo to queue inclusion or exclusion records
 * for each REP of the group. Only after that does the new list become the baseline.
 * ShowDialog(int) must be used, because it sets the employer id and the message object before the
 * base dialog runs Load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    /// <summary>
    /// Empregado × grupo de REPs: para o grupo escolhido, marca os empregados do empregador que
    /// fazem parte dele. Ao gravar, cada empregado que entrou no grupo fica pendente de inclusão
    /// nos REPs do grupo, e cada um que saiu, de exclusão.
    /// </summary>
    public partial class frmAssociacaoEmpregadoGrupo : Form
    {
        /// <summary>
        /// Set only by ShowDialog(int). It stays 0 if the form is opened through the inherited
        /// ShowDialog().
        /// </summary>
        private int _empregadorId;
        /// <summary>
        /// Member ids of the selected group, as last read or saved. GerarPendencias diffs the
        /// ticked items against this list.
        /// </summary>
        private List<int> _empregadosDoGrupo = new List<int>();
        /// <summary>
        /// Shared by every message dialog of the form. It must exist before SetarMensagem runs.
        /// </summary>
        private Mensagem _mensagem;

        public frmAssociacaoEmpregadoGrupo()
        {
            InitializeComponent();

            // When the registry flag EQUIPAMENTO_BRIMENO is false, the form shows no icon.
            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                Icon = null;
            }
        }

        /// <returns>OK quando alguma associação foi gravada.</returns>
        public DialogResult ShowDialog(int empregadorId)
        {
            // Both fields are assigned before base.ShowDialog, because Load reads _empregadorId as
            // soon as the dialog opens.
            _empregadorId = empregadorId;
            _mensagem = new Mensagem();
            base.ShowDialog();
            // OK only if a save set it. Otherwise it is whatever closing the form left.
            return DialogResult;
        }

        private void frmAssociacaoEmpregadoGrupo_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this);
            try
            {
                // Employees are added before groups because selecting a group at the end of Load
                // ticks items in this list, which must already be filled.
                foreach (Empregado empregado in new Bi.Dominio.Empregado().PesquisarEmpregadosPorEmpregador(_empregadorId))
                {
                    clbEmpregados.Items.Add(new ItemEmpregado(empregado));
                }
                foreach (GrupoRep grupo in Bi.Dominio.GrupoRepBI.PesquisarGrupoPorEmpregador(_empregadorId))
                {
                    cboGrupo.Items.Add(grupo);
                }
                // With no groups, nothing is selected and the checklist stays unticked. btnGravar
                // then shows a warning instead of saving.
                if (cboGrupo.Items.Count > 0)
                {
                    cboGrupo.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                if (frmMensagem.TratarErro(this, ex, Resources.errCONSULTAR))
                    throw;
            }
        }

        /// <summary>
        /// Marca os empregados que já fazem parte do grupo escolhido.
        /// </summary>
        private void cboGrupo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs only on a selection change, so an item is selected and the cast applies.
                GrupoRep grupo = (GrupoRep)cboGrupo.SelectedItem;
                _empregadosDoGrupo = Bi.Dominio.GrupoRepXempregadoBI.PesquisarEmpregadosDoGrupo(grupo.grupoID);
                for (int i = 0; i < clbEmpregados.Items.Count; i++)
                {
                    ItemEmpregado item = (ItemEmpregado)clbEmpregados.Items[i];
                    // If the group's members are {5, 9}, the item for id 9 is ticked and the item
                    // for id 7 is cleared. Switching groups discards any unsaved ticks.
                    clbEmpregados.SetItemChecked(i, _empregadosDoGrupo.Contains(item.Empregado.EmpregadoId));
                }
            }
            catch (Exception ex)
            {
                if (frmMensagem.TratarErro(this, ex, Resources.errCONSULTAR))
                    throw;
            }
        }

        private void btnMarcarTodos_Click(object sender, EventArgs e)
        {
            MarcarTodos(true);
        }

        private void btnDesmarcarTodos_Click(object sender, EventArgs e)
        {
            MarcarTodos(false);
        }

        /// <summary>
        /// Changes only the ticks. Nothing is stored until Gravar.
        /// </summary>
        private void MarcarTodos(bool marcado)
        {
            for (int i = 0; i < clbEmpregados.Items.Count; i++)
            {
                clbEmpregados.SetItemChecked(i, marcado);
            }
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            // The "as" cast gives null when the combo has no selection, which happens when there
            // are no groups.
            GrupoRep grupo = cboGrupo.SelectedItem as GrupoRep;
            if (grupo == null)
            {
                SetarMensagem(Text, Resources.msgCADASTRAR_PELOS_MENOS_UM_GRUPO_REP, TipoMensagem.Aviso, null);
                new frmMensagem().ShowDialog(_mensagem, this);
                return;
            }

            try
            {
                List<int> marcados = new List<int>();
                foreach (ItemEmpregado item in clbEmpregados.CheckedItems)
                {
                    marcados.Add(item.Empregado.EmpregadoId);
                }
                // If GerarPendencias throws after this call, the association is already written
                // and _empregadosDoGrupo keeps the old list.
                Bi.Dominio.GrupoRepXempregadoBI.GravarEmpregadosDoGrupo(grupo.grupoID, marcados);
                GerarPendencias(grupo, marcados);
                // Must come after GerarPendencias, which needs the old list to find changes. The
                // new list then becomes the baseline, so a second save only diffs against this
                // one.
                _empregadosDoGrupo = marcados;

                // On a modal form, setting DialogResult also ends the dialog once this handler
                // returns, after the success message is closed.
                DialogResult = DialogResult.OK;
                SetarMensagem(Text, Resources.msgAVISO_ASSOCIACOES_GRAVADAS_SUCESSO, TipoMensagem.Concluido, null);
                new frmMensagem().ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                if (frmMensagem.TratarErro(this, ex, Resources.msgAVISO_ASSOCIACOES_ERRO))
                    throw;
            }
        }

        /// <summary>
        /// Pendências para os REPs do grupo: inclusão de quem entrou, exclusão de quem saiu. O REP
        /// recebe o empregado pelo PIS (ou pelo CPF, nos REPs que trabalham com CPF).
        /// </summary>
        private void GerarPendencias(GrupoRep grupo, List<int> marcados)
        {
            Bi.Dominio.StatusAtualizacao statusDom = new Bi.Dominio.StatusAtualizacao();
            // Fetches every REP of the employer and keeps only those whose grupoId matches the
            // saved group.
            foreach (RepBase rep in new Bi.Dominio.RepBase().PesquisarRepsPorEmpregador(_empregadorId))
            {
                if (rep.grupoId != grupo.grupoID)
                {
                    continue;
                }

                // Walks all items, not only the ticked ones, because removals show up as unticked
                // employees.
                foreach (ItemEmpregado item in clbEmpregados.Items)
                {
                    Empregado empregado = item.Empregado;
                    // Before {5, 9} and ticked {9, 12}: 12 entered, 5 left, 9 is unchanged and
                    // gets no record.
                    bool entrou = marcados.Contains(empregado.EmpregadoId) && !_empregadosDoGrupo.Contains(empregado.EmpregadoId);
                    bool saiu = !marcados.Contains(empregado.EmpregadoId) && _empregadosDoGrupo.Contains(empregado.EmpregadoId);
                    // The key is the CPF when isInnerPonto4 accepts the REP's TerminalId, and the
                    // PIS otherwise.
                    string chave = UIValidacoes.isInnerPonto4(rep.TerminalId) ? empregado.Cpf : empregado.Pis;
                    // Skips unchanged employees, and also those whose key is null or blank, so
                    // they get no record for this REP.
                    if ((!entrou && !saiu) || (chave ?? "").Trim().Length == 0)
                    {
                        continue;
                    }

                    StatusAtualizacao status = new StatusAtualizacao();
                    status.RepId = rep.RepId;
                    status.EmpregadoId = empregado.EmpregadoId;
                    status.EmpregadorId = _empregadorId;
                    status.Pis = empregado.Pis;
                    status.Cpf = empregado.Cpf;
                    status.Nome = empregado.Nome;
                    status.Status = Resources.msgSTATUS_ATUALIZACAO_PENDENTE;
                    // "I" marks an inclusion (entered), "E" an exclusion (left).
                    status.TipoAtualizacao = entrou ? "I" : "E";
                    statusDom.InserirLogAtualizacao(status);
                }
            }
        }

        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmAssociacaoEmpregadoGrupo_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                HelpClass.MostrarHelp(this);
        }

        /// <summary>Empregado na lista: nome e PIS.</summary>
        private class ItemEmpregado
        {
            public readonly Empregado Empregado;

            public ItemEmpregado(Empregado empregado)
            {
                Empregado = empregado;
            }

            public override string ToString()
            {
                // The list text is the name, two spaces, then the PIS in parentheses.
                return Empregado.Nome + "  (" + Empregado.Pis + ")";
            }
        }
    }
}
