/*
 * Builds FastReport invoices and barcode labels for the bill on this form, keeps the line grid
 * padded with blank rows, and recalculates totals, tax, net amount and the amount in Arabic words.
 * DataGrid_CellEndEdit fills a row's material, price, total and tax rate, then calls CalcBillBody.
 * CalcBillBody writes the results into labels such as LblTotalNet1 and TxtMatFee1, and the print
 * methods read those labels to build the QR text, so a print reflects the last recalculation. The
 * report data comes from the shared static dtData tables of the tb/vw classes, which each Fill
 * replaces. AddBillBody saves the grid by deleting the bill's stored lines and inserting one
 * record per row that has a material.
 */
using ComponentFactory.Krypton.Toolkit;
using FastReport;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DataBaseTemplate
{
    public partial class FrmBill : KryptonForm
    {
        /// <summary>
        /// Prepares an invoice report for the bill currently selected in bs. It returns false only
        /// when there is no current bill. Any exception thrown during setup is shown in a message
        /// box, and the method still returns true.
        /// </summary>
        bool Readyreport(FastReport.Report rpt, string filename)
        {
            try
            {
                // A bill that has not been saved has no current item, so nothing can be filled by
                // guid.
                if (bs.Current == null)
                {
                    MessageBox.Show(Lang.GetTranslate("يجب حفظ الفاتورة أولا"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                tbBillHeader hdr = (tbBillHeader)bs.Current;

                // The template must be loaded first, because the parameters and bands set below
                // belong to the loaded template.
                Reports.InitReport(rpt, filename, false);

                tbSMSSettings smsset = new tbSMSSettings();
                DateTime now = DateTime.Now;
                // The QR inputs are read from on-screen labels that CalcBillBody fills, not from
                // the stored header, so they match whatever the grid last computed.
                string tlvinvoiceTotal = LblTotalNet1.Text;
                string tlvinvoiceTax = TxtMatFee1.Text;
                // The date picker text is parsed with the current culture, then rewritten in the
                // fixed yyyy-MM-ddTHH:mm:ss form followed by a literal Z that the QR encoder
                // receives.
                string x = dtBilldate.Text.ToString() ?? "";
                String result= Convert.ToDateTime(x).ToString("yyyy-MM-ddTHH:mm:ssZ");
                string QRString = encodeQrText(smsset.getSender(), smsset.getShopName(), result, tlvinvoiceTotal, tlvinvoiceTax);

                // The same two settings values, getSender and getShopName, feed both the QR text
                // and the company and taxnumber parameters, in the order the code passes them.
                rpt.SetParameterValue("QR", QRString);
                rpt.SetParameterValue("taxnumber", smsset.getShopName());
                rpt.SetParameterValue("company", smsset.getSender());
                rpt.SetParameterValue("address", smsset.getAddress());
                rpt.SetParameterValue("UserName", FrmMain.currentuser.name);
                rpt.SetParameterValue("payments", (decimal)GetPayement(hdr));

                // Fill reloads the shared static table for this bill. The rows are then translated
                // in place on the same table object that was just registered, so the report sees
                // the translated paytype text.
                tbBillHeader.Fill(hdr.guid);
                rpt.RegisterData(tbBillHeader.dtData, "data");
                foreach (DataRow dr in tbBillHeader.dtData.Rows) { dr["paytype"] = Lang.GetTranslate(dr["paytype"].ToString()); }

                vwBills.Fill(hdr.guid);
                rpt.RegisterData(vwBills.dtData, "vwdata");
                foreach (DataRow dr in vwBills.dtData.Rows) { dr["billtype"] = Lang.GetTranslate(dr["billtype"].ToString()); }

                tbAccount.Fill(hdr.accountguid);
                rpt.RegisterData(tbAccount.dtData, "accdata");

                // The body rows are keyed by ParentGuid, while the other sources are keyed by the
                // bill guid itself.
                vwBillBody.Fill("ParentGuid", hdr.guid);
                rpt.RegisterData(vwBillBody.dtData, "bodydata");

                

                vwBillPrint.Fill("guid", hdr.guid);
                rpt.RegisterData(vwBillPrint.dtData, "print");

                // The header and footer come from separate templates, so every invoice layout can
                // share one title band and one footer band.
                Report headerrpt = new Report();
                Reports.InitReport(headerrpt, "header.frx", false);

                Report footerrpt = new Report();
                Reports.InitReport(footerrpt, "footer.frx", false);

                // First throws if the template has no page. Here that exception is caught below,
                // and in the PrintFromGuid methods it is not.
                ReportPage pg = rpt.AllObjects.OfType<ReportPage>().First();
                // A band is replaced only when the invoice template already has one, so a layout
                // without a title or footer keeps none.
                if (pg.ReportTitle != null)
                    pg.ReportTitle = headerrpt.AllObjects.OfType<ReportTitleBand>().First();
                if (pg.PageFooter != null)
                pg.PageFooter = footerrpt.AllObjects.OfType<PageFooterBand>().First();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString() ?? "");
            }
            return true;
        }

        private void MenuDesign_Click(object sender, EventArgs e)
        {
            // The menu handlers all prepare through ReadyreportForDelivery with the form's
            // filenamerpt and act only when it reports success.
            Report rpt = new Report();
            if (ReadyreportForDelivery(rpt, filenamerpt))
                Reports.DesignReport(rpt);
        }

        private void MenuPreview_Click(object sender, EventArgs e)
        {
            Report rpt = new Report();
            if (ReadyreportForDelivery(rpt, filenamerpt))
            {
                rpt.Show();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                // Once Show returns, the report object is disposed and deleted after a forced
                // garbage collection.
                rpt.Dispose();
                rpt.Delete();
            }
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            Report rpt = new Report();
            if (ReadyreportForDelivery(rpt, filenamerpt))
                rpt.Print();
        }

        /// <summary>
        /// Prints the bill with the given guid straight to the printer, without the print dialog.
        /// Unlike Readyreport there is no try/catch, so a failure propagates to the caller.
        /// </summary>
        private void PrintFromGuid(Guid guid)
        {
            Report rpt = new Report();
            // The header is looked up by guid, but the QR text below still comes from this form's
            // labels and date picker.
            tbBillHeader hdr = tbBillHeader.FindBy("Guid", guid);

            // This overload receives an extra true argument that Readyreport does not pass.
            Reports.InitReport(rpt, filenamerpt, false, true);
            tbSMSSettings smsset = new tbSMSSettings();
            DateTime now = DateTime.Now;
            string tlvinvoiceTotal = LblTotalNet1.Text;
            string tlvinvoiceTax = TxtMatFee1.Text;
            string x = dtBilldate.Text.ToString() ?? "";
            String result = Convert.ToDateTime(x).ToString("yyyy-MM-ddTHH:mm:ssZ");
            string QRString = encodeQrText(smsset.getSender(), smsset.getShopName(), result, tlvinvoiceTotal, tlvinvoiceTax);

            rpt.SetParameterValue("QR", QRString);
            rpt.SetParameterValue("taxnumber", smsset.getShopName());
            rpt.SetParameterValue("company", smsset.getSender());
            rpt.SetParameterValue("address", smsset.getAddress());
            rpt.SetParameterValue("UserName", FrmMain.currentuser.name);

            // When paytype equals the fixed Arabic value compared here, the payments figure comes
            // from GetPayement. For any other paytype it comes from the form's Paymentsforcahsbill
            // field.
            if (hdr.paytype.Equals("آجل"))
            {
                rpt.SetParameterValue("payments", (decimal)GetPayement(hdr));
            }
            else
            {
                rpt.SetParameterValue("payments", (decimal)Paymentsforcahsbill);
            }


            tbBillHeader.Fill(hdr.guid);
            rpt.RegisterData(tbBillHeader.dtData, "data");
            foreach (DataRow dr in tbBillHeader.dtData.Rows) { dr["paytype"] = Lang.GetTranslate(dr["paytype"].ToString()); }

            vwBills.Fill(hdr.guid);
            rpt.RegisterData(vwBills.dtData, "vwdata");
            foreach (DataRow dr in vwBills.dtData.Rows) { dr["billtype"] = Lang.GetTranslate(dr["billtype"].ToString()); }

            tbAccount.Fill(hdr.accountguid);
            rpt.RegisterData(tbAccount.dtData, "accdata");

            vwBillBody.Fill("ParentGuid", hdr.guid);
            rpt.RegisterData(vwBillBody.dtData, "bodydata");

            // Turning off the dialog makes Print send the job to the printer without asking the
            // user.
            rpt.PrintSettings.ShowDialog = false;
            vwBillPrint.Fill("guid", hdr.guid);
            rpt.RegisterData(vwBillPrint.dtData, "print");

            Report headerrpt = new Report();
            Reports.InitReport(headerrpt, "header.frx", false);

            Report footerrpt = new Report();
            Reports.InitReport(footerrpt, "footer.frx", false);

            ReportPage pg = rpt.AllObjects.OfType<ReportPage>().First();
            if (pg.ReportTitle != null)
                pg.ReportTitle = headerrpt.AllObjects.OfType<ReportTitleBand>().First();
            if (pg.PageFooter != null)
                pg.PageFooter = footerrpt.AllObjects.OfType<PageFooterBand>().First();

            rpt.Print();
        }

        /// <summary>
        /// Same steps as PrintFromGuid, except for how the title band is handled: header.frx is
        /// still loaded but is not used.
        /// </summary>
        private void PrintFromGuidWithout(Guid guid)
        {
            Report rpt = new Report();
            tbBillHeader hdr = tbBillHeader.FindBy("Guid", guid);

            Reports.InitReport(rpt, filenamerpt, false, true);
            tbSMSSettings smsset = new tbSMSSettings();
            DateTime now = DateTime.Now;
            string tlvinvoiceTotal = LblTotalNet1.Text;
            string tlvinvoiceTax = TxtMatFee1.Text;
            string x = dtBilldate.Text.ToString() ?? "";
            String result = Convert.ToDateTime(x).ToString("yyyy-MM-ddTHH:mm:ssZ");
            string QRString = encodeQrText(smsset.getSender(), smsset.getShopName(), result, tlvinvoiceTotal, tlvinvoiceTax);

            rpt.SetParameterValue("QR", QRString);
            rpt.SetParameterValue("taxnumber", smsset.getShopName());
            rpt.SetParameterValue("company", smsset.getSender());
            rpt.SetParameterValue("address", smsset.getAddress());
            rpt.SetParameterValue("UserName", FrmMain.currentuser.name);

            if (hdr.paytype.Equals("آجل"))
            {
                rpt.SetParameterValue("payments", (decimal)GetPayement(hdr));
            }
            else
            {
                rpt.SetParameterValue("payments", (decimal)Paymentsforcahsbill);
            }



            tbBillHeader.Fill(hdr.guid);
            rpt.RegisterData(tbBillHeader.dtData, "data");
            foreach (DataRow dr in tbBillHeader.dtData.Rows) { dr["paytype"] = Lang.GetTranslate(dr["paytype"].ToString()); }

            vwBills.Fill(hdr.guid);
            rpt.RegisterData(vwBills.dtData, "vwdata");
            foreach (DataRow dr in vwBills.dtData.Rows) { dr["billtype"] = Lang.GetTranslate(dr["billtype"].ToString()); }

            tbAccount.Fill(hdr.accountguid);
            rpt.RegisterData(tbAccount.dtData, "accdata");

            vwBillBody.Fill("ParentGuid", hdr.guid);
            rpt.RegisterData(vwBillBody.dtData, "bodydata");

            rpt.PrintSettings.ShowDialog = false;
            vwBillPrint.Fill("guid", hdr.guid);
            rpt.RegisterData(vwBillPrint.dtData, "print");

            Report headerrpt = new Report();
            Reports.InitReport(headerrpt, "header.frx", false);

            Report footerrpt = new Report();
            Reports.InitReport(footerrpt, "footer.frx", false);

            ReportPage pg = rpt.AllObjects.OfType<ReportPage>().First();
            if (pg.ReportTitle != null)
            {
                // The title band is removed rather than replaced, so the printout has no header,
                // while the footer is still swapped in.
                pg.ReportTitle = null;
            }
            if (pg.PageFooter != null)
                pg.PageFooter = footerrpt.AllObjects.OfType<PageFooterBand>().First();

            rpt.Print();
        }

        /// <summary>
        /// Loads a bill's lines into the grid and pads them with blank rows, so the grid always has
        /// row indexes 0 through 200, which ClearDataGridRow relies on.
        /// </summary>
        private void FillBillBody(Guid parentguid)
        {
            vwBillBody.Fill("parentguid", parentguid);
            // missing and startindex cancel out, so startindex equals the loaded row count. For
            // example, 3 stored lines give startindex 3.
            int missing = 200 - vwBillBody.dtData.Rows.Count;
            int startindex = 200 - missing;
            // The loop is inclusive of 200, so with 3 stored lines it adds 198 rows numbered 4 to
            // 201, for 201 rows in all. With more than 200 stored lines it adds none.
            for (int i = startindex; i <= 200; i++)
            {
                // A blank row has Guid.Empty material, which CalcBillBody and AddBillBody use to
                // skip it. The object array must match vwBillBody's column order.
                vwBillBody.dtData.Rows.Add(new object[] { Guid.Empty, Guid.Empty, Guid.Empty, i + 1, string.Empty, null, null, null, null, null });
            }
            DataGridMain.DataSource = vwBillBody.dtData;
            CalcBillBody();
        }

        /// <summary>
        /// Builds the barcode label report with one data row per unit of each grid line, so a line
        /// with quantity 3 prints three labels.
        /// </summary>
        bool Readyreport(FastReport.Report rpt)
        {
            Reports.InitReport(rpt, "BarCode.frx", false);
            DataTable dt = new DataTable();
            dt.Columns.Add("Name");
            dt.Columns.Add("SellPrice");
            dt.Columns.Add("BarCode");

            foreach (DataGridViewRow dr in DataGridMain.Rows)
            {
                // The material is found by the name shown in the material cell, not by the row's
                // material guid.
                tbMat mat = tbMat.FindBy("Name", dr.Cells[colMat.Name].Value.ToString());

                int qty = 0;
                // The quantity is parsed as an int, so text that is not a whole number, such as
                // 2.5, leaves qty at 0 and produces no labels for that line.
                int.TryParse(dr.Cells[colqty.Name].Value.ToString(), out qty);
                for (int i = 0; i < qty; i++)

                {
                    // The label price includes the material's tax rate. For example, SellPrice 100
                    // with FeePercent 15 gives (100/100)*115 = 115.00.
                    dt.Rows.Add(new object[] { mat.name, Math.Round((mat.SellPrice / 100) * (100 + mat.FeePercent), 2), mat.Barcode });
                }
            }

            rpt.SetParameterValue("UserName", FrmMain.currentuser.name);

            rpt.RegisterData(dt, "data");

            return true;
        }

        /// <summary>
        /// Removes one line and keeps the grid at a constant row count by appending a blank row at
        /// the end.
        /// </summary>
        private void ClearDataGridRow(int rowindex)
        {
            vwBillBody.dtData.Rows.RemoveAt(rowindex);
            vwBillBody.dtData.Rows.Add(new object[] { Guid.Empty, Guid.Empty, Guid.Empty, rowindex + 1, string.Empty, null, null, null, null, null });
            // All 201 rows are renumbered, which replaces the number given to the appended row and
            // closes the gap left by the removal. This assumes the padding from FillBillBody.
            for (int i = 0; i <= 200; i++)
                DataGridMain[colNo.Name, i].Value = i + 1;

            CalcBillBody();
        }

        /// <summary>
        /// Recomputes the bill totals from the grid and the discount and extra boxes, and writes
        /// them to the total, tax and net labels and to the amount-in-words text.
        /// </summary>
        private void CalcBillBody()
        {
            // These are form fields, reset here so a recalculation never adds onto the previous
            // one.
            discount = 0;
            extra = 0;
            total = 0;
            discountval = 0;
            extraval = 0;

            decimal qty = 0, price = 0, cost = 0, tax = 0, taxtotal = 0;

            tbBillHeader hdr = new tbBillHeader();
            try
            {
                hdr = (tbBillHeader)bs.Current;
            }
            catch { }
            decimal taxp = 0;
            taxtotal = 0;

            // Only rows with a material guid count. Blank padding rows carry Guid.Empty.
            foreach (DataGridViewRow dr in DataGridMain.Rows)
            {
                Guid matguid = (Guid)dr.Cells[colmatguid.Name].Value;
                if (!matguid.Equals(Guid.Empty))
                {
                    tbMat mat = tbMat.FindBy("Guid", matguid);


                    decimal.TryParse(dr.Cells[coltotal.Name].Value.ToString(), out cost);
                    decimal.TryParse(dr.Cells[colqty.Name].Value.ToString(), out qty);
                    decimal.TryParse(dr.Cells[colprice.Name].Value.ToString(), out price);
                    decimal.TryParse(dr.Cells[ColTaxValue.Name].Value.ToString(), out taxp);
                    // The row total cell is used as the row's amount, and each row contributes its
                    // own tax rate. For example, 1000 at 15% adds 150.
                    taxtotal += cost * (taxp / 100);
                    total += cost;
                }
            }
            try
            {
                // Txtdiscountval is a fixed amount and TxtDiscount is a percent of the gross
                // total. For example, gross 1000 with 10% and 20 gives a discount of 100 plus 20,
                // leaving 880.
                decimal.TryParse(Txtdiscountval.Text, out discountval);
                decimal.TryParse(TxtDiscount.Text, out discount);
                discount = total * discount / 100;
                total = total - (discount + discountval);
                // The per-row tax sum is scaled down by the discount, so each line keeps its own
                // rate. At 15%, 880 gives 132.
                taxtotal = total + discount + discountval == 0 ? 0 : taxtotal * total / (total + discount + discountval);
                TxtMatFee.Text = taxtotal.ToString(DataGUIAttribute.CurrencyFormat);
                TxtMatFee1.Text = taxtotal.ToString(DataGUIAttribute.CurrencyFormat);
            }
            catch { }
            // The boxes are read again because discount and discountval were changed above. Extra
            // is a percent of the already discounted total.
            decimal.TryParse(TxtExtra.Text, out extra);
            decimal.TryParse(TxtDiscount.Text, out discount);
            decimal.TryParse(TxtExtraVal.Text, out extraval);
            decimal.TryParse(Txtdiscountval.Text, out discountval);

            // For example, total 880 with extra 5% gives 44.
            extra = total * extra / 100;
            discount = total * discount / 100;


            LblTotal1.Text = total.ToString(DataGUIAttribute.CurrencyFormat);
            // Net is the discounted total plus extra percent, extra amount and tax. For example,
            // 880 + 44 + 0 + 132 = 1056.
            LblTotalNet1.Text = (total + (extra + extraval + taxtotal)).ToString(DataGUIAttribute.CurrencyFormat);
            LblTotal.Text = total.ToString(DataGUIAttribute.CurrencyFormat);
            LblTotalNet.Text = (total + (extra + extraval + taxtotal)).ToString(DataGUIAttribute.CurrencyFormat);

            // CalcPay runs after the net label has been set, so it sees the new net amount.
            CalcPay();
            // The words are built from the formatted net label text, not from the decimal values
            // above.
            double amount = double.Parse(LblTotalNet.Text);
            // A whole amount gets only the riyal phrase, and a zero amount leaves the words text
            // unchanged.
            if (amount % 1 == 0)
            {
                if (amount > 0)
                    amountst.Text = ConvertToArabic(ulong.Parse(sell2(amount))) + " ريال سعودي فقط لاغير";
            }
            else
            {
                // The fractional part is rounded to two places and turned into text such as 0.25
                // or 0.5, assuming a leading 0 and a dot separator.
                double ummm = amount - ((int)amount);
                ummm = Math.Round(ummm, 2);
                string lllll = ummm + "";
                Console.WriteLine(lllll + "momo");
                char[] chart = lllll.ToCharArray();
                string rwwr = "";
                // Characters at index 2 and 3 are the digits after the point. For example, 0.25
                // gives 25.
                for (int i = 0; i < chart.Length; i++)
                {
                    if (i == 2)
                    {
                        rwwr += chart[i] + "";
                    }
                    if (i == 3)
                    {
                        rwwr += chart[i] + "";
                    }
                    // A single fractional digit is padded with a trailing 0, so 0.5 gives 50
                    // halalas rather than 5.
                    if (i == 2 && chart.Length - 1 == 2)
                    {
                        rwwr += "0" + "";
                    }
                }
                // The riyal part uses sell2 to truncate the net amount. For example, 1056.25 gives
                // 1056 riyals and 25 halalas.
                amountst.Text = ConvertToArabic(ulong.Parse(sell2(double.Parse(LblTotalNet.Text)))) + "" + " ريال  و" + ConvertToArabic(ulong.Parse(sell2(double.Parse(rwwr)))) + "" + " هلله فقط لاغير";


            }
        }

        /// <summary>
        /// Truncates toward zero and returns the whole number as text. For example, 1056.75 gives
        /// 1056. The checked cast throws OverflowException outside the int range.
        /// </summary>
        public String sell2(double mony)
        {
            mony = checked((int)(mony));
            string str = mony + "";
            return mony + "";

        }
        /// <summary>
        /// Each array is indexed by a digit value: digit_1 holds words for 0 to 12, digit_2 by tens
        /// digit and digit_3 by hundreds digit. Index 0 of each, and index 1 of digit_2, are empty.
        /// </summary>
        public static string[] digit_1 = { "", "واحد", "أثنان", "ثلاثة", "أربعة", "خمسة", "ستة", "سبعة", "ثمانية", "تسعة", "عشر", "أحد عشر", "أثنا عشر" };
        public static string[] digit_2 = { "", "", "عشرون", "ثلاثون", "أربعون", "خمسون", "ستون", "سبعون", "ثمانون", "تسعون" };
        public static string[] digit_3 = { "", "مائة", "مائتان", "ثلاثمائة", "أربعمائة", "خمسمائة", "ستمائة", "سبعمائة", "ثمانمائة", "تسعمائة" };
        /// <summary>
        /// Turns a whole number into Arabic words by splitting it into groups of three digits and
        /// naming each group with its scale word.
        /// </summary>
        public string ConvertToArabic(ulong number)
        {
            // The N format adds group separators and decimals. For example, 1234567 becomes
            // 1,234,567.00 and then the groups 1, 234 and 567. This relies on a culture that uses
            // ',' for groups and '.' for decimals.
            string res = String.Format("{0:N}", number);
            // removing DivideBy seperator and all zero after .
            res = res.Remove(res.IndexOf('.'));
            // DivideBy to arr using DivideBy sign
            var strArr = res.Split(',');
            res = "";
            // The position from the right, strArr.Length - i, picks the scale: 2 for thousands, 3
            // for millions, and so on up to 7. Position 1 has no unit.
            for (int i = 0; i < strArr.Length; i++)
            {
                string unit = "";
                ulong item = ulong.Parse(strArr[i]);
                // IsBetween0_And_10 is true for group values 3 to 10, which take the plural scale
                // word.
                bool IsBetween0_And_10 = item > 2 && item < 11;
                switch (strArr.Length - i)
                {
                    case 2:
                        unit = IsBetween0_And_10 ? " ألاف" : " ألف";
                        break; // thousands
                    case 3:
                        unit = IsBetween0_And_10 ? " ملايين" : " مليون";
                        break;  // millions
                    case 4:
                        unit = IsBetween0_And_10 ? " مليارات" : " مليار";
                        break; // billions
                    case 5:
                        unit = IsBetween0_And_10 ? " تريليونات" : " تريليون "; // trillions
                        break;
                    case 6:
                        unit = IsBetween0_And_10 ? " بليارات" : " بليار"; // Quadrillion - not all implementations use this
                        break;//بليون
                    case 7:
                        unit = IsBetween0_And_10 ? " كوينتليونات" : " كوينتليون"; // Quintillion - not all implementations use this
                        break;//كوينتيلون
                }

                // Groups after the first are joined with the Arabic 'and', but a zero group adds
                // neither the joiner nor a unit. For example, in 1,000,005 the thousands group is
                // skipped.
                res += (i == 0 || item == 0) ? "" : " و ";
                // A group of 1 above the units is written as the scale word alone, and a group of
                // 2 as the scale word with the dual ending added.
                if (item == 1 && strArr.Length - i > 1)
                {
                    res += unit;
                }
                else if (item == 2 && strArr.Length - i > 1)
                {
                    res += unit + "ان";
                }
                else
                {
                    // The digit count of the group chooses the converter. For example, 567 goes to
                    // convertThreeDigit and 34 to convertTwoDigits.
                    switch (item.ToString().Length)
                    {
                        case 1:
                            res += convertOneDigits(item);
                            break;
                        case 2:
                            res += convertTwoDigits(item);
                            break;
                        case 3:
                            res += convertThreeDigit(item);
                            break;
                    }
                    res += (item != 0) ? unit : "";
                }
            }



            return res;
        }

        private static string convertOneDigits(ulong OneDigits)
        {
            // 1=> واحد
            // 0=> ""
            return digit_1[OneDigits];
        }

        /// <summary>
        /// Converts 10 to 99. Values from 13 to 19 are the ones word followed by the teen word, and
        /// from 20 upward they are the ones word, 'and', then the tens word.
        /// </summary>
        private static string convertTwoDigits(ulong x)
        {
            /*
             * if number between 10 - 12
             * they are special case ex: 10 => عشرة not => عشر[0]وعشرة too
             * 11 => احدي وعشر
             * */

            if (x == 10) return "عشرة";
            else if (x == 11) return "احدي عشر";
            else if (x == 12) return "اثني عشر";
            else
            {
                // For example, 45 gives the word for five, 'and', then forty, while 40 gives forty
                // alone because the ones digit is 0.
                if (x / 10 == 1)
                    return digit_1[x % 10] + "  عشر"; // if X => (10,19) [10 => عشر], [18 => ثمانية] should output => ثمانية عشر.
                else
                    return digit_1[x % 10] + ((x % 10) == 0 ? "" : " و ") + digit_2[x / 10];
            }

        }

        /// <summary>
        /// Converts 100 to 999 as the hundreds word, then 'and' with the remainder. For example,
        /// 305 uses convertOneDigits for the 5, 345 uses convertTwoDigits for the 45, and 300 is
        /// the hundreds word alone.
        /// </summary>
        private static string convertThreeDigit(ulong x)
        {
            ulong rest = x % 100;
            return digit_3[x / 100] + ((rest) == 0 ? "" : " و ") + (rest < 10 ? convertOneDigits(rest) : convertTwoDigits(rest));
        }
        /// <summary>
        /// Saves the grid as this bill's lines. The stored lines are replaced rather than merged.
        /// </summary>
        private void AddBillBody(Guid parentguid)
        {
            int coun = 1;
            tbBillBody bd = new tbBillBody();
            bd.parentguid = parentguid;
            // All existing lines of the bill are deleted before the grid rows are inserted.
            bd.DeleteBy("ParentGuid", parentguid);
            // Recalculating first refreshes the form's total fields before the rows are saved.
            CalcBillBody();




            decimal qty = 0, price = 0, tax = 0, sellprice = 0;
            foreach (DataGridViewRow dr in DataGridMain.Rows)
            {
                decimal.TryParse(dr.Cells[colprice.Name].Value.ToString(), out price);
                decimal.TryParse(dr.Cells[colqty.Name].Value.ToString(), out qty);
                decimal.TryParse(dr.Cells[ColTaxValue.Name].Value.ToString(), out tax);
                Guid matguid = (Guid)dr.Cells[colmatguid.Name].Value;
                tbBillBody b = new tbBillBody();
                b.guid = Guid.NewGuid();
                b.parentguid = parentguid;
                // coun increases only when a row is inserted, so saved lines are numbered 1, 2, 3
                // with no gaps from blank rows.
                b.number = coun;
                b.matguid = matguid;
                b.qty = (float)qty;
                b.TaxValue = tax;
                // Line tax is computed from qty times price rather than from the total cell. For
                // example, 15% on 2 at 50 gives 15.
                b.TaxTotal = (tax / 100) * (qty * price);
                b.unite = dr.Cells[colnote.Name].Value.ToString();
                b.disVal = 0;
                b.price = (float)price;
                // On sell bills each row goes through the stock check, which may show a warning or
                // a question to the user.
                if (billtype == types.bills.sell)
                    CheckMinMaxQty(matguid, qty);

                // On a buy bill, a numeric note is taken as the material's new sell price and saved
                // immediately. Any other note is kept as a note only.
                if (billtype == types.bills.buy && decimal.TryParse(dr.Cells[colnote.Name].Value.ToString(), out sellprice))
                {
                    tbMat m = tbMat.FindBy("Guid", matguid);
                    m.SellPrice = sellprice;
                    m.Update();
                }
                b.note = dr.Cells[colnote.Name].Value.ToString();
                // Padding rows with Guid.Empty are built but never inserted.
                if (!matguid.Equals(Guid.Empty))
                {
                    b.Insert();
                    coun++;
                }
            }
        }

        /// <summary>
        /// Reacts to an edit in the line grid by column index and then recalculates the whole bill.
        /// </summary>
        private void DataGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            float qty = 0, price = 0;
            vwMat mat = new vwMat();
            switch (e.ColumnIndex)
            {
                case 4: //Mat Search

                    // The typed text is used as the search term for the material lookup.
                    string dat = DataGridMain.CurrentCell.Value.ToString();
                    vwMat.Fill(dat);
                    bool PermissionPurchases = IsPermissionGranted("مشتريات") || IsPermissionGranted("عرض سعر");
                    // One match is taken directly, several open a chooser on the matches, and no
                    // match opens the chooser on the list that Fill(" ") returns.
                    if (vwMat.dtData.Rows.Count == 1)
                    {
                        mat = vwMat.FindBy("guid", (Guid)vwMat.dtData.Rows[0]["guid"]);
                    }
                    else if (vwMat.dtData.Rows.Count > 1)
                    {
                        FrmSelect frm = new FrmSelect(Lang.GetTranslate("إختيار صنف"), typeof(vwMat), vwMat.dtData, PermissionPurchases);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            mat = vwMat.FindBy("guid", frm.guid);
                        }
                    }
                    else
                    {
                        vwMat.Fill(" ");
                        FrmSelect frm = new FrmSelect(Lang.GetTranslate("إختيار صنف"), typeof(vwMat), vwMat.dtData, PermissionPurchases);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            mat = vwMat.FindBy("guid", frm.guid);
                        }
                    }

                    // If nothing was chosen, the material guid stays Guid.Empty and the row is
                    // left as typed.
                    if (!mat.Guid.Equals(Guid.Empty))
                    {
                        DataGridMain.CurrentCell.Value = mat.name;
                        DataGridMain[colmatguid.Name, e.RowIndex].Value = mat.Guid;
                        DataGridMain[colqty.Name, e.RowIndex].Value = 1;
                        // Buy and return-buy rows take the purchase price. All other bill types
                        // take the sell price minus any active offer.
                        if (billtype == types.bills.buy || billtype == types.bills.returnbuy)
                        {

                            DataGridViewCell cell = DataGridMain[colprice.Name, e.RowIndex];
                            cell.Value = mat.BuyPrice;
                        }
                        else
                        {
                            decimal DiscountVal = 0;
                            if (mat.ActivateOffer)
                            {
                                DateTime date1 = DateTime.Now;
                                date1 = date1.Date;
                                // The offer applies only when today's date falls between FromDateD
                                // and ToDateD in ticks, both ends included.
                                if (date1.Ticks >= mat.FromDateD)
                                {
                                    date1 = DateTime.Now;
                                    date1 = date1.Date;
                                    if (date1.Ticks <= mat.ToDateD)
                                    {
                                        // A fixed discount plus a percent of the sell price. For
                                        // example, price 200 with DiscountVal 10 and 5% gives 20
                                        // off, so the price is 180.
                                        DiscountVal = mat.DiscountVal + ((mat.SellPrice * mat.DiscountPercent) / 100);


                                    }
                                }
                            }
                            DataGridViewCell cell = DataGridMain[colprice.Name, e.RowIndex];
                            cell.Value = mat.SellPrice - DiscountVal;

                        }
                        qty = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colqty.Name);
                        price = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colprice.Name);
                        DataGridMain[coltotal.Name, e.RowIndex].Value = qty * price;
                        // The tax column takes the material's FeePercent, which CalcBillBody and
                        // AddBillBody read as a percent.
                        DataGridMain[ColTaxValue.Name, e.RowIndex].Value = mat.FeePercent;
                        DataGridMain.MoveToNextRow();
                        DataGridMain.MoveToFirstColumn();

                    }
                    break;
                case 5: // Price
                    qty = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colqty.Name);
                    price = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colprice.Name);

                    DataGridMain[coltotal.Name, e.RowIndex].Value = qty * price;
                    break;
                case 6:
                    // With the tax-inclusive setting on sell, return-sell and offer bills, the
                    // price cell is treated as including tax and rewritten as the net price.
                    if (tbBillSettings.getwithtax() == true && (billtype == types.bills.returnsell || billtype == types.bills.sell || billtype==types.bills.offer) )

                    {
                        qty = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colqty.Name);
                        price = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colprice.Name);

                        float vat = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, ColTaxValue.Name);

                        // For example, 115 at 15% VAT gives 115/115*100 = 100.
                        DataGridMain[colprice.Name, e.RowIndex].Value = (price / (vat + 100) * 100);
                        price = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colprice.Name);
                        DataGridMain[coltotal.Name, e.RowIndex].Value = qty * price;
                        DataGridMain.MoveToLeftColumn();
                        DataGridMain.MoveToLeftColumn();
                    }
                    else
                    {
                        qty = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colqty.Name);
                        price = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colprice.Name);


                        // Here the total is stored as text with at most two decimals. For example,
                        // 2 times 12.345 gives 24.69.
                        DataGridMain[coltotal.Name, e.RowIndex].Value = Math.Round(qty * price, 3).ToString("#.##");
                        DataGridMain.MoveToLeftColumn();
                        DataGridMain.MoveToLeftColumn();
                    }
                    break;
            }
            // On billin and billout bills, price and total are forced to 0 after any edit, so
            // those rows never add money to the bill.
            if (billtype == types.bills.billin || billtype == types.bills.billout)
            {
                DataGridMain[coltotal.Name, e.RowIndex].Value = 0;
                DataGridMain[colprice.Name, e.RowIndex].Value = 0;
            }

            // Moves focus to the next cell within the visible columns before the totals are
            // refreshed.
            DataGridMain.MoveToNextCell(DataGridViewEx.Direction.Left, DataGridMain.FirstVisibleColumn.Index + 1, DataGridMain.LastVisibleColumn.Index);

            CalcBillBody();
        }

        /// <summary>
        /// Returns false when a sale would take stock below zero and the user is not allowed to, or
        /// the user declines the warning.
        /// </summary>
        bool CheckMinMaxQty(Guid matguid, decimal qty)
        {
            // Admins and users with CanMinusSell skip the check.
            if ((FrmMain.currentuser.IsAdmin || FrmMain.currentuser.CanMinusSell) == true)
                return true;
            // Only sell and return-buy bills reduce stock, so every other type passes.
            if ((int)billtype != (int)types.bills.sell && (int)billtype != (int)types.bills.returnbuy)
            {
                return true;
            }
            else
            {
                tbMat mat = tbMat.FindBy("Guid", matguid);
                vwMatQty matqty = vwMatQty.FindBy("Guid", matguid);
                // Remaining stock of exactly zero passes. For example, stock 3 with quantity 5
                // leaves -2 and triggers the check.
                if ((matqty.qty - (float)qty) < 0)
                {
                    // Without AllowMinusSell the sale is refused outright. With it, the user is
                    // asked to confirm.
                    if (!AllowMinusSell)
                    {
                        MessageBox.Show(Lang.GetTranslate("لا تملك الصلاحية لبيع بالسالب") + Environment.NewLine + " " + Lang.GetTranslate("الصنف") + " " + mat.name, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }

                    if (MessageBox.Show(Lang.GetTranslate("كمية الصنف أصبح بالسالب ، هل تريد المتابعة") + Environment.NewLine + " " + Lang.GetTranslate("الصنف") + " " + mat.name, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Returns false when a sell price is below the purchase price and this is not allowed, or
        /// the user declines the warning.
        /// </summary>
        bool CheckMinPrice(Guid matguid, decimal price)
        {
           
            // Admins and users with CanMinusPrice skip the check, and only sell bills are checked
            // after that.
            if ((FrmMain.currentuser.IsAdmin || FrmMain.currentuser.CanMinusPrice)==true)
                return true;
            if ((int)billtype != (int)types.bills.sell)
            {
                return true;
            }
            else
            {
                tbMat mat = tbMat.FindBy("Guid", matguid);
                // A price equal to the purchase price passes. Only a strictly lower price is
                // checked.
                if (mat.BuyPrice > price)
                {
                    // Without AllowLessBuyPrice the price is refused outright. With it, the user
                    // is asked to confirm.
                    if (!AllowLessBuyPrice)
                    {
                        MessageBox.Show(Lang.GetTranslate("لا تملك الصلاحية لبيع بسعر أقل من سعر الشراء") + Environment.NewLine + " " + Lang.GetTranslate("الصنف") + " " + mat.name, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }

                    if (MessageBox.Show(Lang.GetTranslate("الصنف مباع بأقل من سعر الشراء، هل تريد المتابعة ؟") + Environment.NewLine + " " + Lang.GetTranslate("الصنف") + " " + mat.name, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return false;
                }

                return true;
            }
        }
    }
}
