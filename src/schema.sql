-- Database schema of the POS / accounting program (SQLite).
--
-- The program creates its database file from this script when the file is missing; after that
-- tblogs.Create() runs on every start. Create() makes its own tables with IF NOT EXISTS, adds
-- columns with ALTER TABLE inside try/catch, and drops and re-creates most of its views. Every
-- table and column it would add is already here, in the column order of the positional INSERTs
-- in the code, so its ALTERs fail harmlessly and its CREATE TABLE IF NOT EXISTS do nothing.
--
-- Declared types matter: System.Data.SQLite picks the .NET type from the declared type, and the
-- readers unbox directly. GUID -> Guid, INT -> Int32, INT64 -> Int64, BOOL -> Boolean,
-- DATE/DATETIME -> DateTime (ISO text 'yyyy-MM-dd HH:mm:ss'), DECIMAL/FLOAT -> numbers,
-- VARCHAR/TEXT -> String, BLOB -> byte[]. The *D columns hold DateTime.Ticks.
-- A Guid parameter is bound as a 16-byte blob in .NET Guid.ToByteArray() order (the first three
-- groups little-endian), so seeded GUIDs below are written as X'...' literals in that order.

-- ---------------------------------------------------------------------------------------------
-- Accounts (customers, suppliers, expense accounts). INSERT tbAccount.cs:102.
CREATE TABLE tbAccount (
    Guid GUID,
    Code INT,
    Name VARCHAR,
    Email VARCHAR,
    Mobile VARCHAR,
    AccType VARCHAR,
    StartCash BOOL,
    CashDate DATE,
    CashDateD INT64,
    AmountIn DECIMAL,
    AmountOut DECIMAL,
    Address VARCHAR,
    Note VARCHAR,
    TaxNumber VARCHAR,
    cr VARCHAR NOT NULL DEFAULT 0,
    street VARCHAR NOT NULL DEFAULT 0,
    extra_street VARCHAR NOT NULL DEFAULT 0,
    building VARCHAR NOT NULL DEFAULT 0,
    postal_code VARCHAR NOT NULL DEFAULT 0,
    city VARCHAR NOT NULL DEFAULT 0
);

-- Bill headers of every bill type (billtype: 0 buy, 1 sell, 2 return buy, 3 return sell,
-- 4 offer, 5 stock in, 6 stock out). INSERT tbBillHeader.cs:128 (25 values).
CREATE TABLE tbBillHeader (
    guid GUID,
    number INT,
    storeguid GUID,
    billtype INT,
    paytype VARCHAR,
    billdate DATE,
    billdated INT64,
    accountguid GUID,
    total DECIMAL,
    discount DECIMAL,
    extra DECIMAL,
    discountval DECIMAL,
    ExtraVal DECIMAL,
    MatFee DECIMAL,
    totalnet DECIMAL,
    userguid GUID,
    note VARCHAR,
    IsDelay BOOL,
    amountst VARCHAR NOT NULL DEFAULT 0,
    cash VARCHAR NOT NULL DEFAULT 0,
    mode VARCHAR NOT NULL DEFAULT 0,
    counter VARCHAR NOT NULL DEFAULT 0,
    hash VARCHAR NOT NULL DEFAULT 0,
    sync VARCHAR NOT NULL DEFAULT 0,
    qr_code VARCHAR NOT NULL DEFAULT 0
);

-- Same as tblogs.Create() makes it (INSERT tbBillHeaderNew.cs:100, 22 values).
CREATE TABLE IF NOT EXISTS tbBillHeaderNew ( guid GUID, number INT, storeguid GUID, billtype INT, paytype VARCHAR, billdate DATE, billdated INT64, accountguid GUID, total DECIMAL, discount DECIMAL, extra DECIMAL, discountval DECIMAL, ExtraVal DECIMAL, MatFee DECIMAL, totalnet DECIMAL, userguid GUID, note VARCHAR, IsDelay BOOL, amountst VARCHAR, cash VARCHAR , mode VARCHAR NOT NULL DEFAULT 0, counter VARCHAR NOT NULL DEFAULT 0);

-- Staging table for the lines of the bill being saved (INSERT tbBillBody.cs:59);
-- tbBillBody.InsertSession() copies them into tbBillBodyNew and empties it.
CREATE TABLE tbBillBody (
    guid GUID,
    parentguid GUID,
    number INT,
    matguid GUID,
    qty FLOAT,
    price FLOAT,
    TaxValue DECIMAL,
    note VARCHAR,
    disVal FLOAT NOT NULL DEFAULT 0,
    TaxTotal DECIMAL NOT NULL DEFAULT 0,
    unite VARCHAR NOT NULL DEFAULT 'Pc'
);

-- The saved bill lines (INSERT tbBillBody.cs:116, 11 values; FrmUserCashLoad.cs inserts 9 named
-- columns, so TaxTotal and unite need defaults). disVal is VARCHAR as tblogs.Create() makes it:
-- the POS grids are bound to it through vwBillBody(New), and a line discount is typed there as a
-- value or as a percentage ("10%").
CREATE TABLE IF NOT EXISTS tbBillBodyNew (
    guid GUID,
    parentguid GUID,
    number INT,
    matguid GUID,
    qty FLOAT,
    price FLOAT,
    TaxValue DECIMAL,
    note VARCHAR,
    disVal VARCHAR NOT NULL DEFAULT 0,
    TaxTotal DECIMAL NOT NULL DEFAULT 0,
    unite VARCHAR NOT NULL DEFAULT 'Pc'
);

-- One row. INSERT tbBillSettings.cs:59.
CREATE TABLE tbBillSettings (
    Guid GUID,
    Extra DECIMAL,
    Discount DECIMAL,
    CalcFix BOOL,
    sellwithtax BOOL NOT NULL DEFAULT 1,
    barcode BOOL NOT NULL DEFAULT 1,
    print BOOL NOT NULL DEFAULT 0,
    bill BOOL NOT NULL DEFAULT 0,
    pos BOOL NOT NULL DEFAULT 0,
    share_zatca INT NOT NULL DEFAULT 1
);

-- One row. INSERT ControlDB_SQLite.cs:32.
CREATE TABLE tbCashSettings (
    Guid GUID,
    ShowCash BOOL
);

-- INSERT ControlDB_SQLite.cs:347.
CREATE TABLE tbMatOffersSettings (
    Guid GUID,
    FromDate DATE,
    FromDateD INT64,
    ToDate DATE,
    ToDateD INT64,
    ActivateOffer BOOL
);

-- INSERT tbAbout.cs:39.
CREATE TABLE tbAbout (
    Guid GUID,
    CompanyName VARCHAR,
    Phone VARCHAR,
    Email VARCHAR,
    WebSite VARCHAR
);

-- INSERT tbAutoSend.cs:41.
CREATE TABLE tbAutoSend (
    Guid GUID,
    SendCash BOOL,
    SendSells BOOL,
    SendDateTime VARCHAR,
    SendByEmail BOOL,
    SendByMobile BOOL
);

-- INSERT tbBalanceUsers.cs:42.
CREATE TABLE tbBalanceUsers (
    GUID GUID,
    number INT,
    paydate DATE,
    paydated INT64,
    amount FLOAT,
    UserGuid GUID
);

-- Maintenance order lines (the misspelt name is the real one). INSERT tbMaintenaceBody.cs:48.
CREATE TABLE tbMaintenaceBody (
    guid GUID,
    parentguid GUID,
    number INT,
    matguid GUID,
    qty FLOAT,
    price FLOAT,
    note VARCHAR
);

-- Maintenance (repair) orders. INSERT tbMaintenance.cs:120 (22 values).
CREATE TABLE tbMaintenance (
    guid GUID,
    OrderNo INT,
    IMEI VARCHAR,
    Company VARCHAR,
    Model VARCHAR,
    accountguid GUID,
    StoreGuid GUID,
    Operator VARCHAR,
    MainDate DATETIME,
    MainDateD INT64,
    MainEndDate DATETIME,
    MainEndDateD INT64,
    Issue VARCHAR,
    Cost DECIMAL,
    PCCost DECIMAL,
    ExtraVal DECIMAL,
    Payment DECIMAL,
    Remain DECIMAL,
    Note VARCHAR,
    MainState VARCHAR,
    SecretCode VARCHAR,
    UserGuid GUID
);

-- Items. INSERT tbMat.cs:99 (27 values).
CREATE TABLE tbMat (
    Guid GUID,
    GroupName VARCHAR,
    code VARCHAR,
    name VARCHAR,
    BuyPrice DECIMAL,
    SellPrice DECIMAL,
    DiscountVal DECIMAL,
    DiscountPercent DECIMAL,
    ActivateOffer BOOL,
    FromDate DATE,
    FromDateD INT64,
    ToDate DATE,
    ToDateD INT64,
    FeePercent DECIMAL,
    Barcode VARCHAR,
    MinQty DECIMAL,
    MinPrice DECIMAL,
    CurrentQty DECIMAL,
    EndDate BOOL,
    ShowInCash BOOL,
    IsStartQty BOOL,
    StartDate DATE,
    StartDateD INT64,
    StartQty DECIMAL,
    StoreGuid GUID,
    StartQtyPrice DECIMAL,
    unite VARCHAR NOT NULL DEFAULT 0
);

-- Item pictures for the POS tiles (joined by vwMatSellsPic and vwMatInCash on ParentGuid).
CREATE TABLE tbPicture (
    Guid GUID,
    ParentGuid GUID,
    Pic BLOB
);

-- One row. INSERT tbPointOfSellSettings.cs:49 (13 values) plus counter, the number of the last
-- POS bill, which tblogs.Create() adds by ALTER.
CREATE TABLE tbPointOfSellSettings (
    Guid GUID,
    NameFont VARCHAR,
    NameForeColor VARCHAR,
    NameBackColor VARCHAR,
    PriceFont VARCHAR,
    PriceForeColor VARCHAR,
    PriceBackColor VARCHAR,
    ColumnsCount INT,
    RowHeight INT,
    PanelBackColor VARCHAR,
    GroupColumnsCount INT,
    GroupRowHeight INT,
    GroupHeight INT,
    counter VARCHAR NOT NULL DEFAULT 0
);

-- One row. INSERT tbPrinter.cs:36.
CREATE TABLE tbPrinter (
    Guid GUID,
    PrintOnAdd BOOL,
    LabelPrinter VARCHAR,
    LabelPrinter1 VARCHAR NOT NULL DEFAULT 0,
    LabelPrinter2 VARCHAR NOT NULL DEFAULT 0
);

-- Stored report layouts (.frx XML). INSERT tbReports.cs:34.
CREATE TABLE tbReports (
    Guid GUID,
    ReportName VARCHAR,
    ReportData TEXT
);

-- One row: SMS account, and the shop identity printed on bills and sent to ZATCA
-- (Sender = company name, ShopName = VAT number, MessageBody = address). INSERT tbSMSSettings.cs:83.
CREATE TABLE tbSMSSettings (
    Guid GUID,
    Username VARCHAR,
    password VARCHAR,
    Sender VARCHAR,
    ShopName VARCHAR,
    MessageBody VARCHAR,
    MainMessageExe VARCHAR,
    MainMessageReady VARCHAR,
    MainMessageFail VARCHAR,
    MainMessageRec VARCHAR,
    ShowMainMessage BOOL,
    Mobile VARCHAR,
    crn VARCHAR NOT NULL DEFAULT 0,
    streetname VARCHAR NOT NULL DEFAULT 0,
    additinalstreetname VARCHAR NOT NULL DEFAULT 0,
    buildingnumber VARCHAR NOT NULL DEFAULT 0,
    city VARCHAR NOT NULL DEFAULT 0,
    postalzone VARCHAR NOT NULL DEFAULT 0,
    TOKEN VARCHAR NOT NULL DEFAULT 0,
    OTP VARCHAR NOT NULL DEFAULT 0
);

