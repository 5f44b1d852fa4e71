-- Tabelas do Gerenciador REP (PostgreSQL). Aplicado uma vez, quando o banco está vazio.
-- Cada área acrescenta as suas numa seção própria, igual em Schema.Sqlite.sql.

-- Core: manutenção do banco, sinal de vida do serviço, REP em uso
CREATE TABLE ManutencaoDB (
    ManutencaoDBId INTEGER PRIMARY KEY,
    ManutencaoHabilitada BOOLEAN NOT NULL
);
INSERT INTO ManutencaoDB (ManutencaoDBId, ManutencaoHabilitada) VALUES (1, FALSE);

CREATE TABLE Servico (
    DtHrUtilizacao TIMESTAMP NOT NULL
);

CREATE TABLE RepComunicacao (
    RepId INTEGER PRIMARY KEY,
    NomeMaquina VARCHAR(100) NOT NULL,
    Processo INTEGER NOT NULL,
    DtHrUtilizacao TIMESTAMP NOT NULL
);

-- Time clocks (relógios): fila de envio aos REPs e digitais a enviar, AFD coletado por REP
-- (as tabelas AFD_nnnn de cada REP e a ColetaAFD unificada são criadas quando preciso, por
-- Da.RegistroAFD), bilhetes da coleta clássica e último estado do papel de cada REP.
CREATE TABLE EnvioREP (
    ID SERIAL PRIMARY KEY,
    Rep INTEGER NOT NULL,
    EmpregadorID INTEGER NOT NULL DEFAULT 0,
    TipoRegistro INTEGER NOT NULL,
    Enviado BOOLEAN NOT NULL DEFAULT FALSE,
    Erro VARCHAR(1000) NOT NULL DEFAULT '',
    AcaoTemplate VARCHAR(1) NOT NULL DEFAULT '',
    ChamadaClient BOOLEAN NOT NULL DEFAULT FALSE,
    RepClient BOOLEAN NOT NULL DEFAULT FALSE,
    Cpf_responsavel VARCHAR(14) NOT NULL DEFAULT '',
    ModeloTemplate INTEGER NOT NULL DEFAULT 0,
    ModeloFim INTEGER NOT NULL DEFAULT 0,
    Chave_publica_rep_plus TEXT NOT NULL DEFAULT '',
    Cancelado BOOLEAN NOT NULL DEFAULT FALSE
);

CREATE TABLE EnvioTemplatesRep (
    EnvioTemplatesRepId SERIAL PRIMARY KEY,
    Rep INTEGER NOT NULL,
    EmpregadorID INTEGER NOT NULL DEFAULT 0,
    EmpregadoID INTEGER NOT NULL DEFAULT 0,
    TemplatesId INTEGER NOT NULL DEFAULT 0,
    Cartao BIGINT NOT NULL DEFAULT 0,
    Nome VARCHAR(100) NOT NULL DEFAULT '',
    Senha VARCHAR(50) NOT NULL DEFAULT '',
    Template1 TEXT NOT NULL DEFAULT '',
    Template2 TEXT NOT NULL DEFAULT '',
    TipoTemplate INTEGER NOT NULL DEFAULT 0,
    Acao VARCHAR(1) NOT NULL,
    Status INTEGER NOT NULL DEFAULT 1,
    Enviado BOOLEAN NOT NULL DEFAULT FALSE
);

CREATE TABLE RepAFD (
    RepID INTEGER PRIMARY KEY,
    UltimoNSR INTEGER NOT NULL DEFAULT 0,
    NomeTabela VARCHAR(30) NOT NULL
);

CREATE TABLE Marcacao (
    MarcacaoId SERIAL PRIMARY KEY,
    RepId INTEGER NOT NULL,
    NSR INTEGER NOT NULL,
    Pis VARCHAR(14) NOT NULL,
    DataHora TIMESTAMP NOT NULL,
    Processado BOOLEAN NOT NULL DEFAULT FALSE,
    UNIQUE (RepId, NSR)
);

