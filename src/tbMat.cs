/*
 * Maps the rows of the SQLite table tbMat to objects of this class and back. All database work
 * goes through the static command, adapter, reader and connection held by DBConnectSqlite. The
 * Fill overloads run a SELECT, load the rows into the static dtData, and rebuild the static
 * lstData with one object per row, so callers read results from those two fields after the call.
 * Insert, Update and the delete methods write one object, or the rows selected by a column, while
 * the static helpers answer lookups, counts, distinct values and a weighted average buy price
 * taken from bill tables. Every method either replaces or reuses the one shared command, so calls
 * must not overlap. The methods that only set CommandText need an earlier call to have created
 * that command on the connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

/// <summary>
/// One instance holds one tbMat row. Each property maps to a column of the same name, read back in
/// the Fill loops and in FindBy. StartQtyPrice is the only column written that has no property.
/// </summary>
public class tbMat
{
    /// <summary>
    /// Holds the typed rows from the most recent Fill. Each Fill assigns a new list, so a reference
    /// taken before the call keeps the old results and never sees the new ones.
    /// </summary>
    public static List<tbMat> lstData = new List<tbMat>();
    /// <summary>
    /// Holds the raw DataTable behind lstData, filled by the same Fill call. FindBy and the other
    /// static helpers leave both fields unchanged.
    /// </summary>
    public static DataTable dtData = new DataTable();

    /// <summary>
    /// Every property carries a DataGUI attribute with a header text, a format string, a visibility
    /// flag, a width and a control name. Nothing in this class reads these values.
    /// </summary>
    [DataGUI(GUIName = "Guid", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
    public Guid Guid { get; set; }

    [DataGUI(GUIName = "الفئة", Formatting = "", Visibility = true, Width = 100, ControlName = "CmbGroupName")]
    public String GroupName { get; set; }

    [DataGUI(GUIName = "الرمز", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtcode")]
    public String code { get; set; }

    [DataGUI(GUIName = "اسم الصنف", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtname")]
    public String name { get; set; }

    [DataGUI(GUIName = "الوحدة", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtunite")]
    public String unite { get; set; }

    [DataGUI(GUIName = "سعر الشراء", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtBuyPrice")]
    public decimal BuyPrice { get; set; }

    [DataGUI(GUIName = "سعر المبيع", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtSellPrice")]
    public decimal SellPrice { get; set; }

    [DataGUI(GUIName = "قيمة الخصم", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtDiscountVal")]
    public decimal DiscountVal { get; set; }

    [DataGUI(GUIName = "نسبة الخصم", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtDiscountPercent")]
    public decimal DiscountPercent { get; set; }

    [DataGUI(GUIName = "تفعيل العرض", Formatting = "", Visibility = true, Width = 100, ControlName = "ChkActivateOffer")]
    public Boolean ActivateOffer { get; set; }

    [DataGUI(GUIName = "من تاريخ", Formatting = "dd/MM/yyyy", Visibility = true, Width = 100, ControlName = "dtFromDate")]
    public DateTime FromDate { get; set; }

    /// <summary>
    /// Stored and loaded exactly as given. No method here derives it from FromDate, so a caller
    /// that changes FromDate must set this value too. The same holds for ToDateD and StartDateD.
    /// </summary>
    [DataGUI(GUIName = "FromDateD", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
    public Int64 FromDateD { get; set; }

    [DataGUI(GUIName = "إلى تاريخ", Formatting = "dd/MM/yyyy", Visibility = true, Width = 100, ControlName = "dtToDate")]
    public DateTime ToDate { get; set; }

    [DataGUI(GUIName = "ToDateD", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
    public Int64 ToDateD { get; set; }

    [DataGUI(GUIName = "نسبة الضريبة", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtFeePercent")]
    public decimal FeePercent { get; set; }

    [DataGUI(GUIName = "رمز الباركود", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtBarcode")]
    public String Barcode { get; set; }

    [DataGUI(GUIName = "الحد الأدنى", Formatting = "N0", Visibility = true, Width = 100, ControlName = "TxtMinQty")]
    public decimal MinQty { get; set; }

    [DataGUI(GUIName = "السعر المسموح", Formatting = "N0", Visibility = true, Width = 100, ControlName = "TxtMinPrice")]
    public decimal MinPrice { get; set; }

    [DataGUI(GUIName = "الكمية الحالية", Formatting = "N0", Visibility = true, Width = 100, ControlName = "")]
    public decimal CurrentQty { get; set; }

    [DataGUI(GUIName = "تدقيق تاريخ الصلاحية", Formatting = "", Visibility = true, Width = 100, ControlName = "ChkEndDate")]
    public Boolean EndDate { get; set; }

    [DataGUI(GUIName = "ShowInCash", Formatting = "", Visibility = false, Width = 100, ControlName = "ChkShowInCash")]
    public Boolean ShowInCash { get; set; }

    [DataGUI(GUIName = "IsStartQty", Formatting = "", Visibility = false, Width = 100, ControlName = "ChkIsStartQty")]
    public Boolean IsStartQty { get; set; }

    [DataGUI(GUIName = "StartDate", Formatting = "dd/MM/yyyy", Visibility = false, Width = 100, ControlName = "dtStartDate")]
    public DateTime StartDate { get; set; }

    [DataGUI(GUIName = "StartDateD", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
    public Int64 StartDateD { get; set; }

    [DataGUI(GUIName = "StartQty", Formatting = "N2", Visibility = false, Width = 100, ControlName = "TxtStartQty")]
    public decimal StartQty { get; set; }

    [DataGUI(GUIName = "StoreGuid", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
    public Guid StoreGuid { get; set; }
    /// <summary>
    /// Writes this object as a new row, using the shared command with only its CommandText
    /// replaced. The VALUES list has no column names, so its order must match the table's column
    /// order exactly. The AddWithValue calls below may come in any order because parameters bind by
    /// name.
    /// </summary>
    public void Insert()
    {
        DBConnectSqlite.DBCommand.CommandText =
   "INSERT INTO tbMat VALUES (@Guid, @GroupName, @code, @name, @BuyPrice, @SellPrice, @DiscountVal, @DiscountPercent, @ActivateOffer, @FromDate, @FromDateD, @ToDate, @ToDateD, @FeePercent, @Barcode, @MinQty, @MinPrice, @CurrentQty, @EndDate, @ShowInCash, @IsStartQty, @StartDate, @StartDateD, @StartQty, @StoreGuid, @StartQtyPrice, @unite)";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@GroupName", GroupName);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@code", code);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@name", name);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@unite", unite);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@BuyPrice", BuyPrice);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@SellPrice", SellPrice);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@DiscountVal", DiscountVal);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@DiscountPercent", DiscountPercent);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ActivateOffer", ActivateOffer);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@FromDate", FromDate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@FromDateD", FromDateD);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ToDate", ToDate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ToDateD", ToDateD);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@FeePercent", FeePercent);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Barcode", Barcode);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@MinQty", MinQty);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@MinPrice", MinPrice);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@CurrentQty", CurrentQty);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@EndDate", EndDate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ShowInCash", ShowInCash);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@IsStartQty", IsStartQty);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@StartDate", StartDate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@StartDateD", StartDateD);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@StartQty", StartQty);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@StoreGuid", StoreGuid);
        // StartQtyPrice is derived here as StartQty times BuyPrice; for example, 12 × 2.50 gives
        // 30.00. Among the methods shown, only Insert writes this column: Update leaves it as it
        // was, and the Fill loads never read it.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@StartQtyPrice", (StartQty * BuyPrice));
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        // Clearing after execution leaves the shared command with no parameters, so the next
        // method that reuses it by setting CommandText does not inherit these names.
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Rewrites every mapped column of the row whose Guid matches this object's Guid; the Guid
    /// itself is the key and never changes. If no row matches, ExecuteNonQuery changes nothing, and
    /// nothing here reports it.
    /// </summary>
    public void Update()
    {
        // The SET list names each column, so unlike Insert it does not depend on the table's
        // column order. StartQtyPrice is not in the list.
        DBConnectSqlite.DBCommand.CommandText =
   "UPDATE tbMat SET GroupName = @GroupName, unite = @unite, code = @code, name = @name, BuyPrice = @BuyPrice, SellPrice = @SellPrice, DiscountVal = @DiscountVal, DiscountPercent = @DiscountPercent, ActivateOffer = @ActivateOffer, FromDate = @FromDate, FromDateD = @FromDateD, ToDate = @ToDate, ToDateD = @ToDateD, FeePercent = @FeePercent, Barcode = @Barcode, MinQty = @MinQty, MinPrice = @MinPrice, CurrentQty = @CurrentQty, EndDate = @EndDate, ShowInCash = @ShowInCash, IsStartQty = @IsStartQty, StartDate = @StartDate, StartDateD = @StartDateD, StartQty = @StartQty, StoreGuid = @StoreGuid WHERE Guid = @Guid";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@GroupName", GroupName);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@code", code);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@name", name);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@unite", unite);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@BuyPrice", BuyPrice);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@SellPrice", SellPrice);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@DiscountVal", DiscountVal);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@DiscountPercent", DiscountPercent);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ActivateOffer", ActivateOffer);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@FromDate", FromDate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@FromDateD", FromDateD);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ToDate", ToDate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ToDateD", ToDateD);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@FeePercent", FeePercent);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Barcode", Barcode);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@MinQty", MinQty);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@MinPrice", MinPrice);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@CurrentQty", CurrentQty);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@EndDate", EndDate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ShowInCash", ShowInCash);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@IsStartQty", IsStartQty);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@StartDate", StartDate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@StartDateD", StartDateD);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@StartQty", StartQty);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@StoreGuid", StoreGuid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Removes the row with this object's Guid. Only the Guid property is read, so an object with
    /// just Guid set is enough.
    /// </summary>
    public void Delete()
    {
        DBConnectSqlite.DBCommand.CommandText =
    "DELETE FROM tbMat WHERE Guid = @Guid";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    public void DeleteBy(string dbcolumn, object val)
    {
        // Only the value is parameterised. dbcolumn goes into the SQL text unchanged, so it must
        // be a plain tbMat column name, or the statement fails when executed.
        DBConnectSqlite.DBCommand.CommandText =
    @String.Format("DELETE FROM tbMat  WHERE {0} = {1}", dbcolumn, "@" + dbcolumn);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue($"@{dbcolumn}", val);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Empties the whole table. No parameters are added; the Clear only resets the shared command
    /// for its next user.
    /// </summary>
    public void DeleteALL()
    {
        DBConnectSqlite.DBCommand.CommandText =
    @"DELETE FROM tbMat";
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Loads every row of the table. Both static fields are replaced before the query, so if a cast
    /// in the row loop throws, dtData already holds all rows while lstData is only partly built.
    /// </summary>
    public static void Fill()
    {
        lstData = new List<tbMat>();
        dtData = new DataTable();
        // Replaces the shared command with a new one bound to the connection. The instance methods
        // above later reuse this command by changing only its CommandText.
        DBConnectSqlite.DBCommand =
    new SQLiteCommand("SELECT * FROM tbMat", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter =
    new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        // DbDataAdapter.Fill opens the connection itself if it is closed and restores that state
        // afterwards. It adds one DataTable column per result column, named as in the database,
        // which the row["..."] lookups rely on.
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow row in dtData.Rows)
        {
            tbMat item = new tbMat();
            // Every column read must be non-null. The direct casts throw InvalidCastException on
            // DBNull, and decimal.Parse and new Guid throw when given a null value's text. Guid
            // columns must hold text in a format the Guid constructor accepts.
            item.Guid = new Guid(row["Guid"].ToString());
            item.GroupName = (String)row["GroupName"];
            item.code = (String)row["code"];
            item.name = (String)row["name"];
            item.unite = (String)row["unite"];
            // Numeric columns pass through ToString and decimal.Parse. Both use the current
            // culture, so the decimal separator follows the machine's settings.
            item.BuyPrice = decimal.Parse(row["BuyPrice"].ToString());
            item.SellPrice = decimal.Parse(row["SellPrice"].ToString());
            item.DiscountVal = decimal.Parse(row["DiscountVal"].ToString());
            item.DiscountPercent = decimal.Parse(row["DiscountPercent"].ToString());
            // Boolean, DateTime and Int64 columns are cast directly, so the provider must return
            // exactly those CLR types. A value stored with another type makes the cast throw.
            item.ActivateOffer = (Boolean)row["ActivateOffer"];
            item.FromDate = (DateTime)row["FromDate"];
            item.FromDateD = (Int64)row["FromDateD"];
            item.ToDate = (DateTime)row["ToDate"];
            item.ToDateD = (Int64)row["ToDateD"];
            item.FeePercent = decimal.Parse(row["FeePercent"].ToString());
            item.Barcode = (String)row["Barcode"];
            item.MinQty = decimal.Parse(row["MinQty"].ToString());
            item.MinPrice = decimal.Parse(row["MinPrice"].ToString());
            item.CurrentQty = decimal.Parse(row["CurrentQty"].ToString());
            item.EndDate = (Boolean)row["EndDate"];
            item.ShowInCash = (Boolean)row["ShowInCash"];
            item.IsStartQty = (Boolean)row["IsStartQty"];
            item.StartDate = (DateTime)row["StartDate"];
            item.StartDateD = (Int64)row["StartDateD"];
            item.StartQty = decimal.Parse(row["StartQty"].ToString());
            item.StoreGuid = new Guid(row["StoreGuid"].ToString());
            lstData.Add(item);
        }
    }
    /// <summary>
    /// Does the same load as Fill(), filtered to rows whose Guid equals the argument. lstData is
    /// left empty when no row matches.
    /// </summary>
    public static void Fill(Guid guid)
    {
        lstData = new List<tbMat>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand =
    new SQLiteCommand("SELECT * FROM tbMat WHERE Guid = @Guid", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", guid);
        DBConnectSqlite.DBAdapter =
    new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow row in dtData.Rows)
        {
            tbMat item = new tbMat();
            item.Guid = new Guid(row["Guid"].ToString());
            item.GroupName = (String)row["GroupName"];
            item.code = (String)row["code"];
            item.unite = (String)row["unite"];
            item.name = (String)row["name"];
            item.BuyPrice = decimal.Parse(row["BuyPrice"].ToString());
            item.SellPrice = decimal.Parse(row["SellPrice"].ToString());
            item.DiscountVal = decimal.Parse(row["DiscountVal"].ToString());
            item.DiscountPercent = decimal.Parse(row["DiscountPercent"].ToString());
            item.ActivateOffer = (Boolean)row["ActivateOffer"];
            item.FromDate = (DateTime)row["FromDate"];
            item.FromDateD = (Int64)row["FromDateD"];
            item.ToDate = (DateTime)row["ToDate"];
            item.ToDateD = (Int64)row["ToDateD"];
            item.FeePercent = decimal.Parse(row["FeePercent"].ToString());
            item.Barcode = (String)row["Barcode"];
            item.MinQty = decimal.Parse(row["MinQty"].ToString());
            item.MinPrice = decimal.Parse(row["MinPrice"].ToString());
            item.CurrentQty = decimal.Parse(row["CurrentQty"].ToString());
            item.EndDate = (Boolean)row["EndDate"];
            item.ShowInCash = (Boolean)row["ShowInCash"];
            item.IsStartQty = (Boolean)row["IsStartQty"];
            item.StartDate = (DateTime)row["StartDate"];
            item.StartDateD = (Int64)row["StartDateD"];
            item.StartQty = decimal.Parse(row["StartQty"].ToString());
            item.StoreGuid = new Guid(row["StoreGuid"].ToString());
            lstData.Add(item);
        }
        // Parameters are cleared only after the rows are read, because the adapter needs @Guid
        // bound while Fill runs.
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Filters by equality on any column. Passing a string as val makes C# pick the Fill(String,
    /// String) overload below, which does a LIKE search instead; cast the value to object to get an
    /// exact match on a text column.
    /// </summary>
    public static void Fill(String dbcolumn, object val)
    {
        lstData = new List<tbMat>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand =
    new SQLiteCommand(String.Format("SELECT * FROM tbMat WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        DBConnectSqlite.DBAdapter =
    new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow row in dtData.Rows)
        {
            tbMat item = new tbMat();
            item.Guid = new Guid(row["Guid"].ToString());
            item.GroupName = (String)row["GroupName"];
            item.code = (String)row["code"];
            item.name = (String)row["name"];
            item.unite = (String)row["unite"];
            item.BuyPrice = decimal.Parse(row["BuyPrice"].ToString());
            item.SellPrice = decimal.Parse(row["SellPrice"].ToString());
            item.DiscountVal = decimal.Parse(row["DiscountVal"].ToString());
            item.DiscountPercent = decimal.Parse(row["DiscountPercent"].ToString());
            item.ActivateOffer = (Boolean)row["ActivateOffer"];
            item.FromDate = (DateTime)row["FromDate"];
            item.FromDateD = (Int64)row["FromDateD"];
            item.ToDate = (DateTime)row["ToDate"];
            item.ToDateD = (Int64)row["ToDateD"];
            item.FeePercent = decimal.Parse(row["FeePercent"].ToString());
            item.Barcode = (String)row["Barcode"];
            item.MinQty = decimal.Parse(row["MinQty"].ToString());
            item.MinPrice = decimal.Parse(row["MinPrice"].ToString());
            item.CurrentQty = decimal.Parse(row["CurrentQty"].ToString());
            item.EndDate = (Boolean)row["EndDate"];
            item.ShowInCash = (Boolean)row["ShowInCash"];
            item.IsStartQty = (Boolean)row["IsStartQty"];
            item.StartDate = (DateTime)row["StartDate"];
            item.StartDateD = (Int64)row["StartDateD"];
            item.StartQty = decimal.Parse(row["StartQty"].ToString());
            item.StoreGuid = new Guid(row["StoreGuid"].ToString());
            lstData.Add(item);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Runs a substring search on one column. dbcolumn goes into the SQL text as in the equality
    /// overload.
    /// </summary>
    public static void Fill(String dbcolumn, String keyword)
    {
        // Quotes are removed and each space becomes a wildcard, then the whole keyword is wrapped
        // in %. The keyword "blue pen" becomes %blue%pen% and so matches "blue ball pen". SQLite's
        // LIKE ignores case only for ASCII letters.
        keyword = keyword.Replace("'", "");
        keyword = keyword.Replace(" ", "%");

        lstData = new List<tbMat>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand =
    new SQLiteCommand(String.Format("SELECT * FROM tbMat WHERE {0} LIKE @keyword", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
        DBConnectSqlite.DBAdapter =
    new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow row in dtData.Rows)
        {
            tbMat item = new tbMat();
            item.Guid = new Guid(row["Guid"].ToString());
            item.GroupName = (String)row["GroupName"];
            item.code = (String)row["code"];
            item.unite = (String)row["unite"];
            item.name = (String)row["name"];
            item.BuyPrice = decimal.Parse(row["BuyPrice"].ToString());
            item.SellPrice = decimal.Parse(row["SellPrice"].ToString());
            item.DiscountVal = decimal.Parse(row["DiscountVal"].ToString());
            item.DiscountPercent = decimal.Parse(row["DiscountPercent"].ToString());
            item.ActivateOffer = (Boolean)row["ActivateOffer"];
            item.FromDate = (DateTime)row["FromDate"];
            item.FromDateD = (Int64)row["FromDateD"];
            item.ToDate = (DateTime)row["ToDate"];
            item.ToDateD = (Int64)row["ToDateD"];
            item.FeePercent = decimal.Parse(row["FeePercent"].ToString());
            item.Barcode = (String)row["Barcode"];
            item.MinQty = decimal.Parse(row["MinQty"].ToString());
            item.MinPrice = decimal.Parse(row["MinPrice"].ToString());
            item.CurrentQty = decimal.Parse(row["CurrentQty"].ToString());
            item.EndDate = (Boolean)row["EndDate"];
            item.ShowInCash = (Boolean)row["ShowInCash"];
            item.IsStartQty = (Boolean)row["IsStartQty"];
            item.StartDate = (DateTime)row["StartDate"];
            item.StartDateD = (Int64)row["StartDateD"];
            item.StartQty = decimal.Parse(row["StartQty"].ToString());
            item.StoreGuid = new Guid(row["StoreGuid"].ToString());
            lstData.Add(item);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Matches rows by a loose name search, or by an exact code or barcode, all in one query.
    /// </summary>
    public static void Fill(String keyword)
    {
        keyword = keyword.Replace("'", "");
        keyword = keyword.Replace(" ", "%");

        lstData = new List<tbMat>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand(
            "SELECT * FROM tbMat WHERE name LIKE @name OR code = @code OR barcode = @barcode",
            DBConnectSqlite.DBConnection
        );
        // Only the name parameter gets the % wrapping; code and barcode use =, so they match only
        // a value equal to the keyword after the replacements above. With "AB 12", name is tested
        // against %AB%12%, while code and barcode must equal AB%12 literally, so a code that
        // contains a space is never found through them.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@name", "%" + keyword + "%");
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@code", keyword);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@barcode", keyword);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow row in dtData.Rows)
        {
            tbMat item = new tbMat();
            item.Guid = new Guid(row["Guid"].ToString());
            item.GroupName = (String)row["GroupName"];
            item.code = (String)row["code"];
            item.BuyPrice = decimal.Parse(row["BuyPrice"].ToString());
            item.name = (String)row["name"];
            item.unite = (String)row["unite"];
            item.BuyPrice = decimal.Parse(row["BuyPrice"].ToString());
            item.SellPrice = decimal.Parse(row["SellPrice"].ToString());
            item.DiscountVal = decimal.Parse(row["DiscountVal"].ToString());
            item.DiscountPercent = decimal.Parse(row["DiscountPercent"].ToString());
            item.ActivateOffer = (Boolean)row["ActivateOffer"];
            item.FromDate = (DateTime)row["FromDate"];
            item.FromDateD = (Int64)row["FromDateD"];
            item.ToDate = (DateTime)row["ToDate"];
            item.ToDateD = (Int64)row["ToDateD"];
            item.FeePercent = decimal.Parse(row["FeePercent"].ToString());
            item.Barcode = (String)row["Barcode"];
            item.MinQty = decimal.Parse(row["MinQty"].ToString());
            item.MinPrice = decimal.Parse(row["MinPrice"].ToString());
            item.CurrentQty = decimal.Parse(row["CurrentQty"].ToString());
            item.EndDate = (Boolean)row["EndDate"];
            item.ShowInCash = (Boolean)row["ShowInCash"];
            item.IsStartQty = (Boolean)row["IsStartQty"];
            item.StartDate = (DateTime)row["StartDate"];
            item.StartDateD = (Int64)row["StartDateD"];
            item.StartQty = decimal.Parse(row["StartQty"].ToString());
            item.StoreGuid = new Guid(row["StoreGuid"].ToString());
            lstData.Add(item);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Returns a single object and does not touch lstData or dtData. The reader loop overwrites the
    /// same item for each row, so when several rows match, the last row read wins. The Int64
    /// columns here are parsed from text rather than cast, unlike in the Fill loops.
    /// </summary>
    public static tbMat FindBy(String dbcolumn, object val)
    {
        tbMat item = new tbMat();
        DBConnectSqlite.DBCommand =
new SQLiteCommand(String.Format("SELECT * FROM tbMat WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue($"@{dbcolumn}", val);
        // The reader is kept in the shared DBReader field, which the other methods overwrite, so
        // it must be closed before the next query on the connection starts.
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            item.Guid = new Guid(DBConnectSqlite.DBReader["Guid"].ToString());
            item.GroupName = (String)DBConnectSqlite.DBReader["GroupName"];
            item.code = (String)DBConnectSqlite.DBReader["code"];
            item.name = (String)DBConnectSqlite.DBReader["name"];
            item.unite = (String)DBConnectSqlite.DBReader["unite"];
            item.BuyPrice = decimal.Parse(DBConnectSqlite.DBReader["BuyPrice"].ToString());
            item.SellPrice = decimal.Parse(DBConnectSqlite.DBReader["SellPrice"].ToString());
            item.DiscountVal = decimal.Parse(DBConnectSqlite.DBReader["DiscountVal"].ToString());
            item.DiscountPercent = decimal.Parse(DBConnectSqlite.DBReader["DiscountPercent"].ToString());
            item.ActivateOffer = (Boolean)DBConnectSqlite.DBReader["ActivateOffer"];
            item.FromDate = (DateTime)DBConnectSqlite.DBReader["FromDate"];
            item.FromDateD = Int64.Parse(DBConnectSqlite.DBReader["FromDateD"].ToString());
            item.ToDate = (DateTime)DBConnectSqlite.DBReader["ToDate"];
            item.ToDateD = Int64.Parse(DBConnectSqlite.DBReader["ToDateD"].ToString());
            item.FeePercent = decimal.Parse(DBConnectSqlite.DBReader["FeePercent"].ToString());
            item.Barcode = (String)DBConnectSqlite.DBReader["Barcode"];
            item.MinQty = decimal.Parse(DBConnectSqlite.DBReader["MinQty"].ToString());
            item.MinPrice = decimal.Parse(DBConnectSqlite.DBReader["MinPrice"].ToString());
            item.CurrentQty = decimal.Parse(DBConnectSqlite.DBReader["CurrentQty"].ToString());
            item.EndDate = (Boolean)DBConnectSqlite.DBReader["EndDate"];
            item.ShowInCash = (Boolean)DBConnectSqlite.DBReader["ShowInCash"];
            item.IsStartQty = (Boolean)DBConnectSqlite.DBReader["IsStartQty"];
            item.StartDate = (DateTime)DBConnectSqlite.DBReader["StartDate"];
            item.StartDateD = Int64.Parse(DBConnectSqlite.DBReader["StartDateD"].ToString());
            item.StartQty = decimal.Parse(DBConnectSqlite.DBReader["StartQty"].ToString());
            item.StoreGuid = new Guid(DBConnectSqlite.DBReader["StoreGuid"].ToString());
        }
        DBConnectSqlite.DBReader.Close();
        DBConnectSqlite.DBCommand.Parameters.Clear();
        // A new object is returned even when nothing matched; it then holds only default property
        // values. A null check therefore cannot detect absence, but IsExist answers that question.
        return item;
    }
    //الوسطي المرجح الشراء
    public static float GetAvePriceBuy(Guid guid)
    {
        // Keys are the Guids of bill headers with billtype 0. The dictionary drops duplicate
        // Guids, and its values are set to 0 and never read.
        Dictionary<Guid, Decimal> dictionary = new Dictionary<Guid, Decimal>();

        Guid value;
        // Float accumulators keep about seven significant digits, so very large quantity or price
        // sums are rounded.
        float total_qty = 0;
        float total_qty_price = 0;

        // All header Guids are read into memory and this reader is closed before the per-bill
        // queries start. Every query here shares the single DBReader field, so two readers cannot
        // be open at once.
        DBConnectSqlite.DBCommand =
new SQLiteCommand(@String.Format("SELECT guid FROM tbBillHeader WHERE billtype= 0"), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            value = new Guid(DBConnectSqlite.DBReader["guid"].ToString());
            dictionary[value] = 0;
        }
        DBConnectSqlite.DBReader.Close();

        DBConnectSqlite.DBCommand.Parameters.Clear();


        foreach (var item in dictionary)
        {
            // One query per purchase bill, so time grows with the number of purchase bills, not
            // with the lines for this item. Saved lines are in tbBillBodyNew (tbBillBody only
            // stages them while a bill is written).
            DBConnectSqlite.DBCommand =
    new SQLiteCommand(@String.Format("SELECT qty,price FROM tbBillBodyNew WHERE matguid= @matguid and parentguid= @parentguid"), DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@matguid", guid);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@parentguid", item.Key);

            DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
            while (DBConnectSqlite.DBReader.Read())
            {
                // qty and price are parsed from their text with float.Parse under the current
                // culture. A null value in either column throws.
                float qty = float.Parse(DBConnectSqlite.DBReader["qty"].ToString());

                total_qty += qty;

                float price = float.Parse(DBConnectSqlite.DBReader["price"].ToString());
                total_qty_price += (qty * price);
            }
            DBConnectSqlite.DBReader.Close();
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
        // The result is sum(qty × price) / sum(qty). Bill rows of 10 at 5 and 30 at 7 give (50 +
        // 210) / 40 = 6.5. When no rows match, both totals stay 0, and 0f / 0f yields NaN rather
        // than an exception.
        total_qty_price /= total_qty;
        return total_qty_price;
    }

    /// <summary>
    /// Sets only BuyPrice on the row with the given Guid. The price arrives as a string and is
    /// bound as a string parameter, so SQLite's column affinity decides how the value is stored.
    /// </summary>
    public static void UpdateBuyPriceByGUID(Guid guid, String price)
    {
        DBConnectSqlite.DBCommand =
new SQLiteCommand("UPDATE tbMat SET BuyPrice = @BuyPrice WHERE Guid = @Guid", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", guid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@BuyPrice", price);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBReader.Close();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    // Check if Data Exist
    public static bool IsExist(String dbcolumn, object val)
    {
        // Counts the matches instead of fetching rows and reports count > 0. The parameter is
        // named after the column, as in DeleteBy.
        bool isExist = false;
        DBConnectSqlite.DBCommand =
    new SQLiteCommand(@String.Format("SELECT count(*) FROM tbMat WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue($"@{dbcolumn}", val);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

        isExist = count > 0 ? true : false;
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return isExist;
    }

    /// <summary>
    /// Returns each distinct value of one column, in the order SQLite yields them, without touching
    /// lstData. The reader is indexed by dbcolumn, and the cast to String throws on a null or
    /// non-text value, so the column must hold text in every row.
    /// </summary>
    public static List<String> GetUniqueList(String dbcolumn)
    {
        List<String> lstItem = new List<string>();

        DBConnectSqlite.DBCommand =
    new SQLiteCommand(String.Format("SELECT DISTINCT {0} FROM tbMat", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            lstItem.Add((String)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
        }
        DBConnectSqlite.DBReader.Close();
        return lstItem;
    }

    /// <summary>
    /// Returns the largest value in dbcolumn, or 0 when the table has no rows; with codes 3, 7 and
    /// 12 it returns 12. The row count is checked first because MAX over an empty table gives NULL,
    /// which int.Parse cannot read. The maximum itself must be text that int.Parse accepts.
    /// </summary>
    public static int GetMaxNumber(String dbcolumn)
    {
        DBConnectSqlite.DBCommand =
    new SQLiteCommand(String.Format("SELECT COUNT(*) FROM tbMat"), DBConnectSqlite.DBConnection);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

        if (count >= 1)
        {
            DBConnectSqlite.DBCommand =
        new SQLiteCommand(String.Format("SELECT MAX({0}) FROM tbMat", dbcolumn), DBConnectSqlite.DBConnection);
            int MaxNumber = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return MaxNumber;
        }
        else
            return count;

    }
    public static int GetCount(String dbcolumn, object val)
    {
        DBConnectSqlite.DBCommand =
    new SQLiteCommand(@String.Format("SELECT COUNT(*) FROM tbMat WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

        DBConnectSqlite.DBCommand.Parameters.Clear();
        return count;

    }

    /// <summary>
    /// Returns the total number of rows. Any failure, such as a missing table or a closed
    /// connection, is caught and reported as 0, so a result of 0 does not prove the table is empty.
    /// </summary>
    public static int GetCount()
    {
        DBConnectSqlite.DBCommand =
    new SQLiteCommand(@String.Format("SELECT COUNT(*) FROM tbMat"), DBConnectSqlite.DBConnection);
        int count = 0;
        try
        {
            count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        }
        catch (Exception ex)
        {
            count = 0;
        }

        return count;
    }

    /// <summary>
    /// Works like GetUniqueList, but only over rows with ShowInCash set to true. The same text-only
    /// rule applies to the values read.
    /// </summary>
    public static List<String> GetUniqueListGroup(String dbcolumn)
    {
        List<String> lstItem = new List<string>();

        DBConnectSqlite.DBCommand =
    new SQLiteCommand(String.Format("SELECT DISTINCT {0} FROM tbMat WHERE ShowInCash = ?", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ShowInCash", true);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            lstItem.Add((String)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
        }
        DBConnectSqlite.DBReader.Close();
        return lstItem;
    }

    /// <summary>
    /// Runs the same count test as IsExist but only replaces CommandText on the existing shared
    /// command instead of creating a new one. That command must already be attached to the
    /// connection by an earlier call.
    /// </summary>
    public static bool IsExistMoTrans(String dbcolumn, object val)
    {
        bool isExist = false;
        DBConnectSqlite.DBCommand.CommandText =
           @String.Format("SELECT count(*) FROM tbMat WHERE {0} = @{1}", dbcolumn, dbcolumn);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue($"@{dbcolumn}", val);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

        isExist = count > 0 ? true : false;
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return isExist;

    }
}