-- Services with a due date (read through vwService and vwNotify). INSERT tbService.cs:65.
CREATE TABLE tbService (
    Guid GUID,
    Number INT,
    ServiceDate DATETIME,
    ServiceDateD INT64,
    AgentGuid GUID,
    ServiceType VARCHAR,
    Description VARCHAR,
    EndDate DATETIME,
    EndDateD INT64,
    NotifyBefore INT,
    State VARCHAR
);

-- Warehouses. INSERT DalviRix/Data/tbStore.cs:28.
CREATE TABLE tbStore (
    Guid GUID,
    Number INT,
    Name VARCHAR,
    UserGuid GUID
);

-- Receipt / payment vouchers (paytype: 0 receipt, 1 payment, 2 transfer). INSERT tbPay.cs:27.
CREATE TABLE tbPay (
    GUID GUID,
    number INT,
    paydate DATE,
    paydated INT64,
    accountguid GUID,
    amount FLOAT,
    notes VARCHAR,
    paytype INT,
    ParentGUID GUID,
    userguid GUID
);

-- The program's flags, one row of BOOL columns read by tbAppInfo.IsExist(column, true), and the
-- password of the design/delete dialogs (tbAppInfo.GetPass()).
CREATE TABLE tbAppInfo (
    Guid GUID,
    pass VARCHAR NOT NULL DEFAULT 'admin',
    lastbuyprice BOOL NOT NULL DEFAULT 1,
    withouttax BOOL NOT NULL DEFAULT 1,
    zact BOOL NOT NULL DEFAULT 0
);

-- Users (FrmMain.currentuser is a tbUsers row).
CREATE TABLE tbUsers (
    guid GUID,
    name VARCHAR,
    password VARCHAR,
    IsAdmin BOOL,
    CanAdd BOOL,
    CanEdit BOOL,
    CanDelete BOOL,
    CanPrint BOOL,
    CanMinusSell BOOL,
    CanMinusPrice BOOL
);

-- Named permissions per user (tbUsersPermissions.FindBy("UserGuid", user, name)).
CREATE TABLE tbUsersPermissions (
    guid GUID,
    UserGuid GUID,
    PermissionName VARCHAR,
    PermissionValue BOOL
);

-- One row: the SMTP account bills are e-mailed from (tbEmailSettings.cs).
CREATE TABLE tbEmailSettings (
    Guid GUID,
    Host VARCHAR,
    Port INT,
    EnableSsl BOOL,
    Email VARCHAR,
    Password VARCHAR,
    CCEmail VARCHAR
);

-- Tables that tblogs.Create() also makes with IF NOT EXISTS; same definitions.
CREATE TABLE IF NOT EXISTS PaymentMethods (Id INTEGER PRIMARY KEY AUTOINCREMENT,Name VARCHAR);
CREATE TABLE IF NOT EXISTS logs ( username VARCHAR, date VARCHAR, action VARCHAR );
CREATE TABLE IF NOT EXISTS activation ( storeName VARCHAR, companyName VARCHAR, category VARCHAR, address VARCHAR, responsibleName VARCHAR, mobileNumber VARCHAR, activationCode VARCHAR, date_time VARCHAR, device VARCHAR,percentage VARCHAR);
CREATE TABLE IF NOT EXISTS cash_drawer ( uid INTEGER, user VARCHAR, start VARCHAR, end VARCHAR, state VARCHAR, total VARCHAR);
CREATE TABLE IF NOT EXISTS cash_drawer_report ( uid INTEGER, user VARCHAR, invoice_num VARCHAR, total VARCHAR);
CREATE TABLE IF NOT EXISTS cash_drawer_report_new ( uid INTEGER,parentGuid GUID, user VARCHAR, invoice_num VARCHAR, total VARCHAR);
CREATE TABLE IF NOT EXISTS `cash_drawer_new` ( `uid` INTEGER PRIMARY KEY AUTOINCREMENT, `user` VARCHAR, `start` VARCHAR, `end` VARCHAR, `state` VARCHAR, `total` VARCHAR);
CREATE TABLE IF NOT EXISTS `cash_drawer_details` ( `uid` INTEGER,`product` GUID,`unit` VARCHAR, `total` VARCHAR);

-- ---------------------------------------------------------------------------------------------
-- Rows the program needs before its first start. No business data (no items, no bills).

-- Payment methods, in the Id order the bill forms map combo indexes to (tblogs.cs, FrmBill.cs).
INSERT INTO PaymentMethods (Id, Name) VALUES (1, 'نقدي');
INSERT INTO PaymentMethods (Id, Name) VALUES (2, 'آجل');
INSERT INTO PaymentMethods (Id, Name) VALUES (3, 'شبكة');
INSERT INTO PaymentMethods (Id, Name) VALUES (4, 'تحويل بنكي');

-- The administrator: user "admin", password "admin", every right.
-- guid E7A147C8-B1C7-436F-BE90-F13F1A499A48
INSERT INTO tbUsers VALUES (X'C847A1E7C7B16F43BE90F13F1A499A48', 'admin', 'admin', 1, 1, 1, 1, 1, 1, 1);

-- Every permission name the code asks for, granted to the administrator.
INSERT INTO tbUsersPermissions VALUES (X'ACAB8595C6D2364F8DA3EE0802E59CBF', X'C847A1E7C7B16F43BE90F13F1A499A48', 'السماح بتغيير المستودع', 1);
INSERT INTO tbUsersPermissions VALUES (X'8BB90E12936A3448B8F17F6FCC645D6A', X'C847A1E7C7B16F43BE90F13F1A499A48', 'صندوق مستخدم', 1);
INSERT INTO tbUsersPermissions VALUES (X'6B1FC91E8A3AFF479CDB9EA0572A623A', X'C847A1E7C7B16F43BE90F13F1A499A48', 'بحث بالباركود', 1);
INSERT INTO tbUsersPermissions VALUES (X'36BC176BDD304249B858E8EE03D7BAD4', X'C847A1E7C7B16F43BE90F13F1A499A48', 'المبيعات اليومية', 1);
INSERT INTO tbUsersPermissions VALUES (X'0EE06EA8661D064989B0627335836691', X'C847A1E7C7B16F43BE90F13F1A499A48', 'مشتريات', 1);
INSERT INTO tbUsersPermissions VALUES (X'D2A7F7C8A504534E821FEE90F7CCAEEC', X'C847A1E7C7B16F43BE90F13F1A499A48', 'عرض سعر', 1);
INSERT INTO tbUsersPermissions VALUES (X'D7FB874899F77844A4037A960FE557E2', X'C847A1E7C7B16F43BE90F13F1A499A48', 'البيع بأقل من سعر الشراء', 1);
INSERT INTO tbUsersPermissions VALUES (X'8B329DC383EFD74996F436CAC34EDF31', X'C847A1E7C7B16F43BE90F13F1A499A48', 'البيع بأقل من السعر المسموح', 1);

-- The default store the code names: 6DEE578C-5497-478C-A094-FAB22F39E4C2 «المستودع الاول».
-- UserGuid is Guid.Empty (no user tied to it; admins get it by its fixed Guid).
INSERT INTO tbStore VALUES (X'8C57EE6D97548C47A094FAB22F39E4C2', 1, 'المستودع الاول', X'00000000000000000000000000000000');

-- The default cash account the code names: A3A99904-B568-4339-9EAA-8AEB5A384227, code 1.
INSERT INTO tbAccount VALUES (X'0499A9A368B539439EAA8AEB5A384227', 1, 'عميل نقدي', '', '', 'عميل', 0,
    '0001-01-01 00:00:00', 0, 0, 0, '', '', '', '', '', '', '', '', '');

-- Settings rows read as lstData[0].
-- E0E5F695-4939-42D2-9AC3-EFE348A2BD73: the cash-payment dialog is not shown after a sale.
INSERT INTO tbCashSettings VALUES (X'95F6E5E03949D2429AC3EFE348A2BD73', 0);

-- 97A28BC3-784F-464F-A1C9-6209866039C9: no default extra/discount, no fixed calculation, sell
-- prices include tax, barcode entry on, no print on save, sales and POS bills print with the
-- cashier receipt layout (bill 0, pos 0); share_zatca 1 = the share button sends all unsent
-- sales bills (only when tbAppInfo.zact is on). Values are the defaults of the ALTERs in
-- tblogs.Create().
INSERT INTO tbBillSettings VALUES (X'C38BA2974F784F46A1C96209866039C9', 0, 0, 0, 1, 1, 0, 0, 0, 1);

-- E1215ABA-DF4D-4CE9-B689-5E9AC7E1C534: POS tile fonts/colours, POS bill counter '0'.
INSERT INTO tbPointOfSellSettings VALUES (X'BA5A21E14DDFE94CB6895E9AC7E1C534',
    'Tahoma, 12pt', 'Black', 'White', 'Tahoma, 12pt, style=Bold', 'Black', 'White',
    4, 100, 'White', 4, 40, 60, '0');

-- 054635F0-1EA4-48B5-9BFC-F84C97EC3466: no SMS account, empty shop identity, SMS off.
INSERT INTO tbSMSSettings VALUES (X'F0354605A41EB5489BFCF84C97EC3466', '', '', '', '', '',
    '', '', '', '', 0, '', '0', '0', '0', '0', '0', '0', '0', '0');

-- 512355C9-3599-4482-B366-96AE5821655D: no printing on add, no label printers.
INSERT INTO tbPrinter VALUES (X'C955235199358244B36696AE5821655D', 0, '', '', '');

-- 0CD897D7-1D68-417C-97B3-A154C85BB097: SMTP account not set up yet.
INSERT INTO tbEmailSettings VALUES (X'D797D80C681D7C4197B3A154C85BB097', '', 587, 1, '', '', '');

-- E0CF772D-0E85-4D95-BEFB-D1430246326D: design/delete password "admin"; purchases set the
-- item's buy price to the last price; non-tax profit mode; ZATCA sharing (zact) OFF.
INSERT INTO tbAppInfo VALUES (X'2D77CFE0850E954DBEFBD1430246326D', 'admin', 1, 1, 0);

-- Settings tables with no reader in this source, one neutral row each.
-- 59E59ABA-35C8-448A-85DD-41FFE0134D56
INSERT INTO tbAbout VALUES (X'BA9AE559C8358A4485DD41FFE0134D56', '', '', '', '');
-- 459EB585-0938-4225-83FD-E904E9921064
INSERT INTO tbAutoSend VALUES (X'85B59E453809254283FDE904E9921064', 0, 0, '', 0, 0);
-- 218DE9AD-1167-482A-9E4D-9C18C6190BC5
INSERT INTO tbMatOffersSettings VALUES (X'ADE98D2167112A489E4D9C18C6190BC5',
    '0001-01-01 00:00:00', 0, '0001-01-01 00:00:00', 0, 0);