CREATE TABLE StatusPapel (
    RepId INTEGER PRIMARY KEY,
    RepDesc VARCHAR(200),
    MsgImpressora1 VARCHAR(100),
    MsgImpressora2 VARCHAR(100),
    HorarioVerificacao VARCHAR(20),
    GrupoRepId INTEGER NOT NULL DEFAULT 0,
    StatusComunicacao INTEGER NOT NULL DEFAULT 0,
    StatusImpressora1 INTEGER NOT NULL DEFAULT 0,
    StatusImpressora2 INTEGER NOT NULL DEFAULT 0,
    StatusImpressoraRepPlus1 INTEGER NOT NULL DEFAULT 0,
    StatusImpressoraRepPlus2 INTEGER NOT NULL DEFAULT 0,
    StatusProcesso INTEGER NOT NULL DEFAULT 0
);

-- Registration (people): empregadores, empregados, operadores e seus grupos, grupos de REPs,
-- atualizações de empregados pendentes para os REPs e digitais. Cartões (ulong) vão como texto.
CREATE TABLE Empregador (
    EmpregadorId SERIAL PRIMARY KEY,
    RazaoSocial VARCHAR(150) NOT NULL,
    EmpregadorDesc VARCHAR(100) NOT NULL,
    Cnpj VARCHAR(20) NOT NULL,
    Cpf VARCHAR(20) NOT NULL,
    isCnpj BOOLEAN NOT NULL,
    Cei VARCHAR(20) NOT NULL,
    Local VARCHAR(100) NOT NULL,
    ConvencaoColetiva VARCHAR(30) NOT NULL,
    Empresa INTEGER NOT NULL,
    EmpregadorIdSenior INTEGER NOT NULL
);

CREATE TABLE Empregado (
    EmpregadoId SERIAL PRIMARY KEY,
    EmpregadorId INTEGER NOT NULL,
    Nome VARCHAR(100) NOT NULL,
    NomeExibicao VARCHAR(100) NOT NULL,
    Pis VARCHAR(20) NOT NULL,
    Cpf VARCHAR(20) NOT NULL,
    Matricula VARCHAR(30) NOT NULL,
    Cartao VARCHAR(20) NOT NULL,
    CartaoBarras VARCHAR(20) NOT NULL,
    CartaoProx VARCHAR(20) NOT NULL,
    Teclado VARCHAR(20) NOT NULL,
    Senha VARCHAR(20) NOT NULL,
    VerificaBiometria BOOLEAN NOT NULL,
    DuplaVerificacao BOOLEAN NOT NULL,
    PersonId VARCHAR(30) NOT NULL,
    Processado BOOLEAN NOT NULL
);
CREATE INDEX Empregado_EmpregadorId ON Empregado (EmpregadorId);

CREATE TABLE StatusAtualizacao (
    StatusAtualizacaoId SERIAL PRIMARY KEY,
    RepId INTEGER NOT NULL,
    EmpregadoId INTEGER NOT NULL,
    EmpregadorId INTEGER NOT NULL,
    Cpf VARCHAR(20) NOT NULL,
    Pis VARCHAR(20) NOT NULL,
    Nome VARCHAR(100) NOT NULL,
    Status VARCHAR(100) NOT NULL,
    TipoAtualizacao VARCHAR(1) NOT NULL
);

-- Grupo 1 = administradores. Privilégios: máscaras de bits (bit 12 administrador, 6 operador, 3 consulta).
CREATE TABLE GrupoOperador (
    GrupoOperadorId INTEGER PRIMARY KEY,
    Nome VARCHAR(50) NOT NULL,
    PrivilegioCadastro BIGINT NOT NULL,
    PrivilegioConfiguracao BIGINT NOT NULL,
    PrivilegioComunicacao BIGINT NOT NULL,
    PrivilegiosRelatorio BIGINT NOT NULL
);
INSERT INTO GrupoOperador (GrupoOperadorId, Nome, PrivilegioCadastro, PrivilegioConfiguracao, PrivilegioComunicacao, PrivilegiosRelatorio) VALUES (1, 'Administradores', 4168, 4168, 4168, 4168);
INSERT INTO GrupoOperador (GrupoOperadorId, Nome, PrivilegioCadastro, PrivilegioConfiguracao, PrivilegioComunicacao, PrivilegiosRelatorio) VALUES (2, 'Operadores', 72, 72, 72, 72);
INSERT INTO GrupoOperador (GrupoOperadorId, Nome, PrivilegioCadastro, PrivilegioConfiguracao, PrivilegioComunicacao, PrivilegiosRelatorio) VALUES (3, 'Consulta', 8, 8, 8, 8);

