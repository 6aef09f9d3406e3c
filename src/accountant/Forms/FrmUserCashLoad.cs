/*
 * Copies every row of the SQLite table tbBillBody into tbBillBodyNew, then empties tbBillBody, and
 * shows progress on a bar while it runs. The constructor calls openNew, so the copy runs as soon
 * as the form is created. openNew reads the whole source table into a DataTable. It then reuses
 * the shared static DBConnectSqlite.DBCommand for one parameterized insert per row, moves the bar
 * with SetProgress, and calls DeleteALL only after the loop ends.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace accountant.Forms
{
    public class FrmUserCashLoad: Form
    {
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.ComponentModel.IContainer components = null;
        public FrmUserCashLoad()
        {
            InitializeComponent();
            this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            Lang.TranslateAllControls(this);
            CenterToScreen();
            openNew();
        }
        /// <summary>
        /// Runs on the shared command and replaces whatever CommandText openNew left there.
        /// </summary>
        public void DeleteALL()
        {
            DBConnectSqlite.DBCommand.CommandText = "DELETE FROM tbBillBody";
            DBConnectSqlite.DBCommand.ExecuteNonQuery();
            DBConnectSqlite.DBCommand.Parameters.Clear();
        }
        public void SetProgress(int value)
        {
            this.progressBar1.Value = value;
        }
        public void openNew()
        {
            DataTable dt = new DataTable();

            // Replaces the shared static command with a new one on the shared connection, and
            // every later statement in this form runs through it. Fill reads all rows into dt
            // before any insert, so changing CommandText inside the loop does not disturb the
            // read.
            DBConnectSqlite.DBCommand = new System.Data.SQLite.SQLiteCommand("SELECT * FROM tbBillBody", DBConnectSqlite.DBConnection);

            DBConnectSqlite.DBAdapter = new System.Data.SQLite.SQLiteDataAdapter(DBConnectSqlite.DBCommand);

            DBConnectSqlite.DBAdapter.Fill(dt);
            // ProgressBar.Value must stay between Minimum and Maximum, and the floor of 1 keeps
            // the starting value valid when the table is empty. With 3 rows the bar gets 1 before
            // the loop, then 1, 2 and 3.
            this.progressBar1.Maximum = Math.Max(dt.Rows.Count, 1);
            int x = 1;
            SetProgress(x);
            foreach (DataRow row in dt.Rows)
            {
                SetProgress(x);
                x++;
                // Each value is read back as text and parsed. A malformed guid or number, or a
                // null note, throws here, so the rows copied so far stay in tbBillBodyNew and
                // tbBillBody is left as it was.
                var guid = new Guid(row["guid"].ToString());
                var parentguid = new Guid(row["parentguid"].ToString());
                var number = (int)row["number"];
                var matguid = new Guid(row["matguid"].ToString());  
                var qty = float.Parse(row["qty"].ToString());
                var price = float.Parse(row["price"].ToString());
                var disamount = float.Parse(row["disVal"].ToString());
                var taxamount = decimal.Parse(row["TaxValue"].ToString());
                var note = (string)row["note"];

                // The column list names the nine columns filled here; TaxTotal and unite keep
                // their defaults.
                DBConnectSqlite.DBCommand.CommandText = "INSERT INTO tbBillBodyNew (guid, parentguid, number, matguid, qty, price, TaxValue, note, disVal) VALUES (@guid, @parentguid, @number, @matguid, @qty, @price, @TaxValue, @note ,@disVal)";

                DBConnectSqlite.DBCommand.Parameters.AddWithValue("@guid", guid);
                DBConnectSqlite.DBCommand.Parameters.AddWithValue("@parentguid", parentguid);
                DBConnectSqlite.DBCommand.Parameters.AddWithValue("@number", number);
                DBConnectSqlite.DBCommand.Parameters.AddWithValue("@matguid", matguid);
                DBConnectSqlite.DBCommand.Parameters.AddWithValue("@qty", qty);
                DBConnectSqlite.DBCommand.Parameters.AddWithValue("@price", price);
                DBConnectSqlite.DBCommand.Parameters.AddWithValue("@TaxValue", taxamount);
                DBConnectSqlite.DBCommand.Parameters.AddWithValue("@note", note);
                DBConnectSqlite.DBCommand.Parameters.AddWithValue("@disVal", disamount);

                DBConnectSqlite.DBCommand.ExecuteNonQuery();
                // Without clearing, AddWithValue would add a second set of the same names for the
                // next row.
                DBConnectSqlite.DBCommand.Parameters.Clear();


            }
            // Reached only if every insert succeeded, and it still runs when there were zero rows.
            DeleteALL();


        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        void InitializeComponent()
        {
            progressBar1 = new ProgressBar();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 12);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(196, 28);
            this.progressBar1.TabIndex = 0;
            // 
            // FrmUserCashLoad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(220, 53);
            this.Controls.Add(this.progressBar1);
            this.Cursor = System.Windows.Forms.Cursors.AppStarting;
            this.MaximizeBox = false;
            this.Name = "FrmUserCashLoad";
            this.Text = "سجل حركة المستخدم";
            this.ResumeLayout(false);

        }



    }
}
