/*
 * Handlers for the point-of-sale form's buttons, grid and menus: they scroll the item panel, clear
 * grid rows, open cash-calculator, invoice-search and report dialogs, and pick a payment type from
 * buttons or from a list read from the SQLite PaymentMethods table. Saving calls Add and then
 * fires the new-invoice button, which resets the form, fills in a default store and account, and
 * marks the dirty tracker clean. FillFormReturnSell copies the binding source's current bill
 * header and its body into the controls. Many handlers end by marking the tracker clean so that
 * values the code loads are not counted as user edits.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using accountant;
using accountant.Forms;
using ComponentFactory.Krypton.Toolkit;
using FastReport;
using WinformsDirtyTracking;
using ZatcaIntegrationSDK;

namespace DataBaseTemplate
{
    public partial class FrmPointOfSellNew : KryptonForm
    {
        private void button4_Click(object sender, EventArgs e)
        {
            // Clears the grid row the cursor is on, using the current row's index.
            ClearDataGridRow(DataGridMain.CurrentRow.Index);
        }

        private void button6_Click(object sender, EventArgs e)
        {
            // AutoScrollPosition reads back as negative offsets but is set with positive ones, so
            // Y is negated first; subtracting SmallChange scrolls the item panel up one step, with
            // X kept at 0.
            PnlMats.AutoScrollPosition = new Point(0, PnlMats.AutoScrollPosition.Y * -1 - PnlMats.VerticalScroll.SmallChange);
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // Same negation as the scroll-up button, but adding SmallChange scrolls the panel down
            // one step.
            PnlMats.AutoScrollPosition = new Point(0, PnlMats.AutoScrollPosition.Y * -1 + PnlMats.VerticalScroll.SmallChange);
        }

        /// <summary>
        /// Builds a flat 300x100 payment-method button at runtime and wires it to
        /// BtnPaymentMethod_Click.
        /// </summary>
        private void CreatePaymentMethodButton()
        {
            Button btnPaymentMethod1 = new Button
            {
                Text = "اختر طريقة الدفع",
                Font = new Font("Arial", 16f, FontStyle.Bold),
                Size = new Size(300, 100),
                BackColor = Color.MidnightBlue,
                ForeColor = Color.White,
                FlatStyle = FlatStyle.Flat
            };
            btnPaymentMethod1.FlatAppearance.BorderSize = 0;
            // Puts the button flush with the right edge: a client width of 1200 gives x = 1200 -
            // 300 = 900. The top-right anchor keeps it there when the form is resized.
            btnPaymentMethod1.Location = new Point(base.ClientSize.Width - btnPaymentMethod1.Width, 0);
            btnPaymentMethod1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnPaymentMethod1.Click += BtnPaymentMethod_Click;
            base.Controls.Add(btnPaymentMethod1);
        }

        /// <summary>
        /// Shows the payment methods in a modal list. A double-click only reports the choice and
        /// closes the list; it does not change CmbPayType or any button text.
        /// </summary>
        private void BtnPaymentMethod_Click(object sender, EventArgs e)
        {
            List<string> paymentMethods = GetPaymentMethods();
            Form paymentForm = new Form
            {
                Text = "اختر طريقة الدفع",
                Size = new Size(400, 300),
                StartPosition = FormStartPosition.CenterParent
            };
            ListBox lstPaymentMethods = new ListBox
            {
                Font = new Font("Arial", 14f),
                Dock = DockStyle.Fill,
                DataSource = paymentMethods
            };
            lstPaymentMethods.DoubleClick += delegate
            {
                string text = lstPaymentMethods.SelectedItem.ToString();
                MessageBox.Show("تم اختيار طريقة الدفع: " + text);
                paymentForm.Close();
            };
            paymentForm.Controls.Add(lstPaymentMethods);
            paymentForm.ShowDialog();
        }

        /// <summary>
        /// Returns the Name values in the order the reader yields them. The query has no ORDER BY
        /// and runs on the shared DBConnectSqlite.DBConnection, which is left open.
        /// </summary>
        private List<string> GetPaymentMethods()
        {
            List<string> list = new List<string>();
            string cmdText = "SELECT Name FROM PaymentMethods";
            using (SQLiteCommand sQLiteCommand = new SQLiteCommand(cmdText, DBConnectSqlite.DBConnection))
            {
                using (SQLiteDataReader sQLiteDataReader = sQLiteCommand.ExecuteReader())
                {
                    while (sQLiteDataReader.Read())
                    {
                        list.Add(sQLiteDataReader["Name"].ToString());
                    }
                }
            }
            return list;
        }

        private void button7_Click(object sender, EventArgs e)
        {
            // Selects pay-type index 0 and swaps colours so the pressed button is crimson and
            // button8 turns white with red text.
            CmbPayType.SelectedIndex = 0;
            button8.BackColor = Color.White;
            button8.ForeColor = Color.Red;
            button7.BackColor = Color.Crimson;
            button7.ForeColor = Color.White;
        }

        private void button8_Click(object sender, EventArgs e)
        {
            // Mirror of button7: selects index 2, makes button8 crimson and button7 white with red
            // text.
            CmbPayType.SelectedIndex = 2;
            button7.BackColor = Color.White;
            button7.ForeColor = Color.Red;
            button8.BackColor = Color.Crimson;
            button8.ForeColor = Color.White;
        }

        private void DataGridMain_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The calculator gets totalnet and accountguid from a newly created header object, not
            // from the bill shown on the form.
            tbBillHeader tbBillHeader = new tbBillHeader();
            // Column 6 edits quantity and column 7 edits price. Both take the calculator's static
            // cash value only when the dialog returns OK, then rerun DataGrid_CellEndEdit on the
            // same cell arguments.
            if (e.ColumnIndex == 6)
            {
                FrmCashCalc frmCashCalc = new FrmCashCalc(tbBillHeader.totalnet, tbBillHeader.accountguid);
                if (frmCashCalc.ShowDialog() == DialogResult.OK)
                {
                    DataGridMain[colqty.Name, e.RowIndex].Value = FrmCashCalc.cash.ToString();
                    DataGrid_CellEndEdit(sender, e);
                }
            }
            if (e.ColumnIndex == 7)
            {
                FrmCashCalc frmCashCalc2 = new FrmCashCalc(tbBillHeader.totalnet, tbBillHeader.accountguid);
                if (frmCashCalc2.ShowDialog() == DialogResult.OK)
                {
                    DataGridMain[colprice.Name, e.RowIndex].Value = FrmCashCalc.cash.ToString();
                    DataGrid_CellEndEdit(sender, e);
                }
            }
        }

        private void LblTotal_Paint(object sender, PaintEventArgs e)
        {
        }

        private void LblAll_Paint(object sender, PaintEventArgs e)
        {
        }

        private void kryptonLabel8_Paint(object sender, PaintEventArgs e)
        {
        }

        private void label1_Click(object sender, EventArgs e)
        {
        }

        private void button10_Click(object sender, EventArgs e)
        {
            // A successful save starts a fresh invoice through the new-invoice button and marks the
            // tracker clean.
            if (Add(false))
            {
                button11.PerformClick();
                dirtytracker.MarkAsClean();
            }
            // Barcode input gets focus whether or not the save succeeded, ready for the next scan.
            TxtBarCode.TabIndex = 0;
            TxtBarCode.Focus();
        }

        /// <summary>
        /// Same save-then-new-invoice flow as button10, but calls Add with true and does not move
        /// focus to the barcode box.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            if (Add(true))
            {
                button11.PerformClick();
                dirtytracker.MarkAsClean();
            }
        }

        private void button11_Click(object sender, EventArgs e)
        {
            // Resets the form into new-invoice mode, where save and edit buttons are hidden and
            // delete is disabled.
            NewFill();
            BtnAdd.Visible = false;
            BtnEdit.Visible = false;
            isNew = true;
            BtnDelete.Enabled = false;
            Clear();
            tbStore tbStore = new tbStore();
            // Users with the change-store permission, and admins, get the store with the fixed
            // guid. Everyone else gets the store whose UserGuid is the current user's guid.
            tbStore = ((IsPermissionGranted("السماح بتغيير المستودع") || FrmMain.currentuser.IsAdmin) ? tbStore.FindBy("Guid", new Guid("6DEE578C-5497-478C-A094-FAB22F39E4C2")) : ((!IsPermissionGranted("السماح بتغيير المستودع")) ? tbStore.FindBy("UserGuid", FrmMain.currentuser.guid) : tbStore.FindBy("Guid", new Guid("6DEE578C-5497-478C-A094-FAB22F39E4C2"))));
            // The account box is always preset to the account with this fixed guid.
            vwAccoutnSelect vwAccoutnSelect = vwAccoutnSelect.FindBy("Guid", new Guid("A3A99904-B568-4339-9EAA-8AEB5A384227"));
            TxtStore.Tag = tbStore;
            TxtStore.Text = tbStore.Number.ToString() + "-" + tbStore.Name;
            TxtSelect.Tag = vwAccoutnSelect;
            TxtSelect.Text = vwAccoutnSelect.Code.ToString() + "-" + vwAccoutnSelect.Name;
            TxtRemain.Text = string.Empty;
            TxtPayment.Text = string.Empty;
            // Marking clean after the defaults are filled in keeps them from counting as unsaved
            // changes.
            dirtytracker.MarkAsClean();
            bindingNavigatorPositionItem.Text = string.Empty;
            TxtBarCode.TabIndex = 0;
            TxtBarCode.Focus();
        }

        private void button12_Click(object sender, EventArgs e)
        {
            // The form is cleared and marked clean before the search dialog opens. Cancelling
            // therefore still leaves an empty form.
            Clear();
            dirtytracker.MarkAsClean();
            FrmSearchInvoice frmSearchInvoice = new FrmSearchInvoice();
            frmSearchInvoice.Owner = this;
            if (frmSearchInvoice.ShowDialog() == DialogResult.OK)
            {
                int number = frmSearchInvoice.number;
                // The invoice is looked up among the sell bills by the number returned from the
                // search form (other bill types number from 1 too), and its guid drives the reprint.
                global::tbBillHeader.Fill("billtype", types.bills.sell);
                tbBillHeader tbBillHeader = global::tbBillHeader.lstData.Find(bill => bill.number == number);
                Guid guid = tbBillHeader.guid;
                PrintFromGuidShow(guid);
            }
        }

        /// <summary>
        /// Loads the binding source's current bill into the controls, or switches to new-invoice
        /// mode when the source is empty.
        /// </summary>
        private void FillFormReturnSell()
        {
            if (bs.Count > 0)
            {
                tbBillHeader tbBillHeader = (tbBillHeader)bs.Current;
                DataGUIAttribute.AssignFormValues(this, tbBillHeader);
                bindingNavigatorPositionItem.Text = tbBillHeader.number.ToString();
                CmbPayType.Text = Lang.GetTranslate(tbBillHeader.paytype);
                vwAccoutnSelect vwAccoutnSelect = vwAccoutnSelect.FindBy("Guid", tbBillHeader.accountguid);
                TxtSelect.Tag = vwAccoutnSelect;
                TxtSelect.Text = vwAccoutnSelect.Code.ToString() + "-" + vwAccoutnSelect.Name;
                tbStore tbStore = tbStore.FindBy("Guid", tbBillHeader.storeguid);
                TxtStore.Tag = tbStore;
                TxtStore.Text = tbStore.Number.ToString() + "-" + tbStore.Name;
                // Maps the stored paytype text to the combo order (cash 0, deferred 1, network 2,
                // bank transfer 3). Any other text keeps the index set from the translated Text
                // just above.
                if (tbBillHeader.paytype.Equals("نقدي"))
                {
                    CmbPayType.SelectedIndex = 0;
                }
                else if (tbBillHeader.paytype.Equals("آجل"))
                {
                    CmbPayType.SelectedIndex = 1;
                }
                else if (tbBillHeader.paytype.Equals("شبكة"))
                {
                    CmbPayType.SelectedIndex = 2;
                }
                else if (tbBillHeader.paytype.Equals("تحويل بنكي"))
                {
                    CmbPayType.SelectedIndex = 3;
                }
                // Payment details and bill lines are loaded only after the header, store and
                // account fields are filled.
                GetPayement(tbBillHeader);
                FillBillBody(tbBillHeader.guid);
                BtnAdd.Visible = true;
                // After the bill is shown, the source moves to its last record, Clear runs, and
                // the tracker is marked clean.
                bs.MoveLast();
                Clear();
                dirtytracker.MarkAsClean();
            }
            else
            {
                NewFill();
                BtnDelete.Enabled = false;
                BtnEdit.Visible = false;
                BtnAdd.Visible = true;
                isNew = true;
            }
        }

        private void TxtRemainNew_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void تقريرمبيعاتالمنتجاتبالجلسةToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmSession frmSession = new FrmSession();
            frmSession.ShowDialog();
        }

        private void سجلالجلساتToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmUserHistory1 frmUserHistory = new FrmUserHistory1();
            // The user history dialog is given the current user's name. An OK result triggers no
            // further action.
            frmUserHistory.GetDBs(FrmMain.currentuser.name.ToString());
            if (frmUserHistory.ShowDialog() == DialogResult.OK)
            {
            }
        }

        /// <summary>
        /// Like BtnPaymentMethod_Click, but the chosen name is also written onto the button and
        /// applied to CmbPayType.
        /// </summary>
        private void btnPaymentMethod1_Click(object sender, EventArgs e)
        {
            List<string> paymentMethods = GetPaymentMethods();
            Form paymentForm = new Form
            {
                Text = "اختر طريقة الدفع",
                Size = new Size(400, 300),
                StartPosition = FormStartPosition.CenterParent
            };
            ListBox lstPaymentMethods = new ListBox
            {
                Font = new Font("Arial", 14f),
                Dock = DockStyle.Fill,
                DataSource = paymentMethods
            };
            lstPaymentMethods.DoubleClick += delegate
            {
                string text = lstPaymentMethods.SelectedItem.ToString();
                MessageBox.Show("تم اختيار طريقة الدفع: " + text);
                btnPaymentMethod1.Text = text;
                // Uses the method's position in the query result as the combo index. For example,
                // the third name read selects index 2, so this depends on the table order matching
                // the combo's items. A name that cannot be found leaves the pay type unchanged.
                int num = paymentMethods.IndexOf(text);
                if (num >= 0)
                {
                    CmbPayType.SelectedIndex = num;
                }
                paymentForm.Close();
            };
            paymentForm.Controls.Add(lstPaymentMethods);
            paymentForm.ShowDialog();
        }

        /// <summary>
        /// Standard designer disposal: releases the components container when disposing managed
        /// resources, then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
