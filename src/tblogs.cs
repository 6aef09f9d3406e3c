/*
 * Builds and upgrades an SQLite database schema, writes and reads rows of a logs table, and looks
 * up rows of a tbPay table, all through the static connection, command, adapter and reader held by
 * DBConnectSqlite. Create runs once per database open or upgrade: it creates tables with IF NOT
 * EXISTS, seeds PaymentMethods through InitializePaymentMethods, adds columns with ALTER
 * statements whose errors are absorbed, and drops and recreates reporting views in an order where
 * later views can read earlier ones. Insert, DeleteBy, DeleteALL and Create reuse the shared
 * DBCommand: they set its text, add parameters, execute, then clear the parameters so the next
 * caller starts clean. The Fill, FindBy, IsExist, GetUniqueList, GetMaxNumber and GetCount members
 * replace DBConnectSqlite.DBCommand with a fresh SQLiteCommand, so whatever text or parameters
 * were on the old command are gone afterwards. Each Fill overload also resets the shared static
 * lstData and dtData.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

/// <summary>
/// Instances carry one logs row (username, date, action) for Insert. The static members, despite
/// living here, mostly query tbPay and return or build tbPay objects.
/// </summary>
public class tblogs
{
    /// <summary>
    /// Shared by every caller and replaced with an empty list at the start of each Fill overload;
    /// no shown code adds items to it.
    /// </summary>
    public static List<tblogs> lstData;
    /// <summary>
    /// Shared by every caller; each Fill overload replaces it with a new DataTable, so a caller
    /// holding the previous table keeps its old rows while later readers of dtData see the new
    /// result.
    /// </summary>
    public static DataTable dtData;
    /// <summary>
    /// The same DataGUI attribute settings are repeated on all three columns of the logs row.
    /// </summary>
    [DataGUI(GUIName = "username" , Formatting = "N0" , Visibility = true, Width = 100 , ControlName = "")]
    public string username { get; set; }
    [DataGUI(GUIName = "date", Formatting = "N0", Visibility = true, Width = 100, ControlName = "")]
    public string date { get; set; }
    [DataGUI(GUIName = "action", Formatting = "N0", Visibility = true, Width = 100, ControlName = "")]
    public string action { get; set; }


    /// <summary>
    /// Appends one row to logs using this instance's three properties. It relies on the shared
    /// DBCommand having no leftover parameters, and clears them afterwards so the next user of the
    /// command starts empty.
    /// </summary>
    public void Insert()
    {
        // VALUES is positional, so the parameter order must match the column order of logs as
        // created in Create: username, date, action.
        DBConnectSqlite.DBCommand.CommandText = "INSERT INTO logs VALUES (@username, @date, @action)";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@username", username);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@date", date);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@action", action);

        DBConnectSqlite.DBCommand.ExecuteNonQuery();

        // Without this Clear the three parameters would stay on the shared command and clash with
        // the next statement that adds @username, @date or @action.
        DBConnectSqlite.DBCommand.Parameters.Clear();

    }

    /// <summary>
    /// Idempotent seeding: each of the four names is inserted only when no PaymentMethods row
    /// already has that exact Name, so calling this on every start adds nothing after the first
    /// run. PaymentMethods has no unique constraint on Name, so this check is the only thing that
    /// prevents duplicates.
    /// </summary>
    public void InitializePaymentMethods()
    {
        string[] paymentMethods = { "نقدي", "آجل", "شبكة", "تحويل بنكي" };

        foreach (var method in paymentMethods)
        {
            // The existence check and the insert are two separate statements, so two callers
            // running at once could both see zero and both insert.
            if (!IsPaymentMethodExist(method))
            {
                AddPaymentMethod(method);
            }
        }
    }

    /// <summary>
    /// Uses its own SQLiteCommand on DBConnectSqlite.DBConnection instead of the shared DBCommand.
    /// That matters because InitializePaymentMethods is called in the middle of Create, and reusing
    /// DBCommand here would overwrite its CommandText and parameters.
    /// </summary>
    private bool IsPaymentMethodExist(string name)
    {
        string query = "SELECT COUNT(*) FROM PaymentMethods WHERE Name = @Name";
        using (SQLiteCommand cmd = new SQLiteCommand(query, DBConnectSqlite.DBConnection))
        {
            cmd.Parameters.AddWithValue("@Name", name);
            // COUNT(*) comes back as an integer object; any count of 1 or more means the name is
            // present, e.g. two duplicate rows still give true.
            return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
        }
    }

    /// <summary>
    /// Inserts one name; Id is filled by AUTOINCREMENT. Like IsPaymentMethodExist it uses a private
    /// command, so the shared DBCommand is untouched.
    /// </summary>
    private void AddPaymentMethod(string name)
    {
        string query = "INSERT INTO PaymentMethods (Name) VALUES (@Name)";
        using (SQLiteCommand cmd = new SQLiteCommand(query, DBConnectSqlite.DBConnection))
        {
            cmd.Parameters.AddWithValue("@Name", name);
            cmd.ExecuteNonQuery();
        }
    }
    /// <summary>
    /// Schema setup and upgrade, safe to run on a new or an existing database. Tables use CREATE
    /// TABLE IF NOT EXISTS, added columns use ALTER TABLE inside try blocks whose errors are
    /// absorbed, because SQLite's ADD COLUMN throws when the column already exists and has no IF
    /// NOT EXISTS form. Views are dropped and recreated so their definitions track this code. Order
    /// matters: PaymentMethods must exist before it is seeded, and views that select from other
    /// views come after them.
    /// </summary>
    public void Create()
    {
        // Create the PaymentMethods table
        DBConnectSqlite.DBCommand.CommandText = "CREATE TABLE IF NOT EXISTS PaymentMethods (Id INTEGER PRIMARY KEY AUTOINCREMENT,Name VARCHAR)";
        // This must run before InitializePaymentMethods, whose SELECT and INSERT need the
        // PaymentMethods table to exist.
        DBConnectSqlite.DBCommand.ExecuteNonQuery();

        // Initialize the payment methods
        InitializePaymentMethods();

        // Create the logs table
        DBConnectSqlite.DBCommand.CommandText = "CREATE TABLE IF NOT EXISTS logs ( username VARCHAR, date VARCHAR, action VARCHAR )";
        // Column order here is what Insert's positional VALUES list depends on.
        DBConnectSqlite.DBCommand.ExecuteNonQuery();

        // Create the activation table
        DBConnectSqlite.DBCommand.CommandText = "CREATE TABLE IF NOT EXISTS activation ( storeName VARCHAR, companyName VARCHAR, category VARCHAR, address VARCHAR, responsibleName VARCHAR, mobileNumber VARCHAR, activationCode VARCHAR, date_time VARCHAR, device VARCHAR,percentage VARCHAR)";
        DBConnectSqlite.DBCommand.ExecuteNonQuery();

        // Create the cash_drawer table
        DBConnectSqlite.DBCommand.CommandText = "CREATE TABLE IF NOT EXISTS cash_drawer ( uid INTEGER, user VARCHAR, start VARCHAR, end VARCHAR, state VARCHAR, total VARCHAR)";
        // cash_drawer and cash_drawer_report declare uid as a plain INTEGER, so the database does
        // not assign or enforce it on these two tables.
        DBConnectSqlite.DBCommand.ExecuteNonQuery();

        // Create the cash_drawer_report table
        DBConnectSqlite.DBCommand.CommandText = "CREATE TABLE IF NOT EXISTS cash_drawer_report ( uid INTEGER, user VARCHAR, invoice_num VARCHAR, total VARCHAR)";
        DBConnectSqlite.DBCommand.ExecuteNonQuery();

        // Create the cash_drawer table new

        DBConnectSqlite.DBCommand.CommandText = "CREATE TABLE IF NOT EXISTS cash_drawer_report_new ( uid INTEGER,parentGuid GUID, user VARCHAR, invoice_num VARCHAR, total VARCHAR)";
        // parentGuid here is what vwProductSalesInSession joins on to tie a report row to the bill
        // lines in tbBillBodyNew that share its parentguid.
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        // Create the cash_drawer table

        DBConnectSqlite.DBCommand.CommandText = "CREATE TABLE IF NOT EXISTS `cash_drawer_new` ( `uid` INTEGER PRIMARY KEY AUTOINCREMENT, `user` VARCHAR, `start` VARCHAR, `end` VARCHAR, `state` VARCHAR, `total` VARCHAR)";

        // Unlike cash_drawer, this table's uid is INTEGER PRIMARY KEY AUTOINCREMENT, so SQLite
        // fills it when an insert leaves it out.
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.CommandText = "CREATE TABLE IF NOT EXISTS `cash_drawer_details` ( `uid` INTEGER,`product` GUID,`unit` VARCHAR, `total` VARCHAR)";

        // cash_drawer_details has only uid to link back to a drawer, and no key or constraint of
        // its own.
        DBConnectSqlite.DBCommand.ExecuteNonQuery();

        // Create the tbBillHeaderNew table
        DBConnectSqlite.DBCommand.CommandText = "CREATE TABLE IF NOT EXISTS tbBillHeaderNew ( guid GUID, number INT, storeguid GUID, billtype INT, paytype VARCHAR, billdate DATE, billdated INT64, accountguid GUID, total DECIMAL, discount DECIMAL, extra DECIMAL, discountval DECIMAL, ExtraVal DECIMAL, MatFee DECIMAL, totalnet DECIMAL, userguid GUID, note VARCHAR, IsDelay BOOL, amountst VARCHAR, cash VARCHAR , mode VARCHAR NOT NULL DEFAULT 0, counter VARCHAR NOT NULL DEFAULT 0)";

        // mode and counter are declared NOT NULL DEFAULT 0 here; the ALTERs below add the same
        // columns to the older tbBillHeader table, so both header tables end up with them.
        DBConnectSqlite.DBCommand.ExecuteNonQuery();

        // Create the tbBillBodyNew table

        DBConnectSqlite.DBCommand.CommandText = "CREATE TABLE IF NOT EXISTS tbBillBodyNew ( guid GUID, parentguid GUID, number INT, matguid GUID, qty FLOAT, price FLOAT, TaxValue DECIMAL, note VARCHAR , disVal VARCHAR NOT NULL DEFAULT 0,TaxTotal DECIMAL)";

        // tbBillBodyNew is created with disVal and TaxTotal already present, so the later ALTER
        // adding TaxTotal to it only changes tables created before that column was in this
        // statement; on other databases it throws and the error is absorbed.
        DBConnectSqlite.DBCommand.ExecuteNonQuery();

        // Each of the following single-column ALTERs sits in its own try so that a column that
        // already exists, or a table that is not present, stops only that one statement. NOT NULL
        // with a DEFAULT is required by SQLite when adding a NOT NULL column to a table that may
        // already hold rows; existing rows get the default.
        try
        {
            // Alter the tbBillHeader table to add an amountst column
            string query = "ALTER TABLE tbBillHeader ADD amountst VARCHAR NOT NULL DEFAULT 0";

            DBConnectSqlite.DBCommand.CommandText = query;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception)
        {

        }
        try
        {
            // Alter the tbBillHeader table to add an cash column
            string addCashQuery = "ALTER TABLE tbBillHeader ADD cash VARCHAR NOT NULL DEFAULT 0";

            DBConnectSqlite.DBCommand.CommandText = addCashQuery;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception)
        {

        }
        try
        {
            // Alter the tbBillHeader table to add an mode column
            string addCashQuery = "ALTER TABLE tbBillHeader ADD mode VARCHAR NOT NULL DEFAULT 0";

            DBConnectSqlite.DBCommand.CommandText = addCashQuery;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception)
        {

        }
        try
        {
            // Alter the tbBillHeader table to add an counter column
            string addCashQuery = "ALTER TABLE tbBillHeader ADD counter VARCHAR NOT NULL DEFAULT 0";

            DBConnectSqlite.DBCommand.CommandText = addCashQuery;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception)
        {

        }
        try
        {
            // Alter the tbBillHeader table to add an hash column
            string addCashQuery = "ALTER TABLE tbBillHeader ADD hash VARCHAR NOT NULL DEFAULT 0";

            DBConnectSqlite.DBCommand.CommandText = addCashQuery;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception)
        {

        }
        try
        {
            // Alter the tbBillHeader table to add an sync column
            string addCashQuery = "ALTER TABLE tbBillHeader ADD sync VARCHAR NOT NULL DEFAULT 0";

            DBConnectSqlite.DBCommand.CommandText = addCashQuery;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception)
        {

        }
        try
        {
            // Alter the tbBillHeader table to add an qr_code column
            string addCashQuery = "ALTER TABLE tbBillHeader ADD qr_code VARCHAR NOT NULL DEFAULT 0";

            DBConnectSqlite.DBCommand.CommandText = addCashQuery;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception)
        {

        }
        // Both tbPrinter ALTERs share one try, so if adding LabelPrinter1 throws (for example
        // because it already exists) the LabelPrinter2 statement is skipped for that run.
        try
        {

            string addLabelPrinter1 = "ALTER TABLE tbPrinter ADD LabelPrinter1 VARCHAR NOT NULL DEFAULT 0";

            DBConnectSqlite.DBCommand.CommandText = addLabelPrinter1;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();

            string addLabelPrinter2 = "ALTER TABLE tbPrinter ADD LabelPrinter2 VARCHAR NOT NULL DEFAULT 0";
            DBConnectSqlite.DBCommand.CommandText = addLabelPrinter2;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception)
        {

        }
        try
        {
            // No type is given for disVal; SQLite accepts a column with no declared type, and the
            // column then has no type affinity.
            string query = "ALTER TABLE tbBillBody ADD disVal NOT NULL DEFAULT 0";

            DBConnectSqlite.DBCommand.CommandText = query;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception)
        {

        }

        try
        {
            string query = "ALTER TABLE tbBillBody ADD TaxTotal DECIMAL NOT NULL DEFAULT 0";

            DBConnectSqlite.DBCommand.CommandText = query;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception)
        {

        }

        try
        {
            string query = "ALTER TABLE tbBillBody ADD unite VARCHAR NOT NULL DEFAULT Pc";

            DBConnectSqlite.DBCommand.CommandText = query;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception)
        {

        }
        // Added without NOT NULL or DEFAULT, so rows already in tbBillBodyNew get NULL in
        // TaxTotal, unlike tbBillBody where the same column defaults to 0.
        try
        {
            string query = "ALTER TABLE tbBillBodyNew ADD TaxTotal DECIMAL";

            DBConnectSqlite.DBCommand.CommandText = query;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception)
        {

        }

        try
        {
            string query = "ALTER TABLE tbBillBodyNew ADD unite VARCHAR NOT NULL DEFAULT Pc";

            DBConnectSqlite.DBCommand.CommandText = query;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception)
        {

        }

        // A plain DROP VIEW throws when vwBillBody is absent; keeping it in its own try lets the
        // CREATE below still run on a fresh database.
        try
        {
            string query = "DROP VIEW vwBillBody";

            DBConnectSqlite.DBCommand.CommandText = query;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception ex)
        {

        }

        try
        {
            // Each line's total is qty * (price - disVal), using the unrounded qty; only the
            // displayed qty column is rounded to 2 places. Example: qty 3, price 10, disVal 2
            // gives 3 * 8 = 24. The inner JOINs drop lines whose parent is not in tbBillHeader or
            // whose material is not in tbMat.
            string BillVIewQuery = "CREATE VIEW vwBillBody AS SELECT tbBillBodyNew.guid, tbBillBodyNew.matguid, tbBillBodyNew.parentguid, tbBillBodyNew.number, tbMat.name as mat, Round(tbBillBodyNew.[qty],2) as qty , tbBillBodyNew.[price] ,tbBillBodyNew.TaxValue, (tbBillBodyNew.[qty] * (tbBillBodyNew.[price] - tbBillBodyNew.[disVal])) as total , tbBillBodyNew.note , tbBillBodyNew.disVal FROM tbBillBodyNew JOIN tbBillHeader ON tbBillBodyNew.parentguid = tbBillHeader.guid JOIN tbmat on tbBillBodyNew.matguid = tbMat.guid ORDER BY tbBillBodyNew.number";

            DBConnectSqlite.DBCommand.CommandText = BillVIewQuery;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();



            // This DROP and the CREATE after it share the try with the vwBillBody CREATE, so if
            // that CREATE throws, vwProductSalesInSession is neither dropped nor rebuilt on this
            // run.
            string deleteViewQuery = "DROP VIEW IF EXISTS vwProductSalesInSession";

            DBConnectSqlite.DBCommand.CommandText = deleteViewQuery;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();



            // One row per bill line whose parentguid matches a cash_drawer_report_new row.
            // TotalPrice is qty * price with no per-line discount, so a line of 2 at 15 shows 30.
            // A bill linked from two report rows would show its lines twice.
            string createViewQuery = @"CREATE VIEW vwProductSalesInSession AS SELECT b.matguid AS ProductID, m.name AS ProductName, b.qty AS Quantity, b.price AS UnitPrice, (b.qty * b.price) AS TotalPrice, r.uid AS SessionID, r.user AS UserName, r.invoice_num AS InvoiceNumber, r.total AS InvoiceTotal FROM tbBillBodyNew b INNER JOIN cash_drawer_report_new r ON b.parentguid = r.parentGuid INNER JOIN tbMat m ON b.matguid = m.guid";

            DBConnectSqlite.DBCommand.CommandText = createViewQuery;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }

        catch (Exception es) { }

        try
        {
            string deleteViewQuery = "DROP VIEW IF EXISTS vwBillsFee";
            // The six UNION ALL branches turn each document into a valin or valout amount. Sales
            // (billtype 1): valin = totalnet - total, e.g. total 100, totalnet 115 gives valin 15.
            // Purchase returns (2): valout = -(totalnet - total). Purchases (0): valout = totalnet
            // - total. Sales returns (3): valin = -(totalnet - total). Payments from tbpay against
            // accounts with Code 3: valout = amount. Maintenance orders in either of the two
            // listed finished states: valin = ExtraVal, with totalnet = Cost + ExtraVal.
            string BillVIewQuery = "CREATE VIEW vwBillsFee AS SELECT tbBillheader.guid,tbBillHeader.number, CASE tbBillHeader.billtype WHEN 0 THEN 'مشتريات' WHEN 1 THEN 'مبيعات' WHEN 2 THEN 'مرتجع مشتريات' WHEN 3 THEN 'مرتجع مبيعات' WHEN 5 THEN 'إدخال' WHEN 6 THEN 'إخراج' END as billtype, tbBillheader.BillDate ,tbBillheader.BillDated , tbAccount.code|| '-' || tbAccount.name as account,tbaccount.Mobile , tbAccount.TaxNumber , tbBillHeader.Paytype as paytype , tbBillheader.[note] , tbBillheader.[total] , tbBillheader.totalnet , CAST(tbBillheader.extra AS FLOAT) as Extra , tbBillheader.discount , tbBillheader.extraval , tbBillheader.discountval , CAST ((tbBillheader.totalnet-tbBillheader.total) as float) as valin , CAST(0 as float) as valout FROM tbBillHeader JOIN tbAccount ON tbBillheader.accountguid = tbAccount.guid WHERE billtype = 1 UNION ALL SELECT tbBillheader.guid,tbBillHeader.number, CASE tbBillHeader.billtype WHEN 0 THEN 'مشتريات' WHEN 1 THEN 'مبيعات' WHEN 2 THEN 'مرتجع مشتريات' WHEN 3 THEN 'مرتجع مبيعات' WHEN 5 THEN 'إدخال' WHEN 6 THEN 'إخراج' END as billtype, tbBillheader.BillDate ,tbBillheader.BillDated , tbAccount.code|| '-' || tbAccount.name as account,tbaccount.Mobile , tbAccount.TaxNumber , tbBillHeader.Paytype as paytype , tbBillheader.[note] , tbBillheader.[total] , tbBillheader.totalnet , CAST(tbBillheader.extra AS FLOAT) as Extra , tbBillheader.discount , tbBillheader.extraval , tbBillheader.discountval , 0 as valin , (CAST ((tbBillheader.totalnet-tbBillheader.total) as float) * -1) as valout FROM tbBillHeader JOIN tbAccount ON tbBillheader.accountguid = tbAccount.guid WHERE billtype = 2 UNION ALL SELECT tbBillheader.guid,tbBillHeader.number, CASE tbBillHeader.billtype WHEN 0 THEN 'مشتريات' WHEN 1 THEN 'مبيعات' WHEN 2 THEN 'مرتجع مشتريات' WHEN 3 THEN 'مرتجع مبيعات' WHEN 5 THEN 'إدخال' WHEN 6 THEN 'إخراج' END as billtype, tbBillheader.BillDate ,tbBillheader.BillDated , tbAccount.code|| '-' || tbAccount.name as account,tbaccount.Mobile , tbAccount.TaxNumber , tbBillHeader.Paytype as paytype , tbBillheader.[note] , tbBillheader.[total] , tbBillheader.totalnet , CAST(tbBillheader.extra AS FLOAT) as Extra , tbBillheader.discount , tbBillheader.extraval , tbBillheader.discountval , 0 as valin , CAST ((tbBillheader.totalnet-tbBillheader.total) as float) as valout FROM tbBillHeader JOIN tbAccount ON tbBillheader.accountguid = tbAccount.guid WHERE billtype = 0 UNION ALL SELECT tbBillheader.guid,tbBillHeader.number, CASE tbBillHeader.billtype WHEN 0 THEN 'مشتريات' WHEN 1 THEN 'مبيعات' WHEN 2 THEN 'مرتجع مشتريات' WHEN 3 THEN 'مرتجع مبيعات' WHEN 5 THEN 'إدخال' WHEN 6 THEN 'إخراج' END as billtype, tbBillheader.BillDate ,tbBillheader.BillDated , tbAccount.code|| '-' || tbAccount.name as account,tbaccount.Mobile , tbAccount.TaxNumber , tbBillHeader.Paytype as paytype , tbBillheader.[note] , tbBillheader.[total] , tbBillheader.totalnet , CAST(tbBillheader.extra AS FLOAT) as Extra , tbBillheader.discount , tbBillheader.extraval , tbBillheader.discountval , (CAST ((tbBillheader.totalnet-tbBillheader.total) as float) * -1 ) as valin , 0 as valout FROM tbBillHeader JOIN tbAccount ON tbBillheader.accountguid = tbAccount.guid WHERE billtype = 3 UNION ALL SELECT tbpay.guid,tbpay.number, 'سند صرف' as billtype, tbpay.paydate as BillDate ,tbpay.paydated as BillDated , tbAccount.code|| '-' || tbAccount.name as account,tbaccount.Mobile , tbAccount.TaxNumber , 'نقدي' as paytype , tbpay.notes as note , tbpay.[amount] as total, tbpay.amount as totalnet, 0 as Extra , 0 as discount , 0 as extraval , 0 as discountval , 0 as valin , CAST(tbpay.amount AS Float) as valout FROM tbpay JOIN tbAccount ON tbpay.accountguid = tbAccount.guid WHERE tbaccount.Code = 3 UNION ALL SELECT tbMaintenance.Guid, tbMaintenance.OrderNo as number, 'صيانة' as billtype ,tbMaintenance.MainDate as BillDate, tbMaintenance.MainDated as BillDateD , tbaccount.code || '-' || tbAccount.name as account, tbaccount.Mobile , tbAccount.TaxNumber , 'نقدي' as paytype , tbMaintenance.Note , tbMaintenance.Cost as total, tbMaintenance.Cost + tbMaintenance.ExtraVal as Totalnet , 0 as Extra , 0 as discount , tbMaintenance.ExtraVal as extraval , 0 as discountval , tbMaintenance.ExtraVal as valin , CAST(0 as FLOAT) as valout FROM tbMaintenance JOIN tbAccount ON tbMaintenance.accountguid = tbAccount.guid WHERE (tbMaintenance.MainState = 'تم الإصلاح' OR tbMaintenance.MainState = 'تم التسليم' )";

            // The DROP runs first inside the same try block and passes over a missing vwBillsFee,
            // so the CREATE after it runs on both new and existing databases.
            DBConnectSqlite.DBCommand.CommandText = deleteViewQuery;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();

            DBConnectSqlite.DBCommand.CommandText = BillVIewQuery;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }

        catch (Exception es) { }
        // Same pattern as vwBillBody: the plain DROP in its own try so a missing view does not
        // stop the CREATE.
        try
        {
            string deleteViewQuery = "DROP VIEW vwDailySellsRAW";
            DBConnectSqlite.DBCommand.CommandText = deleteViewQuery;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }

        catch (Exception ex) { }

        try
        {
            // Daily sales count only sales bills (billtype 1) that are not delayed. Each line takes
            // its share of its own bill's gap between Total and TotalNet, in proportion to its value.
            string createViewQuery = "CREATE VIEW vwDailySellsRAW AS SELECT tbMat.guid, tbBillHeader.BillDated, tbMat.code || '-' || tbMat.name as mat, SUM(tbBillBodyNew.qty) as Qty , CAST(SUM(tbBillBodyNew.Qty * tbBillBodyNew.Price * (1 - IFNULL((Total - TotalNet) / g.gross, 0))) as float) as TotalSellPrice, CAST(SUM(tbBillBodyNew.Qty * tbBillBodyNew.Price * (1 - IFNULL((Total - TotalNet) / g.gross, 0)) - tbBillBodyNew.Qty * tbMat.BuyPrice) as float) as TotalProfitsOut FROM tbMat JOIN tbBillBodyNew ON tbMat.guid = tbBillBodyNew.matguid JOIN tbBillHeader ON tbBillheader.guid = tbbillbodyNew.parentguid JOIN (SELECT parentguid, SUM(Qty * Price) AS gross FROM tbBillBodyNew GROUP BY parentguid) g ON g.parentguid = tbBillHeader.guid WHERE tbBillheader.billtype = 1 AND isDelay = 0 GROUP BY tbBillHeader.BillDated ,tbMat.guid,tbMat.code, tbMat.[name]";
            // Worked example: one sales bill with Total 100 and TotalNet 90 has lines of 60 and
            // 40, so gross is 100 and each line keeps 1 - 10/100 = 0.9 of its value, giving 54 and
            // 36. If that first line has qty 2 and BuyPrice 20, its profit is 54 - 40 = 14. When a
            // bill's gross is 0 the division gives NULL in SQLite, IFNULL turns that into 0, and
            // the line keeps its full value.
            DBConnectSqlite.DBCommand.CommandText = createViewQuery;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }

        catch (Exception ex) { }

        try
        {
            // A plain DROP; the try lets a database without this view still reach the CREATE
            // below.
            string deleteViewQuery = "DROP VIEW vwMatSellsPic";
            DBConnectSqlite.DBCommand.CommandText = deleteViewQuery;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }

        catch (Exception es) { }

        try
        {
            // The inner JOIN to tbPicture keeps only materials that have at least one picture row,
            // and a material with several pictures repeats its bill line once per picture.
            string createViewQuery = "CREATE VIEW vwMatSellsPic AS SELECT tbBillheader.guid,tbBillHeader.number, CASE tbBillHeader.billtype WHEN 0 THEN 'مشتريات' WHEN 1 THEN 'مبيعات' WHEN 2 THEN 'مرتجع مشتريات' WHEN 3 THEN 'مرتجع مبيعات' WHEN 5 THEN 'إدخال' WHEN 6 THEN 'إخراج' END as billtype, tbAccount.code as accountcode, tbAccount.name as accountname , tbBillHeader.Paytype ,tbBillheader.BillDate , tbBillheader.BillDated , tbBillheader.[note] , tbBillheader.[total] , tbBillheader.totalnet , tbBillheader.extra , tbBillheader.discount , tbMat.[GroupName], tbMat.[code] as matcode , tbMat.name as matname, tbBillBodyNew.qty , tbBillbodyNew.price , tbBillBodyNew.qty * tbBillbodyNew.price as bodytotal, tbBillBodyNew.note as bodynote , tbPicture.Pic FROM tbBillHeader JOIN tbBillBodyNew ON tbBillBodyNew.parentguid = tbBillHeader.guid JOIN tbMat ON tbBillBodyNew.matguid = tbMat.guid JOIN tbAccount ON tbBillheader.accountguid = tbAccount.guid JOIN tbPicture ON tbMat.Guid = tbPicture.Parentguid ORDER BY tbBillBodyNew.NUMBER , billdate";
            DBConnectSqlite.DBCommand.CommandText = createViewQuery;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }

        catch (Exception ex) { }
        try
        {
            string deleteViewQuery = "DROP VIEW vwBillBodyNew";
            DBConnectSqlite.DBCommand.CommandText = deleteViewQuery;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }

        catch (Exception ex) { }

        try
        {
            // Same columns and total formula as vwBillBody, but lines are matched against
            // tbBillHeaderNew instead of tbBillHeader, so each view shows only lines whose parent
            // is in its own header table.
            string createViewQuery = "CREATE VIEW vwBillBodyNew AS SELECT tbBillBodyNew.guid, tbBillBodyNew.matguid, tbBillBodyNew.parentguid, tbBillBodyNew.number, tbMat.name as mat, Round(tbBillBodyNew.[qty],2) as qty , tbBillBodyNew.[price] ,tbBillBodyNew.TaxValue, (tbBillBodyNew.[qty] * (tbBillBodyNew.[price] - tbBillBodyNew.[disVal])) as total , tbBillBodyNew.note , tbBillBodyNew.disVal FROM tbBillBodyNew JOIN tbBillHeaderNew ON tbBillBodyNew.parentguid = tbBillHeaderNew.guid JOIN tbmat on tbBillBodyNew.matguid = tbMat.guid ORDER BY tbBillBodyNew.number";
            DBConnectSqlite.DBCommand.CommandText = createViewQuery;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }

        catch (Exception es) { }

        try
        {
            string deleteViewQuery = "DROP VIEW vwMatQtyRaw";
            DBConnectSqlite.DBCommand.CommandText = deleteViewQuery;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }

        catch (Exception es) { }

        try
        {
            // Yields up to three rows per material, one per UNION ALL branch: outgoing quantity
            // and value from bill types 1, 2 and 6; incoming from 0, 3 and 5; and the opening
            // quantity from tbMat where IsStartQty = 1. Each branch fills only its own columns and
            // puts 0 in the rest, so a reader sums the rows per guid to get totals.
            string createViewQuery = "CREATE VIEW vwMatQtyRaw AS SELECT tbMat.guid, tbmat.groupname, tbMat.code || '-' || tbMat.name as mat, 0 as startQty , 0 as StartQtyPrice , 0 as QtyIn, 0 as QtyInPrice, SUM(tbBillBodyNew.qty) as QtyOut , SUM(tbBillBodyNew.qty * tbBillBodyNew.price) as QtyOutPrice FROM tbMat JOIN tbBillBodyNew ON tbMat.guid = tbBillBodyNew.matguid JOIN tbBillHeader ON tbBillheader.guid = tbBillBodyNew.parentguid WHERE tbBillheader.billtype = 1 OR tbBillheader.billtype = 2 OR tbBillheader.billtype = 6 GROUP BY tbMat.guid,tbmat.groupname,tbMat.code, tbMat.[name] UNION ALL SELECT tbMat.guid, tbmat.groupname, tbMat.code || '-' || tbMat.name as mat, 0 as startQty , 0 as StartQtyPrice, SUM(tbBillBodyNew.qty) as QtyIn , SUM(tbBillBodyNew.qty * tbBillBodyNew.price) as QtyInPrice, 0 as QtyOut , 0 as QtyOutPrice FROM tbMat JOIN tbBillBodyNew ON tbMat.guid = tbBillBodyNew.matguid JOIN tbBillHeader ON tbBillheader.guid = tbBillBodyNew.parentguid WHERE tbBillheader.billtype = 0 OR tbBillheader.billtype = 3 OR tbBillheader.billtype = 5 GROUP BY tbMat.guid,tbmat.groupname,tbMat.code, tbMat.[name] UNION ALL SELECT tbMat.guid, tbmat.groupname, tbMat.code || '-' || tbMat.name as mat, tbmat.startQty, SUM(tbmat.StartQtyPrice) as StartQtyPrice, 0 as QtyIn , 0 as QtyInPrice, 0 as QtyOut , 0 as QtyOutPrice FROM tbMat WHERE tbMat.IsStartQty = 1 GROUP BY tbMat.guid,tbmat.groupname,tbMat.code, tbMat.[name]";
            DBConnectSqlite.DBCommand.CommandText = createViewQuery;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }

        catch (Exception es) { }

        try
        {
            string deleteViewQuery = "DROP VIEW vwBillsProfitsRawSell";
            DBConnectSqlite.DBCommand.CommandText = deleteViewQuery;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }

        catch (Exception es) { }

        try
        {
            // SellCost is BuyPrice * qty only for billtype 1 and 3, but the WHERE selects types 1
            // and 2, so billtype 2 rows get NULL SellCost. Percentt is 100 * (Total - TotalNet) /
            // Total: Total 200 and TotalNet 180 give 10. A header with Total 0 gives NULL, since
            // SQLite returns NULL on division by zero.
            string createViewQuery = "CREATE VIEW vwBillsProfitsRawSell as SELECT tbBillHeader.Guid , tbBillHeader.Number, CASE tbBillHeader.billtype WHEN 0 THEN 'مشتريات' WHEN 1 THEN 'مبيعات' WHEN 2 THEN 'مرتجع مشتريات' WHEN 3 THEN 'مرتجع مبيعات' END as billtype, tbBillHeader.Paytype as paytype ,tbBillheader.BillDate,tbBillheader.BillDateD ,tbMat.Guid as MatGuid, tbMat.Code , tbMat.Name, tbBillBodyNew.Qty , tbBillBodyNew.Qty* tbBillBodyNew.Price as amount , CASE tbBillHeader.billtype WHEN 1 THEN(tbMat.BuyPrice * tbBillBodyNew.qty) WHEN 3 THEN(tbMat.BuyPrice * tbBillBodyNew.qty) END as SellCost, (100 * (tbBillHeader.Total - tbBillHeader.TotalNet) / tbBillHeader.Total) as Percentt , (tbBillHeader.Total - tbBillHeader.TotalNet) as ExCost FROM tbBillHeader JOIN tbBillBodyNew ON tbBillBodyNew.parentguid = tbBillHeader.guid JOIN tbMat ON tbMat.Guid = tbBillBodyNew.MatGuid WHERE tbBillheader.billtype = 1 OR tbBillheader.billtype = 2";
            DBConnectSqlite.DBCommand.CommandText = createViewQuery;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }

        catch (Exception es) { }

        try
        {
            string deleteViewQuery = "DROP VIEW vwBillsProfitsRawBuy";
            DBConnectSqlite.DBCommand.CommandText = deleteViewQuery;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception ex) { }

        try
        {
            // Same columns as vwBillsProfitsRawSell but for bill types 0 and 3, with SellCost set
            // to the line value qty * price rather than a cost from tbMat.
            string createViewQuery = "CREATE VIEW vwBillsProfitsRawBuy as SELECT tbBillHeader.Guid , tbBillHeader.Number, CASE tbBillHeader.billtype WHEN 0 THEN 'مشتريات' WHEN 1 THEN 'مبيعات' WHEN 2 THEN 'مرتجع مشتريات' WHEN 3 THEN 'مرتجع مبيعات' END as billtype, tbBillHeader.Paytype as paytype ,tbBillheader.BillDate,tbBillheader.BillDateD ,tbMat.Guid as MatGuid, tbMat.Code , tbMat.Name, tbBillBodyNew.Qty , tbBillBodyNew.Qty* tbBillBodyNew.Price as amount , tbBillBodyNew.Qty* tbBillBodyNew.Price as SellCost ,(100 * (tbBillHeader.Total - tbBillHeader.TotalNet) / tbBillHeader.Total) as Percentt , (tbBillHeader.Total - tbBillHeader.TotalNet) as ExCost FROM tbBillHeader JOIN tbBillBodyNew ON tbBillBodyNew.parentguid = tbBillHeader.guid JOIN tbMat ON tbMat.Guid = tbBillBodyNew.MatGuid WHERE tbBillheader.billtype = 0 OR tbBillheader.billtype = 3";
            DBConnectSqlite.DBCommand.CommandText = createViewQuery;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception ex) { }

        try
        {
            // No DROP comes first, so this CREATE only succeeds when the view is absent; on a
            // database that already has vwAccoutnSelectNew the error is absorbed and the stored
            // definition stays as it was.
            string viewV2Query = "CREATE VIEW vwAccoutnSelectNew AS SELECT tbAccount.Guid,tbAccount.Code, tbAccount.Name, tbAccount.Email , tbAccount.Mobile, tbAccount.AccType, tbAccount.address, tbAccount.Note, tbAccount.StartCash AS balance  FROM tbAccount";
            DBConnectSqlite.DBCommand.CommandText = viewV2Query;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();

        }
        catch (Exception ex) { }

        try
        {
            string deleteViewQuery = "DROP VIEW vwMatQtyRawStore";
            DBConnectSqlite.DBCommand.CommandText = deleteViewQuery;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }

        catch (Exception ex) { }

        try
        {
            // Same split as vwMatQtyRaw but each branch is also grouped by store: bill rows take
            // StoreGuid from the header, while the opening-quantity branch takes it from tbMat
            // and, unlike vwMatQtyRaw, includes every material with no IsStartQty filter.
            string createViewQuery = "CREATE VIEW vwMatQtyRawStore AS SELECT tbMat.guid, tbMat.code || '-' || tbMat.name as mat, tbBillHeader.StoreGuid, 0 as StartQty , 0 as StartQtyPrice, 0 as QtyIn, 0 as QtyInPrice, SUM(tbBillBodyNew.qty) as QtyOut , SUM(tbBillBodyNew.qty * tbBillBodyNew.price) as QtyOutPrice FROM tbMat JOIN tbBillBodyNew ON tbMat.guid = tbBillBodyNew.matguid JOIN tbBillHeader ON tbBillheader.guid = tbbillbodyNew.parentguid WHERE tbBillheader.billtype = 1 OR tbBillheader.billtype = 2 OR tbBillheader.billtype = 6 GROUP BY tbMat.guid,tbMat.code, tbMat.[name] ,tbBillHeader.StoreGuid UNION ALL SELECT tbMat.guid, tbMat.code || '-' || tbMat.name as mat, tbBillHeader.StoreGuid, 0 as StartQty, 0 as StartQtyPrice, SUM(tbBillBodyNew.qty) as QtyIn , SUM(tbBillBodyNew.qty * tbBillBodyNew.Price ) as QtyInPrice , 0 as QtyOut , 0 as QtyOutPrice FROM tbMat JOIN tbBillBodyNew ON tbMat.guid = tbBillBodyNew.matguid JOIN tbBillHeader ON tbBillheader.guid = tbbillbodyNew.parentguid WHERE tbBillheader.billtype = 0 OR tbBillheader.billtype = 3 OR tbBillheader.billtype = 5 GROUP BY tbMat.guid,tbMat.code, tbMat.[name] , tbBillHeader.StoreGuid UNION ALL SELECT tbMat.guid, tbMat.code || '-' || tbMat.name as mat, tbMat.StoreGuid, tbMat.StartQty , tbMat.StartQtyPrice as StartQtyPrice, 0 as QtyIn , 0 as QtyInPrice, 0 as QtyOut , 0 as QtyOutPrice FROM tbMat GROUP BY tbMat.guid,tbMat.code, tbMat.[name] , tbMat.StoreGuid";
            DBConnectSqlite.DBCommand.CommandText = createViewQuery;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }

        catch (Exception es) { }

        try
        {
            string deleteViewQuery = "DROP VIEW vwBarCodeRptwithTax";
            // SellPrice here includes the fee percentage, rounded to 2 places: SellPrice 100 with
            // FeePercent 15 gives 100 + 100 * 0.15 = 115.00. The LEFT JOIN keeps materials with no
            // row in vwMatQty, and each CASE turns their NULL quantities into 0. Both statements
            // share one try, and the DROP has no IF EXISTS, so on a database without this view the
            // DROP throws and the CREATE is skipped here.
            string createViewQuery = "CREATE VIEW vwBarCodeRptwithTax AS SELECT tbMat.Guid , tbMat.GroupName, tbMat.Code , tbMat.Name , tbMat.BuyPrice , ROUND(tbMat.SellPrice+(tbMat.SellPrice*(tbMat.FeePercent*0.01)),2) as SellPrice, CASE WHEN vwMatQty.QtyIn IS NULL THEN 0 ELSE vwMatQty.QtyIn END as QtyIn, CASE WHEN vwMatQty.QtyOut IS NULL THEN 0 ELSE vwMatQty.QtyOut END as QtyOut, CASE WHEN vwMatQty.Qty IS NULL THEN 0 ELSE vwMatQty.Qty END as CurrentQty, tbMat.BarCode , 0 as Qty FROM tbMat LEFT JOIN vwMatQty ON vwMatQty.Guid = tbMat.Guid";

            DBConnectSqlite.DBCommand.CommandText = deleteViewQuery;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();

            DBConnectSqlite.DBCommand.CommandText = createViewQuery;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }

        catch (Exception ex) { }

        try
        {
            string deleteViewQuery = "DROP VIEW IF EXISTS vwUserBills";
            // Collects money movements per user and account. Bills whose paytype is not the one
            // fixed text excluded here count as AmountIn for types 1 and 2 and AmountOut for types
            // 0 and 3. tbPay rows with paytype 0 are in and 1 are out. Finished maintenance orders
            // add Payment as in. tbPay paytype 2 rows put the same amount in both columns, so they
            // net to zero: 250 in and 250 out.
            string createViewQuery = "CREATE VIEW vwUserBills AS SELECT tbBillheader.guid,tbBillHeader.number, CASE tbBillHeader.billtype WHEN 0 THEN 'مشتريات' WHEN 1 THEN 'مبيعات' WHEN 2 THEN 'مرتجع مشتريات' WHEN 3 THEN 'مرتجع مبيعات' WHEN 5 THEN 'إدخال' WHEN 6 THEN 'إخراج' END as billtype, paytype , tbBillheader.BillDate ,tbBillheader.BillDated , CAST(tbBillheader.totalnet as FLOAT) as AmountIn , 0.0 as AmountOut , accountguid , userguid FROM tbBillHeader JOIN tbAccount ON tbBillheader.accountguid = tbAccount.guid WHERE paytype <> 'آجل' AND(billtype = 1 OR BillType = 2) UNION ALL SELECT tbBillheader.guid,tbBillHeader.number, CASE tbBillHeader.billtype WHEN 0 THEN 'مشتريات' WHEN 1 THEN 'مبيعات' WHEN 2 THEN 'مرتجع مشتريات' WHEN 3 THEN 'مرتجع مبيعات' WHEN 5 THEN 'إدخال' WHEN 6 THEN 'إخراج' END as billtype, paytype , tbBillheader.BillDate ,tbBillheader.BillDated , 0 as AmountIn , tbBillheader.totalnet as AmountOut , accountguid , userguid FROM tbBillHeader JOIN tbAccount ON tbBillheader.accountguid = tbAccount.guid WHERE paytype <> 'آجل' AND(billtype = 0 OR BillType = 3) UNION ALL SELECT guid, number, CASE tbPay.paytype WHEN 0 THEN 'قبض' WHEN 1 THEN 'صرف' END as billtype, 'نقدي' as paytype ,tbPay.payDate as BillDate ,tbPay.payDateD as BillDated , tbPay.amount as AmountIn , 0.0 as AmountOut , accountguid , userguid FROM tbPay WHERE paytype = 0 UNION ALL SELECT guid, number, CASE tbPay.paytype WHEN 0 THEN 'قبض' WHEN 1 THEN 'صرف' END as billtype, 'نقدي' as paytype , tbPay.payDate as BillDate ,tbPay.payDateD as BillDated ,0 as AmountIn , tbPay.amount as AmountOut , accountguid , userguid FROM tbPay WHERE paytype = 1 UNION ALL SELECT guid, 0 as number , 'صيانة' as billtype, 'نقدي' as paytype , tbMaintenance.MainDate as BillDate ,tbMaintenance.MainDateD as BillDated ,tbMaintenance.Payment as AmountIn , 0.0 as AmountOut , accountguid , userguid FROM tbMaintenance WHERE (tbMaintenance.MainState = 'تم الإصلاح' OR tbMaintenance.MainState = 'تم التسليم') UNION ALL SELECT guid, number, CASE tbPay.paytype WHEN 2 THEN 'تحويل' END as billtype, 'نقدي' as paytype , tbPay.payDate as BillDate ,tbPay.payDateD as BillDated , tbPay.amount as AmountIn , tbPay.amount as AmountOut , accountguid , userguid FROM tbPay WHERE paytype = 2";

            DBConnectSqlite.DBCommand.CommandText = deleteViewQuery;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();

            DBConnectSqlite.DBCommand.CommandText = createViewQuery;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }

        catch (Exception es) { }

        try
        {
            string deleteViewQuery = "DROP VIEW vwBillPrint";
            DBConnectSqlite.DBCommand.CommandText = deleteViewQuery;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }

        catch (Exception ex) { }

        try
        {
            // totalwithtax is price / 100 * TaxValue, the tax on one unit rather than a line
            // total: price 200 with TaxValue 15 gives 30. This view's label CASE also covers
            // billtype 4, and rows with no match in tbMat or tbAccount are dropped by the inner
            // JOINs.
            string createViewQuery = "CREATE VIEW vwBillPrint AS SELECT tbBillheader.guid,tbBillHeader.number, CASE tbBillHeader.billtype WHEN 0 THEN 'مشتريات' WHEN 1 THEN 'مبيعات' WHEN 2 THEN 'مرتجع مشتريات' WHEN 3 THEN 'مرتجع مبيعات' WHEN 5 THEN 'إدخال' WHEN 6 THEN 'إخراج' WHEN 4 THEN 'عرض سعر' END as billtype, tbAccount.code as accountcode, tbAccount.name as accountname , tbBillHeader.Paytype as paytype ,tbBillheader.BillDate , tbBillheader.[note] , tbBillheader.[total] , tbBillheader.totalnet , tbBillheader.extra , tbBillheader.discount ,tbBillheader.extraval, tbBillheader.discountval, tbMat.[code] as matcode, tbMat.[unite] as matunite , tbMat.name as matname, tbBillBodyNew.qty , tbBillBodyNew.price , tbBillBodyNew.qty * tbBillBodyNew.price as bodytotal,tbBillBodyNew.price/100.00*tbBillBodyNew.TaxValue as totalwithtax, tbBillBodyNew.note as bodynote FROM tbBillHeader JOIN tbBillBodyNew ON tbBillBodyNew.parentguid = tbBillHeader.guid JOIN tbMat ON tbBillBodyNew.matguid = tbMat.guid JOIN tbAccount ON tbBillheader.accountguid = tbAccount.guid ORDER BY tbBillBodyNew.NUMBER , billdate";

            DBConnectSqlite.DBCommand.CommandText = createViewQuery;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }

        catch (Exception ex) { }


        try
        {
            // From here on, each settings and info table gets its added columns through the same
            // try-per-ALTER pattern, with existing rows taking the declared default.
            string query = "ALTER TABLE tbPointOfSellSettings ADD counter VARCHAR NOT NULL DEFAULT 0";

            DBConnectSqlite.DBCommand.CommandText = query;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception)
        {

        }

        try
        {
            string query = "ALTER TABLE tbAppInfo ADD pass VARCHAR NOT NULL DEFAULT admin2022";

            DBConnectSqlite.DBCommand.CommandText = query;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception)
        {

        }

        try
        {
            // SQLite has no separate boolean storage, so BOOL columns hold 0 or 1 and the DEFAULT
            // 1 here starts existing rows at 1.
            string query = "ALTER TABLE tbAppInfo ADD lastbuyprice BOOL NOT NULL DEFAULT 1";

            DBConnectSqlite.DBCommand.CommandText = query;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception)
        {

        }

        try
        {
            string query = "ALTER TABLE tbAppInfo ADD withouttax BOOL NOT NULL DEFAULT 1";

            DBConnectSqlite.DBCommand.CommandText = query;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception)
        {

        }
        try
        {
            string query = "ALTER TABLE tbAppInfo ADD zact BOOL NOT NULL DEFAULT 0";

            DBConnectSqlite.DBCommand.CommandText = query;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception)
        {

        }
        try
        {
            string query = "ALTER TABLE tbBillSettings ADD sellwithtax BOOL NOT NULL DEFAULT 1";

            DBConnectSqlite.DBCommand.CommandText = query;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception)
        {

        }
        try
        {
            string query = "ALTER TABLE tbBillSettings ADD share_zatca INT NOT NULL DEFAULT 1";

            DBConnectSqlite.DBCommand.CommandText = query;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception)
        {

        }
        try
        {
            string query = "ALTER TABLE tbBillSettings ADD barcode BOOL NOT NULL DEFAULT 1";

            DBConnectSqlite.DBCommand.CommandText = query;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception)
        {

        }
        try
        {
            string query = "ALTER TABLE tbBillSettings ADD print BOOL NOT NULL DEFAULT 0";

            DBConnectSqlite.DBCommand.CommandText = query;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception)
        {

        }
        try
        {
            string query = "ALTER TABLE tbBillSettings ADD bill BOOL NOT NULL DEFAULT 0";

            DBConnectSqlite.DBCommand.CommandText = query;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception)
        {

        }
        // Each of the eight tbSMSSettings ALTERs absorbs its own error, so a column that already
        // exists does not stop the columns after it in this list from being added.
        try
        {
            string query = "ALTER TABLE tbSMSSettings ADD crn VARCHAR NOT NULL DEFAULT 0";
            string query1 = "ALTER TABLE tbSMSSettings ADD streetname VARCHAR NOT NULL DEFAULT 0";
            string query2 = "ALTER TABLE tbSMSSettings ADD additinalstreetname VARCHAR NOT NULL DEFAULT 0";
            string query3 = "ALTER TABLE tbSMSSettings ADD buildingnumber VARCHAR NOT NULL DEFAULT 0";
            string query4 = "ALTER TABLE tbSMSSettings ADD city VARCHAR NOT NULL DEFAULT 0";
            string query5 = "ALTER TABLE tbSMSSettings ADD postalzone VARCHAR NOT NULL DEFAULT 0";
            string query6 = "ALTER TABLE tbSMSSettings ADD TOKEN VARCHAR NOT NULL DEFAULT 0";
            string query7 = "ALTER TABLE tbSMSSettings ADD OTP VARCHAR NOT NULL DEFAULT 0";

            foreach (string alter in new[] { query, query1, query2, query3, query4, query5, query6, query7 })
                try { DBConnectSqlite.DBCommand.CommandText = alter; DBConnectSqlite.DBCommand.ExecuteNonQuery(); } catch (Exception) { }

        }
        catch (Exception)
        {

        }
        try
        {
            string query = "ALTER TABLE tbBillSettings ADD pos BOOL NOT NULL DEFAULT 0";

            DBConnectSqlite.DBCommand.CommandText = query;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception)
        {

        }
        // All six tbAccount ALTERs share one try, so the first one that throws (for example cr
        // already existing) skips every column after it in this block for that run.
        try
        {
            string query = "ALTER TABLE tbAccount ADD cr VARCHAR NOT NULL DEFAULT 0";

            DBConnectSqlite.DBCommand.CommandText = query;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
            query = "ALTER TABLE tbAccount ADD street VARCHAR NOT NULL DEFAULT 0";

            DBConnectSqlite.DBCommand.CommandText = query;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
            query = "ALTER TABLE tbAccount ADD extra_street VARCHAR NOT NULL DEFAULT 0";

            DBConnectSqlite.DBCommand.CommandText = query;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
            query = "ALTER TABLE tbAccount ADD building VARCHAR NOT NULL DEFAULT 0";

            DBConnectSqlite.DBCommand.CommandText = query;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
            query = "ALTER TABLE tbAccount ADD postal_code VARCHAR NOT NULL DEFAULT 0";

            DBConnectSqlite.DBCommand.CommandText = query;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
            query = "ALTER TABLE tbAccount ADD city VARCHAR NOT NULL DEFAULT 0";

            DBConnectSqlite.DBCommand.CommandText = query;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception)
        {

        }
        try
        {
            // tbMat.unite defaults to 0, while the unite columns added to tbBillBody and
            // tbBillBodyNew use DEFAULT Pc.
            string query = "ALTER TABLE tbMat ADD unite VARCHAR NOT NULL DEFAULT 0";

            DBConnectSqlite.DBCommand.CommandText = query;

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception ex)
        {
        }

        // A second CREATE of vwBarCodeRptwithTax with no DROP before it, and an unrounded
        // SellPrice. It succeeds only when the view is absent at this point, for example when the
        // earlier DROP-and-CREATE block threw before creating it. Otherwise its error is absorbed
        // and the rounded definition stays.
        try
        {
            string viewQuery = "CREATE VIEW vwBarCodeRptwithTax AS SELECT tbMat.Guid , tbMat.GroupName, tbMat.Code , tbMat.Name , tbMat.BuyPrice , tbMat.SellPrice+(tbMat.SellPrice*(tbMat.FeePercent*0.01)) as SellPrice, CASE WHEN vwMatQty.QtyIn IS NULL THEN 0 ELSE vwMatQty.QtyIn END as QtyIn, CASE WHEN vwMatQty.QtyOut IS NULL THEN 0 ELSE vwMatQty.QtyOut END as QtyOut, CASE WHEN vwMatQty.Qty IS NULL THEN 0 ELSE vwMatQty.Qty END as CurrentQty, tbMat.BarCode , 0 as Qty FROM tbMat LEFT JOIN vwMatQty ON vwMatQty.Guid = tbMat.Guid";

            DBConnectSqlite.DBCommand.CommandText = viewQuery;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }

        catch (Exception es) { }

        try
        {
            string deleteViewQuery = "DROP VIEW IF EXISTS vwBills";
            // SellCost is looked up per header from vwBillsProfitsRawSell, which must already
            // exist and therefore is rebuilt earlier in Create. It is matched on Number alone,
            // counted only for bill types 1 and 3, and a sum that is NULL or not above 0 becomes
            // 0.0. Type 4 headers are left out entirely.
            string createViewQuery = "CREATE VIEW vwBills AS SELECT tbBillheader.guid,tbBillHeader.number, CASE tbBillHeader.billtype WHEN 0 THEN 'مشتريات' WHEN 1 THEN 'مبيعات' WHEN 2 THEN 'مرتجع مشتريات' WHEN 3 THEN 'مرتجع مبيعات' WHEN 4 THEN 'عرض سعر' WHEN 5 THEN 'إدخال' WHEN 6 THEN 'إخراج' END as billtype, tbBillheader.BillDate ,tbBillheader.BillDated , tbAccount.code || '-' || tbAccount.name as account,tbaccount.Mobile , tbAccount.Email , tbBillHeader.Paytype as paytype , tbBillheader.[note] , tbBillheader.[total] , tbBillheader.totalnet ,CASE WHEN (SELECT SUM(SellCost) FROM vwBillsProfitsRawSell WHERE Number=tbBillHeader.number AND (tbBillHeader.billtype=1 OR tbBillHeader.billtype=3))>0 THEN (SELECT SUM(SellCost) FROM vwBillsProfitsRawSell WHERE Number=tbBillHeader.number AND (tbBillHeader.billtype=1 OR tbBillHeader.billtype=3)) ELSE 0.0 END AS SellCost, CAST(tbBillheader.extra AS FLOAT) as Extra , tbBillheader.discount , tbBillheader.extraval , tbBillheader.discountval FROM tbBillHeader JOIN tbAccount ON tbBillheader.accountguid = tbAccount.guid WHERE tbBillHeader.billtype <> 4 ORDER BY tbBillheader.NUMBER , billdate";

            DBConnectSqlite.DBCommand.CommandText = deleteViewQuery;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();

            DBConnectSqlite.DBCommand.CommandText = createViewQuery;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();

        }
        catch (Exception ex) { }

        try
        {
            string deleteViewQuery = "DROP VIEW IF EXISTS vwPay1";
            // Only bills with billtype 0 and the listed paytype pass the WHERE, so amountin is
            // always totalnet and amountout always 0; the WHEN 1 branches never match.
            // vwAccountPayments below reads this view, so it has to be rebuilt first.
            string createViewQuery = "CREATE VIEW vwPay1 AS SELECT tbBillHeader.guid, tbBillHeader.accountguid, tbBillHeader.number, tbBillHeader.billdate ,tbBillHeader.billdated , tbBillHeader.billtype as billtype, tbaccount.code || '-' || tbaccount.name as account, CASE tbBillHeader.billtype WHEN 0 THEN totalnet WHEN 1 THEN 0 END as amountin, CASE tbBillHeader.billtype WHEN 0 THEN 0 WHEN 1 THEN totalnet END as amountout ,tbBillHeader.note FROM tbBillHeader JOIN tbAccount ON tbBillHeader.accountguid = tbaccount.guid WHERE tbBillHeader.paytype = 'نقدي' AND tbBillHeader.billtype = 0 ORDER by number";

            DBConnectSqlite.DBCommand.CommandText = deleteViewQuery;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();

            DBConnectSqlite.DBCommand.CommandText = createViewQuery;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }

        catch (Exception es) { }

        try
        {
            string deleteViewQuery = "DROP VIEW IF EXISTS vwAccountPayments";
            // An account statement built from seven UNION ALL branches. The vwPay1 branch swaps in
            // and out, so a cash purchase with totalnet 500 appears twice: once as the purchase
            // with amountin 500 and once as an automatic receipt row with amountout 500, netting
            // to 0. Opening balances come from tbAccount rows with StartCash = 1, using that
            // account's own amountin and amountout columns.
            string createViewQuery = "CREATE VIEW vwAccountPayments AS SELECT tbBillHeader.guid,tbBillHeader.number,CASE tbBillHeader.billtype WHEN 0 THEN 'مشتريات' WHEN 1 THEN 'مبيعات' WHEN 2 THEN 'مرتجع مشتريات' WHEN 3 THEN 'مرتجع مبيعات' END as billtype, tbBillHeader.Paytype as paytype , tbBillHeader.[billdate] , tbBillHeader.[billdated] ,tbbillheader.accountguid,tbAccount.name, tbAccount.AccType, 0.0 as amountin,tbBillheader.[totalnet] as amountout , tbBillHeader.Note FROM tbBillHeader JOIN tbAccount ON tbBillHeader.accountguid = tbAccount.guid WHERE (tbBillheader.billtype = 1 OR tbBillheader.billtype = 2) UNION ALL SELECT tbBillHeader.guid,tbBillHeader.number,CASE tbBillHeader.billtype WHEN 0 THEN 'مشتريات' WHEN 1 THEN 'مبيعات' WHEN 2 THEN 'مرتجع مشتريات' WHEN 3 THEN 'مرتجع مبيعات' END as billtype, tbBillHeader.Paytype as paytype , tbBillHeader.[billdate] ,tbBillHeader.[billdated] , tbbillheader.accountguid,tbAccount.name, tbAccount.AccType, tbBillheader.[totalnet] as amountin,0.0 as amountout , tbBillHeader.Note FROM tbBillHeader JOIN tbAccount ON tbBillHeader.accountguid = tbAccount.guid WHERE (tbBillheader.billtype = 0 OR tbBillheader.billtype = 3) UNION ALL SELECT tbpay.guid,tbpay.number, CASE paytype WHEN 0 THEN 'سند قبض' WHEN 1 THEN 'سند صرف' END as billtype, 'نقدي' as paytype, tbPay.Paydate,tbPay.Paydated, tbpay.accountguid,tbAccount.name, tbAccount.AccType, 0.0 as amountin, tbpay.amount as amountout , tbPay.notes as note FROM tbPay JOIN tbAccount ON tbpay.accountguid = tbaccount.guid WHERE paytype = 1 UNION ALL SELECT vwPay1.guid ,vwPay1.number,'سند قبض تلقائي' as billtype, 'نقدي' as paytype,vwPay1.billdate,vwPay1.billdated,vwPay1.accountguid,tbAccount.name,tbAccount.AccType,vwPay1.amountout as amountin,vwPay1.amountin as amountout,vwPay1.note as note FROM vwPay1 JOIN tbAccount ON vwPay1.accountguid = tbaccount.guid WHERE paytype = 'نقدي' UNION ALL SELECT tbpay.guid ,tbpay.number, CASE paytype WHEN 0 THEN 'سند قبض' WHEN 1 THEN 'سند صرف' END as billtype, 'نقدي' as paytype, tbPay.Paydate,tbPay.Paydated, tbpay.accountguid, tbAccount.name, tbAccount.AccType, tbpay.amount as amountin, 0.0 as amountout, tbPay.notes as note FROM tbPay JOIN tbAccount ON tbpay.accountguid = tbaccount.guid WHERE paytype = 0 UNION ALL SELECT tbMaintenance.GUID ,tbMaintenance.OrderNo AS number, 'صيانة' as billtype , 'نقدي' as paytype, tbMaintenance.MainDate as paydate , tbMaintenance.MainDateD as paydated, tbMaintenance.accountguid , tbaccount.Name as account , tbAccount.AccType, 0.0 as amountin, tbMaintenance.Cost as amountout , tbMaintenance.Note FROM tbMaintenance JOIN tbAccount ON tbAccount.Guid = tbMaintenance.AccountGuid WHERE (tbMaintenance.MainState = 'تم الإصلاح' OR tbMaintenance.MainState = 'تم التسليم') UNION ALL SELECT tbaccount.guid ,tbaccount.Code AS number, 'رصيد إفتتاحي' as billtype, 'نقدي' as paytype, tbAccount.CashDate as paydate,tbAccount.CashDateD as paydated, tbaccount.guid as accountguid, tbAccount.name, tbAccount.AccType, tbAccount.amountin , tbAccount.amountout , tbAccount.note FROM tbaccount WHERE StartCash = 1  ORDER by guid";

            DBConnectSqlite.DBCommand.CommandText = deleteViewQuery;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();

            DBConnectSqlite.DBCommand.CommandText = createViewQuery;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();

        }

        catch (Exception ex) { }

        // Clears any parameters left on the shared command. The statements above add none, so this
        // only removes parameters a previous caller left behind.
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }


    public void DeleteBy(string dbcolumn, object val)
    {
        DBConnectSqlite.DBCommand.CommandText = string.Format("DELETE FROM logs  WHERE {0} = {1}", dbcolumn, "@" + dbcolumn);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);

        DBConnectSqlite.DBCommand.ExecuteNonQuery();

        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Deletes every row of logs with no filter; the table itself stays.
    /// </summary>
    public void DeleteALL()
    {
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM logs";


        DBConnectSqlite.DBCommand.ExecuteNonQuery();

        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Returns the logs rows for one username as a DataTable, stored in the static dtData as well.
    /// It replaces DBConnectSqlite.DBCommand and DBAdapter, so earlier holders of those objects are
    /// no longer referenced by DBConnectSqlite.
    /// </summary>
    public DataTable Fill(string user)
    {

        lstData = new List<tblogs>();

        dtData = new DataTable();

        // Binds the user as a parameter, so an empty string matches only rows whose username is
        // empty.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM logs WHERE username= @username", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@username", user);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow dr in dtData.Rows)
        {
        }

        return dtData;
    }

    /// <summary>
    /// Loads tbPay rows with the given GUID into dtData and builds a tbPay object for each row.
    /// Each object lives only inside the loop iteration and is not added to lstData or returned, so
    /// callers get the rows only through the static dtData.
    /// </summary>
    public static void Fill(Guid guid)
    {

        lstData = new List<tblogs>();

        dtData = new DataTable();

        // A new SQLiteCommand replaces the shared one; its parameters are cleared after the loop.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM tbPay WHERE GUID = @GUID", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@GUID", guid);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow dr in dtData.Rows)
        {
            tbPay lst = new tbPay();
            lst.GUID = new Guid(dr["GUID"].ToString());
            // The direct casts for number, paydate, notes and paytype require the stored values to
            // come back as exactly those boxed types; a DBNull or a different numeric type throws
            // InvalidCastException. GUID and amount instead go through ToString and a parse.
            lst.number = (int)dr["number"];
            lst.paydate = (DateTime)dr["paydate"];
            lst.paydated = long.Parse(dr["paydated"].ToString());
            lst.accountguid = new Guid(dr["accountguid"].ToString());
            lst.amount = float.Parse(dr["amount"].ToString());
            lst.notes = (string)dr["notes"];
            // Unboxes paytype straight to the enum types.pay, which only succeeds when the boxed
            // value is of that enum's underlying integer type.
            lst.paytype = (types.pay)dr["paytype"];
            lst.ParentGUID = new Guid(dr["ParentGUID"].ToString());
            lst.userguid = new Guid(dr["userguid"].ToString());
        }

        DBConnectSqlite.DBCommand.Parameters.Clear();

    }

    /// <summary>
    /// Exact-match lookup on any tbPay column. The column name is placed into the SQL text, and
    /// only the value is a parameter. A string argument goes to the LIKE overload below instead,
    /// because C# picks the more specific string parameter over object.
    /// </summary>
    public static void Fill(string dbcolumn, object val)
    {

        lstData = new List<tblogs>();

        dtData = new DataTable();

        // The value is always bound as @val regardless of column name, so one parameter name
        // serves every column.
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbPay WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow dr in dtData.Rows)
        {
            tbPay lst = new tbPay();
            lst.GUID = new Guid(dr["GUID"].ToString());
            lst.number = (int)dr["number"];
            lst.paydate = (DateTime)dr["paydate"];
            lst.paydated = long.Parse(dr["paydated"].ToString());
            lst.accountguid = new Guid(dr["accountguid"].ToString());
            lst.amount = float.Parse(dr["amount"].ToString());
            lst.notes = (string)dr["notes"];
            lst.paytype = (types.pay)dr["paytype"];
            lst.ParentGUID = new Guid(dr["ParentGUID"].ToString());
            lst.userguid = new Guid(dr["userguid"].ToString());
        }

        DBConnectSqlite.DBCommand.Parameters.Clear();

    }

    /// <summary>
    /// Substring search on one tbPay column. Quotes are removed and each space becomes a wildcard,
    /// so keyword "ab cd" becomes the pattern %ab%cd%, matching values that contain ab followed
    /// later by cd. An empty keyword becomes %% and matches every non-NULL value.
    /// </summary>
    public static void Fill(string dbcolumn, string keyword)
    {
        keyword = keyword.Replace("'", "");
        // Each space becomes its own %, so two spaces in a row yield %%, which matches the same as
        // a single %.
        keyword = keyword.Replace(" ", "%");
        lstData = new List<tblogs>();

        dtData = new DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbPay WHERE {0} LIKE @keyword", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow dr in dtData.Rows)
        {
            tbPay lst = new tbPay();
            lst.GUID = new Guid(dr["GUID"].ToString());
            lst.number = (int)dr["number"];
            lst.paydate = (DateTime)dr["paydate"];
            lst.paydated = long.Parse(dr["paydated"].ToString());
            lst.accountguid = new Guid(dr["accountguid"].ToString());
            lst.amount = float.Parse(dr["amount"].ToString());
            lst.notes = (string)dr["notes"];
            lst.paytype = (types.pay)dr["paytype"];
            lst.ParentGUID = new Guid(dr["ParentGUID"].ToString());
            lst.userguid = new Guid(dr["userguid"].ToString());
        }

        DBConnectSqlite.DBCommand.Parameters.Clear();
    }


    /// <summary>
    /// Returns one tbPay for the first column match. With no matching row the result is a new tbPay
    /// with its default values; with several matches each row overwrites the fields, so the last
    /// row read wins.
    /// </summary>
    public static tbPay FindBy(string dbcolumn, object val)
    {
        tbPay result = new tbPay();

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbPay WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();

        // Reads through the shared DBReader, which must be closed before another reader runs on
        // the same command; it is closed right after the loop.
        while (DBConnectSqlite.DBReader.Read())
        {
            result.GUID = new Guid(DBConnectSqlite.DBReader["GUID"].ToString());
            result.number = (int)DBConnectSqlite.DBReader["number"];
            result.paydate = (DateTime)DBConnectSqlite.DBReader["paydate"];
            result.paydated = long.Parse(DBConnectSqlite.DBReader["paydated"].ToString());
            result.accountguid = new Guid(DBConnectSqlite.DBReader["accountguid"].ToString());
            result.amount = float.Parse(DBConnectSqlite.DBReader["amount"].ToString());
            result.notes = (string)DBConnectSqlite.DBReader["notes"];
            result.paytype = (types.pay)DBConnectSqlite.DBReader["paytype"];
            result.ParentGUID = new Guid(DBConnectSqlite.DBReader["ParentGUID"].ToString());
            result.userguid = new Guid(DBConnectSqlite.DBReader["userguid"].ToString());

        }

        DBConnectSqlite.DBReader.Close();

        DBConnectSqlite.DBCommand.Parameters.Clear();

        return result;
    }

    /// <summary>
    /// True when at least one tbPay row has the column equal to val; the parameter name is built
    /// from the column name as in DeleteBy.
    /// </summary>
    public static bool IsExist(string dbcolumn, object val)
    {
        bool result = false;
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT count(*) FROM tbPay WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

        result = count > 0 ? true : false;

        DBConnectSqlite.DBCommand.Parameters.Clear();

        return result;
    }


    /// <summary>
    /// Returns the distinct values of one tbPay column. Each value is cast to string, so a NULL or
    /// non-text value throws InvalidCastException.
    /// </summary>
    public static List<string> GetUniqueList(string dbcolumn)
    {
        List<string> result = new List<string>();

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM tbPay", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();

        while (DBConnectSqlite.DBReader.Read())
        {
            // The reader is indexed by the bare column name, which matches the SELECT DISTINCT
            // output only when dbcolumn is a plain column name and not an expression.
            result.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
        }
        DBConnectSqlite.DBReader.Close();
        return result;
    }

    /// <summary>
    /// Returns the largest value in the given tbPay column, or 0 when the table is empty. Example:
    /// numbers 1, 2 and 7 give 7; no rows gives 0.
    /// </summary>
    public static int GetMaxNumber(string dbcolumn)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM tbPay", DBConnectSqlite.DBConnection);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        // The count check comes first because MAX over no rows yields NULL, whose ToString is
        // empty, and int.Parse of an empty string throws.
        if (count >= 1)
        {
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT MAX({0}) FROM tbPay", dbcolumn), DBConnectSqlite.DBConnection);
            int result = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return result;
        }
        else return count;

    }

    public static int GetCount(string dbcolumn, object val)
    {


        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT COUNT(*) FROM tbPay WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return count;

    }

    /// <summary>
    /// Counts every row in tbPay; no parameters are added, so none are cleared.
    /// </summary>
    public static int GetCount()
    {


        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM tbPay", DBConnectSqlite.DBConnection);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

        return count;

    }

    /// <summary>
    /// Same as GetMaxNumber(string) but only over rows with the given paytype: 0 when none of that
    /// type exist, otherwise the column's maximum among them.
    /// </summary>
    public static int GetMaxNumber(string dbcolumn, types.pay paytype)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM tbPay WHERE paytype = @paytype", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@paytype", paytype);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        // The COUNT guards the MAX here too, so a paytype with no rows returns 0 instead of
        // reaching int.Parse on an empty string.
        if (count >= 1)
        {
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT MAX({0}) FROM tbPay WHERE paytype = @paytype", dbcolumn), DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@paytype", paytype);
            int result = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return result;
        }
        else return count;


    }



}