CREATE TABLE Operador (
    OperadorId SERIAL PRIMARY KEY,
    Nome VARCHAR(100) NOT NULL,
    Usuario VARCHAR(50) NOT NULL,
    Senha VARCHAR(50) NOT NULL,
    Cpf VARCHAR(20) NOT NULL,
    GrupoOperadorId INTEGER NOT NULL
);

-- Grupos de REPs de um empregador (o REP aponta o seu em Rep.grupoId) e os empregados de cada grupo.
CREATE TABLE GrupoRep (
    grupoID SERIAL PRIMARY KEY,
    nomeGrupo VARCHAR(50) NOT NULL,
    descGrupo VARCHAR(100) NOT NULL,
    empregadorId INTEGER NOT NULL
);

CREATE TABLE GrupoRepXEmpregado (
    grupoID INTEGER NOT NULL,
    EmpregadoId INTEGER NOT NULL,
    PRIMARY KEY (grupoID, EmpregadoId)
);

-- Digitais: TemplatesNitgen (TipoTemplate 1 = BIO100/FIM, 2 = BIO4000/LFD), TemplatesCama (LC, 4),
-- TemplatesSagem (5). EmpregadoID 0 = digital ainda sem empregado (importada de outro produto).
CREATE TABLE TemplatesNitgen (
    Id SERIAL PRIMARY KEY,
    EmpregadoID INTEGER NOT NULL,
    EmpregadorID INTEGER NOT NULL,
    IdBiometrico BIGINT NOT NULL,
    Senha VARCHAR(50) NOT NULL,
    Template1 TEXT NOT NULL,
    Template2 TEXT NOT NULL,
    TipoTemplate INTEGER NOT NULL
);

CREATE TABLE TemplatesCama (
    Id SERIAL PRIMARY KEY,
    EmpregadoID INTEGER NOT NULL,
    EmpregadorID INTEGER NOT NULL,
    IdBiometrico BIGINT NOT NULL,
    Senha VARCHAR(50) NOT NULL,
    Template1 TEXT NOT NULL,
    Template2 TEXT NOT NULL,
    TipoTemplate INTEGER NOT NULL
);

CREATE TABLE TemplatesSagem (
    Id SERIAL PRIMARY KEY,
    EmpregadoID INTEGER NOT NULL,
    EmpregadorID INTEGER NOT NULL,
    IdBiometrico BIGINT NOT NULL,
    Senha VARCHAR(50) NOT NULL,
    Template1 TEXT NOT NULL,
    Template2 TEXT NOT NULL,
    TipoTemplate INTEGER NOT NULL
);

