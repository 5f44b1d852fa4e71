using System.Windows.Forms;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmMainMulti
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainMulti));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle44 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle45 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle46 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle47 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle48 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle49 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mnuPrincipal = new System.Windows.Forms.MenuStrip();
            this.mnCadastro = new System.Windows.Forms.ToolStripMenuItem();
            this.subMnEmpregador = new System.Windows.Forms.ToolStripMenuItem();
            this.subMnOperadores = new System.Windows.Forms.ToolStripMenuItem();
            this.gruposToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.empregadoXGrupoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.subMnAlterarSenha = new System.Windows.Forms.ToolStripMenuItem();
            this.mnFerramentas = new System.Windows.Forms.ToolStripMenuItem();
            this.subMnExportar = new System.Windows.Forms.ToolStripMenuItem();
            this.importarArquivoDeEmpregadosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importarArquivoCompletoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manutençãoCadastroCPFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importarDigitaisDeProdutosBrimenoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.subMnColetaAuto = new System.Windows.Forms.ToolStripMenuItem();
            this.configurarBackupDeBaseDeDadosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.migrarBaseAccessParaSqlServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configuraçõesDeRedeAvançadasRepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enviarHorárioDeVerãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.repPlusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gerarBaseDeDadosRB1RepPlusToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.importarDadosArquivoRB1RepPlusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.solicitarChavePublicaRepPlusToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.receberCadastrosDoREPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ArquivosFiscaisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gerarAFDRepAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.relatórioDeEmpregadosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnConfiguracoes = new System.Windows.Forms.ToolStripMenuItem();
            this.subMnHorarioDeVerao = new System.Windows.Forms.ToolStripMenuItem();
            this.subMnNivelSeguranca = new System.Windows.Forms.ToolStripMenuItem();
            this.subMnLayout = new System.Windows.Forms.ToolStripMenuItem();
            this.subMnBranco = new System.Windows.Forms.ToolStripMenuItem();
            this.subMnPreto = new System.Windows.Forms.ToolStripMenuItem();
            this.subMnAzul = new System.Windows.Forms.ToolStripMenuItem();
            this.configurarSqlServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.geraisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.horárioParaGerarArquivoAFDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnAjuda = new System.Windows.Forms.ToolStripMenuItem();
            this.subMnSobre = new System.Windows.Forms.ToolStripMenuItem();
            this.ajudaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.termosDeUsoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSair = new System.Windows.Forms.ToolStripMenuItem();
            this.panelMain = new System.Windows.Forms.Panel();
            this.lblMainEmpregador = new System.Windows.Forms.Label();
            this.cboMainEmpregador = new System.Windows.Forms.ComboBox();
            this.imgGeral = new System.Windows.Forms.ImageList(this.components);
            this.notificacaoPapel = new System.Windows.Forms.NotifyIcon(this.components);
            this.notificacaoGerenciadorREP = new System.Windows.Forms.NotifyIcon(this.components);
            this.picColetaAuto = new System.Windows.Forms.PictureBox();
            this.lblColetaAutoHabilitada = new System.Windows.Forms.Label();
            this.imgStatusPapel = new System.Windows.Forms.ImageList(this.components);
            this.lblDemonstracao = new System.Windows.Forms.Label();
            this.bckSolicitaPapelServico = new System.ComponentModel.BackgroundWorker();
            this.tabConfiguracao = new BrimeNo.Framework.Controles.FlatTabControl.FlatTabControl();
            this.tabGeral = new System.Windows.Forms.TabPage();
            this.grbInformacoes = new System.Windows.Forms.GroupBox();
            this.txtInformativo02 = new System.Windows.Forms.Label();
            this.txtInformativo01 = new System.Windows.Forms.Label();
            this.linkBrimeNo = new System.Windows.Forms.LinkLabel();
            this.lblTitulo02 = new System.Windows.Forms.Label();
            this.linha02 = new System.Windows.Forms.TextBox();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblTitulo03 = new System.Windows.Forms.Label();
            this.linha03 = new System.Windows.Forms.TextBox();
            this.grpIdentificacao = new System.Windows.Forms.GroupBox();
            this.grbEmpregador = new System.Windows.Forms.GroupBox();
            this.lblEmpregador = new System.Windows.Forms.Label();
            this.lblEmpregadorDesc = new System.Windows.Forms.Label();
            this.lblTxtRazaoSocial = new System.Windows.Forms.Label();
            this.lblTxtCnpj = new System.Windows.Forms.Label();
            this.lblTxtCei = new System.Windows.Forms.Label();
            this.lblCei = new System.Windows.Forms.Label();
            this.lblCnpj = new System.Windows.Forms.Label();
            this.lblRazaoSocial = new System.Windows.Forms.Label();
            this.lblUtilizeAtalhos = new System.Windows.Forms.Label();
            this.lblTitulo01 = new System.Windows.Forms.Label();
            this.linha01 = new System.Windows.Forms.TextBox();
            this.picEnviarConfiguracoes = new System.Windows.Forms.PictureBox();
            this.picColetarDados = new System.Windows.Forms.PictureBox();
            this.picRelogio = new System.Windows.Forms.PictureBox();
            this.lblColetar = new System.Windows.Forms.Label();
            this.lblEnviarConfiguracoes = new System.Windows.Forms.Label();
            this.lblRelogio = new System.Windows.Forms.Label();
            this.lblInfUltColeta = new System.Windows.Forms.Label();
            this.lblInfIp = new System.Windows.Forms.Label();
            this.lblInfTerminal = new System.Windows.Forms.Label();
            this.lblInfLocal = new System.Windows.Forms.Label();
            this.tabControleAcesso = new System.Windows.Forms.TabPage();
            this.tabListaAcesso = new BrimeNo.Framework.Controles.FlatTabControl.FlatTabControl();
            this.tblListagem = new System.Windows.Forms.TabPage();
            this.grbListaAcesso = new System.Windows.Forms.GroupBox();
            this.lblTotUsuarios = new System.Windows.Forms.Label();
            this.btnPesquisarEmpregado = new System.Windows.Forms.Button();
            this.dgvListaAcesso = new System.Windows.Forms.DataGridView();
            this.colIdListaAcesso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNomeListaAcesso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCartaoListaAcesso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCartaoBarrasListaAcesso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCartaoProxListaAcesso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNomeExibicaoListaAcesso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPisListaAcesso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCpfListaAcesso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAlterarListaAcesso = new System.Windows.Forms.DataGridViewImageColumn();
            this.colExcluirListaAcesso = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnIncluirListaAcesso = new System.Windows.Forms.Button();
            this.tblAtualizacaoes = new System.Windows.Forms.TabPage();
            this.grbAtualizacoesRepPlus = new System.Windows.Forms.GroupBox();
            this.lblQuantidadePendencias = new System.Windows.Forms.Label();
            this.dgvAtualizacoes = new System.Windows.Forms.DataGridView();
            this.colNomeAtualizacoes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PIS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CPF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRep = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnEnviarAlteracoes = new System.Windows.Forms.Button();
            this.lblAtualizandoUsuarios = new System.Windows.Forms.Label();
            this.lblAviso = new System.Windows.Forms.Label();
            this.lblEnviarConfiguracoesBis = new System.Windows.Forms.Label();
            this.picAviso = new System.Windows.Forms.PictureBox();
            this.linhaControleAcesso = new System.Windows.Forms.TextBox();
            this.lblTituloControleAcesso = new System.Windows.Forms.Label();
            this.tabRep = new System.Windows.Forms.TabPage();
            this.grbRep = new System.Windows.Forms.GroupBox();
            this.btnIncluirRep = new System.Windows.Forms.Button();
            this.dgvRep = new System.Windows.Forms.DataGridView();
            this.colIdRep = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEnderecoIp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colModelo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.serial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRepConfigLeitorCPF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.colTipoConexao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNomeRep = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.linhaRep = new System.Windows.Forms.TextBox();
            this.lblTituloRep = new System.Windows.Forms.Label();
            this.tabArquivo = new System.Windows.Forms.TabPage();
            this.grbArquivo = new System.Windows.Forms.GroupBox();
            this.btnIncluirArquivo = new System.Windows.Forms.Button();
            this.dgvArquivo = new System.Windows.Forms.DataGridView();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCaminho = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFormato = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Conteúdo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn4 = new System.Windows.Forms.DataGridViewImageColumn();
            this.linhaArquivo = new System.Windows.Forms.TextBox();
            this.lblTituloArquivo = new System.Windows.Forms.Label();
            this.tabBiometria = new System.Windows.Forms.TabPage();
            this.grbBackupDigitais = new System.Windows.Forms.GroupBox();
            this.btnBackupDigitais = new System.Windows.Forms.Button();
            this.linhaBio = new System.Windows.Forms.TextBox();
            this.lblTituloBio = new System.Windows.Forms.Label();
            this.tbpPapel = new System.Windows.Forms.TabPage();
            this.btnAtualizarStatusPapel = new System.Windows.Forms.Button();
            this.grbFiltroPapel = new System.Windows.Forms.GroupBox();
            this.cboGrupo = new System.Windows.Forms.ComboBox();
            this.lblFiltroGrupo = new System.Windows.Forms.Label();
            this.gbImpressorasRep = new System.Windows.Forms.GroupBox();
            this.tabStatusPapel = new BrimeNo.Framework.Controles.FlatTabControl.FlatTabControl();
            this.tbpStatusPapelRepPlus = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dgvImpressorasRepPlus = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatusImpressoraOcupado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbpStatusPapelRep = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgvImpressorasRep = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatusImpressora1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatusImpressora2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataVerificacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatusImp1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatusImp2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GrupoRepId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatusImp1RepPlus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatusImp2RepPlus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbpColetaAuto = new System.Windows.Forms.TabPage();
            this.gbColetaAuto = new System.Windows.Forms.GroupBox();
            this.btnConfigColeta = new System.Windows.Forms.Button();
            this.dgvColetaAuto = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InicioColeta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FimColeta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ComArquivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mnuPrincipal.SuspendLayout();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picColetaAuto)).BeginInit();
            this.tabConfiguracao.SuspendLayout();
            this.tabGeral.SuspendLayout();
            this.grbInformacoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.grpIdentificacao.SuspendLayout();
            this.grbEmpregador.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEnviarConfiguracoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picColetarDados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRelogio)).BeginInit();
            this.tabControleAcesso.SuspendLayout();
            this.tabListaAcesso.SuspendLayout();
            this.tblListagem.SuspendLayout();
            this.grbListaAcesso.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvListaAcesso)).BeginInit();
            this.tblAtualizacaoes.SuspendLayout();
            this.grbAtualizacoesRepPlus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAtualizacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAviso)).BeginInit();
            this.tabRep.SuspendLayout();
            this.grbRep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRep)).BeginInit();
            this.tabArquivo.SuspendLayout();
            this.grbArquivo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvArquivo)).BeginInit();
            this.tabBiometria.SuspendLayout();
            this.grbBackupDigitais.SuspendLayout();
            this.tbpPapel.SuspendLayout();
            this.grbFiltroPapel.SuspendLayout();
            this.gbImpressorasRep.SuspendLayout();
            this.tabStatusPapel.SuspendLayout();
            this.tbpStatusPapelRepPlus.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvImpressorasRepPlus)).BeginInit();
            this.tbpStatusPapelRep.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvImpressorasRep)).BeginInit();
            this.tbpColetaAuto.SuspendLayout();
            this.gbColetaAuto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvColetaAuto)).BeginInit();
            this.SuspendLayout();
            // 
            // mnuPrincipal
            // 
            this.mnuPrincipal.BackColor = System.Drawing.Color.White;
            this.mnuPrincipal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.mnuPrincipal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnCadastro,
            this.mnFerramentas,
            this.mnConfiguracoes,
            this.mnAjuda,
            this.mnSair});
            this.mnuPrincipal.Location = new System.Drawing.Point(0, 0);
            this.mnuPrincipal.Name = "mnuPrincipal";
            this.mnuPrincipal.Size = new System.Drawing.Size(970, 24);
            this.mnuPrincipal.TabIndex = 3;
            this.mnuPrincipal.Text = "menuStrip1";
            // 
            // mnCadastro
            // 
            this.mnCadastro.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.subMnEmpregador,
            this.subMnOperadores,
            this.gruposToolStripMenuItem,
            this.empregadoXGrupoToolStripMenuItem,
            this.subMnAlterarSenha});
            this.mnCadastro.Image = ((System.Drawing.Image)(resources.GetObject("mnCadastro.Image")));
            this.mnCadastro.Name = "mnCadastro";
            this.mnCadastro.Size = new System.Drawing.Size(86, 20);
            this.mnCadastro.Text = "&Cadastro";
            // 
            // subMnEmpregador
            // 
            this.subMnEmpregador.Name = "subMnEmpregador";
            this.subMnEmpregador.Size = new System.Drawing.Size(185, 22);
            this.subMnEmpregador.Text = "&Empregador";
            this.subMnEmpregador.Click += new System.EventHandler(this.subMnEmpregador_Click);
            // 
            // subMnOperadores
            // 
            this.subMnOperadores.Name = "subMnOperadores";
            this.subMnOperadores.Size = new System.Drawing.Size(185, 22);
            this.subMnOperadores.Text = "&Operadores";
            this.subMnOperadores.Click += new System.EventHandler(this.subMnOperadores_Click);
            // 
            // gruposToolStripMenuItem
            // 
            this.gruposToolStripMenuItem.Name = "gruposToolStripMenuItem";
            this.gruposToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.gruposToolStripMenuItem.Text = "Grupos";
            this.gruposToolStripMenuItem.Click += new System.EventHandler(this.gruposToolStripMenuItem_Click);
            // 
            // empregadoXGrupoToolStripMenuItem
            // 
            this.empregadoXGrupoToolStripMenuItem.Name = "empregadoXGrupoToolStripMenuItem";
            this.empregadoXGrupoToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.empregadoXGrupoToolStripMenuItem.Text = "Empregado X Grupo";
            this.empregadoXGrupoToolStripMenuItem.Click += new System.EventHandler(this.empregadoXGrupoToolStripMenuItem_Click);
            // 
            // subMnAlterarSenha
            // 
            this.subMnAlterarSenha.Name = "subMnAlterarSenha";
            this.subMnAlterarSenha.Size = new System.Drawing.Size(185, 22);
            this.subMnAlterarSenha.Text = "&Alterar Senha";
            this.subMnAlterarSenha.Click += new System.EventHandler(this.subMnAlterarSenha_Click);
            // 
            // mnFerramentas
            // 
            this.mnFerramentas.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.subMnExportar,
            this.importarArquivoDeEmpregadosToolStripMenuItem,
            this.importarDigitaisDeProdutosBrimenoToolStripMenuItem,
            this.subMnColetaAuto,
            this.configurarBackupDeBaseDeDadosToolStripMenuItem,
            this.migrarBaseAccessParaSqlServerToolStripMenuItem,
            this.configuraçõesDeRedeAvançadasRepToolStripMenuItem,
            this.enviarHorárioDeVerãoToolStripMenuItem,
            this.repPlusToolStripMenuItem,
            this.ArquivosFiscaisToolStripMenuItem,
            this.relatórioDeEmpregadosToolStripMenuItem});
            this.mnFerramentas.Image = ((System.Drawing.Image)(resources.GetObject("mnFerramentas.Image")));
            this.mnFerramentas.Name = "mnFerramentas";
            this.mnFerramentas.Size = new System.Drawing.Size(108, 20);
            this.mnFerramentas.Text = "&Ferramentas";
            // 
            // subMnExportar
            // 
            this.subMnExportar.Name = "subMnExportar";
            this.subMnExportar.Size = new System.Drawing.Size(292, 22);
            this.subMnExportar.Text = "E&xportar Arquivos";
            this.subMnExportar.Click += new System.EventHandler(this.subMnExportar_Click);
            // 
            // importarArquivoDeEmpregadosToolStripMenuItem
            // 
            this.importarArquivoDeEmpregadosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importarArquivoCompletoToolStripMenuItem,
            this.manutençãoCadastroCPFToolStripMenuItem});
            this.importarArquivoDeEmpregadosToolStripMenuItem.Name = "importarArquivoDeEmpregadosToolStripMenuItem";
            this.importarArquivoDeEmpregadosToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.importarArquivoDeEmpregadosToolStripMenuItem.Text = "Importar e Exportar Empregados";
            // 
            // importarArquivoCompletoToolStripMenuItem
            // 
            this.importarArquivoCompletoToolStripMenuItem.Name = "importarArquivoCompletoToolStripMenuItem";
            this.importarArquivoCompletoToolStripMenuItem.Size = new System.Drawing.Size(273, 22);
            this.importarArquivoCompletoToolStripMenuItem.Text = "Importar Arquivo Completo";
            this.importarArquivoCompletoToolStripMenuItem.Click += new System.EventHandler(this.importarArquivoCompletoToolStripMenuItem_Click);
            // 
            // manutençãoCadastroCPFToolStripMenuItem
            // 
            this.manutençãoCadastroCPFToolStripMenuItem.Name = "manutençãoCadastroCPFToolStripMenuItem";
            this.manutençãoCadastroCPFToolStripMenuItem.Size = new System.Drawing.Size(273, 22);
            this.manutençãoCadastroCPFToolStripMenuItem.Text = "Atualização Cadastro do CPF ou PIS";
            this.manutençãoCadastroCPFToolStripMenuItem.Click += new System.EventHandler(this.manutençãoCadastroCPFToolStripMenuItem_Click);
            // 
            // importarDigitaisDeProdutosBrimenoToolStripMenuItem
            // 
            this.importarDigitaisDeProdutosBrimenoToolStripMenuItem.Name = "importarDigitaisDeProdutosBrimenoToolStripMenuItem";
            this.importarDigitaisDeProdutosBrimenoToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.importarDigitaisDeProdutosBrimenoToolStripMenuItem.Text = "Importar Digitais de produtos Brimeno";
            this.importarDigitaisDeProdutosBrimenoToolStripMenuItem.Click += new System.EventHandler(this.importarDigitaisDeProdutosBrimenoToolStripMenuItem_Click);
            // 
            // subMnColetaAuto
            // 
            this.subMnColetaAuto.Name = "subMnColetaAuto";
            this.subMnColetaAuto.Size = new System.Drawing.Size(292, 22);
            this.subMnColetaAuto.Text = "Configurar Coleta Automática";
            this.subMnColetaAuto.Click += new System.EventHandler(this.subMnColetaAuto_Click);
            // 
            // configurarBackupDeBaseDeDadosToolStripMenuItem
            // 
            this.configurarBackupDeBaseDeDadosToolStripMenuItem.Name = "configurarBackupDeBaseDeDadosToolStripMenuItem";
            this.configurarBackupDeBaseDeDadosToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.configurarBackupDeBaseDeDadosToolStripMenuItem.Text = "Configurar Backup de base de dados";
            this.configurarBackupDeBaseDeDadosToolStripMenuItem.Click += new System.EventHandler(this.configurarBackupDeBaseDeDadosToolStripMenuItem_Click);
            // 
            // migrarBaseAccessParaSqlServerToolStripMenuItem
            // 
            this.migrarBaseAccessParaSqlServerToolStripMenuItem.Name = "migrarBaseAccessParaSqlServerToolStripMenuItem";
            this.migrarBaseAccessParaSqlServerToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.migrarBaseAccessParaSqlServerToolStripMenuItem.Text = "Migrar Base Access para Sql Server";
            this.migrarBaseAccessParaSqlServerToolStripMenuItem.Click += new System.EventHandler(this.migrarBaseAccessParaSqlServerToolStripMenuItem_Click);
            // 
            // configuraçõesDeRedeAvançadasRepToolStripMenuItem
            // 
            this.configuraçõesDeRedeAvançadasRepToolStripMenuItem.Name = "configuraçõesDeRedeAvançadasRepToolStripMenuItem";
            this.configuraçõesDeRedeAvançadasRepToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.configuraçõesDeRedeAvançadasRepToolStripMenuItem.Text = "Enviar Configurações avançadas";
            this.configuraçõesDeRedeAvançadasRepToolStripMenuItem.Click += new System.EventHandler(this.configuraçõesDeRedeAvançadasRepToolStripMenuItem_Click);
            // 
            // enviarHorárioDeVerãoToolStripMenuItem
            // 
            this.enviarHorárioDeVerãoToolStripMenuItem.Name = "enviarHorárioDeVerãoToolStripMenuItem";
            this.enviarHorárioDeVerãoToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.enviarHorárioDeVerãoToolStripMenuItem.Text = "Enviar Horário de Verão";
            this.enviarHorárioDeVerãoToolStripMenuItem.Click += new System.EventHandler(this.enviarHorárioDeVerãoToolStripMenuItem_Click);
            // 
            // repPlusToolStripMenuItem
            // 
            this.repPlusToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gerarBaseDeDadosRB1RepPlusToolStripMenuItem1,
            this.importarDadosArquivoRB1RepPlusToolStripMenuItem,
            this.solicitarChavePublicaRepPlusToolStripMenuItem1,
            this.receberCadastrosDoREPToolStripMenuItem});
            this.repPlusToolStripMenuItem.Name = "repPlusToolStripMenuItem";
            this.repPlusToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.repPlusToolStripMenuItem.Text = "Inner Rep Plus";
            // 
            // gerarBaseDeDadosRB1RepPlusToolStripMenuItem1
            // 
            this.gerarBaseDeDadosRB1RepPlusToolStripMenuItem1.Name = "gerarBaseDeDadosRB1RepPlusToolStripMenuItem1";
            this.gerarBaseDeDadosRB1RepPlusToolStripMenuItem1.Size = new System.Drawing.Size(200, 22);
            this.gerarBaseDeDadosRB1RepPlusToolStripMenuItem1.Text = "Exportar cadastros";
            this.gerarBaseDeDadosRB1RepPlusToolStripMenuItem1.Click += new System.EventHandler(this.gerarBaseDeDadosRB1RepPlusToolStripMenuItem_Click);
            // 
            // importarDadosArquivoRB1RepPlusToolStripMenuItem
            // 
            this.importarDadosArquivoRB1RepPlusToolStripMenuItem.Name = "importarDadosArquivoRB1RepPlusToolStripMenuItem";
            this.importarDadosArquivoRB1RepPlusToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.importarDadosArquivoRB1RepPlusToolStripMenuItem.Text = "Importar cadastros";
            this.importarDadosArquivoRB1RepPlusToolStripMenuItem.Click += new System.EventHandler(this.importarBaseDeDadosRB1ToolStripMenuItem_Click);
            // 
            // solicitarChavePublicaRepPlusToolStripMenuItem1
            // 
            this.solicitarChavePublicaRepPlusToolStripMenuItem1.Name = "solicitarChavePublicaRepPlusToolStripMenuItem1";
            this.solicitarChavePublicaRepPlusToolStripMenuItem1.Size = new System.Drawing.Size(200, 22);
            this.solicitarChavePublicaRepPlusToolStripMenuItem1.Text = "Solicitar chave pública";
            this.solicitarChavePublicaRepPlusToolStripMenuItem1.Click += new System.EventHandler(this.solicitarChavePublicaRepPlusToolStripMenuItem_Click);
            // 
            // receberCadastrosDoREPToolStripMenuItem
            // 
            this.receberCadastrosDoREPToolStripMenuItem.Name = "receberCadastrosDoREPToolStripMenuItem";
            this.receberCadastrosDoREPToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.receberCadastrosDoREPToolStripMenuItem.Text = "Receber cadastros";
            this.receberCadastrosDoREPToolStripMenuItem.Click += new System.EventHandler(this.receberCadastrosDoREPToolStripMenuItem_Click);
            // 
            // ArquivosFiscaisToolStripMenuItem
            // 
            this.ArquivosFiscaisToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gerarAFDRepAToolStripMenuItem});
            this.ArquivosFiscaisToolStripMenuItem.Name = "ArquivosFiscaisToolStripMenuItem";
            this.ArquivosFiscaisToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.ArquivosFiscaisToolStripMenuItem.Text = "Arquivos fiscais";
            // 
            // gerarAFDRepAToolStripMenuItem
            // 
            this.gerarAFDRepAToolStripMenuItem.Name = "gerarAFDRepAToolStripMenuItem";
            this.gerarAFDRepAToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.gerarAFDRepAToolStripMenuItem.Text = "Gerar AFD Rep-A";
            this.gerarAFDRepAToolStripMenuItem.Click += new System.EventHandler(this.gerarAfdRepAToolStripMenuItem_Click);
            // 
            // relatórioDeEmpregadosToolStripMenuItem
            // 
            this.relatórioDeEmpregadosToolStripMenuItem.Name = "relatórioDeEmpregadosToolStripMenuItem";
            this.relatórioDeEmpregadosToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.relatórioDeEmpregadosToolStripMenuItem.Text = "Relatório de empregados";
            this.relatórioDeEmpregadosToolStripMenuItem.Click += new System.EventHandler(this.relatórioDeEmpregadosToolStripMenuItem_Click);
            // 
            // mnConfiguracoes
            // 
            this.mnConfiguracoes.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.subMnHorarioDeVerao,
            this.subMnNivelSeguranca,
            this.subMnLayout,
            this.configurarSqlServerToolStripMenuItem,
            this.geraisToolStripMenuItem,
            this.horárioParaGerarArquivoAFDToolStripMenuItem});
            this.mnConfiguracoes.Image = ((System.Drawing.Image)(resources.GetObject("mnConfiguracoes.Image")));
            this.mnConfiguracoes.Name = "mnConfiguracoes";
            this.mnConfiguracoes.Size = new System.Drawing.Size(115, 20);
            this.mnConfiguracoes.Text = "C&onfigurações";
            // 
            // subMnHorarioDeVerao
            // 
            this.subMnHorarioDeVerao.Name = "subMnHorarioDeVerao";
            this.subMnHorarioDeVerao.Size = new System.Drawing.Size(250, 22);
            this.subMnHorarioDeVerao.Text = "&Horário de Verão";
            this.subMnHorarioDeVerao.Click += new System.EventHandler(this.subMnHorarioDeVerao_Click);
            // 
            // subMnNivelSeguranca
            // 
            this.subMnNivelSeguranca.Name = "subMnNivelSeguranca";
            this.subMnNivelSeguranca.Size = new System.Drawing.Size(250, 22);
            this.subMnNivelSeguranca.Text = "&Nível de segurança biometrico";
            this.subMnNivelSeguranca.Visible = false;
            this.subMnNivelSeguranca.Click += new System.EventHandler(this.subMnNivelSeguranca_Click);
            // 
            // subMnLayout
            // 
            this.subMnLayout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.subMnBranco,
            this.subMnPreto,
            this.subMnAzul});
            this.subMnLayout.Name = "subMnLayout";
            this.subMnLayout.Size = new System.Drawing.Size(250, 22);
            this.subMnLayout.Text = "&Layout";
            // 
            // subMnBranco
            // 
            this.subMnBranco.Name = "subMnBranco";
            this.subMnBranco.Size = new System.Drawing.Size(113, 22);
            this.subMnBranco.Text = "Branco";
            this.subMnBranco.Click += new System.EventHandler(this.subMnBranco_Click);
            // 
            // subMnPreto
            // 
            this.subMnPreto.Name = "subMnPreto";
            this.subMnPreto.Size = new System.Drawing.Size(113, 22);
            this.subMnPreto.Text = "Preto";
            this.subMnPreto.Click += new System.EventHandler(this.subMnPreto_Click);
            // 
            // subMnAzul
            // 
            this.subMnAzul.Name = "subMnAzul";
            this.subMnAzul.Size = new System.Drawing.Size(113, 22);
            this.subMnAzul.Text = "Azul";
            this.subMnAzul.Click += new System.EventHandler(this.subMnAzul_Click);
            // 
            // configurarSqlServerToolStripMenuItem
            // 
            this.configurarSqlServerToolStripMenuItem.Name = "configurarSqlServerToolStripMenuItem";
            this.configurarSqlServerToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.configurarSqlServerToolStripMenuItem.Text = "Configurar Banco de Dados";
            this.configurarSqlServerToolStripMenuItem.Click += new System.EventHandler(this.configurarSqlServerToolStripMenuItem_Click);
            // 
            // geraisToolStripMenuItem
            // 
            this.geraisToolStripMenuItem.Name = "geraisToolStripMenuItem";
            this.geraisToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.geraisToolStripMenuItem.Text = "Gerais";
            this.geraisToolStripMenuItem.Click += new System.EventHandler(this.geraisToolStripMenuItem_Click);
            // 
            // horárioParaGerarArquivoAFDToolStripMenuItem
            // 
            this.horárioParaGerarArquivoAFDToolStripMenuItem.Name = "horárioParaGerarArquivoAFDToolStripMenuItem";
            this.horárioParaGerarArquivoAFDToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.horárioParaGerarArquivoAFDToolStripMenuItem.Text = "Horário para gerar arquivo AFD";
            this.horárioParaGerarArquivoAFDToolStripMenuItem.Click += new System.EventHandler(this.horárioParaGerarArquivoAFDToolStripMenuItem_Click);
            // 
            // mnAjuda
            // 
            this.mnAjuda.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.subMnSobre,
            this.ajudaToolStripMenuItem,
            this.termosDeUsoToolStripMenuItem});
            this.mnAjuda.Image = ((System.Drawing.Image)(resources.GetObject("mnAjuda.Image")));
            this.mnAjuda.Name = "mnAjuda";
            this.mnAjuda.Size = new System.Drawing.Size(68, 20);
            this.mnAjuda.Text = "&Ajuda";
            // 
            // subMnSobre
            // 
            this.subMnSobre.Name = "subMnSobre";
            this.subMnSobre.Size = new System.Drawing.Size(157, 22);
            this.subMnSobre.Text = "Sobre...";
            this.subMnSobre.Click += new System.EventHandler(this.subMnSobre_Click);
            // 
            // ajudaToolStripMenuItem
            // 
            this.ajudaToolStripMenuItem.Name = "ajudaToolStripMenuItem";
            this.ajudaToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.ajudaToolStripMenuItem.Text = "A&juda";
            this.ajudaToolStripMenuItem.Click += new System.EventHandler(this.ajudaToolStripMenuItem_Click);
            // 
            // termosDeUsoToolStripMenuItem
            // 
            this.termosDeUsoToolStripMenuItem.Name = "termosDeUsoToolStripMenuItem";
            this.termosDeUsoToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.termosDeUsoToolStripMenuItem.Text = "Termos de uso";
            this.termosDeUsoToolStripMenuItem.Click += new System.EventHandler(this.termosDeUsoToolStripMenuItem_Click);
            // 
            // mnSair
            // 
            this.mnSair.Image = ((System.Drawing.Image)(resources.GetObject("mnSair.Image")));
            this.mnSair.Name = "mnSair";
            this.mnSair.Size = new System.Drawing.Size(57, 20);
            this.mnSair.Text = "&Sair";
            this.mnSair.Click += new System.EventHandler(this.mnSair_Click);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.tabConfiguracao);
            this.panelMain.Location = new System.Drawing.Point(9, 60);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(957, 624);
            this.panelMain.TabIndex = 4;
            // 
            // lblMainEmpregador
            // 
            this.lblMainEmpregador.AutoSize = true;
            this.lblMainEmpregador.Location = new System.Drawing.Point(13, 35);
            this.lblMainEmpregador.Name = "lblMainEmpregador";
            this.lblMainEmpregador.Size = new System.Drawing.Size(67, 13);
            this.lblMainEmpregador.TabIndex = 5;
            this.lblMainEmpregador.Text = "Empregador:";
            // 
            // cboMainEmpregador
            // 
            this.cboMainEmpregador.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMainEmpregador.FormattingEnabled = true;
            this.cboMainEmpregador.Location = new System.Drawing.Point(126, 32);
            this.cboMainEmpregador.Name = "cboMainEmpregador";
            this.cboMainEmpregador.Size = new System.Drawing.Size(469, 21);
            this.cboMainEmpregador.TabIndex = 6;
            this.cboMainEmpregador.SelectedIndexChanged += new System.EventHandler(this.cboMainEmpregador_SelectedIndexChanged);
            // 
            // imgGeral
            // 
            this.imgGeral.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgGeral.ImageStream")));
            this.imgGeral.TransparentColor = System.Drawing.Color.Transparent;
            this.imgGeral.Images.SetKeyName(0, "editar.ico");
            this.imgGeral.Images.SetKeyName(1, "excluir.ico");
            // 
            // notificacaoPapel
            // 
            this.notificacaoPapel.BalloonTipText = "Verificar papel das impressoras REP.";
            this.notificacaoPapel.BalloonTipTitle = "Atenção!";
            this.notificacaoPapel.Icon = ((System.Drawing.Icon)(resources.GetObject("notificacaoPapel.Icon")));
            this.notificacaoPapel.Text = "Impressora Rep sem papel!";
            // 
            // notificacaoGerenciadorREP
            // 
            this.notificacaoGerenciadorREP.BalloonTipText = "O Gerenciador ainda está em execução.";
            this.notificacaoGerenciadorREP.BalloonTipTitle = "Gerenciador Inner Rep";
            this.notificacaoGerenciadorREP.Icon = ((System.Drawing.Icon)(resources.GetObject("notificacaoGerenciadorREP.Icon")));
            this.notificacaoGerenciadorREP.Text = "Gerenciador Inner Rep";
            this.notificacaoGerenciadorREP.Visible = true;
            this.notificacaoGerenciadorREP.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notificacaoGerenciadorREP_MouseDoubleClick);
            // 
            // picColetaAuto
            // 
            this.picColetaAuto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.picColetaAuto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picColetaAuto.ErrorImage = null;
            this.picColetaAuto.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.branco_atualizar_relogio;
            this.picColetaAuto.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picColetaAuto.InitialImage = null;
            this.picColetaAuto.Location = new System.Drawing.Point(940, 0);
            this.picColetaAuto.Name = "picColetaAuto";
            this.picColetaAuto.Size = new System.Drawing.Size(23, 24);
            this.picColetaAuto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picColetaAuto.TabIndex = 606;
            this.picColetaAuto.TabStop = false;
            this.picColetaAuto.MouseLeave += new System.EventHandler(this.picColetaAuto_MouseLeave);
            this.picColetaAuto.Click += new System.EventHandler(this.picColetaAuto_Click);
            this.picColetaAuto.MouseEnter += new System.EventHandler(this.picColetaAuto_MouseEnter);
            // 
            // lblColetaAutoHabilitada
            // 
            this.lblColetaAutoHabilitada.AutoSize = true;
            this.lblColetaAutoHabilitada.BackColor = System.Drawing.SystemColors.Window;
            this.lblColetaAutoHabilitada.Location = new System.Drawing.Point(819, 35);
            this.lblColetaAutoHabilitada.Name = "lblColetaAutoHabilitada";
            this.lblColetaAutoHabilitada.Size = new System.Drawing.Size(140, 13);
            this.lblColetaAutoHabilitada.TabIndex = 607;
            this.lblColetaAutoHabilitada.Text = "Coleta automática habilitada";
            this.lblColetaAutoHabilitada.Visible = false;
            // 
            // imgStatusPapel
            // 
            this.imgStatusPapel.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgStatusPapel.ImageStream")));
            this.imgStatusPapel.TransparentColor = System.Drawing.Color.Transparent;
            this.imgStatusPapel.Images.SetKeyName(0, "pronta1.jpg");
            this.imgStatusPapel.Images.SetKeyName(1, "pronta2.jpg");
            this.imgStatusPapel.Images.SetKeyName(2, "pronta3.jpg");
            this.imgStatusPapel.Images.SetKeyName(3, "poucopapel.jpg");
            this.imgStatusPapel.Images.SetKeyName(4, "sempapel.jpg");
            this.imgStatusPapel.Images.SetKeyName(5, "papelenroscado.jpg");
            this.imgStatusPapel.Images.SetKeyName(6, "aberta.jpg");
            this.imgStatusPapel.Images.SetKeyName(7, "impressora nao instalada.jpg");
            this.imgStatusPapel.Images.SetKeyName(8, "foradelinha.jpg");
            this.imgStatusPapel.Images.SetKeyName(9, "ocupado.jpg");
            this.imgStatusPapel.Images.SetKeyName(10, "semcomunicação.jpg");
            this.imgStatusPapel.Images.SetKeyName(11, "fundo.jpg");
            // 
            // lblDemonstracao
            // 
            this.lblDemonstracao.BackColor = System.Drawing.Color.Yellow;
            this.lblDemonstracao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblDemonstracao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDemonstracao.Location = new System.Drawing.Point(697, 24);
            this.lblDemonstracao.Name = "lblDemonstracao";
            this.lblDemonstracao.Size = new System.Drawing.Size(266, 66);
            this.lblDemonstracao.TabIndex = 608;
            this.lblDemonstracao.Text = "VERSÃO DE DEMONSTRAÇÃO";
            this.lblDemonstracao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDemonstracao.Visible = false;
            // 
            // bckSolicitaPapelServico
            // 
            this.bckSolicitaPapelServico.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bckSolicitaPapelServico_DoWork);
            this.bckSolicitaPapelServico.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bckSolicitaPapelServico_RunWorkerCompleted);
            // 
            // tabConfiguracao
            // 
            this.tabConfiguracao.Controls.Add(this.tabGeral);
            this.tabConfiguracao.Controls.Add(this.tabControleAcesso);
            this.tabConfiguracao.Controls.Add(this.tabRep);
            this.tabConfiguracao.Controls.Add(this.tabArquivo);
            this.tabConfiguracao.Controls.Add(this.tabBiometria);
            this.tabConfiguracao.Controls.Add(this.tbpPapel);
            this.tabConfiguracao.Controls.Add(this.tbpColetaAuto);
            this.tabConfiguracao.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabConfiguracao.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.tabConfiguracao.ItemSize = new System.Drawing.Size(54, 21);
            this.tabConfiguracao.Location = new System.Drawing.Point(3, 7);
            this.tabConfiguracao.myBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.tabConfiguracao.Name = "tabConfiguracao";
            this.tabConfiguracao.SelectedIndex = 0;
            this.tabConfiguracao.Size = new System.Drawing.Size(951, 617);
            this.tabConfiguracao.TabIndex = 102;
            this.tabConfiguracao.SelectedIndexChanged += new System.EventHandler(this.tabConfiguracao_SelectedIndexChanged);
            // 
            // tabGeral
            // 
            this.tabGeral.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.tabGeral.Controls.Add(this.grbInformacoes);
            this.tabGeral.Controls.Add(this.grpIdentificacao);
            this.tabGeral.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabGeral.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.tabGeral.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.tabGeral.Location = new System.Drawing.Point(4, 25);
            this.tabGeral.Name = "tabGeral";
            this.tabGeral.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeral.Size = new System.Drawing.Size(943, 588);
            this.tabGeral.TabIndex = 0;
            this.tabGeral.Text = "Geral";
            // 
            // grbInformacoes
            // 
            this.grbInformacoes.Controls.Add(this.txtInformativo02);
            this.grbInformacoes.Controls.Add(this.txtInformativo01);
            this.grbInformacoes.Controls.Add(this.linkBrimeNo);
            this.grbInformacoes.Controls.Add(this.lblTitulo02);
            this.grbInformacoes.Controls.Add(this.linha02);
            this.grbInformacoes.Controls.Add(this.picLogo);
            this.grbInformacoes.Controls.Add(this.lblTitulo03);
            this.grbInformacoes.Controls.Add(this.linha03);
            this.grbInformacoes.Location = new System.Drawing.Point(680, 6);
            this.grbInformacoes.Name = "grbInformacoes";
            this.grbInformacoes.Size = new System.Drawing.Size(256, 572);
            this.grbInformacoes.TabIndex = 8;
            this.grbInformacoes.TabStop = false;
            // 
            // txtInformativo02
            // 
            this.txtInformativo02.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtInformativo02.Location = new System.Drawing.Point(10, 275);
            this.txtInformativo02.Name = "txtInformativo02";
            this.txtInformativo02.Size = new System.Drawing.Size(196, 57);
            this.txtInformativo02.TabIndex = 597;
            this.txtInformativo02.Text = "Saiba mais sobre a Brimeno e a nossa linha de produtos acessando o site:";
            // 
            // txtInformativo01
            // 
            this.txtInformativo01.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtInformativo01.Location = new System.Drawing.Point(10, 61);
            this.txtInformativo01.Name = "txtInformativo01";
            this.txtInformativo01.Size = new System.Drawing.Size(196, 113);
            this.txtInformativo01.TabIndex = 596;
            this.txtInformativo01.Text = "Para cadastrar o operador clique no item operadores no menu cadastro";
            this.txtInformativo01.Click += new System.EventHandler(this.txtInformativo01_Click);
            // 
            // linkBrimeNo
            // 
            this.linkBrimeNo.AutoSize = true;
            this.linkBrimeNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.linkBrimeNo.Location = new System.Drawing.Point(13, 330);
            this.linkBrimeNo.Name = "linkBrimeNo";
            this.linkBrimeNo.Size = new System.Drawing.Size(125, 13);
            this.linkBrimeNo.TabIndex = 595;
            this.linkBrimeNo.TabStop = true;
            this.linkBrimeNo.Text = "www.fabricante.example";
            this.linkBrimeNo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkBrimeNo_LinkClicked);
            // 
            // lblTitulo02
            // 
            this.lblTitulo02.AutoSize = true;
            this.lblTitulo02.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.lblTitulo02.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblTitulo02.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.lblTitulo02.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTitulo02.Location = new System.Drawing.Point(6, 244);
            this.lblTitulo02.Name = "lblTitulo02";
            this.lblTitulo02.Size = new System.Drawing.Size(75, 18);
            this.lblTitulo02.TabIndex = 593;
            this.lblTitulo02.Text = "Brimeno";
            // 
            // linha02
            // 
            this.linha02.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(97)))), ((int)(((byte)(119)))));
            this.linha02.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.linha02.Location = new System.Drawing.Point(10, 270);
            this.linha02.Multiline = true;
            this.linha02.Name = "linha02";
            this.linha02.Size = new System.Drawing.Size(220, 1);
            this.linha02.TabIndex = 592;
            // 
            // picLogo
            // 
            this.picLogo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.picLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picLogo.Image = ((System.Drawing.Image)(resources.GetObject("picLogo.Image")));
            this.picLogo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picLogo.Location = new System.Drawing.Point(160, 487);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(85, 79);
            this.picLogo.TabIndex = 589;
            this.picLogo.TabStop = false;
            this.picLogo.Click += new System.EventHandler(this.picLogo_Click);
            // 
            // lblTitulo03
            // 
            this.lblTitulo03.AutoSize = true;
            this.lblTitulo03.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.lblTitulo03.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblTitulo03.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.lblTitulo03.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTitulo03.Location = new System.Drawing.Point(6, 29);
            this.lblTitulo03.Name = "lblTitulo03";
            this.lblTitulo03.Size = new System.Drawing.Size(51, 18);
            this.lblTitulo03.TabIndex = 590;
            this.lblTitulo03.Text = "Dicas";
            // 
            // linha03
            // 
            this.linha03.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(97)))), ((int)(((byte)(119)))));
            this.linha03.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.linha03.Location = new System.Drawing.Point(7, 55);
            this.linha03.Multiline = true;
            this.linha03.Name = "linha03";
            this.linha03.Size = new System.Drawing.Size(220, 1);
            this.linha03.TabIndex = 589;
            // 
            // grpIdentificacao
            // 
            this.grpIdentificacao.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.grpIdentificacao.Controls.Add(this.grbEmpregador);
            this.grpIdentificacao.Controls.Add(this.lblUtilizeAtalhos);
            this.grpIdentificacao.Controls.Add(this.lblTitulo01);
            this.grpIdentificacao.Controls.Add(this.linha01);
            this.grpIdentificacao.Controls.Add(this.picEnviarConfiguracoes);
            this.grpIdentificacao.Controls.Add(this.picColetarDados);
            this.grpIdentificacao.Controls.Add(this.picRelogio);
            this.grpIdentificacao.Controls.Add(this.lblColetar);
            this.grpIdentificacao.Controls.Add(this.lblEnviarConfiguracoes);
            this.grpIdentificacao.Controls.Add(this.lblRelogio);
            this.grpIdentificacao.Controls.Add(this.lblInfUltColeta);
            this.grpIdentificacao.Controls.Add(this.lblInfIp);
            this.grpIdentificacao.Controls.Add(this.lblInfTerminal);
            this.grpIdentificacao.Controls.Add(this.lblInfLocal);
            this.grpIdentificacao.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.grpIdentificacao.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grpIdentificacao.Location = new System.Drawing.Point(6, 7);
            this.grpIdentificacao.Name = "grpIdentificacao";
            this.grpIdentificacao.Size = new System.Drawing.Size(668, 572);
            this.grpIdentificacao.TabIndex = 7;
            this.grpIdentificacao.TabStop = false;
            // 
            // grbEmpregador
            // 
            this.grbEmpregador.Controls.Add(this.lblEmpregador);
            this.grbEmpregador.Controls.Add(this.lblEmpregadorDesc);
            this.grbEmpregador.Controls.Add(this.lblTxtRazaoSocial);
            this.grbEmpregador.Controls.Add(this.lblTxtCnpj);
            this.grbEmpregador.Controls.Add(this.lblTxtCei);
            this.grbEmpregador.Controls.Add(this.lblCei);
            this.grbEmpregador.Controls.Add(this.lblCnpj);
            this.grbEmpregador.Controls.Add(this.lblRazaoSocial);
            this.grbEmpregador.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.grbEmpregador.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbEmpregador.Location = new System.Drawing.Point(23, 28);
            this.grbEmpregador.Name = "grbEmpregador";
            this.grbEmpregador.Size = new System.Drawing.Size(639, 216);
            this.grbEmpregador.TabIndex = 605;
            this.grbEmpregador.TabStop = false;
            this.grbEmpregador.Text = "Empregador";
            // 
            // lblEmpregador
            // 
            this.lblEmpregador.AutoEllipsis = true;
            this.lblEmpregador.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblEmpregador.Location = new System.Drawing.Point(150, 53);
            this.lblEmpregador.Name = "lblEmpregador";
            this.lblEmpregador.Size = new System.Drawing.Size(303, 18);
            this.lblEmpregador.TabIndex = 20;
            this.lblEmpregador.UseMnemonic = false;
            // 
            // lblEmpregadorDesc
            // 
            this.lblEmpregadorDesc.AutoSize = true;
            this.lblEmpregadorDesc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblEmpregadorDesc.Location = new System.Drawing.Point(20, 54);
            this.lblEmpregadorDesc.Name = "lblEmpregadorDesc";
            this.lblEmpregadorDesc.Size = new System.Drawing.Size(114, 18);
            this.lblEmpregadorDesc.TabIndex = 19;
            this.lblEmpregadorDesc.Text = "Empregador:";
            // 
            // lblTxtRazaoSocial
            // 
            this.lblTxtRazaoSocial.AutoEllipsis = true;
            this.lblTxtRazaoSocial.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTxtRazaoSocial.Location = new System.Drawing.Point(150, 88);
            this.lblTxtRazaoSocial.Name = "lblTxtRazaoSocial";
            this.lblTxtRazaoSocial.Size = new System.Drawing.Size(303, 18);
            this.lblTxtRazaoSocial.TabIndex = 18;
            this.lblTxtRazaoSocial.UseMnemonic = false;
            // 
            // lblTxtCnpj
            // 
            this.lblTxtCnpj.AutoSize = true;
            this.lblTxtCnpj.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTxtCnpj.Location = new System.Drawing.Point(150, 121);
            this.lblTxtCnpj.Name = "lblTxtCnpj";
            this.lblTxtCnpj.Size = new System.Drawing.Size(0, 18);
            this.lblTxtCnpj.TabIndex = 17;
            // 
            // lblTxtCei
            // 
            this.lblTxtCei.AutoSize = true;
            this.lblTxtCei.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTxtCei.Location = new System.Drawing.Point(150, 154);
            this.lblTxtCei.Name = "lblTxtCei";
            this.lblTxtCei.Size = new System.Drawing.Size(0, 18);
            this.lblTxtCei.TabIndex = 16;
            // 
            // lblCei
            // 
            this.lblCei.AutoSize = true;
            this.lblCei.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCei.Location = new System.Drawing.Point(20, 154);
            this.lblCei.Name = "lblCei";
            this.lblCei.Size = new System.Drawing.Size(153, 18);
            this.lblCei.TabIndex = 15;
            this.lblCei.Text = "CEI/CNO/CAEPF:";
            // 
            // lblCnpj
            // 
            this.lblCnpj.AutoSize = true;
            this.lblCnpj.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCnpj.Location = new System.Drawing.Point(20, 121);
            this.lblCnpj.Name = "lblCnpj";
            this.lblCnpj.Size = new System.Drawing.Size(56, 18);
            this.lblCnpj.TabIndex = 13;
            this.lblCnpj.Text = "CNPJ:";
            // 
            // lblRazaoSocial
            // 
            this.lblRazaoSocial.AutoSize = true;
            this.lblRazaoSocial.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRazaoSocial.Location = new System.Drawing.Point(20, 88);
            this.lblRazaoSocial.Name = "lblRazaoSocial";
            this.lblRazaoSocial.Size = new System.Drawing.Size(117, 18);
            this.lblRazaoSocial.TabIndex = 11;
            this.lblRazaoSocial.Text = "Razão Social:";
            // 
            // lblUtilizeAtalhos
            // 
            this.lblUtilizeAtalhos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.lblUtilizeAtalhos.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblUtilizeAtalhos.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblUtilizeAtalhos.Location = new System.Drawing.Point(9, 321);
            this.lblUtilizeAtalhos.Name = "lblUtilizeAtalhos";
            this.lblUtilizeAtalhos.Size = new System.Drawing.Size(536, 23);
            this.lblUtilizeAtalhos.TabIndex = 0;
            this.lblUtilizeAtalhos.Text = "Utilize os atalhos abaixo para acessar as seguintes funções de comunicação:";
            // 
            // lblTitulo01
            // 
            this.lblTitulo01.AutoSize = true;
            this.lblTitulo01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.lblTitulo01.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblTitulo01.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.lblTitulo01.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTitulo01.Location = new System.Drawing.Point(8, 272);
            this.lblTitulo01.Name = "lblTitulo01";
            this.lblTitulo01.Size = new System.Drawing.Size(115, 18);
            this.lblTitulo01.TabIndex = 587;
            this.lblTitulo01.Text = "Comunicação";
            // 
            // linha01
            // 
            this.linha01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(97)))), ((int)(((byte)(119)))));
            this.linha01.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.linha01.Location = new System.Drawing.Point(11, 304);
            this.linha01.Multiline = true;
            this.linha01.Name = "linha01";
            this.linha01.Size = new System.Drawing.Size(547, 1);
            this.linha01.TabIndex = 586;
            // 
            // picEnviarConfiguracoes
            // 
            this.picEnviarConfiguracoes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.picEnviarConfiguracoes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picEnviarConfiguracoes.ErrorImage = null;
            this.picEnviarConfiguracoes.Image = ((System.Drawing.Image)(resources.GetObject("picEnviarConfiguracoes.Image")));
            this.picEnviarConfiguracoes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picEnviarConfiguracoes.InitialImage = null;
            this.picEnviarConfiguracoes.Location = new System.Drawing.Point(197, 428);
            this.picEnviarConfiguracoes.Name = "picEnviarConfiguracoes";
            this.picEnviarConfiguracoes.Size = new System.Drawing.Size(42, 45);
            this.picEnviarConfiguracoes.TabIndex = 58;
            this.picEnviarConfiguracoes.TabStop = false;
            this.picEnviarConfiguracoes.Click += new System.EventHandler(this.picEnviarConfiguracoes_Click);
            // 
            // picColetarDados
            // 
            this.picColetarDados.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.picColetarDados.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picColetarDados.ErrorImage = null;
            this.picColetarDados.Image = ((System.Drawing.Image)(resources.GetObject("picColetarDados.Image")));
            this.picColetarDados.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picColetarDados.InitialImage = null;
            this.picColetarDados.Location = new System.Drawing.Point(197, 495);
            this.picColetarDados.Name = "picColetarDados";
            this.picColetarDados.Size = new System.Drawing.Size(42, 45);
            this.picColetarDados.TabIndex = 56;
            this.picColetarDados.TabStop = false;
            this.picColetarDados.Click += new System.EventHandler(this.picColetarDados_Click);
            // 
            // picRelogio
            // 
            this.picRelogio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.picRelogio.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picRelogio.ErrorImage = null;
            this.picRelogio.Image = ((System.Drawing.Image)(resources.GetObject("picRelogio.Image")));
            this.picRelogio.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picRelogio.InitialImage = null;
            this.picRelogio.Location = new System.Drawing.Point(197, 360);
            this.picRelogio.Name = "picRelogio";
            this.picRelogio.Size = new System.Drawing.Size(42, 45);
            this.picRelogio.TabIndex = 53;
            this.picRelogio.TabStop = false;
            this.picRelogio.Click += new System.EventHandler(this.picRelogio_Click);
            // 
            // lblColetar
            // 
            this.lblColetar.AutoSize = true;
            this.lblColetar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.lblColetar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblColetar.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblColetar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.lblColetar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblColetar.Location = new System.Drawing.Point(248, 510);
            this.lblColetar.Name = "lblColetar";
            this.lblColetar.Size = new System.Drawing.Size(115, 16);
            this.lblColetar.TabIndex = 52;
            this.lblColetar.Text = "Coletar arquivos";
            this.lblColetar.Click += new System.EventHandler(this.lblColetar_Click);
            // 
            // lblEnviarConfiguracoes
            // 
            this.lblEnviarConfiguracoes.AutoSize = true;
            this.lblEnviarConfiguracoes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.lblEnviarConfiguracoes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEnviarConfiguracoes.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblEnviarConfiguracoes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.lblEnviarConfiguracoes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblEnviarConfiguracoes.Location = new System.Drawing.Point(248, 444);
            this.lblEnviarConfiguracoes.Name = "lblEnviarConfiguracoes";
            this.lblEnviarConfiguracoes.Size = new System.Drawing.Size(145, 16);
            this.lblEnviarConfiguracoes.TabIndex = 51;
            this.lblEnviarConfiguracoes.Text = "Enviar configurações";
            this.lblEnviarConfiguracoes.Click += new System.EventHandler(this.lblEnviarConfiguracoes_Click);
            // 
            // lblRelogio
            // 
            this.lblRelogio.AutoSize = true;
            this.lblRelogio.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRelogio.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblRelogio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.lblRelogio.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRelogio.Location = new System.Drawing.Point(248, 376);
            this.lblRelogio.Name = "lblRelogio";
            this.lblRelogio.Size = new System.Drawing.Size(113, 16);
            this.lblRelogio.TabIndex = 47;
            this.lblRelogio.Text = "Atualizar relógio";
            this.lblRelogio.Click += new System.EventHandler(this.lblRelogio_Click);
            // 
            // lblInfUltColeta
            // 
            this.lblInfUltColeta.AutoSize = true;
            this.lblInfUltColeta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblInfUltColeta.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblInfUltColeta.Location = new System.Drawing.Point(81, 149);
            this.lblInfUltColeta.Name = "lblInfUltColeta";
            this.lblInfUltColeta.Size = new System.Drawing.Size(0, 13);
            this.lblInfUltColeta.TabIndex = 39;
            // 
            // lblInfIp
            // 
            this.lblInfIp.AutoSize = true;
            this.lblInfIp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblInfIp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblInfIp.Location = new System.Drawing.Point(81, 115);
            this.lblInfIp.Name = "lblInfIp";
            this.lblInfIp.Size = new System.Drawing.Size(0, 13);
            this.lblInfIp.TabIndex = 38;
            // 
            // lblInfTerminal
            // 
            this.lblInfTerminal.AutoSize = true;
            this.lblInfTerminal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblInfTerminal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblInfTerminal.Location = new System.Drawing.Point(81, 69);
            this.lblInfTerminal.Name = "lblInfTerminal";
            this.lblInfTerminal.Size = new System.Drawing.Size(0, 13);
            this.lblInfTerminal.TabIndex = 37;
            // 
            // lblInfLocal
            // 
            this.lblInfLocal.AutoSize = true;
            this.lblInfLocal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblInfLocal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblInfLocal.Location = new System.Drawing.Point(81, 35);
            this.lblInfLocal.Name = "lblInfLocal";
            this.lblInfLocal.Size = new System.Drawing.Size(0, 13);
            this.lblInfLocal.TabIndex = 36;
            // 
            // tabControleAcesso
            // 
            this.tabControleAcesso.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.tabControleAcesso.Controls.Add(this.tabListaAcesso);
            this.tabControleAcesso.Controls.Add(this.lblAtualizandoUsuarios);
            this.tabControleAcesso.Controls.Add(this.lblAviso);
            this.tabControleAcesso.Controls.Add(this.lblEnviarConfiguracoesBis);
            this.tabControleAcesso.Controls.Add(this.picAviso);
            this.tabControleAcesso.Controls.Add(this.linhaControleAcesso);
            this.tabControleAcesso.Controls.Add(this.lblTituloControleAcesso);
            this.tabControleAcesso.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabControleAcesso.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabControleAcesso.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.tabControleAcesso.Location = new System.Drawing.Point(4, 25);
            this.tabControleAcesso.Name = "tabControleAcesso";
            this.tabControleAcesso.Padding = new System.Windows.Forms.Padding(3);
            this.tabControleAcesso.Size = new System.Drawing.Size(943, 588);
            this.tabControleAcesso.TabIndex = 11;
            this.tabControleAcesso.Text = "Empregados";
            // 
            // tabListaAcesso
            // 
            this.tabListaAcesso.Controls.Add(this.tblListagem);
            this.tabListaAcesso.Controls.Add(this.tblAtualizacaoes);
            this.tabListaAcesso.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabListaAcesso.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.tabListaAcesso.Location = new System.Drawing.Point(5, 32);
            this.tabListaAcesso.myBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.tabListaAcesso.Name = "tabListaAcesso";
            this.tabListaAcesso.SelectedIndex = 0;
            this.tabListaAcesso.Size = new System.Drawing.Size(932, 548);
            this.tabListaAcesso.TabIndex = 608;
            // 
            // tblListagem
            // 
            this.tblListagem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.tblListagem.Controls.Add(this.grbListaAcesso);
            this.tblListagem.Location = new System.Drawing.Point(4, 25);
            this.tblListagem.Name = "tblListagem";
            this.tblListagem.Padding = new System.Windows.Forms.Padding(3);
            this.tblListagem.Size = new System.Drawing.Size(924, 519);
            this.tblListagem.TabIndex = 0;
            this.tblListagem.Text = "Listagem";
            // 
            // grbListaAcesso
            // 
            this.grbListaAcesso.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.grbListaAcesso.Controls.Add(this.lblTotUsuarios);
            this.grbListaAcesso.Controls.Add(this.btnPesquisarEmpregado);
            this.grbListaAcesso.Controls.Add(this.dgvListaAcesso);
            this.grbListaAcesso.Controls.Add(this.btnIncluirListaAcesso);
            this.grbListaAcesso.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.grbListaAcesso.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbListaAcesso.Location = new System.Drawing.Point(2, 7);
            this.grbListaAcesso.Name = "grbListaAcesso";
            this.grbListaAcesso.Size = new System.Drawing.Size(916, 509);
            this.grbListaAcesso.TabIndex = 3;
            this.grbListaAcesso.TabStop = false;
            this.grbListaAcesso.Text = "Lista de Empregados";
            // 
            // lblTotUsuarios
            // 
            this.lblTotUsuarios.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.lblTotUsuarios.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblTotUsuarios.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTotUsuarios.Location = new System.Drawing.Point(9, 410);
            this.lblTotUsuarios.Name = "lblTotUsuarios";
            this.lblTotUsuarios.Size = new System.Drawing.Size(485, 42);
            this.lblTotUsuarios.TabIndex = 608;
            // 
            // btnPesquisarEmpregado
            // 
            this.btnPesquisarEmpregado.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPesquisarEmpregado.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnPesquisarEmpregado.FlatAppearance.BorderSize = 0;
            this.btnPesquisarEmpregado.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnPesquisarEmpregado.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnPesquisarEmpregado.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPesquisarEmpregado.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnPesquisarEmpregado.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_sem_texto;
            this.btnPesquisarEmpregado.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnPesquisarEmpregado.Location = new System.Drawing.Point(690, 417);
            this.btnPesquisarEmpregado.Name = "btnPesquisarEmpregado";
            this.btnPesquisarEmpregado.Size = new System.Drawing.Size(106, 23);
            this.btnPesquisarEmpregado.TabIndex = 4;
            this.btnPesquisarEmpregado.Text = "&Pesquisar";
            this.btnPesquisarEmpregado.UseVisualStyleBackColor = true;
            this.btnPesquisarEmpregado.Click += new System.EventHandler(this.btnPesquisarEmpregado_Click);
            // 
            // dgvListaAcesso
            // 
            this.dgvListaAcesso.AllowUserToAddRows = false;
            this.dgvListaAcesso.AllowUserToDeleteRows = false;
            this.dgvListaAcesso.AllowUserToResizeColumns = false;
            this.dgvListaAcesso.AllowUserToResizeRows = false;
            this.dgvListaAcesso.BackgroundColor = System.Drawing.Color.White;
            this.dgvListaAcesso.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvListaAcesso.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvListaAcesso.ColumnHeadersHeight = 40;
            this.dgvListaAcesso.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvListaAcesso.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdListaAcesso,
            this.colNomeListaAcesso,
            this.colCartaoListaAcesso,
            this.colCartaoBarrasListaAcesso,
            this.colCartaoProxListaAcesso,
            this.colNomeExibicaoListaAcesso,
            this.colPisListaAcesso,
            this.colCpfListaAcesso,
            this.colAlterarListaAcesso,
            this.colExcluirListaAcesso});
            this.dgvListaAcesso.Cursor = System.Windows.Forms.Cursors.Default;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvListaAcesso.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvListaAcesso.EnableHeadersVisualStyles = false;
            this.dgvListaAcesso.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.dgvListaAcesso.Location = new System.Drawing.Point(12, 25);
            this.dgvListaAcesso.MultiSelect = false;
            this.dgvListaAcesso.Name = "dgvListaAcesso";
            this.dgvListaAcesso.ReadOnly = true;
            this.dgvListaAcesso.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvListaAcesso.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvListaAcesso.RowHeadersWidth = 25;
            this.dgvListaAcesso.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Control;
            this.dgvListaAcesso.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvListaAcesso.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvListaAcesso.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvListaAcesso.Size = new System.Drawing.Size(898, 373);
            this.dgvListaAcesso.TabIndex = 3;
            this.dgvListaAcesso.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvListaAcesso_CellMouseMove);
            this.dgvListaAcesso.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvListaAcesso_CellFormatting);
            this.dgvListaAcesso.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvListaAcesso_CellClick);
            // 
            // colIdListaAcesso
            // 
            this.colIdListaAcesso.DataPropertyName = "empregadoId";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colIdListaAcesso.DefaultCellStyle = dataGridViewCellStyle5;
            this.colIdListaAcesso.HeaderText = "Id";
            this.colIdListaAcesso.Name = "colIdListaAcesso";
            this.colIdListaAcesso.ReadOnly = true;
            this.colIdListaAcesso.Visible = false;
            // 
            // colNomeListaAcesso
            // 
            this.colNomeListaAcesso.DataPropertyName = "nome";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colNomeListaAcesso.DefaultCellStyle = dataGridViewCellStyle6;
            this.colNomeListaAcesso.HeaderText = "Nome";
            this.colNomeListaAcesso.Name = "colNomeListaAcesso";
            this.colNomeListaAcesso.ReadOnly = true;
            this.colNomeListaAcesso.Width = 150;
            // 
            // colCartaoListaAcesso
            // 
            this.colCartaoListaAcesso.DataPropertyName = "cartao";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCartaoListaAcesso.DefaultCellStyle = dataGridViewCellStyle7;
            this.colCartaoListaAcesso.HeaderText = "Cartão / Matrícula";
            this.colCartaoListaAcesso.Name = "colCartaoListaAcesso";
            this.colCartaoListaAcesso.ReadOnly = true;
            this.colCartaoListaAcesso.Width = 90;
            // 
            // colCartaoBarrasListaAcesso
            // 
            this.colCartaoBarrasListaAcesso.DataPropertyName = "cartaoBarras";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCartaoBarrasListaAcesso.DefaultCellStyle = dataGridViewCellStyle8;
            this.colCartaoBarrasListaAcesso.HeaderText = "Cartão Barras";
            this.colCartaoBarrasListaAcesso.Name = "colCartaoBarrasListaAcesso";
            this.colCartaoBarrasListaAcesso.ReadOnly = true;
            this.colCartaoBarrasListaAcesso.Width = 80;
            // 
            // colCartaoProxListaAcesso
            // 
            this.colCartaoProxListaAcesso.DataPropertyName = "cartaoProx";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCartaoProxListaAcesso.DefaultCellStyle = dataGridViewCellStyle9;
            this.colCartaoProxListaAcesso.HeaderText = "Cartão Prox";
            this.colCartaoProxListaAcesso.Name = "colCartaoProxListaAcesso";
            this.colCartaoProxListaAcesso.ReadOnly = true;
            this.colCartaoProxListaAcesso.Width = 80;
            // 
            // colNomeExibicaoListaAcesso
            // 
            this.colNomeExibicaoListaAcesso.DataPropertyName = "nomeExibicao";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colNomeExibicaoListaAcesso.DefaultCellStyle = dataGridViewCellStyle10;
            this.colNomeExibicaoListaAcesso.HeaderText = "Nome de Exibição";
            this.colNomeExibicaoListaAcesso.Name = "colNomeExibicaoListaAcesso";
            this.colNomeExibicaoListaAcesso.ReadOnly = true;
            this.colNomeExibicaoListaAcesso.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colNomeExibicaoListaAcesso.Width = 120;
            // 
            // colPisListaAcesso
            // 
            this.colPisListaAcesso.DataPropertyName = "Pis";
            this.colPisListaAcesso.HeaderText = "PIS";
            this.colPisListaAcesso.Name = "colPisListaAcesso";
            this.colPisListaAcesso.ReadOnly = true;
            this.colPisListaAcesso.Width = 115;
            // 
            // colCpfListaAcesso
            // 
            this.colCpfListaAcesso.DataPropertyName = "Cpf";
            this.colCpfListaAcesso.HeaderText = "CPF";
            this.colCpfListaAcesso.Name = "colCpfListaAcesso";
            this.colCpfListaAcesso.ReadOnly = true;
            // 
            // colAlterarListaAcesso
            // 
            this.colAlterarListaAcesso.HeaderText = "Alterar";
            this.colAlterarListaAcesso.Name = "colAlterarListaAcesso";
            this.colAlterarListaAcesso.ReadOnly = true;
            this.colAlterarListaAcesso.Width = 60;
            // 
            // colExcluirListaAcesso
            // 
            this.colExcluirListaAcesso.HeaderText = "Excluir";
            this.colExcluirListaAcesso.Name = "colExcluirListaAcesso";
            this.colExcluirListaAcesso.ReadOnly = true;
            this.colExcluirListaAcesso.Width = 60;
            // 
            // btnIncluirListaAcesso
            // 
            this.btnIncluirListaAcesso.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIncluirListaAcesso.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnIncluirListaAcesso.FlatAppearance.BorderSize = 0;
            this.btnIncluirListaAcesso.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnIncluirListaAcesso.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnIncluirListaAcesso.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIncluirListaAcesso.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnIncluirListaAcesso.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_sem_texto;
            this.btnIncluirListaAcesso.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnIncluirListaAcesso.Location = new System.Drawing.Point(802, 417);
            this.btnIncluirListaAcesso.Name = "btnIncluirListaAcesso";
            this.btnIncluirListaAcesso.Size = new System.Drawing.Size(106, 23);
            this.btnIncluirListaAcesso.TabIndex = 1;
            this.btnIncluirListaAcesso.Text = "&Incluir";
            this.btnIncluirListaAcesso.UseVisualStyleBackColor = true;
            this.btnIncluirListaAcesso.Click += new System.EventHandler(this.btnIncluirListaAcesso_Click);
            // 
            // tblAtualizacaoes
            // 
            this.tblAtualizacaoes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.tblAtualizacaoes.Controls.Add(this.grbAtualizacoesRepPlus);
            this.tblAtualizacaoes.Location = new System.Drawing.Point(4, 25);
            this.tblAtualizacaoes.Name = "tblAtualizacaoes";
            this.tblAtualizacaoes.Padding = new System.Windows.Forms.Padding(3);
            this.tblAtualizacaoes.Size = new System.Drawing.Size(924, 519);
            this.tblAtualizacaoes.TabIndex = 1;
            this.tblAtualizacaoes.Text = "Atualizações Pendentes";
            // 
            // grbAtualizacoesRepPlus
            // 
            this.grbAtualizacoesRepPlus.Controls.Add(this.lblQuantidadePendencias);
            this.grbAtualizacoesRepPlus.Controls.Add(this.dgvAtualizacoes);
            this.grbAtualizacoesRepPlus.Controls.Add(this.btnEnviarAlteracoes);
            this.grbAtualizacoesRepPlus.Location = new System.Drawing.Point(6, 6);
            this.grbAtualizacoesRepPlus.Name = "grbAtualizacoesRepPlus";
            this.grbAtualizacoesRepPlus.Size = new System.Drawing.Size(912, 507);
            this.grbAtualizacoesRepPlus.TabIndex = 0;
            this.grbAtualizacoesRepPlus.TabStop = false;
            this.grbAtualizacoesRepPlus.Text = "Atualizações";
            // 
            // lblQuantidadePendencias
            // 
            this.lblQuantidadePendencias.AutoSize = true;
            this.lblQuantidadePendencias.Location = new System.Drawing.Point(21, 467);
            this.lblQuantidadePendencias.Name = "lblQuantidadePendencias";
            this.lblQuantidadePendencias.Size = new System.Drawing.Size(178, 16);
            this.lblQuantidadePendencias.TabIndex = 615;
            this.lblQuantidadePendencias.Text = "0 Atualizações Pendentes";
            // 
            // dgvAtualizacoes
            // 
            this.dgvAtualizacoes.AllowUserToAddRows = false;
            this.dgvAtualizacoes.AllowUserToDeleteRows = false;
            this.dgvAtualizacoes.AllowUserToResizeColumns = false;
            this.dgvAtualizacoes.AllowUserToResizeRows = false;
            this.dgvAtualizacoes.BackgroundColor = System.Drawing.Color.White;
            this.dgvAtualizacoes.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Verdana", 9.75F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAtualizacoes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dgvAtualizacoes.ColumnHeadersHeight = 40;
            this.dgvAtualizacoes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAtualizacoes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNomeAtualizacoes,
            this.PIS,
            this.CPF,
            this.Status,
            this.colRep});
            this.dgvAtualizacoes.Cursor = System.Windows.Forms.Cursors.Default;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Verdana", 9.75F);
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAtualizacoes.DefaultCellStyle = dataGridViewCellStyle12;
            this.dgvAtualizacoes.EnableHeadersVisualStyles = false;
            this.dgvAtualizacoes.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.dgvAtualizacoes.Location = new System.Drawing.Point(6, 32);
            this.dgvAtualizacoes.MultiSelect = false;
            this.dgvAtualizacoes.Name = "dgvAtualizacoes";
            this.dgvAtualizacoes.ReadOnly = true;
            this.dgvAtualizacoes.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Verdana", 9.75F);
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAtualizacoes.RowHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dgvAtualizacoes.RowHeadersWidth = 25;
            this.dgvAtualizacoes.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Control;
            this.dgvAtualizacoes.RowsDefaultCellStyle = dataGridViewCellStyle14;
            this.dgvAtualizacoes.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAtualizacoes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvAtualizacoes.Size = new System.Drawing.Size(900, 409);
            this.dgvAtualizacoes.TabIndex = 614;
            // 
            // colNomeAtualizacoes
            // 
            this.colNomeAtualizacoes.DataPropertyName = "Nome";
            this.colNomeAtualizacoes.HeaderText = "Nome";
            this.colNomeAtualizacoes.Name = "colNomeAtualizacoes";
            this.colNomeAtualizacoes.ReadOnly = true;
            this.colNomeAtualizacoes.Width = 200;
            // 
            // PIS
            // 
            this.PIS.DataPropertyName = "PIS";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.PIS.DefaultCellStyle = dataGridViewCellStyle15;
            this.PIS.HeaderText = "PIS";
            this.PIS.Name = "PIS";
            this.PIS.ReadOnly = true;
            this.PIS.Width = 140;
            // 
            // CPF
            // 
            this.CPF.DataPropertyName = "CPF";
            this.CPF.HeaderText = "CPF";
            this.CPF.Name = "CPF";
            this.CPF.ReadOnly = true;
            this.CPF.Width = 140;
            // 
            // Status
            // 
            this.Status.DataPropertyName = "Status";
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.Width = 205;
            // 
            // colRep
            // 
            this.colRep.DataPropertyName = "Descricao";
            this.colRep.HeaderText = "Rep";
            this.colRep.Name = "colRep";
            this.colRep.ReadOnly = true;
            this.colRep.Width = 180;
            // 
            // btnEnviarAlteracoes
            // 
            this.btnEnviarAlteracoes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnviarAlteracoes.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnEnviarAlteracoes.FlatAppearance.BorderSize = 0;
            this.btnEnviarAlteracoes.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnEnviarAlteracoes.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnEnviarAlteracoes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnviarAlteracoes.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnEnviarAlteracoes.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_sem_texto;
            this.btnEnviarAlteracoes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnEnviarAlteracoes.Location = new System.Drawing.Point(24, 32);
            this.btnEnviarAlteracoes.Name = "btnEnviarAlteracoes";
            this.btnEnviarAlteracoes.Size = new System.Drawing.Size(185, 23);
            this.btnEnviarAlteracoes.TabIndex = 613;
            this.btnEnviarAlteracoes.Text = "&Enviar Alterações Rep Plus";
            this.btnEnviarAlteracoes.UseVisualStyleBackColor = true;
            this.btnEnviarAlteracoes.Visible = false;
            this.btnEnviarAlteracoes.Click += new System.EventHandler(this.btnEnviarAlteracoes_Click);
            // 
            // lblAtualizandoUsuarios
            // 
            this.lblAtualizandoUsuarios.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.lblAtualizandoUsuarios.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblAtualizandoUsuarios.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAtualizandoUsuarios.Location = new System.Drawing.Point(17, 530);
            this.lblAtualizandoUsuarios.Name = "lblAtualizandoUsuarios";
            this.lblAtualizandoUsuarios.Size = new System.Drawing.Size(389, 19);
            this.lblAtualizandoUsuarios.TabIndex = 607;
            this.lblAtualizandoUsuarios.Text = "lblAtualizandoUsuarios";
            this.lblAtualizandoUsuarios.Visible = false;
            // 
            // lblAviso
            // 
            this.lblAviso.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.lblAviso.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblAviso.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAviso.Location = new System.Drawing.Point(547, 540);
            this.lblAviso.Name = "lblAviso";
            this.lblAviso.Size = new System.Drawing.Size(240, 19);
            this.lblAviso.TabIndex = 606;
            this.lblAviso.Text = "Foi efetuada uma alteração";
            this.lblAviso.Visible = false;
            // 
            // lblEnviarConfiguracoesBis
            // 
            this.lblEnviarConfiguracoesBis.AutoSize = true;
            this.lblEnviarConfiguracoesBis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.lblEnviarConfiguracoesBis.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEnviarConfiguracoesBis.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblEnviarConfiguracoesBis.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.lblEnviarConfiguracoesBis.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblEnviarConfiguracoesBis.Location = new System.Drawing.Point(548, 560);
            this.lblEnviarConfiguracoesBis.Name = "lblEnviarConfiguracoesBis";
            this.lblEnviarConfiguracoesBis.Size = new System.Drawing.Size(230, 16);
            this.lblEnviarConfiguracoesBis.TabIndex = 605;
            this.lblEnviarConfiguracoesBis.Text = "Clique aqui para sincronizar o Rep";
            this.lblEnviarConfiguracoesBis.Visible = false;
            // 
            // picAviso
            // 
            this.picAviso.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.picAviso.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAviso.ErrorImage = null;
            this.picAviso.Image = ((System.Drawing.Image)(resources.GetObject("picAviso.Image")));
            this.picAviso.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picAviso.InitialImage = null;
            this.picAviso.Location = new System.Drawing.Point(492, 530);
            this.picAviso.Name = "picAviso";
            this.picAviso.Size = new System.Drawing.Size(42, 45);
            this.picAviso.TabIndex = 604;
            this.picAviso.TabStop = false;
            this.picAviso.Visible = false;
            // 
            // linhaControleAcesso
            // 
            this.linhaControleAcesso.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(97)))), ((int)(((byte)(119)))));
            this.linhaControleAcesso.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.linhaControleAcesso.Location = new System.Drawing.Point(5, 24);
            this.linhaControleAcesso.Multiline = true;
            this.linhaControleAcesso.Name = "linhaControleAcesso";
            this.linhaControleAcesso.Size = new System.Drawing.Size(232, 1);
            this.linhaControleAcesso.TabIndex = 596;
            // 
            // lblTituloControleAcesso
            // 
            this.lblTituloControleAcesso.AutoSize = true;
            this.lblTituloControleAcesso.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.lblTituloControleAcesso.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblTituloControleAcesso.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.lblTituloControleAcesso.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTituloControleAcesso.Location = new System.Drawing.Point(5, 5);
            this.lblTituloControleAcesso.Name = "lblTituloControleAcesso";
            this.lblTituloControleAcesso.Size = new System.Drawing.Size(110, 18);
            this.lblTituloControleAcesso.TabIndex = 595;
            this.lblTituloControleAcesso.Text = "Empregados";
            // 
            // tabRep
            // 
            this.tabRep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.tabRep.Controls.Add(this.grbRep);
            this.tabRep.Controls.Add(this.linhaRep);
            this.tabRep.Controls.Add(this.lblTituloRep);
            this.tabRep.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.tabRep.Location = new System.Drawing.Point(4, 25);
            this.tabRep.Name = "tabRep";
            this.tabRep.Size = new System.Drawing.Size(943, 588);
            this.tabRep.TabIndex = 13;
            this.tabRep.Text = "Rep";
            this.tabRep.Click += new System.EventHandler(this.tabRep_Click);
            // 
            // grbRep
            // 
            this.grbRep.Controls.Add(this.btnIncluirRep);
            this.grbRep.Controls.Add(this.dgvRep);
            this.grbRep.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.grbRep.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbRep.Location = new System.Drawing.Point(67, 59);
            this.grbRep.Name = "grbRep";
            this.grbRep.Size = new System.Drawing.Size(835, 446);
            this.grbRep.TabIndex = 599;
            this.grbRep.TabStop = false;
            this.grbRep.Text = "Rep";
            // 
            // btnIncluirRep
            // 
            this.btnIncluirRep.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIncluirRep.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnIncluirRep.FlatAppearance.BorderSize = 0;
            this.btnIncluirRep.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnIncluirRep.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnIncluirRep.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIncluirRep.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnIncluirRep.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_sem_texto;
            this.btnIncluirRep.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnIncluirRep.Location = new System.Drawing.Point(713, 410);
            this.btnIncluirRep.Name = "btnIncluirRep";
            this.btnIncluirRep.Size = new System.Drawing.Size(106, 23);
            this.btnIncluirRep.TabIndex = 6;
            this.btnIncluirRep.Text = "&Incluir";
            this.btnIncluirRep.UseVisualStyleBackColor = true;
            this.btnIncluirRep.Click += new System.EventHandler(this.btnIncluirRep_Click);
            // 
            // dgvRep
            // 
            this.dgvRep.AllowUserToAddRows = false;
            this.dgvRep.AllowUserToDeleteRows = false;
            this.dgvRep.AllowUserToResizeRows = false;
            this.dgvRep.BackgroundColor = System.Drawing.Color.White;
            this.dgvRep.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRep.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle16;
            this.dgvRep.ColumnHeadersHeight = 65;
            this.dgvRep.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvRep.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdRep,
            this.colDescricao,
            this.colEnderecoIp,
            this.colModelo,
            this.serial,
            this.colRepConfigLeitorCPF,
            this.dataGridViewImageColumn1,
            this.dataGridViewImageColumn2,
            this.colTipoConexao,
            this.colHost,
            this.colNomeRep});
            this.dgvRep.Cursor = System.Windows.Forms.Cursors.Default;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvRep.DefaultCellStyle = dataGridViewCellStyle17;
            this.dgvRep.EnableHeadersVisualStyles = false;
            this.dgvRep.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.dgvRep.Location = new System.Drawing.Point(6, 25);
            this.dgvRep.MultiSelect = false;
            this.dgvRep.Name = "dgvRep";
            this.dgvRep.ReadOnly = true;
            this.dgvRep.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle18.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRep.RowHeadersDefaultCellStyle = dataGridViewCellStyle18;
            this.dgvRep.RowHeadersWidth = 25;
            this.dgvRep.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Control;
            this.dgvRep.RowsDefaultCellStyle = dataGridViewCellStyle19;
            this.dgvRep.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvRep.Size = new System.Drawing.Size(823, 372);
            this.dgvRep.TabIndex = 5;
            this.dgvRep.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvRep_CellMouseMove);
            this.dgvRep.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvRep_CellFormatting);
            this.dgvRep.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvRep_RowsAdded);
            this.dgvRep.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRep_CellClick);
            this.dgvRep.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRep_CellContentClick);
            // 
            // colIdRep
            // 
            this.colIdRep.DataPropertyName = "RepId";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colIdRep.DefaultCellStyle = dataGridViewCellStyle20;
            this.colIdRep.HeaderText = " Id";
            this.colIdRep.Name = "colIdRep";
            this.colIdRep.ReadOnly = true;
            this.colIdRep.Visible = false;
            // 
            // colDescricao
            // 
            this.colDescricao.DataPropertyName = "Desc";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colDescricao.DefaultCellStyle = dataGridViewCellStyle21;
            this.colDescricao.HeaderText = " Descrição";
            this.colDescricao.Name = "colDescricao";
            this.colDescricao.ReadOnly = true;
            this.colDescricao.Width = 260;
            // 
            // colEnderecoIp
            // 
            this.colEnderecoIp.DataPropertyName = "Ip";
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colEnderecoIp.DefaultCellStyle = dataGridViewCellStyle22;
            this.colEnderecoIp.HeaderText = " End. IP";
            this.colEnderecoIp.Name = "colEnderecoIp";
            this.colEnderecoIp.ReadOnly = true;
            this.colEnderecoIp.Width = 135;
            // 
            // colModelo
            // 
            this.colModelo.DataPropertyName = "Modelo";
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colModelo.DefaultCellStyle = dataGridViewCellStyle23;
            this.colModelo.HeaderText = " Modelo";
            this.colModelo.Name = "colModelo";
            this.colModelo.ReadOnly = true;
            this.colModelo.Width = 140;
            // 
            // serial
            // 
            this.serial.DataPropertyName = "Serial";
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.serial.DefaultCellStyle = dataGridViewCellStyle24;
            this.serial.HeaderText = " Número de série";
            this.serial.Name = "serial";
            this.serial.ReadOnly = true;
            this.serial.Width = 90;
            // 
            // colRepConfigLeitorCPF
            // 
            this.colRepConfigLeitorCPF.DataPropertyName = "ConfiguracaoLeitorCPF";
            this.colRepConfigLeitorCPF.HeaderText = " Leitor config. por:";
            this.colRepConfigLeitorCPF.Name = "colRepConfigLeitorCPF";
            this.colRepConfigLeitorCPF.ReadOnly = true;
            this.colRepConfigLeitorCPF.Width = 80;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "Alt";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Width = 35;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.HeaderText = "Ex";
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.ReadOnly = true;
            this.dataGridViewImageColumn2.Width = 35;
            // 
            // colTipoConexao
            // 
            this.colTipoConexao.DataPropertyName = "TipoConexao";
            this.colTipoConexao.HeaderText = "TipoConexao";
            this.colTipoConexao.Name = "colTipoConexao";
            this.colTipoConexao.ReadOnly = true;
            this.colTipoConexao.Visible = false;
            // 
            // colHost
            // 
            this.colHost.DataPropertyName = "Host";
            this.colHost.HeaderText = "Host";
            this.colHost.Name = "colHost";
            this.colHost.ReadOnly = true;
            this.colHost.Visible = false;
            // 
            // colNomeRep
            // 
            this.colNomeRep.DataPropertyName = "NomeRep";
            this.colNomeRep.HeaderText = "NomeRep";
            this.colNomeRep.Name = "colNomeRep";
            this.colNomeRep.ReadOnly = true;
            this.colNomeRep.Visible = false;
            // 
            // linhaRep
            // 
            this.linhaRep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(97)))), ((int)(((byte)(119)))));
            this.linhaRep.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.linhaRep.Location = new System.Drawing.Point(5, 24);
            this.linhaRep.Multiline = true;
            this.linhaRep.Name = "linhaRep";
            this.linhaRep.Size = new System.Drawing.Size(232, 1);
            this.linhaRep.TabIndex = 597;
            // 
            // lblTituloRep
            // 
            this.lblTituloRep.AutoSize = true;
            this.lblTituloRep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.lblTituloRep.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblTituloRep.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.lblTituloRep.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTituloRep.Location = new System.Drawing.Point(5, 5);
            this.lblTituloRep.Name = "lblTituloRep";
            this.lblTituloRep.Size = new System.Drawing.Size(40, 18);
            this.lblTituloRep.TabIndex = 596;
            this.lblTituloRep.Text = "Rep";
            // 
            // tabArquivo
            // 
            this.tabArquivo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.tabArquivo.Controls.Add(this.grbArquivo);
            this.tabArquivo.Controls.Add(this.linhaArquivo);
            this.tabArquivo.Controls.Add(this.lblTituloArquivo);
            this.tabArquivo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.tabArquivo.Location = new System.Drawing.Point(4, 25);
            this.tabArquivo.Name = "tabArquivo";
            this.tabArquivo.Size = new System.Drawing.Size(943, 588);
            this.tabArquivo.TabIndex = 14;
            this.tabArquivo.Text = "Arquivos";
            // 
            // grbArquivo
            // 
            this.grbArquivo.Controls.Add(this.btnIncluirArquivo);
            this.grbArquivo.Controls.Add(this.dgvArquivo);
            this.grbArquivo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbArquivo.Location = new System.Drawing.Point(74, 47);
            this.grbArquivo.Name = "grbArquivo";
            this.grbArquivo.Size = new System.Drawing.Size(792, 476);
            this.grbArquivo.TabIndex = 599;
            this.grbArquivo.TabStop = false;
            this.grbArquivo.Text = "Arquivos";
            // 
            // btnIncluirArquivo
            // 
            this.btnIncluirArquivo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIncluirArquivo.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnIncluirArquivo.FlatAppearance.BorderSize = 0;
            this.btnIncluirArquivo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnIncluirArquivo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnIncluirArquivo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIncluirArquivo.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnIncluirArquivo.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_sem_texto;
            this.btnIncluirArquivo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnIncluirArquivo.Location = new System.Drawing.Point(681, 433);
            this.btnIncluirArquivo.Name = "btnIncluirArquivo";
            this.btnIncluirArquivo.Size = new System.Drawing.Size(106, 23);
            this.btnIncluirArquivo.TabIndex = 7;
            this.btnIncluirArquivo.Text = "&Incluir";
            this.btnIncluirArquivo.UseVisualStyleBackColor = true;
            this.btnIncluirArquivo.Click += new System.EventHandler(this.btnIncluirArquivo_Click);
            // 
            // dgvArquivo
            // 
            this.dgvArquivo.AllowUserToAddRows = false;
            this.dgvArquivo.AllowUserToDeleteRows = false;
            this.dgvArquivo.AllowUserToResizeColumns = false;
            this.dgvArquivo.AllowUserToResizeRows = false;
            this.dgvArquivo.BackgroundColor = System.Drawing.Color.White;
            this.dgvArquivo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle25.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Verdana", 9.75F);
            dataGridViewCellStyle25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvArquivo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle25;
            this.dgvArquivo.ColumnHeadersHeight = 40;
            this.dgvArquivo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvArquivo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colId,
            this.colCaminho,
            this.colFormato,
            this.Conteúdo,
            this.dataGridViewImageColumn3,
            this.dataGridViewImageColumn4});
            this.dgvArquivo.Cursor = System.Windows.Forms.Cursors.Default;
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle26.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle26.Font = new System.Drawing.Font("Verdana", 9.75F);
            dataGridViewCellStyle26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            dataGridViewCellStyle26.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle26.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvArquivo.DefaultCellStyle = dataGridViewCellStyle26;
            this.dgvArquivo.EnableHeadersVisualStyles = false;
            this.dgvArquivo.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.dgvArquivo.Location = new System.Drawing.Point(18, 22);
            this.dgvArquivo.MultiSelect = false;
            this.dgvArquivo.Name = "dgvArquivo";
            this.dgvArquivo.ReadOnly = true;
            this.dgvArquivo.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle27.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("Verdana", 9.75F);
            dataGridViewCellStyle27.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle27.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvArquivo.RowHeadersDefaultCellStyle = dataGridViewCellStyle27;
            this.dgvArquivo.RowHeadersWidth = 25;
            this.dgvArquivo.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle28.SelectionBackColor = System.Drawing.SystemColors.Control;
            this.dgvArquivo.RowsDefaultCellStyle = dataGridViewCellStyle28;
            this.dgvArquivo.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvArquivo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvArquivo.Size = new System.Drawing.Size(768, 408);
            this.dgvArquivo.TabIndex = 6;
            this.dgvArquivo.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvArquivo_CellMouseMove);
            this.dgvArquivo.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvArquivo_CellFormatting);
            this.dgvArquivo.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvArquivo_CellClick);
            // 
            // colId
            // 
            this.colId.DataPropertyName = "arquivoBilheteId";
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colId.DefaultCellStyle = dataGridViewCellStyle29;
            this.colId.HeaderText = "Id";
            this.colId.Name = "colId";
            this.colId.ReadOnly = true;
            this.colId.Visible = false;
            // 
            // colCaminho
            // 
            this.colCaminho.DataPropertyName = "LocalBilhete";
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCaminho.DefaultCellStyle = dataGridViewCellStyle30;
            this.colCaminho.HeaderText = "Caminho do arquivo";
            this.colCaminho.Name = "colCaminho";
            this.colCaminho.ReadOnly = true;
            this.colCaminho.Width = 350;
            // 
            // colFormato
            // 
            this.colFormato.DataPropertyName = "descricaoREP";
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colFormato.DefaultCellStyle = dataGridViewCellStyle31;
            this.colFormato.HeaderText = "REP";
            this.colFormato.Name = "colFormato";
            this.colFormato.ReadOnly = true;
            this.colFormato.Width = 130;
            // 
            // Conteúdo
            // 
            this.Conteúdo.DataPropertyName = "tipoExportacao";
            this.Conteúdo.HeaderText = "Conteúdo";
            this.Conteúdo.Name = "Conteúdo";
            this.Conteúdo.ReadOnly = true;
            this.Conteúdo.Width = 140;
            // 
            // dataGridViewImageColumn3
            // 
            this.dataGridViewImageColumn3.HeaderText = "Alterar";
            this.dataGridViewImageColumn3.Name = "dataGridViewImageColumn3";
            this.dataGridViewImageColumn3.ReadOnly = true;
            this.dataGridViewImageColumn3.Width = 60;
            // 
            // dataGridViewImageColumn4
            // 
            this.dataGridViewImageColumn4.HeaderText = "Excluir";
            this.dataGridViewImageColumn4.Name = "dataGridViewImageColumn4";
            this.dataGridViewImageColumn4.ReadOnly = true;
            this.dataGridViewImageColumn4.Width = 60;
            // 
            // linhaArquivo
            // 
            this.linhaArquivo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(97)))), ((int)(((byte)(119)))));
            this.linhaArquivo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.linhaArquivo.Location = new System.Drawing.Point(5, 24);
            this.linhaArquivo.Multiline = true;
            this.linhaArquivo.Name = "linhaArquivo";
            this.linhaArquivo.Size = new System.Drawing.Size(232, 1);
            this.linhaArquivo.TabIndex = 598;
            // 
            // lblTituloArquivo
            // 
            this.lblTituloArquivo.AutoSize = true;
            this.lblTituloArquivo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.lblTituloArquivo.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblTituloArquivo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.lblTituloArquivo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTituloArquivo.Location = new System.Drawing.Point(3, 7);
            this.lblTituloArquivo.Name = "lblTituloArquivo";
            this.lblTituloArquivo.Size = new System.Drawing.Size(80, 18);
            this.lblTituloArquivo.TabIndex = 597;
            this.lblTituloArquivo.Text = "Arquivos";
            // 
            // tabBiometria
            // 
            this.tabBiometria.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.tabBiometria.Controls.Add(this.grbBackupDigitais);
            this.tabBiometria.Controls.Add(this.linhaBio);
            this.tabBiometria.Controls.Add(this.lblTituloBio);
            this.tabBiometria.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.tabBiometria.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.tabBiometria.Location = new System.Drawing.Point(4, 25);
            this.tabBiometria.Name = "tabBiometria";
            this.tabBiometria.Padding = new System.Windows.Forms.Padding(3);
            this.tabBiometria.Size = new System.Drawing.Size(943, 588);
            this.tabBiometria.TabIndex = 12;
            this.tabBiometria.Text = "Biometria";
            // 
            // grbBackupDigitais
            // 
            this.grbBackupDigitais.Controls.Add(this.btnBackupDigitais);
            this.grbBackupDigitais.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.grbBackupDigitais.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbBackupDigitais.Location = new System.Drawing.Point(360, 242);
            this.grbBackupDigitais.Name = "grbBackupDigitais";
            this.grbBackupDigitais.Size = new System.Drawing.Size(301, 105);
            this.grbBackupDigitais.TabIndex = 619;
            this.grbBackupDigitais.TabStop = false;
            this.grbBackupDigitais.Text = "Transferência de Digitais";
            // 
            // btnBackupDigitais
            // 
            this.btnBackupDigitais.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBackupDigitais.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnBackupDigitais.FlatAppearance.BorderSize = 0;
            this.btnBackupDigitais.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnBackupDigitais.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnBackupDigitais.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBackupDigitais.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnBackupDigitais.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_sem_texto;
            this.btnBackupDigitais.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBackupDigitais.Location = new System.Drawing.Point(183, 73);
            this.btnBackupDigitais.Name = "btnBackupDigitais";
            this.btnBackupDigitais.Size = new System.Drawing.Size(106, 23);
            this.btnBackupDigitais.TabIndex = 4;
            this.btnBackupDigitais.Text = "A&lterar";
            this.btnBackupDigitais.UseVisualStyleBackColor = true;
            this.btnBackupDigitais.Click += new System.EventHandler(this.btnBackupDigitais_Click);
            // 
            // linhaBio
            // 
            this.linhaBio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(97)))), ((int)(((byte)(119)))));
            this.linhaBio.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.linhaBio.Location = new System.Drawing.Point(5, 24);
            this.linhaBio.Multiline = true;
            this.linhaBio.Name = "linhaBio";
            this.linhaBio.Size = new System.Drawing.Size(232, 1);
            this.linhaBio.TabIndex = 604;
            // 
            // lblTituloBio
            // 
            this.lblTituloBio.AutoSize = true;
            this.lblTituloBio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.lblTituloBio.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblTituloBio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.lblTituloBio.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTituloBio.Location = new System.Drawing.Point(5, 5);
            this.lblTituloBio.Name = "lblTituloBio";
            this.lblTituloBio.Size = new System.Drawing.Size(87, 18);
            this.lblTituloBio.TabIndex = 603;
            this.lblTituloBio.Text = "Biometria";
            // 
            // tbpPapel
            // 
            this.tbpPapel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.tbpPapel.Controls.Add(this.btnAtualizarStatusPapel);
            this.tbpPapel.Controls.Add(this.grbFiltroPapel);
            this.tbpPapel.Controls.Add(this.gbImpressorasRep);
            this.tbpPapel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.tbpPapel.Location = new System.Drawing.Point(4, 25);
            this.tbpPapel.Name = "tbpPapel";
            this.tbpPapel.Padding = new System.Windows.Forms.Padding(3);
            this.tbpPapel.Size = new System.Drawing.Size(943, 588);
            this.tbpPapel.TabIndex = 15;
            this.tbpPapel.Text = "Papel";
            // 
            // btnAtualizarStatusPapel
            // 
            this.btnAtualizarStatusPapel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.btnAtualizarStatusPapel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAtualizarStatusPapel.Location = new System.Drawing.Point(745, 27);
            this.btnAtualizarStatusPapel.Name = "btnAtualizarStatusPapel";
            this.btnAtualizarStatusPapel.Size = new System.Drawing.Size(0, 0);
            this.btnAtualizarStatusPapel.TabIndex = 608;
            this.btnAtualizarStatusPapel.Text = "Verificar status do papel";
            this.btnAtualizarStatusPapel.UseVisualStyleBackColor = true;
            this.btnAtualizarStatusPapel.Click += new System.EventHandler(this.btnAtualizarStatusPapel_Click);
            // 
            // grbFiltroPapel
            // 
            this.grbFiltroPapel.Controls.Add(this.cboGrupo);
            this.grbFiltroPapel.Controls.Add(this.lblFiltroGrupo);
            this.grbFiltroPapel.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.grbFiltroPapel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbFiltroPapel.Location = new System.Drawing.Point(6, 0);
            this.grbFiltroPapel.Name = "grbFiltroPapel";
            this.grbFiltroPapel.Size = new System.Drawing.Size(731, 68);
            this.grbFiltroPapel.TabIndex = 604;
            this.grbFiltroPapel.TabStop = false;
            this.grbFiltroPapel.Text = "Filtro";
            // 
            // cboGrupo
            // 
            this.cboGrupo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGrupo.FormattingEnabled = true;
            this.cboGrupo.Location = new System.Drawing.Point(94, 28);
            this.cboGrupo.Name = "cboGrupo";
            this.cboGrupo.Size = new System.Drawing.Size(489, 26);
            this.cboGrupo.TabIndex = 1;
            this.cboGrupo.SelectedIndexChanged += new System.EventHandler(this.cboGrupo_SelectedIndexChanged);
            // 
            // lblFiltroGrupo
            // 
            this.lblFiltroGrupo.AutoSize = true;
            this.lblFiltroGrupo.Location = new System.Drawing.Point(10, 31);
            this.lblFiltroGrupo.Name = "lblFiltroGrupo";
            this.lblFiltroGrupo.Size = new System.Drawing.Size(63, 18);
            this.lblFiltroGrupo.TabIndex = 0;
            this.lblFiltroGrupo.Text = "Grupo:";
            // 
            // gbImpressorasRep
            // 
            this.gbImpressorasRep.CausesValidation = false;
            this.gbImpressorasRep.Controls.Add(this.tabStatusPapel);
            this.gbImpressorasRep.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.gbImpressorasRep.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.gbImpressorasRep.Location = new System.Drawing.Point(6, 89);
            this.gbImpressorasRep.Name = "gbImpressorasRep";
            this.gbImpressorasRep.Size = new System.Drawing.Size(931, 475);
            this.gbImpressorasRep.TabIndex = 600;
            this.gbImpressorasRep.TabStop = false;
            this.gbImpressorasRep.Text = "Impressoras Rep de todas as empresas";
            // 
            // tabStatusPapel
            // 
            this.tabStatusPapel.Controls.Add(this.tbpStatusPapelRepPlus);
            this.tabStatusPapel.Controls.Add(this.tbpStatusPapelRep);
            this.tabStatusPapel.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.tabStatusPapel.Location = new System.Drawing.Point(6, 25);
            this.tabStatusPapel.myBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.tabStatusPapel.Name = "tabStatusPapel";
            this.tabStatusPapel.SelectedIndex = 0;
            this.tabStatusPapel.Size = new System.Drawing.Size(912, 411);
            this.tabStatusPapel.TabIndex = 606;
            this.tabStatusPapel.SelectedIndexChanged += new System.EventHandler(this.tabStatusPapel_SelectedIndexChanged);
            // 
            // tbpStatusPapelRepPlus
            // 
            this.tbpStatusPapelRepPlus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.tbpStatusPapelRepPlus.Controls.Add(this.groupBox2);
            this.tbpStatusPapelRepPlus.Location = new System.Drawing.Point(4, 25);
            this.tbpStatusPapelRepPlus.Name = "tbpStatusPapelRepPlus";
            this.tbpStatusPapelRepPlus.Padding = new System.Windows.Forms.Padding(3);
            this.tbpStatusPapelRepPlus.Size = new System.Drawing.Size(904, 382);
            this.tbpStatusPapelRepPlus.TabIndex = 0;
            this.tbpStatusPapelRepPlus.Text = "Inner Rep Plus";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dgvImpressorasRepPlus);
            this.groupBox2.Location = new System.Drawing.Point(6, 13);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(892, 394);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            // 
            // dgvImpressorasRepPlus
            // 
            this.dgvImpressorasRepPlus.AllowDrop = true;
            this.dgvImpressorasRepPlus.AllowUserToAddRows = false;
            this.dgvImpressorasRepPlus.AllowUserToDeleteRows = false;
            this.dgvImpressorasRepPlus.AllowUserToResizeColumns = false;
            this.dgvImpressorasRepPlus.AllowUserToResizeRows = false;
            this.dgvImpressorasRepPlus.BackgroundColor = System.Drawing.Color.White;
            this.dgvImpressorasRepPlus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvImpressorasRepPlus.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle32.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle32.Font = new System.Drawing.Font("Verdana", 9.75F);
            dataGridViewCellStyle32.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            dataGridViewCellStyle32.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle32.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle32.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvImpressorasRepPlus.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle32;
            this.dgvImpressorasRepPlus.ColumnHeadersHeight = 60;
            this.dgvImpressorasRepPlus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvImpressorasRepPlus.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn14,
            this.dataGridViewTextBoxColumn15,
            this.colStatusImpressoraOcupado});
            this.dgvImpressorasRepPlus.Cursor = System.Windows.Forms.Cursors.Default;
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle33.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle33.Font = new System.Drawing.Font("Verdana", 9.75F);
            dataGridViewCellStyle33.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            dataGridViewCellStyle33.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle33.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle33.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvImpressorasRepPlus.DefaultCellStyle = dataGridViewCellStyle33;
            this.dgvImpressorasRepPlus.EnableHeadersVisualStyles = false;
            this.dgvImpressorasRepPlus.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.dgvImpressorasRepPlus.Location = new System.Drawing.Point(5, 22);
            this.dgvImpressorasRepPlus.MultiSelect = false;
            this.dgvImpressorasRepPlus.Name = "dgvImpressorasRepPlus";
            this.dgvImpressorasRepPlus.ReadOnly = true;
            this.dgvImpressorasRepPlus.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle34.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle34.Font = new System.Drawing.Font("Verdana", 9.75F);
            dataGridViewCellStyle34.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle34.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle34.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle34.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvImpressorasRepPlus.RowHeadersDefaultCellStyle = dataGridViewCellStyle34;
            this.dgvImpressorasRepPlus.RowHeadersWidth = 25;
            this.dgvImpressorasRepPlus.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle35.SelectionBackColor = System.Drawing.SystemColors.Control;
            this.dgvImpressorasRepPlus.RowsDefaultCellStyle = dataGridViewCellStyle35;
            this.dgvImpressorasRepPlus.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvImpressorasRepPlus.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvImpressorasRepPlus.Size = new System.Drawing.Size(748, 366);
            this.dgvImpressorasRepPlus.TabIndex = 12;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "RepID";
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle36;
            this.dataGridViewTextBoxColumn7.HeaderText = " Id";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.Visible = false;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "Rep_desc";
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn8.DefaultCellStyle = dataGridViewCellStyle37;
            this.dataGridViewTextBoxColumn8.HeaderText = "Descrição";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.Width = 300;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.HeaderText = "Impressora";
            this.dataGridViewTextBoxColumn9.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.fundo;
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewTextBoxColumn9.Width = 132;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.DataPropertyName = "HorarioVerificacao";
            this.dataGridViewTextBoxColumn11.HeaderText = "Última Verificação";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.Width = 160;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.DataPropertyName = "GrupoRepId";
            this.dataGridViewTextBoxColumn14.HeaderText = "GrupoRepId";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            this.dataGridViewTextBoxColumn14.Visible = false;
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.DataPropertyName = "StatusImpressoraRepPlus1";
            this.dataGridViewTextBoxColumn15.HeaderText = "StatusImp1RepPlus";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            this.dataGridViewTextBoxColumn15.Visible = false;
            // 
            // colStatusImpressoraOcupado
            // 
            this.colStatusImpressoraOcupado.DataPropertyName = "StatusImpressora1";
            this.colStatusImpressoraOcupado.HeaderText = "StatusImpressora1";
            this.colStatusImpressoraOcupado.Name = "colStatusImpressoraOcupado";
            this.colStatusImpressoraOcupado.ReadOnly = true;
            this.colStatusImpressoraOcupado.Visible = false;
            // 
            // tbpStatusPapelRep
            // 
            this.tbpStatusPapelRep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.tbpStatusPapelRep.Controls.Add(this.groupBox1);
            this.tbpStatusPapelRep.Location = new System.Drawing.Point(4, 25);
            this.tbpStatusPapelRep.Name = "tbpStatusPapelRep";
            this.tbpStatusPapelRep.Padding = new System.Windows.Forms.Padding(3);
            this.tbpStatusPapelRep.Size = new System.Drawing.Size(904, 382);
            this.tbpStatusPapelRep.TabIndex = 1;
            this.tbpStatusPapelRep.Text = "Inner Rep";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgvImpressorasRep);
            this.groupBox1.Location = new System.Drawing.Point(7, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(791, 394);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // dgvImpressorasRep
            // 
            this.dgvImpressorasRep.AllowDrop = true;
            this.dgvImpressorasRep.AllowUserToAddRows = false;
            this.dgvImpressorasRep.AllowUserToDeleteRows = false;
            this.dgvImpressorasRep.AllowUserToResizeColumns = false;
            this.dgvImpressorasRep.AllowUserToResizeRows = false;
            this.dgvImpressorasRep.BackgroundColor = System.Drawing.Color.White;
            this.dgvImpressorasRep.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvImpressorasRep.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle38.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle38.Font = new System.Drawing.Font("Verdana", 9.75F);
            dataGridViewCellStyle38.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            dataGridViewCellStyle38.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle38.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle38.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvImpressorasRep.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle38;
            this.dgvImpressorasRep.ColumnHeadersHeight = 60;
            this.dgvImpressorasRep.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvImpressorasRep.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.StatusImpressora1,
            this.StatusImpressora2,
            this.DataVerificacao,
            this.StatusImp1,
            this.StatusImp2,
            this.GrupoRepId,
            this.StatusImp1RepPlus,
            this.StatusImp2RepPlus});
            this.dgvImpressorasRep.Cursor = System.Windows.Forms.Cursors.Default;
            dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle39.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle39.Font = new System.Drawing.Font("Verdana", 9.75F);
            dataGridViewCellStyle39.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            dataGridViewCellStyle39.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle39.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle39.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvImpressorasRep.DefaultCellStyle = dataGridViewCellStyle39;
            this.dgvImpressorasRep.EnableHeadersVisualStyles = false;
            this.dgvImpressorasRep.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.dgvImpressorasRep.Location = new System.Drawing.Point(-4, 3);
            this.dgvImpressorasRep.MultiSelect = false;
            this.dgvImpressorasRep.Name = "dgvImpressorasRep";
            this.dgvImpressorasRep.ReadOnly = true;
            this.dgvImpressorasRep.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle40.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle40.Font = new System.Drawing.Font("Verdana", 9.75F);
            dataGridViewCellStyle40.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle40.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle40.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle40.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvImpressorasRep.RowHeadersDefaultCellStyle = dataGridViewCellStyle40;
            this.dgvImpressorasRep.RowHeadersWidth = 25;
            this.dgvImpressorasRep.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle41.SelectionBackColor = System.Drawing.SystemColors.Control;
            this.dgvImpressorasRep.RowsDefaultCellStyle = dataGridViewCellStyle41;
            this.dgvImpressorasRep.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvImpressorasRep.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvImpressorasRep.Size = new System.Drawing.Size(895, 388);
            this.dgvImpressorasRep.TabIndex = 11;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "RepID";
            dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle42;
            this.dataGridViewTextBoxColumn1.HeaderText = " Id";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Rep_desc";
            dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle43;
            this.dataGridViewTextBoxColumn2.HeaderText = "Descrição";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 300;
            // 
            // StatusImpressora1
            // 
            this.StatusImpressora1.DataPropertyName = "MsgImpressora1";
            this.StatusImpressora1.HeaderText = "Impressora 1";
            this.StatusImpressora1.Name = "StatusImpressora1";
            this.StatusImpressora1.ReadOnly = true;
            this.StatusImpressora1.Width = 145;
            // 
            // StatusImpressora2
            // 
            this.StatusImpressora2.DataPropertyName = "MsgImpressora2";
            this.StatusImpressora2.HeaderText = "Impressora 2";
            this.StatusImpressora2.Name = "StatusImpressora2";
            this.StatusImpressora2.ReadOnly = true;
            this.StatusImpressora2.Width = 145;
            // 
            // DataVerificacao
            // 
            this.DataVerificacao.DataPropertyName = "HorarioVerificacao";
            this.DataVerificacao.HeaderText = "Última Verificação";
            this.DataVerificacao.Name = "DataVerificacao";
            this.DataVerificacao.ReadOnly = true;
            this.DataVerificacao.Width = 160;
            // 
            // StatusImp1
            // 
            this.StatusImp1.DataPropertyName = "StatusImpressora1";
            this.StatusImp1.HeaderText = "StatusImp1";
            this.StatusImp1.Name = "StatusImp1";
            this.StatusImp1.ReadOnly = true;
            this.StatusImp1.Visible = false;
            // 
            // StatusImp2
            // 
            this.StatusImp2.DataPropertyName = "StatusImpressora2";
            this.StatusImp2.HeaderText = "StatusImp2";
            this.StatusImp2.Name = "StatusImp2";
            this.StatusImp2.ReadOnly = true;
            this.StatusImp2.Visible = false;
            // 
            // GrupoRepId
            // 
            this.GrupoRepId.DataPropertyName = "GrupoRepId";
            this.GrupoRepId.HeaderText = "GrupoRepId";
            this.GrupoRepId.Name = "GrupoRepId";
            this.GrupoRepId.ReadOnly = true;
            this.GrupoRepId.Visible = false;
            // 
            // StatusImp1RepPlus
            // 
            this.StatusImp1RepPlus.DataPropertyName = "StatusImpressoraRepPlus1";
            this.StatusImp1RepPlus.HeaderText = "StatusImp1RepPlus";
            this.StatusImp1RepPlus.Name = "StatusImp1RepPlus";
            this.StatusImp1RepPlus.ReadOnly = true;
            this.StatusImp1RepPlus.Visible = false;
            // 
            // StatusImp2RepPlus
            // 
            this.StatusImp2RepPlus.DataPropertyName = "StatusImpressoraRepPlus2";
            this.StatusImp2RepPlus.HeaderText = "StatusImp2RepPlus";
            this.StatusImp2RepPlus.Name = "StatusImp2RepPlus";
            this.StatusImp2RepPlus.ReadOnly = true;
            this.StatusImp2RepPlus.Visible = false;
            // 
            // tbpColetaAuto
            // 
            this.tbpColetaAuto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.tbpColetaAuto.Controls.Add(this.gbColetaAuto);
            this.tbpColetaAuto.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.tbpColetaAuto.Location = new System.Drawing.Point(4, 25);
            this.tbpColetaAuto.Name = "tbpColetaAuto";
            this.tbpColetaAuto.Padding = new System.Windows.Forms.Padding(3);
            this.tbpColetaAuto.Size = new System.Drawing.Size(943, 588);
            this.tbpColetaAuto.TabIndex = 16;
            this.tbpColetaAuto.Text = "Coleta Automática";
            // 
            // gbColetaAuto
            // 
            this.gbColetaAuto.Controls.Add(this.btnConfigColeta);
            this.gbColetaAuto.Controls.Add(this.dgvColetaAuto);
            this.gbColetaAuto.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.gbColetaAuto.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.gbColetaAuto.Location = new System.Drawing.Point(97, 6);
            this.gbColetaAuto.Name = "gbColetaAuto";
            this.gbColetaAuto.Size = new System.Drawing.Size(749, 571);
            this.gbColetaAuto.TabIndex = 602;
            this.gbColetaAuto.TabStop = false;
            this.gbColetaAuto.Text = "Coleta Automática de todas as empresas";
            // 
            // btnConfigColeta
            // 
            this.btnConfigColeta.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfigColeta.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnConfigColeta.FlatAppearance.BorderSize = 0;
            this.btnConfigColeta.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnConfigColeta.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnConfigColeta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfigColeta.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnConfigColeta.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_sem_texto;
            this.btnConfigColeta.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnConfigColeta.Location = new System.Drawing.Point(634, 537);
            this.btnConfigColeta.Name = "btnConfigColeta";
            this.btnConfigColeta.Size = new System.Drawing.Size(106, 23);
            this.btnConfigColeta.TabIndex = 6;
            this.btnConfigColeta.Text = "Co&nfigurar";
            this.btnConfigColeta.UseVisualStyleBackColor = true;
            this.btnConfigColeta.Click += new System.EventHandler(this.btnConfigColeta_Click);
            // 
            // dgvColetaAuto
            // 
            this.dgvColetaAuto.AllowUserToAddRows = false;
            this.dgvColetaAuto.AllowUserToDeleteRows = false;
            this.dgvColetaAuto.AllowUserToResizeColumns = false;
            this.dgvColetaAuto.AllowUserToResizeRows = false;
            this.dgvColetaAuto.BackgroundColor = System.Drawing.Color.White;
            this.dgvColetaAuto.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle44.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle44.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle44.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle44.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            dataGridViewCellStyle44.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle44.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle44.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvColetaAuto.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle44;
            this.dgvColetaAuto.ColumnHeadersHeight = 40;
            this.dgvColetaAuto.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvColetaAuto.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.InicioColeta,
            this.dataGridViewTextBoxColumn5,
            this.FimColeta,
            this.dataGridViewTextBoxColumn6,
            this.ComArquivo});
            this.dgvColetaAuto.Cursor = System.Windows.Forms.Cursors.Default;
            dataGridViewCellStyle45.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle45.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle45.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle45.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            dataGridViewCellStyle45.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle45.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle45.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvColetaAuto.DefaultCellStyle = dataGridViewCellStyle45;
            this.dgvColetaAuto.EnableHeadersVisualStyles = false;
            this.dgvColetaAuto.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.dgvColetaAuto.Location = new System.Drawing.Point(13, 25);
            this.dgvColetaAuto.MultiSelect = false;
            this.dgvColetaAuto.Name = "dgvColetaAuto";
            this.dgvColetaAuto.ReadOnly = true;
            this.dgvColetaAuto.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle46.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle46.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle46.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle46.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle46.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle46.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle46.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvColetaAuto.RowHeadersDefaultCellStyle = dataGridViewCellStyle46;
            this.dgvColetaAuto.RowHeadersWidth = 25;
            this.dgvColetaAuto.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle47.SelectionBackColor = System.Drawing.SystemColors.Control;
            this.dgvColetaAuto.RowsDefaultCellStyle = dataGridViewCellStyle47;
            this.dgvColetaAuto.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvColetaAuto.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvColetaAuto.Size = new System.Drawing.Size(727, 506);
            this.dgvColetaAuto.TabIndex = 5;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "RepID";
            dataGridViewCellStyle48.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle48;
            this.dataGridViewTextBoxColumn3.HeaderText = " Id";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Visible = false;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "Rep_desc";
            dataGridViewCellStyle49.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle49;
            this.dataGridViewTextBoxColumn4.HeaderText = "Descrição";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 220;
            // 
            // InicioColeta
            // 
            this.InicioColeta.DataPropertyName = "HoraInicio";
            this.InicioColeta.HeaderText = "Última Coleta";
            this.InicioColeta.Name = "InicioColeta";
            this.InicioColeta.ReadOnly = true;
            this.InicioColeta.Width = 150;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "TotRegistrosColetados";
            this.dataGridViewTextBoxColumn5.HeaderText = "Registros";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Width = 120;
            // 
            // FimColeta
            // 
            this.FimColeta.DataPropertyName = "HoraFim";
            this.FimColeta.HeaderText = "Fim";
            this.FimColeta.Name = "FimColeta";
            this.FimColeta.ReadOnly = true;
            this.FimColeta.Visible = false;
            this.FimColeta.Width = 90;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "Status";
            this.dataGridViewTextBoxColumn6.HeaderText = "Status";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Width = 210;
            // 
            // ComArquivo
            // 
            this.ComArquivo.DataPropertyName = "ComArquivo";
            this.ComArquivo.HeaderText = "ComArquivo";
            this.ComArquivo.Name = "ComArquivo";
            this.ComArquivo.ReadOnly = true;
            this.ComArquivo.Visible = false;
            // 
            // frmMainMulti
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(970, 696);
            this.Controls.Add(this.lblDemonstracao);
            this.Controls.Add(this.lblColetaAutoHabilitada);
            this.Controls.Add(this.picColetaAuto);
            this.Controls.Add(this.cboMainEmpregador);
            this.Controls.Add(this.lblMainEmpregador);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.mnuPrincipal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmMainMulti";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gerenciador Inner Rep";
            this.Load += new System.EventHandler(this.frmMainMulti_Load);
            this.Shown += new System.EventHandler(this.frmMainMulti_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMainMulti_FormClosed);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmMainMulti_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMainMulti_FormClosing);
            this.Resize += new System.EventHandler(this.frmMainMulti_Resize);
            this.mnuPrincipal.ResumeLayout(false);
            this.mnuPrincipal.PerformLayout();
            this.panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picColetaAuto)).EndInit();
            this.tabConfiguracao.ResumeLayout(false);
            this.tabGeral.ResumeLayout(false);
            this.grbInformacoes.ResumeLayout(false);
            this.grbInformacoes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.grpIdentificacao.ResumeLayout(false);
            this.grpIdentificacao.PerformLayout();
            this.grbEmpregador.ResumeLayout(false);
            this.grbEmpregador.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEnviarConfiguracoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picColetarDados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRelogio)).EndInit();
            this.tabControleAcesso.ResumeLayout(false);
            this.tabControleAcesso.PerformLayout();
            this.tabListaAcesso.ResumeLayout(false);
            this.tblListagem.ResumeLayout(false);
            this.grbListaAcesso.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvListaAcesso)).EndInit();
            this.tblAtualizacaoes.ResumeLayout(false);
            this.grbAtualizacoesRepPlus.ResumeLayout(false);
            this.grbAtualizacoesRepPlus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAtualizacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAviso)).EndInit();
            this.tabRep.ResumeLayout(false);
            this.tabRep.PerformLayout();
            this.grbRep.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRep)).EndInit();
            this.tabArquivo.ResumeLayout(false);
            this.tabArquivo.PerformLayout();
            this.grbArquivo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvArquivo)).EndInit();
            this.tabBiometria.ResumeLayout(false);
            this.tabBiometria.PerformLayout();
            this.grbBackupDigitais.ResumeLayout(false);
            this.tbpPapel.ResumeLayout(false);
            this.grbFiltroPapel.ResumeLayout(false);
            this.grbFiltroPapel.PerformLayout();
            this.gbImpressorasRep.ResumeLayout(false);
            this.tabStatusPapel.ResumeLayout(false);
            this.tbpStatusPapelRepPlus.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvImpressorasRepPlus)).EndInit();
            this.tbpStatusPapelRep.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvImpressorasRep)).EndInit();
            this.tbpColetaAuto.ResumeLayout(false);
            this.gbColetaAuto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvColetaAuto)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MenuStrip mnuPrincipal;
        private ToolStripMenuItem mnCadastro;
        private ToolStripMenuItem subMnEmpregador;
        private ToolStripMenuItem subMnOperadores;
        private ToolStripMenuItem subMnAlterarSenha;
        private ToolStripMenuItem mnFerramentas;
        private ToolStripMenuItem subMnExportar;
        private ToolStripMenuItem mnConfiguracoes;
        private ToolStripMenuItem subMnHorarioDeVerao;
        private ToolStripMenuItem subMnLayout;
        private ToolStripMenuItem subMnBranco;
        private ToolStripMenuItem subMnPreto;
        private ToolStripMenuItem subMnAzul;
        private ToolStripMenuItem mnAjuda;
        private ToolStripMenuItem subMnSobre;
        private ToolStripMenuItem ajudaToolStripMenuItem;
        private ToolStripMenuItem mnSair;
        private Panel panelMain;
        private Label lblMainEmpregador;
        private ComboBox cboMainEmpregador;
        private ToolStripMenuItem configuraçõesDeRedeAvançadasRepToolStripMenuItem;
        private ToolStripMenuItem configurarSqlServerToolStripMenuItem;
        private ToolStripMenuItem migrarBaseAccessParaSqlServerToolStripMenuItem;
        private ToolStripMenuItem importarArquivoDeEmpregadosToolStripMenuItem;
        private ToolStripMenuItem subMnNivelSeguranca;
        private ToolStripMenuItem importarArquivoCompletoToolStripMenuItem;
        private ToolStripMenuItem manutençãoCadastroCPFToolStripMenuItem;
        private ToolStripMenuItem geraisToolStripMenuItem;
        private ToolStripMenuItem horárioParaGerarArquivoAFDToolStripMenuItem;
        private ToolStripMenuItem gruposToolStripMenuItem;
        private ToolStripMenuItem empregadoXGrupoToolStripMenuItem;
        private ToolStripMenuItem importarDigitaisDeProdutosBrimenoToolStripMenuItem;
        private ImageList imgGeral;
        private ToolStripMenuItem subMnColetaAuto;
        private ToolStripMenuItem configurarBackupDeBaseDeDadosToolStripMenuItem;
        private NotifyIcon notificacaoPapel;
        
        private NotifyIcon notificacaoGerenciadorREP;
        private PictureBox picColetaAuto;
        private Label lblColetaAutoHabilitada;
        private ToolStripMenuItem enviarHorárioDeVerãoToolStripMenuItem;
        private ToolStripMenuItem repPlusToolStripMenuItem;
        private ToolStripMenuItem gerarBaseDeDadosRB1RepPlusToolStripMenuItem1;
        private ToolStripMenuItem importarDadosArquivoRB1RepPlusToolStripMenuItem;
        private ToolStripMenuItem solicitarChavePublicaRepPlusToolStripMenuItem1;
        private ToolStripMenuItem receberCadastrosDoREPToolStripMenuItem;
        private ImageList imgStatusPapel;
        private Label lblDemonstracao;
        private ToolStripMenuItem ArquivosFiscaisToolStripMenuItem;
        private ToolStripMenuItem gerarAFDRepAToolStripMenuItem;
        private ToolStripMenuItem relatórioDeEmpregadosToolStripMenuItem;
        private ToolStripMenuItem termosDeUsoToolStripMenuItem;

        public BrimeNo.Framework.Controles.FlatTabControl.FlatTabControl tabConfiguracao;
        public  TabPage tabGeral;
        private GroupBox grpIdentificacao;
        private GroupBox grbEmpregador;
        private Label lblEmpregador;
        private Label lblEmpregadorDesc;
        private Label lblTxtRazaoSocial;
        private Label lblTxtCnpj;
        private Label lblTxtCei;
        private Label lblCei;
        private Label lblCnpj;
        private Label lblRazaoSocial;
        private Label lblUtilizeAtalhos;
        private Label lblTitulo01;
        private TextBox linha01;
        private PictureBox picEnviarConfiguracoes;
        private PictureBox picColetarDados;
        private PictureBox picRelogio;
        private Label lblColetar;
        private Label lblEnviarConfiguracoes;
        private Label lblRelogio;
        private Label lblInfUltColeta;
        private Label lblInfIp;
        private Label lblInfTerminal;
        private Label lblInfLocal;
        private TabPage tabControleAcesso;
        private BrimeNo.Framework.Controles.FlatTabControl.FlatTabControl tabListaAcesso;
        private TabPage tblListagem;
        private GroupBox grbListaAcesso;
        private Label lblTotUsuarios;
        private Button btnPesquisarEmpregado;
        private DataGridView dgvListaAcesso;
        private DataGridViewTextBoxColumn colIdListaAcesso;
        private DataGridViewTextBoxColumn colNomeListaAcesso;
        private DataGridViewTextBoxColumn colCartaoListaAcesso;
        private DataGridViewTextBoxColumn colCartaoBarrasListaAcesso;
        private DataGridViewTextBoxColumn colCartaoProxListaAcesso;
        private DataGridViewTextBoxColumn colNomeExibicaoListaAcesso;
        private DataGridViewTextBoxColumn colPisListaAcesso;
        private DataGridViewTextBoxColumn colCpfListaAcesso;
        private DataGridViewImageColumn colAlterarListaAcesso;
        private DataGridViewImageColumn colExcluirListaAcesso;
        private Button btnIncluirListaAcesso;
        private TabPage tblAtualizacaoes;
        private GroupBox grbAtualizacoesRepPlus;
        private Label lblQuantidadePendencias;
        private DataGridView dgvAtualizacoes;
        private DataGridViewTextBoxColumn colNomeAtualizacoes;
        private DataGridViewTextBoxColumn PIS;
        private DataGridViewTextBoxColumn CPF;
        private DataGridViewTextBoxColumn Status;
        private DataGridViewTextBoxColumn colRep;
        private Button btnEnviarAlteracoes;
        private Label lblAtualizandoUsuarios;
        private Label lblAviso;
        private Label lblEnviarConfiguracoesBis;
        private PictureBox picAviso;
        private TextBox linhaControleAcesso;
        private Label lblTituloControleAcesso;
        private TabPage tabRep;
        private GroupBox grbRep;
        private Button btnIncluirRep;
        private DataGridView dgvRep;
        private TextBox linhaRep;
        private Label lblTituloRep;
        private TabPage tabArquivo;
        private GroupBox grbArquivo;
        private Button btnIncluirArquivo;
        private DataGridView dgvArquivo;
        private TextBox linhaArquivo;
        private Label lblTituloArquivo;
        private TabPage tabBiometria;
        private GroupBox grbBackupDigitais;
        private Button btnBackupDigitais;
        private TextBox linhaBio;
        private Label lblTituloBio;
        private TabPage tbpPapel;
        private Button btnAtualizarStatusPapel;
        private GroupBox grbFiltroPapel;
        private GroupBox grbInformacoes;
        private ComboBox cboGrupo;
        private Label lblFiltroGrupo;
        private GroupBox gbImpressorasRep;
        private DataGridViewTextBoxColumn colId;
        private DataGridViewTextBoxColumn colCaminho;
        private DataGridViewTextBoxColumn colFormato;
        private DataGridViewTextBoxColumn Conteúdo;
        private DataGridViewImageColumn dataGridViewImageColumn3;
        private DataGridViewImageColumn dataGridViewImageColumn4;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private DataGridViewImageColumn dataGridViewImageColumn2;
        private DataGridViewTextBoxColumn colTipoConexao;
        private DataGridViewTextBoxColumn colHost;
        private DataGridViewTextBoxColumn colNomeRep;
        private DataGridViewTextBoxColumn colIdRep;
        private DataGridViewTextBoxColumn colDescricao;
        private DataGridViewTextBoxColumn colEnderecoIp;
        private DataGridViewTextBoxColumn colModelo;
        private DataGridViewTextBoxColumn serial;
        private DataGridViewTextBoxColumn colRepConfigLeitorCPF;
        private BrimeNo.Framework.Controles.FlatTabControl.FlatTabControl tabStatusPapel;
        private TabPage tbpStatusPapelRepPlus;
        private GroupBox groupBox2;
        private DataGridView dgvImpressorasRepPlus;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewImageColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private DataGridViewTextBoxColumn colStatusImpressoraOcupado;
        private TabPage tbpStatusPapelRep;
        private GroupBox groupBox1;
        private DataGridView dgvImpressorasRep;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn StatusImpressora1;
        private DataGridViewTextBoxColumn StatusImpressora2;
        private DataGridViewTextBoxColumn DataVerificacao;
        private DataGridViewTextBoxColumn StatusImp1;
        private DataGridViewTextBoxColumn StatusImp2;
        private DataGridViewTextBoxColumn GrupoRepId;
        private DataGridViewTextBoxColumn StatusImp1RepPlus;
        private DataGridViewTextBoxColumn StatusImp2RepPlus;

        private TabPage tbpColetaAuto;
        private GroupBox gbColetaAuto;
        private Button btnConfigColeta;
        private DataGridView dgvColetaAuto;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn InicioColeta;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn FimColeta;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn ComArquivo;
        private Label lblTitulo02;
        private TextBox linha02;
        private PictureBox picLogo;
        private Label lblTitulo03;
        private TextBox linha03;
        private LinkLabel linkBrimeNo;
        private Label txtInformativo02;
        private Label txtInformativo01;
        private System.ComponentModel.BackgroundWorker bckSolicitaPapelServico;
    }
}
