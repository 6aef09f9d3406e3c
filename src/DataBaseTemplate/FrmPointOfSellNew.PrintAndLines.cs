/*
 * Builds and outputs FastReport invoices for the point-of-sale form, and keeps the bill line grid
 * with its totals, its amount in Arabic words and the saving of its lines. Every print path fills
 * the shared tbBillHeader, vwBills, tbAccount and vwBillBody tables for one bill guid and
 * registers them as "data", "vwdata", "accdata" and "bodydata". Every print path also swaps in the
 * title and footer bands from header.frx and footer.frx. The QR text reads LblTotalNet and
 * TxtMatFee154, which CalcBillBody writes, so it reflects the last recalculation on screen rather
 * than the stored bill. The grid is bound to vwBillBodyNew.dtData, and rows whose material guid is
 * Guid.Empty count as blank in both totals and saving.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data;
using System.Linq;
using FastReport.Export.Pdf;
using ZatcaIntegrationSDK;
using accountant.Properties;
using System.Security.Cryptography;

using System.Data.SqlClient;
using System.IO;

using ComponentFactory.Krypton.Toolkit;
using FastReport;

namespace DataBaseTemplate
{
    public partial class FrmPointOfSellNew : KryptonForm
    {

        /// <summary>
        /// Prepares rpt for the bill selected in bs and returns false, with a warning, when none is
        /// selected, so callers only design, preview or print when it returns true.
        /// </summary>
        private bool Readyreport(FastReport.Report rpt, string filename)
        {

            if (bs.Current == null)
            {
                MessageBox.Show(Lang.GetTranslate("يجب حفظ الفاتورة أولا"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // The selected item must be a tbBillHeader, or this cast throws.
            var tb1 = (tbBillHeader)bs.Current;

            Reports.InitReport(rpt, filename, false);
            var f = new tbSMSSettings();

            // The current time is turned into a string and parsed back, then written with a
            // literal trailing Z, so the QR timestamp is local time without fractions of a second.
            DateTime now = DateTime.Now;
            var text = LblTotalNet.Text;
            var text2 = TxtMatFee154.Text;

            var y = now.ToString() ?? "";
            var invoiceTimeStamp = Convert.ToDateTime(y).ToString("yyyy-MM-ddTHH:mm:ssZ");

            // The QR gets the sender and the shop name in that order, the same two values that
            // fill the "company" and "taxnumber" parameters below.
            String qrCode = encodeQrText(f.getSender(), f.getShopName(), invoiceTimeStamp, text, text2);

            rpt.SetParameterValue("QR", qrCode);
            var tbm = new tbSMSSettings();
            rpt.SetParameterValue("taxnumber", tbm.getShopName());

            rpt.SetParameterValue("company", tbm.getSender());
            rpt.SetParameterValue("address", tbm.getAddress());
            rpt.SetParameterValue("UserName", FrmMain.currentuser.name);
            rpt.SetParameterValue("payments", (decimal)GetPayement(tb1));

            // Each Fill reloads the shared table for this bill before it is registered, so the
            // report shows only this bill's header, view, account and lines.
            tbBillHeader.Fill(tb1.guid);
            rpt.RegisterData(tbBillHeader.dtData, "data");

            // Stored pay types are replaced in place by their translated text, so the report
            // prints the translated value.
            foreach (DataRow row in tbBillHeader.dtData.Rows)
            {
                row["paytype"] = Lang.GetTranslate(row["paytype"].ToString());
            }
            vwBills.Fill(tb1.guid);
            rpt.RegisterData(vwBills.dtData, "vwdata");

            foreach (DataRow row in vwBills.dtData.Rows)
            {
                row["billtype"] = Lang.GetTranslate(row["billtype"].ToString());
            }

            tbAccount.Fill(tb1.accountguid);
            rpt.RegisterData(tbAccount.dtData, "accdata");

            vwBillBody.Fill("ParentGuid", tb1.guid);
            rpt.RegisterData(vwBillBody.dtData, "bodydata");

            // The title and footer bands are taken from separate templates so every invoice design
            // shares one header and footer.
            FastReport.Report header = new FastReport.Report();
            // Initialize the report with variables and settings
            Reports.InitReport(header, "header.frx", false);
            // Create a new instance of FastReport for the footer.frx template
            FastReport.Report footer = new FastReport.Report();
            // Initialize the report with variables and settings
            Reports.InitReport(footer, "footer.frx", false);

            // Use LINQ to find the first ReportPage object within the main report (rpt)
            ReportPage page = rpt.AllObjects.OfType<ReportPage>().First();

            // A band is only replaced when the page already has one, so a design without a title
            // or footer stays without it; First throws if header.frx has no title band.
            if (page.ReportTitle != null)
                page.ReportTitle = header.AllObjects.OfType<ReportTitleBand>().First();

            if (page.PageFooter != null)
                page.PageFooter = footer.AllObjects.OfType<PageFooterBand>().First();

            return true;
        }

        /// <summary>
        /// Opens the report designer on the prepared invoice template.
        /// </summary>
        private void MenuDesign_Click(object sender, EventArgs e)
        {


            FastReport.Report Rpt = new FastReport.Report();
            if (Readyreport(Rpt, filenamerpt))
                Reports.DesignReport(Rpt);
        }

        /// <summary>
        /// Shows an on-screen preview of the prepared invoice.
        /// </summary>
        private void MenuPreview_Click(object sender, EventArgs e)
        {

            FastReport.Report Rpt = new FastReport.Report();
            if (Readyreport(Rpt, filenamerpt))
                Rpt.Show();
        }

        /// <summary>
        /// Prints the prepared invoice through FastReport's normal print flow.
        /// </summary>
        private void BtnPrint_Click(object sender, EventArgs e)
        {
            FastReport.Report Rpt = new FastReport.Report();
            if (Readyreport(Rpt, filenamerpt))
                Rpt.Print();
        }

        /// <summary>
        /// Previews the bill found by guid rather than the one selected in bs, and applies the same
        /// parameters, data and bands as Readyreport.
        /// </summary>
        private void PrintFromGuidShow(Guid guid)
        {
            FastReport.Report Rpt = new FastReport.Report();
            // The bill is looked up by guid; the paytype checks below read its fields.
            var cb = tbBillHeader.FindBy("Guid", guid);

            Reports.InitReport(Rpt, filenamerpt, false, true);

            var f = new tbSMSSettings();

            DateTime now = DateTime.Now;
            var text = LblTotalNet.Text;
            var text2 = TxtMatFee154.Text;

            var y = now.ToString() ?? "";
            var invoiceTimeStamp = Convert.ToDateTime(y).ToString("yyyy-MM-ddTHH:mm:ssZ");
            String qrCode = encodeQrText(f.getSender(), f.getShopName(), invoiceTimeStamp, text, text2);

            Rpt.SetParameterValue("QR", qrCode);
            Rpt.SetParameterValue("taxnumber", f.getShopName());

            Rpt.SetParameterValue("company", f.getSender());
            Rpt.SetParameterValue("address", f.getAddress());
            Rpt.SetParameterValue("UserName", FrmMain.currentuser.name);

            // The two pay type literals compared here take the payment amount from GetPayement for
            // the bill; any other pay type uses the Paymentsforcahsbill field held by the form.
            if (cb.paytype.Equals("آجل"))
            {
                Rpt.SetParameterValue("payments", (decimal)GetPayement(cb));
            }
            else if (cb.paytype.Equals("شبكة"))
            {
                Rpt.SetParameterValue("payments", (decimal)GetPayement(cb));
            }
            else
            {
                Rpt.SetParameterValue("payments", (decimal)Paymentsforcahsbill);
            }



            tbBillHeader.Fill(cb.guid);
            Rpt.RegisterData(tbBillHeader.dtData, "data");
            foreach (DataRow row in tbBillHeader.dtData.Rows)
            {
                row["paytype"] = Lang.GetTranslate(row["paytype"].ToString());
            }
            vwBills.Fill(cb.guid);
            Rpt.RegisterData(vwBills.dtData, "vwdata");

            foreach (DataRow row in vwBills.dtData.Rows)
            {
                row["billtype"] = Lang.GetTranslate(row["billtype"].ToString());
            }

            tbAccount.Fill(cb.accountguid);
            Rpt.RegisterData(tbAccount.dtData, "accdata");

            vwBillBody.Fill("ParentGuid", cb.guid);
            Rpt.RegisterData(vwBillBody.dtData, "bodydata");
            // Turns off the printer dialog, so a later Print call goes straight to the printer.
            Rpt.PrintSettings.ShowDialog = false;

            FastReport.Report header = new FastReport.Report();
            // Initialize the report with variables and settings
            Reports.InitReport(header, "header.frx", false);

            // Create a new instance of FastReport for the footer.frx template
            FastReport.Report footer = new FastReport.Report();
            // Initialize the report with variables and settings
            Reports.InitReport(footer, "footer.frx", false);

            // Use LINQ to find the first ReportPage object within the main report (rpt)
            ReportPage page = Rpt.AllObjects.OfType<ReportPage>().First();

            if (page.ReportTitle != null)
                page.ReportTitle = header.AllObjects.OfType<ReportTitleBand>().First();

            if (page.PageFooter != null)
                page.PageFooter = footer.AllObjects.OfType<PageFooterBand>().First();

            // Shows a preview; PrintFromGuid runs the same steps and prints instead.
            Rpt.Show();

        }


        /// <summary>
        /// Prints the bill found by guid without a dialog, then sends the same bill to the kitchen
        /// printer.
        /// </summary>
        private void PrintFromGuid(Guid guid)
        {

            FastReport.Report Rpt = new FastReport.Report();
            var cb = tbBillHeader.FindBy("Guid", guid);
            Reports.InitReport(Rpt, filenamerpt, false, true);
            var f = new tbSMSSettings();

            DateTime now = DateTime.Now;
            var text = LblTotalNet.Text;
            var text2 = TxtMatFee154.Text;

            var y = now.ToString() ?? "";
            var invoiceTimeStamp = Convert.ToDateTime(y).ToString("yyyy-MM-ddTHH:mm:ssZ");
            String qrCode = encodeQrText(f.getSender(), f.getShopName(), invoiceTimeStamp, text, text2);
            Rpt.SetParameterValue("QR", qrCode);
            Rpt.SetParameterValue("taxnumber", f.getShopName());

            Rpt.SetParameterValue("company", f.getSender());
            Rpt.SetParameterValue("address", f.getAddress());
            Rpt.SetParameterValue("UserName", FrmMain.currentuser.name);

            if (cb.paytype.Equals("آجل"))
            {
                Rpt.SetParameterValue("payments", (decimal)GetPayement(cb));
            }
            else if (cb.paytype.Equals("شبكة"))
            {
                Rpt.SetParameterValue("payments", (decimal)GetPayement(cb));
            }
            else
            {
                Rpt.SetParameterValue("payments", (decimal)Paymentsforcahsbill);
            }



            tbBillHeader.Fill(cb.guid);
            Rpt.RegisterData(tbBillHeader.dtData, "data");
            foreach (DataRow row in tbBillHeader.dtData.Rows)
            {
                row["paytype"] = Lang.GetTranslate(row["paytype"].ToString());
            }
            vwBills.Fill(cb.guid);
            Rpt.RegisterData(vwBills.dtData, "vwdata");

            foreach (DataRow row in vwBills.dtData.Rows)
            {
                row["billtype"] = Lang.GetTranslate(row["billtype"].ToString());
            }

            tbAccount.Fill(cb.accountguid);
            Rpt.RegisterData(tbAccount.dtData, "accdata");

            vwBillBody.Fill("ParentGuid", cb.guid);
            Rpt.RegisterData(vwBillBody.dtData, "bodydata");
            Rpt.PrintSettings.ShowDialog = false;

            FastReport.Report header = new FastReport.Report();
            // Initialize the report with variables and settings
            Reports.InitReport(header, "header.frx", false);

            // Create a new instance of FastReport for the footer.frx template
            FastReport.Report footer = new FastReport.Report();
            // Initialize the report with variables and settings
            Reports.InitReport(footer, "footer.frx", false);

            // Use LINQ to find the first ReportPage object within the main report (rpt)
            ReportPage page = Rpt.AllObjects.OfType<ReportPage>().First();

            if (page.ReportTitle != null)
                page.ReportTitle = header.AllObjects.OfType<ReportTitleBand>().First();

            if (page.PageFooter != null)
                page.PageFooter = footer.AllObjects.OfType<PageFooterBand>().First();

            Rpt.Print();
            // The kitchen copy is printed after the main invoice, so one call yields two printouts
            // of one bill.
            printKitchen(guid);
        }



        /// <summary>
        /// Prints the bill found by guid on the printer named "kit", using the template whose file
        /// name comes from the casher setting.
        /// </summary>
        public void printKitchen(Guid guid)
        {
            FastReport.Report Rpt = new FastReport.Report();

            var cb = tbBillHeader.FindBy("Guid", guid);

            // The template is read from the invoice_design/casher folder, joined with the file
            // name stored in the application settings.
            string kitchenfilename = Path.Combine("invoice_design/casher", accountant.Properties.Settings.Default.casher);

            Reports.InitReport(Rpt, kitchenfilename, false, true);

            var f = new tbSMSSettings();

            DateTime now = DateTime.Now;
            var text = LblTotalNet.Text;
            var text2 = TxtMatFee154.Text;

            var y = now.ToString() ?? "";
            var invoiceTimeStamp = Convert.ToDateTime(y).ToString("yyyy-MM-ddTHH:mm:ssZ");
            String qrCode = encodeQrText(f.getSender(), f.getShopName(), invoiceTimeStamp, text, text2);
            Rpt.SetParameterValue("QR", qrCode);
            Rpt.SetParameterValue("taxnumber", f.getShopName());

            Rpt.SetParameterValue("company", f.getSender());
            Rpt.SetParameterValue("address", f.getAddress());
            Rpt.SetParameterValue("UserName", FrmMain.currentuser.name);

            if (cb.paytype.Equals("آجل"))
            {
                Rpt.SetParameterValue("payments", (decimal)GetPayement(cb));
            }
            else if (cb.paytype.Equals("شبكة"))
            {
                Rpt.SetParameterValue("payments", (decimal)GetPayement(cb));
            }
            else
            {
                Rpt.SetParameterValue("payments", (decimal)Paymentsforcahsbill);
            }



            tbBillHeader.Fill(cb.guid);
            Rpt.RegisterData(tbBillHeader.dtData, "data");
            foreach (DataRow row in tbBillHeader.dtData.Rows)
            {
                row["paytype"] = Lang.GetTranslate(row["paytype"].ToString());
            }
            vwBills.Fill(cb.guid);
            Rpt.RegisterData(vwBills.dtData, "vwdata");

            foreach (DataRow row in vwBills.dtData.Rows)
            {
                row["billtype"] = Lang.GetTranslate(row["billtype"].ToString());
            }

            tbAccount.Fill(cb.accountguid);
            Rpt.RegisterData(tbAccount.dtData, "accdata");

            vwBillBody.Fill("ParentGuid", cb.guid);
            Rpt.RegisterData(vwBillBody.dtData, "bodydata");
            Rpt.PrintSettings.ShowDialog = false;

            FastReport.Report header = new FastReport.Report();
            // Initialize the report with variables and settings
            Reports.InitReport(header, "header.frx", false);

            // Create a new instance of FastReport for the footer.frx template
            FastReport.Report footer = new FastReport.Report();
            // Initialize the report with variables and settings
            Reports.InitReport(footer, "footer.frx", false);

            // Use LINQ to find the first ReportPage object within the main report (rpt)
            ReportPage page = Rpt.AllObjects.OfType<ReportPage>().First();

            if (page.ReportTitle != null)
                page.ReportTitle = header.AllObjects.OfType<ReportTitleBand>().First();

            if (page.PageFooter != null)
                page.PageFooter = footer.AllObjects.OfType<PageFooterBand>().First();
            // The printer name is set just before printing, so only this report goes to "kit" and
            // the other print paths keep the default printer.
            Rpt.PrintSettings.Printer = "kit";
            Rpt.Print();
        }

        /// <summary>
        /// Loads a bill's saved lines into the grid, then adds 150 blank rows for new entries.
        /// </summary>
        void FillBillBody(Guid parentguid)
        {
            vwBillBodyNew.Fill("parentguid", parentguid);
            // cmpt is 150 minus the loaded count, so rowscount equals the loaded count; with 3
            // saved lines the blank rows are numbered 4 to 153.
            int cmpt = 150 - vwBillBodyNew.dtData.Rows.Count;
            int rowscount = 150 - cmpt;


            // Blank rows carry Guid.Empty as material guid, which makes CalcBillBody skip them and
            // AddBillBody leave them unsaved; the values are given by position, in the table's
            // column order.
            for (int i = 1; i <= 150; i++)
            {
                vwBillBodyNew.dtData.Rows.Add(new Object[]
                        { Guid.Empty, Guid.Empty, Guid.Empty, i + rowscount, string.Empty, null
                    , null
                    , null
                    , null
                    });
            }
            // Binding the grid to the table means row edits and removals go straight to
            // vwBillBodyNew.dtData.
            DataGridMain.DataSource = vwBillBodyNew.dtData;
            CalcBillBody();
        }

        /// <summary>
        /// Removes a line from the bound table and recalculates every total.
        /// </summary>
        void ClearDataGridRow(int rowindex)
        {
            vwBillBodyNew.dtData.Rows.RemoveAt(rowindex);
            CalcBillBody();
        }

        /// <summary>
        /// Recomputes the subtotal, tax, net total and amount in words from the grid and the
        /// discount and extra boxes, writing both form fields and labels.
        /// </summary>
        private void CalcBillBody()
        {
            // The shared totals are reset first, because each call rebuilds them from all grid
            // rows.
            discount = 0;
            extra = 0;
            total = 0;
            discountval = 0;
            extraval = 0;
            decimal qty = 0, price = 0, totalrow = 0, tax = 0, disval = 0;
            tax = 0;
            decimal taxValue = 0;

            foreach (DataGridViewRow row in DataGridMain.Rows)
            {

                // Only rows with a material count; the cell must hold a Guid, or this cast throws.
                if (!((Guid)row.Cells[colmatguid.Name].Value).Equals(Guid.Empty))
                {
                    // A cell that fails to parse leaves its value at 0, so such a row adds nothing
                    // to the total or the tax.
                    decimal.TryParse(row.Cells[coltotal.Name].Value.ToString(), out totalrow);
                    decimal.TryParse(row.Cells[colqty.Name].Value.ToString(), out qty);
                    decimal.TryParse(row.Cells[colprice.Name].Value.ToString(), out price);
                    decimal.TryParse(row.Cells[ColTaxValue.Name].Value.ToString(), out taxValue);
                    decimal.TryParse(row.Cells[colDisVal.Name].Value.ToString(), out disval);

                    // Tax builds up row by row at each row's own rate, for example a row total of
                    // 100 at 15 adds 15.
                    tax += totalrow * (taxValue / 100);
                    total += totalrow;
                }
            }
            // If anything in this block throws, the fee boxes keep their old values and the method
            // carries on to the labels.
            try
            {
                decimal.TryParse(TxtDiscountValNew.Text, out discountval);
                decimal.TryParse(TxtDiscountNew.Text, out discount);
                discount = total * discount / 100;
                total = total - (discount + discountval);
                // After discounts, the per-row tax sum is scaled by the net total over the gross,
                // so each line keeps its own rate. For lines of 100 and 50 at 15%, a 10% discount
                // plus a discount value of 5 gives total 150 - (15 + 5) = 130 and tax 22.5 * 130 /
                // 150 = 19.5.
                tax = total + discount + discountval == 0 ? 0 : tax * total / (total + discount + discountval);
                TxtMatFeeNew.Text = tax.ToString(DataGUIAttribute.CurrencyFormat);
                TxtMatFee.Text = TxtMatFee154.Text = tax.ToString(DataGUIAttribute.CurrencyFormat);

            }
            catch
            {
            }

            // The extra percentage and extra value are read here, after the discounts have already
            // reduced total.
            decimal.TryParse(TxtExtra.Text, out extra);
            decimal.TryParse(TxtDiscountNew.Text, out discount);
            decimal.TryParse(TxtExtraVal.Text, out extraval);
            decimal.TryParse(TxtDiscountValNew.Text, out discountval);

            // Extra is a percentage of the discounted total; for total 130, extra 10 and extra
            // value 2 with tax 19.5, the net total is 130 + 13 + 2 + 19.5 = 164.5.
            extra = total * extra / 100;
            discount = total * discount / 100;


            LblTotal.Text = total.ToString(DataGUIAttribute.CurrencyFormat);
            LblTotalNew.Text = total.ToString(DataGUIAttribute.CurrencyFormat);
            LblTotalNetNew.Text = (total + (extra + extraval + tax)).ToString(DataGUIAttribute.CurrencyFormat);

            LblTotalNet.Text = (total + (extra + extraval + tax)).ToString(DataGUIAttribute.CurrencyFormat);
            // CalcPay runs after the total labels have their new values.
            CalcPay();



            //amount
            double theValue = double.Parse(LblTotalNet.Text);
            // A whole net total gets words only for the riyal part; any other value gets riyal and
            // halala parts.
            if (theValue % 1 == 0)
            {
                // A net total of zero leaves amountst unchanged.
                if (theValue > 0)
                    amountst.Text = ConvertToArabic(Convert.ToUInt64(sell2(theValue))) + " ريال سعودي فقط لاغير";
            }
            else
            {
                // The fraction is rounded to two places, so 12.25 gives 0.25, written as "0.25".
                var s = theValue - (int)theValue;
                s = Math.Round(s, 2);
                var s1 = s.ToString() ?? "";
                Console.WriteLine(s1 + "momo");
                char[] chars = s1.ToCharArray();

                string yeni = "";
                // The characters at positions 2 and 3 are the two decimal digits: "0.25" gives
                // "25", and "0.5" gives "5" plus a padding "0", which reads as 50 halalas.
                for (int i = 0; i < chars.Length; i++)
                {
                    if (i == 2)
                    {
                        yeni += chars[i];
                    }
                    if (i == 3)
                    {
                        yeni += chars[i];
                    }

                    if (i == 2 && chars.Length - 1 == 2)
                    {
                        yeni += "0";
                    }
                }
                // The whole part is cut down to an integer by sell2, so 12.25 reads as 12 riyals
                // and 25 halalas.
                amountst.Text = ConvertToArabic(Convert.ToUInt64(sell2(double.Parse(LblTotalNet.Text)))) + " ريال  و" + ConvertToArabic(Convert.ToUInt64(sell2(double.Parse(yeni)))) + " هلله فقط لاغير";
            }

        }

        /// <summary>
        /// Truncates the amount toward zero as an int and returns it as text, for example 12.75
        /// gives "12"; the checked cast throws OverflowException for values outside the int range.
        /// </summary>
        public string sell2(double mony)
        {
            mony = checked((int)mony);
            string str = mony.ToString();
            return mony.ToString();
        }

        /// <summary>
        /// Writes a whole number in Arabic words, one three-digit group at a time, adding the scale
        /// word for each group from the highest down.
        /// </summary>
        public string ConvertToArabic(UInt64 number)
        {
            // With a culture that groups with ',' and uses '.' for decimals, 14945 formats as
            // "14,945.00", the decimals are cut, and the split gives the groups "14" and "945".
            string str = String.Format("{0:N}", number);
            str = str.Remove(str.IndexOf('.'));
            // 14,945
            string[] split_str = str.Split(',');

            str = "";
            for (int i = 0; i < split_str.Length; i++)
            {
                string exten_str = "";
                // C_3_10 picks the plural scale word for group values 3 to 10, and the singular
                // form otherwise.
                UInt64 blc = UInt64.Parse(split_str[i]);
                bool C_3_10 = blc > 2 && blc < 11;


                // The group's distance from the end picks the scale: 2 is thousands, 3 millions,
                // up to 7; the last group gets no scale word.
                switch (split_str.Length - i)
                {
                    case 2:
                        exten_str = C_3_10 ? " ألاف" : " ألف";
                        break;
                    case 3:
                        exten_str = C_3_10 ? " ملايين" : " مليون";
                        break;
                    case 4:
                        exten_str = C_3_10 ? " مليارات" : " مليار";
                        break;
                    case 5:
                        exten_str = C_3_10 ? " تريليونات" : " تريليون ";
                        break;
                    case 6:
                        exten_str = C_3_10 ? " بليارات" : " بليار";
                        break;
                    case 7:
                        exten_str = C_3_10 ? " كوينتليونات" : " كوينتليون";
                        break;
                    default:
                        break;

                }
                // Every nonzero group after the first is joined by the connecting word, for
                // "14,945" the one between the thousands and the hundreds.
                str += i != 0 && blc != 0 ? " و " : "";

                // A group of exactly 1 above the units writes only the scale word, so 1,000
                // becomes the thousand word alone.
                if (blc == 1 && split_str.Length - i > 1)
                {
                    str += exten_str;

                }
                else if (blc == 2 && split_str.Length - i > 1)
                {
                    // A group of exactly 2 writes the dual form, which is the scale word with the
                    // "ان" suffix.
                    str = str + exten_str + "ان";
                }
                else
                {
                    // Groups other than 1 or 2, and any last group, are spelled by digit count; a
                    // group of 0 adds no text and no scale word.
                    switch (blc.ToString().Length)
                    {
                        case 1:
                            str += convertOneDigits(blc);
                            break;
                        case 2:
                            str += convertTwoDigits(blc);
                            break;
                        case 3:
                            str += convertThreeDigit(blc);
                            break;
                    }
                    str += blc != 0 ? exten_str : "";
                }

            }
            return str;
        }
        /// <summary>
        /// Index-addressed words for 0 to 12; index 0 is empty, so zero units add nothing.
        /// </summary>
        static string[] digit_1 = { "", "واحد", "أثنان", "ثلاثة", "أربعة", "خمسة", "ستة", "سبعة", "ثمانية", "تسعة", "عشر", "أحد عشر", "أثنا عشر" };
        /// <summary>
        /// Tens words indexed by the tens digit; indexes 0 and 1 are empty, because 10 to 19 are
        /// handled apart.
        /// </summary>
        static string[] digit_2 = { "", "", "عشرون", "ثلاثون", "أربعون", "خمسون", "ستون", "سبعون", "ثمانون", "تسعون" };
        /// <summary>
        /// Hundreds words indexed by the hundreds digit, from 1 to 9.
        /// </summary>
        static string[] digit_3 = { "", "مائة", "مائتان", "ثلاثمائة", "أربعمائة", "خمسمائة", "ستمائة", "سبعمائة", "ثمانمائة", "تسعمائة" };
        /// <summary>
        /// Returns the digit_1 word for a value from 0 to 12.
        /// </summary>
        private static string convertOneDigits(UInt64 OneDigits)
        {
            return digit_1[OneDigits];

        }
        /// <summary>
        /// Spells 10 to 99: 10, 11 and 12 have fixed words, 13 to 19 are the units word plus the
        /// teen word, and 20 to 99 put the units word, a joining word and then the tens word, so 45
        /// reads as five and forty; 20 reads as the tens word alone.
        /// </summary>
        private static String convertTwoDigits(UInt64 x)
        {
            //from 10 to 19
            if (x == 10)
                return "عشرة";
            if (x == 11)
                return "احدي عشر";
            if (x == 12)
                return "اثني عشر";

            //from 20 to 99
            if ((x / 10) == 1)
                return digit_1[x % 10] + "  عشر";
            else
                return digit_1[x % 10] + (((x % 10) == 0) ? "" : " و ") + digit_2[x / 10];
        }

        /// <summary>
        /// Spells 100 to 999 as the hundreds word, then the remaining 0 to 99 after a joining word;
        /// for 300 the remainder is 0, so only the hundreds word is written.
        /// </summary>
        private static String convertThreeDigit(UInt64 x)
        {
            UInt64 hundred = x % 100;
            return digit_3[x / 100] + (hundred == 0 ? "" : " و ") + (hundred < 10 ? convertOneDigits(hundred) : convertTwoDigits(hundred));

        }

        /// <summary>
        /// Recalculates totals, then inserts one tbBillBody record under parentguid for each grid
        /// row that has a material.
        /// </summary>
        void AddBillBody(Guid parentguid, int udid)
        {

            // The line number grows only when a row is inserted, so saved lines are numbered 1, 2,
            // 3 in order even if blank rows lie between them.
            int number = 1;
            CalcBillBody();
            decimal price = 0, qty = 0;
            decimal tax = 0; decimal disnum = 0;
            var parentbillheader = tbBillHeader.FindBy("guid", parentguid);


            foreach (DataGridViewRow row in DataGridMain.Rows)
            {
                decimal.TryParse(row.Cells[colprice.Name].Value.ToString(), out price);
                decimal.TryParse(row.Cells[colqty.Name].Value.ToString(), out qty);
                decimal.TryParse(row.Cells[ColTaxValue.Name].Value.ToString(), out tax);
                decimal.TryParse(row.Cells[colDisVal.Name].Value.ToString(), out disnum);

                // The material guid cell must hold a Guid; Guid.Empty marks a blank row that is
                // read but not inserted.
                Guid matguid = (Guid)row.Cells[colmatguid.Name].Value;



                tbBillBody bb = new tbBillBody();

                bb.guid = System.Guid.NewGuid();
                bb.parentguid = parentguid;
                bb.number = number;

                bb.matguid = matguid;
                bb.qty = (float)qty;
                bb.price = (float)price;
                bb.TaxValue = tax;
                bb.disVal = (float)disnum;
                // Line tax is the rate times quantity times price, with no line discount: quantity
                // 2 at price 50 and a rate of 15 gives 15.
                bb.TaxTotal = (tax / 100) * (qty * price);

                // For sell bills the quantity check runs on every row, before the empty-material
                // test below.
                if (billtype == types.bills.sell) CheckMinMaxQty(matguid, (float)qty);
                bb.note = row.Cells[colnote.Name].Value.ToString();



                DateTime datetime = DateTime.Now;

                // Material names holding these words replace the note with the current time plus
                // 60, 30 or 15 minutes in 12-hour form; the checks run in that order, so a name
                // matching several keeps the last match.
                if (row.Cells[colMat.Name].Value.ToString().Contains("ساعة"))
                {
                    bb.note = datetime.AddMinutes(60).ToString("hh:mm tt") ?? "";
                }

                if (row.Cells[colMat.Name].Value.ToString().Contains("نصف"))
                {
                    bb.note = datetime.AddMinutes(30).ToString("hh:mm tt") ?? "";
                }
                if (row.Cells[colMat.Name].Value.ToString().Contains("ربع"))
                {
                    bb.note = datetime.AddMinutes(15).ToString("hh:mm tt") ?? "";
                }

                // The unit takes the note cell's text, not the time note written above.
                bb.unite = row.Cells[colnote.Name].Value.ToString();



                // Blank rows are skipped here, so only lines with a material are saved.
                if (!matguid.Equals(Guid.Empty))
                {
                    bb.Insert();

                    number++;
                }
            }
        }


    }
}