-- Time clocks and settings (reg2): models, REPs with their configuration row, card formats,
-- biometric adjustment, single-row settings, export definitions and multi-machine refresh flags.
-- Dates "1900-01-01 01:01:01" mean "not set" (daylight saving).
-- Models 21 and 28-31 (the Task line) are the only ones frmModeloCadastro lists while isBrimeno is off.
CREATE TABLE TipoTerminal (
    TerminalId INTEGER PRIMARY KEY,
    Descricao VARCHAR(60) NOT NULL,
    Biometria BOOLEAN NOT NULL,
    Proximidade BOOLEAN NOT NULL,
    RepPlus BOOLEAN NOT NULL
);
INSERT INTO TipoTerminal (TerminalId, Descricao, Biometria, Proximidade, RepPlus) VALUES
    (1, 'REP BIO', TRUE, FALSE, FALSE),
    (2, 'REP BARRAS', FALSE, FALSE, FALSE),
    (3, 'REP PROX', FALSE, TRUE, FALSE),
    (4, 'REP MAGNETICO', FALSE, FALSE, FALSE),
    (5, 'REP NAO SELECIONADO', FALSE, FALSE, FALSE),
    (6, 'REP BIO BARRAS', TRUE, FALSE, FALSE),
    (7, 'REP BIO PROX', TRUE, TRUE, FALSE),
    (8, 'Inner Ponto BIO', TRUE, FALSE, FALSE),
    (9, 'Inner Ponto Barras', FALSE, FALSE, FALSE),
    (10, 'Inner Ponto Prox', FALSE, TRUE, FALSE),
    (11, 'Inner Ponto BIO Barras', TRUE, FALSE, FALSE),
    (12, 'Inner Ponto BIO Prox', TRUE, TRUE, FALSE),
    (13, 'Inner Rep Plus LFD', TRUE, FALSE, TRUE),
    (14, 'Inner Rep Plus Bio Prox', TRUE, TRUE, TRUE),
    (15, 'Inner Rep Plus Bio Barras', TRUE, FALSE, TRUE),
    (16, 'Inner Rep Plus Demo LFD', TRUE, FALSE, TRUE),
    (17, 'Inner Rep Plus LC', TRUE, FALSE, TRUE),
    (18, 'Inner Rep Plus Demo LC', TRUE, FALSE, TRUE),
    (19, 'Inner Rep Plus', TRUE, FALSE, TRUE),
    (20, 'Inner Rep Plus Demo', TRUE, FALSE, TRUE),
    (21, 'Task Inova', TRUE, FALSE, TRUE),
    (24, 'Inner 373 LFD', TRUE, FALSE, FALSE),
    (25, 'Inner 373 LC', TRUE, FALSE, FALSE),
    (26, 'Inner Rep Plus LM', TRUE, FALSE, TRUE),
    (27, 'Inner Rep Plus Demo LM', TRUE, FALSE, TRUE),
    (28, 'Task Inova LM', TRUE, FALSE, TRUE),
    (29, 'Task Inova 2', TRUE, FALSE, TRUE),
    (30, 'Inova 373 LM', TRUE, FALSE, FALSE),
    (31, 'Inova 373', TRUE, FALSE, FALSE),
    (32, 'Inner 373 LM', TRUE, FALSE, FALSE),
    (33, 'Inner Ponto4 LFD', TRUE, FALSE, FALSE),
    (34, 'Inner Ponto4 LC', TRUE, FALSE, FALSE),
    (35, 'Inner Ponto4 LM', TRUE, FALSE, FALSE);

CREATE TABLE Rep (
    RepId SERIAL PRIMARY KEY,
    EmpregadorId INTEGER NOT NULL,
    grupoId INTEGER NOT NULL,
    TerminalId INTEGER NOT NULL,
    ConfiguracaoId INTEGER NOT NULL,
    Descricao VARCHAR(100) NOT NULL,
    NomeRep VARCHAR(100) NOT NULL,
    Numero INTEGER NOT NULL,
    Ip VARCHAR(40) NOT NULL,
    Porta INTEGER NOT NULL,
    Host VARCHAR(255) NOT NULL,
    DNS VARCHAR(40) NOT NULL,
    TipoConexao INTEGER NOT NULL,
    TipoConexaoDNS INTEGER NOT NULL,
    Gateway VARCHAR(40) NOT NULL,
    MascaraRede VARCHAR(40) NOT NULL,
    ChaveComunicacao VARCHAR(100) NOT NULL,
    Serial VARCHAR(20) NOT NULL,
    VersaoFWCompleto VARCHAR(20) NOT NULL,
    RepClient BOOLEAN NOT NULL,
    IpServidor VARCHAR(40) NOT NULL,
    PortaServidor INTEGER NOT NULL,
    PortaVariavel BOOLEAN NOT NULL,
    NomeServidor VARCHAR(255) NOT NULL,
    IntervaloConexao INTEGER NOT NULL,
    TempoEspera INTEGER NOT NULL,
    HabilitaNuvem BOOLEAN NOT NULL,
    PortaNuvem INTEGER NOT NULL,
    IntervaloNuvem INTEGER NOT NULL,
    FormatoCartaoId INTEGER NOT NULL,
    FormatoCartaoProxId INTEGER NOT NULL,
    GMTRepA VARCHAR(10) NOT NULL,
    ConfiguracaoLeitorCpf VARCHAR(14) NOT NULL,
    ConfiguracaoLeitorDataHora TIMESTAMP NULL,
    Sincronizado BOOLEAN NOT NULL,
    RepIdSenior INTEGER NOT NULL,
    RepIdLeitoraSenior INTEGER NOT NULL,
    EmpregadorIdSenior INTEGER NOT NULL,
    CodEmpresa INTEGER NOT NULL
);

