/*
 * Maps rows of the SQLite table tbAbout to objects and back. Instance methods write the current
 * object's properties through DBConnectSqlite.DBCommand. The static Fill overloads rebuild lstData
 * and dtData from a query, and the other static helpers return single values. Every method shares
 * the command, adapter and reader held by DBConnectSqlite, so calls must not overlap, and most
 * clear the command's parameters afterwards so the next statement starts clean.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SQLite;

public class tbAbout
{
    /// <summary>
    /// Replaced with a new list by every Fill overload rather than appended to, so it holds only
    /// the rows from the latest Fill.
    /// </summary>
    public static List<tbAbout> lstData;
    /// <summary>
    /// The raw rows from the latest Fill, in the same order as lstData.
    /// </summary>
    public static DataTable dtData;

    //---for navigation to add/edit controls
    [DataGUI(GUIName = "Guid", Formatting = "", Visibility = true, Width = 100,ControlName = "")]
    public Guid Guid { get; set; }
    /// <summary>
    /// Unlike Guid, the remaining properties name the edit control their value is shown in.
    /// </summary>
    [DataGUI(GUIName = "CompanyName", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtCompanyName")]
    public string CompanyName { get; set; }
    [DataGUI(GUIName = "Phone", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtPhone")]
    public string Phone { get; set; }
    [DataGUI(GUIName = "Email", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtEmail")]
    public string Email { get; set; }
    [DataGUI(GUIName = "WebSite", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtWebSite")]
    public string WebSite { get; set; }
 




    #region CRUD

    /// <summary>
    /// Uses a positional VALUES list, so the table's columns must be in the order Guid,
    /// CompanyName, Phone, Email, WebSite. It only sets the text of the command already in
    /// DBConnectSqlite.DBCommand, so a command bound to the connection must exist first, for
    /// example after a Fill.
    /// </summary>
    public void Insert()
    {
        DBConnectSqlite.DBCommand.CommandText = "INSERT INTO tbAbout VALUES (@Guid, @CompanyName, @Phone, @Email, @WebSite)";

        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@CompanyName", CompanyName);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Phone", Phone);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Email", Email);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@WebSite", WebSite);

        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        // Without this, the parameters would stay on the shared command and be sent again with the
        // next statement.
        DBConnectSqlite.DBCommand.Parameters.Clear();

    }

    /// <summary>
    /// Matches the row by Guid. If no row has that Guid, nothing changes and no error is raised.
    /// </summary>
    public void Update()
    {
        DBConnectSqlite.DBCommand.CommandText = "UPDATE tbAbout SET CompanyName = @CompanyName, Phone = @Phone, Email = @Email, WebSite = @WebSite WHERE Guid = @Guid";

        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@CompanyName", CompanyName);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Phone", Phone);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Email", Email);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@WebSite", WebSite);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);

        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();

    }

    public void Delete()
    {
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM tbAbout WHERE Guid = @Guid";
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
    
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();

    }

    public void DeleteBy(string dbcolumn, object val)
    {
        DBConnectSqlite.DBCommand.CommandText = string.Format("DELETE FROM tbAbout  WHERE {0} = {1}", dbcolumn, "@" + dbcolumn);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);

        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Removes every row in the table. No parameters are added here; Clear only drops any that are
    /// left over.
    /// </summary>
    public void DeleteALL()
    {
        DBConnectSqlite.DBCommand.CommandText = "DELETE FROM tbAbout";
        DBConnectSqlite.DBCommand.ExecuteNonQuery();
        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public static void Fill()
    {

        lstData = new List<tbAbout>();
        dtData = new DataTable();

        // Assigns a fresh command and adapter to DBConnectSqlite, so later instance calls such as
        // Insert reuse this command object.
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM tbAbout", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow run_Row in dtData.Rows)
        {
            tbAbout run_Model = new tbAbout();

            // Parses the column's string form, so the stored value must print as a GUID.
            run_Model.Guid = new Guid(run_Row["Guid"].ToString());
            // The direct casts expect every text column to hold a non-NULL string.
            run_Model.CompanyName = (string)run_Row["CompanyName"];
            run_Model.Phone = (string)run_Row["Phone"];
            run_Model.Email = (string)run_Row["Email"];
            run_Model.WebSite = (string)run_Row["WebSite"];

            lstData.Add(run_Model);
        }

    }

    /// <summary>
    /// Loads only the rows with this Guid. If none match, lstData and dtData end up empty.
    /// </summary>
    public static void Fill(Guid guid)
    {
        lstData = new List<tbAbout>();
        dtData = new DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM tbAbout WHERE Guid = @Guid", DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", guid);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow run_Row in dtData.Rows)
        {
            tbAbout run_Model = new tbAbout();

            run_Model.Guid = new Guid(run_Row["Guid"].ToString());
            run_Model.CompanyName = (string)run_Row["CompanyName"];
            run_Model.Phone = (string)run_Row["Phone"];
            run_Model.Email = (string)run_Row["Email"];
            run_Model.WebSite = (string)run_Row["WebSite"];

            lstData.Add(run_Model);
        }

        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    public static void Fill(string dbcolumn, object val)
    {
        lstData = new List<tbAbout>();
        dtData = new DataTable();

        // dbcolumn is placed in the SQL text while the value is bound as @val.
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbAbout WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow run_Row in dtData.Rows)
        {
            tbAbout run_Model = new tbAbout();

            run_Model.Guid = new Guid(run_Row["Guid"].ToString());
            run_Model.CompanyName = (string)run_Row["CompanyName"];
            run_Model.Phone = (string)run_Row["Phone"];
            run_Model.Email = (string)run_Row["Email"];
            run_Model.WebSite = (string)run_Row["WebSite"];

            lstData.Add(run_Model);
        }


        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// A value typed as string selects this LIKE search rather than the object overload's equality
    /// test. To match a string exactly, pass it typed as object.
    /// </summary>
    public static void Fill(string dbcolumn, string keyword)
    {
        keyword = keyword.Replace("'", "");

        // Spaces become wildcards, so the words must appear in order with anything between them.
        // For example, "acme co" becomes "%acme%co%", which matches "Acme Trading Co" because
        // SQLite's LIKE ignores ASCII case.
        keyword = keyword.Replace(" ", "%");

        lstData = new List<tbAbout>();
        dtData = new DataTable();

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbAbout WHERE {0} LIKE @keyword", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
        DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
        DBConnectSqlite.DBAdapter.Fill(dtData);

        foreach (DataRow run_Row in dtData.Rows)
        {
            tbAbout run_Model = new tbAbout();

            run_Model.Guid = new Guid(run_Row["Guid"].ToString());
            run_Model.CompanyName = (string)run_Row["CompanyName"];
            run_Model.Phone = (string)run_Row["Phone"];
            run_Model.Email = (string)run_Row["Email"];
            run_Model.WebSite = (string)run_Row["WebSite"];

            lstData.Add(run_Model);
        }

        DBConnectSqlite.DBCommand.Parameters.Clear();
    }

    /// <summary>
    /// Always returns a new object. If no row matches, Guid stays empty and the strings stay null.
    /// If several rows match, the last row read overwrites the earlier ones.
    /// </summary>
    public static tbAbout FindBy(string dbcolumn, object val)
    {
        tbAbout run_Model = new tbAbout();

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbAbout WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);

        // The reader is kept on DBConnectSqlite and must be closed before the shared command can
        // run again.
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();

        while (DBConnectSqlite.DBReader.Read())
        {

            run_Model.Guid = new Guid(DBConnectSqlite.DBReader["Guid"].ToString());
            run_Model.CompanyName = (string)DBConnectSqlite.DBReader["CompanyName"];
            run_Model.Phone = (string)DBConnectSqlite.DBReader["Phone"];
            run_Model.Email = (string)DBConnectSqlite.DBReader["Email"];
            run_Model.WebSite = (string)DBConnectSqlite.DBReader["WebSite"];
        }

        DBConnectSqlite.DBReader.Close();
        DBConnectSqlite.DBCommand.Parameters.Clear();

        return run_Model;
    }

    public static bool IsExist(string dbcolumn, object val)
    {
        bool exist = false;

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT count(*) FROM tbAbout WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);

        // The count is parsed from its string form, so the scalar's numeric type does not matter.
        int res = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

        // Any count above zero counts as existing, including duplicates.
        exist = (res > 0) ? true : false;

        DBConnectSqlite.DBCommand.Parameters.Clear();

        return exist;
    }

    /// <summary>
    /// Returns each distinct value of dbcolumn once. Values are cast to string, so this suits text
    /// columns only.
    /// </summary>
    public static List<string> GetUniqueList(string dbcolumn)
    {
        List<string> res = new List<string>();

        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM tbAbout", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();

        while (DBConnectSqlite.DBReader.Read())
        {
            // The reader is indexed by dbcolumn, so the selected column must come back under that
            // same name.
            res.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
        }

        DBConnectSqlite.DBReader.Close();

        return res;
    }

    /// <summary>
    /// Returns the largest value of dbcolumn, or 0 when the table is empty. For example, stored
    /// values 3, 7 and 5 give 7. The column must hold whole numbers that int.Parse can read.
    /// </summary>
    public static int GetMaxNumber(string dbcolumn)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM tbAbout", DBConnectSqlite.DBConnection);
        int Count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        // The count is checked first because MAX over an empty table yields NULL, and its string
        // form would not parse as an int.
        if (Count >= 1)
        {
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT MAX({0}) FROM tbAbout", dbcolumn), DBConnectSqlite.DBConnection);
            int number = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return number;
        }
        else
        {
            return Count;
        }
    }

    public static int GetCount(string dbcolumn, object val)
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT COUNT(*) FROM tbAbout WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
        DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
        int Count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
        DBConnectSqlite.DBCommand.Parameters.Clear();
        return Count;
    }

    /// <summary>
    /// Counts every row in tbAbout. No parameters are added, so nothing is cleared afterwards.
    /// </summary>
    public static int GetCount()
    {
        DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM tbAbout", DBConnectSqlite.DBConnection);
        int Count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

        return Count;
    }



    #endregion





}
