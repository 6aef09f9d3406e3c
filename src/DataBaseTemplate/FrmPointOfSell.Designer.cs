using ComponentFactory.Krypton.Toolkit;
using System;
using System.IO;
using System.Windows.Forms;


using System.Collections.Generic;
using System.IO.Compression;
using System.IO;
using System.Data;
using System.Drawing.Text;
using System.Data.Common;
using System.Linq;

namespace DataBaseTemplate
{
    public partial class FrmPointOfSell : KryptonForm
    {
        #region functions
        private void ClearDataGridRow(int rowindex)
        {
            vwBillBody.dtData.Rows.RemoveAt(rowindex);
            vwBillBody.dtData.Rows.Add(Guid.Empty, Guid.Empty, Guid.Empty, rowindex + 1, string.Empty, null, null, null, null);

            for (int i = 0; i <= 50; i++)
                DataGridMain[colNo.Name, i].Value = i + 1;

            CalcBillBody();
        }
        private void CalcBillBody()
        {
            discount = 0;
            extra = 0;
            total = 0;
            discountval = 0;
            extraval = 0;
            decimal qty = 0, total2 = 0, banner, price;
            decimal matfee = 0;
           

            decimal _taxvalue = 0;
            matfee = 0;
            foreach (DataGridViewRow row in DataGridMain.Rows)
            {
                if (!((Guid)row.Cells[colmatguid.Name].Value).Equals(Guid.Empty))
                {
                    decimal.TryParse(row.Cells[coltotal.Name].Value.ToString(), out total2);
                    decimal.TryParse(row.Cells[colqty.Name].Value.ToString(), out qty);
                    decimal.TryParse(row.Cells[colprice.Name].Value.ToString(), out price);
                    decimal.TryParse(row.Cells[ColTaxValue.Name].Value.ToString(), out _taxvalue);
                    decimal.TryParse(row.Cells[colDisVal.Name].Value.ToString(), out banner);
                    matfee += total2 * (_taxvalue / 100);
                    total += total2;
                }
            }

            try
            {
                decimal.TryParse(TxtDiscountVal.Text, out discountval);
                decimal.TryParse(TxtDiscount.Text, out discount);




                discount = ((total) * discount) / 100;
                total = (total) - (discount + discountval);
               
                matfee = total + discount + discountval == 0 ? 0 : matfee * total / (total + discount + discountval);
                TxtMatFee.Text = matfee.ToString(DataGUIAttribute.CurrencyFormat);

               
            }
            catch
            {
            }

            decimal.TryParse(TxtExtra.Text, out extra);
            decimal.TryParse(TxtDiscount.Text, out discount);
            decimal.TryParse(TxtExtraVal.Text, out extraval);
            decimal.TryParse(TxtDiscountVal.Text, out discountval);
            extra = (total * extra) / 100;
            discount = (total * discount) / 100;

            LblTotal.Text = total.ToString(DataGUIAttribute.CurrencyFormat);
            LblTotalNet.Text = (total + (extra + extraval + matfee)).ToString(DataGUIAttribute.CurrencyFormat);

            CalcPay();
            
            double x = double.Parse(LblTotalNet.Text);
            


            if (x% 1 == 0)
            {
                if(x>0)
                amountst.Text = ConvertToArabic(ulong.Parse(sell2(x)))
                                + " ريال سعودي فقط لاغير";

            }
            else
            {

                Double d = x - (int)x;
                d = Math.Round(d, 2);
                string s = d.ToString();
                Console.WriteLine(s + "momo");
                char[] a = s.ToCharArray();
                String f = "";

                for (int i = 0; i < a.Length; i++)
                {
                    if (i == 2)
                    {
                        f += a[i];
                    }
                    if (i == 3)
                    {
                        f += a[i];
                    }
                    if (i == 2 && a.Length - 1 == 2)
                    {
                        f += "0";
                    }
                }

                amountst.Text = ConvertToArabic(ulong.Parse(sell2(double.Parse(LblTotalNet.Text))))
                                 + " ريال  و" + ConvertToArabic(ulong.Parse(sell2(double.Parse(f)))) + " هلله فقط لاغير";
            }
        }


