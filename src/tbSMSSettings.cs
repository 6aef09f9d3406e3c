/*
 * Maps the tbSMSSettings table of a SQLite database to objects and back, keeping the most recently
 * loaded rows in two static fields. The Fill overloads and the get* methods each build a new
 * command on the shared DBConnectSqlite connection, fill dtData through a new adapter, then copy
 * each row into a new object added to lstData. Insert, Update, Delete, DeleteBy and DeleteALL do
 * not create a command; they reuse whatever DBConnectSqlite.DBCommand holds, which every query
 * method here leaves tied to the connection. Each method that adds parameters clears them
 * afterwards, so the next user of the shared command starts with an empty parameter list.
 */
using System;
using System.Collections.Generic;
using System.Data;

public class tbSMSSettings
{
    /// <summary>
    /// Rows from the latest Fill or get* call. The field is static, so every instance and caller
    /// shares one list, and each load replaces it with a new list rather than appending.
    /// </summary>
    public static List<tbSMSSettings> lstData;
    /// <summary>
    /// Raw table the adapter filled for that same load. It is replaced by a new DataTable on each
    /// call, so earlier references still see the old rows.
    /// </summary>
    public static DataTable dtData;

    /// <summary>
    /// Row key. Update, Delete and Fill(Guid) all match on this column.
    /// </summary>
    [DataGUI(GUIName = "Guid", Formatting = "", Visibility = true, Width = 100, ControlName = "")]
    public Guid Guid { get; set; }