CREATE TABLE ConfiguracaoRep (
    ConfiguracaoId SERIAL PRIMARY KEY,
    RepId INTEGER NOT NULL,
    Local VARCHAR(100) NOT NULL,
    SenhaRelogio VARCHAR(20) NOT NULL,
    SenhaComunic VARCHAR(20) NOT NULL,
    SenhaBio VARCHAR(20) NOT NULL,
    InicioHorVerao TIMESTAMP NOT NULL,
    FimHorVerao TIMESTAMP NOT NULL,
    RedeRemota BOOLEAN NOT NULL,
    FormatoBarrasId INTEGER NOT NULL,
    FormatoBarras VARCHAR(60) NOT NULL,
    DigitosBarras INTEGER NOT NULL,
    FormatoProxId INTEGER NOT NULL,
    FormatoProx VARCHAR(60) NOT NULL,
    DigitosProx INTEGER NOT NULL
);

CREATE TABLE HorarioVeraoMulti (
    InicioHorVerao TIMESTAMP NOT NULL,
    FimHorVerao TIMESTAMP NOT NULL
);
INSERT INTO HorarioVeraoMulti (InicioHorVerao, FimHorVerao) VALUES ('1900-01-01 01:01:01', '1900-01-01 01:01:01');

CREATE TABLE FormatoCartao (
    FormatoCartaoId INTEGER PRIMARY KEY,
    Descricao VARCHAR(60) NOT NULL,
    NumDigitosFixos INTEGER NOT NULL,
    Proximidade BOOLEAN NOT NULL,
    Classico BOOLEAN NOT NULL,
    RepPlus BOOLEAN NOT NULL,
    Ordem INTEGER NOT NULL
);
INSERT INTO FormatoCartao (FormatoCartaoId, Descricao, NumDigitosFixos, Proximidade, Classico, RepPlus, Ordem) VALUES
    (0, 'Livre', 0, FALSE, TRUE, TRUE, 1),
    (1, 'Formato 1', 0, FALSE, TRUE, TRUE, 2),
    (2, 'Formato 2', 0, FALSE, TRUE, TRUE, 3),
    (3, 'Formato 3', 0, FALSE, TRUE, TRUE, 4),
    (4, 'Formato 4', 0, FALSE, TRUE, FALSE, 0),
    (5, 'Formato 5', 0, FALSE, TRUE, TRUE, 6),
    (6, 'Padrão TLM (arquivo CFG)', 0, FALSE, TRUE, TRUE, 5),
    (8, 'Formato 8', 0, FALSE, TRUE, TRUE, 7),
    (9, 'Formato 9', 0, FALSE, TRUE, FALSE, 0),
    (10, 'Especial', 0, FALSE, TRUE, TRUE, 8),
    (7, 'Livre', 0, TRUE, FALSE, TRUE, 1),
    (11, 'Formato 11', 0, TRUE, FALSE, TRUE, 2),
    (12, 'Formato 12', 0, TRUE, FALSE, TRUE, 3),
    (13, 'Formato 13', 0, TRUE, FALSE, TRUE, 4),
    (14, 'Formato 14', 0, TRUE, FALSE, TRUE, 5),
    (15, 'Formato 15', 0, TRUE, FALSE, TRUE, 6);

CREATE TABLE AjusteBiometrico (
    AjusteBiometricoId SERIAL PRIMARY KEY,
    BioDescricao VARCHAR(60) NOT NULL,
    BioCaptura INTEGER NOT NULL,
    BioDedoDuplicado INTEGER NOT NULL,
    BioFiltro INTEGER NOT NULL,
    BioIdent INTEGER NOT NULL,
    BioIdentCama INTEGER NOT NULL,
    BioLeitor INTEGER NOT NULL,
    BioTimeOut INTEGER NOT NULL,
    BioTimeOutCama INTEGER NOT NULL,
    BioVerif INTEGER NOT NULL,
    IdentSagem INTEGER NOT NULL,
    VerifSagem INTEGER NOT NULL,
    TimeoutSagem INTEGER NOT NULL,
    DedoDuplicadoSagem INTEGER NOT NULL,
    AdvancedMadchine INTEGER NOT NULL
);
INSERT INTO AjusteBiometrico (BioDescricao, BioCaptura, BioDedoDuplicado, BioFiltro, BioIdent, BioIdentCama, BioLeitor,
    BioTimeOut, BioTimeOutCama, BioVerif, IdentSagem, VerifSagem, TimeoutSagem, DedoDuplicadoSagem, AdvancedMadchine)
    VALUES ('Padrão', 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);