        public string sell2(Double mony)
        {
            mony = checked((int)(mony));
            return (mony.ToString());
        }
        public string ConvertToArabic(ulong number)
        {
            string Number = string.Format("{0:N}", number);
            Number = Number.Remove(Number.IndexOf('.'));
            string[] thosands_separator = Number.Split(',');
            Number = "";
            for (int i = 0; i < thosands_separator.Length; i++)
            {
                string SecondOrderWord = "";
                ulong thousand = ulong.Parse(thosands_separator[i]);
                bool sameord = (thousand > 2 && thousand < 11);
                switch (thosands_separator.Length - i)
                {
                    case 2:
                        SecondOrderWord = sameord ? " ألاف" : " ألف";
                        break;
                    case 3:
                        SecondOrderWord = sameord ? " ملايين" : " مليون";
                        break;
                    case 4:
                        SecondOrderWord = sameord ? " مليارات" : " مليار";
                        break;
                    case 5:
                        SecondOrderWord = sameord ? " تريليونات" : " تريليون ";
                        break;
                    case 6:
                        SecondOrderWord = sameord ? " بليارات" : " بليار";
                        break;
                    case 7:
                        SecondOrderWord = sameord ? " كوينتليونات" : " كوينتليون";
                        break;
                }
                Number += (i == 0 || thousand == 0) ? "" : " و ";
                if (thousand == 1 && thosands_separator.Length - i > 1)
                    Number += SecondOrderWord;
                else if (thousand == 2 && thosands_separator.Length - i > 1)
                    Number += ("" + SecondOrderWord + "ان");
                else
                {
                    switch (thousand.ToString().Length)
                    {
                        case 1:
                            Number += (convertOneDigits(thousand));
                            break;
                        case 2:
                            Number += (convertTwoDigits(thousand));
                            break;
                        case 3:
                            Number += (convertThreeDigit(thousand));
                            break;

                    }
                    Number += (thousand != 0) ? SecondOrderWord : "";
                }
            }
            return Number;

        }
        static string[] digit_1 = new string[] { "", "واحد", "اثنان", "ثلاثة", "أربعة", "خمسة", "ستة", "سبعة", "ثمانية", "تسعة" };
        static string[] digit_2 = new string[] { "", "", "عشرون", "ثلاثون", "أربعون", "خمسون", "ستون", "سبعون", "ثمانون", "تسعون" };
        static string[] digit_3 = new string[] { "", "مائة", "مائتين", "ثلاثمائة", "أربعمائة", "خمسمائة", "ستمائة", "سبعمائة", "ثمانمائة", "تسعمائة" };
        private static string convertOneDigits(ulong OneDigits)
        {
            return digit_1[OneDigits];
        }
        private static string convertTwoDigits(ulong x)
        {
            if (x == 10) return "عشرة";
            else if (x == 11) return "احدي عشر";
            else if (x == 12) return "اثني عشر";
            else
            {
                if ((x / 10) == 1) return digit_1[x % 10] + "  عشر";
                else return digit_1[x % 10] + ((x % 10) == 0 ? "" : " و ") + digit_2[x / 10];

            }
        }
        private static string convertThreeDigit(ulong x)
        {
            ulong left = x % 100;
            return digit_3[x / 100] + (left == 0 ? "" : " و ") + (left < 10 ? convertOneDigits(left) : convertTwoDigits(left));
        }

        private void AddBillBody(Guid parentguid)
        {
            int i = 1;
            CalcBillBody();

            decimal price;
            decimal qty;
            decimal disvalue;
            decimal taxvalue;

            foreach (DataGridViewRow row in DataGridMain.Rows)
            {
                decimal.TryParse(row.Cells[colprice.Name].Value.ToString(), out price);
                decimal.TryParse(row.Cells[colqty.Name].Value.ToString(), out qty);
                decimal.TryParse(row.Cells[ColTaxValue.Name].Value.ToString(), out taxvalue);
                decimal.TryParse(row.Cells[colDisVal.Name].Value.ToString(), out disvalue);
                Guid matguid = (Guid)row.Cells[colmatguid.Name].Value;

                tbBillBody temp = new tbBillBody();

              
                temp.guid = Guid.NewGuid();

                temp.parentguid = parentguid;
                temp.number = i;
                temp.matguid = matguid;
                temp.qty = (float)qty;
                temp.price = (float)price;
                temp.TaxValue = taxvalue;
                temp.disVal = (float)disvalue;


                if (billtype == types.bills.sell)
                    CheckMinMaxQty(matguid, (float)qty);
                temp.note = row.Cells[colnote.Name].Value.ToString();
                temp.unite = row.Cells[colnote.Name].Value.ToString();
                if (!matguid.Equals(Guid.Empty))
                {
                    temp.Insert();
                    i++;
                }
            }
        }
        #endregion

