-- Schema.sql: SQL Server (T-SQL) tables and scalar functions that ZENMETOR.Util reads and writes.
-- Batches are separated by lines holding only GO. Column types follow how the library reads each
-- column: flags compared as text "0"/"1" are int or char, never bit. Every table has a primary key
-- so that clsDBProcess.DBExec(DataTable, table) can use SqlCommandBuilder. Seed.sql fills the rows.

CREATE TABLE BAS_D (
    BASH_CODE varchar(2) NOT NULL,
    BASD_CODE int NOT NULL,
    NAME nvarchar(100) NULL,
    HIDE int NOT NULL,
    FILED1 nvarchar(200) NULL,
    FILED2 nvarchar(200) NULL,
    FILED3 nvarchar(200) NULL,
    FILED4 nvarchar(200) NULL,
    FILED5 nvarchar(200) NULL,
    FILED6 nvarchar(200) NULL,
    FILED7 nvarchar(200) NULL,
    FILED8 nvarchar(200) NULL,
    FILED9 nvarchar(200) NULL,
    FILED10 nvarchar(200) NULL,
    FILED11 nvarchar(200) NULL,
    FILED12 nvarchar(200) NULL,
    FILED13 nvarchar(200) NULL,
    FILED14 nvarchar(200) NULL,
    FILED15 nvarchar(200) NULL,
    FILED16 nvarchar(200) NULL,
    FILED17 nvarchar(200) NULL,
    FILED18 nvarchar(200) NULL,
    FILED19 nvarchar(200) NULL,
    FILED20 nvarchar(200) NULL,
    CONSTRAINT PK_BAS_D PRIMARY KEY (BASH_CODE, BASD_CODE)
);
GO

CREATE TABLE POSUNIT (
    POS_ID varchar(10) NOT NULL,
    UNITTYPE varchar(10) NOT NULL,
    BAS_PT varchar(10) NULL,
    PORT varchar(50) NULL,
    PORTPROPERTY varchar(100) NULL,
    DotMatrix char(1) NULL,
    POSMODEL varchar(50) NULL,
    NAME nvarchar(50) NULL,
    STR1 varchar(100) NULL,
    STR2 varchar(100) NULL,
    STR3 varchar(100) NULL,
    STR4 varchar(100) NULL,
    STR5 varchar(100) NULL,
    STR6 varchar(100) NULL,
    STR7 varchar(100) NULL,
    STR8 varchar(100) NULL,
    STR9 varchar(100) NULL,
    STR10 varchar(100) NULL,
    CONSTRAINT PK_POSUNIT PRIMARY KEY (POS_ID, UNITTYPE)
);
GO

CREATE TABLE LANGUAGE (
    ID varchar(10) NOT NULL PRIMARY KEY,
    ENG nvarchar(500) NULL,
    KOR nvarchar(500) NULL,
    CHI nvarchar(500) NULL,
    JAP nvarchar(500) NULL,
    USR nvarchar(500) NULL
);
GO

CREATE TABLE LANGUAGE_USER_DEFINED (
    ID varchar(10) NOT NULL PRIMARY KEY,
    ENG nvarchar(500) NULL,
    KOR nvarchar(500) NULL,
    CHI nvarchar(500) NULL,
    JAP nvarchar(500) NULL
);
GO

CREATE TABLE ITEM (
    ITEM_CODE varchar(20) NOT NULL PRIMARY KEY,
    NAME1 nvarchar(100) NULL,
    PICTURE varbinary(max) NULL,
    PRICE decimal(18,2) NULL,
    DINEINPRICE decimal(18,2) NULL,
    QSERVEPRICE decimal(18,2) NULL,
    DELIVERYPRICE decimal(18,2) NULL
);
GO

CREATE TABLE ITEM_SIZE (
    ItemCode varchar(20) NOT NULL,
    SizeCode varchar(10) NOT NULL,
    Active int NOT NULL,
    Price decimal(18,2) NULL,
    DineIn decimal(18,2) NULL,
    QServe decimal(18,2) NULL,
    Delivery decimal(18,2) NULL,
    CONSTRAINT PK_ITEM_SIZE PRIMARY KEY (ItemCode, SizeCode)
);
GO

