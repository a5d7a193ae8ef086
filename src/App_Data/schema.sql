-- Tables and views of the site; loads again without error. PlayStop and TmTypeStop: 1 = stopped.
CREATE TABLE IF NOT EXISTS SystemCompany (CoNo VARCHAR(10) PRIMARY KEY, CoName VARCHAR(50), MoneyName VARCHAR(10), OtMessage TEXT);

CREATE TABLE IF NOT EXISTS SystemUsers (UserId VARCHAR(20) PRIMARY KEY, UserPassword VARCHAR(200), CoNo VARCHAR(10),
  UserLevel VARCHAR(10), UserLevelPl CHAR(1), UserTmXynd DECIMAL(12,2), UserTmXyndyy DECIMAL(12,2),
  PercentNumA DECIMAL(5,2), PercentNumB DECIMAL(5,2), PercentNumC DECIMAL(5,2), PercentNumD DECIMAL(5,2));

CREATE TABLE IF NOT EXISTS SystemDraw (GameType VARCHAR(2), CoNo VARCHAR(10), Winno VARCHAR(20), Windate DATETIME,
  PlayStop TINYINT, tmtypeStop VARCHAR(200), PRIMARY KEY (GameType, CoNo));

CREATE TABLE IF NOT EXISTS UserClass (GameType VARCHAR(2), UserId VARCHAR(20), TmClassId INT, TmClassName VARCHAR(50),
  showid INT, TmTypeFs DECIMAL(12,2), TmTypeDx DECIMAL(12,2), TmTypeDz DECIMAL(12,2), TmTypeDd DECIMAL(12,2));
CREATE OR REPLACE VIEW v_TmClassUser AS SELECT * FROM UserClass WHERE GameType = 'TM';
CREATE OR REPLACE VIEW v_D3ClassUser AS SELECT * FROM UserClass WHERE GameType = 'D3';
CREATE OR REPLACE VIEW v_P3ClassUser AS SELECT * FROM UserClass WHERE GameType = 'P3';

CREATE TABLE IF NOT EXISTS P3Type (TmTypeId INT, tmClassId INT, cono VARCHAR(10), TmTypeCaption VARCHAR(20), TmTypeStop TINYINT,
  TmTypePlA DECIMAL(9,3), TmTypePlB DECIMAL(9,3), TmTypePlC DECIMAL(9,3), TmTypePlD DECIMAL(9,3), PRIMARY KEY (TmTypeId, cono));
CREATE OR REPLACE VIEW v_p3type AS SELECT * FROM P3Type;