-- Report layouts (.frx), one row per name that the code passes to Reports.InitReport. The bill
-- screens name invoice_design/<folder>/<file> from the application settings (sell, Rsell,
-- purchase, Rpurchase: bill.frx; casher, also the kitchen ticket: billpoint.frx; delivery:
-- delivery.frx). Each is the plainest working layout: a title band and a page footer band whose
-- texts show the parameters the code sets. The layout manager replaces them; a print loads the
-- row as it stands.
-- 21636369-8B52-4B4A-97B7-50923CEB3FFD
INSERT INTO tbReports VALUES (X'69636321528B4A4B97B750923CEB3FFD', 'header.frx', '<?xml version="1.0" encoding="utf-8"?>
<Report ReportInfo.Name="header">
  <Dictionary>
    <Parameter Name="company" DataType="System.String"/>
    <Parameter Name="taxnumber" DataType="System.String"/>
    <Parameter Name="address" DataType="System.String"/>
    <Parameter Name="UserName" DataType="System.String"/>
  </Dictionary>
  <ReportPage Name="Page1">
    <ReportTitleBand Name="ReportTitle1" Width="718.2" Height="56.7">
      <TextObject Name="Text1" Top="0.0" Width="718.2" Height="18.9" Text="[company]" HorzAlign="Center"/>
      <TextObject Name="Text2" Top="18.9" Width="718.2" Height="18.9" Text="الرقم الضريبي: [taxnumber]" HorzAlign="Center"/>
      <TextObject Name="Text3" Top="37.8" Width="718.2" Height="18.9" Text="[address]" HorzAlign="Center"/>
    </ReportTitleBand>
    <PageFooterBand Name="PageFooter1" Width="718.2" Height="18.9">
      <TextObject Name="Text4" Top="0.0" Width="718.2" Height="18.9" Text="[UserName]"/>
    </PageFooterBand>
  </ReportPage>
</Report>');
-- 795B929E-9A9A-40FD-AA7B-5BF55EB561A4
INSERT INTO tbReports VALUES (X'9E925B799A9AFD40AA7B5BF55EB561A4', 'footer.frx', '<?xml version="1.0" encoding="utf-8"?>
<Report ReportInfo.Name="footer">
  <Dictionary>
    <Parameter Name="company" DataType="System.String"/>
    <Parameter Name="UserName" DataType="System.String"/>
  </Dictionary>
  <ReportPage Name="Page1">
    <ReportTitleBand Name="ReportTitle1" Width="718.2" Height="18.9">
      <TextObject Name="Text1" Top="0.0" Width="718.2" Height="18.9" Text="[company]" HorzAlign="Center"/>
    </ReportTitleBand>
    <PageFooterBand Name="PageFooter1" Width="718.2" Height="18.9">
      <TextObject Name="Text2" Top="0.0" Width="718.2" Height="18.9" Text="المستخدم: [UserName]"/>
    </PageFooterBand>
  </ReportPage>
</Report>');
-- 9B08923D-10C6-4FD9-94B2-B8FDA02F34A6
INSERT INTO tbReports VALUES (X'3D92089BC610D94F94B2B8FDA02F34A6', 'invoice_design/sell/bill.frx', '<?xml version="1.0" encoding="utf-8"?>
<Report ReportInfo.Name="bill">
  <Dictionary>
    <Parameter Name="company" DataType="System.String"/>
    <Parameter Name="taxnumber" DataType="System.String"/>
    <Parameter Name="address" DataType="System.String"/>
    <Parameter Name="payments" DataType="System.String"/>
    <Parameter Name="UserName" DataType="System.String"/>
  </Dictionary>
  <ReportPage Name="Page1">
    <ReportTitleBand Name="ReportTitle1" Width="718.2" Height="75.6">
      <TextObject Name="Text1" Top="0.0" Width="718.2" Height="18.9" Text="فاتورة ضريبية" HorzAlign="Center"/>
      <TextObject Name="Text2" Top="18.9" Width="718.2" Height="18.9" Text="[company]" HorzAlign="Center"/>
      <TextObject Name="Text3" Top="37.8" Width="718.2" Height="18.9" Text="الرقم الضريبي: [taxnumber]" HorzAlign="Center"/>
      <TextObject Name="Text4" Top="56.7" Width="718.2" Height="18.9" Text="[address]" HorzAlign="Center"/>
    </ReportTitleBand>
    <PageFooterBand Name="PageFooter1" Width="718.2" Height="37.8">
      <TextObject Name="Text5" Top="0.0" Width="718.2" Height="18.9" Text="المدفوع: [payments]"/>
      <TextObject Name="Text6" Top="18.9" Width="718.2" Height="18.9" Text="المستخدم: [UserName]"/>
    </PageFooterBand>
  </ReportPage>
</Report>');
-- 781F9C58-D664-4FA9-A8A8-529F035EFA25
INSERT INTO tbReports VALUES (X'589C1F7864D6A94FA8A8529F035EFA25', 'invoice_design/casher/billpoint.frx', '<?xml version="1.0" encoding="utf-8"?>
<Report ReportInfo.Name="billpoint">
  <Dictionary>
    <Parameter Name="company" DataType="System.String"/>
    <Parameter Name="taxnumber" DataType="System.String"/>
    <Parameter Name="address" DataType="System.String"/>
    <Parameter Name="payments" DataType="System.String"/>
    <Parameter Name="UserName" DataType="System.String"/>
  </Dictionary>
  <ReportPage Name="Page1">
    <ReportTitleBand Name="ReportTitle1" Width="718.2" Height="75.6">
      <TextObject Name="Text1" Top="0.0" Width="718.2" Height="18.9" Text="فاتورة ضريبية مبسطة" HorzAlign="Center"/>
      <TextObject Name="Text2" Top="18.9" Width="718.2" Height="18.9" Text="[company]" HorzAlign="Center"/>
      <TextObject Name="Text3" Top="37.8" Width="718.2" Height="18.9" Text="الرقم الضريبي: [taxnumber]" HorzAlign="Center"/>
      <TextObject Name="Text4" Top="56.7" Width="718.2" Height="18.9" Text="[address]" HorzAlign="Center"/>
    </ReportTitleBand>
    <PageFooterBand Name="PageFooter1" Width="718.2" Height="37.8">
      <TextObject Name="Text5" Top="0.0" Width="718.2" Height="18.9" Text="المدفوع: [payments]"/>
      <TextObject Name="Text6" Top="18.9" Width="718.2" Height="18.9" Text="المستخدم: [UserName]"/>
    </PageFooterBand>
  </ReportPage>
</Report>');
-- 31162427-3BFD-4D33-8D00-38EC42650644
INSERT INTO tbReports VALUES (X'27241631FD3B334D8D0038EC42650644', 'invoice_design/delivery/delivery.frx', '<?xml version="1.0" encoding="utf-8"?>
<Report ReportInfo.Name="delivery">
  <Dictionary>
    <Parameter Name="company" DataType="System.String"/>
    <Parameter Name="taxnumber" DataType="System.String"/>
    <Parameter Name="address" DataType="System.String"/>
    <Parameter Name="payments" DataType="System.String"/>
    <Parameter Name="UserName" DataType="System.String"/>
  </Dictionary>
  <ReportPage Name="Page1">
    <ReportTitleBand Name="ReportTitle1" Width="718.2" Height="75.6">
      <TextObject Name="Text1" Top="0.0" Width="718.2" Height="18.9" Text="سند تسليم" HorzAlign="Center"/>
      <TextObject Name="Text2" Top="18.9" Width="718.2" Height="18.9" Text="[company]" HorzAlign="Center"/>
      <TextObject Name="Text3" Top="37.8" Width="718.2" Height="18.9" Text="الرقم الضريبي: [taxnumber]" HorzAlign="Center"/>
      <TextObject Name="Text4" Top="56.7" Width="718.2" Height="18.9" Text="[address]" HorzAlign="Center"/>
    </ReportTitleBand>
    <PageFooterBand Name="PageFooter1" Width="718.2" Height="37.8">
      <TextObject Name="Text5" Top="0.0" Width="718.2" Height="18.9" Text="المدفوع: [payments]"/>
      <TextObject Name="Text6" Top="18.9" Width="718.2" Height="18.9" Text="المستخدم: [UserName]"/>
    </PageFooterBand>
  </ReportPage>
</Report>');
-- 8A7D43B5-7863-4074-B797-0386FEE29476
INSERT INTO tbReports VALUES (X'B5437D8A63787440B7970386FEE29476', 'billpoint.frx', '<?xml version="1.0" encoding="utf-8"?>
<Report ReportInfo.Name="billpoint">
  <Dictionary>
    <Parameter Name="taxnumber" DataType="System.String"/>
    <Parameter Name="payments" DataType="System.String"/>
    <Parameter Name="UserName" DataType="System.String"/>
  </Dictionary>
  <ReportPage Name="Page1">
    <ReportTitleBand Name="ReportTitle1" Width="718.2" Height="37.8">
      <TextObject Name="Text1" Top="0.0" Width="718.2" Height="18.9" Text="فاتورة ضريبية مبسطة" HorzAlign="Center"/>
      <TextObject Name="Text2" Top="18.9" Width="718.2" Height="18.9" Text="الرقم الضريبي: [taxnumber]" HorzAlign="Center"/>
    </ReportTitleBand>
    <PageFooterBand Name="PageFooter1" Width="718.2" Height="37.8">
      <TextObject Name="Text3" Top="0.0" Width="718.2" Height="18.9" Text="المدفوع: [payments]"/>
      <TextObject Name="Text4" Top="18.9" Width="718.2" Height="18.9" Text="المستخدم: [UserName]"/>
    </PageFooterBand>
  </ReportPage>
</Report>');
-- 65AA9C82-79F2-48B0-8CB4-A0D7D6225675
INSERT INTO tbReports VALUES (X'829CAA65F279B0488CB4A0D7D6225675', 'offer.frx', '<?xml version="1.0" encoding="utf-8"?>
<Report ReportInfo.Name="offer">
  <Dictionary>
    <Parameter Name="taxnumber" DataType="System.String"/>
    <Parameter Name="payments" DataType="System.String"/>
    <Parameter Name="UserName" DataType="System.String"/>
  </Dictionary>
  <ReportPage Name="Page1">
    <ReportTitleBand Name="ReportTitle1" Width="718.2" Height="37.8">
      <TextObject Name="Text1" Top="0.0" Width="718.2" Height="18.9" Text="عرض سعر" HorzAlign="Center"/>
      <TextObject Name="Text2" Top="18.9" Width="718.2" Height="18.9" Text="الرقم الضريبي: [taxnumber]" HorzAlign="Center"/>
    </ReportTitleBand>
    <PageFooterBand Name="PageFooter1" Width="718.2" Height="37.8">
      <TextObject Name="Text3" Top="0.0" Width="718.2" Height="18.9" Text="المدفوع: [payments]"/>
      <TextObject Name="Text4" Top="18.9" Width="718.2" Height="18.9" Text="المستخدم: [UserName]"/>
    </PageFooterBand>
  </ReportPage>
</Report>');
-- 3B5F3D86-268E-4C45-9C6B-F1E1A399F82A
INSERT INTO tbReports VALUES (X'863D5F3B8E26454C9C6BF1E1A399F82A', 'BarCode.frx', '<?xml version="1.0" encoding="utf-8"?>
<Report ReportInfo.Name="BarCode">
  <Dictionary>
    <Parameter Name="UserName" DataType="System.String"/>
  </Dictionary>
  <ReportPage Name="Page1">
    <ReportTitleBand Name="ReportTitle1" Width="718.2" Height="18.9">
      <TextObject Name="Text1" Top="0.0" Width="718.2" Height="18.9" Text="ملصقات الباركود" HorzAlign="Center"/>
    </ReportTitleBand>
    <PageFooterBand Name="PageFooter1" Width="718.2" Height="18.9">
      <TextObject Name="Text2" Top="0.0" Width="718.2" Height="18.9" Text="المستخدم: [UserName]"/>
    </PageFooterBand>
  </ReportPage>
</Report>');
-- ED038DB4-DE38-4784-A6D0-B944A2863A7F
INSERT INTO tbReports VALUES (X'B48D03ED38DE8447A6D0B944A2863A7F', 'Maintenance.frx', '<?xml version="1.0" encoding="utf-8"?>
<Report ReportInfo.Name="Maintenance">
  <Dictionary>
    <Parameter Name="UserName" DataType="System.String"/>
  </Dictionary>
  <ReportPage Name="Page1">
    <ReportTitleBand Name="ReportTitle1" Width="718.2" Height="18.9">
      <TextObject Name="Text1" Top="0.0" Width="718.2" Height="18.9" Text="بطاقة صيانة" HorzAlign="Center"/>
    </ReportTitleBand>
    <PageFooterBand Name="PageFooter1" Width="718.2" Height="18.9">
      <TextObject Name="Text2" Top="0.0" Width="718.2" Height="18.9" Text="المستخدم: [UserName]"/>
    </PageFooterBand>
  </ReportPage>
</Report>');
-- 03E0A813-BDC2-4E99-A3D2-E49085EF3430
INSERT INTO tbReports VALUES (X'13A8E003C2BD994EA3D2E49085EF3430', 'label.frx', '<?xml version="1.0" encoding="utf-8"?>
<Report ReportInfo.Name="label">
  <Dictionary>
    <Parameter Name="UserName" DataType="System.String"/>
  </Dictionary>
  <ReportPage Name="Page1">
    <ReportTitleBand Name="ReportTitle1" Width="718.2" Height="18.9">
      <TextObject Name="Text1" Top="0.0" Width="718.2" Height="18.9" Text="ملصق صيانة" HorzAlign="Center"/>
    </ReportTitleBand>
    <PageFooterBand Name="PageFooter1" Width="718.2" Height="18.9">
      <TextObject Name="Text2" Top="0.0" Width="718.2" Height="18.9" Text="المستخدم: [UserName]"/>
    </PageFooterBand>
  </ReportPage>
</Report>');
-- 28CE6F24-1064-4D51-86F8-DA3EABE19F58
INSERT INTO tbReports VALUES (X'246FCE286410514D86F8DA3EABE19F58', 'vwbillrpt.frx', '<?xml version="1.0" encoding="utf-8"?>
<Report ReportInfo.Name="vwbillrpt">
  <Dictionary>
    <Parameter Name="company" DataType="System.String"/>
    <Parameter Name="taxnumber" DataType="System.String"/>
    <Parameter Name="address" DataType="System.String"/>
    <Parameter Name="FromDate" DataType="System.String"/>
    <Parameter Name="ToDate" DataType="System.String"/>
    <Parameter Name="NetSales" DataType="System.String"/>
    <Parameter Name="NetBuy" DataType="System.String"/>
    <Parameter Name="TotalProfits" DataType="System.String"/>
    <Parameter Name="UserName" DataType="System.String"/>
  </Dictionary>
  <ReportPage Name="Page1">
    <ReportTitleBand Name="ReportTitle1" Width="718.2" Height="151.2">
      <TextObject Name="Text1" Top="0.0" Width="718.2" Height="18.9" Text="مبيعات و أرباح" HorzAlign="Center"/>
      <TextObject Name="Text2" Top="18.9" Width="718.2" Height="18.9" Text="[company]" HorzAlign="Center"/>
      <TextObject Name="Text3" Top="37.8" Width="718.2" Height="18.9" Text="الرقم الضريبي: [taxnumber]" HorzAlign="Center"/>
      <TextObject Name="Text4" Top="56.7" Width="718.2" Height="18.9" Text="[address]" HorzAlign="Center"/>
      <TextObject Name="Text5" Top="75.6" Width="718.2" Height="18.9" Text="من [FromDate] إلى [ToDate]" HorzAlign="Center"/>
      <TextObject Name="Text6" Top="94.5" Width="718.2" Height="18.9" Text="صافي المبيعات: [NetSales]" HorzAlign="Center"/>
      <TextObject Name="Text7" Top="113.4" Width="718.2" Height="18.9" Text="صافي المشتريات: [NetBuy]" HorzAlign="Center"/>
      <TextObject Name="Text8" Top="132.3" Width="718.2" Height="18.9" Text="الأرباح: [TotalProfits]" HorzAlign="Center"/>
    </ReportTitleBand>
    <PageFooterBand Name="PageFooter1" Width="718.2" Height="18.9">
      <TextObject Name="Text9" Top="0.0" Width="718.2" Height="18.9" Text="المستخدم: [UserName]"/>
    </PageFooterBand>
  </ReportPage>
</Report>');
-- 0AF438D2-9752-4D6A-B51E-8722C21B6092
INSERT INTO tbReports VALUES (X'D238F40A52976A4DB51E8722C21B6092', 'matqtyrpt.frx', '<?xml version="1.0" encoding="utf-8"?>
<Report ReportInfo.Name="matqtyrpt">
  <Dictionary>
    <Parameter Name="company" DataType="System.String"/>
    <Parameter Name="taxnumber" DataType="System.String"/>
    <Parameter Name="address" DataType="System.String"/>
  </Dictionary>
  <ReportPage Name="Page1">
    <ReportTitleBand Name="ReportTitle1" Width="718.2" Height="75.6">
      <TextObject Name="Text1" Top="0.0" Width="718.2" Height="18.9" Text="تقرير الكميات" HorzAlign="Center"/>
      <TextObject Name="Text2" Top="18.9" Width="718.2" Height="18.9" Text="[company]" HorzAlign="Center"/>
      <TextObject Name="Text3" Top="37.8" Width="718.2" Height="18.9" Text="الرقم الضريبي: [taxnumber]" HorzAlign="Center"/>
      <TextObject Name="Text4" Top="56.7" Width="718.2" Height="18.9" Text="[address]" HorzAlign="Center"/>
    </ReportTitleBand>
    <PageFooterBand Name="PageFooter1" Width="718.2" Height="18.9">
      <TextObject Name="Text5" Top="0.0" Width="718.2" Height="18.9" Text="[company]"/>
    </PageFooterBand>
  </ReportPage>
</Report>');


-- ---------------------------------------------------------------------------------------------
-- Views defined in tblogs.Create(), copied verbatim. Create() drops and re-creates them on every
-- start (vwAccoutnSelectNew only when missing); six of them it can only re-create when they already
-- exist, because the DROP and the CREATE share one try block.

-- Lines of saved bills (tblogs.cs; the version on tbBillBodyNew).
CREATE VIEW vwBillBody AS SELECT tbBillBodyNew.guid, tbBillBodyNew.matguid, tbBillBodyNew.parentguid, tbBillBodyNew.number, tbMat.name as mat, Round(tbBillBodyNew.[qty],2) as qty , tbBillBodyNew.[price] ,tbBillBodyNew.TaxValue, (tbBillBodyNew.[qty] * (tbBillBodyNew.[price] - tbBillBodyNew.[disVal])) as total , tbBillBodyNew.note , tbBillBodyNew.disVal FROM tbBillBodyNew JOIN tbBillHeader ON tbBillBodyNew.parentguid = tbBillHeader.guid JOIN tbmat on tbBillBodyNew.matguid = tbMat.guid ORDER BY tbBillBodyNew.number;

-- Same on tbBillHeaderNew (tblogs.cs).
CREATE VIEW vwBillBodyNew AS SELECT tbBillBodyNew.guid, tbBillBodyNew.matguid, tbBillBodyNew.parentguid, tbBillBodyNew.number, tbMat.name as mat, Round(tbBillBodyNew.[qty],2) as qty , tbBillBodyNew.[price] ,tbBillBodyNew.TaxValue, (tbBillBodyNew.[qty] * (tbBillBodyNew.[price] - tbBillBodyNew.[disVal])) as total , tbBillBodyNew.note , tbBillBodyNew.disVal FROM tbBillBodyNew JOIN tbBillHeaderNew ON tbBillBodyNew.parentguid = tbBillHeaderNew.guid JOIN tbmat on tbBillBodyNew.matguid = tbMat.guid ORDER BY tbBillBodyNew.number;

-- Items sold in a cash-drawer session. Create() drops it before re-creating it, so it must exist.
CREATE VIEW vwProductSalesInSession AS SELECT b.matguid AS ProductID, m.name AS ProductName, b.qty AS Quantity, b.price AS UnitPrice, (b.qty * b.price) AS TotalPrice, r.uid AS SessionID, r.user AS UserName, r.invoice_num AS InvoiceNumber, r.total AS InvoiceTotal FROM tbBillBodyNew b INNER JOIN cash_drawer_report_new r ON b.parentguid = r.parentGuid INNER JOIN tbMat m ON b.matguid = m.guid;

-- VAT report. Create() drops it before re-creating it, so it must exist.
CREATE VIEW vwBillsFee AS SELECT tbBillheader.guid,tbBillHeader.number, CASE tbBillHeader.billtype WHEN 0 THEN 'مشتريات' WHEN 1 THEN 'مبيعات' WHEN 2 THEN 'مرتجع مشتريات' WHEN 3 THEN 'مرتجع مبيعات' WHEN 5 THEN 'إدخال' WHEN 6 THEN 'إخراج' END as billtype, tbBillheader.BillDate ,tbBillheader.BillDated , tbAccount.code|| '-' || tbAccount.name as account,tbaccount.Mobile , tbAccount.TaxNumber , tbBillHeader.Paytype as paytype , tbBillheader.[note] , tbBillheader.[total] , tbBillheader.totalnet , CAST(tbBillheader.extra AS FLOAT) as Extra , tbBillheader.discount , tbBillheader.extraval , tbBillheader.discountval , CAST ((tbBillheader.totalnet-tbBillheader.total) as float) as valin , CAST(0 as float) as valout FROM tbBillHeader JOIN tbAccount ON tbBillheader.accountguid = tbAccount.guid WHERE billtype = 1 UNION ALL SELECT tbBillheader.guid,tbBillHeader.number, CASE tbBillHeader.billtype WHEN 0 THEN 'مشتريات' WHEN 1 THEN 'مبيعات' WHEN 2 THEN 'مرتجع مشتريات' WHEN 3 THEN 'مرتجع مبيعات' WHEN 5 THEN 'إدخال' WHEN 6 THEN 'إخراج' END as billtype, tbBillheader.BillDate ,tbBillheader.BillDated , tbAccount.code|| '-' || tbAccount.name as account,tbaccount.Mobile , tbAccount.TaxNumber , tbBillHeader.Paytype as paytype , tbBillheader.[note] , tbBillheader.[total] , tbBillheader.totalnet , CAST(tbBillheader.extra AS FLOAT) as Extra , tbBillheader.discount , tbBillheader.extraval , tbBillheader.discountval , 0 as valin , (CAST ((tbBillheader.totalnet-tbBillheader.total) as float) * -1) as valout FROM tbBillHeader JOIN tbAccount ON tbBillheader.accountguid = tbAccount.guid WHERE billtype = 2 UNION ALL SELECT tbBillheader.guid,tbBillHeader.number, CASE tbBillHeader.billtype WHEN 0 THEN 'مشتريات' WHEN 1 THEN 'مبيعات' WHEN 2 THEN 'مرتجع مشتريات' WHEN 3 THEN 'مرتجع مبيعات' WHEN 5 THEN 'إدخال' WHEN 6 THEN 'إخراج' END as billtype, tbBillheader.BillDate ,tbBillheader.BillDated , tbAccount.code|| '-' || tbAccount.name as account,tbaccount.Mobile , tbAccount.TaxNumber , tbBillHeader.Paytype as paytype , tbBillheader.[note] , tbBillheader.[total] , tbBillheader.totalnet , CAST(tbBillheader.extra AS FLOAT) as Extra , tbBillheader.discount , tbBillheader.extraval , tbBillheader.discountval , 0 as valin , CAST ((tbBillheader.totalnet-tbBillheader.total) as float) as valout FROM tbBillHeader JOIN tbAccount ON tbBillheader.accountguid = tbAccount.guid WHERE billtype = 0 UNION ALL SELECT tbBillheader.guid,tbBillHeader.number, CASE tbBillHeader.billtype WHEN 0 THEN 'مشتريات' WHEN 1 THEN 'مبيعات' WHEN 2 THEN 'مرتجع مشتريات' WHEN 3 THEN 'مرتجع مبيعات' WHEN 5 THEN 'إدخال' WHEN 6 THEN 'إخراج' END as billtype, tbBillheader.BillDate ,tbBillheader.BillDated , tbAccount.code|| '-' || tbAccount.name as account,tbaccount.Mobile , tbAccount.TaxNumber , tbBillHeader.Paytype as paytype , tbBillheader.[note] , tbBillheader.[total] , tbBillheader.totalnet , CAST(tbBillheader.extra AS FLOAT) as Extra , tbBillheader.discount , tbBillheader.extraval , tbBillheader.discountval , (CAST ((tbBillheader.totalnet-tbBillheader.total) as float) * -1 ) as valin , 0 as valout FROM tbBillHeader JOIN tbAccount ON tbBillheader.accountguid = tbAccount.guid WHERE billtype = 3 UNION ALL SELECT tbpay.guid,tbpay.number, 'سند صرف' as billtype, tbpay.paydate as BillDate ,tbpay.paydated as BillDated , tbAccount.code|| '-' || tbAccount.name as account,tbaccount.Mobile , tbAccount.TaxNumber , 'نقدي' as paytype , tbpay.notes as note , tbpay.[amount] as total, tbpay.amount as totalnet, 0 as Extra , 0 as discount , 0 as extraval , 0 as discountval , 0 as valin , CAST(tbpay.amount AS Float) as valout FROM tbpay JOIN tbAccount ON tbpay.accountguid = tbAccount.guid WHERE tbaccount.Code = 3 UNION ALL SELECT tbMaintenance.Guid, tbMaintenance.OrderNo as number, 'صيانة' as billtype ,tbMaintenance.MainDate as BillDate, tbMaintenance.MainDated as BillDateD , tbaccount.code || '-' || tbAccount.name as account, tbaccount.Mobile , tbAccount.TaxNumber , 'نقدي' as paytype , tbMaintenance.Note , tbMaintenance.Cost as total, tbMaintenance.Cost + tbMaintenance.ExtraVal as Totalnet , 0 as Extra , 0 as discount , tbMaintenance.ExtraVal as extraval , 0 as discountval , tbMaintenance.ExtraVal as valin , CAST(0 as FLOAT) as valout FROM tbMaintenance JOIN tbAccount ON tbMaintenance.accountguid = tbAccount.guid WHERE (tbMaintenance.MainState = 'تم الإصلاح' OR tbMaintenance.MainState = 'تم التسليم' );

-- Daily sales and profit per item (tblogs.cs).
CREATE VIEW vwDailySellsRAW AS SELECT tbMat.guid, tbBillHeader.BillDated, tbMat.code || '-' || tbMat.name as mat, SUM(tbBillBodyNew.qty) as Qty , CAST(SUM(tbBillBodyNew.Qty * tbBillBodyNew.Price * (1 - IFNULL((Total - TotalNet) / g.gross, 0))) as float) as TotalSellPrice, CAST(SUM(tbBillBodyNew.Qty * tbBillBodyNew.Price * (1 - IFNULL((Total - TotalNet) / g.gross, 0)) - tbBillBodyNew.Qty * tbMat.BuyPrice) as float) as TotalProfitsOut FROM tbMat JOIN tbBillBodyNew ON tbMat.guid = tbBillBodyNew.matguid JOIN tbBillHeader ON tbBillheader.guid = tbbillbodyNew.parentguid JOIN (SELECT parentguid, SUM(Qty * Price) AS gross FROM tbBillBodyNew GROUP BY parentguid) g ON g.parentguid = tbBillHeader.guid WHERE tbBillheader.billtype = 1 AND isDelay = 0 GROUP BY tbBillHeader.BillDated ,tbMat.guid,tbMat.code, tbMat.[name];

-- Bill lines with the item picture (tblogs.cs).
CREATE VIEW vwMatSellsPic AS SELECT tbBillheader.guid,tbBillHeader.number, CASE tbBillHeader.billtype WHEN 0 THEN 'مشتريات' WHEN 1 THEN 'مبيعات' WHEN 2 THEN 'مرتجع مشتريات' WHEN 3 THEN 'مرتجع مبيعات' WHEN 5 THEN 'إدخال' WHEN 6 THEN 'إخراج' END as billtype, tbAccount.code as accountcode, tbAccount.name as accountname , tbBillHeader.Paytype ,tbBillheader.BillDate , tbBillheader.BillDated , tbBillheader.[note] , tbBillheader.[total] , tbBillheader.totalnet , tbBillheader.extra , tbBillheader.discount , tbMat.[GroupName], tbMat.[code] as matcode , tbMat.name as matname, tbBillBodyNew.qty , tbBillbodyNew.price , tbBillBodyNew.qty * tbBillbodyNew.price as bodytotal, tbBillBodyNew.note as bodynote , tbPicture.Pic FROM tbBillHeader JOIN tbBillBodyNew ON tbBillBodyNew.parentguid = tbBillHeader.guid JOIN tbMat ON tbBillBodyNew.matguid = tbMat.guid JOIN tbAccount ON tbBillheader.accountguid = tbAccount.guid JOIN tbPicture ON tbMat.Guid = tbPicture.Parentguid ORDER BY tbBillBodyNew.NUMBER , billdate;

-- Stock movements: out (1,2,6), in (0,3,5), opening quantity (tblogs.cs).
CREATE VIEW vwMatQtyRaw AS SELECT tbMat.guid, tbmat.groupname, tbMat.code || '-' || tbMat.name as mat, 0 as startQty , 0 as StartQtyPrice , 0 as QtyIn, 0 as QtyInPrice, SUM(tbBillBodyNew.qty) as QtyOut , SUM(tbBillBodyNew.qty * tbBillBodyNew.price) as QtyOutPrice FROM tbMat JOIN tbBillBodyNew ON tbMat.guid = tbBillBodyNew.matguid JOIN tbBillHeader ON tbBillheader.guid = tbBillBodyNew.parentguid WHERE tbBillheader.billtype = 1 OR tbBillheader.billtype = 2 OR tbBillheader.billtype = 6 GROUP BY tbMat.guid,tbmat.groupname,tbMat.code, tbMat.[name] UNION ALL SELECT tbMat.guid, tbmat.groupname, tbMat.code || '-' || tbMat.name as mat, 0 as startQty , 0 as StartQtyPrice, SUM(tbBillBodyNew.qty) as QtyIn , SUM(tbBillBodyNew.qty * tbBillBodyNew.price) as QtyInPrice, 0 as QtyOut , 0 as QtyOutPrice FROM tbMat JOIN tbBillBodyNew ON tbMat.guid = tbBillBodyNew.matguid JOIN tbBillHeader ON tbBillheader.guid = tbBillBodyNew.parentguid WHERE tbBillheader.billtype = 0 OR tbBillheader.billtype = 3 OR tbBillheader.billtype = 5 GROUP BY tbMat.guid,tbmat.groupname,tbMat.code, tbMat.[name] UNION ALL SELECT tbMat.guid, tbmat.groupname, tbMat.code || '-' || tbMat.name as mat, tbmat.startQty, SUM(tbmat.StartQtyPrice) as StartQtyPrice, 0 as QtyIn , 0 as QtyInPrice, 0 as QtyOut , 0 as QtyOutPrice FROM tbMat WHERE tbMat.IsStartQty = 1 GROUP BY tbMat.guid,tbmat.groupname,tbMat.code, tbMat.[name];

-- The same per store (tblogs.cs).
CREATE VIEW vwMatQtyRawStore AS SELECT tbMat.guid, tbMat.code || '-' || tbMat.name as mat, tbBillHeader.StoreGuid, 0 as StartQty , 0 as StartQtyPrice, 0 as QtyIn, 0 as QtyInPrice, SUM(tbBillBodyNew.qty) as QtyOut , SUM(tbBillBodyNew.qty * tbBillBodyNew.price) as QtyOutPrice FROM tbMat JOIN tbBillBodyNew ON tbMat.guid = tbBillBodyNew.matguid JOIN tbBillHeader ON tbBillheader.guid = tbbillbodyNew.parentguid WHERE tbBillheader.billtype = 1 OR tbBillheader.billtype = 2 OR tbBillheader.billtype = 6 GROUP BY tbMat.guid,tbMat.code, tbMat.[name] ,tbBillHeader.StoreGuid UNION ALL SELECT tbMat.guid, tbMat.code || '-' || tbMat.name as mat, tbBillHeader.StoreGuid, 0 as StartQty, 0 as StartQtyPrice, SUM(tbBillBodyNew.qty) as QtyIn , SUM(tbBillBodyNew.qty * tbBillBodyNew.Price ) as QtyInPrice , 0 as QtyOut , 0 as QtyOutPrice FROM tbMat JOIN tbBillBodyNew ON tbMat.guid = tbBillBodyNew.matguid JOIN tbBillHeader ON tbBillheader.guid = tbbillbodyNew.parentguid WHERE tbBillheader.billtype = 0 OR tbBillheader.billtype = 3 OR tbBillheader.billtype = 5 GROUP BY tbMat.guid,tbMat.code, tbMat.[name] , tbBillHeader.StoreGuid UNION ALL SELECT tbMat.guid, tbMat.code || '-' || tbMat.name as mat, tbMat.StoreGuid, tbMat.StartQty , tbMat.StartQtyPrice as StartQtyPrice, 0 as QtyIn , 0 as QtyInPrice, 0 as QtyOut , 0 as QtyOutPrice FROM tbMat GROUP BY tbMat.guid,tbMat.code, tbMat.[name] , tbMat.StoreGuid;

-- Sales lines with their cost (tblogs.cs).
CREATE VIEW vwBillsProfitsRawSell as SELECT tbBillHeader.Guid , tbBillHeader.Number, CASE tbBillHeader.billtype WHEN 0 THEN 'مشتريات' WHEN 1 THEN 'مبيعات' WHEN 2 THEN 'مرتجع مشتريات' WHEN 3 THEN 'مرتجع مبيعات' END as billtype, tbBillHeader.Paytype as paytype ,tbBillheader.BillDate,tbBillheader.BillDateD ,tbMat.Guid as MatGuid, tbMat.Code , tbMat.Name, tbBillBodyNew.Qty , tbBillBodyNew.Qty* tbBillBodyNew.Price as amount , CASE tbBillHeader.billtype WHEN 1 THEN(tbMat.BuyPrice * tbBillBodyNew.qty) WHEN 3 THEN(tbMat.BuyPrice * tbBillBodyNew.qty) END as SellCost, (100 * (tbBillHeader.Total - tbBillHeader.TotalNet) / tbBillHeader.Total) as Percentt , (tbBillHeader.Total - tbBillHeader.TotalNet) as ExCost FROM tbBillHeader JOIN tbBillBodyNew ON tbBillBodyNew.parentguid = tbBillHeader.guid JOIN tbMat ON tbMat.Guid = tbBillBodyNew.MatGuid WHERE tbBillheader.billtype = 1 OR tbBillheader.billtype = 2;

-- Purchase lines (tblogs.cs).
CREATE VIEW vwBillsProfitsRawBuy as SELECT tbBillHeader.Guid , tbBillHeader.Number, CASE tbBillHeader.billtype WHEN 0 THEN 'مشتريات' WHEN 1 THEN 'مبيعات' WHEN 2 THEN 'مرتجع مشتريات' WHEN 3 THEN 'مرتجع مبيعات' END as billtype, tbBillHeader.Paytype as paytype ,tbBillheader.BillDate,tbBillheader.BillDateD ,tbMat.Guid as MatGuid, tbMat.Code , tbMat.Name, tbBillBodyNew.Qty , tbBillBodyNew.Qty* tbBillBodyNew.Price as amount , tbBillBodyNew.Qty* tbBillBodyNew.Price as SellCost ,(100 * (tbBillHeader.Total - tbBillHeader.TotalNet) / tbBillHeader.Total) as Percentt , (tbBillHeader.Total - tbBillHeader.TotalNet) as ExCost FROM tbBillHeader JOIN tbBillBodyNew ON tbBillBodyNew.parentguid = tbBillHeader.guid JOIN tbMat ON tbMat.Guid = tbBillBodyNew.MatGuid WHERE tbBillheader.billtype = 0 OR tbBillheader.billtype = 3;

-- Account picker (tblogs.cs; Create() makes it only when missing).
CREATE VIEW vwAccoutnSelectNew AS SELECT tbAccount.Guid,tbAccount.Code, tbAccount.Name, tbAccount.Email , tbAccount.Mobile, tbAccount.AccType, tbAccount.address, tbAccount.Note, tbAccount.StartCash AS balance  FROM tbAccount;

-- The user's cash box. Create() drops it before re-creating it, so it must exist.
CREATE VIEW vwUserBills AS SELECT tbBillheader.guid,tbBillHeader.number, CASE tbBillHeader.billtype WHEN 0 THEN 'مشتريات' WHEN 1 THEN 'مبيعات' WHEN 2 THEN 'مرتجع مشتريات' WHEN 3 THEN 'مرتجع مبيعات' WHEN 5 THEN 'إدخال' WHEN 6 THEN 'إخراج' END as billtype, paytype , tbBillheader.BillDate ,tbBillheader.BillDated , CAST(tbBillheader.totalnet as FLOAT) as AmountIn , 0.0 as AmountOut , accountguid , userguid FROM tbBillHeader JOIN tbAccount ON tbBillheader.accountguid = tbAccount.guid WHERE paytype <> 'آجل' AND(billtype = 1 OR BillType = 2) UNION ALL SELECT tbBillheader.guid,tbBillHeader.number, CASE tbBillHeader.billtype WHEN 0 THEN 'مشتريات' WHEN 1 THEN 'مبيعات' WHEN 2 THEN 'مرتجع مشتريات' WHEN 3 THEN 'مرتجع مبيعات' WHEN 5 THEN 'إدخال' WHEN 6 THEN 'إخراج' END as billtype, paytype , tbBillheader.BillDate ,tbBillheader.BillDated , 0 as AmountIn , tbBillheader.totalnet as AmountOut , accountguid , userguid FROM tbBillHeader JOIN tbAccount ON tbBillheader.accountguid = tbAccount.guid WHERE paytype <> 'آجل' AND(billtype = 0 OR BillType = 3) UNION ALL SELECT guid, number, CASE tbPay.paytype WHEN 0 THEN 'قبض' WHEN 1 THEN 'صرف' END as billtype, 'نقدي' as paytype ,tbPay.payDate as BillDate ,tbPay.payDateD as BillDated , tbPay.amount as AmountIn , 0.0 as AmountOut , accountguid , userguid FROM tbPay WHERE paytype = 0 UNION ALL SELECT guid, number, CASE tbPay.paytype WHEN 0 THEN 'قبض' WHEN 1 THEN 'صرف' END as billtype, 'نقدي' as paytype , tbPay.payDate as BillDate ,tbPay.payDateD as BillDated ,0 as AmountIn , tbPay.amount as AmountOut , accountguid , userguid FROM tbPay WHERE paytype = 1 UNION ALL SELECT guid, 0 as number , 'صيانة' as billtype, 'نقدي' as paytype , tbMaintenance.MainDate as BillDate ,tbMaintenance.MainDateD as BillDated ,tbMaintenance.Payment as AmountIn , 0.0 as AmountOut , accountguid , userguid FROM tbMaintenance WHERE (tbMaintenance.MainState = 'تم الإصلاح' OR tbMaintenance.MainState = 'تم التسليم') UNION ALL SELECT guid, number, CASE tbPay.paytype WHEN 2 THEN 'تحويل' END as billtype, 'نقدي' as paytype , tbPay.payDate as BillDate ,tbPay.payDateD as BillDated , tbPay.amount as AmountIn , tbPay.amount as AmountOut , accountguid , userguid FROM tbPay WHERE paytype = 2;

-- Bill header and lines for printing (tblogs.cs).
CREATE VIEW vwBillPrint AS SELECT tbBillheader.guid,tbBillHeader.number, CASE tbBillHeader.billtype WHEN 0 THEN 'مشتريات' WHEN 1 THEN 'مبيعات' WHEN 2 THEN 'مرتجع مشتريات' WHEN 3 THEN 'مرتجع مبيعات' WHEN 5 THEN 'إدخال' WHEN 6 THEN 'إخراج' WHEN 4 THEN 'عرض سعر' END as billtype, tbAccount.code as accountcode, tbAccount.name as accountname , tbBillHeader.Paytype as paytype ,tbBillheader.BillDate , tbBillheader.[note] , tbBillheader.[total] , tbBillheader.totalnet , tbBillheader.extra , tbBillheader.discount ,tbBillheader.extraval, tbBillheader.discountval, tbMat.[code] as matcode, tbMat.[unite] as matunite , tbMat.name as matname, tbBillBodyNew.qty , tbBillBodyNew.price , tbBillBodyNew.qty * tbBillBodyNew.price as bodytotal,tbBillBodyNew.price/100.00*tbBillBodyNew.TaxValue as totalwithtax, tbBillBodyNew.note as bodynote FROM tbBillHeader JOIN tbBillBodyNew ON tbBillBodyNew.parentguid = tbBillHeader.guid JOIN tbMat ON tbBillBodyNew.matguid = tbMat.guid JOIN tbAccount ON tbBillheader.accountguid = tbAccount.guid ORDER BY tbBillBodyNew.NUMBER , billdate;

-- Bill list. Create() drops it before re-creating it, so it must exist.
CREATE VIEW vwBills AS SELECT tbBillheader.guid,tbBillHeader.number, CASE tbBillHeader.billtype WHEN 0 THEN 'مشتريات' WHEN 1 THEN 'مبيعات' WHEN 2 THEN 'مرتجع مشتريات' WHEN 3 THEN 'مرتجع مبيعات' WHEN 4 THEN 'عرض سعر' WHEN 5 THEN 'إدخال' WHEN 6 THEN 'إخراج' END as billtype, tbBillheader.BillDate ,tbBillheader.BillDated , tbAccount.code || '-' || tbAccount.name as account,tbaccount.Mobile , tbAccount.Email , tbBillHeader.Paytype as paytype , tbBillheader.[note] , tbBillheader.[total] , tbBillheader.totalnet ,CASE WHEN (SELECT SUM(SellCost) FROM vwBillsProfitsRawSell WHERE Number=tbBillHeader.number AND (tbBillHeader.billtype=1 OR tbBillHeader.billtype=3))>0 THEN (SELECT SUM(SellCost) FROM vwBillsProfitsRawSell WHERE Number=tbBillHeader.number AND (tbBillHeader.billtype=1 OR tbBillHeader.billtype=3)) ELSE 0.0 END AS SellCost, CAST(tbBillheader.extra AS FLOAT) as Extra , tbBillheader.discount , tbBillheader.extraval , tbBillheader.discountval FROM tbBillHeader JOIN tbAccount ON tbBillheader.accountguid = tbAccount.guid WHERE tbBillHeader.billtype <> 4 ORDER BY tbBillheader.NUMBER , billdate;

-- Cash purchase bills, read by vwAccountPayments. Create() drops it before re-creating it, so it must exist.
CREATE VIEW vwPay1 AS SELECT tbBillHeader.guid, tbBillHeader.accountguid, tbBillHeader.number, tbBillHeader.billdate ,tbBillHeader.billdated , tbBillHeader.billtype as billtype, tbaccount.code || '-' || tbaccount.name as account, CASE tbBillHeader.billtype WHEN 0 THEN totalnet WHEN 1 THEN 0 END as amountin, CASE tbBillHeader.billtype WHEN 0 THEN 0 WHEN 1 THEN totalnet END as amountout ,tbBillHeader.note FROM tbBillHeader JOIN tbAccount ON tbBillHeader.accountguid = tbaccount.guid WHERE tbBillHeader.paytype = 'نقدي' AND tbBillHeader.billtype = 0 ORDER by number;

-- Account ledger. Create() drops it before re-creating it, so it must exist.
CREATE VIEW vwAccountPayments AS SELECT tbBillHeader.guid,tbBillHeader.number,CASE tbBillHeader.billtype WHEN 0 THEN 'مشتريات' WHEN 1 THEN 'مبيعات' WHEN 2 THEN 'مرتجع مشتريات' WHEN 3 THEN 'مرتجع مبيعات' END as billtype, tbBillHeader.Paytype as paytype , tbBillHeader.[billdate] , tbBillHeader.[billdated] ,tbbillheader.accountguid,tbAccount.name, tbAccount.AccType, 0.0 as amountin,tbBillheader.[totalnet] as amountout , tbBillHeader.Note FROM tbBillHeader JOIN tbAccount ON tbBillHeader.accountguid = tbAccount.guid WHERE (tbBillheader.billtype = 1 OR tbBillheader.billtype = 2) UNION ALL SELECT tbBillHeader.guid,tbBillHeader.number,CASE tbBillHeader.billtype WHEN 0 THEN 'مشتريات' WHEN 1 THEN 'مبيعات' WHEN 2 THEN 'مرتجع مشتريات' WHEN 3 THEN 'مرتجع مبيعات' END as billtype, tbBillHeader.Paytype as paytype , tbBillHeader.[billdate] ,tbBillHeader.[billdated] , tbbillheader.accountguid,tbAccount.name, tbAccount.AccType, tbBillheader.[totalnet] as amountin,0.0 as amountout , tbBillHeader.Note FROM tbBillHeader JOIN tbAccount ON tbBillHeader.accountguid = tbAccount.guid WHERE (tbBillheader.billtype = 0 OR tbBillheader.billtype = 3) UNION ALL SELECT tbpay.guid,tbpay.number, CASE paytype WHEN 0 THEN 'سند قبض' WHEN 1 THEN 'سند صرف' END as billtype, 'نقدي' as paytype, tbPay.Paydate,tbPay.Paydated, tbpay.accountguid,tbAccount.name, tbAccount.AccType, 0.0 as amountin, tbpay.amount as amountout , tbPay.notes as note FROM tbPay JOIN tbAccount ON tbpay.accountguid = tbaccount.guid WHERE paytype = 1 UNION ALL SELECT vwPay1.guid ,vwPay1.number,'سند قبض تلقائي' as billtype, 'نقدي' as paytype,vwPay1.billdate,vwPay1.billdated,vwPay1.accountguid,tbAccount.name,tbAccount.AccType,vwPay1.amountout as amountin,vwPay1.amountin as amountout,vwPay1.note as note FROM vwPay1 JOIN tbAccount ON vwPay1.accountguid = tbaccount.guid WHERE paytype = 'نقدي' UNION ALL SELECT tbpay.guid ,tbpay.number, CASE paytype WHEN 0 THEN 'سند قبض' WHEN 1 THEN 'سند صرف' END as billtype, 'نقدي' as paytype, tbPay.Paydate,tbPay.Paydated, tbpay.accountguid, tbAccount.name, tbAccount.AccType, tbpay.amount as amountin, 0.0 as amountout, tbPay.notes as note FROM tbPay JOIN tbAccount ON tbpay.accountguid = tbaccount.guid WHERE paytype = 0 UNION ALL SELECT tbMaintenance.GUID ,tbMaintenance.OrderNo AS number, 'صيانة' as billtype , 'نقدي' as paytype, tbMaintenance.MainDate as paydate , tbMaintenance.MainDateD as paydated, tbMaintenance.accountguid , tbaccount.Name as account , tbAccount.AccType, 0.0 as amountin, tbMaintenance.Cost as amountout , tbMaintenance.Note FROM tbMaintenance JOIN tbAccount ON tbAccount.Guid = tbMaintenance.AccountGuid WHERE (tbMaintenance.MainState = 'تم الإصلاح' OR tbMaintenance.MainState = 'تم التسليم') UNION ALL SELECT tbaccount.guid ,tbaccount.Code AS number, 'رصيد إفتتاحي' as billtype, 'نقدي' as paytype, tbAccount.CashDate as paydate,tbAccount.CashDateD as paydated, tbaccount.guid as accountguid, tbAccount.name, tbAccount.AccType, tbAccount.amountin , tbAccount.amountout , tbAccount.note FROM tbaccount WHERE StartCash = 1  ORDER by guid;
-- ---------------------------------------------------------------------------------------------
-- Views the code reads that no source defines. Column names and order follow the readers (and
-- the positional INSERT of each view class); a column read with (int) or (long) or (Guid) or
-- (DateTime) or (bool) or (byte[]) is a plain reference to a column declared with that type, so
-- it keeps the declared type. Expressions (SUM, CASE, ||, literals) have no declared type; the
-- readers only Parse those. In a UNION ALL view the last arm gives the declared types.
-- A DataTable filled from a column with no declared type takes its .NET type from the first row
-- (a later 39.5 in a column that started as the integer 0 is rounded to 40), so computed numbers
-- are CAST AS REAL (or AS INTEGER where the reader wants an Int64) to give every row one type.

-- Stock per item: the three kinds of rows of vwMatQtyRaw added up; qty = opening + in - out.
-- vwMatQty.cs reads Guid, GroupName, mat and numbers; it adds QtyPrice itself.
CREATE VIEW vwMatQty AS SELECT vwMatQtyRaw.guid AS Guid, vwMatQtyRaw.groupname AS GroupName, vwMatQtyRaw.mat AS mat, CAST(SUM(vwMatQtyRaw.startQty) AS REAL) AS StartQty, CAST(SUM(vwMatQtyRaw.StartQtyPrice) AS REAL) AS StartQtyPrice, CAST(SUM(vwMatQtyRaw.QtyIn) AS REAL) AS qtyin, CAST(SUM(vwMatQtyRaw.QtyInPrice) AS REAL) AS QtyInPrice, CAST(SUM(vwMatQtyRaw.QtyOut) AS REAL) AS qtyout, CAST(SUM(vwMatQtyRaw.QtyOutPrice) AS REAL) AS QtyOutPrice, CAST(SUM(vwMatQtyRaw.startQty) + SUM(vwMatQtyRaw.QtyIn) - SUM(vwMatQtyRaw.QtyOut) AS REAL) AS qty FROM vwMatQtyRaw GROUP BY vwMatQtyRaw.guid;

-- Stock per item and store; StartQty is read with an (Int64) cast, so it is made an integer.
CREATE VIEW vwMatQtyStore AS SELECT vwMatQtyRawStore.guid AS Guid, vwMatQtyRawStore.StoreGuid AS storeguid, vwMatQtyRawStore.mat AS mat, CAST(SUM(vwMatQtyRawStore.StartQty) AS INTEGER) AS StartQty, CAST(SUM(vwMatQtyRawStore.StartQtyPrice) AS REAL) AS StartQtyPrice, CAST(SUM(vwMatQtyRawStore.QtyIn) AS REAL) AS qtyin, CAST(SUM(vwMatQtyRawStore.QtyInPrice) AS REAL) AS QtyInPrice, CAST(SUM(vwMatQtyRawStore.QtyOut) AS REAL) AS qtyout, CAST(SUM(vwMatQtyRawStore.QtyOutPrice) AS REAL) AS QtyOutPrice, CAST(SUM(vwMatQtyRawStore.StartQty) + SUM(vwMatQtyRawStore.QtyIn) - SUM(vwMatQtyRawStore.QtyOut) AS REAL) AS qty FROM vwMatQtyRawStore GROUP BY vwMatQtyRawStore.guid, vwMatQtyRawStore.StoreGuid;

-- Label list with the tax added to SellPrice (tblogs.cs, the rounded version).
CREATE VIEW vwBarCodeRptwithTax AS SELECT tbMat.Guid , tbMat.GroupName, tbMat.Code , tbMat.Name , tbMat.BuyPrice , ROUND(tbMat.SellPrice+(tbMat.SellPrice*(tbMat.FeePercent*0.01)),2) as SellPrice, CASE WHEN vwMatQty.QtyIn IS NULL THEN 0 ELSE vwMatQty.QtyIn END as QtyIn, CASE WHEN vwMatQty.QtyOut IS NULL THEN 0 ELSE vwMatQty.QtyOut END as QtyOut, CASE WHEN vwMatQty.Qty IS NULL THEN 0 ELSE vwMatQty.Qty END as CurrentQty, tbMat.BarCode , 0 as Qty FROM tbMat LEFT JOIN vwMatQty ON vwMatQty.Guid = tbMat.Guid;

-- Label list at the plain sell price (same columns as vwBarCodeRptwithTax).
CREATE VIEW vwBarCodeRpt AS SELECT tbMat.Guid AS Guid, tbMat.GroupName AS GroupName, tbMat.code AS code, tbMat.name AS name, tbMat.BuyPrice AS BuyPrice, tbMat.SellPrice AS SellPrice, CAST(IFNULL(vwMatQty.qtyin, 0) AS REAL) AS qtyin, CAST(IFNULL(vwMatQty.qtyout, 0) AS REAL) AS qtyout, CAST(IFNULL(vwMatQty.qty, 0) AS REAL) AS CurrentQty, tbMat.Barcode AS Barcode, 0 AS Qty FROM tbMat LEFT JOIN vwMatQty ON vwMatQty.Guid = tbMat.Guid;

-- Items with their current stock (synoro_V2/vwMat.cs).
CREATE VIEW vwMat AS SELECT tbMat.Guid, tbMat.GroupName, tbMat.code, tbMat.name, tbMat.BuyPrice, tbMat.SellPrice, tbMat.DiscountVal, tbMat.DiscountPercent, tbMat.ActivateOffer, tbMat.FromDate, tbMat.FromDateD, tbMat.ToDate, tbMat.ToDateD, tbMat.FeePercent, tbMat.Barcode, tbMat.MinQty, tbMat.MinPrice, CAST(IFNULL(vwMatQty.qty, 0) AS REAL) AS CurrentQty, tbMat.EndDate, tbMat.ShowInCash FROM tbMat LEFT JOIN vwMatQty ON vwMatQty.Guid = tbMat.Guid;

-- POS tiles: items shown in the cash screen, with their picture (synoro_V2/vwMatInCash.cs reads
-- Pic with a (byte[]) cast, so the item needs a tbPicture row; an empty blob will do).
CREATE VIEW vwMatInCash AS SELECT tbMat.Guid, tbMat.GroupName, tbMat.code, tbMat.name, tbMat.BuyPrice, tbMat.SellPrice, tbMat.DiscountVal, tbMat.DiscountPercent, tbMat.ActivateOffer, tbMat.FromDate, tbMat.FromDateD, tbMat.ToDate, tbMat.ToDateD, tbMat.FeePercent, tbMat.Barcode, tbMat.MinQty, tbMat.MinPrice, CAST(IFNULL(vwMatQty.qty, 0) AS REAL) AS CurrentQty, tbMat.ShowInCash, tbPicture.Pic FROM tbMat JOIN tbPicture ON tbPicture.ParentGuid = tbMat.Guid LEFT JOIN vwMatQty ON vwMatQty.Guid = tbMat.Guid WHERE tbMat.ShowInCash = 1 AND tbPicture.Pic IS NOT NULL;

-- Account picker with the balance from the ledger (amount in - amount out), vwAccoutnSelect.cs.
CREATE VIEW vwAccoutnSelect AS SELECT tbAccount.Guid, tbAccount.Code, tbAccount.Name, tbAccount.Email, tbAccount.Mobile, tbAccount.AccType, tbAccount.Note, tbAccount.Address, CAST(IFNULL(ledger.balance, 0) AS REAL) AS balance FROM tbAccount LEFT JOIN (SELECT vwAccountPayments.accountguid AS accountguid, SUM(vwAccountPayments.amountin) - SUM(vwAccountPayments.amountout) AS balance FROM vwAccountPayments GROUP BY vwAccountPayments.accountguid) AS ledger ON ledger.accountguid = tbAccount.Guid;

-- One row per ledger movement; vwAccountsBalance.cs sums it per account for a period and type.
CREATE VIEW vwAccountsBalanceRAW AS SELECT vwAccountPayments.accountguid AS guid, vwAccountPayments.name AS name, vwAccountPayments.AccType AS AccType, vwAccountPayments.billdated AS billdated, vwAccountPayments.amountin AS PayIn, vwAccountPayments.amountout AS PayOut FROM vwAccountPayments;

-- Balance per account over all time.
CREATE VIEW vwAccountsBalance AS SELECT vwAccountsBalanceRAW.guid AS Guid, vwAccountsBalanceRAW.name AS Name, vwAccountsBalanceRAW.AccType AS AccType, MAX(vwAccountsBalanceRAW.billdated) AS billdated, CAST(SUM(vwAccountsBalanceRAW.PayIn) AS REAL) AS PayIn, CAST(SUM(vwAccountsBalanceRAW.PayOut) AS REAL) AS PayOut, CAST(SUM(vwAccountsBalanceRAW.PayIn - vwAccountsBalanceRAW.PayOut) AS REAL) AS balance FROM vwAccountsBalanceRAW GROUP BY vwAccountsBalanceRAW.guid, vwAccountsBalanceRAW.name;

-- Account statement: the ledger with the account's data; Debit = amount out, Credit = amount in,
-- Note = the movement's kind, BodyNote = its note. balance is left 0 (read with a (long) cast).
CREATE VIEW vwTeachAccount AS SELECT vwAccountPayments.guid AS Guid, vwAccountPayments.accountguid AS AccountGuid, vwAccountPayments.number AS Number, tbAccount.Code AS accnumber, tbAccount.Name AS Name, tbAccount.AccType AS AccType, tbAccount.Mobile AS Mobile, vwAccountPayments.billtype AS Note, vwAccountPayments.billdate AS EntryDate, vwAccountPayments.billdated AS EntryDateD, vwAccountPayments.amountout AS Debit, vwAccountPayments.amountin AS Credit, 0 AS balance, vwAccountPayments.note AS BodyNote FROM vwAccountPayments JOIN tbAccount ON tbAccount.Guid = vwAccountPayments.accountguid;

-- Profit per bill: net sales (lines minus the bill's Total - TotalNet, as vwDailySellsRAW does),
-- cost at the item's buy price, and the difference (vwBillProfitsBills.cs).
CREATE VIEW vwBillProfitsBills AS SELECT vwBillsProfitsRawSell.Guid AS Guid, vwBillsProfitsRawSell.Number AS number, vwBillsProfitsRawSell.billtype AS billtype, vwBillsProfitsRawSell.BillDate AS BilLDate, vwBillsProfitsRawSell.BillDateD AS BillDateD, CAST(SUM(vwBillsProfitsRawSell.amount) - MAX(vwBillsProfitsRawSell.ExCost) AS REAL) AS TotalSellCost, CAST(IFNULL(SUM(vwBillsProfitsRawSell.SellCost), 0) AS REAL) AS TotalBuyCost, CAST(SUM(vwBillsProfitsRawSell.amount) - MAX(vwBillsProfitsRawSell.ExCost) - IFNULL(SUM(vwBillsProfitsRawSell.SellCost), 0) AS REAL) AS TotalProfits FROM vwBillsProfitsRawSell GROUP BY vwBillsProfitsRawSell.Guid;

-- Profit per sales bill and item (DalviRix/vwBillProfits.cs).
CREATE VIEW vwBillProfits AS SELECT vwBillsProfitsRawSell.Guid AS Guid, vwBillsProfitsRawSell.BillDate AS BilLDate, vwBillsProfitsRawSell.BillDateD AS BillDateD, vwBillsProfitsRawSell.MatGuid AS MatGuid, vwBillsProfitsRawSell.Code AS code, vwBillsProfitsRawSell.Name AS name, tbMat.GroupName AS GroupName, CAST(SUM(vwBillsProfitsRawSell.Qty) AS REAL) AS TotalSellQty, CAST(SUM(vwBillsProfitsRawSell.Qty) AS REAL) AS TotalBuyQty, CAST(SUM(vwBillsProfitsRawSell.amount) AS REAL) AS TotalSellCost, CAST(IFNULL(SUM(vwBillsProfitsRawSell.SellCost), 0) AS REAL) AS TotalBuyCost, CAST(SUM(vwBillsProfitsRawSell.amount) - IFNULL(SUM(vwBillsProfitsRawSell.SellCost), 0) AS REAL) AS TotalProfits FROM vwBillsProfitsRawSell JOIN tbMat ON tbMat.Guid = vwBillsProfitsRawSell.MatGuid WHERE vwBillsProfitsRawSell.billtype = 'مبيعات' GROUP BY vwBillsProfitsRawSell.Guid, vwBillsProfitsRawSell.MatGuid;

-- Cash box movements: cash (نقدي) bills in (sales, purchase returns) and out (purchases, sales
-- returns), receipt and payment vouchers, maintenance payments, and opening balances labelled
-- 'رصيد إبتدائي' (which vwCash.cs leaves out).
CREATE VIEW vwCashRAW AS SELECT tbBillHeader.guid AS guid, CASE tbBillHeader.billtype WHEN 1 THEN 'مبيعات' WHEN 2 THEN 'مرتجع مشتريات' END AS billtype, tbBillHeader.billdated AS billdated, tbBillHeader.totalnet AS amountin, 0 AS amountout FROM tbBillHeader WHERE tbBillHeader.paytype = 'نقدي' AND (tbBillHeader.billtype = 1 OR tbBillHeader.billtype = 2) UNION ALL SELECT tbBillHeader.guid AS guid, CASE tbBillHeader.billtype WHEN 0 THEN 'مشتريات' WHEN 3 THEN 'مرتجع مبيعات' END AS billtype, tbBillHeader.billdated AS billdated, 0 AS amountin, tbBillHeader.totalnet AS amountout FROM tbBillHeader WHERE tbBillHeader.paytype = 'نقدي' AND (tbBillHeader.billtype = 0 OR tbBillHeader.billtype = 3) UNION ALL SELECT tbPay.GUID AS guid, CASE tbPay.paytype WHEN 0 THEN 'سند قبض' WHEN 1 THEN 'سند صرف' END AS billtype, tbPay.paydated AS billdated, CASE tbPay.paytype WHEN 0 THEN tbPay.amount ELSE 0 END AS amountin, CASE tbPay.paytype WHEN 1 THEN tbPay.amount ELSE 0 END AS amountout FROM tbPay WHERE tbPay.paytype = 0 OR tbPay.paytype = 1 UNION ALL SELECT tbMaintenance.guid AS guid, 'صيانة' AS billtype, tbMaintenance.MainDateD AS billdated, tbMaintenance.Payment AS amountin, 0 AS amountout FROM tbMaintenance WHERE tbMaintenance.Payment <> 0 UNION ALL SELECT tbAccount.Guid AS guid, 'رصيد إبتدائي' AS billtype, tbAccount.CashDateD AS billdated, tbAccount.AmountIn AS amountin, tbAccount.AmountOut AS amountout FROM tbAccount WHERE tbAccount.StartCash = 1;

-- The same rows, not grouped (vwCash.cs).
CREATE VIEW vwCash AS SELECT vwCashRAW.guid AS guid, vwCashRAW.billtype AS billtype, vwCashRAW.billdated AS billdated, vwCashRAW.amountin AS amountin, vwCashRAW.amountout AS amountout FROM vwCashRAW;

-- Maintenance order lines with the item name (vwMaintenaceBody.cs).
CREATE VIEW vwMaintenaceBody AS SELECT tbMaintenaceBody.guid, tbMaintenaceBody.matguid, tbMaintenaceBody.parentguid, tbMaintenaceBody.number, tbMat.name AS mat, tbMaintenaceBody.qty, tbMaintenaceBody.price, CAST(tbMaintenaceBody.qty * tbMaintenaceBody.price AS REAL) AS total, tbMaintenaceBody.note FROM tbMaintenaceBody JOIN tbMat ON tbMaintenaceBody.matguid = tbMat.Guid ORDER BY tbMaintenaceBody.number;

-- Maintenance orders with the customer (synoro_V2/vwMaintenance.cs).
CREATE VIEW vwMaintenance AS SELECT tbMaintenance.guid, tbMaintenance.OrderNo, tbMaintenance.Model, tbMaintenance.accountguid, tbAccount.Name AS account, tbAccount.Mobile AS Mobile, tbMaintenance.Operator, tbMaintenance.MainDate, tbMaintenance.MainDateD, tbMaintenance.MainEndDate, tbMaintenance.MainEndDateD, tbMaintenance.Cost, tbMaintenance.PCCost AS PcCost, tbMaintenance.Payment, tbMaintenance.Remain, tbMaintenance.Note, tbMaintenance.MainState, tbMaintenance.UserGuid FROM tbMaintenance JOIN tbAccount ON tbMaintenance.accountguid = tbAccount.Guid;

-- Services with the agent's name (vwService.cs); vwNotify.cs filters the same rows by due time.
CREATE VIEW vwService AS SELECT tbService.Guid, tbService.Number, tbService.ServiceDate, tbService.ServiceDateD, tbService.AgentGuid, tbAccount.Name AS Agent, tbService.ServiceType, tbService.Description, tbService.EndDate, tbService.EndDateD, tbService.NotifyBefore, tbService.State FROM tbService JOIN tbAccount ON tbService.AgentGuid = tbAccount.Guid;
CREATE VIEW vwNotify AS SELECT tbService.Guid, tbService.Number, tbService.ServiceDate, tbService.ServiceDateD, tbService.AgentGuid, tbAccount.Name AS Agent, tbService.ServiceType, tbService.Description, tbService.EndDate, tbService.EndDateD, tbService.NotifyBefore, tbService.State FROM tbService JOIN tbAccount ON tbService.AgentGuid = tbAccount.Guid;

-- Vouchers list (vwPay.cs). amountout is read with Int64.Parse, so it is rounded to an integer;
-- transfers (paytype 2) show the amount on both sides, as in vwUserBills.
CREATE VIEW vwPay AS SELECT tbPay.GUID, tbPay.accountguid, tbPay.number, tbPay.paydate, tbPay.paydated, CASE tbPay.paytype WHEN 0 THEN 'سند قبض' WHEN 1 THEN 'سند صرف' WHEN 2 THEN 'تحويل' ELSE '' END AS paytype, tbAccount.Code || '-' || tbAccount.Name AS account, CAST(CASE WHEN tbPay.paytype = 0 OR tbPay.paytype = 2 THEN tbPay.amount ELSE 0 END AS REAL) AS amountin, CAST(ROUND(CASE WHEN tbPay.paytype = 1 OR tbPay.paytype = 2 THEN tbPay.amount ELSE 0 END) AS INTEGER) AS amountout, tbPay.notes FROM tbPay JOIN tbAccount ON tbPay.accountguid = tbAccount.Guid;

-- One voucher for printing (vwPayPrint.cs).
CREATE VIEW vwPayPrint AS SELECT tbPay.GUID, tbPay.accountguid, tbPay.number, tbPay.paydate, CASE tbPay.paytype WHEN 0 THEN 'سند قبض' WHEN 1 THEN 'سند صرف' WHEN 2 THEN 'تحويل' ELSE '' END AS paytype, tbAccount.Code, tbAccount.Name AS account, tbPay.amount, tbPay.notes FROM tbPay JOIN tbAccount ON tbPay.accountguid = tbAccount.Guid;

-- Credit (آجل) bills, price quotes left out (synoro_V2/vwBillsDelay.cs).
CREATE VIEW vwBillsDelay AS SELECT tbBillHeader.guid, tbBillHeader.number, CASE tbBillHeader.billtype WHEN 0 THEN 'مشتريات' WHEN 1 THEN 'مبيعات' WHEN 2 THEN 'مرتجع مشتريات' WHEN 3 THEN 'مرتجع مبيعات' WHEN 4 THEN 'عرض سعر' WHEN 5 THEN 'إدخال' WHEN 6 THEN 'إخراج' END AS billtype, tbBillHeader.billdate, tbBillHeader.billdated, tbAccount.Code || '-' || tbAccount.Name AS account, tbAccount.Mobile, tbAccount.Email, tbBillHeader.paytype, tbBillHeader.note, tbBillHeader.total, tbBillHeader.totalnet, tbBillHeader.extra, tbBillHeader.discount FROM tbBillHeader JOIN tbAccount ON tbBillHeader.accountguid = tbAccount.Guid WHERE tbBillHeader.paytype = 'آجل' AND tbBillHeader.billtype <> 4 ORDER BY tbBillHeader.number, tbBillHeader.billdate;

-- Expiry list (vwMatEndDate.cs). No table in the code stores an expiry date, so this view has the
-- columns and declared types the reader needs and no rows.
CREATE VIEW vwMatEndDate AS SELECT tbMat.Guid AS Guid, tbBillHeader.guid AS BillGuid, tbMat.name AS mat, tbBillBodyNew.qty AS Qty, tbBillHeader.billdate AS enddate, 0 AS days, '' AS Status FROM tbBillBodyNew JOIN tbBillHeader ON tbBillBodyNew.parentguid = tbBillHeader.guid JOIN tbMat ON tbBillBodyNew.matguid = tbMat.Guid WHERE 0;