        #region events
        private void DataGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            float qty = 0;
            float unitvalue = 0;
            float price = 0;
            vwMat matrow = new vwMat();
            switch (e.ColumnIndex)
            {
                case 4:

                    string value =DataGridMain.CurrentCell.Value.ToString();

                    vwMat.Fill(value);

                    if (vwMat.dtData.Rows.Count == 1)
                        matrow = vwMat.FindBy("guid", (Guid)(vwMat.dtData.Rows[0]["guid"]));
                    else if (vwMat.dtData.Rows.Count == 0)
                        vwMat.Fill(" ");

                    if (!matrow.Guid.Equals(Guid.Empty))
                    {
                        DataGridMain.CurrentCell.Value = matrow.name;
                        DataGridMain[colmatguid.Name, e.RowIndex].Value = matrow.Guid;
                        DataGridMain[colqty.Name, e.RowIndex].Value = 1;
               
                        DataGridMain[colDisVal.Name, e.RowIndex].Value = 0;

                        if (billtype == types.bills.billin || billtype == types.bills.returnbuy)
                        {
                            DataGridViewCell cell;
                            cell = DataGridMain[colprice.Name, e.RowIndex];
                            DataGridMain[colprice.Name, e.RowIndex].Value = cell.Value = matrow.BuyPrice;
                            
                        }
                        else
                        {
                            decimal p = 0;
                            if (matrow.ActivateOffer)
                            {
                                if (DateTime.Now.Date.Ticks >= matrow.FromDateD && DateTime.Now.Date.Ticks <= matrow.ToDateD)
                                {
                                    p = matrow.DiscountVal + ((matrow.SellPrice * matrow.DiscountPercent) / 100);
                                }
                            }
                            DataGridViewCell cell;
                            cell = DataGridMain[colprice.Name, e.RowIndex];
                            DataGridMain[colprice.Name, e.RowIndex].Value = cell.Value = matrow.SellPrice - p;
                            
                        }

                        qty = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colqty.Name);
                        price = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colprice.Name);
                        unitvalue = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colDisVal.Name);
                        

                       
                        DataGridMain[ColTaxValue.Name, e.RowIndex].Value = matrow.FeePercent;
                           
                        DataGridMain[coltotal.Name, e.RowIndex].Value = qty * (price - unitvalue);
                        