CREATE TABLE ConfiguracaoBio (
    ConfiguracaoBioId SERIAL PRIMARY KEY,
    ConfiguracaoId INTEGER NOT NULL,
    AjusteBiometricoId INTEGER NOT NULL,
    BioCaptura INTEGER NOT NULL,
    BioDedoDuplicado INTEGER NOT NULL,
    BioFiltro INTEGER NOT NULL,
    BioIdent INTEGER NOT NULL,
    BioIdentCama INTEGER NOT NULL,
    BioLeitor INTEGER NOT NULL,
    BioTimeOut INTEGER NOT NULL,
    BioTimeOutCama INTEGER NOT NULL,
    BioVerif INTEGER NOT NULL,
    IdentSagem INTEGER NOT NULL,
    VerifSagem INTEGER NOT NULL,
    TimeoutSagem INTEGER NOT NULL,
    DedoDuplicadoSagem INTEGER NOT NULL,
    AdvancedMadchine INTEGER NOT NULL,
    BioLFD INTEGER NOT NULL,
    FFD INTEGER NOT NULL,
    CpfResponsavel VARCHAR(14) NOT NULL,
    DataHoraEnvio TIMESTAMP NULL
);

CREATE TABLE ConfiguracaoBarras20 (
    RepId INTEGER PRIMARY KEY,
    TLM BOOLEAN NOT NULL,
    IgnoraFTPadrao BOOLEAN NOT NULL
);

CREATE TABLE ConfiguracoesGerais (
    TempoStatusPapel INTEGER NOT NULL,
    UnificaColetaAFD BOOLEAN NOT NULL,
    DuasDigitais BOOLEAN NOT NULL,
    FormatoWiegandDec BOOLEAN NOT NULL,
    GrupoEmpregados BOOLEAN NOT NULL,
    RedeRemota BOOLEAN NOT NULL,
    ValidaPis BOOLEAN NOT NULL
);
INSERT INTO ConfiguracoesGerais (TempoStatusPapel, UnificaColetaAFD, DuasDigitais, FormatoWiegandDec, GrupoEmpregados, RedeRemota, ValidaPis)
    VALUES (30, FALSE, FALSE, FALSE, FALSE, FALSE, FALSE);

CREATE TABLE ColetaAutomatica (
    ColetaAutoHabilitada BOOLEAN NOT NULL,
    ColetaProgHabilitada BOOLEAN NOT NULL,
    ColetaAutoIntervaloIndex INTEGER NOT NULL,
    ColetaAutoUltimaColeta TIMESTAMP NOT NULL,
    ColetaProgHorario1 VARCHAR(5) NOT NULL,
    ColetaProgHorario2 VARCHAR(5) NOT NULL,
    ColetaProgHorario3 VARCHAR(5) NOT NULL,
    ColetaProgHorario4 VARCHAR(5) NOT NULL,
    NomeMaquina VARCHAR(100) NOT NULL,
    Servidor BOOLEAN NOT NULL,
    GerarArquivoAFD BOOLEAN NOT NULL,
    GerarLog BOOLEAN NOT NULL,
    VerificarStatusPapel BOOLEAN NOT NULL
);
INSERT INTO ColetaAutomatica (ColetaAutoHabilitada, ColetaProgHabilitada, ColetaAutoIntervaloIndex, ColetaAutoUltimaColeta,
    ColetaProgHorario1, ColetaProgHorario2, ColetaProgHorario3, ColetaProgHorario4, NomeMaquina, Servidor, GerarArquivoAFD,
    GerarLog, VerificarStatusPapel)
    VALUES (FALSE, FALSE, 0, '1901-01-01 00:00:00', ':', ':', ':', ':', '', FALSE, FALSE, FALSE, FALSE);