CREATE TABLE ITEM_SUBMENU (
    SUBMENU_CODE varchar(20) NOT NULL PRIMARY KEY,
    PRICE decimal(18,2) NULL,
    DINEIN decimal(18,2) NULL,
    TAKEOUT decimal(18,2) NULL,
    DELIVERY decimal(18,2) NULL,
    DRIVETHRU decimal(18,2) NULL
);
GO

CREATE TABLE TAB (
    TAB_CODE varchar(10) NOT NULL PRIMARY KEY,
    NAME nvarchar(50) NULL
);
GO

CREATE TABLE TAB_INFORMATION (
    TAB_CODE varchar(10) NOT NULL PRIMARY KEY,
    TABG_CODE varchar(10) NULL
);
GO

CREATE TABLE TAB_GROUP (
    TABG_CODE varchar(10) NOT NULL PRIMARY KEY,
    NAME nvarchar(50) NULL
);
GO

CREATE TABLE BTNSET (
    FORMTYPE varchar(2) NOT NULL PRIMARY KEY,
    FONTKIND nvarchar(50) NULL,
    FONTSIZE int NULL,
    FONTCOLOR varchar(10) NULL
);
GO

CREATE TABLE BTNLOCATION (
    POS_ID varchar(10) NOT NULL,
    FORMTYPE varchar(2) NOT NULL,
    BUSI_TYPE varchar(2) NOT NULL,
    BAS_BTN varchar(5) NOT NULL,
    LOCX int NULL,
    LOCY int NULL,
    LOCZ int NULL,
    ENABLECHK int NULL,
    CONSTRAINT PK_BTNLOCATION PRIMARY KEY (POS_ID, FORMTYPE, BUSI_TYPE, BAS_BTN)
);
GO

CREATE TABLE POS (
    POS_ID varchar(10) NOT NULL PRIMARY KEY,
    NAME nvarchar(50) NULL,
    POSTYPE int NULL,
    SETTLE_BTN varchar(10) NULL,
    LANGUAGE varchar(10) NULL,
    PRT_LANG varchar(10) NULL,
    OSK char(1) NULL,
    LOCAL_IP varchar(50) NULL
);
GO

CREATE TABLE CASHIER_BANK (
    BANK_NO int NOT NULL PRIMARY KEY,
    POS_ID varchar(10) NULL,
    CASHBOX varchar(5) NULL,
    CASHIER_TYPE char(1) NULL,
    CLOSE_TYPE int NULL
);
GO

CREATE TABLE EMPLOYEE (
    EMPLOYEE_CODE varchar(10) NOT NULL PRIMARY KEY,
    NAME nvarchar(50) NULL,
    HIDE int NOT NULL,
    IsAdministrator int NULL,
    EMPLOYEE_CARD varchar(40) NULL,
    LANGUAGE varchar(10) NULL,
    MenuLanguage int NULL
);
GO

CREATE TABLE EMPLOYEE_SECURITY (
    EMPLOYEE_CODE varchar(10) NOT NULL PRIMARY KEY,
    LOGINPW varchar(50) NULL,
    DALLAS varchar(50) NULL
);
GO

CREATE TABLE EMPLOYEE_POS (
    EMPLOYEE_CODE varchar(10) NOT NULL,
    POS_ID varchar(10) NOT NULL,
    Password varchar(50) NULL,
    CONSTRAINT PK_EMPLOYEE_POS PRIMARY KEY (EMPLOYEE_CODE, POS_ID)
);
GO

CREATE TABLE EMPLOYEE_GRADE (
    EMPLOYEE_CODE varchar(10) NOT NULL,
    BAS_SU varchar(5) NOT NULL,
    CONSTRAINT PK_EMPLOYEE_GRADE PRIMARY KEY (EMPLOYEE_CODE, BAS_SU)
);
GO

