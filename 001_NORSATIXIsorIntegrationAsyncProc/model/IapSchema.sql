-- Database of IapEntities (SQLite): the three tables of the model and the five states of Stavy.Stavy_Enum.
PRAGMA journal_mode = WAL;

CREATE TABLE StateTypes (
    IdStateType     integer NOT NULL PRIMARY KEY,
    StateTypeCodeCz text    NOT NULL,
    StateTypeCodeEn text    NOT NULL
);

CREATE TABLE Operations (
    IdOperation    integer  NOT NULL PRIMARY KEY AUTOINCREMENT,
    IdStateType    integer  NOT NULL REFERENCES StateTypes (IdStateType),
    OperationCode  text     NOT NULL,
    ContextKey     text     NOT NULL,
    DataProcessing text     NULL,
    Lastmodified   datetime NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime')),
    IsActive       bit      NOT NULL DEFAULT 1,
    Created        datetime NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime'))
);

CREATE TABLE OperationCourses (
    IdOperationCourse integer  NOT NULL PRIMARY KEY AUTOINCREMENT,
    IdOperation       integer  NOT NULL REFERENCES Operations (IdOperation),
    Lastmodified      datetime NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime')),
    IsActive          bit      NOT NULL DEFAULT 1,
    Course            text     NOT NULL
);

INSERT INTO StateTypes (IdStateType, StateTypeCodeCz, StateTypeCodeEn) VALUES
    (1, 'Zařazen', 'New'),
    (2, 'VeZpracování', 'Processing'),
    (3, 'Zpracován', 'DoneOK'),
    (4, 'Přerušen', 'LostInterrupt'),
    (5, 'UkončenChybou', 'DoneNOK');
