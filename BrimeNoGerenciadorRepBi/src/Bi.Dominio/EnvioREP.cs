using System;
using System.Collections.Generic;
using System.Data;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Da;
using BrimeNo.GerenciadorRep.Ferramentas;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// A fila de pedidos entre a tela e o serviço (tabela EnvioREP) e as digitais que acompanham
    /// os pedidos de digitais (tabela EnvioTemplatesRep). A tela insere o pedido e acompanha o
    /// retorno; o serviço atende o pedido mais antigo de cada REP e o marca enviado, com a
    /// mensagem de erro (vazia quando deu certo). Id guarda o ID achado pela última pesquisa.
    /// </summary>
    public class EnvioREP
    {
        private const string Colunas = "ID, Rep, EmpregadorID, TipoRegistro, Enviado, Erro, AcaoTemplate, ChamadaClient, RepClient, " +
                                       "Cpf_responsavel, ModeloTemplate, ModeloFim, Chave_publica_rep_plus";

        public int Id { get; set; }

        #region Pedidos (tela)

        /// <summary>Insere o pedido; ent.ID recebe o ID novo. Devolve as linhas inseridas.</summary>
        public int InserirEnvioREP(EnvioRep ent)
        {
            object id = BancoDados.Escalar(
                "INSERT INTO EnvioREP (Rep, EmpregadorID, TipoRegistro, Enviado, Erro, AcaoTemplate, ChamadaClient, RepClient, Cpf_responsavel, ModeloTemplate, ModeloFim, Chave_publica_rep_plus) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11) RETURNING ID",
                ent.Rep, ent.empregadorID, ent.TipoRegistro, ent.Enviado, ent.Erro ?? "", ent.AcaoTemplate ?? "", ent.ChamadaClient, ent.RepClient,
                ent.Cpf_responsavel ?? "", ent.ModeloTemplate, ent.ModeloFim, ent.Chave_publica_rep_plus ?? "");
            ent.ID = Convert.ToInt32(id);
            Id = ent.ID;
            return 1;
        }

        /// <summary>O pedido do REP e do tipo (e da ação, nas digitais) como está agora; ID 0 quando não existe mais.</summary>
        public EnvioRep PesquisarRetornoEnvioREP(EnvioRep ent)
        {
            if (ent.TipoRegistro == 4)
                return Primeiro("WHERE Rep = @p0 AND TipoRegistro = 4 AND AcaoTemplate = @p1 ORDER BY ID DESC", ent.Rep, ent.AcaoTemplate ?? "");
            return Primeiro("WHERE Rep = @p0 AND TipoRegistro = @p1 ORDER BY ID DESC", ent.Rep, ent.TipoRegistro);
        }

        /// <summary>Marca como cancelados os pedidos não atendidos do REP e do tipo; o serviço os descarta.</summary>
        public int CancelarEnvioREP(EnvioRep ent)
        {
            return BancoDados.Executar("UPDATE EnvioREP SET Cancelado = @p0 WHERE Rep = @p1 AND TipoRegistro = @p2 AND Enviado = @p3",
                true, ent.Rep, ent.TipoRegistro, false);
        }

        #endregion

        #region Pesquisas

        /// <summary>O pedido não atendido mais antigo do REP (não cancelado); ID 0 quando não há.</summary>
        public EnvioRep PesquisarEnvioREPPorRepNaoEnviados(int repId)
        {
            return Primeiro("WHERE Rep = @p0 AND Enviado = @p1 AND Cancelado = @p1 ORDER BY ID", repId, false);
        }

        /// <summary>O pedido do tipo em atendimento no REP (o não atendido mais antigo, senão o último).</summary>
        public EnvioRep PesquisarEnvioREPPorRegistro(int repId, int tipoRegistro)
        {
            EnvioRep pendente = Primeiro("WHERE Rep = @p0 AND TipoRegistro = @p1 AND Enviado = @p2 ORDER BY ID", repId, tipoRegistro, false);
            if (pendente.ID != 0)
                return pendente;
            return Primeiro("WHERE Rep = @p0 AND TipoRegistro = @p1 ORDER BY ID DESC", repId, tipoRegistro);
        }

        /// <summary>O pedido de digitais da ação ("A", "I", "E", "R") em atendimento no REP.</summary>
        public EnvioRep PesquisarEnvioREPPorRegistroTemplate(int repId, string acaoTemplate)
        {
            EnvioRep pendente = Primeiro("WHERE Rep = @p0 AND TipoRegistro = 4 AND AcaoTemplate = @p1 AND Enviado = @p2 ORDER BY ID", repId, acaoTemplate ?? "", false);
            if (pendente.ID != 0)
                return pendente;
            return Primeiro("WHERE Rep = @p0 AND TipoRegistro = 4 AND AcaoTemplate = @p1 ORDER BY ID DESC", repId, acaoTemplate ?? "");
        }

        /// <summary>O último pedido do REP; ID 0 quando não há.</summary>
        public EnvioRep PesquisarEnvioREPPorRep(int repId)
        {
            return Primeiro("WHERE Rep = @p0 ORDER BY ID DESC", repId);
        }

        /// <summary>Pedidos cancelados pela tela que o serviço ainda não descartou.</summary>
        public List<EnvioRep> PesquisarCancelarEnvioREP(int repId)
        {
            return Lista("WHERE Rep = @p0 AND Cancelado = @p1 AND Enviado = @p2 ORDER BY ID", repId, true, false);
        }

        public List<EnvioRep> PesquisarEnvioREPGeral()
        {
            return Lista("ORDER BY ID");
        }

        public List<EnvioRep> PesquisarEnvioREPNaoEnviados()
        {
            return Lista("WHERE Enviado = @p0 ORDER BY ID", false);
        }

        #endregion

        #region Atualizações

        /// <summary>
        /// Grava o atendimento do pedido ent.ID: Enviado, Erro e, quando vem preenchida, a chave
        /// pública do Rep Plus.
        /// </summary>
        public int AtualizarEnvioREP(EnvioRep ent)
        {
            string chave = ent.Chave_publica_rep_plus ?? "";
            if (chave.Length > 0)
                return BancoDados.Executar("UPDATE EnvioREP SET Enviado = @p0, Erro = @p1, Chave_publica_rep_plus = @p2 WHERE ID = @p3",
                    ent.Enviado, ent.Erro ?? "", chave, ent.ID);
            return BancoDados.Executar("UPDATE EnvioREP SET Enviado = @p0, Erro = @p1 WHERE ID = @p2", ent.Enviado, ent.Erro ?? "", ent.ID);
        }

        /// <summary>Grava nos pedidos do REP o modelo da placa biométrica lido do equipamento.</summary>
        public int AtualizarEnvioREPModeloFim(EnvioRep ent)
        {
            return BancoDados.Executar("UPDATE EnvioREP SET ModeloFim = @p0 WHERE Rep = @p1", ent.ModeloFim, ent.Rep);
        }

        /// <summary>Grava nos pedidos do REP o modelo de template (tipo da placa FIM) lido do equipamento.</summary>
        public int AtualizarEnvioREPModeloTemplate(EnvioRep ent)
        {
            return BancoDados.Executar("UPDATE EnvioREP SET ModeloTemplate = @p0 WHERE Rep = @p1", ent.ModeloTemplate, ent.Rep);
        }

        #endregion

        #region Exclusões

        /// <summary>Exclui os pedidos do REP e do tipo (e da ação, nas digitais).</summary>
        public int ExcluirEnvioREP(EnvioRep ent)
        {
            if (ent.TipoRegistro == 4 && !string.IsNullOrEmpty(ent.AcaoTemplate))
                return BancoDados.Executar("DELETE FROM EnvioREP WHERE Rep = @p0 AND TipoRegistro = 4 AND AcaoTemplate = @p1", ent.Rep, ent.AcaoTemplate);
            return BancoDados.Executar("DELETE FROM EnvioREP WHERE Rep = @p0 AND TipoRegistro = @p1", ent.Rep, ent.TipoRegistro);
        }

        public int ExcluirEnvioREPPorREP(int repId)
        {
            return BancoDados.Executar("DELETE FROM EnvioREP WHERE Rep = @p0", repId);
        }

        public int ExcluirEnvioREPEnviados()
        {
            return BancoDados.Executar("DELETE FROM EnvioREP WHERE Enviado = @p0", true);
        }

        #endregion

        #region Digitais dos pedidos

        /// <summary>Guarda uma digital do REP (recuperada) ou a enviar, na ação dada.</summary>
        public int InserirTemplatesREPAtualizado(EnvioTemplatesRep ent)
        {
            return BancoDados.Executar(
                "INSERT INTO EnvioTemplatesRep (Rep, EmpregadorID, EmpregadoID, TemplatesId, Cartao, Nome, Senha, Template1, Template2, Acao, Status) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10)",
                ent.Rep, ent.empregadorID, ent.empregadoID, ent.TemplatesId, ent.Cartao, ent.Nome ?? "", ent.Senha ?? "",
                ent.Template1 ?? "", ent.Template2 ?? "", ent.Acao ?? "", ent.Status);
        }

        /// <summary>Digitais da ação no REP (todas as placas), com os dados do empregado.</summary>
        public SortableBindingList<UsuarioBio> PesquisarEnvioTemplatesREPPorRep(int repId, string acao)
        {
            return Usuarios("t.Rep = @p0 AND t.Acao = @p1", repId, acao ?? "");
        }

        /// <summary>Digitais da ação no Rep Plus com placa padrão.</summary>
        public SortableBindingList<UsuarioBio> PesquisarEnvioTemplatesREPPorRepPlus(int repId, string acao)
        {
            return Usuarios("t.Rep = @p0 AND t.Acao = @p1 AND t.TipoTemplate = @p2", repId, acao ?? "", 0);
        }

        /// <summary>Digitais da ação no Rep Plus com placa Cama.</summary>
        public SortableBindingList<UsuarioBio> PesquisarEnvioTemplatesCamaREPPorRepPlus(int repId, string acao)
        {
            return Usuarios("t.Rep = @p0 AND t.Acao = @p1 AND t.TipoTemplate = @p2", repId, acao ?? "", 1);
        }

        /// <summary>Digitais da ação no Rep Plus com placa Sagem.</summary>
        public SortableBindingList<UsuarioBio> PesquisarEnvioTemplatesSagemREPPorRepPlus(int repId, string acao)
        {
            return Usuarios("t.Rep = @p0 AND t.Acao = @p1 AND t.TipoTemplate = @p2", repId, acao ?? "", 2);
        }

        /// <summary>Exclui as digitais da ação do pedido (ent.AcaoTemplate) no REP.</summary>
        public int ExcluirTemplatesEnviados(EnvioRep ent)
        {
            return BancoDados.Executar("DELETE FROM EnvioTemplatesRep WHERE Rep = @p0 AND Acao = @p1", ent.Rep, ent.AcaoTemplate ?? "");
        }

        /// <summary>Exclui as digitais da ação de um empregado no REP.</summary>
        public int ExcluirTemplatesEnviadosAcao(EnvioTemplatesRep ent)
        {
            return BancoDados.Executar("DELETE FROM EnvioTemplatesRep WHERE Rep = @p0 AND Acao = @p1 AND EmpregadoID = @p2", ent.Rep, ent.Acao ?? "", ent.empregadoID);
        }

        /// <summary>Exclui todas as digitais guardadas do REP para o empregador.</summary>
        public int ExcluirTemplatesREP(EnvioTemplatesRep ent)
        {
            return BancoDados.Executar("DELETE FROM EnvioTemplatesRep WHERE Rep = @p0 AND EmpregadorID = @p1", ent.Rep, ent.empregadorID);
        }

        /// <summary>Esvazia as digitais dos pedidos (início e fim do serviço).</summary>
        public int ExcluirTemplatesEnvioREP()
        {
            return BancoDados.Executar("DELETE FROM EnvioTemplatesRep");
        }

        private static SortableBindingList<UsuarioBio> Usuarios(string filtro, params object[] valores)
        {
            DataTable tabela = BancoDados.Consultar(
                "SELECT t.EnvioTemplatesRepId, t.EmpregadorID, t.EmpregadoID, t.TemplatesId, t.Cartao, t.Nome, t.Senha, t.Template1, t.Template2, t.TipoTemplate, t.Status, " +
                "e.Pis, e.Cpf, e.Nome AS NomeEmpregado FROM EnvioTemplatesRep t LEFT JOIN Empregado e ON e.EmpregadoId = t.EmpregadoID " +
                "WHERE " + filtro + " ORDER BY t.EnvioTemplatesRepId", valores);
            SortableBindingList<UsuarioBio> usuarios = new SortableBindingList<UsuarioBio>();
            foreach (DataRow linha in tabela.Rows)
            {
                UsuarioBio usuario = new UsuarioBio();
                usuario.Id = Convert.ToInt32(linha["TemplatesId"]);
                usuario.EmpregadoId = Convert.ToInt32(linha["EmpregadoID"]);
                usuario.EmpregadorID = Convert.ToInt32(linha["EmpregadorID"]);
                usuario.IdBiometria = Convert.ToInt64(linha["Cartao"]);
                usuario.Nome = linha["NomeEmpregado"] is DBNull ? Convert.ToString(linha["Nome"]) : Convert.ToString(linha["NomeEmpregado"]);
                usuario.Pis = Convert.ToString(linha["Pis"]);
                usuario.Cpf = Convert.ToString(linha["Cpf"]);
                usuario.Senha = Convert.ToString(linha["Senha"]);
                usuario.Template1 = Convert.ToString(linha["Template1"]);
                usuario.Template2 = Convert.ToString(linha["Template2"]);
                usuario.TipoTemplate = Convert.ToInt32(linha["TipoTemplate"]);
                usuario.Selecionado = Convert.ToInt32(linha["Status"]) == 1;
                usuarios.Add(usuario);
            }
            return usuarios;
        }

        #endregion

        private EnvioRep Primeiro(string filtro, params object[] valores)
        {
            List<EnvioRep> lista = Lista(filtro, valores);
            EnvioRep ent = lista.Count > 0 ? lista[0] : new EnvioRep();
            Id = ent.ID;
            return ent;
        }

        private static List<EnvioRep> Lista(string filtro, params object[] valores)
        {
            List<EnvioRep> lista = new List<EnvioRep>();
            foreach (DataRow linha in BancoDados.Consultar("SELECT " + Colunas + " FROM EnvioREP " + filtro, valores).Rows)
            {
                EnvioRep ent = new EnvioRep();
                ent.ID = Convert.ToInt32(linha["ID"]);
                ent.Rep = Convert.ToInt32(linha["Rep"]);
                ent.empregadorID = Convert.ToInt32(linha["EmpregadorID"]);
                ent.TipoRegistro = Convert.ToInt32(linha["TipoRegistro"]);
                ent.Enviado = Convert.ToBoolean(linha["Enviado"]);
                ent.Erro = Convert.ToString(linha["Erro"]);
                ent.AcaoTemplate = Convert.ToString(linha["AcaoTemplate"]);
                ent.ChamadaClient = Convert.ToBoolean(linha["ChamadaClient"]);
                ent.RepClient = Convert.ToBoolean(linha["RepClient"]);
                ent.Cpf_responsavel = Convert.ToString(linha["Cpf_responsavel"]);
                ent.ModeloTemplate = Convert.ToInt32(linha["ModeloTemplate"]);
                ent.ModeloFim = Convert.ToInt32(linha["ModeloFim"]);
                ent.Chave_publica_rep_plus = Convert.ToString(linha["Chave_publica_rep_plus"]);
                lista.Add(ent);
            }
            return lista;
        }
    }
}
