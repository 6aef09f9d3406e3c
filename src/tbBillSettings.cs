/*
 * Maps rows of the SQLite table tbBillSettings to instances of this class and back, using the
 * command, adapter, reader and connection held in static members of DBConnectSqlite. Instance
 * methods write the current object's properties with parameterised INSERT, UPDATE and DELETE
 * statements. The static Fill overloads load matching rows into the shared dtData table and
 * lstData list, while the Find, count and get methods return single results. Every method works
 * through the one shared DBCommand, so calls must not overlap, and each method that adds
 * parameters clears them afterwards so the next call starts with an empty collection.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data;
using System.Windows.Forms;

public class tbBillSettings
{
    /// <summary>
    /// Hold the result of the latest Fill or Fill2 call; each call replaces both with new objects,
    /// so a reference taken earlier keeps seeing the rows of that earlier load.
    /// </summary>
    public static List<tbBillSettings> lstData;
    public static DataTable dtData;

    public tbBillSettings()
    {
       
    }
    /// <summary>
    /// Key that Update, Delete and Fill(Guid) match in their WHERE clauses; the DataGUI attributes
    /// attach a display name, format, width and control name to each property.
    /// </summary>
    [DataGUI(GUIName = "Guid", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public Guid Guid
    { get; set; }
    /// <summary>
    /// N2 is the standard .NET numeric format with two decimal places, so an Extra of 5 is shown as
    /// 5.00.
    /// </summary>
    [DataGUI(GUIName = "Extra", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtExtra")]
    public decimal Extra
    { get; set; }
    [DataGUI(GUIName = "Discount", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtDiscount")]
    public decimal Discount
    { get; set; }
    [DataGUI(GUIName = "CalcFix", Formatting = "", Visibility = true, Width = 100, ControlName = "ChkCalcFix")]
    public bool CalcFix
    { get; set; }
    [DataGUI(GUIName = "sellwithtax", Formatting = "", Visibility = true, Width = 100, ControlName = "sellwithtax")]
    public bool sellwithtax
    { get; set; }
    [DataGUI(GUIName = "barcode", Formatting = "", Visibility = true, Width = 100, ControlName = "barcode")]
    public bool barcode
    { get; set; }
    [DataGUI(GUIName = "print", Formatting = "", Visibility = true, Width = 100, ControlName = "print")]
    public bool print
    { get; set; }
    /// <summary>
    /// The only integer setting; the loaders read it with an int cast, unlike the bool flags around
    /// it.
    /// </summary>
    [DataGUI(GUIName = "share_zatca", Formatting = "", Visibility = true, Width = 100, ControlName = "share_zatca")]
    public int share_zatca
    { get; set; }
    [DataGUI(GUIName = "bill", Formatting = "", Visibility = true, Width = 100, ControlName = "bill")]
    public bool bill
    { get; set; }
    [DataGUI(GUIName = "pos", Formatting = "", Visibility = true, Width = 100, ControlName = "pos")]
    public bool pos
    { get; set; }
    /// <summary>
    /// Writes this object as a new row through the command currently held in
    /// DBConnectSqlite.DBCommand, changing only its text and parameters.
    /// </summary>
    public void Insert()
    {
        // VALUES gives no column names, so the ten placeholders must follow the table's column
        // order; parameters bind by name, so the order of the AddWithValue calls below does not
        // matter.
        DBConnectSqlite.DBCommand.CommandText = "INSERT INTO tbBillSettings VALUES (@Guid, @Extra, @Discount, @CalcFix,@sellwithtax,@barcode,@print,@bill,@pos,@share_zatca)";

        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Extra", Extra);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Discount", Discount);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@CalcFix", CalcFix);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@sellwithtax", sellwithtax);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@barcode", barcode);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@print", print);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@share_zatca", share_zatca);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@bill", bill);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@pos", pos);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        // Leaves the shared command without parameters so the next statement does not inherit
        // these ten.
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    public void Update()
    {
        // Overwrites every column except Guid from this object; if no row has this Guid, nothing
        // changes and no error is raised.
        DBConnectSqlite.DBCommand.CommandText = "UPDATE tbBillSettings SET sellwithtax=@sellwithtax,Extra = @Extra, Discount = @Discount, CalcFix = @CalcFix,barcode=@barcode,print=@print,bill=@bill,pos=@pos,share_zatca=@share_zatca WHERE Guid = @Guid";

        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Extra", Extra);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Discount", Discount);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@CalcFix", CalcFix);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@sellwithtax", sellwithtax);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@barcode", barcode);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@print", print);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@share_zatca", share_zatca);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@bill", bill);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@pos", pos);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    public void Delete()
    {
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM tbBillSettings WHERE Guid = @Guid";

        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Deletes every row whose column equals val, ignoring this object's properties.
    /// </summary>
    public void DeleteBy(string dbcolumn, object val)
    {
        // dbcolumn goes into the SQL text and also names the parameter, so it must be a plain
        // column name of this table; for example dbcolumn "pos" gives WHERE pos = @pos.
        DBConnectSqlite.DBCommand.CommandText = string.Format("DELETE FROM tbBillSettings  WHERE {0} = {1}", dbcolumn, "@" + dbcolumn);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    public void DeleteALL()
    {
        // Removes every row; Clear runs even though this statement adds no parameters.
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM tbBillSettings";
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Loads the whole table like Fill() and returns the instance after the loop, which holds the
    /// values of the last row read; with no rows it returns an instance with default property
    /// values.
    /// </summary>
    public static tbBillSettings Fill2()
    {
        // تهيئة كائن tbBillSettings
        tbBillSettings data = new tbBillSettings();

        // تهيئة قائمة البيانات
        lstData = new List<tbBillSettings>();
        dtData = new DataTable();

        // إعداد الأمر
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM tbBillSettings", DBConnectSqlite.DBConnection);

        // إعداد المحول
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);

        // ملء الجدول
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow dataRow in dtData.Rows)
        {
            // Guid and decimals are parsed from text, decimal.Parse using the current culture; the
            // bool and int casts unbox, so each column must hold exactly that type, and a DBNull
            // or long value throws InvalidCastException.
            data.Guid = new Guid(dataRow["Guid"].ToString());
            data.Extra = decimal.Parse(dataRow["Extra"].ToString());
            data.Discount = decimal.Parse(dataRow["Discount"].ToString());
            data.CalcFix = (bool)dataRow["CalcFix"];
            data.sellwithtax = (bool)dataRow["sellwithtax"];
            data.barcode = (bool)dataRow["barcode"];
            data.print = (bool)dataRow["print"];
            data.share_zatca = (int)dataRow["share_zatca"];
            data.bill = (bool)dataRow["bill"];
            data.pos = (bool)dataRow["pos"];


            // إضافة البيانات إلى القائمة
            lstData.Add(data);
        }

        return data;
    }



    /// <summary>
    /// Replaces lstData and dtData with every row of the table, one new instance per row; an empty
    /// table leaves both empty.
    /// </summary>
    public static void Fill()
    {
        lstData = new List<tbBillSettings>();
        dtData = new DataTable();
        // Replaces the shared command and adapter with new objects; later Insert, Update or Delete
        // calls reuse this command, changing only its text.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM tbBillSettings", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        // The adapter fills dtData from the query; the loop then copies each DataRow into a new
        // object, keeping lstData in the same order as dtData.Rows.
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow dataRow in dtData.Rows)
        {
            tbBillSettings data = new tbBillSettings();
            data.Guid = new Guid(dataRow["Guid"].ToString());
            data.Extra = decimal.Parse(dataRow["Extra"].ToString());
            data.Discount = decimal.Parse(dataRow["Discount"].ToString());
            data.CalcFix = (bool)dataRow["CalcFix"];
            data.sellwithtax = (bool)dataRow["sellwithtax"];
            data.barcode = (bool)dataRow["barcode"];
            data.print = (bool)dataRow["print"];
            data.share_zatca = (int)dataRow["share_zatca"];
            data.bill = (bool)dataRow["bill"];
            data.pos = (bool)dataRow["pos"];
            lstData.Add(data);
        }
    }
    /// <summary>
    /// Loads only the rows whose Guid equals guid, so lstData holds zero or one entry when Guid
    /// values are unique.
    /// </summary>
    public static void Fill(Guid guid)
    {
        lstData = new List<tbBillSettings>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM tbBillSettings WHERE Guid = @Guid", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", guid);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow dataRow in dtData.Rows)
        {
            tbBillSettings data = new tbBillSettings();
            data.Guid = new Guid(dataRow["Guid"].ToString());
            data.Extra = decimal.Parse(dataRow["Extra"].ToString());
            data.Discount = decimal.Parse(dataRow["Discount"].ToString());
            data.CalcFix = (bool)dataRow["CalcFix"];
            data.sellwithtax = (bool)dataRow["sellwithtax"];
            data.barcode = (bool)dataRow["barcode"];
            data.print = (bool)dataRow["print"];
            data.share_zatca = (int)dataRow["share_zatca"];
            data.bill = (bool)dataRow["bill"];
            data.pos = (bool)dataRow["pos"];
            lstData.Add(data);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    public static void Fill(string dbcolumn, object val)
    {
        lstData = new List<tbBillSettings>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbBillSettings WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow dataRow in dtData.Rows)
        {
            tbBillSettings data = new tbBillSettings();
            data.Guid = new Guid(dataRow["Guid"].ToString());
            data.Extra = decimal.Parse(dataRow["Extra"].ToString());
            data.Discount = decimal.Parse(dataRow["Discount"].ToString());
            data.CalcFix = (bool)dataRow["CalcFix"];
            data.sellwithtax = (bool)dataRow["sellwithtax"];
            data.barcode = (bool)dataRow["barcode"];
            data.print = (bool)dataRow["print"];
            data.share_zatca = (int)dataRow["share_zatca"];
            data.bill = (bool)dataRow["bill"];
            data.pos = (bool)dataRow["pos"];
            lstData.Add(data);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Substring search; since string is more specific than object, Fill(column, "text") resolves
    /// here and does a LIKE search rather than the equality match of Fill(string, object).
    /// </summary>
    public static void Fill(string dbcolumn, string keyword)
    {
        // Apostrophes are removed and spaces become wildcards, then the pattern is wrapped in %;
        // for example "red tea" becomes "%red%tea%", matching any value containing red followed
        // later by tea.
        keyword = keyword.Replace("'", "");
        keyword = keyword.Replace(" ", "%");
        lstData = new List<tbBillSettings>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbBillSettings WHERE {0} LIKE @keyword", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow dataRow in dtData.Rows)
        {
            tbBillSettings data = new tbBillSettings();
            data.Guid = new Guid(dataRow["Guid"].ToString());
            data.Extra = decimal.Parse(dataRow["Extra"].ToString());
            data.Discount = decimal.Parse(dataRow["Discount"].ToString());
            data.CalcFix = (bool)dataRow["CalcFix"];
            data.sellwithtax = (bool)dataRow["sellwithtax"];
            data.barcode = (bool)dataRow["barcode"];
            data.print = (bool)dataRow["print"];
            data.share_zatca = (int)dataRow["share_zatca"];
            data.bill = (bool)dataRow["bill"];
            data.pos = (bool)dataRow["pos"];
            lstData.Add(data);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Returns one object built from the matching rows; each row overwrites the same instance, so
    /// with several matches the last row read wins, and with none the defaults are returned.
    /// </summary>
    public static tbBillSettings FindBy(string dbcolumn, object val)
    {
        tbBillSettings data = new tbBillSettings();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbBillSettings WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        // The reader holds the shared command and connection until it is closed after the loop.
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            data.Guid = new Guid(DBConnectSqlite.DBReader["Guid"].ToString());
            data.Extra = decimal.Parse(DBConnectSqlite.DBReader["Extra"].ToString());
            data.Discount = decimal.Parse(DBConnectSqlite.DBReader["Discount"].ToString());
            data.CalcFix = (bool)DBConnectSqlite.DBReader["CalcFix"];
            data.sellwithtax = (bool)DBConnectSqlite.DBReader["sellwithtax"];
            data.barcode = (bool)DBConnectSqlite.DBReader["barcode"];
            data.print = (bool)DBConnectSqlite.DBReader["print"];
            data.share_zatca = (int)DBConnectSqlite.DBReader["share_zatca"];
            data.bill = (bool)DBConnectSqlite.DBReader["bill"];
            data.pos = (bool)DBConnectSqlite.DBReader["pos"];
        }
        DBConnectSqlite.DBReader.Close();
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return data;
    }
    /// <summary>
    /// Counts matching rows and reports true when there is at least one; dbcolumn must be a column
    /// name, as it also names the parameter.
    /// </summary>
    public static bool IsExist(string dbcolumn, object val)
    {
        bool state = false;
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT count(*) FROM tbBillSettings WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        state = count > 0 ? true : false;
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return state;
    }
    /// <summary>
    /// Returns each distinct value of one column as text; the (string) cast throws
    /// InvalidCastException for any non-text value, including DBNull.
    /// </summary>
    public static List<string> GetUniqueList(string dbcolumn)
    {
        List<string> lstUnique = new List<string>();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM tbBillSettings", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            lstUnique.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
        }
        DBConnectSqlite.DBReader.Close();
        return lstUnique;
    }
    /// <summary>
    /// Returns 0 for an empty table without running the MAX query; otherwise MAX(dbcolumn) is
    /// parsed as int, so for three rows with values 4, 17 and 9 the result is 17.
    /// </summary>
    public static int GetMaxNumber(string dbcolumn)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM tbBillSettings", DBConnectSqlite.DBConnection);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        if (count >= 1)
        {
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT MAX({0}) FROM tbBillSettings", dbcolumn), DBConnectSqlite.DBConnection);
            int max = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return max;
        }
        else
            return count;
    }
    public static int GetCount(string dbcolumn, object val)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT COUNT(*) FROM tbBillSettings WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return count;
    }
    /// <summary>
    /// Number of rows in the whole table, with no filter.
    /// </summary>
    public static int GetCount()
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM tbBillSettings", DBConnectSqlite.DBConnection);
        int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        return count;
    }
    /// <summary>
    /// ExecuteScalar returns the first column of the first row, so this and the get methods below
    /// read one row only and treat the table as a single settings record.
    /// </summary>
    public static bool getwithtax()
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT sellwithtax FROM tbBillSettings", DBConnectSqlite.DBConnection);
        // bool.Parse accepts only the text True or False in any case, so the stored value's
        // ToString must give one of these; on an empty table ExecuteScalar returns null and
        // ToString throws NullReferenceException.
        bool state = bool.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        return state;
    }

    /// <summary>
    /// Reads the barcode column, with the same single-row and parsing rules as getwithtax.
    /// </summary>
    public static bool getwithtax1()
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT barcode FROM tbBillSettings", DBConnectSqlite.DBConnection);
        bool state = bool.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        return state;
    }
    /// <summary>
    /// Reads the print column, with the same single-row and parsing rules as getwithtax.
    /// </summary>
    public static bool getprint()
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT print FROM tbBillSettings", DBConnectSqlite.DBConnection);
        bool state = bool.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        return state;
    }
    /// <summary>
    /// Reads the bill column, with the same single-row and parsing rules as getwithtax.
    /// </summary>
    public static bool getbill()
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT bill FROM tbBillSettings", DBConnectSqlite.DBConnection);
        bool state = bool.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        return state;
    }
    /// <summary>
    /// Reads the pos column, with the same single-row and parsing rules as getwithtax.
    /// </summary>
    public static bool getpos()
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT pos FROM tbBillSettings", DBConnectSqlite.DBConnection);
        bool state = bool.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        return state;
    }

}
