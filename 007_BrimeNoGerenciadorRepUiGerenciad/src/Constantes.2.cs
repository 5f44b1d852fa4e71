/*
 * Holds the shared constant values of the manager's user interface: grid column positions,
 * enumerations for messages, buttons, communication types and log errors, numeric limits, timer
 * values, file-format masks and pixel layouts for two screen sizes. Every member is a const or an
 * enum member, so none of these structs carries instance state and none needs to be created;
 * callers read fields such as DatagridRep.CELL_REP_ID directly. C# copies const values into the
 * calling code at compile time, so a changed number reaches another assembly only after that
 * assembly is rebuilt. The low and normal resolution structs for the main form repeat the same
 * member names with different numbers.
 */
namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin {
    /// <summary>
    /// Column positions for the file grid; only the identifier column and the two action columns
    /// have names, so positions 1 to 3 have no constant here.
    /// </summary>
    public struct DatagridArquivo {
        public const int CELL_ARQUIVO_ID = 0;
        /// <summary>
        /// The change and delete columns sit side by side at 4 and 5; moving either column in the
        /// grid means updating these values together.
        /// </summary>
        public const int CELL_ALTERAR = 4;
        public const int CELL_EXCLUIR = 5;
    }

    /// <summary>
    /// Column positions for the REP communication grid; the checkbox is at position 0 and position
    /// 2 has no constant.
    /// </summary>
    public struct DatagridComunicRep {
        public const int CELL_CHECKBOX = 0;
        public const int CELL_REP_ID = 1;
        public const int CELL_REP_IP = 3;
        public const int CELL_STATUS = 4;
        public const int CELL_TIPO_TERMINAL = 5;
        public const int CELL_PORTA_TERMINAL = 6;
        public const int CELL_NUMERO_TERMINAL = 7;
    }

    /// <summary>
    /// Column positions for the employee grid; as in DatagridArquivo, only the identifier and the
    /// last two action columns (5 and 6) are named.
    /// </summary>
    public struct DatagridEmpregado {
        public const int CELL_EMPREGADO_ID = 0;
        public const int CELL_ALTERAR = 5;
        public const int CELL_EXCLUIR = 6;
    }

    /// <summary>
    /// Column positions for the employer grid; position 5, between CPF at 4 and CEI at 6, has no
    /// constant.
    /// </summary>
    public struct DatagridEmpregador {
        public const int CELL_EMPREGADOR_ID = 0;
        public const int CELL_EMPREGADOR_DESC = 1;
        public const int CELL_RAZAO_SOCIAL = 2;
        public const int CELL_CNPJ = 3;
        public const int CELL_CPF = 4;
        public const int CELL_CEI = 6;
        public const int CELL_ALTERAR = 7;
        public const int CELL_EXCLUIR = 8;
    }

    /// <summary>
    /// Column positions for the employee association grid, contiguous from 0 to 9, so ten columns
    /// are covered with no gap.
    /// </summary>
    public struct DatagridEmpregados_Associacao {
        public const int CELL_CHECK = 0;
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

    /// <summary>
    /// Column positions for the REP group grid, contiguous from 0 to 4, with the two action columns
    /// last.
    /// </summary>
    public struct DatagridGrupoRep {
        public const int CELL_GRUPO_ID = 0;
        public const int CELL_GRUPO_NOME = 1;
        public const int CELL_GRUPO_DESC = 2;
        public const int CELL_ALTERAR = 3;
        public const int CELL_EXCLUIR = 4;
    }

    /// <summary>
    /// Shares member names with DatagridGrupoRep but not their values: CELL_GRUPO_DESC is 0 here
    /// and 2 there, so a constant from one struct does not give the matching column of the other
    /// grid.
    /// </summary>
    public struct DatagridGrupo_Associacao {
        public const int CELL_GRUPO_DESC = 0;
        public const int CELL_EMPREGADOR_ID = 1;
        public const int CELL_GRUPO_ID = 2;
        public const int CELL_GRUPO_NOME = 3;
    }

    /// <summary>
    /// Column positions for the operator grid, contiguous from 0 to 6, with the change and delete
    /// columns last.
    /// </summary>
    public struct DatagridOperador {
        public const int CELL_OPERADOR_ID = 0;
        public const int CELL_NOME_OPERADOR = 1;
        public const int CELL_CONTA_USUARIO = 2;
        public const int CELL_GRUPO_OPERADOR = 3;
        public const int CELL_SENHA = 4;
        public const int CELL_ALTERAR = 5;
        public const int CELL_EXCLUIR = 6;
    }

    public struct DatagridRep {
        public const int CELL_REP_ID = 0;
        public const int CELL_ALTERAR = 5;
        public const int CELL_EXCLUIR = 6;
    }

    /// <summary>
    /// Members start at 1, so a zero-initialized ErroLog value matches no member and Enum.IsDefined
    /// returns false for it.
    /// </summary>
    public enum ErroLog {
        ErrHabilitarTimers = 1,
        ErrDesabilitarTimers = 2,
        ErrTimerColetaTravado = 3,
        ErrTimerImpressorasTravado = 4,
        ErrConectar = 5
    }

    public struct Formato {
        /// <summary>
        /// Each item ends with a semicolon; items in braces hold a field mask and items in square
        /// brackets hold literal separator text, here a date, a time, a run of 16 CARTAO mask
        /// characters and a run of 3 NUMERO_REP mask characters.
        /// </summary>
        public const string DEFAULT = "{DD};[/];{MM};[/];{AA};[ ];{HH};[:];{UU};[ ];{################};[ ];{III};";
        /// <summary>
        /// Starts with a run of 8 SEQUENCIAL mask characters and ends with the 11-character PIS
        /// mask; its time items use the lowercase hh and mm that equal HORA and MINUTO, while
        /// DEFAULT above uses {HH} and {UU}.
        /// </summary>
        public const string DEFAULT_ARQ_CUSTOM = "{SSSSSSSS};[ ];{DD};[/];{MM};[/];{AA};[ ];{hh};[:];{mm};[ ];{PPPPPPPPPPP};";
    }

    public struct Grupo {
        /// <summary>
        /// The only named group; its value is 1.
        /// </summary>
        public const int ADMINISTRADORES = 1;
    }

    public struct ImagemBotao {
        /// <summary>
        /// Byte values 0, 1, 2 and 4; 3 has no name, so ALTERAR is not the next value after
        /// PROCURAR.
        /// </summary>
        public const byte INSERIR = 0;
        public const byte EXCLUIR = 1;
        public const byte PROCURAR = 2;
        public const byte ALTERAR = 4;
    }

    public enum Layout {
        /// <summary>
        /// Branco is 0, so it is the value of any Layout field left at its default.
        /// </summary>
        Branco = 0,
        Preto = 1,
        Azul = 2
    }

    public struct Limite {
        /// <summary>
        /// The biometric limit is 1000 below the general employee limit of 5000.
        /// </summary>
        public const int EMPREGADOS_BIO = 4000;
        public const int EMPREGADOS = 5000;
        /// <summary>
        /// Valid company codes run from MINIMO 1 to MAXIMO 99, while CODIGO_EMPRESA_DEFAULT is 0,
        /// outside that range.
        /// </summary>
        public const int CODIGO_EMPRESA_MINIMO = 1;
        public const int CODIGO_EMPRESA_MAXIMO = 99;
        public const int CODIGO_EMPRESA_DEFAULT = 0;
        /// <summary>
        /// Card limits per terminal kind: 254 is one less than byte.MaxValue (255) and 65534 is one
        /// less than ushort.MaxValue (65535).
        /// </summary>
        public const int CARTAO_REP_BIO_MAXIMO = 100;
        public const int CARTAO_REP_BARRAS_MAXIMO = 254;
        public const int CARTAO_REP_MAGNETICO_MAXIMO = 254;
        public const int CARTAO_REP_PROX_MAXIMO = 65534;
        public const int CARTAO_DEFAULT = 0;
    }

    public struct MascaraArquivo {
        /// <summary>
        /// Mask tokens for file fields; NUMERO_REP is 17 characters, PIS 11 and NSR 9, while CARTAO
        /// and SEQUENCIAL are single characters that the Formato strings repeat into longer runs.
        /// </summary>
        public const string NUMERO_REP = "IIIIIIIIIIIIIIIII";
        public const string CARTAO = "#";
        public const string SEQUENCIAL = "S";
        public const string DIA = "DD";
        public const string MES = "MM";
        public const string ANO_2_DIG = "AA";
        /// <summary>
        /// ANO_2_DIG is a prefix of ANO_4_DIG, so a plain substring search for "AA" also matches
        /// inside "AAAA"; the order in which these two masks are looked for changes the result.
        /// </summary>
        public const string ANO_4_DIG = "AAAA";
        public const string HORA = "hh";
        public const string MINUTO = "mm";
        public const string SEGUNDO = "ss";
        /// <summary>
        /// Unlike the other masks this is a phrase containing a space, not a run of one repeated
        /// letter.
        /// </summary>
        public const string TEXTO_LIVRE = "TEXTO LIVRE";
        public const string PIS = "PPPPPPPPPPP";
        public const string NOME_EMPREGADO = "N";
        public const string NSR = "RRRRRRRRR";
    }

    public struct NivelSeguranca {
        /// <summary>
        /// Ordered so that a smaller number is the stricter named level: MUITO_ALTO is 1 and BAIXO
        /// is 4, so a numeric "greater than" comparison means a lower level.
        /// </summary>
        public const int MUITO_ALTO = 1;
        public const int ALTO = 2;
        public const int MEDIO = 3;
        public const int BAIXO = 4;
    }

    public struct Privilegio {
        /// <summary>
        /// These values are not single-bit flags: in binary 12 is 1100, 6 is 0110 and 3 is 0011, so
        /// 12 &amp; 6 gives 4 and 6 &amp; 3 gives 2.
        /// </summary>
        public const byte PRIVILEGIO_ADMINISTRADOR = 12;
        public const byte PRIVILEGIO_OPERADOR = 6;
        public const byte PRIVILEGIO_CONSULTA = 3;
    }

    public struct PrivilegioCadastro {
        /// <summary>
        /// Operator actions take 1 to 4 and user actions 5 to 8 in the same order (consult, change,
        /// include, delete), so each user value equals the matching operator value plus 4.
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

    public struct PrivilegioComunicacao {
        /// <summary>
        /// Each of these two structs holds a single privilege value of 1.
        /// </summary>
        public const byte ENVIO_RELOGIO = 1;
    }

    public struct PrivilegioConfiguracao {
        public const byte CONFIGURA_ARQUIVO_BILHETE = 1;
    }

    public struct ResultadoComunicacao {
        /// <summary>
        /// Outcome codes run from 1 to 6 with ENVIADO as the only success name; an int left at 0
        /// matches none of them.
        /// </summary>
        public const int ENVIADO = 1;
        public const int FALHA_AO_ENVIAR = 2;
        public const int NAO_POSSUI_AFD_CADASTRADO = 3;
        public const int REP_EM_USO = 4;
        public const int REP_NAO_POSSUI_CFG = 5;
        public const int MAQUINA_NAO_SERVIDOR = 6;
    }

    public struct SenhaMenus {
        public const string DEFAULT = "123456";
    }

    public struct TempoTimer {
        /// <summary>
        /// SENIOR, COLETA and WATCH_DOG share 10000, and STATUS_IMPRESSORAS and MULTI_GERENCIADOR
        /// share 5000; STATUS_IMPRESSORAS_TRAVADA is 300000, which is 60 times STATUS_IMPRESSORAS.
        /// </summary>
        public const int SENIOR = 10000;
        public const int COLETA = 10000;
        public const int STATUS_IMPRESSORAS = 5000;
        public const int STATUS_IMPRESSORAS_TRAVADA = 300000;
        public const int MULTI_GERENCIADOR = 5000;
        public const int WATCH_DOG = 10000;
        /// <summary>
        /// At 2, this value is on a different scale from every other member of TempoTimer.
        /// </summary>
        public const int WATCH_DOG_UNFEED = 2;
    }

    public struct TipoArquivo {
        /// <summary>
        /// File type codes 1 to 3, with no member for 0.
        /// </summary>
        public const int ARQUIVO_TEXTO = 1;
        public const int TOPPONTO_CRIPTO = 2;
        public const int CUSTOMIZADO = 3;
    }

    public enum TipoBotao {
        /// <summary>
        /// Inserir is 0, so it is the value of a TipoBotao field left at its default.
        /// </summary>
        Inserir = 0,
        Alterar = 1,
        Excluir = 2,
        Consultar = 3
    }

    public enum TipoComunicacao {
        /// <summary>
        /// Contiguous values 0 to 5; Relogio is 0 and therefore the default of an unset
        /// TipoComunicacao.
        /// </summary>
        Relogio = 0,
        Coleta = 1,
        ColetaAFD = 2,
        Configuracoes = 3,
        Biometrica = 4,
        ConfigRepClient = 5
    }

    public enum TipoMensagem {
        /// <summary>
        /// Erro is 0 and the default; ConfirmacaoComprida takes 5, after Resultado, rather than
        /// sitting next to Confirmacao.
        /// </summary>
        Erro = 0,
        Aviso = 1,
        Confirmacao = 2,
        Concluido = 3,
        Resultado = 4,
        ConfirmacaoComprida = 5
    }

    public struct TipoTerminal {
        /// <summary>
        /// Terminal type codes 1 to 7; REP_NAO_SELECIONADO is 5, between the single-reader types 1
        /// to 4 and the combined types 6 and 7.
        /// </summary>
        public const int REP_BIO = 1;
        public const int REP_BARRAS = 2;
        public const int REP_PROX = 3;
        public const int REP_MAGNETICO = 4;
        public const int REP_NAO_SELECIONADO = 5;
        public const int REP_BIO_BARRAS = 6;
        public const int REP_BIO_PROX = 7;
        /// <summary>
        /// INDEX_ values are separate from the type codes: REP_BIO_BARRAS is 6 while
        /// INDEX_REP_BIO_BARRAS is 4, and REP_BIO_PROX is 7 while INDEX_REP_BIO_PROX is 5, so one
        /// cannot be used where the other is expected.
        /// </summary>
        public const int INDEX_REP_BIO_BARRAS = 4;
        public const int INDEX_REP_BIO_PROX = 5;
    }

    public struct folderMensagens {
        /// <summary>
        /// Prompt texts for folder selection, written in Portuguese.
        /// </summary>
        public const string MSG_CAMINHO_BKP_DB = "Selecione a pasta onde será gerado o arquivo de backup do banco de dados:";
        /// <summary>
        /// The doubled backslash is a C# escape, so the string holds a single backslash after the
        /// drive letter.
        /// </summary>
        public const string MSG_CAMINHO_PADRAO = "c:\\";
        public const string MSG_CAMINHO_AFD = "Selecione a pasta onde será gerado o arquivo AFD:";
        public const string MSG_CAMINHO_ARQUIVO_CFG = "Selecione a pasta que contém o arquivo CFG:";
    }

    public struct frmMainMultiResolucaoBaixa {
        /// <summary>
        /// Main form layout for the smaller resolution: 866 by 551 pixels, with the main panel
        /// running from y 60 to 518 (60 + 458).
        /// </summary>
        public const int form_Width = 866;
        public const int form_Height = 551;
        public const int panelMain_X = 3;
        public const int panelMain_Y = 60;
        /// <summary>
        /// The panel spans x 3 to 858 (3 + 855), inside the form width of 866.
        /// </summary>
        public const int panelMain_Width = 855;
        public const int panelMain_Height = 458;
        public const int picColetaAuto_X = 841;
        public const int picColetaAuto_Y = 0;
        public const int lblColetaAutoHabilitada_X = 666;
        public const int lblColetaAutoHabilitada_Y = 24;
        /// <summary>
        /// The tab page is 8 pixels narrower (849 to 841) and 29 pixels shorter (449 to 420) than
        /// the tab control.
        /// </summary>
        public const int tabConfiguracao_Width = 849;
        public const int tabConfiguracao_Height = 449;
        public const int tabpage_Width = 841;
        public const int tabpage_Height = 420;

        /// <summary>
        /// The grid ends at x 806 (23 + 783), inside the group box width of 832, and the text
        /// labels and include button sit below the grid, from y 254 on.
        /// </summary>
        public struct TabArquivos {
            public const int lblTituloArquivo_X = 3;
            public const int lblTituloArquivo_Y = 7;
            /// <summary>
            /// TabArquivos, TabBiometria, TabEmpregados and TabRep all place their title rule at
            /// (5, 24), below a title at y 5 to 7.
            /// </summary>
            public const int linhaArquivo_X = 5;
            public const int linhaArquivo_Y = 24;
            public const int grbArquivo_X = 6;
            public const int grbArquivo_Y = 31;
            public const int grbArquivo_Width = 832;
            public const int grbArquivo_Height = 342;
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

        /// <summary>
        /// Only positions are given for the biometric tab; these controls take their sizes from
        /// elsewhere.
        /// </summary>
        public struct TabBiometria {
            public const int lblTituloBio_X = 5;
            public const int lblTituloBio_Y = 5;
            public const int linhaBio_X = 5;
            public const int linhaBio_Y = 24;
            public const int grbBackupDigitais_X = 266;
            public const int grbBackupDigitais_Y = 158;
        }

        /// <summary>
        /// The grid ends at y 351 (25 + 326), and the configure button sits below it at y 366.
        /// </summary>
        public struct TabColetaAuto {
            public const int gbColetaAuto_X = 3;
            public const int gbColetaAuto_Y = 6;
            public const int gbColetaAuto_Width = 832;
            public const int gbColetaAuto_Height = 405;
            public const int dgvColetaAuto_X = 13;
            public const int dgvColetaAuto_Y = 25;
            public const int dgvColetaAuto_Width = 813;
            public const int dgvColetaAuto_Height = 326;
            public const int btnConfigColeta_X = 711;
            public const int btnConfigColeta_Y = 366;
        }

        /// <summary>
        /// Both buttons share y 290 and sit 112 pixels apart (576 and 688), under a grid that ends
        /// at y 287 (25 + 262).
        /// </summary>
        public struct TabEmpregados {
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
            public const int btnPesquisarEmpregado_X = 576;
            public const int btnPesquisarEmpregado_Y = 290;
            public const int btnIncluirListaAcesso_X = 688;
            public const int btnIncluirListaAcesso_Y = 290;
            public const int lblAtualizandoUsuarios_X = 6;
            public const int lblAtualizandoUsuarios_Y = 385;
        }

        /// <summary>
        /// Caption labels sit at x 20 and value labels at x 150 on the same rows, spaced about 33
        /// pixels apart (37, 71, 104, 137).
        /// </summary>
        public struct TabGeral {
            public const int grpIdentificacao_Width = 586;
            public const int grpIdentificacao_Height = 408;
            public const int grbEmpregador_X = 10;
            public const int grbEmpregador_Y = 20;
            public const int grbEmpregador_Width = 563;
            public const int grbEmpregador_Height = 162;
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
            /// Each icon has its label 51 pixels to the right (195 to 246) and 15 to 16 pixels
            /// lower (250 to 266, 353 to 368).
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
            /// The information box starts at x 598, right of the 586-wide identification box, and
            /// has the same height of 408.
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

        /// <summary>
        /// The group filter box ends at y 74 (6 + 68), above the printer box that starts at y 90.
        /// </summary>
        public struct TabPapel {
            public const int gbImpressorasRep_X = 6;
            public const int gbImpressorasRep_Y = 90;
            public const int gbImpressorasRep_Width = 829;
            public const int gbImpressorasRep_Height = 310;
            public const int dgvImpressorasRep_X = 13;
            public const int dgvImpressorasRep_Y = 23;
            public const int dgvImpressorasRep_Width = 810;
            public const int dgvImpressorasRep_Height = 281;
            public const int grbFiltroGrupo_X = 6;
            public const int grbFiltroGrupo_Y = 6;
            public const int grbFiltroGrupo_Width = 829;
            public const int grbFiltroGrupo_Height = 68;
            public const int lblFiltroGrupo_X = 10;
            public const int lblFiltroGrupo_Y = 31;
            public const int lblFiltroGrupo_Width = 63;
            public const int lblFiltroGrupo_Height = 18;
            public const int cboGrupo_X = 94;
            public const int cboGrupo_Y = 28;
            public const int cboGrupo_Width = 729;
            public const int cboGrupo_Height = 26;
        }

        /// <summary>
        /// The grid ends at y 287 (25 + 262), just above the include button at y 293.
        /// </summary>
        public struct TabRep {
            public const int lblTituloRep_X = 5;
            public const int lblTituloRep_Y = 5;
            public const int linhaRep_X = 5;
            public const int linhaRep_Y = 24;
            public const int grbRep_X = 4;
            public const int grbRep_Y = 31;
            public const int grbRep_Width = 833;
            public const int grbRep_Height = 341;
            public const int dgvRep_X = 5;
            public const int dgvRep_Y = 25;
            public const int dgvRep_Width = 823;
            public const int dgvRep_Height = 262;
            public const int btnIncluirRep_X = 709;
            public const int btnIncluirRep_Y = 293;
        }
    }

    public struct frmMainMultiResolucaoNormal {
        /// <summary>
        /// Main form layout for the normal resolution: 896 by 728 pixels, with the main panel
        /// running from y 60 to 684 (60 + 624).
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

        /// <summary>
        /// Here the group box moves to (25, 47) and the grid ends at x 786 (18 + 768), inside the
        /// 792-wide box.
        /// </summary>
        public struct TabArquivos {
            public const int lblTituloArquivo_X = 3;
            public const int lblTituloArquivo_Y = 7;
            public const int linhaArquivo_X = 5;
            public const int linhaArquivo_Y = 24;
            public const int grbArquivo_X = 25;
            public const int grbArquivo_Y = 47;
            public const int grbArquivo_Width = 792;
            public const int grbArquivo_Height = 462;
            public const int dgvArquivo_X = 18;
            public const int dgvArquivo_Y = 22;
            public const int dgvArquivo_Width = 768;
            public const int dgvArquivo_Height = 355;
            public const int lblConteudoAFD1_X = 28;
            public const int lblConteudoAFD1_Y = 391;
            public const int lblConteudoAFD2_X = 23;
            public const int lblConteudoAFD2_Y = 407;
            public const int lblObsArquivos_X = 28;
            public const int lblObsArquivos_Y = 438;
            public const int btnIncluirArquivo_X = 678;
            public const int btnIncluirArquivo_Y = 407;
        }

        /// <summary>
        /// Same title and rule positions as the low-resolution TabBiometria; only the backup box
        /// moves, to (274, 242).
        /// </summary>
        public struct TabBiometria {
            public const int lblTituloBio_X = 5;
            public const int lblTituloBio_Y = 5;
            public const int linhaBio_X = 5;
            public const int linhaBio_Y = 24;
            public const int grbBackupDigitais_X = 274;
            public const int grbBackupDigitais_Y = 242;
        }

        public struct TabColetaAuto {
            /// <summary>
            /// The box starts at x 53, the same left edge used by both TabPapel boxes in this
            /// layout, and the grid ends at y 531 (25 + 506), above the button at y 537.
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

        public struct TabEmpregados {
            public const int lblTituloControleAcesso_X = 5;
            public const int lblTituloControleAcesso_Y = 5;
            public const int linhaControleAcesso_X = 5;
            public const int linhaControleAcesso_Y = 24;
            public const int grbListaAcesso_X = 8;
            public const int grbListaAcesso_Y = 45;
            public const int grbListaAcesso_Width = 830;
            public const int grbListaAcesso_Height = 455;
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

        /// <summary>
        /// Caption and value labels keep x 20 and x 150 as in the low-resolution layout, with rows
        /// at 53, 88, 121 and 154.
        /// </summary>
        public struct TabGeral {
            public const int grpIdentificacao_Width = 572;
            public const int grpIdentificacao_Height = 573;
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
            /// The 51-pixel gap between each icon and its label is the same as in the
            /// low-resolution TabGeral.
            /// </summary>
            public const int picRelogio_X = 197;
            public const int picRelogio_Y = 360;
            public const int lblRelogio_X = 248;
            public const int lblRelogio_Y = 376;
            public const int picEnviarConfiguracoes_X = 197;
            public const int picEnviarConfiguracoes_Y = 428;
            public const int lblEnviarConfiguracoes_X = 248;
            public const int lblEnviarConfiguracoes_Y = 444;
            public const int picColetarDados_X = 197;
            public const int picColetarDados_Y = 495;
            public const int lblColetar_X = 248;
            public const int lblColetar_Y = 510;
            /// <summary>
            /// The information box ends at x 841 (585 + 256), inside the tab page width of 847.
            /// </summary>
            public const int grbInformacoes_X = 585;
            public const int grbInformacoes_Y = 6;
            public const int grbInformacoes_Width = 256;
            public const int grbInformacoes_Height = 572;
            public const int lblTitulo02_X = 6;
            public const int lblTitulo02_Y = 244;
            public const int linha02_X = 10;
            public const int linha02_Y = 270;
            public const int txtInformativo02_X = 10;
            public const int txtInformativo02_Y = 275;
            public const int linkBrimeNo_X = 13;
            public const int linkBrimeNo_Y = 330;
            public const int picLogo_X = 160;
            public const int picLogo_Y = 487;
        }

        /// <summary>
        /// The filter box ends at y 83 (15 + 68), above the printer box that starts at y 89.
        /// </summary>
        public struct TabPapel {
            public const int gbImpressorasRep_X = 53;
            public const int gbImpressorasRep_Y = 89;
            public const int gbImpressorasRep_Width = 749;
            public const int gbImpressorasRep_Height = 475;
            public const int dgvImpressorasRep_X = 13;
            public const int dgvImpressorasRep_Y = 25;
            public const int dgvImpressorasRep_Width = 727;
            public const int dgvImpressorasRep_Height = 441;
            public const int grbFiltroGrupo_X = 53;
            public const int grbFiltroGrupo_Y = 15;
            public const int grbFiltroGrupo_Width = 749;
            public const int grbFiltroGrupo_Height = 68;
            public const int lblFiltroGrupo_X = 10;
            public const int lblFiltroGrupo_Y = 31;
            public const int lblFiltroGrupo_Width = 63;
            public const int lblFiltroGrupo_Height = 18;
            public const int cboGrupo_X = 94;
            public const int cboGrupo_Y = 28;
            public const int cboGrupo_Width = 646;
            public const int cboGrupo_Height = 26;
        }

        /// <summary>
        /// The grid ends at y 397 (25 + 372), above the include button at y 410.
        /// </summary>
        public struct TabRep {
            public const int lblTituloRep_X = 5;
            public const int lblTituloRep_Y = 5;
            public const int linhaRep_X = 5;
            public const int linhaRep_Y = 24;
            public const int grbRep_X = 8;
            public const int grbRep_Y = 59;
            public const int grbRep_Width = 835;
            public const int grbRep_Height = 446;
            public const int dgvRep_X = 13;
            public const int dgvRep_Y = 25;
            public const int dgvRep_Width = 806;
            public const int dgvRep_Height = 372;
            public const int btnIncluirRep_X = 713;
            public const int btnIncluirRep_Y = 410;
        }
    }

    /// <summary>
    /// Layout of the model registration form for the smaller resolution: 874 by 483 pixels, in two
    /// columns of group boxes followed by two centered strips and a row of buttons.
    /// </summary>
    public struct frmModeloCadastroResolucaoBaixa {
        public const int form_Width = 874;
        public const int form_Height = 483;
        public const int lblEmpregador_X = 12;
        public const int lblEmpregador_Y = 6;
        public const int lblTxtRazaoSocial_X = 124;
        public const int lblTxtRazaoSocial_Y = 6;
        /// <summary>
        /// The model box ends at x 486 (13 + 473) and the IP box starts at x 492, leaving a 6-pixel
        /// gap; both start at y 26 and are 117 high.
        /// </summary>
        public const int grbAlterarModelo_X = 13;
        public const int grbAlterarModelo_Y = 26;
        public const int grbAlterarModelo_Width = 473;
        public const int grbAlterarModelo_Height = 117;
        public const int picTerminalNaoSelecionado_X = 9;
        public const int picTerminalNaoSelecionado_Y = 14;
        public const int cboModelo_X = 264;
        public const int cboModelo_Y = 30;
        public const int btnExtraIdentificacaoAutomatica_X = 264;
        public const int btnExtraIdentificacaoAutomatica_Y = 85;
        public const int gbIP_X = 492;
        public const int gbIP_Y = 26;
        public const int gbIP_Width = 365;
        public const int gbIP_Height = 117;
        public const int lblDigiteIP_X = 20;
        public const int lblDigiteIP_Y = 19;
        public const int lblIP_X = 20;
        public const int lblIP_Y = 48;
        public const int txtIP_X = 143;
        public const int txtIP_Y = 47;
        public const int lblInf01_X = 20;
        public const int lblInf01_Y = 81;
        /// <summary>
        /// The second row starts at y 149, which is 26 + 117 + 6, keeping the same 6-pixel gap
        /// below the first row.
        /// </summary>
        public const int grbConfiguracoes_X = 13;
        public const int grbConfiguracoes_Y = 149;
        public const int grbConfiguracoes_Width = 473;
        public const int grbConfiguracoes_Height = 142;
        public const int lblChaveComunicacao_X = 9;
        public const int lblChaveComunicacao_Y = 24;
        public const int txtChaveComunicacao_X = 268;
        public const int txtChaveComunicacao_Y = 24;
        public const int lblAvisoChaveComunicacao_X = 9;
        public const int lblAvisoChaveComunicacao_Y = 51;
        public const int lblLocal_X = 9;
        public const int lblLocal_Y = 85;
        public const int txtLocal_X = 150;
        public const int txtLocal_Y = 79;
        public const int lblDescricao_X = 9;
        public const int lblDescricao_Y = 118;
        public const int txtDescricao_X = 150;
        public const int txtDescricao_Y = 108;
        public const int grbSenha_X = 492;
        public const int grbSenha_Y = 149;
        public const int grbSenha_Width = 365;
        public const int grbSenha_Height = 142;
        public const int lblSenhaConfig_X = 19;
        public const int lblSenhaConfig_Y = 31;
        public const int txtSenhaComunic_X = 264;
        public const int txtSenhaComunic_Y = 23;
        public const int lblSenhaAjuste_X = 19;
        public const int lblSenhaAjuste_Y = 61;
        public const int txtSenhaRelogio_X = 264;
        public const int txtSenhaRelogio_Y = 58;
        public const int lblSenhaBio_X = 19;
        public const int lblSenhaBio_Y = 94;
        public const int txtSenhaBio_X = 264;
        public const int txtSenhaBio_Y = 91;
        /// <summary>
        /// The card mask box and the CFG file box share x 212 and width 506; the first ends at y
        /// 351 (297 + 54) and the second starts at y 354.
        /// </summary>
        public const int gbMascaraCartao_X = 212;
        public const int gbMascaraCartao_Y = 297;
        public const int gbMascaraCartao_Width = 506;
        public const int gbMascaraCartao_Height = 54;
        public const int cboFormatoCartao_X = 14;
        public const int cboFormatoCartao_Y = 19;
        public const int gbrArquivoCFG_X = 212;
        public const int gbrArquivoCFG_Y = 354;
        public const int gbrArquivoCFG_Width = 506;
        public const int gbrArquivoCFG_Height = 56;
        public const int btnConfigArquivoCFG_X = 6;
        public const int btnConfigArquivoCFG_Y = 21;
        public const int lblNomeEmpresaCFG_X = 116;
        public const int lblNomeEmpresaCFG_Y = 26;
        /// <summary>
        /// Buttons share y 416, which is 354 + 56 + 6 below the CFG box; the first two and the last
        /// two are each 111 pixels apart (213 to 324, 508 to 619).
        /// </summary>
        public const int btnTestarConexao_X = 213;
        public const int btnTestarConexao_Y = 416;
        public const int btnAvancado_X = 324;
        public const int btnAvancado_Y = 416;
        public const int btnEvento_X = 508;
        public const int btnEvento_Y = 416;
        public const int btnCancelar_X = 619;
        public const int btnCancelar_Y = 416;
    }
}