CREATE TABLE HorarioGerarArquivoAFD (
    Horario1 VARCHAR(5) NOT NULL,
    Horario2 VARCHAR(5) NOT NULL,
    Horario3 VARCHAR(5) NOT NULL,
    Horario4 VARCHAR(5) NOT NULL
);
INSERT INTO HorarioGerarArquivoAFD (Horario1, Horario2, Horario3, Horario4) VALUES (':', ':', ':', ':');

CREATE TABLE MultiGerenciador (
    NomeMaquina VARCHAR(100) PRIMARY KEY,
    AtualizaRep BOOLEAN NOT NULL,
    AtualizaEmpregado BOOLEAN NOT NULL,
    AtualizaEmpregador BOOLEAN NOT NULL,
    AtualizaArquivoAFD BOOLEAN NOT NULL
);

CREATE TABLE ArquivoBilhete (
    ArquivoBilheteId SERIAL PRIMARY KEY,
    RepId INTEGER NOT NULL,
    LocalBilhete VARCHAR(255) NOT NULL,
    Formato VARCHAR(500) NOT NULL,
    TipoArquivo INTEGER NOT NULL,
    TipoExportacao INTEGER NOT NULL,
    AdicionarData BOOLEAN NOT NULL,
    DiasPeriodo INTEGER NOT NULL,
    UrlServidor VARCHAR(255) NOT NULL,
    UsuarioServidor VARCHAR(100) NOT NULL,
    SenhaServidor VARCHAR(100) NOT NULL,
    TokenAtual VARCHAR(4000) NOT NULL,
    UrlColeta VARCHAR(255) NOT NULL
);

CREATE TABLE ArquivoBilheteRep (
    ArquivoBilheteId INTEGER NOT NULL,
    RepId INTEGER NOT NULL,
    PRIMARY KEY (ArquivoBilheteId, RepId)
);

CREATE TABLE ArquivoCFG (
    ID SERIAL PRIMARY KEY,
    RepId INTEGER NOT NULL,
    NomeEmpresa VARCHAR(100) NOT NULL,
    CFG TEXT NOT NULL,
    Tlm10Digitos BOOLEAN NOT NULL
);

CREATE TABLE ExportacaoArquivos (
    EmpregadorId INTEGER NOT NULL,
    RepId INTEGER NOT NULL,
    TipoExportacao INTEGER NOT NULL,
    Formato VARCHAR(500) NOT NULL,
    LocalArquivo VARCHAR(255) NOT NULL,
    Periodo BOOLEAN NOT NULL,
    DataDe VARCHAR(10) NOT NULL,
    DataAte VARCHAR(10) NOT NULL
);

CREATE TABLE VersaoBanco (
    Versao INTEGER NOT NULL
);
INSERT INTO VersaoBanco (Versao) VALUES (1);

-- 007 forms (formsA): NSR a partir do qual os registros do AFD de cada REP vão para a nuvem
-- (frmEnvioNSRaPartir; sem linha = desde o primeiro).
CREATE TABLE NsrInicialNuvem (
    RepId INTEGER PRIMARY KEY,
    NsrInicial INTEGER NOT NULL
);

-- Senior: conexão com o driver Senior (SeniorDA), uma linha; envio automático e logs desligados
CREATE TABLE ConfigSenior (
    IP VARCHAR(50) NOT NULL,
    Port INTEGER NOT NULL,
    DriverId INTEGER NOT NULL,
    CaminhoCer VARCHAR(260) NOT NULL,
    EnvioAutomaticoEventos BOOLEAN NOT NULL,
    GeracaoLogsHabilitado BOOLEAN NOT NULL
);
INSERT INTO ConfigSenior (IP, Port, DriverId, CaminhoCer, EnvioAutomaticoEventos, GeracaoLogsHabilitado)
VALUES ('127.0.0.1', 0, 0, '', FALSE, FALSE);

-- Backup do banco (telas de manutenção da 007): pasta do backup
ALTER TABLE ManutencaoDB ADD COLUMN CaminhoBackup VARCHAR(500);
