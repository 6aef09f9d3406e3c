/*
 * Manages a SQLite schema and reads payment rows through the shared command, adapter and reader
 * held by DBConnectSqlite. Create builds or upgrades tables and views, with each optional step in
 * its own try so a column or view that already exists does not stop the rest. The query methods
 * replace DBConnectSqlite.DBCommand with a new command on DBConnection, bind values as parameters,
 * run the command, then clear the parameters so they do not carry into the next call. Each Fill
 * overload resets the static lstData and dtData, so dtData holds only the latest result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

public class tblogshistory
{
    /// <summary>
    /// Static, so every instance and caller shares it; each Fill overload replaces it with an empty
    /// list.
    /// </summary>
    public static List<tblogs> lstData;
    /// <summary>
    /// Static result table, replaced by each Fill call; callers reading it later see whatever the
    /// most recent Fill loaded.
    /// </summary>
    public static DataTable dtData;
    /// <summary>
    /// The five properties use the same DataGUI settings except GUIName, which matches a column of
    /// the cash_drawer table created in Create.
    /// </summary>
    [DataGUI(GUIName = "user", Formatting = "N0", Visibility = true, Width = 100, ControlName = "")]
    public string user { get; set; }
    [DataGUI(GUIName = "start", Formatting = "N0", Visibility = true, Width = 100, ControlName = "")]
    public string start { get; set; }
    [DataGUI(GUIName = "end", Formatting = "N0", Visibility = true, Width = 100, ControlName = "")]
    public string end { get; set; }
    [DataGUI(GUIName = "state", Formatting = "N0", Visibility = true, Width = 100, ControlName = "")]
    public string state { get; set; }
    [DataGUI(GUIName = "total", Formatting = "N0", Visibility = true, Width = 100, ControlName = "")]
    public string total { get; set; }
    public void Insert()
    {
       
    }
    /// <summary>
    /// Runs on the existing DBConnectSqlite.DBCommand without creating a new one, so that command
    /// must already be bound to an open connection.
    /// </summary>
    public void Create()
    {
        // IF NOT EXISTS makes these two creations harmless on repeat calls, and existing rows in
        // logs and activation are kept.
        DBConnectSqlite.DBCommand.CommandText = @"CREATE TABLE IF NOT EXISTS logs ( username VARCHAR, date VARCHAR, action VARCHAR )";
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.CommandText = @"CREATE TABLE IF NOT EXISTS activation ( storeName VARCHAR, companyName VARCHAR, category VARCHAR, address VARCHAR, responsibleName VARCHAR, mobileNumber VARCHAR, activationCode VARCHAR, date_time VARCHAR, device VARCHAR,percentage VARCHAR)";
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
     
        // Dropping before creating means cash_drawer loses every row each time Create runs, while
        // cash_drawer_details below is only created when missing.
        DBConnectSqlite.DBCommand.CommandText = @"DROP TABLE IF EXISTS `cash_drawer`";
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.CommandText = @"CREATE TABLE `cash_drawer` ( `uid` INTEGER PRIMARY KEY AUTOINCREMENT, `user` VARCHAR, `start` VARCHAR, `end` VARCHAR, `state` VARCHAR, `total` VARCHAR)";
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.CommandText = @"CREATE TABLE IF NOT EXISTS `cash_drawer_details` ( `uid` INTEGER,`product` VARCHAR,`unit` VARCHAR, `total` VARCHAR)";
        DBConnectSqlite.DBCommand.ExecuteNonQuery();

        // SQLite throws when ADD COLUMN names a column that already exists; the empty catch turns
        // each of these blocks into a no-op on later runs, which makes repeated calls safe.
        try
        {
            string str = @"ALTER TABLE tbBillHeader ADD amountst VARCHAR NOT NULL DEFAULT 0";
            DBConnectSqlite.DBCommand.CommandText = str;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception ex)
        {

        }
        try
        {
            string str = @"ALTER TABLE tbBillHeader ADD cash VARCHAR NOT NULL DEFAULT 0";
            DBConnectSqlite.DBCommand.CommandText = str;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception ex)
        {

        }
        try
        {
            string str = @"ALTER TABLE tbBillHeader ADD mode VARCHAR NOT NULL DEFAULT 0";
            DBConnectSqlite.DBCommand.CommandText = str;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception ex)
        {

        }
        try
        {
            string str = @"ALTER TABLE tbBillHeader ADD counter VARCHAR NOT NULL DEFAULT 0";
            DBConnectSqlite.DBCommand.CommandText = str;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception ex)
        {

        }
        // Both label printer columns share one try, so when LabelPrinter1 already exists the
        // exception also skips the LabelPrinter2 add.
        try
        {
            string str = @"ALTER TABLE tbPrinter ADD LabelPrinter1 VARCHAR NOT NULL DEFAULT 0";
            DBConnectSqlite.DBCommand.CommandText = str;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
            string str2 = @"ALTER TABLE tbPrinter ADD LabelPrinter2 VARCHAR NOT NULL DEFAULT 0";
            DBConnectSqlite.DBCommand.CommandText = str2;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception ex)
        {

        }
        try
        {
            string str = @"ALTER TABLE tbBillBody ADD disVal VARCHAR NOT NULL DEFAULT 0";
            DBConnectSqlite.DBCommand.CommandText = str;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception ex)
        {

        }
        // The drop is in its own try, so the create below still runs when the view does not exist
        // yet.
        try
        {
            string str2 = @"DROP VIEW vwBillBody";
            DBConnectSqlite.DBCommand.CommandText = str2;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception ex)
        {

        }
        try
        {
            // The view works out each line total as qty times price less the per-unit disVal. For
            // example, qty 3, price 10 and disVal 2 give 3 * 8 = 24. Inner joins drop body lines
            // whose header or material row is missing.
            string str = @"CREATE VIEW vwBillBody AS SELECT tbBillBody.guid, tbBillBody.matguid, tbBillBody.parentguid, tbBillBody.number, tbMat.name as mat, tbBillBody.[qty] , tbBillBody.[price] ,tbBillBody.TaxValue, (tbBillBody.[qty] * (tbBillBody.[price] - tbBillBody.[disVal])) as total , tbBillBody.note , tbBillBody.disVal FROM tbBillBody JOIN tbBillHeader ON tbBillBody.parentguid = tbBillHeader.guid JOIN tbmat on tbBillBody.matguid = tbMat.guid ORDER BY tbBillBody.number";
            DBConnectSqlite.DBCommand.CommandText = str;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception ex)
        {

        }
        // Drop and create share one try, so a missing view makes the drop throw and skips the
        // create; the block at 208 then creates the view. When the view already exists, this block
        // replaces it with the rounded price version, and the later create fails and is ignored.
        try
        {
            string str = @"DROP VIEW vwBarCodeRptwithTax";
            // The sell price adds FeePercent to the base price and rounds to 2 places; for
            // example, 10 with FeePercent 15 gives 11.5. The LEFT JOIN leaves null quantities for
            // materials with no vwMatQty row, and the CASE expressions turn those into 0.
            string str2 = @"CREATE VIEW vwBarCodeRptwithTax AS SELECT tbMat.Guid , tbMat.GroupName, tbMat.Code , tbMat.Name , tbMat.BuyPrice , ROUND(tbMat.SellPrice+(tbMat.SellPrice*(tbMat.FeePercent*0.01)),2) as SellPrice, CASE WHEN vwMatQty.QtyIn IS NULL THEN 0 ELSE vwMatQty.QtyIn END as QtyIn, CASE WHEN vwMatQty.QtyOut IS NULL THEN 0 ELSE vwMatQty.QtyOut END as QtyOut, CASE WHEN vwMatQty.Qty IS NULL THEN 0 ELSE vwMatQty.Qty END as CurrentQty, tbMat.BarCode , 0 as Qty FROM tbMat LEFT JOIN vwMatQty ON vwMatQty.Guid = tbMat.Guid";
            DBConnectSqlite.DBCommand.CommandText = str;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
            DBConnectSqlite.DBCommand.CommandText = str2;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception ex)
        {

        }
        // As with the block above, the view is recreated only when the drop succeeds, that is,
        // only when it already exists.
        try
        {
            string str = @"DROP VIEW vwUserBills";
            // Six UNION ALL branches put bills, payments and maintenance into one cash-flow shape.
            // Bill types 1 and 2 count as AmountIn and bill types 0 and 3 as AmountOut, in both
            // cases excluding one paytype label. tbPay paytype 0 is an inflow and 1 is an outflow.
            // Paytype 2 records the same amount both in and out, so it nets to zero. Maintenance
            // rows in a single MainState count as inflow, with number 0.
            string str2 = @"CREATE VIEW vwUserBills AS SELECT tbBillheader.guid,tbBillHeader.number, CASE tbBillHeader.billtype WHEN 0 THEN 'مشتريات' WHEN 1 THEN 'مبيعات' WHEN 2 THEN 'مرتجع مشتريات' WHEN 3 THEN 'مرتجع مبيعات' WHEN 5 THEN 'إدخال' WHEN 6 THEN 'إخراج' END as billtype, paytype , tbBillheader.BillDate ,tbBillheader.BillDated , CAST(tbBillheader.totalnet as FLOAT) as AmountIn , 0.0 as AmountOut , accountguid , userguid FROM tbBillHeader JOIN tbAccount ON tbBillheader.accountguid = tbAccount.guid WHERE paytype <> 'آجل' AND(billtype = 1 OR BillType = 2) UNION ALL SELECT tbBillheader.guid,tbBillHeader.number, CASE tbBillHeader.billtype WHEN 0 THEN 'مشتريات' WHEN 1 THEN 'مبيعات' WHEN 2 THEN 'مرتجع مشتريات' WHEN 3 THEN 'مرتجع مبيعات' WHEN 5 THEN 'إدخال' WHEN 6 THEN 'إخراج' END as billtype, paytype , tbBillheader.BillDate ,tbBillheader.BillDated , 0 as AmountIn , tbBillheader.totalnet as AmountOut , accountguid , userguid FROM tbBillHeader JOIN tbAccount ON tbBillheader.accountguid = tbAccount.guid WHERE paytype <> 'آجل' AND(billtype = 0 OR BillType = 3) UNION ALL SELECT guid, number, CASE tbPay.paytype WHEN 0 THEN 'قبض' WHEN 1 THEN 'صرف' END as billtype, 'نقدي' as paytype ,tbPay.payDate as BillDate ,tbPay.payDateD as BillDated , tbPay.amount as AmountIn , 0.0 as AmountOut , accountguid , userguid FROM tbPay WHERE paytype = 0 UNION ALL SELECT guid, number, CASE tbPay.paytype WHEN 0 THEN 'قبض' WHEN 1 THEN 'صرف' END as billtype, 'نقدي' as paytype , tbPay.payDate as BillDate ,tbPay.payDateD as BillDated ,0 as AmountIn , tbPay.amount as AmountOut , accountguid , userguid FROM tbPay WHERE paytype = 1 UNION ALL SELECT guid, 0 as number , 'صيانة' as billtype, 'نقدي' as paytype , tbMaintenance.MainDate as BillDate ,tbMaintenance.MainDateD as BillDated ,tbMaintenance.Payment as AmountIn , 0.0 as AmountOut , accountguid , userguid FROM tbMaintenance WHERE tbMaintenance.MainState = 'جاهزة' UNION ALL SELECT guid, number, CASE tbPay.paytype WHEN 2 THEN 'تحويل' END as billtype, 'نقدي' as paytype , tbPay.payDate as BillDate ,tbPay.payDateD as BillDated , tbPay.amount as AmountIn , tbPay.amount as AmountOut , accountguid , userguid FROM tbPay WHERE paytype = 2";
            DBConnectSqlite.DBCommand.CommandText = str;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
            DBConnectSqlite.DBCommand.CommandText = str2;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception ex)
        {

        }
        // Each of these blocks adds one column with a NOT NULL default, so existing rows get the
        // default value and the add does not fail on a non-empty table.
        try
        {
            string str = @"ALTER TABLE tbPointOfSellSettings ADD counter VARCHAR NOT NULL DEFAULT 0";
            DBConnectSqlite.DBCommand.CommandText = str;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception ex)
        {

        }
        try
        {
            string str = @"ALTER TABLE tbAppInfo ADD lastbuyprice BOOL NOT NULL DEFAULT 1";
            DBConnectSqlite.DBCommand.CommandText = str;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception ex)
        {

        }
        try
        {
            string str = @"ALTER TABLE tbAppInfo ADD withouttax BOOL NOT NULL DEFAULT 1";
            DBConnectSqlite.DBCommand.CommandText = str;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception ex)
        {

        }
        try
        {
            string str = @"ALTER TABLE tbBillSettings ADD sellwithtax BOOL NOT NULL DEFAULT 1";
            DBConnectSqlite.DBCommand.CommandText = str;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception ex)
        {

        }
        try
        {
            string str = @"ALTER TABLE tbBillSettings ADD barcode BOOL NOT NULL DEFAULT 1";
            DBConnectSqlite.DBCommand.CommandText = str;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception ex)
        {

        }
        try
        {
            string str = @"ALTER TABLE tbBillSettings ADD print BOOL NOT NULL DEFAULT 0";
            DBConnectSqlite.DBCommand.CommandText = str;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception ex)
        {

        }
        // Creates the unrounded version of the view when the block at 122 could not create it; if
        // the view already exists, the create throws and is ignored.
        try
        {
            string str2 = @"CREATE VIEW vwBarCodeRptwithTax AS SELECT tbMat.Guid , tbMat.GroupName, tbMat.Code , tbMat.Name , tbMat.BuyPrice , tbMat.SellPrice+(tbMat.SellPrice*(tbMat.FeePercent*0.01)) as SellPrice, CASE WHEN vwMatQty.QtyIn IS NULL THEN 0 ELSE vwMatQty.QtyIn END as QtyIn, CASE WHEN vwMatQty.QtyOut IS NULL THEN 0 ELSE vwMatQty.QtyOut END as QtyOut, CASE WHEN vwMatQty.Qty IS NULL THEN 0 ELSE vwMatQty.Qty END as CurrentQty, tbMat.BarCode , 0 as Qty FROM tbMat LEFT JOIN vwMatQty ON vwMatQty.Guid = tbMat.Guid";
            DBConnectSqlite.DBCommand.CommandText = str2;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception ex)
        {

        }
        // vwBills, too, is rebuilt only when the drop succeeds, because both statements share one
        // try.
        try
        {
            string str = @"DROP VIEW vwBills";
            // Bill type 4 is left out entirely. SellCost is the sum from vwBillsProfitsRawSell for
            // bill types 1 and 3. It falls back to 0.0 when that sum is not positive, which
            // includes when it is NULL because no rows match.
            string str2 = @"CREATE VIEW vwBills AS SELECT tbBillheader.guid,tbBillHeader.number, CASE tbBillHeader.billtype WHEN 0 THEN 'مشتريات' WHEN 1 THEN 'مبيعات' WHEN 2 THEN 'مرتجع مشتريات' WHEN 3 THEN 'مرتجع مبيعات' WHEN 4 THEN 'عرض سعر' WHEN 5 THEN 'إدخال' WHEN 6 THEN 'إخراج' END as billtype, tbBillheader.BillDate ,tbBillheader.BillDated , tbAccount.code || '-' || tbAccount.name as account,tbaccount.Mobile , tbAccount.Email , tbBillHeader.Paytype as paytype , tbBillheader.[note] , tbBillheader.[total] , tbBillheader.totalnet ,CASE WHEN (SELECT SUM(SellCost) FROM vwBillsProfitsRawSell WHERE Number=tbBillHeader.number AND (tbBillHeader.billtype=1 OR tbBillHeader.billtype=3))>0 THEN (SELECT SUM(SellCost) FROM vwBillsProfitsRawSell WHERE Number=tbBillHeader.number AND (tbBillHeader.billtype=1 OR tbBillHeader.billtype=3)) ELSE 0.0 END AS SellCost, CAST(tbBillheader.extra AS FLOAT) as Extra , tbBillheader.discount , tbBillheader.extraval , tbBillheader.discountval FROM tbBillHeader JOIN tbAccount ON tbBillheader.accountguid = tbAccount.guid WHERE tbBillHeader.billtype <> 4 ORDER BY tbBillheader.NUMBER , billdate";
            DBConnectSqlite.DBCommand.CommandText = str;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
            DBConnectSqlite.DBCommand.CommandText = str2;
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
        }
        catch (Exception ex)
        {

        }

        // Clears the shared command's parameters before the next caller uses it; Create itself
        // binds none.
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    public void DeleteBy(string dbcolumn, object val)
    {
        DBConnectSqlite.DBCommand.CommandText = string.Format("DELETE FROM tbPay  WHERE {0} = {1}", dbcolumn, "@" + dbcolumn);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Removes every row of tbPay; with no WHERE clause, no parameter is needed.
    /// </summary>
    public void DeleteALL()
    {
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM tbPay";
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Unlike the static overloads, this instance method returns the filled table. It reads
    /// cash_drawer_new filtered by user, and an unknown user gives an empty table.
    /// </summary>
    public DataTable Fill(string user)
    {
        lstData = new List<tblogs>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM cash_drawer_new WHERE user= @user", DBConnectSqlite.DBConnection);

        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@user", user);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow dr in dtData.Rows)
        {

        }
        return dtData;
    }
    /// <summary>
    /// Looks up tbPay rows by GUID. The adapter fills dtData first, then each row is read field by
    /// field.
    /// </summary>
    public static void Fill(Guid guid)
    {
        lstData = new List<tblogs>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM tbPay WHERE GUID = @GUID", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@GUID", guid);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow dr in dtData.Rows)
        {
            tbPay r = new tbPay();
            // GUIDs are converted through their text form, so a stored value that is not a valid
            // Guid string makes new Guid throw FormatException.
            r.GUID = new Guid(dr["GUID"].ToString());
            r.number = (int)dr["number"];
            r.paydate = (DateTime)dr["paydate"];
            r.paydated = long.Parse(dr["paydated"].ToString());
            r.accountguid = new Guid(dr["accountguid"].ToString());
            // float.Parse uses the current culture, so the decimal separator in the stored text
            // must match it.
            r.amount = float.Parse(dr["amount"].ToString());
            r.notes = (string)dr["notes"];
            r.paytype = (types.pay)dr["paytype"];
            r.ParentGUID = new Guid(dr["ParentGUID"].ToString());
            r.userguid = new Guid(dr["userguid"].ToString());


        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Overload resolution sends a call whose second argument is a string to the LIKE overload
    /// below; any other argument type comes here for an exact match.
    /// </summary>
    public static void Fill(string dbcolumn, object val)
    {
        lstData = new List<tblogs>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbPay WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow dr in dtData.Rows)
        {
            tbPay r = new tbPay();
            r.GUID = new Guid(dr["GUID"].ToString());
            r.number = (int)dr["number"];
            r.paydate = (DateTime)dr["paydate"];
            r.paydated = long.Parse(dr["paydated"].ToString());
            r.accountguid = new Guid(dr["accountguid"].ToString());
            r.amount = float.Parse(dr["amount"].ToString());
            r.notes = (string)dr["notes"];
            r.paytype = (types.pay)dr["paytype"];
            r.ParentGUID = new Guid(dr["ParentGUID"].ToString());
            r.userguid = new Guid(dr["userguid"].ToString());

        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    public static void Fill(string dbcolumn, string keyword)
    {
        // Single quotes are removed and spaces become wildcards, and the keyword is wrapped in %
        // below. For example, "red box" becomes "%red%box%", which also matches "red big box".
        keyword = keyword.Replace("'", "");
        keyword = keyword.Replace(" ", "%");
        lstData = new List<tblogs>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbPay WHERE {0} LIKE @keyword", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");

        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow dr in dtData.Rows)
        {
            tbPay r = new tbPay();
            r.GUID = new Guid(dr["GUID"].ToString());
            r.number = (int)dr["number"];
            r.paydate = (DateTime)dr["paydate"];
            r.paydated = long.Parse(dr["paydated"].ToString());
            r.accountguid = new Guid(dr["accountguid"].ToString());
            r.amount = float.Parse(dr["amount"].ToString());
            r.notes = (string)dr["notes"];
            r.paytype = (types.pay)dr["paytype"];
            r.ParentGUID = new Guid(dr["ParentGUID"].ToString());
            r.userguid = new Guid(dr["userguid"].ToString());


        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Returns a new default tbPay when nothing matches. When several rows match, each read
    /// overwrites the fields, so the last row read wins.
    /// </summary>
    public static tbPay FindBy(string dbcolumn, object val)
    {
        tbPay r = new tbPay();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbPay WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();

        while (DBConnectSqlite.DBReader.Read())
        {
            r.GUID = new Guid(DBConnectSqlite.DBReader["GUID"].ToString());
            r.number = (int)DBConnectSqlite.DBReader["number"];
            r.paydate = (DateTime)DBConnectSqlite.DBReader["paydate"];
            r.paydated = long.Parse(DBConnectSqlite.DBReader["paydated"].ToString());
            r.accountguid = new Guid(DBConnectSqlite.DBReader["accountguid"].ToString());
            r.amount = float.Parse(DBConnectSqlite.DBReader["amount"].ToString());
            r.notes = (string)DBConnectSqlite.DBReader["notes"];
            r.paytype = (types.pay)DBConnectSqlite.DBReader["paytype"];
            r.ParentGUID = new Guid(DBConnectSqlite.DBReader["ParentGUID"].ToString());
            r.userguid = new Guid(DBConnectSqlite.DBReader["userguid"].ToString());
        }
        // The reader is closed before returning so the shared connection can run the next command.
        DBConnectSqlite.DBReader.Close();
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return r;
    }
    /// <summary>
    /// Counts matching rows instead of fetching them; any count above zero means the value exists.
    /// </summary>
    public static bool IsExist(string dbcolumn, object val)
    {
        bool b = false;
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT count(*) FROM tbPay WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);

        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        b = count > 0 ? true : false;

        DBConnectSqlite.DBCommand.Parameters.Clear();
        return b;
    }
    /// <summary>
    /// Each value is cast straight to string, so the column must hold text; a NULL value arrives as
    /// DBNull and the cast throws.
    /// </summary>
    public static List<string> GetUniqueList(string dbcolumn)
    {
        List<string> lst = new List<string>();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM tbPay", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();

        while (DBConnectSqlite.DBReader.Read())
        {
            lst.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
        }
        DBConnectSqlite.DBReader.Close();


        return lst;
    }
    /// <summary>
    /// The row count is checked first because MAX over an empty table returns NULL, whose text is
    /// empty and would make int.Parse throw. An empty table returns 0, and stored values 1, 4 and 7
    /// return 7.
    /// </summary>
    public static int GetMaxNumber(string dbcolumn)
    {

        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM tbPay", DBConnectSqlite.DBConnection);

        var count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

        if (count >= 1)
        {
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT MAX({0}) FROM tbPay", dbcolumn), DBConnectSqlite.DBConnection);

            var val = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();



            return val;
        }
        else
            return count;
    }
    public static int GetCount(string dbcolumn, object val)
    {

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT COUNT(*) FROM tbPay WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);

        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        var res = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return res;

    }
    public static int GetCount()
    {

        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM tbPay", DBConnectSqlite.DBConnection);


        var res = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

        return res;

    }
    /// <summary>
    /// Like GetMaxNumber above, but both the count and MAX look only at rows of the given paytype.
    /// A paytype with no rows returns 0 even when other types have rows.
    /// </summary>
    public static int GetMaxNumber(string dbcolumn, types.pay paytype)
    {

        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM tbPay WHERE paytype = @paytype", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@paytype", paytype);
        var count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

        if (count >= 1)
        {
            // A new command replaces the counting one, so @paytype has to be bound again here.
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT MAX({0}) FROM tbPay WHERE paytype = @paytype", dbcolumn), DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@paytype", paytype);
            var val = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();



            return val;
        }
        else
            return count;

    }


}
