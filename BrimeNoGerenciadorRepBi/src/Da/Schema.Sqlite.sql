-- Tabelas do Gerenciador REP (SQLite). Aplicado uma vez, quando o banco está vazio.
-- Cada área acrescenta as suas numa seção própria, igual em Schema.PostgreSql.sql.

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
    ID INTEGER PRIMARY KEY,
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
    EnvioTemplatesRepId INTEGER PRIMARY KEY,
    Rep INTEGER NOT NULL,
    EmpregadorID INTEGER NOT NULL DEFAULT 0,
    EmpregadoID INTEGER NOT NULL DEFAULT 0,
    TemplatesId INTEGER NOT NULL DEFAULT 0,
    Cartao BIGINT NOT NULL DEFAULT 0,
    Nome VARCHAR(100) NOT NULL DEFAULT '',
    Senha VARCHAR(20) NOT NULL DEFAULT '',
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
    MarcacaoId INTEGER PRIMARY KEY,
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
-- Registration (people): empregadores, empregados, operadores e seus grupos, grupos de REPs,
-- atualizações de empregados pendentes para os REPs e digitais. Cartões (ulong) vão como texto.
CREATE TABLE Empregador (
    EmpregadorId INTEGER PRIMARY KEY,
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
    EmpregadoId INTEGER PRIMARY KEY,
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
    StatusAtualizacaoId INTEGER PRIMARY KEY,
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
    PrivilegioCadastro INTEGER NOT NULL,
    PrivilegioConfiguracao INTEGER NOT NULL,
    PrivilegioComunicacao INTEGER NOT NULL,
    PrivilegiosRelatorio INTEGER NOT NULL
);
INSERT INTO GrupoOperador (GrupoOperadorId, Nome, PrivilegioCadastro, PrivilegioConfiguracao, PrivilegioComunicacao, PrivilegiosRelatorio) VALUES (1, 'Administradores', 4168, 4168, 4168, 4168);
INSERT INTO GrupoOperador (GrupoOperadorId, Nome, PrivilegioCadastro, PrivilegioConfiguracao, PrivilegioComunicacao, PrivilegiosRelatorio) VALUES (2, 'Operadores', 72, 72, 72, 72);
INSERT INTO GrupoOperador (GrupoOperadorId, Nome, PrivilegioCadastro, PrivilegioConfiguracao, PrivilegioComunicacao, PrivilegiosRelatorio) VALUES (3, 'Consulta', 8, 8, 8, 8);

CREATE TABLE Operador (
    OperadorId INTEGER PRIMARY KEY,
    Nome VARCHAR(100) NOT NULL,
    Usuario VARCHAR(50) NOT NULL,
    Senha VARCHAR(50) NOT NULL,
    Cpf VARCHAR(20) NOT NULL,
    GrupoOperadorId INTEGER NOT NULL
);

-- Grupos de REPs de um empregador (o REP aponta o seu em Rep.grupoId) e os empregados de cada grupo.
CREATE TABLE GrupoRep (
    grupoID INTEGER PRIMARY KEY,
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
    Id INTEGER PRIMARY KEY,
    EmpregadoID INTEGER NOT NULL,
    EmpregadorID INTEGER NOT NULL,
    IdBiometrico INTEGER NOT NULL,
    Senha VARCHAR(20) NOT NULL,
    Template1 TEXT NOT NULL,
    Template2 TEXT NOT NULL,
    TipoTemplate INTEGER NOT NULL
);

CREATE TABLE TemplatesCama (
    Id INTEGER PRIMARY KEY,
    EmpregadoID INTEGER NOT NULL,
    EmpregadorID INTEGER NOT NULL,
    IdBiometrico INTEGER NOT NULL,
    Senha VARCHAR(20) NOT NULL,
    Template1 TEXT NOT NULL,
    Template2 TEXT NOT NULL,
    TipoTemplate INTEGER NOT NULL
);

CREATE TABLE TemplatesSagem (
    Id INTEGER PRIMARY KEY,
    EmpregadoID INTEGER NOT NULL,
    EmpregadorID INTEGER NOT NULL,
    IdBiometrico INTEGER NOT NULL,
    Senha VARCHAR(20) NOT NULL,
    Template1 TEXT NOT NULL,
    Template2 TEXT NOT NULL,
    TipoTemplate INTEGER NOT NULL
);
