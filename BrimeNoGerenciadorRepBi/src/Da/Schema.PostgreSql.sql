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

-- Backup do banco (telas de manutenção da 007): pasta do backup
ALTER TABLE ManutencaoDB ADD COLUMN CaminhoBackup VARCHAR(500);
