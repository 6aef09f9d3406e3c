/*
 * Maps rows of the SQLite table tbStore to tbStore objects and back: instance methods write or
 * delete one record, and static methods load, search, count and look up records. Every method goes
 * through the static DBConnectSqlite members. The Fill, FindBy, IsExist and Get methods replace
 * DBConnectSqlite.DBCommand with a new command on DBConnection, while the write and delete methods
 * only set the text of whatever command is current. Each Fill overload rebuilds the static lstData
 * and dtData, which hold the latest result for all callers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace DalviRix.Data
{
    public class tbStore
    {
        /// <summary>
        /// Guid and UserGuid are marked with Visibility false, while Number and Name are marked
        /// true and name a control.
        /// </summary>
        [DataGUI(GUIName = "Guid", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
        public Guid Guid { get; set; }
        [DataGUI(GUIName = "الرقم", Formatting = "N0", Visibility = true, Width = 100, ControlName = "TxtNumber")]
        public int Number { get; set; }
        [DataGUI(GUIName = "الاسم", Formatting = "", Visibility = true, Width = 100, ControlName = "TxtName")]
        public string Name { get; set; }
        [DataGUI(GUIName = "UserGuid", Formatting = "", Visibility = false, Width = 100, ControlName = "")]
        public Guid UserGuid { get; set; }

        public void Insert()
        {
            // VALUES is positional, so the table's columns must be in the order Guid, Number,
            // Name, UserGuid.
            DBConnectSqlite.DBCommand.CommandText = "INSERT INTO tbStore VALUES (@Guid, @Number, @Name, @UserGuid)";
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Number", Number);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Name", Name);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@UserGuid", UserGuid);
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
            // Clearing leaves the shared command with no parameters for the next statement. If
            // ExecuteNonQuery throws, this line is not reached and the parameters stay on the
            // command.
            DBConnectSqlite.DBCommand.Parameters.Clear();
        }

        public void Update()
        {
            // Matches on Guid, so only the other three columns change. If no row has this Guid,
            // nothing is updated.
            DBConnectSqlite.DBCommand.CommandText = "UPDATE tbStore SET Number = @Number, Name = @Name, UserGuid = @UserGuid WHERE Guid = @Guid";
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Number", Number);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Name", Name);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@UserGuid", UserGuid);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
            DBConnectSqlite.DBCommand.Parameters.Clear();
        }

        public void Delete()
        {
            DBConnectSqlite.DBCommand.CommandText = "DELETE FROM tbStore WHERE Guid = @Guid";
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
            DBConnectSqlite.DBCommand.Parameters.Clear();
        }

        public void DeleteBy(string dbcolumn, object val)
        {
            // The parameter name is built from the column name. For example, dbcolumn "Number"
            // gives "DELETE FROM tbStore  WHERE Number = @Number".
            DBConnectSqlite.DBCommand.CommandText = string.Format("DELETE FROM tbStore  WHERE {0} = {1}", dbcolumn, "@" + dbcolumn);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
            DBConnectSqlite.DBCommand.Parameters.Clear();
        }

        /// <summary>
        /// These static fields are replaced by each Fill call and shared by every caller, so a
        /// later Fill discards the previous result.
        /// </summary>
        public static List<tbStore> lstData;
        public static DataTable dtData;
        public void DeleteALL()
        {
            DBConnectSqlite.DBCommand.CommandText = "DELETE FROM tbStore";
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
            // No parameters are added here, so the clear only drops any left over from earlier
            // use.
            DBConnectSqlite.DBCommand.Parameters.Clear();
        }

        public static void Fill()
        {
            lstData = new List<tbStore>();
            dtData = new DataTable();
            // A new command is created, so no parameters from earlier use carry over, and this
            // method does not clear them.
            DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM tbStore", DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
            DBConnectSqlite.DBAdapter.Fill(dtData);
            foreach (DataRow row in dtData.Rows)
            {
                tbStore data = new tbStore();
                // Guid is parsed from the column's string form. Number and Name use direct casts,
                // so a DBNull or a non-int value throws instead of being skipped.
                data.Guid = new Guid(row["Guid"].ToString());
                data.Number = (int)row["Number"];
                data.Name = (string)row["Name"];
                data.UserGuid = new Guid(row["UserGuid"].ToString());
                lstData.Add(data);
            }
        }

        public static void Fill(Guid guid)
        {
            lstData = new List<tbStore>();
            dtData = new DataTable();
            // This is the same mapping as Fill(), limited to the row whose Guid equals the
            // argument, so lstData holds zero or one item when Guid is unique.
            DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM tbStore WHERE Guid = @Guid", DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", guid);
            DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
            DBConnectSqlite.DBAdapter.Fill(dtData);
            foreach (DataRow row in dtData.Rows)
            {
                tbStore data = new tbStore();
                data.Guid = new Guid(row["Guid"].ToString());
                data.Number = (int)row["Number"];
                data.Name = (string)row["Name"];
                data.UserGuid = new Guid(row["UserGuid"].ToString());
                lstData.Add(data);
            }
            DBConnectSqlite.DBCommand.Parameters.Clear();
        }

        /// <summary>
        /// A string argument binds to the LIKE overload below, so this exact-match overload is
        /// reached only with a non-string val.
        /// </summary>
        public static void Fill(string dbcolumn, object val)
        {
            lstData = new List<tbStore>();
            dtData = new DataTable();
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbStore WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
            DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
            DBConnectSqlite.DBAdapter.Fill(dtData);
            foreach (DataRow row in dtData.Rows)
            {
                tbStore data = new tbStore();
                data.Guid = new Guid(row["Guid"].ToString());
                data.Number = (int)row["Number"];
                data.Name = (string)row["Name"];
                data.UserGuid = new Guid(row["UserGuid"].ToString());
                lstData.Add(data);
            }
            DBConnectSqlite.DBCommand.Parameters.Clear();
        }

        public static void Fill(string dbcolumn, string keyword)
        {
            // Quotes are removed and spaces become wildcards, then the keyword is wrapped in %.
            // For example, "red box" becomes "%red%box%", which matches values containing "red"
            // followed later by "box".
            keyword = keyword.Replace("'", "");
            keyword = keyword.Replace(" ", "%");
            lstData = new List<tbStore>();
            dtData = new DataTable();
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbStore WHERE {0} LIKE @keyword", dbcolumn), DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
            DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
            DBConnectSqlite.DBAdapter.Fill(dtData);
            foreach (DataRow row in dtData.Rows)
            {
                tbStore data = new tbStore();
                data.Guid = new Guid(row["Guid"].ToString());
                data.Number = (int)row["Number"];
                data.Name = (string)row["Name"];
                data.UserGuid = new Guid(row["UserGuid"].ToString());
                lstData.Add(data);
            }
            DBConnectSqlite.DBCommand.Parameters.Clear();
        }

        public static tbStore FindBy(string dbcolumn, object val)
        {
            // The object is created before the query. If no row matches, the caller gets
            // Guid.Empty, Number 0 and Name null. If several rows match, the values from the last
            // row read remain.
            tbStore data = new tbStore();
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM tbStore WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
            DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
            while (DBConnectSqlite.DBReader.Read())
            {
                data.Guid = new Guid(DBConnectSqlite.DBReader["Guid"].ToString());
                data.Number = (int)DBConnectSqlite.DBReader["Number"];
                data.Name = (string)DBConnectSqlite.DBReader["Name"];
                data.UserGuid = new Guid(DBConnectSqlite.DBReader["UserGuid"].ToString());
            }
            // The reader is closed before returning so the shared connection can run the next
            // command.
            DBConnectSqlite.DBReader.Close();
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return data;
        }

        public static bool IsExist(string dbcolumn, object val)
        {
            bool result = false;
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT count(*) FROM tbStore WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
            int exist = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            // Any count above zero counts as existing, including duplicates.
            result = exist > 0 ? true : false;
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return result;
        }

        public static List<string> GetUniqueList(string dbcolumn)
        {
            List<string> result = new List<string>();
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM tbStore", dbcolumn), DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();
            while (DBConnectSqlite.DBReader.Read())
            {
                // Each distinct value is cast to string, so this works for columns whose values
                // come back as text. DBNull values make the cast throw.
                result.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
            }
            DBConnectSqlite.DBReader.Close();
            return result;
        }




        public static int GetMaxNumber(string dbcolumn)
        {

            // Counting first avoids parsing MAX on an empty table, where the result is NULL and
            // its ToString is an empty string that int.Parse rejects.
            DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM tbStore", DBConnectSqlite.DBConnection);
            int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());

            if (count >= 1)
            {
                DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT MAX({0}) FROM tbStore", dbcolumn), DBConnectSqlite.DBConnection);
                // For example, with Number values 3 and 7 this returns 7. Callers can add one to
                // get the next number, and an empty table gives 0.
                int count2 = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
                DBConnectSqlite.DBCommand.Parameters.Clear();
                return count2;
            }
            else
                return count;

        }

        public static int GetCount(string dbcolumn, object val)
        {
            // Only the value is parameterised, as @val. The column name is placed into the text as
            // given.
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT COUNT(*) FROM tbStore WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
            int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return count;
        }

        public static int GetCount()
        {
            // Counts every row without a filter. No parameters are cleared because the command is
            // new.
            DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM tbStore", DBConnectSqlite.DBConnection);
            int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            return count;
        }
    }
}
