/*
 * Maps one row of the SQLite table or view vwMatInCash to one object and runs its database work
 * through the shared static command, adapter and reader held by DBConnectSqlite. Instance methods
 * (Insert, Update, Delete, DeleteBy, DeleteALL) write the current object's properties. Static
 * methods read rows back: the Fill overloads rebuild the shared lstData list and dtData table, and
 * FindBy, IsExist, GetUniqueList, GetMaxNumber and GetCount return their result directly. Every
 * method sets or replaces DBConnectSqlite.DBCommand before it runs, and most clear its parameters
 * afterwards so the next call starts with none. DBConnectSqlite.DBConnection must already be open
 * before any of these methods is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Management;
using System.Windows.Forms;

namespace synoro_V2
{
    /// <summary>
    /// One instance holds one row, and its property names match the column names the SQL text and
    /// row readers use, so a rename has to be made in the property, the SQL strings and every
    /// reader block together.
    /// </summary>
    public class vwMatInCash
    {
         /// <summary>
         /// Result of the last Fill call, one object per row in the order the adapter returned
         /// them; each Fill replaces it with a new list.
         /// </summary>
         public static List<vwMatInCash> lstData;

         /// <summary>
         /// The raw rows behind lstData from the same Fill call, kept in step with lstData because
         /// both are recreated at the start of every Fill.
         /// </summary>
         public static DataTable dtData;


         /// <summary>
         /// Each DataGUI attribute pairs a property with a display name, a format string, a
         /// visibility flag, a width and a control name, all given here as named arguments.
         /// </summary>
         [DataGUI(GUIName = "Guid", Formatting = "",Visibility = true, Width = 100,ControlName = "")]
         public Guid Guid { get; set; }
   
         [DataGUI(GUIName = "GroupName", Formatting = "",Visibility = true, Width = 100,ControlName = "TxtGroupName")]
         public string GroupName { get; set; }
   
         [DataGUI(GUIName = "code", Formatting = "",Visibility = true, Width = 100,ControlName = "Txtcode")]
         public string code { get; set; }
   
         [DataGUI(GUIName = "name", Formatting = "",Visibility = true, Width = 100,ControlName = "Txtname")]
         public string name { get; set; }
   
         /// <summary>
         /// BuyPrice and SellPrice are float while the other money and quantity fields are decimal,
         /// so the readers parse these two with float.Parse and the rest with decimal.Parse.
         /// </summary>
         [DataGUI(GUIName = "BuyPrice", Formatting = "N2",Visibility = true, Width = 100,ControlName = "TxtBuyPrice")]
         public float BuyPrice { get; set; }
   
         [DataGUI(GUIName = "SellPrice", Formatting = "N2",Visibility = true, Width = 100,ControlName = "TxtSellPrice")]
         public float SellPrice { get; set; }
   
         [DataGUI(GUIName = "DiscountVal", Formatting = "N2",Visibility = true, Width = 100,ControlName = "TxtDiscountVal")]
         public decimal DiscountVal { get; set; }
   
         [DataGUI(GUIName = "DiscountPercent", Formatting = "N2",Visibility = true, Width = 100,ControlName = "TxtDiscountPercent")]
         public decimal DiscountPercent { get; set; }
   
         [DataGUI(GUIName = "ActivateOffer", Formatting = "",Visibility = true, Width = 100,ControlName = "ChkActivateOffer")]
         public bool ActivateOffer { get; set; }
   
         /// <summary>
         /// FromDate and ToDate carry the standard date pattern dd/MM/yyyy, and each is stored next
         /// to a separate long column (FromDateD, ToDateD) that is written and read on its own.
         /// </summary>
         [DataGUI(GUIName = "FromDate", Formatting = "dd/MM/yyyy",Visibility = true, Width = 100,ControlName = "dtFromDate")]
         public DateTime FromDate { get; set; }
   
         [DataGUI(GUIName = "FromDateD", Formatting = "",Visibility = true, Width = 100,ControlName = "TxtFromDateD")]
         public long FromDateD { get; set; }
   
         [DataGUI(GUIName = "ToDate", Formatting = "dd/MM/yyyy",Visibility = true, Width = 100,ControlName = "dtToDate")]
         public DateTime ToDate { get; set; }
   
         [DataGUI(GUIName = "ToDateD", Formatting = "",Visibility = true, Width = 100,ControlName = "TxtToDateD")]
         public long ToDateD { get; set; }
   
         [DataGUI(GUIName = "FeePercent", Formatting = "N2",Visibility = true, Width = 100,ControlName = "TxtFeePercent")]
         public decimal FeePercent { get; set; }
   
         [DataGUI(GUIName = "Barcode", Formatting = "",Visibility = true, Width = 100,ControlName = "TxtBarcode")]
         public string Barcode { get; set; }
   
         [DataGUI(GUIName = "MinQty", Formatting = "N2",Visibility = true, Width = 100,ControlName = "TxtMinQty")]
         public decimal MinQty { get; set; }
   
         [DataGUI(GUIName = "MinPrice", Formatting = "N2",Visibility = true, Width = 100,ControlName = "TxtMinPrice")]
         public decimal MinPrice { get; set; }
   
         [DataGUI(GUIName = "CurrentQty", Formatting = "N2",Visibility = true, Width = 100,ControlName = "TxtCurrentQty")]
         public decimal CurrentQty { get; set; }
   
         [DataGUI(GUIName = "ShowInCash", Formatting = "",Visibility = true, Width = 100,ControlName = "ChkShowInCash")]
         public bool ShowInCash { get; set; }
   
         /// <summary>
         /// Read back with a direct byte[] cast, so the Pic column has to hold a blob value for
         /// every row that is read.
         /// </summary>
         [DataGUI(GUIName = "Pic", Formatting = "",Visibility = true, Width = 100,ControlName = "TxtPic")]
         public Byte[] Pic { get; set; }
        

        #region DataBase Function




        /// <summary>
        /// Writes this object as a new row using the shared command, overwriting its CommandText
        /// while leaving the connection it is bound to unchanged.
        /// </summary>
        public void Insert()
        {
           
           // VALUES lists no column names, so the twenty placeholders must follow the table's
           // column order exactly; adding or reordering a column means changing this list to
           // match.
           DBConnectSqlite.DBCommand.CommandText = "INSERT INTO vwMatInCash VALUES (@Guid, @GroupName, @code, @name, @BuyPrice, @SellPrice, @DiscountVal, @DiscountPercent, @ActivateOffer, @FromDate, @FromDateD, @ToDate, @ToDateD, @FeePercent, @Barcode, @MinQty, @MinPrice, @CurrentQty, @ShowInCash, @Pic)";
           
           // Parameters bind by name, so the order of these AddWithValue calls does not affect
           // which value lands in which placeholder.
           DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
           
           DBConnectSqlite.DBCommand.Parameters.AddWithValue("@GroupName", GroupName);
           
           DBConnectSqlite.DBCommand.Parameters.AddWithValue("@code", code);
           
           DBConnectSqlite.DBCommand.Parameters.AddWithValue("@name", name);
           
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
           
           DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ShowInCash", ShowInCash);
           
           DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Pic", Pic);
           

            // If execution throws, Parameters.Clear below is never reached, and the added
            // parameters stay on the shared command.
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
            // Clearing matters because the command object is reused; without it the next method
            // would find these twenty parameters still attached.
            DBConnectSqlite.DBCommand.Parameters.Clear();
        }

        /// <summary>
        /// Rewrites every column of the row whose Guid equals this object's Guid; when no row
        /// matches, nothing changes and no error is raised.
        /// </summary>
        public void Update()
        {
           
           // Guid appears only in the WHERE clause, so the key of an existing row is never changed
           // by this method.
           DBConnectSqlite.DBCommand.CommandText = "UPDATE vwMatInCash SET GroupName = @GroupName, code = @code, name = @name, BuyPrice = @BuyPrice, SellPrice = @SellPrice, DiscountVal = @DiscountVal, DiscountPercent = @DiscountPercent, ActivateOffer = @ActivateOffer, FromDate = @FromDate, FromDateD = @FromDateD, ToDate = @ToDate, ToDateD = @ToDateD, FeePercent = @FeePercent, Barcode = @Barcode, MinQty = @MinQty, MinPrice = @MinPrice, CurrentQty = @CurrentQty, ShowInCash = @ShowInCash, Pic = @Pic WHERE Guid = @Guid";
           
           DBConnectSqlite.DBCommand.Parameters.AddWithValue("@GroupName", GroupName);
           
           DBConnectSqlite.DBCommand.Parameters.AddWithValue("@code", code);
           
           DBConnectSqlite.DBCommand.Parameters.AddWithValue("@name", name);
           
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
           
           DBConnectSqlite.DBCommand.Parameters.AddWithValue("@ShowInCash", ShowInCash);
           
           DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Pic", Pic);
           
           // Added last here but matched by name, so its position in the parameter list does not
           // matter.
           DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
            DBConnectSqlite.DBCommand.Parameters.Clear();
        }

        /// <summary>
        /// Removes the row or rows whose Guid equals this object's Guid; the other properties are
        /// not consulted.
        /// </summary>
        public void Delete()
        {
          
            DBConnectSqlite.DBCommand.CommandText = "DELETE FROM vwMatInCash WHERE Guid = @Guid";
                
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", Guid);
            

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
            DBConnectSqlite.DBCommand.Parameters.Clear();
        }

        /// <summary>
        /// Deletes every row where dbcolumn equals val, naming the parameter after the column;
        /// dbcolumn is inserted into the SQL text as is, so it must be an exact column name.
        /// </summary>
        public void DeleteBy(string dbcolumn, object val)
        {
            // For example, dbcolumn "GroupName" yields the statement DELETE FROM vwMatInCash WHERE
            // GroupName = @GroupName.
            DBConnectSqlite.DBCommand.CommandText = string.Format("DELETE FROM vwMatInCash  WHERE {0} = {1}", dbcolumn, "@" + dbcolumn);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
            DBConnectSqlite.DBCommand.Parameters.Clear();
        }

        /// <summary>
        /// Removes all rows in vwMatInCash without any condition.
        /// </summary>
        public void DeleteALL()
        {
            DBConnectSqlite.DBCommand.CommandText = "DELETE FROM vwMatInCash";
          

            DBConnectSqlite.DBCommand.ExecuteNonQuery();
            // No parameters were added, but this still clears whatever an earlier call left on the
            // shared command.
            DBConnectSqlite.DBCommand.Parameters.Clear();
        }

        #region Fill

        /// <summary>
        /// Loads every row into dtData and lstData, replacing both and also replacing the shared
        /// command and adapter that other methods go on to use.
        /// </summary>
        public static void Fill()
        {
            lstData = new List<vwMatInCash>();
            dtData = new DataTable();
            // Assigning a new command here drops any parameters left on the previous one, which is
            // why this overload has no Parameters.Clear call.
            DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwMatInCash", DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
            // The adapter opens and closes nothing itself when the connection is already open; it
            // copies all rows into dtData before the loop walks them.
            DBConnectSqlite.DBAdapter.Fill(dtData);

            // Each row is turned into a new object; any failing conversion below throws and stops
            // the loop, leaving lstData holding only the rows read so far.
            foreach (DataRow row in dtData.Rows)
            {
                var spData = new vwMatInCash();
                
                // The Guid column is read through its text form, so it must hold something Guid's
                // constructor can parse or a FormatException is thrown.
                spData.Guid = new Guid(row["Guid"].ToString());
             
                // Direct casts like this one throw InvalidCastException when the column holds
                // NULL, so these text, bool, date and blob columns must have a value in every row.
                spData.GroupName =  (string)row["GroupName"];
                 
                spData.code =  (string)row["code"];
                 
                spData.name =  (string)row["name"];
                 
                // Numbers go through ToString and back through Parse, both using the current
                // culture, so a stored 12.5 becomes "12.5" and then 12.5 again.
                spData.BuyPrice = float.Parse(row["BuyPrice"].ToString());
                 
                spData.SellPrice = float.Parse(row["SellPrice"].ToString());
                 
                spData.DiscountVal = decimal.Parse(row["DiscountVal"].ToString());
                 
                spData.DiscountPercent = decimal.Parse(row["DiscountPercent"].ToString());
                 
                spData.ActivateOffer =  (bool)row["ActivateOffer"];
                 
                spData.FromDate =  (DateTime)row["FromDate"];
                 
                // Here the long columns are cast directly from the DataTable cell, while FindBy
                // parses their text form with long.Parse instead.
                spData.FromDateD = (long)row["FromDateD"];
                 
                spData.ToDate =  (DateTime)row["ToDate"];
                 
                spData.ToDateD = (long)row["ToDateD"];
                 
                spData.FeePercent = decimal.Parse(row["FeePercent"].ToString());
                 
                spData.Barcode =  (string)row["Barcode"];
                 
                spData.MinQty = decimal.Parse(row["MinQty"].ToString());
                 
                spData.MinPrice = decimal.Parse(row["MinPrice"].ToString());
                 
                spData.CurrentQty = decimal.Parse(row["CurrentQty"].ToString());
                 
                spData.ShowInCash =  (bool)row["ShowInCash"];
                 
                // Last mapped field; after it the object is complete and is appended to lstData.
                spData.Pic =  (byte[])row["Pic"];


                lstData.Add(spData);
            }
        }

        /// <summary>
        /// Same as the parameterless Fill but restricted to rows whose Guid equals guid, so lstData
        /// ends with zero rows when none match.
        /// </summary>
        public static void Fill(Guid guid)
        {
            lstData = new List<vwMatInCash>();
            dtData = new DataTable();
            DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM vwMatInCash WHERE Guid = @Guid", DBConnectSqlite.DBConnection);
            // The Guid is bound as a parameter value, leaving the matching against the stored
            // column to the SQLite provider.
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@Guid", guid);
            
            DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
            DBConnectSqlite.DBAdapter.Fill(dtData);

            foreach (DataRow row in dtData.Rows)
            {
                var spData = new vwMatInCash();
                
                spData.Guid = new Guid(row["Guid"].ToString());
            
                spData.GroupName =  (string)row["GroupName"];
             
                spData.code =  (string)row["code"];
             
                spData.name =  (string)row["name"];
             
                spData.BuyPrice = float.Parse(row["BuyPrice"].ToString());
             
                spData.SellPrice = float.Parse(row["SellPrice"].ToString());
             
                spData.DiscountVal = decimal.Parse(row["DiscountVal"].ToString());
             
                spData.DiscountPercent = decimal.Parse(row["DiscountPercent"].ToString());
             
                spData.ActivateOffer =  (bool)row["ActivateOffer"];
             
                spData.FromDate =  (DateTime)row["FromDate"];
             
                spData.FromDateD = (long)row["FromDateD"];
             
                spData.ToDate =  (DateTime)row["ToDate"];
             
                spData.ToDateD = (long)row["ToDateD"];
             
                spData.FeePercent = decimal.Parse(row["FeePercent"].ToString());
             
                spData.Barcode =  (string)row["Barcode"];
             
                spData.MinQty = decimal.Parse(row["MinQty"].ToString());
             
                spData.MinPrice = decimal.Parse(row["MinPrice"].ToString());
             
                spData.CurrentQty = decimal.Parse(row["CurrentQty"].ToString());
             
                spData.ShowInCash =  (bool)row["ShowInCash"];
             
                spData.Pic =  (byte[])row["Pic"];

                lstData.Add(spData);
            }
            
            // Runs after the adapter has filled dtData, so the parameter is gone only once the
            // query is finished.
            DBConnectSqlite.DBCommand.Parameters.Clear();
        }

        public static void Fill(string dbcolumn, object val)
        {
            lstData = new List<vwMatInCash>();
            dtData = new DataTable();
            // For example, dbcolumn "code" and val "A1" run SELECT * FROM vwMatInCash WHERE code =
            // @val with @val set to "A1".
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwMatInCash WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
            DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
            DBConnectSqlite.DBAdapter.Fill(dtData);

            foreach (DataRow row in dtData.Rows)
            {
                var spData = new vwMatInCash();
                
                spData.Guid = new Guid(row["Guid"].ToString());
      
                spData.GroupName =  (string)row["GroupName"];
    
                spData.code =  (string)row["code"];
    
                spData.name =  (string)row["name"];
    
                spData.BuyPrice = float.Parse(row["BuyPrice"].ToString());
    
                spData.SellPrice = float.Parse(row["SellPrice"].ToString());
    
                spData.DiscountVal = decimal.Parse(row["DiscountVal"].ToString());
    
                spData.DiscountPercent = decimal.Parse(row["DiscountPercent"].ToString());
    
                spData.ActivateOffer =  (bool)row["ActivateOffer"];
    
                spData.FromDate =  (DateTime)row["FromDate"];
    
                spData.FromDateD = (long)row["FromDateD"];
    
                spData.ToDate =  (DateTime)row["ToDate"];
    
                spData.ToDateD = (long)row["ToDateD"];
    
                spData.FeePercent = decimal.Parse(row["FeePercent"].ToString());
    
                spData.Barcode =  (string)row["Barcode"];
    
                spData.MinQty = decimal.Parse(row["MinQty"].ToString());
    
                spData.MinPrice = decimal.Parse(row["MinPrice"].ToString());
    
                spData.CurrentQty = decimal.Parse(row["CurrentQty"].ToString());
    
                spData.ShowInCash =  (bool)row["ShowInCash"];
    
                spData.Pic =  (byte[])row["Pic"];

                lstData.Add(spData);
            }
            
            DBConnectSqlite.DBCommand.Parameters.Clear();
        }


        /// <summary>
        /// Searches rows by a free-text keyword together with a group name and fills lstData and
        /// dtData with what matches.
        /// </summary>
        public static void Fill(string dbcolumn, string keyword, string GroupName )
        {
            // Quotes are stripped and spaces become %, so "red apple" turns into "red%apple",
            // which the LIKE pattern below widens to "%red%apple%".
            keyword = keyword.Replace("'", "");
            keyword = keyword.Replace(" ", "%");
            // لفصل الكلمات لتصبح مع بعض
            
            lstData = new List<vwMatInCash>();
            dtData = new DataTable();
            // SQL evaluates AND before OR, so a row is kept if its name matches the pattern, or if
            // its code and barcode both equal the keyword and its group equals GroupName.
            DBConnectSqlite.DBCommand = new SQLiteCommand(@"SELECT * FROM vwMatInCash WHERE name LIKE @like OR Code = @keyword AND GroupName = @GroupName AND BarCode = @BarCode", DBConnectSqlite.DBConnection);
            // The same edited keyword feeds the LIKE pattern, the code comparison and the barcode
            // comparison.
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@like", "%" + keyword + "%");
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@keyword", keyword);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@GroupName", GroupName);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@BarCode", keyword);
            DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
            DBConnectSqlite.DBAdapter.Fill(dtData);

            foreach (DataRow row in dtData.Rows)
            {
                var spData = new vwMatInCash();
                
                spData.Guid = new Guid(row["Guid"].ToString());
    
                spData.GroupName =  (string)row["GroupName"];
    
                spData.code =  (string)row["code"];
    
                spData.name =  (string)row["name"];
    
                spData.BuyPrice = float.Parse(row["BuyPrice"].ToString());
    
                spData.SellPrice = float.Parse(row["SellPrice"].ToString());
    
                spData.DiscountVal = decimal.Parse(row["DiscountVal"].ToString());
    
                spData.DiscountPercent = decimal.Parse(row["DiscountPercent"].ToString());
    
                spData.ActivateOffer =  (bool)row["ActivateOffer"];
    
                spData.FromDate =  (DateTime)row["FromDate"];
 
                spData.FromDateD = (long)row["FromDateD"];
    
                spData.ToDate =  (DateTime)row["ToDate"];
    
                spData.ToDateD = (long)row["ToDateD"];
    
                spData.FeePercent = decimal.Parse(row["FeePercent"].ToString());
    
                spData.Barcode =  (string)row["Barcode"];
    
                spData.MinQty = decimal.Parse(row["MinQty"].ToString());
    
                spData.MinPrice = decimal.Parse(row["MinPrice"].ToString());
    
                spData.CurrentQty = decimal.Parse(row["CurrentQty"].ToString());
    
                spData.ShowInCash = (bool)row["ShowInCash"];
    
                spData.Pic =  (byte[])row["Pic"];

                lstData.Add(spData);
            }
            
            DBConnectSqlite.DBCommand.Parameters.Clear();
        }
 /// <summary>
 /// Text search on one chosen column, returning every row whose value in that column contains all
 /// keyword words in the given order.
 /// </summary>
 public static void Fill(string dbcolumn, string keyword )
        {
            keyword = keyword.Replace("'", "");
            keyword = keyword.Replace(" ", "%");
            // لفصل الكلمات لتصبح مع بعض
            
            lstData = new List<vwMatInCash>();
            dtData = new DataTable();
            // Only the column name is formatted into the SQL; the pattern itself is a parameter,
            // so a keyword of "" becomes "%%" and matches every non-NULL value.
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format(@"SELECT * FROM vwMatInCash WHERE {0} LIKE @like", dbcolumn), DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@like", "%" + keyword + "%");
            DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
            DBConnectSqlite.DBAdapter.Fill(dtData);

            foreach (DataRow row in dtData.Rows)
            {
                var spData = new vwMatInCash();
                
                spData.Guid = new Guid(row["Guid"].ToString());
    
                spData.GroupName =  (string)row["GroupName"];
    
                spData.code =  (string)row["code"];
    
                spData.name =  (string)row["name"];
    
                spData.BuyPrice = float.Parse(row["BuyPrice"].ToString());
    
                spData.SellPrice = float.Parse(row["SellPrice"].ToString());
    
                spData.DiscountVal = decimal.Parse(row["DiscountVal"].ToString());
    
                spData.DiscountPercent = decimal.Parse(row["DiscountPercent"].ToString());
    
                spData.ActivateOffer =  (bool)row["ActivateOffer"];
    
                spData.FromDate =  (DateTime)row["FromDate"];
    
                spData.FromDateD = (long)row["FromDateD"];
    
                spData.ToDate =  (DateTime)row["ToDate"];
    
                spData.ToDateD = (long)row["ToDateD"];
    
                spData.FeePercent = decimal.Parse(row["FeePercent"].ToString());
    
                spData.Barcode =  (string)row["Barcode"];
    
                spData.MinQty = decimal.Parse(row["MinQty"].ToString());
    
                spData.MinPrice = decimal.Parse(row["MinPrice"].ToString());
    
                spData.CurrentQty = decimal.Parse(row["CurrentQty"].ToString());
    
                spData.ShowInCash = (bool)row["ShowInCash"];
    
                spData.Pic =  (byte[])row["Pic"];

                lstData.Add(spData);
            }
            
            DBConnectSqlite.DBCommand.Parameters.Clear();
        }



        #endregion Fill

        #region FindBy

        /// <summary>
        /// Returns one object for the first matching column and value; if no row matches, the
        /// returned object is new with all properties at their defaults (empty Guid, null strings,
        /// zero numbers).
        /// </summary>
        public static vwMatInCash FindBy(string dbcolumn, object val)
        {
            // Created before the query so the method has something to return even when the reader
            // yields no rows.
            var spData = new vwMatInCash();
           
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT * FROM vwMatInCash WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
            DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();

            // Every row read overwrites the same object, so with several matches the returned
            // values come from the last row the reader produced.
            while (DBConnectSqlite.DBReader.Read())
            {
                spData.Guid = new Guid(DBConnectSqlite.DBReader["Guid"].ToString());
            
                spData.GroupName =  (string)DBConnectSqlite.DBReader["GroupName"];
             
                spData.code =  (string)DBConnectSqlite.DBReader["code"];
             
                spData.name =  (string)DBConnectSqlite.DBReader["name"];
             
                spData.BuyPrice = float.Parse(DBConnectSqlite.DBReader["BuyPrice"].ToString());
             
                spData.SellPrice = float.Parse(DBConnectSqlite.DBReader["SellPrice"].ToString());
             
                spData.DiscountVal = decimal.Parse(DBConnectSqlite.DBReader["DiscountVal"].ToString());
             
                spData.DiscountPercent = decimal.Parse(DBConnectSqlite.DBReader["DiscountPercent"].ToString());
             
                spData.ActivateOffer =  (bool)DBConnectSqlite.DBReader["ActivateOffer"];
             
                spData.FromDate =  (DateTime)DBConnectSqlite.DBReader["FromDate"];
             
                spData.FromDateD = long.Parse(DBConnectSqlite.DBReader["FromDateD"].ToString());
             
                spData.ToDate =  (DateTime)DBConnectSqlite.DBReader["ToDate"];
             
                spData.ToDateD = long.Parse(DBConnectSqlite.DBReader["ToDateD"].ToString());
             
                spData.FeePercent = decimal.Parse(DBConnectSqlite.DBReader["FeePercent"].ToString());
             
                spData.Barcode =  (string)DBConnectSqlite.DBReader["Barcode"];
             
                spData.MinQty = decimal.Parse(DBConnectSqlite.DBReader["MinQty"].ToString());
             
                spData.MinPrice = decimal.Parse(DBConnectSqlite.DBReader["MinPrice"].ToString());
             
                spData.CurrentQty = decimal.Parse(DBConnectSqlite.DBReader["CurrentQty"].ToString());
             
                spData.ShowInCash =  (bool)DBConnectSqlite.DBReader["ShowInCash"];
             
                spData.Pic =  (byte[])DBConnectSqlite.DBReader["Pic"];

            }
            
            // The reader must be closed here, because the connection cannot run another command
            // while a reader on it is still open.
            DBConnectSqlite.DBReader.Close();
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return spData;
        }
        #endregion FindBy


        #region IsExist

        /// <summary>
        /// Reports whether at least one row has val in dbcolumn, by counting matches rather than
        /// loading them.
        /// </summary>
        public static bool IsExist(string dbcolumn, object val)
        {
            bool retValue = false;
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT count(*) FROM vwMatInCash WHERE {0} = {1}", dbcolumn, "@" + dbcolumn), DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue(string.Format("@{0}", dbcolumn), val);
            // COUNT(*) always returns one number, even for zero matches, so its text can be parsed
            // to int without a null check.
            var res = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            // Any count of one or more yields true; zero yields false.
            retValue = res > 0 ? true : false;
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return retValue;
        }
        #endregion IsExist


        #region GetUniqueList

        /// <summary>
        /// Returns each distinct value of dbcolumn as a string, in the order SQLite returns them,
        /// with duplicates removed by the query.
        /// </summary>
        public static List<string> GetUniqueList(string dbcolumn)
        {
            var retValue = new List<string>();

            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT DISTINCT {0} FROM vwMatInCash", dbcolumn), DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBReader = DBConnectSqlite.DBCommand.ExecuteReader();

            while (DBConnectSqlite.DBReader.Read())
            {
                // The value is cast straight to string, so the column has to hold text and no NULL
                // in any row or the cast throws.
                retValue.Add((string)DBConnectSqlite.DBReader[dbcolumn.ToString()]);
            }

            // Closed before returning so the shared connection can run the next command.
            DBConnectSqlite.DBReader.Close();
            return retValue;
        }

        /// <summary>
        /// Returns the largest value in dbcolumn as an int, or 0 when the table is empty.
        /// </summary>
        public static int GetMaxNumber(string dbcolumn)
        {
            DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwMatInCash", DBConnectSqlite.DBConnection);
            int count = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            // The count check comes first because MAX over no rows gives NULL, whose text is empty
            // and would make int.Parse throw; with 0 rows the method returns 0 instead.
            if (count >= 1)
            {
                DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT MAX({0}) FROM vwMatInCash", dbcolumn), DBConnectSqlite.DBConnection);
                // The column's maximum must be a whole number that fits an int; a stored 42
                // returns 42, while a value like 42.5 makes int.Parse throw.
                int retValue = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
                DBConnectSqlite.DBCommand.Parameters.Clear();
                return retValue;
            }
            else
            {
                // Only reached when count is 0, so this returns 0.
                return count;
            }
        }

        #endregion GetUniqueList


        #region GetCount


        public static int GetCount(string dbcolumn, object val)
        {
            DBConnectSqlite.DBCommand = new SQLiteCommand(string.Format("SELECT COUNT(*) FROM vwMatInCash WHERE {0} = @val", dbcolumn), DBConnectSqlite.DBConnection);
            DBConnectSqlite.DBCommand.Parameters.AddWithValue("@val", val);
            int retValue = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            DBConnectSqlite.DBCommand.Parameters.Clear();
            return retValue;
        }

        /// <summary>
        /// Counts every row in vwMatInCash; an empty table returns 0.
        /// </summary>
        public static int GetCount()
        {
            DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT COUNT(*) FROM vwMatInCash", DBConnectSqlite.DBConnection);
            // No parameters are added here, so this overload skips the Parameters.Clear call the
            // other overloads make.
            int retValue = int.Parse(DBConnectSqlite.DBCommand.ExecuteScalar().ToString());
            return retValue;
        }
        #endregion GetCount

        #endregion DataBase Function


    }
}
