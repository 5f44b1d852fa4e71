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
);
