using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ferramentas;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.FormsEnhanced;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    /// <summary>
    /// Comunicação com os REPs do empregador: lista os REPs recebidos da tela principal para
    /// marcar e abre, para cada REP marcado, a tela da comunicação pedida (coleta, envio de
    /// configurações, relógio, horário de verão, fuso horário, alterações do REP Plus,
    /// configurações de rede e digitais). Com um só REP marcado a tela do REP abre para o
    /// usuário; com vários, cada tela roda sozinha (MultiRep) e fecha ao terminar. As telas de
    /// envio de configurações rodam sempre sozinhas: a barra de progresso delas cobre o botão
    /// Enviar, e o leiaute só de empregados do REP Plus é o do modo MultiRep.
    /// </summary>
    public partial class frmComunicRep : Form
    {
        private Mensagem _mensagem;
        private string _cpfOperador;
        private TipoComunicacao _tipoComunicacao;

        public frmComunicRep()
        {
            InitializeComponent();

            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                this.Icon = null;
            }
        }

        /// <summary>
        /// Abre a tela com os REPs da lista (os do empregador ou grupo escolhido na tela
        /// principal). Alterações de empregados e fuso horário só listam os REPs da família REP
        /// Plus; digitais, só os biométricos.
        /// </summary>
        public void ShowDialog(string cpfOperador, TipoComunicacao tipoComunicacao, frmMainMulti frmMain,
                               int empregadorId, string razaoSocial, SortableBindingList<Bi.Entidade.RepBase> listaRep)
        {
            _mensagem = new Mensagem();
            _cpfOperador = cpfOperador;
            _tipoComunicacao = tipoComunicacao;
            lblTxtRazaoSocial.Text = razaoSocial;
            this.Text = TituloComunicacao(tipoComunicacao);

            lvwRep.Items.Clear();
            if (listaRep != null)
            {
                foreach (Bi.Entidade.RepBase repEnt in listaRep)
                {
                    if ((tipoComunicacao == TipoComunicacao.ConfiguracoesEmpregadosAlteracoes || tipoComunicacao == TipoComunicacao.FusoHorario)
                        && !UIValidacoes.isRepFamiliaPlus(repEnt.TerminalId))
                    {
                        continue;
                    }
                    if (tipoComunicacao == TipoComunicacao.Biometrica && !RepBiometrico(repEnt.RepId))
                    {
                        continue;
                    }
                    ListViewItem item = new ListViewItem(repEnt.Desc);
                    item.SubItems.Add(repEnt.Local);
                    item.SubItems.Add(repEnt.TipoConexao == (int)TipoConexaoIpHost.HOST ? repEnt.Host : repEnt.Ip);
                    item.Tag = repEnt;
                    lvwRep.Items.Add(item);
                }
            }
            // Com um único REP ele já vem marcado.
            if (lvwRep.Items.Count == 1)
            {
                lvwRep.Items[0].Checked = true;
            }

            if (frmMain != null)
                base.ShowDialog(frmMain);
            else
                base.ShowDialog();
        }

        private static string TituloComunicacao(TipoComunicacao tipoComunicacao)
        {
            switch (tipoComunicacao)
            {
                case TipoComunicacao.Relogio: return Resources.msgTiPO_COMUNIC_RELOGIO;
                case TipoComunicacao.Coleta: return Resources.msgTiPO_COMUNIC_COLETA;
                case TipoComunicacao.ColetaAFD: return Resources.msgTiPO_COMUNIC_COLETA_AFD;
                case TipoComunicacao.Configuracoes: return Resources.msgTiPO_COMUNIC_CONFIG;
                case TipoComunicacao.Biometrica: return Resources.msgTiPO_COMUNIC_BIOMETRIA;
                case TipoComunicacao.ConfigRepClient: return Resources.msgTiPO_COMUNIC_REP_CLIENT;
                case TipoComunicacao.HorarioVerao: return Resources.msgTiPO_COMUNIC_HORARIO_VERAO;
                case TipoComunicacao.FusoHorario: return Resources.msgTiPO_COMUNIC_FUSO_HORARIO;
                default: return Resources.msgTiPO_COMUNIC_ALTERACOES_EMPREGADOS;
            }
        }

        /// <summary>
        /// O modelo do REP tem leitor biométrico (digitais só para esses).
        /// </summary>
        private static bool RepBiometrico(int repId)
        {
            Bi.Dominio.RepBase rep = new Bi.Dominio.RepBase();
            rep.PesquisarRepPorID(repId);
            return rep.TecnologiaBio;
        }

        private void frmComunicRep_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this);
        }

        private void chkTodos_CheckedChanged(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lvwRep.Items)
            {
                item.Checked = chkTodos.Checked;
            }
        }

        private void btnEvento_Click(object sender, EventArgs e)
        {
            List<Bi.Entidade.RepBase> selecionados = new List<Bi.Entidade.RepBase>();
            foreach (ListViewItem item in lvwRep.Items)
            {
                if (item.Checked)
                    selecionados.Add((Bi.Entidade.RepBase)item.Tag);
            }

            if (selecionados.Count == 0)
            {
                SetarMensagem(this.Text, Resources.msgSELECIONAR_REP, TipoMensagem.Aviso, null);
                new frmMensagem().ShowDialog(_mensagem, this);
                return;
            }

            // O envio do empregador e dos empregados grava no REP o CPF do responsável; sem
            // operador logado ele é pedido aqui.
            string cpfResponsavel = _cpfOperador;
            if ((_tipoComunicacao == TipoComunicacao.Configuracoes || _tipoComunicacao == TipoComunicacao.ConfiguracoesEmpregadosAlteracoes)
                && string.IsNullOrEmpty(cpfResponsavel))
            {
                frmCPFResponsavel frmCpf = new frmCPFResponsavel();
                frmCpf.ShowDialog(this);
                cpfResponsavel = frmCpf.Cpf;
                if (string.IsNullOrEmpty(cpfResponsavel))
                    return;
            }

            bool multiRep = selecionados.Count > 1;
            foreach (Bi.Entidade.RepBase repEnt in selecionados)
            {
                Bi.Dominio.RepBase rep = CriarRepDominio(repEnt);
                rep.CpfResponsavel = cpfResponsavel;
                Comunicar(rep, multiRep);
            }
        }

        /// <summary>
        /// Monta o REP de comunicação como a tela principal monta os seus (dados do cadastro, o
        /// empregador do REP e a descrição com o endereço).
        /// </summary>
        internal static Bi.Dominio.RepBase CriarRepDominio(Bi.Entidade.RepBase repEntidade)
        {
            Bi.Dominio.RepBase repDominio = new Bi.Dominio.RepBase(
                repEntidade.Ip,
                repEntidade.Porta,
                repEntidade.Numero,
                (ushort)repEntidade.TerminalId,
                repEntidade.ChaveComunicacao,
                new Bi.Dominio.Empregador { EmpregadorId = repEntidade.EmpregadorId },
                repEntidade.Local,
                repEntidade.Desc + " - " + (repEntidade.TipoConexao == (int)TipoConexaoIpHost.HOST ? repEntidade.Host : repEntidade.Ip),
                repEntidade.SenhaRelogio,
                repEntidade.SenhaComunic,
                repEntidade.SenhaBio,
                repEntidade.Host,
                repEntidade.TipoConexao,
                repEntidade.nomeServidor,
                repEntidade.DNS,
                repEntidade.TipoConexaoDNS,
                repEntidade.NomeRep);
            repDominio.RepId = repEntidade.RepId;
            repDominio.Sincronizado = repEntidade.Sincronizado;
            repDominio.PesquisarRepPorID(repEntidade.RepId);
            repDominio.Desc = repEntidade.Desc + " - " + (repEntidade.TipoConexao == (int)TipoConexaoIpHost.HOST ? repEntidade.Host : repEntidade.Ip);
            return repDominio;
        }

        /// <summary>
        /// Abre a tela de comunicação do tipo pedido para um REP. Em multiRep as telas que sabem
        /// rodar sozinhas começam sem o botão e fecham ao terminar.
        /// </summary>
        private void Comunicar(Bi.Dominio.RepBase rep, bool multiRep)
        {
            switch (_tipoComunicacao)
            {
                case TipoComunicacao.Relogio:
                    {
                        frmRelogio frm = new frmRelogio();
                        frm.MultiRep = multiRep;
                        frm.ShowDialog(rep, false, multiRep);
                        break;
                    }
                case TipoComunicacao.HorarioVerao:
                    {
                        // Um REP só: o horário de verão dele é revisto e gravado antes do envio.
                        if (!multiRep && new frmHorarioVerao().ShowDialog(rep) != DialogResult.OK)
                            break;
                        frmRelogio frm = new frmRelogio();
                        frm.MultiRep = multiRep;
                        frm.ShowDialog(rep, true, multiRep);
                        break;
                    }
                case TipoComunicacao.FusoHorario:
                    new FrmEnvioFusoHorario().ShowDialog(rep);
                    break;
                case TipoComunicacao.Coleta:
                    {
                        frmColetar frm = new frmColetar();
                        frm.MultiRep = multiRep;
                        frm.ShowDialog(rep);
                        break;
                    }
                case TipoComunicacao.ColetaAFD:
                    new frmColetarAFD().ShowDialog(rep);
                    break;
                case TipoComunicacao.Configuracoes:
                    if (UIValidacoes.isRepFamiliaPlus(rep.TipoTerminalId))
                    {
                        frmEnviarRepPlus frm = new frmEnviarRepPlus();
                        frm.MultiRep = true;
                        frm.ShowDialog(rep, multiRep);
                    }
                    else
                    {
                        frmEnviar frm = new frmEnviar();
                        frm.MultiRep = true;
                        frm.ShowDialog(rep, multiRep);
                    }
                    break;
                case TipoComunicacao.ConfiguracoesEmpregadosAlteracoes:
                    {
                        frmEnviarRepPlus frm = new frmEnviarRepPlus();
                        frm.MultiRep = true;
                        frm.ShowDialog(rep, multiRep, true);
                        break;
                    }
                case TipoComunicacao.ConfigRepClient:
                    new frmConfigRepClient().ShowDialog(rep);
                    break;
                case TipoComunicacao.Biometrica:
                    new frmManutencaoTemplates().ShowDialog(rep);
                    break;
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmComunicRep_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }

        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }
    }
}
