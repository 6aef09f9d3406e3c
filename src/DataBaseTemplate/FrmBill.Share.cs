/*
 * Sends sell invoices to a tax gateway over HTTP and saves the QR code and hash that come back
 * onto each bill. kryptonButton4_Click calls share_invoice_submit, which asks for confirmation and
 * reads share_zatca from the bill settings. Depending on that value, it either sends the bill
 * selected in bs or sends every sell bill whose hash and qr_code are still 0, calling share_bulk
 * for each. All three senders gather data through the static Fill methods of tbBillHeader,
 * tbAccount and vwBillPrint, and the loops that follow read the dtData tables those calls fill, so
 * each Fill must run before the loop that uses it. Line prices are scaled by the ratio of total to
 * total plus discount, summed into new totals and packed into one query string, and the
 * comma-separated reply decides whether the bill is updated.
 */
using ComponentFactory.Krypton.Toolkit;
using FastReport;
using System;
using System.Net;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;


namespace DataBaseTemplate
{
    public partial class FrmBill : KryptonForm
    {
        private bool share_invoice_submit()
        {
            // Answering No ends the run at once with false, and no bill is read or sent.
            if (MessageBox.Show(Lang.GetTranslate("هل أنت متأكد من مشاركة الفواتير للهيئة ؟"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No)
                return false;



            // Fill2 supplies the settings object whose share_zatca value picks the sending mode
            // below.
            tbBillSettings bulksetttings = tbBillSettings.Fill2();

            // status stays false if the check below fails or share_zatca is not 0, 1 or 2, so the
            // caller gets false and nothing is sent.
            bool status = false;
            // Nothing is shared unless tbAppInfo.IsExist reports the "zact" entry.
            if (tbAppInfo.IsExist("zact", true))
            {


                // Mode 0 sends only the bill currently selected in the form, through the
                // parameterless share_single.
                if (bulksetttings.share_zatca == 0)
                {
                    MessageBox.Show(bulksetttings.share_zatca.ToString() + " سيتم مشاركة الفاتورة المحددة فقط ");
                    status = share_single();
                }

                // Modes 1 and 2 are handled the same way: every sell invoice not yet shared is
                // sent.
                if (bulksetttings.share_zatca == 1||bulksetttings.share_zatca == 2)
                {
                    MessageBox.Show(bulksetttings.share_zatca.ToString() + " سيتم مشاركة جميع الفواتير ");
                    DataTable invoices = new DataTable();
                    // Picks sell bills (billtype=1) whose hash and qr_code are both still 0, which
                    // is their state before a successful send writes the gateway reply into them.
                    // ORDER BY number sends them in invoice-number order. The command and adapter
                    // are stored in the shared DBConnectSqlite fields, replacing whatever those
                    // fields held.
                    DBConnectSqlite.DBCommand = new SQLiteCommand("SELECT * FROM tbBillHeader WHERE billtype=1 AND hash = 0 AND qr_code=0 ORDER BY number ASC", DBConnectSqlite.DBConnection);
                    DBConnectSqlite.DBAdapter = new SQLiteDataAdapter(DBConnectSqlite.DBCommand);
                    DBConnectSqlite.DBAdapter.Fill(invoices);

                    // Each row's guid column is parsed back into a Guid for share_bulk. A value
                    // not in Guid format throws here and ends the loop.
                    foreach (DataRow invoice_no in invoices.Rows)
                    {
                        // share_bulk shows its own box for a rejected bill and returns false, and
                        // the loop then moves on to the next row.
                        status = share_bulk("sell",new Guid(invoice_no["guid"].ToString()));
                    }
                    if (status)
                    {
                        MessageBox.Show(" تم مشاركة جميع الفواتير ");
                    }




                } 

            }


            return status;
        }

        /// <summary>
        /// Sends the bill with the given Guid. The steps match the parameterless share_single,
        /// which takes its bill from bs instead.
        /// </summary>
        private bool share_single(Guid guid)
        {


            // FindBy returns the bill object whose qr_code, hash and Update are used at the end.
            // The static Fill then loads the same bill's row into tbBillHeader.dtData for the
            // header loop.
            tbBillHeader tabBill = tbBillHeader.FindBy("Guid", guid);
            tbBillHeader.Fill(tabBill.guid);
            // A qr_code longer than one character marks the bill as already shared, and the method
            // returns false without contacting the gateway. A qr_code of "0" or an empty value
            // lets the send continue.
            if (tabBill.qr_code.Length > 1)
            {
                MessageBox.Show(Lang.GetTranslate("تم مشاركة الفاتورة مسبقاً"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // The customer fields start empty, so a bill whose account yields no row still sends
            // empty client values.
            string cust_name = "";
            string cust_vat = "";
            string cust_postal_code = "";
            string cust_street = "";
            string cust_building = "";
            string cust_extra_street = "";
            string cust_addr = "";
            string cust_city = "";
            // tbAccount.Fill loads the bill's account into tbAccount.dtData. If several rows come
            // back, the values of the last row are kept.
            tbAccount.Fill(tabBill.accountguid);
            foreach (DataRow row in tbAccount.dtData.Rows)
            {
                cust_name = row["Name"].ToString();
                cust_vat = row["TaxNumber"].ToString();
                cust_postal_code = row["postal_code"].ToString();
                cust_street = row["street"].ToString();
                cust_building = row["building"].ToString();
                cust_extra_street = row["extra_street"].ToString();
                cust_addr = row["Address"].ToString();
                cust_city = row["city"].ToString();
            }

            string invoice_no = "";
            string invoice_udid = "";
            string invoice_udid2 = "";
            string date = "";
            string time = "";
            string discount = "";
            string total = "";
            string totaltax = "";
            string totalnet = "";
            // If dtData holds no row, total and discount stay empty and the double.Parse calls
            // below throw FormatException.
            foreach (DataRow row in tbBillHeader.dtData.Rows)
            {

                invoice_no = row["number"].ToString();
                invoice_udid = row["number"].ToString();
                // invoice_udid2 is a new Guid on every send, so sending the same bill twice
                // produces two different values. invoice_udid and invoice_no both carry the bill
                // number.
                invoice_udid2 = Guid.NewGuid().ToString();
                // date and time record the moment of sending, not a date stored on the bill. The
                // ToString and Convert.ToDateTime round trip both use the current culture.
                string datetime2 = DateTime.Now.ToString()??"";
                date = Convert.ToDateTime(datetime2).ToString("yyyy-MM-dd");
                time = Convert.ToDateTime(datetime2).ToString("HH:mm:ss");
                // discount, total and tax are rounded to two decimal places. totalnet is copied as
                // stored and is replaced after the line loop.
                discount = Math.Round(double.Parse(row["discountval"].ToString()), 2).ToString()??"";
                total = Math.Round(double.Parse(row["total"].ToString()), 2).ToString() ?? "";
                totaltax = Math.Round(double.Parse(row["MatFee"].ToString()), 2).ToString() ?? "";
                totalnet = row["totalnet"].ToString();
            }

            // rateMutip is the percentage of the pre-discount amount left after the discount:
            // total 90 and discount 10 give 90 / 100 * 100 = 90. With a zero discount it is 100
            // and line values pass through unchanged. If total and discount are both 0, the double
            // division yields NaN, which then flows into every line value.
            double  rateMutip = double.Parse(total) / (double.Parse(total) + double.Parse(discount)) *100.00;

            tbSMSSettings setting = new tbSMSSettings();

            setting.getCRN();
            setting.getShopName();



            // vwBillPrint.Fill loads the bill's lines into vwBillPrint.dtData. The loop below
            // rewrites price, bodytotal and totalwithtax in those rows in memory.
            vwBillPrint.Fill("guid", tabBill.guid);

            // countProduct starts at 1 and rises after each line, so it ends one above the line
            // count: three lines send count=4.
            int countProduct = 1;
            string productJson = "";
            double bodytotalSum = 0;
            double totalwithtaxSum = 0;
            double totalNewInvoice = 0;
            // Worked line with rateMutip 90: price 50 becomes 50 / 100 * 90 = 45. A totalwithtax
            // of 7.5 with qty 2 becomes 7.5 * 2 / 100 * 90 = 13.5, because unlike price and
            // bodytotal it is multiplied by qty before scaling.
            foreach (DataRow row in vwBillPrint.dtData.Rows)
            {
                row["price"] = Math.Round(double.Parse(row["price"].ToString()) / 100 * rateMutip,2);
                row["bodytotal"] = Math.Round(double.Parse(row["bodytotal"].ToString()) / 100 * rateMutip,2);
                row["totalwithtax"] = Math.Round(double.Parse(row["totalwithtax"].ToString()) * double.Parse(row["qty"].ToString()) / 100 * rateMutip,2);

                // Each line appends -(n,matname,qty,price,bodytotal,totalwithtax to productJson
                // with nothing after it, so the next line's -( is what marks where that line
                // begins.
                productJson += "-(" + countProduct + "," + row["matname"].ToString() + "," + row["qty"].ToString() + "," + row["price"].ToString() +
                    "," + row["bodytotal"].ToString() + "," + row["totalwithtax"].ToString();
                // The sums read back the rounded values just written into the row, so the new
                // totals agree with the lines sent.
                bodytotalSum += double.Parse(row["bodytotal"].ToString());
                totalwithtaxSum += double.Parse(row["totalwithtax"].ToString());
                countProduct += 1;
            }
            // The header totals sent are recomputed from the scaled lines, replacing the values
            // read from dtData. total becomes the bodytotal sum, tax the totalwithtax sum, and
            // final the sum of both; only discount keeps the header value.
            totalNewInvoice = bodytotalSum + totalwithtaxSum;
            total = bodytotalSum.ToString();
            totaltax = totalwithtaxSum.ToString();
            totalnet = totalNewInvoice.ToString();
            // The URL is the ZatcaGatewayUrl setting with every field appended as a query
            // parameter. The shop name goes in as vat and getCRN as cr, values are added as they
            // stand without URL encoding, and last_invoice_hash is always 0.
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(accountant.Properties.Settings.Default.ZatcaGatewayUrl + "?vat=" + setting.getShopName() + "&cr=" + setting.getCRN() +"&client_name=" + cust_name
                +"&client_vat="+cust_vat + "&client_postal_number=" + cust_postal_code + "&client_street_name="+cust_street+ "&client_building_number="+cust_building
                +"&client_plot_identification="+cust_extra_street+"&client_city_subdivision_name="+cust_addr+ "&client_city="+cust_city+ "&invoice_udid=" + invoice_udid + "&invoice_no=" + invoice_no+ "&invoice_udid_generate=" + invoice_udid2
                +"&date="+date+"&time="+time+"&total_before="+total+"&tax_value="+totaltax+"&final="+totalnet+"&product="+productJson +"&count="+ countProduct.ToString()
                +"&invoice_type_ver=sell&discount="+discount+"&last_invoice_hash=0");
            // GetResponse throws WebException on a failed connection or an error status, and
            // nothing in this method catches it.
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            string text = new StreamReader(response.GetResponseStream()).ReadToEnd();
            // Closed once read: under Mono an unclosed response keeps its connection, and the third
            // send to the gateway then waits until it times out.
            response.Close();
            string response2 = text ?? "";
            string acceptBool = "true";
            char[] delimiterChars = { ',' };

            // The reply is split on commas. A first part exactly equal to "true" (case-sensitive)
            // means the bill was accepted, with the QR code second and the hash third. An accepted
            // reply with fewer than three parts throws IndexOutOfRangeException.
            string[] responseGetArry = response2.Split(delimiterChars);
            string responseGetBool = responseGetArry[0];
            if (responseGetBool.Equals(acceptBool))
            {
                // Update saves the new qr_code and hash. That removes the bill from the bulk
                // query, and a qr_code longer than one character also trips the already-shared
                // check on the next attempt.
                tabBill.qr_code = responseGetArry[1];
                tabBill.hash = responseGetArry[2];
                tabBill.Update();
                MessageBox.Show(Lang.GetTranslate("تم مشاركة الفاتورة المحددة بنجاح"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else { 
            // On rejection the raw reply text is shown, false is returned, and the bill is left
            // unchanged.
            MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }


            return true;
        }

        /// <summary>
        /// Sends the bill currently selected in bs, using the same steps as share_single(Guid).
        /// </summary>
        private bool share_single()
        {


            // bs.Current is cast to tbBillHeader. With no selection the cast gives null and
            // tabBill.guid throws NullReferenceException.
            tbBillHeader tabBill = (tbBillHeader)bs.Current;
            tbBillHeader.Fill(tabBill.guid);
            // An already-shared bill returns false here, and share_invoice_submit passes that on
            // as its own result.
            if (tabBill.qr_code.Length >1)
            {
                MessageBox.Show(Lang.GetTranslate("تم مشاركة الفاتورة مسبقاً"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            string cust_name = "";
            string cust_vat = "";
            string cust_postal_code = "";
            string cust_street = "";
            string cust_building = "";
            string cust_extra_street = "";
            string cust_addr = "";
            string cust_city = "";
            // Customer, header and line values are gathered exactly as in share_single(Guid),
            // through the same static dtData tables.
            tbAccount.Fill(tabBill.accountguid);
            foreach (DataRow row in tbAccount.dtData.Rows)
            {
                cust_name = row["Name"].ToString();
                cust_vat = row["TaxNumber"].ToString();
                cust_postal_code = row["postal_code"].ToString();
                cust_street = row["street"].ToString();
                cust_building = row["building"].ToString();
                cust_extra_street = row["extra_street"].ToString();
                cust_addr = row["Address"].ToString();
                cust_city = row["city"].ToString();
            }

            string invoice_no = "";
            string invoice_udid = "";
            string invoice_udid2 = "";
            string date = "";
            string time = "";
            string discount = "";
            string total = "";
            string totaltax = "";
            string totalnet = "";
            foreach (DataRow row in tbBillHeader.dtData.Rows)
            {

                invoice_no = row["number"].ToString();
                invoice_udid = row["number"].ToString();
                invoice_udid2 = Guid.NewGuid().ToString();
                string datetime2 = DateTime.Now.ToString() ?? "";
                date = Convert.ToDateTime(datetime2).ToString("yyyy-MM-dd");
                time = Convert.ToDateTime(datetime2).ToString("HH:mm:ss");
                discount = Math.Round(double.Parse(row["discountval"].ToString()), 2).ToString() ?? "";
                total = Math.Round(double.Parse(row["total"].ToString()), 2).ToString() ?? "";
                totaltax = Math.Round(double.Parse(row["MatFee"].ToString()), 2).ToString() ?? "";
                totalnet = row["totalnet"].ToString();
            }

            // Same scaling ratio as share_single(Guid): total 90 with discount 10 keeps 90 percent
            // of each line value.
            double rateMutip = double.Parse(total) / (double.Parse(total) + double.Parse(discount)) * 100.00;

            tbSMSSettings setting = new tbSMSSettings();

            setting.getCRN();
            setting.getShopName();



            vwBillPrint.Fill("guid", tabBill.guid);

            int countProduct = 1;
            string productJson = "";
            double bodytotalSum = 0;
            double totalwithtaxSum = 0;
            double totalNewInvoice = 0;
            foreach (DataRow row in vwBillPrint.dtData.Rows)
            {
                row["price"] = Math.Round(double.Parse(row["price"].ToString()) / 100 * rateMutip, 2);
                row["bodytotal"] = Math.Round(double.Parse(row["bodytotal"].ToString()) / 100 * rateMutip, 2);
                row["totalwithtax"] = Math.Round(double.Parse(row["totalwithtax"].ToString()) * double.Parse(row["qty"].ToString()) / 100 * rateMutip, 2);

                productJson += "-(" + countProduct + "," + row["matname"].ToString() + "," + row["qty"].ToString() + "," + row["price"].ToString() +
                    "," + row["bodytotal"].ToString() + "," + row["totalwithtax"].ToString();
                bodytotalSum += double.Parse(row["bodytotal"].ToString());
                totalwithtaxSum += double.Parse(row["totalwithtax"].ToString());
                countProduct += 1;
            }
            totalNewInvoice = bodytotalSum + totalwithtaxSum;
            total = bodytotalSum.ToString();
            totaltax = totalwithtaxSum.ToString();
            totalnet = totalNewInvoice.ToString();
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(accountant.Properties.Settings.Default.ZatcaGatewayUrl + "?vat=" + setting.getShopName() + "&cr=" + setting.getCRN() + "&client_name=" + cust_name
                + "&client_vat=" + cust_vat + "&client_postal_number=" + cust_postal_code + "&client_street_name=" + cust_street + "&client_building_number=" + cust_building
                + "&client_plot_identification=" + cust_extra_street + "&client_city_subdivision_name=" + cust_addr + "&client_city=" + cust_city + "&invoice_udid=" + invoice_udid + "&invoice_no=" + invoice_no + "&invoice_udid_generate=" + invoice_udid2
                + "&date=" + date + "&time=" + time + "&total_before=" + total + "&tax_value=" + totaltax + "&final=" + totalnet + "&product=" + productJson + "&count=" + countProduct.ToString()
                + "&invoice_type_ver=sell&discount=" + discount + "&last_invoice_hash=0");
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            string text = new StreamReader(response.GetResponseStream()).ReadToEnd();
            // Closed once read: under Mono an unclosed response keeps its connection, and the third
            // send to the gateway then waits until it times out.
            response.Close();
            string response2 = text ?? "";
            string acceptBool = "true";
            char[] delimiterChars = { ',' };

            string[] responseGetArry = response2.Split(delimiterChars);
            string responseGetBool = responseGetArry[0];
            // This path and share_single(Guid) show a success box; share_bulk updates without one.
            if (responseGetBool.Equals(acceptBool))
            {
                tabBill.qr_code = responseGetArry[1];
                tabBill.hash = responseGetArry[2];
                tabBill.Update();
                MessageBox.Show(Lang.GetTranslate("تم مشاركة الفاتورة المحددة بنجاح"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }


            return true;
        }

        /// <summary>
        /// Sends one bill, chosen by Guid, for the bulk loop in share_invoice_submit. The request
        /// is built the same way as in the single-bill methods, but a success shows no message box.
        /// </summary>
        private bool share_bulk(string type, Guid invoice_no23)
        {


            tbBillHeader tabBill = tbBillHeader.FindBy("Guid", invoice_no23);
            // The header values below are read from tbBillHeader.dtData, so it is loaded with this bill.
            tbBillHeader.Fill(tabBill.guid);
            if (tabBill.qr_code.Length > 1)
            {
                MessageBox.Show(Lang.GetTranslate("تم مشاركة الفاتورة مسبقاً"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            string cust_name = "";
            string cust_vat = "";
            string cust_postal_code = "";
            string cust_street = "";
            string cust_building = "";
            string cust_extra_street = "";
            string cust_addr = "";
            string cust_city = "";
            // Each bulk call refills the static tbAccount, tbBillHeader and vwBillPrint tables,
            // replacing what the previous bill in the batch left there.
            tbAccount.Fill(tabBill.accountguid);
            foreach (DataRow row in tbAccount.dtData.Rows) {
                cust_name = row["Name"].ToString();
                cust_vat = row["TaxNumber"].ToString();
                cust_postal_code= row["postal_code"].ToString();
                cust_street = row["street"].ToString();
                cust_building = row["building"].ToString();
                cust_extra_street = row["extra_street"].ToString();
                cust_addr = row["Address"].ToString();
                cust_city= row["city"].ToString();
            }

            string invoice_no = "";
            string invoice_udid = "";
            string invoice_udid2 = "";
            string date = "";
            string time = "";
            string discount = "";
            string total = "";
            string totaltax = "";
            string totalnet = "";
            foreach(DataRow row in tbBillHeader.dtData.Rows) {

                invoice_no = row["number"].ToString();
                invoice_udid = row["number"].ToString();
                invoice_udid2 = Guid.NewGuid().ToString();
                string datetime2 = DateTime.Now.ToString()??"";
                date = Convert.ToDateTime(datetime2).ToString("yyyy-MM-dd");
                time = Convert.ToDateTime(datetime2).ToString("HH:mm:ss");
                discount = Math.Round(double.Parse(row["discountval"].ToString()), 2).ToString()??"";
                total = Math.Round(double.Parse(row["total"].ToString()), 2).ToString() ?? "";
                totaltax = Math.Round(double.Parse(row["MatFee"].ToString()), 2).ToString() ?? "";
                totalnet = row["totalnet"].ToString();
            }

            // Each bill in the batch gets its own ratio from its own total and discount.
            double  rateMutip = double.Parse(total) / (double.Parse(total) + double.Parse(discount)) *100.00;

            tbSMSSettings setting = new tbSMSSettings();

            setting.getCRN();
            setting.getShopName();



            vwBillPrint.Fill("guid", tabBill.guid);

            int countProduct = 1;
            string productJson = "";
            double bodytotalSum = 0;
            double totalwithtaxSum = 0;
            double totalNewInvoice = 0;
            foreach (DataRow row in vwBillPrint.dtData.Rows)
            {
                row["price"] = Math.Round(double.Parse(row["price"].ToString()) / 100 * rateMutip,2);
                row["bodytotal"] = Math.Round(double.Parse(row["bodytotal"].ToString()) / 100 * rateMutip,2);
                row["totalwithtax"] = Math.Round(double.Parse(row["totalwithtax"].ToString()) * double.Parse(row["qty"].ToString()) / 100 * rateMutip,2);

                productJson += "-(" + countProduct + "," + row["matname"].ToString() + "," + row["qty"].ToString() + "," + row["price"].ToString() +
                    "," + row["bodytotal"].ToString() + "," + row["totalwithtax"].ToString();
                bodytotalSum += double.Parse(row["bodytotal"].ToString());
                totalwithtaxSum += double.Parse(row["totalwithtax"].ToString());
                countProduct += 1;
            }
            totalNewInvoice = bodytotalSum + totalwithtaxSum;
            total = bodytotalSum.ToString();
            totaltax = totalwithtaxSum.ToString();
            totalnet = totalNewInvoice.ToString();
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(accountant.Properties.Settings.Default.ZatcaGatewayUrl + "?vat=" + setting.getShopName() + "&cr=" + setting.getCRN() +"&client_name=" + cust_name
                +"&client_vat="+cust_vat + "&client_postal_number=" + cust_postal_code + "&client_street_name="+cust_street+ "&client_building_number="+cust_building
                +"&client_plot_identification="+cust_extra_street+"&client_city_subdivision_name="+cust_addr+ "&client_city="+cust_city+ "&invoice_udid=" + invoice_udid + "&invoice_no=" + invoice_no+ "&invoice_udid_generate=" + invoice_udid2
                +"&date="+date+"&time="+time+"&total_before="+total+"&tax_value="+totaltax+"&final="+totalnet+"&product="+productJson +"&count="+ countProduct.ToString()
                +"&invoice_type_ver=sell&discount="+discount+"&last_invoice_hash=0");
            // A WebException here escapes share_bulk and also ends the foreach in
            // share_invoice_submit, so later bills in the batch are not sent in that run.
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            string text = new StreamReader(response.GetResponseStream()).ReadToEnd();
            // Closed once read: under Mono an unclosed response keeps its connection, and the third
            // send to the gateway then waits until it times out.
            response.Close();
            string response2 = text ?? "";
            string acceptBool = "true";
            char[] delimiterChars = { ',' };

            string[] responseGetArry = response2.Split(delimiterChars);
            string responseGetBool = responseGetArry[0];
            // An accepted bill is updated silently. The closing message in share_invoice_submit
            // stands in for per-bill success boxes.
            if (responseGetBool.Equals(acceptBool))
            {
                tabBill.qr_code = responseGetArry[1];
                tabBill.hash = responseGetArry[2];
                tabBill.Update();
            }
            else { 
            // A rejected bill shows the gateway text and returns false, and the caller's loop
            // continues with the next row.
            MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }


            return true;
        }

        /// <summary>
        /// Handles the share button. share_invoice is disabled first, and nothing in this handler
        /// enables it again, whatever share_invoice_submit returns.
        /// </summary>
        private void kryptonButton4_Click(object sender, EventArgs e)
        {
            share_invoice.Enabled= false;
            bool x= share_invoice_submit();
        }



        /// <summary>
        /// The components container is disposed only when disposing is true, that is, on an
        /// explicit Dispose. The base KryptonForm then releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
