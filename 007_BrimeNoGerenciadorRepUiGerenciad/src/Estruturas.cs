/*
 * Gathers the shared constants and enums used by the Windows UI: column indexes for several data
 * grids, mask tokens and line templates for record files, numeric limits, timer periods, pixel
 * geometry for two sizes of the main form, and codes for privileges, results and message kinds. No
 * member holds state or runs code. Every struct member is a const, including those in nested
 * structs. The C# compiler copies const and enum values into each assembly that reads them, so a
 * changed value only takes effect once those assemblies are rebuilt.
 */
namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public struct Borda
    {
        /// <summary>
        /// Typed as byte rather than int, so it can be assigned to a byte without a cast.
        /// </summary>
        public const byte RIGHT = 10;
    }

    public struct Botao
    {
        /// <summary>
        /// The codes are not contiguous and not in declaration order: 3, 5, 10 and 19 are unused,
        /// and TEXTO_LIVRE (14) is declared before HORA (11). Each value is distinct, so any code
        /// can be matched to exactly one name. Most names recur in MascaraArquivo, which holds the
        /// matching mask text.
        /// </summary>
        public const int NUMERO_REP = 1;
        public const int CARTAO = 2;
        public const int SEQUENCIAL = 4;
        public const int DIA = 6;
        public const int MES = 7;
        public const int ANO_DIG_4 = 8;
        public const int ANO_DIG_2 = 9;
        public const int TEXTO_LIVRE = 14;
        public const int HORA = 11;
        public const int MINUTO = 12;
        public const int SEGUNDO = 13;
        public const int PIS = 15;
        public const int NOME_EMPREGADO = 16;
        public const int NSR = 17;
        public const int PIS11Dig = 18;
        public const int EMPRESA = 20;
        public const int FABRICA = 21;
        public const int RELOGIO = 22;
        public const int PROXIMIDADE = 23;
        public const int BARRAS = 24;
        public const int TECLADO = 25;
        public const int CPF = 26;
    }

    public struct CodigoEmpresa
    {
        /// <summary>
        /// This value is -1, whereas Limite.CODIGO_EMPRESA_DEFAULT is 0. The two constants are
        /// separate and are not interchangeable.
        /// </summary>
        public const int DEFAULT = -1;
    }

    public struct DatagridGrupoRep
    {
        /// <summary>
        /// Column indexes run 0 to 4 with no gaps. Adding or reordering grid columns means
        /// renumbering from the changed index onward.
        /// </summary>
        public const int CELL_GRUPO_ID = 0;
        public const int CELL_GRUPO_NOME = 1;
        public const int CELL_GRUPO_DESC = 2;
        public const int CELL_ALTERAR = 3;
        public const int CELL_EXCLUIR = 4;
    }

    public struct DatagridGrupo_Associacao
    {
        /// <summary>
        /// The description column comes first here (0), while DatagridGrupoRep puts it at 2. Each
        /// grid needs its own index set.
        /// </summary>
        public const int CELL_GRUPO_DESC = 0;
        public const int CELL_EMPREGADOR_ID = 1;
        public const int CELL_GRUPO_ID = 2;
        public const int CELL_GRUPO_NOME = 3;
    }

    public struct DatagridEmpregados_Associacao
    {
        /// <summary>
        /// CELL_CHECK1 and CELL_CARTAO both resolve to 1. The indexes that follow are contiguous
        /// from 2 to 9.
        /// </summary>
        public const int CELL_CHECK      = 0;
        public const int CELL_CHECK1      = 1;
        public const int CELL_CARTAO = 1;
        public const int CELL_EMPREGADO_ID = 2;
        public const int CELL_EMPREGADOR_ID = 3;
        public const int CELL_NOME = 4;
        public const int CELL_NOME_EXIBICAO = 5;
        public const int CELL_PERSON_ID = 6;  
        public const int CELL_PIS = 7;
        public const int CELL_SENHA = 8; 
        public const int CELL_VERIFICA_BIOMETRIA = 9; 
    }

    public struct DatagridComunicRep
    {
        /// <summary>
        /// Index 2 has no name in this set, so the IP column is at 3 rather than directly after the
        /// id.
        /// </summary>
        public const int CELL_CHECKBOX = 0;
        public const int CELL_REP_ID = 1;
        public const int CELL_REP_IP = 3;
        public const int CELL_STATUS = 4;
        public const int CELL_TIPO_TERMINAL = 5;
        public const int CELL_PORTA_TERMINAL = 6;
        public const int CELL_NUMERO_TERMINAL = 7;
        public const int CELL_TIPO_CONEXAO = 8;
        public const int CELL_HOST = 9;
        public const int CELL_HOST_DNS = 10;
        public const int CELL_DNS = 11;
        public const int CELL_TIPO_CONEXAO_DNS = 12;
        public const int CELL_NOME_REP = 13;

    }

    public struct DatagridEmpregado
    {
        /// <summary>
        /// Only three columns are named. The edit and delete columns sit at 8 and 9, so the columns
        /// between them and the id are reached by other means.
        /// </summary>
        public const int CELL_EMPREGADO_ID = 0;
        public const int CELL_ALTERAR = 8;
        public const int CELL_EXCLUIR = 9;
    }

    public struct DatagridEmpregador
    {
        /// <summary>
        /// Index 5 has no name. CEI jumps to 6, and CELL_CONVENCAOCOLETIVA (9) comes after the edit
        /// and delete columns.
        /// </summary>
        public const int CELL_EMPREGADOR_ID = 0;
        public const int CELL_EMPREGADOR_DESC = 1;
        public const int CELL_RAZAO_SOCIAL = 2;
        public const int CELL_CNPJ = 3;
        public const int CELL_CPF = 4;
        public const int CELL_CEI = 6;
        public const int CELL_ALTERAR = 7;
        public const int CELL_EXCLUIR = 8;
        public const int CELL_CONVENCAOCOLETIVA = 9;
    }

    public struct DatagridArquivo
    {
        /// <summary>
        /// As in DatagridEmpregado, only the id and the two action columns are named: 0, 4 and 5.
        /// </summary>
        public const int CELL_ARQUIVO_ID = 0;
        public const int CELL_ALTERAR = 4;
        public const int CELL_EXCLUIR = 5;
    }

    public struct DatagridRep
    {
        /// <summary>
        /// CELL_LEITOR_CONFIG_POR (5) is declared last but its index falls before the edit column
        /// (6). Indexes 1 to 4 have no name here.
        /// </summary>
        public const int CELL_REP_ID = 0;
        public const int CELL_ALTERAR = 6;
        public const int CELL_EXCLUIR = 7;
        public const int CELL_TIPO_CONEXAO = 8;
        public const int CELL_HOST = 9;
        public const int CELL_LEITOR_CONFIG_POR = 5;
    }

    public struct DatagridOperador
    {
        /// <summary>
        /// Declared out of order, but the values cover 0 through 7 with no gaps or repeats.
        /// </summary>
        public const int CELL_OPERADOR_CPF = 1;
        public const int CELL_OPERADOR_ID = 0;
        public const int CELL_NOME_OPERADOR = 2;
        public const int CELL_CONTA_USUARIO = 3;
        public const int CELL_GRUPO_OPERADOR = 4;
        public const int CELL_SENHA = 5;
        public const int CELL_ALTERAR = 6;
        public const int CELL_EXCLUIR = 7;      
    }
    public struct Data
    {
        /// <summary>
        /// Both are plain strings, not DateTime values. Any comparison with a real date has to
        /// parse them first, and how the day and month parts are read depends on the culture used
        /// for parsing.
        /// </summary>
        public const string SEM_DATA_HORA = "01/01/1900 01:01:01";
        public const string FUTURO = "01/01/5000 00:00:00";
    }

    public struct DADOS_CEI
    {
        /// <summary>
        /// The zero-filled string and CEI_SIZE are separate literals. If the length changes, both
        /// have to be updated together.
        /// </summary>
        public const string CEI_ZERADO = "00000000000000";
        public const int CEI_SIZE = 14;
    }

    public struct folderMensagens
    {
        /// <summary>
        /// The verbatim prefix @ keeps the backslash in MSG_CAMINHO_PADRAO as one literal
        /// character, not an escape.
        /// </summary>
        public const string MSG_CAMINHO_BKP_DB = "Selecione a pasta onde será gerado o arquivo de backup do banco de dados:";
        public const string MSG_CAMINHO_PADRAO = @"c:\";
        public const string MSG_CAMINHO_AFD = "Selecione a pasta onde será gerado o arquivo AFD:";
        public const string MSG_CAMINHO_ARQUIVO_CFG = "Selecione a pasta que contém o arquivo CFG:";

    }
   
    public struct Formato
    {
        /// <summary>
        /// Each template is a chain of items, each ending in a semicolon. An item in braces is a
        /// field token, and an item in brackets is literal text such as "/", ":" or a space. The
        /// tokens in DEFAULT_ARQ_CUSTOM and DEFAULT_ARQ_CUSTOM_DRADAZO, such as {DD}, {MM}, {hh},
        /// {mm}, {AAAA}, {EEE}, {FF} and {RR}, match strings in MascaraArquivo.
        /// </summary>
        public const string DEFAULT = @"{DD};[/];{MM};[/];{AA};[ ];{HH};[:];{UU};[ ];{################};[ ];{III};";
        public const string DEFAULT_ARQ_CUSTOM = @"{SSSSSSSS};[ ];{DD};[/];{MM};[/];{AA};[ ];{hh};[:];{mm};[ ];{PPPPPPPPPPPP};";
        /// <summary>
        /// This layout has no bracketed literals, so its fields are written back to back. Example:
        /// {AAAA};{MM};{DD} yields year, month and day with no separators between them.
        /// </summary>
        public const string DEFAULT_ARQ_CUSTOM_DRADAZO = @"{EEE};{##########};{AAAA};{MM};{DD};{hh};{mm};{FF};{RR};";
    }

    public struct ResultadoComunicacao
    {
        /// <summary>
        /// Result codes run 1 to 8 without gaps. An int still at its default of 0 matches none of
        /// them.
        /// </summary>
        public const int ENVIADO = 1;
        public const int FALHA_AO_ENVIAR = 2;
        public const int NAO_POSSUI_AFD_CADASTRADO = 3;
        public const int REP_EM_USO = 4;
        public const int REP_NAO_POSSUI_CFG = 5;
        public const int MAQUINA_NAO_SERVIDOR = 6;
        public const int EQUIPAMENTO_NAO_BIOMETRICO = 7;
        public const int EQUIPAMENTO_BIO_NAO_COMPATIVEL = 8;
    }

    public struct Grupo
    {
        public const int ADMINISTRADORES = 1;
    }

    public struct ImagemBotao
    {
        /// <summary>
        /// Typed as byte. Value 3 is skipped, so ALTERAR is 4.
        /// </summary>
        public const byte INSERIR = 0;
        public const byte EXCLUIR = 1;
        public const byte PROCURAR = 2;
        public const byte ALTERAR = 4;
    }

    public struct Limite
    {
        /// <summary>
        /// Three employee caps: 4000, 5000 and 10000. The last is exactly twice EMPREGADOS.
        /// </summary>
        public const int EMPREGADOS_BIO = 4000;
        public const int EMPREGADOS = 5000;
        public const int EMPREGADOS_REP_PLUS = 10000;

        /// <summary>
        /// The valid company code range is 1 to 99 inclusive. CODIGO_EMPRESA_DEFAULT (0) lies
        /// outside it, so a range check against the minimum and maximum rejects the default.
        /// </summary>
        public const int CODIGO_EMPRESA_MINIMO = 1;
        public const int CODIGO_EMPRESA_MAXIMO = 99;
        public const int CODIGO_EMPRESA_DEFAULT = 0;

        /// <summary>
        /// Card maximums differ by reader type: 100, 254, 254 and 65534. CARTAO_DEFAULT (0) sits
        /// below all of them.
        /// </summary>
        public const int CARTAO_REP_BIO_MAXIMO = 100;
        public const int CARTAO_REP_BARRAS_MAXIMO = 254;
        public const int CARTAO_REP_MAGNETICO_MAXIMO = 254;
        public const int CARTAO_REP_PROX_MAXIMO = 65534;
        public const int CARTAO_DEFAULT = 0;
    }

    public struct MascaraArquivo
    {
        /// <summary>
        /// These masks are case-sensitive and overlap. "MM" is month and "mm" is minute. ANO_2_DIG
        /// "AA" occurs inside ANO_4_DIG "AAAA". PIS_11Dig is PIS minus one P. CARTAO "#" occurs
        /// inside Matricula. Relogio "RR" occurs inside NSR. If a template is searched for masks by
        /// substring, the longer mask of each pair has to be tried first. Example: searching "AAAA"
        /// for "AA" would find two matches.
        /// </summary>
        public const string NUMERO_REP = "IIIIIIIIIIIIIIIII";
        public const string CARTAO = "#";
        public const string SEQUENCIAL = "S";
        public const string DIA = "DD";
        public const string MES = "MM";
        public const string ANO_2_DIG = "AA";
        public const string ANO_4_DIG = "AAAA";
        public const string HORA = "hh";
        public const string MINUTO = "mm";
        public const string SEGUNDO = "ss";
        /// <summary>
        /// Unlike the other masks, this one contains a space and is not a run of one repeated
        /// letter.
        /// </summary>
        public const string TEXTO_LIVRE = "TEXTO LIVRE";
        public const string PIS = "PPPPPPPPPPPP";
        public const string PIS_11Dig = "PPPPPPPPPPP";
        public const string Matricula = "##########";
        public const string Fabrica = "FF";
        public const string Relogio = "RR";
        public const string Empresa = "EEE";
        public const string Proximidade = "XXXXXXXXXXXXXXXX";
        public const string Barras = "BBBBBBBBBBBBBBBB";
        public const string Teclado = "TTTTTTTTTTTTTTTT";
        public const string CPF = "CCCCCCCCCCC";
        public const string NOME_EMPREGADO = "N";
        public const string NSR = "RRRRRRRRR";
    }

    public struct frmMainMultiResolucaoBaixa
    {
        /// <summary>
        /// Geometry for the smaller main-form layout. Its totals stay inside the form: panelMain_X
        /// 3 plus panelMain_Width 855 gives 858, which is below form_Width 866.
        /// </summary>
        public const int form_Width = 866;
        public const int form_Height = 551;

        public const int panelMain_X = 3;
        public const int panelMain_Y = 60;
        public const int panelMain_Width = 855;
        public const int panelMain_Height = 458;

        public const int picColetaAuto_X = 841;
        public const int picColetaAuto_Y = 0;

        public const int lblColetaAutoHabilitada_X = 666;
        public const int lblColetaAutoHabilitada_Y = 24;

        /// <summary>
        /// Each tab page is 8 narrower and 29 shorter than the tab control: 849 minus 841 and 449
        /// minus 420. The normal layout keeps the same differences (855/847 and 617/588).
        /// </summary>
        public const int tabConfiguracao_Width = 849;
        public const int tabConfiguracao_Height = 449;

        public const int tabpage_Width = 841;
        public const int tabpage_Height = 420;

        /// <summary>
        /// Nested structs group the values by tab, so a caller reads them as
        /// frmMainMultiResolucaoBaixa.TabGeral.grbEmpregador_X.
        /// </summary>
        public struct TabGeral
        {
            public const int grpIdentificacao_Width = 586;
            public const int grpIdentificacao_Height = 408;

            public const int grbEmpregador_X = 10;
            public const int grbEmpregador_Y = 20;
            public const int grbEmpregador_Width = 563;
            public const int grbEmpregador_Height = 162;

            /// <summary>
            /// Each caption sits at X 20 and its value at X 150 on the same Y. Rows step down 34,
            /// 33 and 33 (37, 71, 104, 137).
            /// </summary>
            public const int lblEmpregadorDesc_X = 20;
            public const int lblEmpregadorDesc_Y = 37;
            public const int lblEmpregador_X = 150;
            public const int lblEmpregador_Y = 37;

            public const int lblRazaoSocial_X = 20;
            public const int lblRazaoSocial_Y = 71;
            public const int lblTxtRazaoSocial_X = 150;
            public const int lblTxtRazaoSocial_Y = 71;

            public const int lblCnpj_X = 20;
            public const int lblCnpj_Y = 104;
            public const int lblTxtCnpj_X = 150;
            public const int lblTxtCnpj_Y = 104;

            public const int lblCei_X = 20;
            public const int lblCei_Y = 137;
            public const int lblTxtCei_X = 150;
            public const int lblTxtCei_Y = 137;

            public const int lblTitulo01_X = 6;
            public const int lblTitulo01_Y = 191;

            public const int linha01_X = 9;
            public const int linha01_Y = 217;
            public const int linha01_Width = 530;
            public const int linha01_Height = 1;

            public const int lblUtilizeAtalhos_X = 7;
            public const int lblUtilizeAtalhos_Y = 226;

            /// <summary>
            /// Only this layout defines the clock shortcut. The normal layout has no picRelogio or
            /// lblRelogio, so its other shortcuts start where this one would be.
            /// </summary>
            public const int picRelogio_X = 195;
            public const int picRelogio_Y = 250;
            public const int lblRelogio_X = 246;
            public const int lblRelogio_Y = 266;

            public const int picEnviarConfiguracoes_X = 195;
            public const int picEnviarConfiguracoes_Y = 301;
            public const int lblEnviarConfiguracoes_X = 246;
            public const int lblEnviarConfiguracoes_Y = 317;

            public const int picColetarDados_X = 195;
            public const int picColetarDados_Y = 353;
            public const int lblColetar_X = 246;
            public const int lblColetar_Y = 368;

            /// <summary>
            /// The information box ends at 598 plus 237, which is 835, inside the 841-wide tab
            /// page.
            /// </summary>
            public const int grbInformacoes_X = 598;
            public const int grbInformacoes_Y = 7;
            public const int grbInformacoes_Width = 237;
            public const int grbInformacoes_Height = 408;

            public const int lblTitulo02_X = 6;
            public const int lblTitulo02_Y = 174;

            public const int linha02_X = 10;
            public const int linha02_Y = 200;

            public const int txtInformativo02_X = 10;
            public const int txtInformativo02_Y = 205;

            public const int linkBrimeNo_X = 13;
            public const int linkBrimeNo_Y = 260;

            public const int picLogo_X = 146;
            public const int picLogo_Y = 319;
        }

        public struct TabRep
        {
            public const int lblTituloRep_X = 5;
            public const int lblTituloRep_Y = 5;
            public const int linhaRep_X = 5;
            public const int linhaRep_Y = 24;

            public const int grbRep_X = 4;
            public const int grbRep_Y = 31;
            public const int grbRep_Width = 833;
            public const int grbRep_Height = 341;

            /// <summary>
            /// The grid ends at X 5 plus 823, which is 828, inside grbRep's 833 width. The add
            /// button's Y of 293 is 6 below the grid's bottom edge (25 plus 262, which is 287).
            /// </summary>
            public const int dgvRep_X = 5;
            public const int dgvRep_Y = 25;
            public const int dgvRep_Width = 823;
            public const int dgvRep_Height = 262;

            public const int btnIncluirRep_X = 709;
            public const int btnIncluirRep_Y = 293;
        }

        public struct TabEmpregados
        {
            public const int lblTituloControleAcesso_X = 5;
            public const int lblTituloControleAcesso_Y = 5;

            public const int linhaControleAcesso_X = 5;
            public const int linhaControleAcesso_Y = 24;

            public const int grbListaAcesso_X = 6;
            public const int grbListaAcesso_Y = 31;
            public const int grbListaAcesso_Width = 829;
            public const int grbListaAcesso_Height = 336;

            public const int dgvListaAcesso_X = 19;
            public const int dgvListaAcesso_Y = 25;
            public const int dgvListaAcesso_Width = 789;
            public const int dgvListaAcesso_Height = 262;

            /// <summary>
            /// The two buttons share Y 290 and sit 112 apart on X (576 and 688).
            /// </summary>
            public const int btnPesquisarEmpregado_X = 576;
            public const int btnPesquisarEmpregado_Y = 290;
            public const int btnIncluirListaAcesso_X = 688;
            public const int btnIncluirListaAcesso_Y = 290;

            public const int lblAtualizandoUsuarios_X = 6;
            public const int lblAtualizandoUsuarios_Y = 385;
        }

        public struct TabBiometria
        {
            public const int lblTituloBio_X = 5;
            public const int lblTituloBio_Y = 5;

            public const int linhaBio_X = 5;
            public const int linhaBio_Y = 24;

            /// <summary>
            /// Only the backup group box and the title line are positioned for this tab.
            /// </summary>
            public const int grbBackupDigitais_X = 266;
            public const int grbBackupDigitais_Y = 158;
        }

        public struct TabArquivos
        {
            public const int lblTituloArquivo_X = 3;
            public const int lblTituloArquivo_Y = 7;

            public const int linhaArquivo_X = 5;
            public const int linhaArquivo_Y = 24;

            public const int grbArquivo_X = 6;
            public const int grbArquivo_Y = 31;
            public const int grbArquivo_Width = 832;
            public const int grbArquivo_Height = 342;

            /// <summary>
            /// The grid's bottom edge is 22 plus 218, which is 240. The two AFD caption labels and
            /// the note start below it, at 254, 270 and 301.
            /// </summary>
            public const int dgvArquivo_X = 23;
            public const int dgvArquivo_Y = 22;
            public const int dgvArquivo_Width = 783;
            public const int dgvArquivo_Height = 218;

            public const int lblConteudoAFD1_X = 20;
            public const int lblConteudoAFD1_Y = 254;
            public const int lblConteudoAFD2_X = 15;
            public const int lblConteudoAFD2_Y = 270;

            public const int lblObsArquivos_X = 20;
            public const int lblObsArquivos_Y = 301;

            public const int btnIncluirArquivo_X = 711;
            public const int btnIncluirArquivo_Y = 286;
        }

        public struct TabPapel
        {
            /// <summary>
            /// Everything on this tab sits below the group filter box, which spans Y 0 to 68. The
            /// printers group box starts at Y 100.
            /// </summary>
            public const int gbImpressorasRep_X = 6;
            public const int gbImpressorasRep_Y = 100;
            public const int gbImpressorasRep_Width = 829;
            public const int gbImpressorasRep_Height = 310;

            public const int dgvImpressorasRep_X = 5;
            public const int dgvImpressorasRep_Y = 10;
            public const int dgvImpressorasRep_Width = 782;
            public const int dgvImpressorasRep_Height = 378;

            public const int grbFiltroGrupo_X = 6;
            public const int grbFiltroGrupo_Y = 0;
            public const int grbFiltroGrupo_Width = 829;
            public const int grbFiltroGrupo_Height = 68;

            public const int lblFiltroGrupo_X = 10;
            public const int lblFiltroGrupo_Y = 31;
            public const int lblFiltroGrupo_Width = 63;
            public const int lblFiltroGrupo_Height = 18;

            /// <summary>
            /// The combo box ends at 94 plus 729, which is 823, inside the 829-wide filter box.
            /// </summary>
            public const int cboGrupo_X = 94;
            public const int cboGrupo_Y = 28;
            public const int cboGrupo_Width = 729;
            public const int cboGrupo_Height = 26;
        }

        public struct TabColetaAuto
        {
            public const int gbColetaAuto_X = 3;
            public const int gbColetaAuto_Y = 6;
            public const int gbColetaAuto_Width = 832;
            public const int gbColetaAuto_Height = 405;

            /// <summary>
            /// The grid ends at X 13 plus 813, which is 826, inside the 832-wide group box. The
            /// configure button at Y 366 sits below the grid's bottom edge at 351.
            /// </summary>
            public const int dgvColetaAuto_X = 13;
            public const int dgvColetaAuto_Y = 25;
            public const int dgvColetaAuto_Width = 813;
            public const int dgvColetaAuto_Height = 326;

            public const int btnConfigColeta_X = 711;
            public const int btnConfigColeta_Y = 366;
        }
    }

    public struct frmMainMultiResolucaoNormal
    {
        /// <summary>
        /// Geometry for the larger main-form layout, mirroring the member names of
        /// frmMainMultiResolucaoBaixa. The panel ends at 9 plus 869, which is 878, inside
        /// form_Width 896.
        /// </summary>
        public const int form_Width = 896;
        public const int form_Height = 728;

        public const int panelMain_X = 9;
        public const int panelMain_Y = 60;
        public const int panelMain_Width = 869;
        public const int panelMain_Height = 624;

        public const int picColetaAuto_X = 867;
        public const int picColetaAuto_Y = 0;

        public const int lblColetaAutoHabilitada_X = 688;
        public const int lblColetaAutoHabilitada_Y = 35;

        public const int tabConfiguracao_Width = 855;
        public const int tabConfiguracao_Height = 617;

        public const int tabpage_Width = 847;
        public const int tabpage_Height = 588;

        public struct TabGeral
        {
            public const int grpIdentificacao_Width = 572;
            public const int grpIdentificacao_Height = 573;

            /// <summary>
            /// Label rows here step 35, 33 and 33 (53, 88, 121, 154). The label X positions are the
            /// same as in the smaller layout.
            /// </summary>
            public const int grbEmpregador_X = 23;
            public const int grbEmpregador_Y = 28;
            public const int grbEmpregador_Width = 535;
            public const int grbEmpregador_Height = 216;

            public const int lblEmpregadorDesc_X = 20;
            public const int lblEmpregadorDesc_Y = 53;
            public const int lblEmpregador_X = 150;
            public const int lblEmpregador_Y = 53;

            public const int lblRazaoSocial_X = 20;
            public const int lblRazaoSocial_Y = 88;
            public const int lblTxtRazaoSocial_X = 150;
            public const int lblTxtRazaoSocial_Y = 88;

            public const int lblCnpj_X = 20;
            public const int lblCnpj_Y = 121;
            public const int lblTxtCnpj_X = 150;
            public const int lblTxtCnpj_Y = 121;

            public const int lblCei_X = 20;
            public const int lblCei_Y = 154;
            public const int lblTxtCei_X = 150;
            public const int lblTxtCei_Y = 154;

            public const int lblTitulo01_X = 8;
            public const int lblTitulo01_Y = 272;

            public const int linha01_X = 11;
            public const int linha01_Y = 304;
            public const int linha01_Width = 547;
            public const int linha01_Height = 1;

            public const int lblUtilizeAtalhos_X = 9;
            public const int lblUtilizeAtalhos_Y = 321;

            /// <summary>
            /// Without the clock shortcut, the first shortcut row here is the send-configuration
            /// one, at Y 360.
            /// </summary>
            public const int picEnviarConfiguracoes_X = 197;
            public const int picEnviarConfiguracoes_Y = 360;
            public const int lblEnviarConfiguracoes_X = 248;
            public const int lblEnviarConfiguracoes_Y = 376;

            public const int picColetarDados_X = 197;
            public const int picColetarDados_Y = 428;
            public const int lblColetar_X = 248;
            public const int lblColetar_Y = 444;

            /// <summary>
            /// The information box ends at 585 plus 256, which is 841, inside the 847-wide tab
            /// page. Its title and link sit near the top (38 and 124), unlike the smaller layout.
            /// </summary>
            public const int grbInformacoes_X = 585;
            public const int grbInformacoes_Y = 6;
            public const int grbInformacoes_Width = 256;
            public const int grbInformacoes_Height = 572;

            public const int lblTitulo02_X = 6;
            public const int lblTitulo02_Y = 38;

            public const int linha02_X = 6;
            public const int linha02_Y = 64;

            public const int txtInformativo02_X = 10;
            public const int txtInformativo02_Y = 69;

            public const int linkBrimeNo_X = 6;
            public const int linkBrimeNo_Y = 124;

            public const int picLogo_X = 160;
            public const int picLogo_Y = 487;
        }

        public struct TabRep
        {
            public const int lblTituloRep_X = 5;
            public const int lblTituloRep_Y = 5;
            public const int linhaRep_X = 5;
            public const int linhaRep_Y = 24;

            public const int grbRep_X = 8;
            public const int grbRep_Y = 59;
            public const int grbRep_Width = 835;
            public const int grbRep_Height = 446;

            /// <summary>
            /// The grid's bottom edge is 25 plus 372, which is 397. The add button's Y is 410.
            /// </summary>
            public const int dgvRep_X = 7;
            public const int dgvRep_Y = 25;
            public const int dgvRep_Width = 822;
            public const int dgvRep_Height = 372;

            public const int btnIncluirRep_X = 713;
            public const int btnIncluirRep_Y = 410;
        }

        public struct TabEmpregados
        {
            public const int lblTituloControleAcesso_X = 5;
            public const int lblTituloControleAcesso_Y = 5;

            public const int linhaControleAcesso_X = 5;
            public const int linhaControleAcesso_Y = 24;

            public const int grbListaAcesso_X = 8;
            public const int grbListaAcesso_Y = 45;
            public const int grbListaAcesso_Width = 830;
            public const int grbListaAcesso_Height = 455;

            /// <summary>
            /// The grid's bottom edge is 25 plus 373, which is 398. Both buttons sit at Y 417, 112
            /// apart on X as in the smaller layout.
            /// </summary>
            public const int dgvListaAcesso_X = 12;
            public const int dgvListaAcesso_Y = 25;
            public const int dgvListaAcesso_Width = 806;
            public const int dgvListaAcesso_Height = 373;

            public const int btnPesquisarEmpregado_X = 600;
            public const int btnPesquisarEmpregado_Y = 417;
            public const int btnIncluirListaAcesso_X = 712;
            public const int btnIncluirListaAcesso_Y = 417;

            public const int lblAtualizandoUsuarios_X = 17;
            public const int lblAtualizandoUsuarios_Y = 515;
        }

        public struct TabBiometria
        {
            public const int lblTituloBio_X = 5;
            public const int lblTituloBio_Y = 5;

            public const int linhaBio_X = 5;
            public const int linhaBio_Y = 24;

            public const int grbBackupDigitais_X = 274;
            public const int grbBackupDigitais_Y = 242;
        }

        public struct TabArquivos
        {
            public const int lblTituloArquivo_X = 3;
            public const int lblTituloArquivo_Y = 7;

            public const int linhaArquivo_X = 5;
            public const int linhaArquivo_Y = 24;

            /// <summary>
            /// The grid's bottom edge is 22 plus 390, which is 412.
            /// </summary>
            public const int grbArquivo_X = 25;
            public const int grbArquivo_Y = 47;
            public const int grbArquivo_Width = 792;
            public const int grbArquivo_Height = 462;

            public const int dgvArquivo_X = 18;
            public const int dgvArquivo_Y = 22;
            public const int dgvArquivo_Width = 768;
            public const int dgvArquivo_Height = 390;

            public const int lblConteudoAFD1_X = 28;
            public const int lblConteudoAFD1_Y = 391;
            public const int lblConteudoAFD2_X = 23;
            public const int lblConteudoAFD2_Y = 407;

            public const int lblObsArquivos_X = 28;
            public const int lblObsArquivos_Y = 438;

            public const int btnIncluirArquivo_X = 678;
            public const int btnIncluirArquivo_Y = 420;
        }

        public struct TabPapel
        {
            public const int gbImpressorasRep_X = 6;
            public const int gbImpressorasRep_Y = 100;
            public const int gbImpressorasRep_Width = 835;
            public const int gbImpressorasRep_Height = 475;

            public const int dgvImpressorasRep_X = 5;
            public const int dgvImpressorasRep_Y = 10;
            public const int dgvImpressorasRep_Width = 782;
            public const int dgvImpressorasRep_Height = 378;

            public const int grbFiltroGrupo_X = 6;
            public const int grbFiltroGrupo_Y = 0;
            public const int grbFiltroGrupo_Width = 835;
            public const int grbFiltroGrupo_Height = 68;

            public const int lblFiltroGrupo_X = 10;
            public const int lblFiltroGrupo_Y = 31;
            public const int lblFiltroGrupo_Width = 63;
            public const int lblFiltroGrupo_Height = 18;

            /// <summary>
            /// The combo box here is narrower than in the smaller layout (646 against 729),
            /// although its filter box is wider (835 against 829).
            /// </summary>
            public const int cboGrupo_X = 94;
            public const int cboGrupo_Y = 28;
            public const int cboGrupo_Width = 646;    
            public const int cboGrupo_Height = 26;
        }

        public struct TabColetaAuto
        {
            /// <summary>
            /// The group box is centred more than in the smaller layout: X 53, ending at 53 plus
            /// 749, which is 802.
            /// </summary>
            public const int gbColetaAuto_X = 53;
            public const int gbColetaAuto_Y = 6;
            public const int gbColetaAuto_Width = 749;
            public const int gbColetaAuto_Height = 571;

            public const int dgvColetaAuto_X = 13;
            public const int dgvColetaAuto_Y = 25;
            public const int dgvColetaAuto_Width = 727;
            public const int dgvColetaAuto_Height = 506;

            public const int btnConfigColeta_X = 634;
            public const int btnConfigColeta_Y = 537;            
        }
    }

    public struct NivelSeguranca
    {
        /// <summary>
        /// The numbers rise from MUITO_ALTO (1) to BAIXO (4), the reverse of the order the names
        /// suggest. Any ordering comparison has to account for that.
        /// </summary>
        public const int MUITO_ALTO = 1;
        public const int ALTO = 2;
        public const int MEDIO = 3;
        public const int BAIXO = 4;
    }
    
    public partial struct Privilegio
    {
        /// <summary>
        /// Each value is double the next one: 3, 6, 12. In binary they overlap (3 is 0011, 6 is
        /// 0110, 12 is 1100), so they do not work as independent single-bit flags.
        /// </summary>
        public const byte PRIVILEGIO_ADMINISTRADOR = 12;
        public const byte PRIVILEGIO_OPERADOR = 6;
        public const byte PRIVILEGIO_CONSULTA = 3;
    }
   
    public struct TipoArquivo
    {
        /// <summary>
        /// File types run 1 to 3. A value of 0 matches none of them.
        /// </summary>
        public const int ARQUIVO_TEXTO = 1;
        public const int TOPPONTO_CRIPTO = 2;
        public const int CUSTOMIZADO = 3;
    }

    public struct SenhaMenus
    {
        public const string DEFAULT = "123456";
    }

    public struct TempoTimer
    {
        /// <summary>
        /// If these are assigned to a Windows Forms timer Interval, which counts milliseconds,
        /// 10000 means 10 seconds. STATUS_IMPRESSORAS_TRAVADA (300000) is 60 times
        /// STATUS_IMPRESSORAS (5000).
        /// </summary>
        public const int SENIOR = 10000;
        public const int COLETA = 10000;
        public const int STATUS_IMPRESSORAS = 5000;
        public const int STATUS_IMPRESSORAS_TRAVADA = 300000;
        public const int MULTI_GERENCIADOR = 5000;

        public const int INICIO_PROCESSO_TAREFAS = 2000;
        public const int WATCH_DOG = 10000;
        /// <summary>
        /// This value is far smaller than the other members, and nothing here shows it shares their
        /// unit.
        /// </summary>
        public const int WATCH_DOG_UNFEED = 2;

        public const int GERARAFDHORARIO = 10000;
        public const int RETORNOSTATUSPAPELSERVICO = 2000;
        public const int ENVIO_NUVEM = 20000;
    }

    public struct TipoDeDados
    {
        /// <summary>
        /// Codes run 1 to 12, with 9 unused.
        /// </summary>
        public const int CONFIGURACOES_GERAIS = 1;
        public const int CONFIGURACOES_AVANCADAS = 2;
        public const int RELOGIO = 3;
        public const int TEMPLATES = 4;
        public const int COLETAAFD = 5;
        public const int HORARIOVERAO = 6;
        public const int CONFIGURACOES_ALTERACOES_EMPREGADOS = 7;
        public const int CHAVE_PUBLICA_REP_PLUS = 8;
        public const int SOLICITAR_MODELO_BIOMETRIA = 10;
        public const int SOLICITAR_STATUS_PAPEL = 11;
        public const int FUSOHORARIO = 12;
    }

    public struct TipoValidador
    {
        /// <summary>
        /// DESABILITADA is 0, so an int validator field left at its default of 0 reads as disabled.
        /// </summary>
        public const int DESABILITADA = 0;
        public const int BIOMETRICA = 1;
        public const int DUPLA = 2;
        public const int SENHA = 3;
    }

    /// <summary>
    /// Tipos de botões para mensagem modal.
    /// </summary>
    public enum TipoBotao
    {
        /// <summary>
        /// No values are assigned, so the members take 0 to 3 in declaration order.
        /// default(TipoBotao) is Inserir. The trailing comma after Consultar is valid C#.
        /// </summary>
        Inserir,
        Alterar,
        Excluir,
        Consultar,
    }

    /// <summary>
    /// Tipos de mensagem de faces para mensagem modal.
    /// </summary>
    public enum TipoMensagem
    {
        /// <summary>
        /// Implicit values 0 to 5. default(TipoMensagem) is Erro, and adding a member anywhere but
        /// the end shifts the values after it.
        /// </summary>
        Erro,
        Aviso,
        Confirmacao,
        Concluido,
        Resultado,
        ConfirmacaoComprida
    }

    /// <summary>
    /// Erros pré-definidos pelo sistema
    /// </summary>
    public enum ErroLog
    {
        /// <summary>
        /// Numbering starts at 1, so default(ErroLog), which is 0, matches no named member.
        /// </summary>
        ErrHabilitarTimers = 1,
        ErrDesabilitarTimers = 2,
        ErrTimerColetaTravado = 3,
        ErrTimerImpressorasTravado = 4,
        ErrConectar =5
    }

    public enum TipoComunicacao 
    {
        /// <summary>
        /// Implicit values 0 to 8. If these values are stored or sent as integers, inserting a
        /// member before the end changes the meaning of every later value.
        /// </summary>
        Relogio,
        Coleta,
        ColetaAFD,
        Configuracoes,
        Biometrica,
        ConfigRepClient,
        HorarioVerao,
        ConfiguracoesEmpregadosAlteracoes,
        FusoHorario
    }
    /// <summary>
    /// IP ou host?
    /// </summary>
    public enum TipoConexaoIpHost
    {
        /// <summary>
        /// NENHUM is 0, so an unset TipoConexaoIpHost reads as neither IP nor host.
        /// </summary>
        NENHUM,
        IP,
        HOST
    }

    public struct PrivilegioCadastro
    {
        /// <summary>
        /// Four codes per entity, in the order consult, alter, insert and delete. Operator codes
        /// are 1 to 4 and user codes 5 to 8, so a user code is its operator counterpart plus 4.
        /// </summary>
        public const byte CADASTRO_OPERADOR_CONSULTAR = 1;
        public const byte CADASTRO_OPERADOR_ALTERAR = 2;
        public const byte CADASTRO_OPERADOR_INCLUIR = 3;
        public const byte CADASTRO_OPERADOR_EXCLUIR = 4;

        public const byte CADASTRO_USUARIO_CONSULTAR = 5;
        public const byte CADASTRO_USUARIO_ALTERAR = 6;
        public const byte CADASTRO_USUARIO_INCLUIR = 7;
        public const byte CADASTRO_USUARIO_EXCLUIR = 8;
    }

    public struct PrivilegioComunicacao 
    {
        /// <summary>
        /// Each privilege group numbers its members separately. Value 1 appears in
        /// PrivilegioCadastro, PrivilegioComunicacao and PrivilegioConfiguracao, so a bare number
        /// does not identify which privilege it is.
        /// </summary>
        public const byte ENVIO_RELOGIO = 1;
    }

    public struct PrivilegioConfiguracao
    {
        public const byte CONFIGURA_ARQUIVO_BILHETE = 1;
    }

    public enum Layout
    {
        /// <summary>
        /// Implicit values 0 to 2. default(Layout) is Branco.
        /// </summary>
        Branco,
        Preto,
        Azul
    }
}
