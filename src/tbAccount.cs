/*
 * Maps rows of the SQLite table tbAccount to tbAccount objects and back, all through the command,
 * adapter and reader fields held in DBConnectSqlite. Instance methods write the current object's
 * values with Insert, Update and the delete methods. Static methods either load query results into
 * the shared lstData list and dtData table, or return one row, a count, a maximum or a list of
 * distinct values. Each query puts a new command into DBConnectSqlite.DBCommand, and the write
 * methods reuse whichever command is already there. For that reason each method that adds
 * parameters clears them after running, so the next statement does not inherit them.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using ComponentFactory.Krypton.Toolkit;

/// <summary>
/// Each instance stands for one table row, and its twenty properties follow the same order as the
/// VALUES list in Insert.
/// </summary>
public class tbAccount
{
    /// <summary>
    /// This is the row key: Update, Delete and Fill(Guid) all match rows on this value, and every
    /// loader rebuilds it by parsing the stored column's text.
    /// </summary>
    [DataGUI(GUIName = "Guid", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
    public Guid Guid { get; set; }

    /// <summary>
    /// The loaders read this with a direct int cast, so a NULL stored here makes loading throw. The
    /// keyword overload of Fill also compares this column with the cleaned search text.
    /// </summary>
    [DataGUI(GUIName = "الرمز", Formatting = "N0", Visibility = true, Width = 100, ControlName = "TxtCode")]
    public int Code { get; set; }

    [DataGUI(GUIName = "الاسم", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtName")]
    public string Name { get; set; }

    [DataGUI(GUIName = "الإيميل", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtEmail")]
    public string Email { get; set; }

    [DataGUI(GUIName = "الجوال", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtMobile")]
    public string Mobile { get; set; }

    [DataGUI(GUIName = "نوع الحساب", Formatting = "", Visibility = true, Width = 100, ControlName = "CmbAccType")]
    public string AccType { get; set; }

    [DataGUI(GUIName = "StartCash", Formatting = "", Visibility = true, Width = 100, ControlName = "ChkStartCash")]
    public bool StartCash { get; set; }

    [DataGUI(GUIName = "CashDate", Formatting = "dd/MM/yyyy", Visibility = true, Width = 100, ControlName = "dtCashDate")]
    public DateTime CashDate { get; set; }

    /// <summary>
    /// This is saved and loaded as its own column, and nothing in this class derives it from
    /// CashDate, so callers set both.
    /// </summary>
    [DataGUI(GUIName = "CashDateD", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public long CashDateD { get; set; }

    /// <summary>
    /// The loaders parse this from the stored value's text, so a stored 12.5 becomes "12.5" and
    /// then 12.5m. A NULL gives text that decimal.Parse rejects, and the load throws.
    /// </summary>
    [DataGUI(GUIName = "مقبوضات", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtAmountIn")]
    public decimal AmountIn { get; set; }

    [DataGUI(GUIName = "مدفوعات", Formatting = "N2", Visibility = true, Width = 100, ControlName = "TxtAmountOut")]
    public decimal AmountOut { get; set; }

    /// <summary>
    /// Fill reads this with ToString, which turns NULL into text instead of failing, but FindBy
    /// casts it to string, which throws on NULL.
    /// </summary>
    [DataGUI(GUIName = "العنوان", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtAddress")]
    public string Address { get; set; }

    [DataGUI(GUIName = "ملاحظات", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtNote")]
    public string Note { get; set; }

    [DataGUI(GUIName = "الرقم الضريبي", Formatting = "", Visibility = true, Width = 100, ControlName = "TaxNumber")]
    public string TaxNumber { get; set; }

    [DataGUI(GUIName = "سجل تجاري", Formatting = "", Visibility = true, Width = 100, ControlName = "cr")]
    public string cr { get; set; }

    [DataGUI(GUIName = "الشارع", Formatting = "", Visibility = true, Width = 100, ControlName = "street")]
    public string street { get; set; }

    [DataGUI(GUIName = "الشارع الاضافي", Formatting = "", Visibility = true, Width = 100, ControlName = "extra_street")]
    public string extra_street { get; set; }

    [DataGUI(GUIName = "رقم المبنى", Formatting = "", Visibility = true, Width = 100, ControlName = "building")]
    public string building { get; set; }

    [DataGUI(GUIName = "الرمز البريدي", Formatting = "", Visibility = true, Width = 100, ControlName = "postal_code")]
    public string postal_code { get; set; }

    [DataGUI(GUIName = "المدينة", Formatting = "", Visibility = true, Width = 100, ControlName = "city")]
    public string city { get; set; }



    /// <summary>
    /// Each Fill overload replaces this with a new list built from the same rows that fill dtData,
    /// so both hold only the result of the most recent Fill.
    /// </summary>
    public static List<tbAccount> lstData;
    /// <summary>
    /// This holds the raw rows the adapter loaded, with the table's own column names, beside the
    /// typed objects in lstData.
    /// </summary>
    public static DataTable dtData;

    /// <summary>
    /// The VALUES list has no column list, so the table's column order must match these twenty
    /// parameters exactly. The method reuses the current shared command and relies on it having no
    /// parameters left over from an earlier call.
    /// </summary>
    public void Insert()
    {
        DBConnectSqlite.DBCommand.CommandText = "INSERT INTO tbAccount VALUES (@Guid, @Code, @Name, @Email, @Mobile, @AccType, @StartCash, @CashDate, @CashDateD, @AmountIn, @AmountOut,@Address, @Note,@TaxNumber,@cr,@street,@extra_street,@building,@postal_code,@city)";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Code", Code);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Name", Name);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Email", Email);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Mobile", Mobile);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@AccType", AccType);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@StartCash", StartCash);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@CashDate", CashDate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@CashDateD", CashDateD);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@AmountIn", AmountIn);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@AmountOut", AmountOut);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Address", Address);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Note", Note);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@TaxNumber", TaxNumber);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@cr", cr);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@street", street);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@extra_street", extra_street);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@building", building);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@postal_code", postal_code);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@city", city);

        // If this statement throws, the Clear below is skipped and the parameters stay on the
        // shared command for whatever statement runs next.
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        // The command object is shared with every other method, so parameters left here would be
        // sent along with the next statement.
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// The row is matched by Guid, and every other column is overwritten, including ones the caller
    /// left null. A Guid that matches no row updates nothing and raises no error, because the
    /// affected-row count is ignored. The parameters are named, so the order of the AddWithValue
    /// calls need not follow the SQL text.
    /// </summary>
    public void Update()
    {
        DBConnectSqlite.DBCommand.CommandText = "UPDATE tbAccount SET Code = @Code, Name = @Name, Email = @Email, Mobile = @Mobile, AccType = @AccType, StartCash = @StartCash, CashDate = @CashDate, CashDateD = @CashDateD, AmountIn = @AmountIn, AmountOut = @AmountOut, Note = @Note, Address = @Address,TaxNumber= @TaxNumber ,cr= @cr,street= @street,extra_street=@extra_street,building=@building,postal_code=@postal_code,city=@city WHERE Guid = @Guid";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Code", Code);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Name", Name);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Email", Email);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Mobile", Mobile);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@AccType", AccType);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@StartCash", StartCash);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@CashDate", CashDate);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@CashDateD", CashDateD);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@AmountIn", AmountIn);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@AmountOut", AmountOut);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Address", Address);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Note", Note);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@TaxNumber", TaxNumber);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@cr", cr);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@street", street);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@extra_street", extra_street);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@building", building);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@postal_code", postal_code);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@city", city);

        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Only the row whose Guid equals this object's Guid is removed; the object's other properties
    /// play no part.
    /// </summary>
    public void Delete()
    {
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM tbAccount WHERE Guid = @Guid";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    public void DeleteBy(string dbcolumn, object val)
    {
        // The column name goes into the SQL text itself, so it must be a real column name; only
        // val travels as a parameter.
        DBConnectSqlite.DBCommand.CommandText = string.Format("DELETE FROM tbAccount  WHERE {0} = {1}", dbcolumn, "@" + dbcolumn);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// This empties the whole table. The Clear call only drops parameters that an earlier caller
    /// may have left on the command.
    /// </summary>
    public void DeleteALL()
    {
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM tbAccount";
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// This loads every row into dtData and lstData. DataAdapter.Fill opens a closed connection
    /// itself and closes it again, which the reader-based methods below do not do.
    /// </summary>
    public static void Fill()
    {
        lstData = new List<tbAccount>();
        dtData = new DataTable();

        // Replacing the shared command here means that later Insert, Update and Delete calls run
        // on this new command object.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM tbAccount", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow dr in dtData.Rows)
        {
            // The columns read with a direct cast (Code, Name, Email, Mobile, AccType, StartCash,
            // CashDate, CashDateD, Note) throw on NULL, while the ToString columns accept it. One
            // bad row stops the loop, leaving lstData with only the rows before it.
            tbAccount a = new tbAccount
            {
                Guid = new Guid(dr["Guid"].ToString()),
                Code = (int)dr["Code"],
                Name = (string)dr["Name"],
                Email = (string)dr["Email"],
                Mobile = (string)dr["Mobile"],
                AccType = (string)dr["AccType"],
                StartCash = (bool)dr["StartCash"],
                CashDate = (DateTime)dr["CashDate"],
                CashDateD = (long)dr["CashDateD"],
                AmountIn = decimal.Parse(dr["AmountIn"].ToString()),
                AmountOut = decimal.Parse(dr["AmountOut"].ToString()),
                Address = dr["Address"].ToString(),
                Note = (string)dr["Note"],
                TaxNumber = dr["TaxNumber"].ToString(),
                cr = dr["cr"].ToString(),
                street = dr["street"].ToString(),
                extra_street = dr["extra_street"].ToString(),
                building = dr["building"].ToString(),
                postal_code = dr["postal_code"].ToString(),
                city = dr["city"].ToString()
            };
            lstData.Add(a);
        }
    }
    /// <summary>
    /// This uses the same mapping as Fill() but keeps only rows with the given Guid, so lstData
    /// ends up empty when no row has that key.
    /// </summary>
    public static void Fill(Guid guid)
    {
        lstData = new List<tbAccount>();
        dtData = new DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM tbAccount WHERE Guid = @Guid", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", guid);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow dr in dtData.Rows)
        {
            tbAccount a = new tbAccount
            {
                Guid = new Guid(dr["Guid"].ToString()),
                Code = (int)dr["Code"],
                Name = (string)dr["Name"],
                Email = (string)dr["Email"],
                Mobile = (string)dr["Mobile"],
                AccType = (string)dr["AccType"],
                StartCash = (bool)dr["StartCash"],
                CashDate = (DateTime)dr["CashDate"],
                CashDateD = (long)dr["CashDateD"],
                AmountIn = decimal.Parse(dr["AmountIn"].ToString()),
                AmountOut = decimal.Parse(dr["AmountOut"].ToString()),
                Address = dr["Address"].ToString(),
                Note = (string)dr["Note"],
                TaxNumber = dr["TaxNumber"].ToString(),
                cr = dr["cr"].ToString(),
                street = dr["street"].ToString(),
                extra_street = dr["extra_street"].ToString(),
                building = dr["building"].ToString(),
                postal_code = dr["postal_code"].ToString(),
                city = dr["city"].ToString()
            };
            lstData.Add(a);
        }
        // The command is new, but the write methods reuse it next, so the @Guid parameter has to
        // go.
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// Overload resolution sends any call whose value is typed as string, and a null literal, to
    /// the keyword overload below instead. This equality filter is therefore reached only with
    /// non-string values such as Fill("Code", 5).
    /// </summary>
    public static void Fill(string dbcolumn, object val)
    {
        lstData = new List<tbAccount>();
        dtData = new DataTable();

        // The column name is placed in the SQL text, and the value always travels under the fixed
        // parameter name @val.
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbAccount WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow dr in dtData.Rows)
        {
            tbAccount a = new tbAccount
            {
                Guid = new Guid(dr["Guid"].ToString()),
                Code = (int)dr["Code"],
                Name = (string)dr["Name"],
                Email = (string)dr["Email"],
                Mobile = (string)dr["Mobile"],
                AccType = (string)dr["AccType"],
                StartCash = (bool)dr["StartCash"],
                CashDate = (DateTime)dr["CashDate"],
                CashDateD = (long)dr["CashDateD"],
                AmountIn = decimal.Parse(dr["AmountIn"].ToString()),
                AmountOut = decimal.Parse(dr["AmountOut"].ToString()),
                Address = dr["Address"].ToString(),
                Note = (string)dr["Note"],
                TaxNumber = dr["TaxNumber"].ToString(),
                cr = dr["cr"].ToString(),
                street = dr["street"].ToString(),
                extra_street = dr["extra_street"].ToString(),
                building = dr["building"].ToString(),
                postal_code = dr["postal_code"].ToString(),
                city = dr["city"].ToString()
            };
            lstData.Add(a);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// This builds a loose search on one column. For example, the keyword "Ali O'Hara" loses its
    /// apostrophe, its space becomes a wildcard, and it is sent as "%Ali%OHara%", which matches
    /// "Ali bin OHara". A null keyword makes the first Replace throw.
    /// </summary>
    public static void Fill(string dbcolumn, string keyword)
    {
        // Apostrophes are removed from the text before it is used in both conditions.
        keyword = keyword.Replace("'", "");
        // Each space becomes a wildcard, so the words must appear in the same order but may have
        // any text between them.
        keyword = keyword.Replace(" ", "%");
        lstData = new List<tbAccount>();
        dtData = new DataTable();

        // A row is kept if either condition holds, so results can include rows that match only on
        // Code and not on the chosen column.
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbAccount WHERE {0} LIKE @Keyword OR CODE = @Code", dbcolumn), DBConnectSqlite.DBConnection);
        // Code is compared with the cleaned keyword without the surrounding % signs, so a keyword
        // that had spaces, now holding %, matches no code.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Code", keyword);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Keyword", "%" + keyword + "%");
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow dr in dtData.Rows)
        {
            tbAccount a = new tbAccount
            {
                Guid = new Guid(dr["Guid"].ToString()),
                Code = (int)dr["Code"],
                Name = (string)dr["Name"],
                Email = (string)dr["Email"],
                Mobile = (string)dr["Mobile"],
                AccType = (string)dr["AccType"],
                StartCash = (bool)dr["StartCash"],
                CashDate = (DateTime)dr["CashDate"],
                CashDateD = (long)dr["CashDateD"],
                AmountIn = decimal.Parse(dr["AmountIn"].ToString()),
                AmountOut = decimal.Parse(dr["AmountOut"].ToString()),
                Address = dr["Address"].ToString(),
                Note = (string)dr["Note"],
                TaxNumber = dr["TaxNumber"].ToString(),
                cr = dr["cr"].ToString(),
                street = dr["street"].ToString(),
                extra_street = dr["extra_street"].ToString(),
                building = dr["building"].ToString(),
                postal_code = dr["postal_code"].ToString(),
                city = dr["city"].ToString()
            };
            lstData.Add(a);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }
    /// <summary>
    /// When nothing matches, this returns a new object with default values. When several rows
    /// match, each one overwrites the last, so the last row read wins. ExecuteReader needs the
    /// connection to be open already.
    /// </summary>
    public static tbAccount FindBy(string dbcolumn, object val)
    {
        tbAccount model = new tbAccount();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbAccount WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            model.Guid = new Guid(DBConnectSqlite.DBReader["Guid"].ToString());
            model.Code = (int)DBConnectSqlite.DBReader["Code"];
            model.Name = (string)DBConnectSqlite.DBReader["Name"];
            model.Email = (string)DBConnectSqlite.DBReader["Email"];
            model.Mobile = (string)DBConnectSqlite.DBReader["Mobile"];
            model.AccType = (string)DBConnectSqlite.DBReader["AccType"];
            model.StartCash = (bool)DBConnectSqlite.DBReader["StartCash"];
            model.CashDate = (DateTime)DBConnectSqlite.DBReader["CashDate"];
            // CashDateD is parsed from text here, where the Fill overloads cast it directly.
            model.CashDateD = long.Parse(DBConnectSqlite.DBReader["CashDateD"].ToString());
            model.AmountIn = decimal.Parse(DBConnectSqlite.DBReader["AmountIn"].ToString());
            model.AmountOut = decimal.Parse(DBConnectSqlite.DBReader["AmountOut"].ToString());
            // From here down the text columns are cast to string, so a NULL throws here even
            // though Fill accepts NULL in the same columns.
            model.Address = (string)DBConnectSqlite.DBReader["Address"];
            model.Note = (string)DBConnectSqlite.DBReader["Note"];
            model.TaxNumber = (string)DBConnectSqlite.DBReader["TaxNumber"];
            model.cr = (string)DBConnectSqlite.DBReader["cr"];
            model.street = (string)DBConnectSqlite.DBReader["street"];
            model.extra_street = (string)DBConnectSqlite.DBReader["extra_street"];
            model.building = (string)DBConnectSqlite.DBReader["building"];
            model.postal_code = (string)DBConnectSqlite.DBReader["postal_code"];
            model.city = (string)DBConnectSqlite.DBReader["city"];
        }
        // Closing here frees the shared DBReader before another method reuses it. If a cast above
        // throws, this line is skipped and the reader stays open.
        DBConnectSqlite.DBReader.Close();
        DBConnectSqlite.DBCommand.Parameters.Clear();

        return model;
    }
    /// <summary>
    /// This returns true when at least one row has val in the column. For example, two rows with
    /// Code 5 give a count of 2, so the result is true.
    /// </summary>
    public static bool IsExist(string dbcolumn, object val)
    {
        bool v = false;
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT count(*) FROM tbAccount WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        // COUNT(*) always returns exactly one row, so ExecuteScalar gives a value here even on an
        // empty table.
        int i = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        v = i > 0 ? true : false;
        DBConnectSqlite.DBCommand.Parameters.Clear();

        return v;
    }
    /// <summary>
    /// Each distinct value is cast to string, so the column must hold text; a NULL or a number
    /// among the values throws InvalidCastException. No parameters are added, so there are none to
    /// clear.
    /// </summary>
    public static List<string> GetUniqueList(string dbcolumn)
    {
        List<string> lst = new List<string>();
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM tbAccount", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            lst.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
        }
        DBConnectSqlite.DBReader.Close();

        return lst;
    }
    /// <summary>
    /// Reads the MAX of the column that is passed. On an empty table MAX returns NULL, and 0 is
    /// returned in that case. A caller generating the next code can add one to the result.
    /// </summary>
    public static int GetMaxNumber(string dbcolumn)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT MAX({0}) FROM tbAccount", dbcolumn), DBConnectSqlite.DBConnection);
        object o = DBConnectSqlite.DBCommand.ExecuteScalar();
        // int.Parse works on the value's text, so a maximum such as 3.5, or text that is not an
        // integer, throws FormatException.
        int c = (o == null || o == DBNull.Value) ? 0 : int.Parse(o.ToString());

        return c;
    }
    /// <summary>
    /// This counts rows whose column equals val, the same test IsExist uses but returning the
    /// number; for example, three matching rows give 3.
    /// </summary>
    public static int GetCount(string dbcolumn, object val)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT COUNT(*) FROM tbAccount WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        int c = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        DBConnectSqlite.DBCommand.Parameters.Clear();

        return c;
    }
    /// <summary>
    /// This counts all rows. It adds no parameters, so there is nothing to clear.
    /// </summary>
    public static int GetCount()
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM tbAccount", DBConnectSqlite.DBConnection);
        int c = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

        return c;
    }
}
