/*
 * Runs one fingerprint operation against a REP per call. IniciarProcesso stores the chosen
 * ProcessoTemplates in _processo and hands off to the base run, and Processar dispatches on that
 * stored value to one private routine. Each REP routine connects with Conectar, reads the device's
 * templates or info through ClienteRep, stamps every handled UsuarioBio with a result code and
 * status, reports progress through Avancar and ends with Concluir or Falhar. Recuperar and
 * Importar then pass users to GravarNoBanco, which matches them to the REP employer's employees
 * and writes them through TemplateBio into the table chosen by Placa. A selection preset by
 * CarregarMsgSolicitUsuarioBio or DefinirSolicitados is taken and cleared by the next Processar,
 * whatever operation it runs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ferramentas;
using BrimeNo.Rep;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Tarefa de digitais num REP com módulo biométrico. IniciarProcesso(processo) faz uma operação
    /// de ProcessoTemplates:
    /// recuperar lê as digitais do REP para ListaUsuariosBio e grava no banco as dos empregados do
    /// empregador do REP; exportar envia as digitais dos usuários escolhidos de ListaUsuariosBioNoDb;
    /// excluir e importar tratam os usuários escolhidos de ListaUsuariosBio (importar lê do REP as
    /// digitais deles e as grava no banco); ObterModeloFIM e SolicitarInformacoesBiometricas leem o
    /// módulo (placa FIM, modelo, ocupação); ExcluirBD apaga do banco, sem o REP. O resultado de
    /// cada usuário fica em IdResultado/Status (1 sucesso, 4 já cadastrado, 5 não cadastrado, 22
    /// template inválido). As digitais vão para a tabela da placa: padrão (Nitgen), Cama ou Sagem.
    /// </summary>
    public abstract class TarefasBioAbstract : TarefaAbstrata
    {
        /// <summary>
        /// Starts as recuperar, so a parameterless IniciarProcesso recovers by default. The field
        /// keeps the last operation, so a later parameterless call repeats whatever was run before.
        /// </summary>
        private ProcessoTemplates _processo = ProcessoTemplates.recuperar;
        /// <summary>
        /// Selection fixed ahead of a run. When null, Processar falls back to the Selecionado flags
        /// of the list that the operation reads.
        /// </summary>
        private List<UsuarioBio> _solicitados;

        protected TarefasBioAbstract()
        {
        }

        protected TarefasBioAbstract(RepBase rep) : base(rep)
        {
        }

        /// <summary>
        /// Filled by Recuperar with every user read from the REP, all marked Selecionado. It is the
        /// source of the excluir, importar and ExcluirBD selections when none is preset.
        /// </summary>
        public SortableBindingList<UsuarioBio> ListaUsuariosBio { get; set; }

        /// <summary>
        /// Source of the exportar selection when no list was preset.
        /// </summary>
        public SortableBindingList<UsuarioBio> ListaUsuariosBioNoDb { get; set; }

        /// <summary>Usuários com digitais no módulo (SolicitarInformacoesBiometricas).</summary>
        public int QtdBioModulo { get; set; }

        /// <summary>O REP informou que não tem módulo biométrico.</summary>
        public bool semBio { get; set; }

        /// <summary>
        /// Raised with the module model by LerModulo (recuperar, exportar, importar) and by
        /// SolicitarInformacoes when a module exists.
        /// </summary>
        public event EventHandler<NotificarModeloBIOEventArgs> OnNotificarModeloBIO;

        /// <summary>
        /// Raised only by ObterModeloFIM.
        /// </summary>
        public event EventHandler<NotificarTipoPlacaFIMEventArgs> OnNotificarTipoPlacaFIM;

        /// <summary>Placa biométrica que o gerenciador trata: 0 padrão, 1 Cama, 2 Sagem.</summary>
        protected abstract int Placa { get; }

        public override void IniciarProcesso()
        {
            // Reuses the stored operation, which is recuperar or whatever the last
            // IniciarProcesso(processo) set.
            IniciarProcesso(_processo);
        }

        public void IniciarProcesso(ProcessoTemplates processo)
        {
            // Must be stored before base.IniciarProcesso, because Processar reads _processo rather
            // than taking a parameter.
            _processo = processo;
            base.IniciarProcesso();
        }

        /// <summary>Prepara a leitura das digitais dos usuários escolhidos de ListaUsuariosBio (importar).</summary>
        public void CarregarMsgSolicitUsuarioBio()
        {
            // Snapshot of the ticked users at call time. Ticking or unticking afterwards does not
            // change which users the next run handles.
            _solicitados = Escolhidos(ListaUsuariosBio);
        }

        protected override void Processar()
        {
            // Copies and clears the preset before dispatching, so it applies to one run only and
            // is dropped even if the operation throws.
            ProcessoTemplates processo = _processo;
            List<UsuarioBio> solicitados = _solicitados;
            _solicitados = null;
            switch (processo)
            {
                case ProcessoTemplates.recuperar:
                    Recuperar();
                    break;
                case ProcessoTemplates.exportar:
                    // The ?? falls back only on null. A preset that is an empty list is used as
                    // is, so nothing is sent.
                    Exportar(solicitados ?? Escolhidos(ListaUsuariosBioNoDb));
                    break;
                case ProcessoTemplates.excluir:
                    Excluir(solicitados ?? Escolhidos(ListaUsuariosBio));
                    break;
                case ProcessoTemplates.importar:
                    Importar(solicitados ?? Escolhidos(ListaUsuariosBio));
                    break;
                case ProcessoTemplates.ObterModeloFIM:
                    ObterModeloFIM();
                    break;
                case ProcessoTemplates.SolicitarInformacoesBiometricas:
                    SolicitarInformacoes();
                    break;
                case ProcessoTemplates.ExcluirBD:
                    // Touches only the database, never the REP. The total adds up what
                    // ExcluirDoBanco returns for each selected user of ListaUsuariosBio.
                    int excluidas = 0;
                    foreach (UsuarioBio usuario in Escolhidos(ListaUsuariosBio))
                        excluidas += ExcluirDoBanco(usuario);
                    Concluir(excluidas + " digital(is) excluída(s) do banco.");
                    break;
                default:
                    // Reached for any enum value not listed above.
                    throw new InvalidOperationException("Processo de digitais não definido.");
            }
        }

        /// <summary>Avanço da operação: quantos usuários foram tratados desde o último aviso.</summary>
        protected virtual void Avancar(int usuarios)
        {
        }

        /// <summary>
        /// Lets derived classes preset the users for the next run, which then ignores the
        /// Selecionado flags.
        /// </summary>
        protected void DefinirSolicitados(List<UsuarioBio> solicitados)
        {
            _solicitados = solicitados;
        }

        /// <summary>
        /// Replaces ListaUsuariosBio with everything the REP holds, every user marked 1 and
        /// selected, and then writes the employer's employees among them to the database.
        /// </summary>
        private void Recuperar()
        {
            ClienteRep cliente = Conectar();
            InfoRep info = LerModulo(cliente);
            NotificarProgresso("Recuperando digitais do REP...");
            SortableBindingList<UsuarioBio> usuarios = new SortableBindingList<UsuarioBio>();
            foreach (TemplateRep template in cliente.LerTemplates())
            {
                UsuarioBio usuario = DoRelogio(template);
                usuario.IdResultado = 1;
                usuario.Status = "Recuperado";
                usuarios.Add(usuario);
            }
            // Reports the whole count in one step after the read.
            Avancar(usuarios.Count);
            // Assigned before GravarNoBanco. The same objects then get EmpregadoId and Nome filled
            // in, so matched users show their employee data in the list.
            ListaUsuariosBio = usuarios;
            int gravadas = GravarNoBanco(usuarios, info.ModeloBio);
            Concluir(usuarios.Count + " usuário(s) recuperado(s) do REP, " + gravadas + " gravado(s) no banco.");
        }

        private void Exportar(List<UsuarioBio> usuarios)
        {
            ClienteRep cliente = Conectar();
            LerModulo(cliente);
            // Keyed by IdBiometria. If the device lists an id twice, the later entry wins.
            Dictionary<string, TemplateRep> gravados = new Dictionary<string, TemplateRep>();
            foreach (TemplateRep template in cliente.LerTemplates())
                gravados[template.IdBiometria] = template;

            List<TemplateRep> enviar = new List<TemplateRep>();
            List<UsuarioBio> enviados = new List<UsuarioBio>();
            foreach (UsuarioBio usuario in usuarios)
            {
                // Built before the checks so the comparison below uses the same id and the
                // null-to-empty templates that would be sent.
                TemplateRep template = ParaRelogio(usuario);
                TemplateRep gravado;
                // A user with neither template is marked 22 and never sent.
                if (string.IsNullOrEmpty(usuario.Template1) && string.IsNullOrEmpty(usuario.Template2))
                    Resultado(usuario, 22, "Template inválido");
                else if (gravados.TryGetValue(template.IdBiometria, out gravado) && gravado.Template1 == template.Template1 && gravado.Template2 == template.Template2)
                    Resultado(usuario, 4, "Já cadastrado");
                else
                {
                    enviar.Add(template);
                    enviados.Add(usuario);
                }
            }
            NotificarProgresso("Enviando " + enviar.Count + " digital(is)...");
            // Sends in batches of RegistrosPorLote. If that were 100, 250 queued templates would
            // go as 100, 100 and 50.
            for (int i = 0; i < enviar.Count; i += GerenciadorColetaAFD.RegistrosPorLote)
            {
                int quantidade = Math.Min(GerenciadorColetaAFD.RegistrosPorLote, enviar.Count - i);
                cliente.EnviarTemplates(enviar.GetRange(i, quantidade));
                // enviar and enviados were filled together, so index j refers to the same user in
                // both. Users are marked 1 only after their batch call returns; if a batch throws,
                // that batch and later ones keep their earlier result.
                for (int j = i; j < i + quantidade; j++)
                    Resultado(enviados[j], 1, "Enviado");
                Avancar(quantidade);
            }
            Concluir(enviados.Count + " digital(is) enviada(s) ao REP.");
        }

        private void Excluir(List<UsuarioBio> usuarios)
        {
            ClienteRep cliente = Conectar();
            // Set of ids the REP holds, compared against Id(usuario) strings.
            HashSet<string> noRelogio = new HashSet<string>(cliente.ListarTemplates());
            List<string> ids = new List<string>();
            foreach (UsuarioBio usuario in usuarios)
            {
                string id = Id(usuario);
                // Users are marked 1 here, before the device deletion below has run.
                if (noRelogio.Contains(id))
                {
                    ids.Add(id);
                    Resultado(usuario, 1, "Excluído");
                }
                else
                    Resultado(usuario, 5, "Não cadastrado no REP");
            }
            NotificarProgresso("Excluindo " + ids.Count + " digital(is) do REP...");
            // Skips the device call when nothing matched. The reported count is what
            // ExcluirTemplates returns, not ids.Count.
            int excluidas = ids.Count > 0 ? cliente.ExcluirTemplates(ids) : 0;
            // Counts every selected user, including those not found on the REP.
            Avancar(usuarios.Count);
            Concluir(excluidas + " digital(is) excluída(s) do REP.");
        }

        private void Importar(List<UsuarioBio> usuarios)
        {
            ClienteRep cliente = Conectar();
            InfoRep info = LerModulo(cliente);
            NotificarProgresso("Lendo digitais do REP...");
            // Keyed by IdBiometria; a repeated id keeps the last template read.
            Dictionary<string, TemplateRep> noRelogio = new Dictionary<string, TemplateRep>();
            foreach (TemplateRep template in cliente.LerTemplates())
                noRelogio[template.IdBiometria] = template;
            List<UsuarioBio> recebidos = new List<UsuarioBio>();
            foreach (UsuarioBio usuario in usuarios)
            {
                TemplateRep template;
                // Matches by Id(usuario), so users with no biometric id are looked up by their
                // trimmed PIS or CPF.
                if (noRelogio.TryGetValue(Id(usuario), out template))
                {
                    usuario.Template1 = template.Template1;
                    usuario.Template2 = template.Template2;
                    Resultado(usuario, 1, "Recebido");
                    recebidos.Add(usuario);
                }
                else
                    Resultado(usuario, 5, "Não cadastrado no REP");
            }
            Avancar(usuarios.Count);
            // Only users found on the REP are written; the others keep their old templates in the
            // list.
            int gravadas = GravarNoBanco(recebidos, info.ModeloBio);
            Concluir(recebidos.Count + " digital(is) recebida(s) do REP, " + gravadas + " gravada(s) no banco.");
        }

        private void ObterModeloFIM()
        {
            ClienteRep cliente = Conectar();
            InfoRep info = cliente.LerInfo();
            // Stores the board type on the REP object. Unlike LerModulo, no module-model event is
            // raised here.
            _rep.ModeloFim = info.TipoPlacaFim;
            Disparar(OnNotificarTipoPlacaFIM, new NotificarTipoPlacaFIMEventArgs(info.TipoPlacaFim, RepId));
            // 1 reads as Cama, 2 as Sagem, and any other value as padrão.
            Concluir("Placa biométrica: " + (info.TipoPlacaFim == 1 ? "Cama" : info.TipoPlacaFim == 2 ? "Sagem" : "padrão") + ".");
        }

        private void SolicitarInformacoes()
        {
            ClienteRep cliente = Conectar();
            InfoRep info = cliente.LerInfo();
            // A ModeloBio of zero or less counts as no module. semBio is set, the run fails and no
            // event is raised.
            semBio = info.ModeloBio <= 0;
            if (semBio)
            {
                Falhar("O REP não tem módulo biométrico.");
                return;
            }
            // Counts the ids the REP lists.
            QtdBioModulo = cliente.ListarTemplates().Count;
            Disparar(OnNotificarModeloBIO, new NotificarModeloBIOEventArgs(RepId, info.ModeloBio));
            Concluir(QtdBioModulo + " usuário(s) no módulo biométrico.");
        }

        /// <summary>Lê a identificação do REP, guarda a placa FIM no REP e avisa o modelo do módulo.</summary>
        private InfoRep LerModulo(ClienteRep cliente)
        {
            InfoRep info = cliente.LerInfo();
            _rep.ModeloFim = info.TipoPlacaFim;
            Disparar(OnNotificarModeloBIO, new NotificarModeloBIOEventArgs(RepId, info.ModeloBio));
            return info;
        }

        /// <summary>
        /// Grava no banco as digitais dos usuários que são empregados do empregador do REP (pelo PIS
        /// ou CPF), no lugar das anteriores com o mesmo id biométrico. Devolve quantas gravou.
        /// </summary>
        private int GravarNoBanco(IList<UsuarioBio> usuarios, int modeloBio)
        {
            // An empty list returns 0 before any employer or employee lookup.
            if (usuarios.Count == 0)
                return 0;
            Entidade.Empregador empregador = DadosDoRep.EmpregadorDoRep(RepId);
            List<Entidade.Empregado> empregados = new Empregado().PesquisarListaEmpregadosPorEmpregador(empregador.EmpregadorId);
            List<TemplatesBio> templates = new List<TemplatesBio>();
            foreach (UsuarioBio usuario in usuarios)
            {
                // A user matches by PIS or by CPF after DadosDoRep.Digitos and leading-zero
                // trimming, so "0012345" and "12345" are equal. A user value that trims to nothing
                // never matches that field. The first matching employee wins.
                Entidade.Empregado empregado = empregados.Find(e =>
                    (DadosDoRep.Digitos(usuario.Pis).TrimStart('0').Length > 0 && DadosDoRep.Digitos(e.Pis).TrimStart('0') == DadosDoRep.Digitos(usuario.Pis).TrimStart('0'))
                    || (DadosDoRep.Digitos(usuario.Cpf).TrimStart('0').Length > 0 && DadosDoRep.Digitos(e.Cpf).TrimStart('0') == DadosDoRep.Digitos(usuario.Cpf).TrimStart('0')));
                // Users with no matching employee are neither written nor counted, and their
                // fields stay unchanged.
                if (empregado == null)
                    continue;
                // Fills the caller's UsuarioBio objects as well, which is how ListaUsuariosBio
                // gets names after Recuperar.
                usuario.EmpregadoId = empregado.EmpregadoId;
                usuario.EmpregadorID = empregador.EmpregadorId;
                usuario.Nome = empregado.Nome;
                usuario.TipoTemplate = TipoTemplate(modeloBio);
                TemplatesBio template = new TemplatesBio();
                template.EmpregadoID = empregado.EmpregadoId;
                template.EmpregadorID = empregador.EmpregadorId;
                template.IdBiometrico = usuario.IdBiometria;
                template.Senha = usuario.Senha;
                template.Template1 = usuario.Template1;
                template.Template2 = usuario.Template2;
                template.TipoTemplate = usuario.TipoTemplate;
                templates.Add(template);
            }
            TemplateBio banco = new TemplateBio();
            // The table follows Placa, not the board type the REP reported. Rows with the same
            // employer, IdBiometrico and TipoTemplate are deleted first, so a rewrite replaces
            // instead of duplicating. The return value is the insert count.
            switch (Placa)
            {
                case 1:
                    banco.ExcluirTemplatesCAMA(templates);
                    return banco.InserirTemplatesBioCAMA(templates);
                case 2:
                    banco.ExcluirTemplatesSagem(templates);
                    return banco.InserirTemplatesBioSAGEM(templates);
                default:
                    banco.ExcluirTemplates(templates);
                    return banco.InserirTemplatesBio(templates);
            }
        }

        /// <summary>TipoTemplate das digitais da placa: Cama 4, Sagem 5; na padrão, 1 no módulo de 100 usuários, senão 2.</summary>
        private int TipoTemplate(int modeloBio)
        {
            // Example: with Placa 0, modeloBio 1 gives 1 and modeloBio 3 gives 2. With Placa 1,
            // any model gives 4.
            return Placa == 1 ? 4 : Placa == 2 ? 5 : modeloBio == 1 ? 1 : 2;
        }

        /// <summary>Apaga do banco a digital do usuário (empregador, id biométrico e tipo); devolve quantas apagou.</summary>
        protected static int ExcluirDoBanco(UsuarioBio usuario)
        {
            TemplatesBio template = new TemplatesBio();
            template.EmpregadorID = usuario.EmpregadorID;
            template.IdBiometrico = usuario.IdBiometria;
            template.TipoTemplate = usuario.TipoTemplate;
            List<TemplatesBio> lista = new List<TemplatesBio> { template };
            TemplateBio banco = new TemplateBio();
            // Picks the table from the user's own TipoTemplate rather than Placa: 4 uses Cama, 5
            // uses Sagem and anything else uses the default table. The key is employer,
            // IdBiometrico and type; EmpregadoID is ignored.
            if (usuario.TipoTemplate == 4)
                return banco.ExcluirTemplatesCAMA(lista);
            if (usuario.TipoTemplate == 5)
                return banco.ExcluirTemplatesSagem(lista);
            return banco.ExcluirTemplates(lista);
        }

        /// <summary>
        /// A null source yields an empty list. Order follows the source.
        /// </summary>
        protected static List<UsuarioBio> Escolhidos(IEnumerable<UsuarioBio> usuarios)
        {
            List<UsuarioBio> escolhidos = new List<UsuarioBio>();
            if (usuarios != null)
            {
                foreach (UsuarioBio usuario in usuarios)
                {
                    if (usuario.Selecionado)
                        escolhidos.Add(usuario);
                }
            }
            return escolhidos;
        }

        /// <summary>O id biométrico do usuário no REP; sem id, o PIS (ou CPF) sem zeros à esquerda.</summary>
        private static string Id(UsuarioBio usuario)
        {
            // A positive IdBiometria is used as an invariant-culture number.
            if (usuario.IdBiometria > 0)
                return usuario.IdBiometria.ToString(CultureInfo.InvariantCulture);
            // The PIS is used when it is non-empty, otherwise the CPF. If nothing is left after
            // trimming leading zeros, the result is "0".
            string numero = DadosDoRep.Digitos(string.IsNullOrEmpty(usuario.Pis) ? usuario.Cpf : usuario.Pis).TrimStart('0');
            return numero.Length == 0 ? "0" : numero;
        }

        private static TemplateRep ParaRelogio(UsuarioBio usuario)
        {
            TemplateRep template = new TemplateRep();
            template.IdBiometria = Id(usuario);
            template.Pis = DadosDoRep.Digitos(usuario.Pis);
            template.Cpf = DadosDoRep.Digitos(usuario.Cpf);
            // Nulls become empty strings, so a null template and an empty one compare equal in
            // Exportar.
            template.Template1 = usuario.Template1 ?? string.Empty;
            template.Template2 = usuario.Template2 ?? string.Empty;
            return template;
        }

        private static UsuarioBio DoRelogio(TemplateRep template)
        {
            UsuarioBio usuario = new UsuarioBio();
            long id;
            // NumberStyles.None rejects signs and spaces. On failure id stays 0, and Id() then
            // falls back to PIS or CPF for this user.
            long.TryParse(template.IdBiometria, NumberStyles.None, CultureInfo.InvariantCulture, out id);
            usuario.IdBiometria = id;
            usuario.Pis = template.Pis;
            usuario.Cpf = template.Cpf;
            usuario.Template1 = template.Template1;
            usuario.Template2 = template.Template2;
            // Recovered users start selected, so a following excluir or importar handles all of
            // them unless unticked.
            usuario.Selecionado = true;
            return usuario;
        }

        private static void Resultado(UsuarioBio usuario, int idResultado, string status)
        {
            usuario.IdResultado = idResultado;
            usuario.Status = status;
        }
    }
}
