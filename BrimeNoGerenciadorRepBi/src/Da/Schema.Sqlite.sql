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