CREATE TABLE HDATE_HNO (
    TB_NAME varchar(20) NOT NULL,
    HDATE varchar(8) NOT NULL,
    HNO int NOT NULL,
    CONSTRAINT PK_HDATE_HNO PRIMARY KEY (TB_NAME, HDATE)
);
GO

CREATE TABLE RESERVATION (
    RESERVATION_NO varchar(20) NOT NULL PRIMARY KEY,
    RESERVATION_DATE datetime NOT NULL,
    STATE char(1) NOT NULL
);
GO

CREATE TABLE KioskMedia (
    MEDIA_ID int NOT NULL PRIMARY KEY,
    FILENAME nvarchar(260) NULL,
    MEDIATYPE varchar(10) NULL
);
GO

CREATE FUNCTION dbo.F_GETEMPNAME (@EMPLOYEE_CODE varchar(10))
RETURNS nvarchar(50)
AS
BEGIN
    DECLARE @NAME nvarchar(50)
    SELECT @NAME = NAME FROM EMPLOYEE WHERE EMPLOYEE_CODE = @EMPLOYEE_CODE
    RETURN ISNULL(@NAME, '')
END
GO

CREATE FUNCTION dbo.F_HDATEHNO (@TB_NAME varchar(20), @CHGTIME varchar(5))
RETURNS varchar(12)
AS
BEGIN
    DECLARE @NOW datetime
    DECLARE @HDATE varchar(8)
    DECLARE @HNO int
    SET @NOW = GETDATE()
    IF CONVERT(varchar(5), @NOW, 108) >= @CHGTIME
        SET @HDATE = CONVERT(varchar(8), @NOW, 112)
    ELSE
        SET @HDATE = CONVERT(varchar(8), DATEADD(dd, -1, @NOW), 112)
    SELECT @HNO = MAX(HNO) FROM HDATE_HNO WHERE TB_NAME = @TB_NAME AND HDATE = @HDATE
    SET @HNO = ISNULL(@HNO, 0) + 1
    RETURN @HDATE + RIGHT('0000' + CONVERT(varchar(10), @HNO), 4)
END
GO

CREATE FUNCTION dbo.F_SECURITY (@PWD varchar(50), @BAS_SU varchar(5), @POS_ID varchar(10))
RETURNS varchar(10)
AS
BEGIN
    DECLARE @CODE varchar(10)
    SELECT TOP 1 @CODE = E.EMPLOYEE_CODE
      FROM EMPLOYEE E
     INNER JOIN EMPLOYEE_SECURITY S ON S.EMPLOYEE_CODE = E.EMPLOYEE_CODE
     INNER JOIN EMPLOYEE_GRADE G ON G.EMPLOYEE_CODE = E.EMPLOYEE_CODE AND G.BAS_SU = @BAS_SU
      LEFT JOIN EMPLOYEE_POS P ON P.EMPLOYEE_CODE = E.EMPLOYEE_CODE AND P.POS_ID = @POS_ID
     WHERE E.HIDE = 0
       AND ((P.Password IS NOT NULL AND P.Password = @PWD)
         OR (P.Password IS NULL AND S.LOGINPW = @PWD))
     ORDER BY E.EMPLOYEE_CODE
    RETURN ISNULL(@CODE, 'X')
END
GO

CREATE FUNCTION dbo.F_SECURITY_EMPCARD (@CARD varchar(40), @BAS_SU varchar(5), @POS_ID varchar(10))
RETURNS varchar(10)
AS
BEGIN
    DECLARE @CODE varchar(10)
    SELECT TOP 1 @CODE = E.EMPLOYEE_CODE
      FROM EMPLOYEE E
     INNER JOIN EMPLOYEE_GRADE G ON G.EMPLOYEE_CODE = E.EMPLOYEE_CODE AND G.BAS_SU = @BAS_SU
     WHERE E.HIDE = 0
       AND E.EMPLOYEE_CARD = @CARD
     ORDER BY E.EMPLOYEE_CODE
    RETURN ISNULL(@CODE, 'X')
END
GO
