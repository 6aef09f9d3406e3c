/*
 * Runs the command side of the point-of-sale bill form: editing, deleting and printing bills,
 * sending a bill to a remote tax gateway, keyboard shortcuts, and picking an account or store by
 * name. Edit and the delete handler write one log row each, and their bill changes run inside a
 * single SQLite transaction that is committed before the UI refreshes. The account and store text
 * boxes keep the chosen record in their Tag, and Edit reads the record's Guid from there.
 * share_single and PrintFromGuidWithout both fill shared static tables (tbBillHeader, tbAccount,
 * vwBillPrint), so each reads those tables right after filling them. The QR text for printing is
 * built as tag-length-value hex and then turned into Base64.
 */
using System;
using System.Data;
using System.Linq;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using System.IO;
using WinformsDirtyTracking;
using DgvFilterPopup;



namespace DataBaseTemplate
{
    public partial class FrmPointOfSellNew : KryptonForm
    {
        /// <summary>
        /// Sends one saved bill to the gateway and stores the returned QR code and hash on the bill
        /// header. Returns false if the bill was already shared or the gateway did not answer
        /// "true". Edit writes "0" into qr_code, and that is only one character long, so an edited
        /// bill passes the check at the top again.
        /// </summary>
        private bool share_single(Guid guid)
        {
            tbBillHeader billheader = tbBillHeader.FindBy("Guid", guid);
            // Loads the header into the static tbBillHeader.dtData table, which the loop further
            // down reads the invoice fields from.
            tbBillHeader.Fill(billheader.guid);

            if (billheader.qr_code.Length > 1)
            {
                MessageBox.Show(Lang.GetTranslate("تم مشاركة الفاتورة مسبقاً"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            string BuyerName = "";
            string BuyerTRN = "";
            string BuyerPOSTALCODE = "";
            string BuyerStreetName = "";
            string BuyerBuildingNumber = "";
            string BuyerPlotIdentificationNumber = "";
            string BuyerCitySubdivisionName = "";
            string BuyerCityName = "";
            // Buyer fields come from the bill's account. If the account table holds more than one
            // row, the last row's values are the ones kept.
            tbAccount.Fill(billheader.accountguid);

            foreach (DataRow row in tbAccount.dtData.Rows)
            {
                BuyerName = row["Name"].ToString(); BuyerTRN = row["TaxNumber"].ToString(); BuyerPOSTALCODE = row["postal_code"].ToString();
                BuyerStreetName = row["street"].ToString(); BuyerBuildingNumber = row["building"].ToString();
                BuyerPlotIdentificationNumber = row["extra_street"].ToString(); BuyerCitySubdivisionName = row["Address"].ToString();
                BuyerCityName = row["city"].ToString();
            }


            string InvoiceNumber = "", invoice_serial = "", invoice_guid = "", invoice_date = "", invoice_time = "", invoice_discount = "";
            string invoice_before_tax = "", invoice_tax_value = "", invoice_after_tax = "";

            // Only the number and amounts come from the header row. The date and time sent are the
            // moment of sending, not the bill date.
            foreach (DataRow row in tbBillHeader.dtData.Rows)
            {
                InvoiceNumber = row["number"].ToString();
                invoice_serial = row["number"].ToString();
            
                // A fresh Guid on every call, so each send carries a new generated id even for the
                // same bill.
                invoice_guid = Guid.NewGuid().ToString();
                var dateTy = DateTime.Now;
                string str_date = dateTy.ToString() ?? "";
                invoice_date = Convert.ToDateTime(str_date).ToString("yyyy-MM-dd");
                invoice_time = Convert.ToDateTime(str_date).ToString("HH:mm:ss");
                invoice_discount = Math.Round(double.Parse(row["discountval"].ToString()), 2).ToString() ?? "";
            
                invoice_before_tax = Math.Round(double.Parse(row["total"].ToString()), 2).ToString() ?? "";
                invoice_tax_value = Math.Round(double.Parse(row["MatFee"].ToString()), 2).ToString() ?? "";
                invoice_after_tax = row["totalnet"].ToString();
            }

            // Gives the share of the pre-discount amount that is left after the discount, as a
            // percentage. Example: total 90 and discount 10 give 90 / 100 * 100 = 90.
            double ratio = (double.Parse(invoice_before_tax) / (double.Parse(invoice_before_tax) + double.Parse(invoice_discount))) * 100;
            tbSMSSettings setting = new tbSMSSettings();
            string vat = setting.getCRN();
            string shopName = setting.getShopName();

            vwBillPrint.Fill("guid", billheader.guid);

            int count = 1;
            string products = "";
            double before_tax_sum = 0, tax_sum = 0, after_tax_sum = 0;

            foreach (DataRow row in vwBillPrint.dtData.Rows)
            {
                // Scales each line by the ratio. Example: with ratio 90, a price of 50 becomes 50
                // / 100 * 90 = 45. These values are written back into the view's rows.
                row["price"] = Math.Round(double.Parse(row["price"].ToString())/100*ratio, 2);
                row["bodytotal"] = Math.Round(double.Parse(row["bodytotal"].ToString()) / 100 * ratio, 2);
                // Here the per-unit tax is first multiplied by qty, which turns it into a line
                // total before the ratio is applied.
                row["totalwithtax"] = Math.Round(double.Parse(row["totalwithtax"].ToString())* double.Parse(row["qty"].ToString()) / 100 * ratio, 2);

                // Each item is appended as "-(n,name,qty,price,bodytotal,totalwithtax". The items
                // sit in one query parameter, separated by the leading "-(".
                products += "-(" + count.ToString() + "," + row["matname"].ToString() + "," + row["qty"].ToString() + "," + row["price"].ToString() + "," + row["bodytotal"].ToString() + "," + row["totalwithtax"].ToString();
                before_tax_sum += double.Parse(row["bodytotal"].ToString());
                tax_sum += double.Parse(row["totalwithtax"].ToString());
                // Count starts at 1 and goes up after each item, so the "count" sent is the item
                // count plus one. For example, two items send 3.
                count++;
            }
            // The header totals read earlier are replaced by the sums of the scaled lines, so the
            // request carries these recomputed amounts.
            after_tax_sum = before_tax_sum + tax_sum;
            invoice_before_tax = before_tax_sum.ToString();
            invoice_tax_value = tax_sum.ToString();
            invoice_after_tax = after_tax_sum.ToString();

   

            // All values go straight into the query string of the configured gateway URL. Note
            // that the "vat" parameter carries the shop name and the "cr" parameter carries the
            // getCRN value.
            var request = (HttpWebRequest)WebRequest.Create(accountant.Properties.Settings.Default.ZatcaGatewayUrl + "?vat="+shopName+ "&cr="+vat+ "&client_name=" + BuyerName + "&client_vat=" + BuyerTRN + "&client_postal_number=" + BuyerPOSTALCODE + "&client_street_name="+ BuyerStreetName+"&client_building_number="+ BuyerBuildingNumber+ "&client_plot_identification="+BuyerPlotIdentificationNumber+ "&client_city_subdivision_name="+BuyerCitySubdivisionName+ "&client_city="+BuyerCityName+"&invoice_udid=" + InvoiceNumber + "&invoice_no=" + invoice_serial + "&invoice_udid_generate=" + invoice_guid + "&date=" + invoice_date + "&time=" + invoice_time + "&total_before=" + invoice_before_tax + "&tax_value=" + invoice_tax_value + "&final="+ invoice_after_tax + "&product="+ products + "&count="+ (count) + "&invoice_type_ver=sell&discount="+ invoice_discount+ "&last_invoice_hash=0");
            var response = (HttpWebResponse)request.GetResponse();
            var responseString = new StreamReader(response.GetResponseStream()).ReadToEnd();
            // Closed once read: under Mono an unclosed response keeps its connection, and the third
            // send to the gateway then waits until it times out.
            response.Close();

            String result = responseString ?? "";
            String confirmValue = "true";
            char[] delimiterChars = { ',' };
            // A reply is read as "true,<qr>,<hash>". Any other first field counts as failure, and
            // the raw reply is shown to the user.
            string[] words = result.Split(delimiterChars);
            String ss = words[0];
            if (ss.Equals(confirmValue))
            {
                billheader.qr_code = words[1];
                billheader.hash = words[2];
                // Saves the QR and hash, which makes qr_code longer than one character so a second
                // share of the same bill is refused.
                billheader.Update();
                MessageBox.Show(Lang.GetTranslate("تم مشاركة الفاتورة المحددة بنجاح"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                MessageBox.Show(responseString, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }


            return true;

           

        }


        /// <summary>
        /// Gives the Base64 of the text's UTF-8 bytes. For example, "ab" becomes "YWI=".
        /// </summary>
        public static string Base64Encode(string plainText)
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }

         /// <summary>
         /// Prints a bill straight to the printer with no print dialog, using the report file in
         /// filenamerpt and the bill's data tables.
         /// </summary>
         private void PrintFromGuidWithout(Guid guid)
        {
            FastReport.Report buyreport;


            buyreport = new FastReport.Report();
            tbBillHeader billheader = tbBillHeader.FindBy("Guid", guid);
            Reports.InitReport(buyreport, filenamerpt, false, true);

            tbSMSSettings settingobj = new tbSMSSettings();
            DateTime dateTy = DateTime.Now;
            // The QR amounts come from the form's current controls rather than from the bill
            // looked up by guid: the net total label is the total with VAT, and the fee text box
            // is the VAT total.
            var taxnumber = LblTotalNet.Text;
            var totaltax = TxtMatFee154.Text;
            string str_date = dateTy.ToString() ?? "";
            var time = Convert.ToDateTime(str_date).ToString("yyyy-MM-ddTHH:mm:ssZ");
            // Arguments go in this order: sender as the seller name, shop name as the seller TRN,
            // then the time, the total and the VAT.
            var encoded = encodeQrText(settingobj.getSender(), settingobj.getShopName(), time, taxnumber, totaltax);

            buyreport.SetParameterValue("QR", encoded);
            buyreport.SetParameterValue("taxnumber", settingobj.getShopName());
            buyreport.SetParameterValue("company", settingobj.getSender());
            buyreport.SetParameterValue("address", settingobj.getAddress());
            buyreport.SetParameterValue("UserName", FrmMain.currentuser.name);

            // Deferred and network pay types both take their paid amount from GetPayement. Every
            // other pay type uses the form's Paymentsforcahsbill value.
            if (billheader.paytype.Equals("آجل"))
            {
                buyreport.SetParameterValue("payments", (decimal)GetPayement(billheader));
            }
            else if (billheader.paytype.Equals("شبكة"))
            {
                buyreport.SetParameterValue("payments", (decimal)GetPayement(billheader));
            }
            else
            {
                buyreport.SetParameterValue("payments", (decimal)Paymentsforcahsbill);
            }
            tbBillHeader.Fill(billheader.guid);
            buyreport.RegisterData(tbBillHeader.dtData, "data");

            // Pay type values in the data table are swapped for their translated text before
            // printing.
            foreach (DataRow row in tbBillHeader.dtData.Rows)
            {
                row["paytype"] = Lang.GetTranslate(row["paytype"].ToString());
            }

            vwBills.Fill(billheader.guid);
            buyreport.RegisterData(vwBills.dtData, "vwdata");

            foreach (DataRow row in vwBills.dtData.Rows)
            {
                row["billtype"] = Lang.GetTranslate(row["billtype"].ToString());
            }

            tbAccount.Fill(billheader.accountguid);
            buyreport.RegisterData(tbAccount.dtData, "accdata");

            vwBillBody.Fill("ParentGuid", billheader.guid);
            buyreport.RegisterData(vwBillBody.dtData, "bodydata");
            buyreport.PrintSettings.ShowDialog = false;


            vwBillPrint.Fill("guid", billheader.guid);
            buyreport.RegisterData(vwBillPrint.dtData, "print");

            FastReport.Report reportHeader = new FastReport.Report();
            Reports.InitReport(reportHeader, "header.frx", false);

            FastReport.Report reportFooter = new FastReport.Report();
            Reports.InitReport(reportFooter, "footer.frx", false);

            // Only the first page of the report is changed. Its title band is removed.
            var reportPage = buyreport.AllObjects.OfType<FastReport.ReportPage>().First();


            if (reportPage.ReportTitle != null)
            {
                reportPage.ReportTitle = null;
            }
          
            // The footer is replaced only when the page already has one, and it takes the first
            // PageFooterBand from footer.frx.
            if(reportPage.PageFooter != null)
            {
            reportPage.PageFooter = reportFooter.AllObjects.OfType<FastReport.PageFooterBand>().First();


            }

            buyreport.Print();
        }

        /// <summary>
        /// After a successful add, button11 is clicked and the tracker is marked clean. Either way,
        /// focus goes back to the barcode box for the next scan.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            if (Add(false))
            {
                button11.PerformClick();
                dirtytracker.MarkAsClean();
            }
            TxtBarCode.TabIndex = 0;
            TxtBarCode.Focus();
        }
        /// <summary>
        /// Saves changes to the bill under the binding source cursor. The order is: permission
        /// check, then account and store must be chosen, then an optional confirm, a log row, item
        /// checks, and finally a transactional rewrite of the body and payments. Returns true only
        /// if the commit succeeds.
        /// </summary>
        private bool Edit()
        {
            if (!FrmMain.currentuser.CanEdit)
            {
                MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            tbBillHeader obj = (tbBillHeader)bs.Current;

            // Copies the form controls into the header object before the checks, so the object
            // already holds the edited values even if a check fails.
            DataGUIAttribute.AssignObjectValues<tbBillHeader>(this, obj);
            vwAccoutnSelect vwaccountselect = (vwAccoutnSelect)TxtSelect.Tag;
            // Cleared and cancelled selections store a new empty object in Tag, whose Guid is
            // Empty, and that case is rejected here.
            if (vwaccountselect.Guid.Equals(Guid.Empty))
            {
                MessageBox.Show(Lang.GetTranslate("يجب إختيار حساب"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            tbStore storeobj = (tbStore)TxtStore.Tag;
            if (storeobj.Guid.Equals(Guid.Empty))
            {
                MessageBox.Show(Lang.GetTranslate("يجب إختيار المستودع"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            if (ShowConfirmMSG)
            {
                if (MessageBox.Show(Lang.GetTranslate("هل أنت متأكد من التعديل ؟"), Application.ProductName, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    return false;
            }

            tblogs loginfo = new tblogs();
            loginfo.username = FrmMain.currentuser.name.ToString();
            // This generic text is the default. The switch below replaces it for every listed bill
            // type.
            loginfo.action = " تعديل فاتورة" + Lang.GetOriginal(billtype.ToString()) + " رقم: " + obj.number.ToString();

            switch (billtype)
            {
                case types.bills.buy:
                    loginfo.action = " تعديل فاتورة شراء رقم: " + obj.number.ToString();
                    break;
                case types.bills.sell:
                    loginfo.action = " تعديل فاتورة مبيعات رقم: " + obj.number.ToString();
                    break;
                case types.bills.returnbuy:
                    loginfo.action = " تعديل فاتورة مرتجع مشتريات رقم: " + obj.number.ToString();
                    break;
                case types.bills.returnsell:
                    loginfo.action = " تعديل فاتورة مرتجع مبيعات رقم: " + obj.number.ToString();
                    break;
                case types.bills.offer:
                    loginfo.action = " تعديل فاتورة عرض سعر رقم: " + obj.number.ToString();
                    break;
                case types.bills.billin:
                    loginfo.action = " تعديل فاتورة ادخال رقم: " + obj.number.ToString();
                    break;
                case types.bills.billout:
                    loginfo.action = " تعديل فاتورة اخراج رقم: " + obj.number.ToString();
                    break;
            }
            var date = DateTime.Now;
            string lang = "en-US";
            var culture = new System.Globalization.CultureInfo(lang);
            // The en-US culture keeps the log timestamp format the same whatever the machine
            // culture is.
            loginfo.date = date.ToString(culture);
            loginfo.Insert();



            obj.storeguid = storeobj.Guid;
            obj.accountguid = vwaccountselect.Guid;
            obj.billtype = billtype;
            obj.paytype = Lang.GetOriginal(CmbPayType.Text);
            obj.mode = CmbMode.Text;
            // Resetting hash, sync and qr_code to "0" marks the edited bill as not yet sent, which
            // share_single checks through qr_code's length.
            obj.hash = "0";
            obj.sync = "0";
            obj.qr_code = "0";
            obj.billdated = dtBilldate.Value.Date.Ticks;
            obj.amountst = amountst.Text;
            obj.cash = TxtPaymentNew.Text;
            decimal qty = 0;
            // check qty vailable
            foreach (DataGridViewRow dr in DataGridMain.Rows)
            {
                Guid matguid = (Guid)dr.Cells[colmatguid.Name].Value;
                decimal.TryParse((dr.Cells[colqty.Name].Value).ToString(), out qty);
                Guid guid = (Guid)dr.Cells[colguid.Name].Value;
                tbBillBody BillBodyObject = tbBillBody.FindBy("guid", guid);
                
                
                
                
                // Checks only the change in quantity against the stored line. Example: stored qty
                // 5 and grid qty 8 check 3.
                if (!CheckMinQty(matguid, (float)qty - (float)BillBodyObject.qty))
                {
                    return false;
                }
            }

            int count = 0;
            decimal bodyqty = 0, bodyprice = 0;
            foreach (DataGridViewRow dr in DataGridMain.Rows)
            {
                Guid matguid = (Guid)dr.Cells[colmatguid.Name].Value;
                Guid guid = (Guid)dr.Cells[colguid.Name].Value;
                tbBillBody BillBodyObject = tbBillBody.FindBy("guid", guid);
                decimal.TryParse((dr.Cells[colqty.Name].Value).ToString(), out bodyqty);
                decimal.TryParse((dr.Cells[colprice.Name].Value).ToString(), out bodyprice);
                if (!CheckMinMaxQty(matguid, (float)bodyqty - (float)BillBodyObject.qty))
                {
                    return false;
                }
                if (!CheckMinPrice(matguid, bodyprice))
                {
                    return false;
                }
                if (!CheckMinPriceSet(matguid, bodyprice))
                {
                    return false;
                }

                // Only rows with a material are counted. A grid with no such rows is refused
                // below.
                if (!(matguid.Equals(Guid.Empty)))
                    count++;
            }
            if (!(count > 0))
            {
                MessageBox.Show(Lang.GetTranslate("لا يمكن إضافة فاتورة بدون أصناف"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            obj.userguid = FrmMain.currentuser.guid;
            // The next pay-in and pay-out numbers are taken as the current maximum plus one,
            // before the transaction starts.
            int paynointputnumber = tbPay.GetMaxNumber("number", types.pay.payin) + 1;
            int paynooutputnumber = tbPay.GetMaxNumber("number", types.pay.payout) + 1;
            decimal paymentvalue = 0;
            decimal.TryParse(TxtPayment.Text, out paymentvalue);
            // Body lines, payments and the header update share one transaction. On a failed commit
            // the method returns false and leaves the form state as it was.
            DBConnectSqlite.StartTransAction();
            AddBillBody(obj.guid, 0);
            AddPay(obj, paynointputnumber, paynooutputnumber, paymentvalue);
            obj.Update();
            if (DBConnectSqlite.CommitTransAction())
            {
                ShowConfirm();
                dirtytracker.MarkAsClean();
                isNew = false;
            }
            else
                return false;
            
            return true;
        }

       
        
        /// <summary>
        /// A user with that exact name can edit any bill type. Every other user is refused for sell
        /// and sell-return bills.
        /// </summary>
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            if (FrmMain.currentuser.name.ToString().Equals("الدعم الفني"))
            {
                Edit();
            }
            else
            {
                if (types.bills.sell != billtype && types.bills.returnsell != billtype)
                {

                    Edit();
                }
                else
                {
                    MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            // The password dialog comes first. Cancelling it shows the same no-permission message
            // as a missing CanDelete right.
            FrmPasswordDesign inputform = new FrmPasswordDesign();
            if (inputform.ShowDialog() == DialogResult.OK)

            {
                if (!FrmMain.currentuser.CanDelete)
                {
                    MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // Button2 is the default here, so pressing Enter answers No.
                if (MessageBox.Show(Lang.GetTranslate("هل أنت متأكد من الحذف ؟"), Application.ProductName, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    return;
                tbBillHeader obj = (tbBillHeader)bs.Current;
                // Child rows (body lines and payments by ParentGuid) are deleted before the
                // header, all in one transaction together with the log row.
                DBConnectSqlite.StartTransAction();
                tbBillBody bodyObj = new tbBillBody();
                bodyObj.parentguid = obj.guid;
                bodyObj.DeleteBy("ParentGuid", obj.guid);

                tbPay payobj = new tbPay();
                payobj.DeleteBy("ParentGuid", obj.guid);

                tblogs loginfo = new tblogs();
                loginfo.username = FrmMain.currentuser.name.ToString();
                loginfo.action = " حذف فاتورة" + Lang.GetOriginal(billtype.ToString()) + " رقم: " + obj.number.ToString();

                switch (billtype)
                {
                    case types.bills.buy:
                        loginfo.action = " حذف فاتورة شراء رقم: " + obj.number.ToString();
                        break;
                    case types.bills.sell:
                        loginfo.action = " حذف فاتورة مبيعات رقم: " + obj.number.ToString();
                        break;
                    case types.bills.returnbuy:
                        loginfo.action = " حذف فاتورة مرتجع مشتريات رقم: " + obj.number.ToString();
                        break;
                    case types.bills.returnsell:
                        loginfo.action = " حذف فاتورة مرتجع مبيعات رقم: " + obj.number.ToString();
                        break;
                    case types.bills.offer:
                        loginfo.action = " حذف فاتورة عرض سعر رقم: " + obj.number.ToString();
                        break;
                    case types.bills.billin:
                        loginfo.action = " حذف فاتورة ادخال رقم: " + obj.number.ToString();
                        break;
                    case types.bills.billout:
                        loginfo.action = " حذف فاتورة اخراج رقم: " + obj.number.ToString();
                        break;
                }
                var date = DateTime.Now;
                string lang = "en-US";
                var culture = new System.Globalization.CultureInfo(lang);
                loginfo.date = date.ToString(culture);
                loginfo.Insert();




                obj.Delete();





                // The UI is updated only after a successful commit. Then the current item is
                // removed, the cursor moves to the last bill, and the form is cleared.
                if (DBConnectSqlite.CommitTransAction())
                {
                    bs.RemoveCurrent();
                    bs.MoveLast();
                    ShowConfirm();
                    Clear();
                    button11.PerformClick();
                    dirtytracker.MarkAsClean();
                }
            }
            else
            {
                MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private bool CheckMinQty(Guid matguid, float qty)
        {
            if (billtype == types.bills.sell || billtype == types.bills.billout || billtype == types.bills.returnbuy)
            {
                tbMat tbMatObj = tbMat.FindBy("Guid", matguid);

                if (tbMatObj.MinQty == 0)
                    return true;
            }

            return true;
        }

        private void ShowConfirm()
        {

            FrmConfirm inputform = new FrmConfirm();
            inputform.ShowDialog();
        }

        /// <summary>
        /// Maps function keys to form actions. The base handler is always called and its result
        /// returned, so keys still go on to default handling. F6 adds through BtnAdd, which calls
        /// Add(false), while F9 calls Add(true) directly.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F6)
            {
                BtnAdd.PerformClick();
            }
            else if (keyData == Keys.F7)
                button11.PerformClick();
            else if (keyData == Keys.F9)
            {
                if (Add(true))
                {
                    button11.PerformClick();
                    dirtytracker.MarkAsClean();
                }
            }

            else if (keyData == Keys.F8)
            {
                // F8 edits only when the edit button is visible, and only for the user with the
                // specific support name. All other users get the no-permission message whatever
                // the bill type.
                if (BtnEdit.Visible)
                {
                    if (FrmMain.currentuser.name.ToString().Equals("الدعم الفني"))
                    {
                        Edit();
                    }
                    else
                    {
                        MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }

                }
            }
            else if (keyData == Keys.F11 && (TxtDiscountNew.Focused || TxtDiscountValNew.Focused))
            {
                ShowBillInfo();
            }
            else if (keyData == Keys.F11)
            {
                BtnClearCurrentRow.PerformClick();
            }
            else if (keyData == Keys.F10)
            {
                BtnDeleteLastRow.PerformClick();
            }
            else if (keyData == Keys.PageDown)
            {
                BtnDown.PerformClick();
            }
            else if (keyData == Keys.PageUp)
            {
                BtnUp.PerformClick();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        

        #region Select Account

        /// <summary>
        /// Enter searches accounts by name. Exactly one match is taken at once, and zero or several
        /// matches open the picker. Delete clears the choice with an empty object, which Edit
        /// rejects.
        /// </summary>
        private void TxtSelect_KeyDown(object sender, KeyEventArgs e)
        {
            
            if (e.KeyCode == Keys.Return)
            {
                vwAccoutnSelect.Fill("name", TxtSelect.Text);
                if (vwAccoutnSelect.dtData.Rows.Count == 1)
                {
                    Guid guid = (Guid)vwAccoutnSelect.dtData.Rows[0]["guid"];
                    vwAccoutnSelect vwaccountselect = vwAccoutnSelect.FindBy("guid", guid);
                    TxtSelect.Tag = vwaccountselect;
                    TxtSelect.Text = vwaccountselect.Code.ToString() + "-" + vwaccountselect.Name;
                }
                else if (vwAccoutnSelect.dtData.Rows.Count == 0)
                {
                    // With no match, the list is refilled with a single space before the picker
                    // opens, so the picker does not start from an empty result.
                    vwAccoutnSelect.Fill("name", " ");
                    ShowSelect();
                }
                else
                {

                    ShowSelect();
                }

            }
            else if (e.KeyCode == Keys.Delete)
            {
                TxtSelect.Tag = new vwAccoutnSelect();
                TxtSelect.Text = string.Empty;
            }
        }
        /// <summary>
        /// Same picker as ShowSelect, but the chosen account name goes into the grid's current
        /// cell. Cancelling empties that cell.
        /// </summary>
        private  void ShowSelectnote()
        {
            FrmSelect Select = new FrmSelect(Lang.GetTranslate("إختيار حساب"), typeof(vwAccoutnSelect), vwAccoutnSelect.dtData, false);
            if (Select.ShowDialog() == DialogResult.OK)
            {
                
                vwAccoutnSelect vwaccountselect = vwAccoutnSelect.FindBy("guid", Select.guid);
              
                DataGridMain.CurrentCell.Value = vwaccountselect.Name;
            }
            else
            {

                DataGridMain.CurrentCell.Value = string.Empty;
            }
        }
        /// <summary>
        /// Cancelling stores a new empty account in Tag, which Edit treats as no account chosen.
        /// </summary>
        private void ShowSelect()
        {
            FrmSelect Select = new FrmSelect(Lang.GetTranslate("إختيار حساب"), typeof(vwAccoutnSelect), vwAccoutnSelect.dtData, false);
            if (Select.ShowDialog() == DialogResult.OK)
            {

                vwAccoutnSelect vwaccountselect = vwAccoutnSelect.FindBy("guid", Select.guid);
                TxtSelect.Tag = vwaccountselect;
                TxtSelect.Text = vwaccountselect.Code.ToString() + "-" + vwaccountselect.Name;
            }
            else
            {
                TxtSelect.Tag = new vwAccoutnSelect();
                TxtSelect.Text = string.Empty;
            }
        }
        private void BtnSeacrh_Click(object sender, EventArgs e)
        {
            TxtSelect_KeyDown(sender, new KeyEventArgs(Keys.Return));
        }

        #endregion Select Account
        #region Select Store

        /// <summary>
        /// Enter searches stores by name and takes the store only when exactly one matches. With
        /// zero matches the list is refilled with a single space and no picker opens. Delete clears
        /// the choice.
        /// </summary>
        private void TxtStore_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                tbStore.Fill("name", TxtStore.Text);
                if (tbStore.dtData.Rows.Count == 1)
                {
                    Guid guid = (Guid)tbStore.dtData.Rows[0]["guid"];
                    tbStore storeobj = tbStore.FindBy("guid", guid);
                    TxtStore.Tag = storeobj;
                    TxtStore.Text = storeobj.Number.ToString() + "-" + storeobj.Name;
                }
                else if (tbStore.dtData.Rows.Count == 0)
                {

                    tbStore.Fill("name", " ");
                }

            }
            else if (e.KeyCode == Keys.Delete)
            {
                TxtStore.Tag = new tbStore();
                TxtStore.Text = string.Empty;
            }
        }
        /// <summary>
        /// Mirrors ShowSelect for stores. A cancel leaves an empty store in Tag, which Edit
        /// rejects.
        /// </summary>
        private void ShowSelectStore()
        {
            FrmSelect Select = new FrmSelect(Lang.GetTranslate("إختيار مستودع"), typeof(tbStore), tbStore.dtData, false);
            if (Select.ShowDialog() == DialogResult.OK)
            {

                tbStore storeobj = tbStore.FindBy("guid", Select.guid);
                TxtStore.Tag = storeobj;
                TxtStore.Text = storeobj.Number.ToString() + "-" + storeobj.Name;
            }
            else
            {
                TxtStore.Tag = new tbStore();
                TxtStore.Text = string.Empty;
            }
        }
        private void BtnSeacrhStore_Click(object sender, EventArgs e)
        {
            TxtStore_KeyDown(sender, new KeyEventArgs(Keys.Return));
        }

     
        #endregion

        #region Barcode
        /// <summary>
        /// Builds five tag-length-value fields with tags 01 to 05 as one hex string, then converts
        /// it to Base64. Each length is written in hex, padded to two digits when it is a single
        /// digit. For example, a 5-byte name gives "05".
        /// </summary>
        public string encodeQrText(string sallerName, string sallerTRN,
            string invoiceDateTime, string totalWithVAT, string VATTotal)
        {

            byte[] bName = Encoding.UTF8.GetBytes(sallerName);
            // The name's length is its UTF-8 byte count. The other four fields use the string's
            // character count.
            string hexNameLenght = bName.Length.ToString("X");
            string hexName = BitConverter.ToString(bName);
            hexName = hexName.Replace("-", "");



            // Thousands separators are removed from the amounts before their lengths are measured.
            totalWithVAT = totalWithVAT.Replace(",", "");
            VATTotal = VATTotal.Replace(",", "");

            String hexsallerTRNLength = sallerTRN.Length.ToString("X");
            String hexinvoiceDateLength = invoiceDateTime.Length.ToString("X");
            String hextotalWithVATLength = totalWithVAT.Length.ToString("X");
            String hexVATTotalLength = VATTotal.Length.ToString("X");

            string sum =
            "01" + (hexNameLenght.Length == 1 ? ("0" + hexNameLenght) : hexNameLenght) +
            hexName +
            "02" + (hexsallerTRNLength.Length == 1 ? ("0" + hexsallerTRNLength) : hexsallerTRNLength) +
            ToHexString(sallerTRN) +
            "03" + (hexinvoiceDateLength.Length == 1 ? ("0" + hexinvoiceDateLength) : hexinvoiceDateLength) +
            ToHexString(invoiceDateTime) +
            "04" + (hextotalWithVATLength.Length == 1 ? ("0" + hextotalWithVATLength) : hextotalWithVATLength) +
            ToHexString(totalWithVAT) +
            "05" + (hexVATTotalLength.Length == 1 ? ("0" + hexVATTotalLength) : hexVATTotalLength) +
            ToHexString(VATTotal);

            return HexToBase64(sum);

        }

        /// <summary>
        /// Turns the text's bytes in the system default encoding into uppercase hex with no dashes.
        /// For example, "AB" gives "4142" on an ASCII-compatible default.
        /// </summary>
        private String ToHexString(string str)
        {
            byte[] bName = Encoding.Default.GetBytes(str);
            string hexName = BitConverter.ToString(bName);
            hexName = hexName.Replace("-", "");
            return hexName;
        }


        /// <summary>
        /// Converts hex string to a Base64 encoded string. If the hex string is not valid hex, the return value is
        /// -1
        /// </summary>
        private string HexToBase64(string strInput)
        {
            try
            {
                // Reads two hex digits per byte, and an odd trailing digit is dropped. For
                // example, "0102" gives bytes 1 and 2, which become "AQI=".
                var bytes = new Byte[strInput.Length / 2];
                for (var i = 0; i < bytes.Length; i++)
                {
                    bytes[i] = Convert.ToByte(strInput.Substring(i * 2, 2), 16);
                }
                return Convert.ToBase64String(bytes);

            }
            catch (Exception )
            {
                return "-1";
            }
        }
        #endregion
    }
}