                        DataGridMain.MoveToNextRow();
                        DataGridMain.MoveToFirstColumn();
                    }
                    break;
                case 5:
                    qty = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colqty.Name);
                    price = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colprice.Name);
                    unitvalue = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colDisVal.Name);
                 
                    DataGridMain[coltotal.Name, e.RowIndex].Value = qty * (price - unitvalue);

                    break;
                case 10:
                    string data = DataGridMain.CurrentCell.Value.ToString();
                    
                    string sss = data;
                    if (sss.ToString().Contains('%'))
                    { 
                        string Text = sss;

                        sss = new string(Enumerable.ToArray(Enumerable.Where(Text, c => Char.IsWhiteSpace(c) || Char.IsLetterOrDigit(c) || c == '.')));
                        DataGridMain[colDisVal.Name, e.RowIndex].Value = sss;
                        qty = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colqty.Name);
                        price = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colprice.Name);
                        unitvalue = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colDisVal.Name);

                        unitvalue = unitvalue / 100;
                        DataGridMain[colDisVal.Name, e.RowIndex].Value = price*unitvalue;
                        DataGridMain[coltotal.Name, e.RowIndex].Value = qty * (price - price*unitvalue);
                        break;
                    }
                    else 
                    {
                        string Text = sss;
                        

                        string stripped = new string(Enumerable.ToArray(Enumerable.Where(Text, c => Char.IsWhiteSpace(c) || Char.IsLetterOrDigit(c) || c == '.')));

                        DataGridMain[colDisVal.Name, e.RowIndex].Value = stripped;

                        qty = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colqty.Name);
                        price = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colprice.Name);
                        unitvalue = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colDisVal.Name);

                        DataGridMain[coltotal.Name, e.RowIndex].Value = qty * (price - unitvalue);
                        
                        break;

                    }

                case 9:
                    vwAccoutnSelect.Fill("name", DataGridMain[colnote.Name, e.RowIndex].Value);
                    if (vwAccoutnSelect.dtData.Rows.Count == 1)
                    {
                        vwAccoutnSelect row = vwAccoutnSelect.FindBy("guid", (Guid)(vwAccoutnSelect.dtData.Rows[0]["guid"]));
                        DataGridMain[colnote.Name, e.RowIndex].Value = row.Name;
                    }
                    else if (vwAccoutnSelect.dtData.Rows.Count == 0)
                    {
                        vwAccoutnSelect.Fill("name", " ");
                        ShowSelectnote();
                    }
                    else
                    {
                        ShowSelectnote();
                    }
                    break;
                case 6:
                    if ((tbBillSettings.getwithtax() && billtype == types.bills.sell))
                    {
                        qty = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colqty.Name);
                        price = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colprice.Name);
                        unitvalue = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colDisVal.Name);
                        float tax = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, ColTaxValue.Name);

                        DataGridMain[colprice.Name, e.RowIndex].Value = price / (tax + 100) * 100;
                        price = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colprice.Name);

                        DataGridMain[coltotal.Name, e.RowIndex].Value = qty * (price - unitvalue);
                        DataGridMain.MoveToLeftColumn();
                        DataGridMain.MoveToLeftColumn();
                    }
                    else
                    {
                        qty = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colqty.Name);
                        price = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colprice.Name);
                        unitvalue = DataGridMain.GetCellNumberValue(DataGridMain.CurrentRow.Index, colDisVal.Name);

                        DataGridMain[coltotal.Name, e.RowIndex].Value = qty * (price - unitvalue);
                        DataGridMain.MoveToLeftColumn();
                        DataGridMain.MoveToLeftColumn();
                    }
                    break;
            }
            if (billtype == types.bills.billin || billtype == types.bills.billout)
            {
                DataGridMain[coltotal.Name, e.RowIndex].Value = 0;
                DataGridMain[colprice.Name, e.RowIndex].Value = 0;
            }


            DataGridMain.MoveToNextCell(DataGridViewEx.Direction.Left, DataGridMain.FirstVisibleColumn.Index + 1, DataGridMain.LastVisibleColumn.Index);
            CalcBillBody();
        }

        private bool CheckMinMaxQty(Guid matguid, float qty)
        {
            if (FrmMain.currentuser.IsAdmin || FrmMain.currentuser.CanMinusSell)
                return true;

            if (!(billtype == types.bills.sell || billtype == types.bills.returnbuy))
                return true;

            tbMat mat = tbMat.FindBy("Guid", matguid);
            vwMatQty matqty = vwMatQty.FindBy("Guid", matguid);
            if (matqty.qty - qty < 0)
            {
                MessageBox.Show(Lang.GetTranslate("لا تملك الصلاحية لبيع بالسالب") + Environment.NewLine + " الصنف " + mat.name, Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }
        private bool CheckMinPrice(Guid matguid, decimal price)
        {
            if (FrmMain.currentuser.IsAdmin || FrmMain.currentuser.CanMinusPrice)
                return true;

            if (!(billtype == types.bills.sell))
                return true;

            tbMat mat = tbMat.FindBy("Guid", matguid);
           
            if (mat.BuyPrice > price)
            {
                MessageBox.Show(Lang.GetTranslate("لا تملك الصلاحية لبيع بسعر أقل من سعر الشراء") + Environment.NewLine + " الصنف " + mat.name, Application.ProductName,
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
           
            return true;
        }
        private bool CheckMinPriceSet(Guid matguid, decimal price)
        {
            if (billtype == types.bills.sell)
            {
            }

            return true;
        }

        private void DataGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {

                DataGridMain.MoveToNextCell(DataGridViewEx.Direction.Left, DataGridMain.FirstVisibleColumn.Index + 1, DataGridMain.LastVisibleColumn.Index);
            }
            if (e.KeyData == Keys.Delete)
            {
                if (DataGridMain.CurrentCell.ColumnIndex == 4)
                {
                    ClearDataGridRow(DataGridMain.CurrentRow.Index);
                    CalcBillBody();
                }
            }
        }
        private void DataGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            
            if ((e.ColumnIndex == 3 || e.ColumnIndex == 7) || e.ColumnIndex == 8 )
                e.Cancel = true;
            if (billtype == types.bills.billin || billtype == types.bills.billout)
            {
                if ((e.ColumnIndex == 3 || e.ColumnIndex == 7) || e.ColumnIndex == 6)
                    e.Cancel = true;
            }
        }

        private void bindingNavigatorPositionItem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                int numonly = 0;
                int.TryParse(bindingNavigatorPositionItem.Text, out numonly);
                bs.Position = tbBillHeader.lstData.FindIndex(tbbillheader => tbbillheader.number == numonly);
            }
        }

        private void TxtDiscount_TextChanged(object sender, EventArgs e)
        {

            CalcBillBody();
        }
        private void CmbPayType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbPayType.SelectedIndex == 0)
            {
                TxtPayment.Text = string.Empty;
                TxtPayment.Enabled = true;
            }
            else
            {
                TxtPayment.Enabled = true;
            }
        }
      
        private void BtnMenuSendEmail_Click(object sender, EventArgs e)
        {
            FastReport.Report report = new FastReport.Report();
            if (Readyreport(report,filenamerpt))
            {
                
                tbBillHeader row = (tbBillHeader)bs.Current;
                tbAccount acrow = tbAccount.FindBy("guid", row.accountguid);
                
                report.Prepare();
                FastReport.Export.Pdf.PDFExport pdfExport = new FastReport.Export.Pdf.PDFExport();
                pdfExport.Author = "";
                pdfExport.Creator = "";
                pdfExport.EmbeddingFonts = true;
                pdfExport.HasMultipleFiles = false;
                pdfExport.Producer = string.Empty;
                DynamicAttachement dynamicAttachement = new DynamicAttachement();
                dynamicAttachement.attachFileName = "attach.pdf";
                dynamicAttachement.attachData = new MemoryStream();
                pdfExport.Export(report, dynamicAttachement.attachData);
                tbEmailSettings.Fill();
                tbEmailSettings setting =tbEmailSettings.lstData[0];
                setting.CCEmail = acrow.Email;
                FrmSendMail frm = new FrmSendMail(setting, dynamicAttachement);

                frm.ShowDialog();
            }
        }
        #endregion

        private void FrmBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool exitapp = SimulatExit();
            e.Cancel = exitapp;
        }
        

        private bool SimulatExit()
        {
            if (dirtytracker.IsDirty)
            {
                DialogResult result = MessageBox.Show(Lang.GetTranslate("هل تريد حفظ التغيرات ؟"), Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.Yes)
                {
                    ShowConfirmMSG = false;
                    if (BtnAdd.Visible)
                    {
                        if (!Add(false))
                        {
                            return true;
                        }
                    }
                    else if (BtnEdit.Visible)
                    {
                        if (!Edit())
                        {
                            return true;
                        }
                    }
                }
                else if (result == DialogResult.Cancel)
                {
                    return true;
                }
            }
            
            return false;
        }

        private void TxtAgent_TextChanged(object sender, EventArgs e)
        {
        }

        private void DataGridMain_CellEnter(object sender, DataGridViewCellEventArgs e)
        {

            Guid matguid = (Guid)DataGridMain[colmatguid.Name, e.RowIndex].Value; 

            vwMatQty matqty = vwMatQty.FindBy("Guid", matguid);
            TxtQty.Text = matqty.qty.ToString(DataGUIAttribute.QtyFormat);

            double num;
            double.TryParse(DataGridMain[coltotal.Name, e.RowIndex].Value?.ToString(), out num);
            num = 0 * num;
            kryptonTextBox1.Text = num.ToString();
        }


        private void BtnConvertoBill_Click(object sender, EventArgs e)
        {
            if (bs.Current == null)
            {
                MessageBox.Show(Lang.GetTranslate("يجب حفظ الفاتورة أولا"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (MessageBox.Show(Lang.GetTranslate("هل أنت متأكد من التعديل ؟"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                return;
            tbBillHeader headerrow = (tbBillHeader)bs.Current;
            headerrow.number = tbBillHeader.GetMaxNumber("number", types.bills.sell) + 1;
            headerrow.billtype = types.bills.sell;
            DBConnectSqlite.StartTransAction();
            headerrow.Update();

            if (DBConnectSqlite.CommitTransAction())
            {
                ShowConfirm();
                this.Close();
            }
        }

        private void TxtDiscountVal_TextChanged(object sender, EventArgs e)
        {
            CalcBillBody();
        }

        private void TxtExtraVal_TextChanged(object sender, EventArgs e)
        {
            CalcBillBody();
        }

        private void ShowBillInfo()
        {
            if (bs.Current == null)
            {
                MessageBox.Show(Lang.GetTranslate("يجب حفظ الفاتورة أولا"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            tbBillHeader billrow = (tbBillHeader)bs.Current;
            if (billrow.billtype == types.bills.sell)
            {
                vwBillProfitsBills vw = vwBillProfitsBills.FindBy("Guid", billrow.guid);
                string msg = string.Format("صافي البيع {0}", vw.TotalSellCost.ToString(DataGUIAttribute.CurrencyFormat));
                msg += Environment.NewLine + string.Format("كلفة الفاتورة {0}", vw.TotalBuyCost.ToString(DataGUIAttribute.CurrencyFormat));
                msg += Environment.NewLine + string.Format("قيمة الربح {0}", vw.TotalProfits.ToString(DataGUIAttribute.CurrencyFormat));
                msg += Environment.NewLine + string.Format("نسبة الربح {0}", ((vw.TotalProfits * 100) / vw.TotalSellCost).ToString(DataGUIAttribute.CurrencyFormat));

                MessageBox.Show(msg,
                   Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

    }

}