    [DataGUI(GUIName = "Username", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtUsername")]
    public string Username { get; set; }

    [DataGUI(GUIName = "password", Formatting = "", Visibility = true, Width = 100, ControlName = "Txtpassword")]
    public string password { get; set; }

    [DataGUI(GUIName = "Sender", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtSender")]
    public string Sender { get; set; }

    [DataGUI(GUIName = "ShopName", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtShopName")]
    public string ShopName { get; set; }

    [DataGUI(GUIName = "MessageBody", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtMessageBody")]
    public string MessageBody { get; set; }


    [DataGUI(GUIName = "crn", Formatting = "", Visibility = true, Width = 100, ControlName = "crn")]
    public string crn { get; set; }

    [DataGUI(GUIName = "streetname", Formatting = "", Visibility = true, Width = 100, ControlName = "streetname")]
    public string streetname { get; set; }

    [DataGUI(GUIName = "additinalstreetname", Formatting = "", Visibility = true, Width = 100, ControlName = "additinalstreetname")]
    public string additinalstreetname { get; set; }

    [DataGUI(GUIName = "buildingnumber", Formatting = "", Visibility = true, Width = 100, ControlName = "buildingnumber")]
    public string buildingnumber { get; set; }

    [DataGUI(GUIName = "postalzone", Formatting = "", Visibility = true, Width = 100, ControlName = "postalzone")]
    public string postalzone { get; set; }

    [DataGUI(GUIName = "city", Formatting = "", Visibility = true, Width = 100, ControlName = "city")]
    public string city { get; set; }

    [DataGUI(GUIName = "TOKEN", Formatting = "", Visibility = true, Width = 100, ControlName = "TOKEN")]
    public string TOKEN { get; set; }

    [DataGUI(GUIName = "OTP", Formatting = "", Visibility = true, Width = 100, ControlName = "OTP")]
    public string OTP { get; set; }


    [DataGUI(GUIName = "MainMessageExe", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtMainMessageExe")]
    public string MainMessageExe { get; set; }
    [DataGUI(GUIName = "MainMessageReady", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtMainMessageReady")]
    public string MainMessageReady { get; set; }
    [DataGUI(GUIName = "MainMessageFail", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtMainMessageFail")]
    public string MainMessageFail { get; set; }
    [DataGUI(GUIName = "MainMessageRec", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtMainMessageRec")]
    public string MainMessageRec { get; set; }
    /// <summary>
    /// Read back with a direct bool cast, so the stored column must come back from the provider as
    /// a Boolean for loading to work.
    /// </summary>
    [DataGUI(GUIName = "ShowMainMessage", Formatting = "", Visibility = true, Width = 100, ControlName = "ChkShowMainMessage")]
    public bool ShowMainMessage { get; set; }
    [DataGUI(GUIName = "Mobile", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtMobile")]
    public string Mobile { get; set; }

    public  void Insert()
    {
        // VALUES has no column list, so these twenty placeholders must follow the table's physical
        // column order exactly. The parameters below are added in a different order, which still
        // works because they bind by name.
        DBConnectSqlite.DBCommand.CommandText = "INSERT INTO tbSMSSettings VALUES (@Guid, @Username, @password, @Sender, @ShopName, @MessageBody, @MainMessageExe, @MainMessageReady, @MainMessageFail, @MainMessageRec, @ShowMainMessage, @Mobile,@crn,@streetname,@additinalstreetname,@buildingnumber,@city,@postalzone,@TOKEN,@OTP)";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Username", Username);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@password", password);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Sender", Sender);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ShopName", ShopName);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@MessageBody", MessageBody);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@crn", crn);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@streetname", streetname);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@additinalstreetname", additinalstreetname);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@buildingnumber", buildingnumber);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@city", city);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@postalzone", postalzone);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@TOKEN", TOKEN);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@OTP", OTP);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@MainMessageExe", MainMessageExe);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@MainMessageReady", MainMessageReady);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@MainMessageFail", MainMessageFail);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@MainMessageRec", MainMessageRec);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ShowMainMessage", ShowMainMessage);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Mobile", Mobile);
        // The shared command already holds the text and parameters set above, so this runs the
        // insert on whatever connection that command was created with.
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        // Clearing is needed because the command object is shared. Without it, the next statement
        // would carry these twenty parameters along with its own.
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public  void Update()
    {
        // Matches on Guid. If no row has this Guid, nothing changes and no error is raised, since
        // the affected-row count from ExecuteNonQuery is discarded.
        DBConnectSqlite.DBCommand.CommandText = "UPDATE tbSMSSettings SET Username = @Username, password = @password, Sender = @Sender, ShopName = @ShopName, MessageBody = @MessageBody, MainMessageExe = @MainMessageExe, MainMessageReady = @MainMessageReady, MainMessageFail = @MainMessageFail, MainMessageRec = @MainMessageRec, ShowMainMessage = @ShowMainMessage, Mobile = @Mobile WHERE Guid = @Guid";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Username", Username);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@password", password);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Sender", Sender);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ShopName", ShopName);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@MessageBody", MessageBody);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@MainMessageExe", MainMessageExe);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@MainMessageReady", MainMessageReady);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@MainMessageFail", MainMessageFail);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@MainMessageRec", MainMessageRec);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ShowMainMessage", ShowMainMessage);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Mobile", Mobile);
        // Added last but bound by name to the WHERE placeholder, so its position in the list does
        // not matter.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public  void Delete()
    {
        // Removes every row whose Guid equals this object's Guid. If there is no such row, it
        // removes nothing.
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM tbSMSSettings WHERE Guid = @Guid";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public  void DeleteBy(string dbcolumn, object val)
    {
        // dbcolumn goes into the SQL text twice, as the column name and as the parameter name, so
        // it must be a plain column name. For example, "Mobile" gives DELETE FROM tbSMSSettings
        // WHERE Mobile = @Mobile.
        DBConnectSqlite.DBCommand.CommandText = string.Format("DELETE FROM tbSMSSettings  WHERE {0} = {1}", dbcolumn, "@" + dbcolumn);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public void DeleteALL()
    {
        // Without a WHERE clause this empties the table. The Clear that follows drops any
        // parameters left on the shared command, because this method adds none.
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM tbSMSSettings";
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Loads every row, copying all twenty columns into each new object. Both lstData and dtData
    /// are rebuilt, and an empty table leaves both empty.
    /// </summary>
    public static void Fill()
    {
        lstData = new List<tbSMSSettings>();
        dtData = new DataTable();
        // Replaces the shared command and adapter. Later Insert, Update and Delete calls run on
        // this command object.
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand("SELECT * FROM tbSMSSettings", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow dr in dtData.Rows)
        {
            tbSMSSettings obj = new tbSMSSettings();
            // The GUID cell is converted through its string form. A cell whose text does not parse
            // as a GUID throws FormatException and stops the load partway through, leaving lstData
            // partly filled.
            obj.Guid = new Guid(dr["Guid"].ToString());
            // Direct casts throw InvalidCastException when a cell is NULL (DBNull), so every
            // column read here must hold a value in every row.
            obj.Username = (string)dr["Username"];
            obj.password = (string)dr["password"];
            obj.Sender = (string)dr["Sender"];
            obj.ShopName = (string)dr["ShopName"];
            obj.MessageBody = (string)dr["MessageBody"];
            obj.MainMessageExe = (string)dr["MainMessageExe"];
            obj.MainMessageReady = (string)dr["MainMessageReady"];
            obj.MainMessageFail = (string)dr["MainMessageFail"];
            obj.MainMessageRec = (string)dr["MainMessageRec"];
            obj.ShowMainMessage = (bool)dr["ShowMainMessage"];
            obj.Mobile = (string)dr["Mobile"];


            obj.crn = (string)dr["crn"];
            obj.streetname = (string)dr["streetname"];
            obj.additinalstreetname = (string)dr["additinalstreetname"];
            obj.buildingnumber = (string)dr["buildingnumber"];
            obj.city = (string)dr["city"];
            obj.postalzone = (string)dr["postalzone"];
            obj.TOKEN = (string)dr["TOKEN"];
            obj.OTP = (string)dr["OTP"];
            lstData.Add(obj);
        }
    }

    /// <summary>
    /// Reloads the whole table into lstData and dtData as a side effect, then returns the Sender of
    /// the last row read. For example, rows with senders "A" then "B" return "B". It returns ""
    /// when the table has no rows.
    /// </summary>
    public  string  getSender()
    {
        string s = "";

        lstData = new List<tbSMSSettings>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand("SELECT * FROM tbSMSSettings", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow dr in dtData.Rows)
        {
            tbSMSSettings obj = new tbSMSSettings();
            obj.Guid = new Guid(dr["Guid"].ToString());
            obj.Username = (string)dr["Username"];
            obj.password = (string)dr["password"];
            obj.Sender = (string)dr["Sender"];
            // Overwritten on each pass, so only the last row's value survives the loop.
            s = (string)dr["Sender"];
            obj.ShopName = (string)dr["ShopName"];
            obj.MessageBody = (string)dr["MessageBody"];
            obj.MainMessageExe = (string)dr["MainMessageExe"];
            obj.MainMessageReady = (string)dr["MainMessageReady"];
            obj.MainMessageFail = (string)dr["MainMessageFail"];
            obj.MainMessageRec = (string)dr["MainMessageRec"];
            obj.ShowMainMessage = (bool)dr["ShowMainMessage"];
            obj.Mobile = (string)dr["Mobile"];
            lstData.Add(obj);
        }

        return s;
    }

    /// <summary>
    /// Same reload as getSender, replacing lstData and dtData. It returns the value assigned to s
    /// from the last row read, or "" when the table has no rows.
    /// </summary>
    public string getAddress()
    {
       string s = "";

        lstData = new List<tbSMSSettings>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand("SELECT * FROM tbSMSSettings", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow dr in dtData.Rows)
        {
            tbSMSSettings obj = new tbSMSSettings();
            obj.Guid = new Guid(dr["Guid"].ToString());
            obj.Username = (string)dr["Username"];
            obj.password = (string)dr["password"];
            obj.Sender = (string)dr["Sender"];
            s = (string)dr["MessageBody"];
            obj.ShopName = (string)dr["ShopName"];
            obj.MessageBody = (string)dr["MessageBody"];
            obj.MainMessageExe = (string)dr["MainMessageExe"];
            obj.MainMessageReady = (string)dr["MainMessageReady"];
            obj.MainMessageFail = (string)dr["MainMessageFail"];
            obj.MainMessageRec = (string)dr["MainMessageRec"];
            obj.ShowMainMessage = (bool)dr["ShowMainMessage"];
            obj.Mobile = (string)dr["Mobile"];
            lstData.Add(obj);
        }
        return s;
    }

    /// <summary>
    /// Reloads the table the same way and returns the last row's ShopName, or "" for an empty
    /// table.
    /// </summary>
    public string getShopName()
    {
        string s = "";

        lstData = new List<tbSMSSettings>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand("SELECT * FROM tbSMSSettings", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow dr in dtData.Rows)
        {
            tbSMSSettings obj = new tbSMSSettings();
            obj.Guid = new Guid(dr["Guid"].ToString());
            obj.Username = (string)dr["Username"];
            obj.password = (string)dr["password"];
            obj.Sender = (string)dr["Sender"];
            obj.ShopName = (string)dr["ShopName"];
            s = (string)dr["ShopName"];
            obj.MessageBody = (string)dr["MessageBody"];
            obj.MainMessageExe = (string)dr["MainMessageExe"];
            obj.MainMessageReady = (string)dr["MainMessageReady"];
            obj.MainMessageFail = (string)dr["MainMessageFail"];
            obj.MainMessageRec = (string)dr["MainMessageRec"];
            obj.ShowMainMessage = (bool)dr["ShowMainMessage"];
            obj.Mobile = (string)dr["Mobile"];
            lstData.Add(obj);
        }
        return s;
    }

    /// <summary>
    /// Reloads the table and returns the crn column of the last row read, or "" when no rows exist.
    /// </summary>
    public string getCRN()
    {
        string s = "";

        lstData = new List<tbSMSSettings>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand("SELECT * FROM tbSMSSettings", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow dr in dtData.Rows)
        {
            tbSMSSettings obj = new tbSMSSettings();
            obj.Guid = new Guid(dr["Guid"].ToString());
            obj.Username = (string)dr["Username"];
            obj.password = (string)dr["password"];
            obj.Sender = (string)dr["Sender"];
            obj.ShopName = (string)dr["ShopName"];
            // The crn cell is cast directly, so a NULL crn throws here, just as the other columns
            // do.
            s = (string)dr["crn"];
            obj.MessageBody = (string)dr["MessageBody"];
            obj.MainMessageExe = (string)dr["MainMessageExe"];
            obj.MainMessageReady = (string)dr["MainMessageReady"];
            obj.MainMessageFail = (string)dr["MainMessageFail"];
            obj.MainMessageRec = (string)dr["MainMessageRec"];
            obj.ShowMainMessage = (bool)dr["ShowMainMessage"];
            obj.Mobile = (string)dr["Mobile"];
            lstData.Add(obj);
        }
        return s;
    }


    /// <summary>
    /// Loads only the rows whose Guid matches, normally zero or one. With no match, lstData and
    /// dtData end up empty rather than keeping the previous load.
    /// </summary>
    public static void Fill(Guid guid)
    {
        lstData = new List<tbSMSSettings>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand("SELECT * FROM tbSMSSettings WHERE Guid = @Guid", DBConnectSqlite.DBConnection);
        // The Guid is passed as a parameter, so how it compares depends on the provider's Guid
        // conversion matching the way the column was stored.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", guid);
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow dr in dtData.Rows)
        {
            tbSMSSettings obj = new tbSMSSettings();
            obj.Guid = new Guid(dr["Guid"].ToString());
            obj.Username = (string)dr["Username"];
            obj.password = (string)dr["password"];
            obj.Sender = (string)dr["Sender"];
            obj.ShopName = (string)dr["ShopName"];
            obj.MessageBody = (string)dr["MessageBody"];
            obj.MainMessageExe = (string)dr["MainMessageExe"];
            obj.MainMessageReady = (string)dr["MainMessageReady"];
            obj.MainMessageFail = (string)dr["MainMessageFail"];
            obj.MainMessageRec = (string)dr["MainMessageRec"];
            obj.ShowMainMessage = (bool)dr["ShowMainMessage"];
            obj.Mobile = (string)dr["Mobile"];
            lstData.Add(obj);
        }
        // The command stays in DBConnectSqlite.DBCommand, so its parameter is removed here before
        // Insert or Update reuse it.
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public static void Fill(string dbcolumn, object val)
    {
        lstData = new List<tbSMSSettings>();
        dtData = new DataTable();
        // dbcolumn is inserted into the SQL text, not bound as a parameter, so it must name an
        // existing column or the query fails.
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format("SELECT * FROM tbSMSSettings WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow dr in dtData.Rows)
        {
            tbSMSSettings obj = new tbSMSSettings();
            obj.Guid = new Guid(dr["Guid"].ToString());
            obj.Username = (string)dr["Username"];
            obj.password = (string)dr["password"];
            obj.Sender = (string)dr["Sender"];
            obj.ShopName = (string)dr["ShopName"];
            obj.MessageBody = (string)dr["MessageBody"];
            obj.MainMessageExe = (string)dr["MainMessageExe"];
            obj.MainMessageReady = (string)dr["MainMessageReady"];
            obj.MainMessageFail = (string)dr["MainMessageFail"];
            obj.MainMessageRec = (string)dr["MainMessageRec"];
            obj.ShowMainMessage = (bool)dr["ShowMainMessage"];
            obj.Mobile = (string)dr["Mobile"];
            lstData.Add(obj);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Substring search on one column. A null keyword throws NullReferenceException at the first
    /// Replace, before any query runs.
    /// </summary>
    public static void Fill(string dbcolumn, string keyword)
    {
        // Single quotes are removed from the search text. The value is still sent as a parameter
        // below.
        keyword = keyword.Replace("'", "");
        // Each space becomes a wildcard, so the words must appear in the given order with anything
        // between them. For example, "al's shop" becomes "als%shop" and then "%als%shop%".
        keyword = keyword.Replace(" ", "%");
        lstData = new List<tbSMSSettings>();
        dtData = new DataTable();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format("SELECT * FROM tbSMSSettings WHERE {0} LIKE @keyword", dbcolumn), DBConnectSqlite.DBConnection);
        // The surrounding % signs make the pattern match anywhere in the column. SQLite's LIKE
        // ignores case for ASCII letters by default.
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
        DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);
        foreach (DataRow dr in dtData.Rows)
        {
            tbSMSSettings obj = new tbSMSSettings();
            obj.Guid = new Guid(dr["Guid"].ToString());
            obj.Username = (string)dr["Username"];
            obj.password = (string)dr["password"];
            obj.Sender = (string)dr["Sender"];
            obj.ShopName = (string)dr["ShopName"];
            obj.MessageBody = (string)dr["MessageBody"];
            obj.MainMessageExe = (string)dr["MainMessageExe"];
            obj.MainMessageReady = (string)dr["MainMessageReady"];
            obj.MainMessageFail = (string)dr["MainMessageFail"];
            obj.MainMessageRec = (string)dr["MainMessageRec"];
            obj.ShowMainMessage = (bool)dr["ShowMainMessage"];
            obj.Mobile = (string)dr["Mobile"];
            lstData.Add(obj);
        }
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Returns a single object built from the matching rows. The parameter is named after the
    /// column, as in DeleteBy. When nothing matches, the object comes back with its default
    /// property values.
    /// </summary>
    public static tbSMSSettings FindBy(string dbcolumn, object val)
    {
        tbSMSSettings obj = new tbSMSSettings();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format("SELECT * FROM tbSMSSettings WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        // Each matching row overwrites the same object, so with duplicates the last row read wins.
        while (DBConnectSqlite.DBReader.Read())
        {
            obj.Guid = new Guid(DBConnectSqlite.DBReader["Guid"].ToString());
            obj.Username = (string)DBConnectSqlite.DBReader["Username"];
            obj.password = (string)DBConnectSqlite.DBReader["password"];
            obj.Sender = (string)DBConnectSqlite.DBReader["Sender"];
            obj.ShopName = (string)DBConnectSqlite.DBReader["ShopName"];
            obj.MessageBody = (string)DBConnectSqlite.DBReader["MessageBody"];
            obj.MainMessageExe = (string)DBConnectSqlite.DBReader["MainMessageExe"];
            obj.MainMessageReady = (string)DBConnectSqlite.DBReader["MainMessageReady"];
            obj.MainMessageFail = (string)DBConnectSqlite.DBReader["MainMessageFail"];
            obj.MainMessageRec = (string)DBConnectSqlite.DBReader["MainMessageRec"];
            obj.ShowMainMessage = (bool)DBConnectSqlite.DBReader["ShowMainMessage"];
            obj.Mobile = (string)DBConnectSqlite.DBReader["Mobile"];
        }
        // Closing the reader releases it before the shared command and connection are used again.
        // An exception inside the loop would skip this close.
        DBConnectSqlite.DBReader.Close();
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return obj;
    }

    /// <summary>
    /// Returns true when at least one row matches. For example, a count of 2 gives true and a count
    /// of 0 gives false.
    /// </summary>
    public static bool IsExist(string dbcolumn, object val)
    {
        bool result = false;
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format("SELECT count(*) FROM tbSMSSettings WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
        // ExecuteScalar returns the count, which is turned into text and parsed back to an int.
        // That works for any count within int range.
        int r = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        result = (r > 0) ? true : false;
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return result;
    }

    /// <summary>
    /// Returns each distinct value of one column, in the order SQLite yields them. The result list
    /// is local, so lstData is not touched.
    /// </summary>
    public static List<string> GetUniqueList(string dbcolumn)
    {
        List<string> lstdata = new List<string>();
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM tbSMSSettings", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
        while (DBConnectSqlite.DBReader.Read())
        {
            // Each value is cast directly to string, so a NULL or non-text value in the column
            // throws InvalidCastException.
            lstdata.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
        }
        DBConnectSqlite.DBReader.Close();
        return lstdata;
    }

    /// <summary>
    /// Returns the largest value in dbcolumn, or 0 when the table is empty. For example, stored
    /// values 3 and 7 return 7.
    /// </summary>
    public static int GetMaxNumber(string dbcolumn)
    {
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand("SELECT COUNT(*) FROM tbSMSSettings", DBConnectSqlite.DBConnection);
        int i = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        // The row count is checked first because MAX over an empty table yields NULL. Its text is
        // empty, and int.Parse would throw on it.
        if (i >= 1)
        {
            DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format("SELECT MAX({0}) FROM tbSMSSettings", dbcolumn), DBConnectSqlite.DBConnection);
            // The maximum must parse as an int. A text or fractional maximum throws
            // FormatException here.
            int j = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return j;
        }
        else
            return i;
    }

    public static int GetCount(string dbcolumn, object val)
    {
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand(string.Format("SELECT COUNT(*) FROM tbSMSSettings WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        int i = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return i;
    }

    /// <summary>
    /// Counts all rows in the table. The command adds no parameters, so nothing needs clearing
    /// afterwards.
    /// </summary>
    public static int GetCount()
    {
        DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand("SELECT COUNT(*) FROM tbSMSSettings", DBConnectSqlite.DBConnection);
        int i = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        return i;
    }

}
