/*
 * Saves bill records from this form and reports a sample invoice to the ZATCA compliance API. Add
 * inserts a new header, and Edit updates the current one. Both first check the user's rights, the
 * chosen account and store, and each grid row through CheckMinQty, CheckMinMaxQty, CheckMinPrice
 * and CheckMinPriceSet; any failed check returns false before the transaction starts. They write a
 * log row, then save the body rows, payments and header inside one SQLite transaction. After a
 * successful commit they adjust material buy prices for buy bills. simpleInvoice builds a UBL
 * invoice from settings plus fixed customer and line data, generates its XML, obtains a compliance
 * CSID and submits the invoice in developer mode.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WinformsDirtyTracking;
using ZatcaIntegrationSDK;
using ZatcaIntegrationSDK.APIHelper;
using ZatcaIntegrationSDK.BLL;
using ZatcaIntegrationSDK.HelperContracts;

namespace DataBaseTemplate
{
public partial class FrmBill : KryptonForm
{

/// <summary>
/// Returns true only after the transaction commits, and false on any refused check, a "No" answer
/// or a failed commit. When print is true, the saved bill is printed after the commit.
/// </summary>
private bool Add(bool print)
{
// The permission check comes before any other work, so a user without add rights changes nothing.
if (FrmMain.currentuser.CanAdd == false)
{
MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
return false;

}


tbBillHeader rec = new tbBillHeader();

            // The guid is created up front so that AddBillBody and AddPay can link their rows to
            // this header before rec.Insert writes it.
            rec.guid = Guid.NewGuid();
            // Once five headers exist, adding needs a dongle that matches the licence file. For
            // example, with 5 bills stored and no dongle, the sixth add is refused.
            if (tbBillHeader.GetCount() >= 5 && FrmMain.dngl.IsDongleExist(FrmMain.dngl.ReadLicFile()) == false)
            {
                MessageBox.Show(Lang.GetTranslate("لا يمكن إضافة أكثر من 5 بطاقات في النسخة التجريبية"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning); return false;
            }
            // Form control values are copied into rec first, so any field set explicitly below
            // overrides what this copy put there.
            DataGUIAttribute.AssignObjectValues(this, rec);
var seldata = ((vwAccoutnSelectNew)TxtSelect.Tag);
if (seldata.Guid.Equals(Guid.Empty))
{
MessageBox.Show(Lang.GetTranslate("يجب إختيار حساب"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
return false;
}
rec.accountguid = seldata.Guid;

// mode, counter and the three Zatca fields get their starting values here; hash, sync and qr_code
// start as "0" before any sharing.
rec.mode = "0";
rec.counter = rec.GetCounter().ToString();
////START Zatca
rec.hash = "0";
rec.sync = "0";
rec.qr_code = "0";
////END Zatca
            var store = (tbStore)TxtStore.Tag;
            if (store.Guid.Equals(Guid.Empty))
            {
                MessageBox.Show(Lang.GetTranslate("يجب إختيار المستودع"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // The first pass runs CheckMinQty on every row, and the first failing row stops the
            // add. TryParse leaves qty at 0 when a cell is not numeric, so such a row is checked
            // as quantity 0.
            decimal qty = 0;

            foreach (DataGridViewRow dgvr in DataGridMain.Rows)
            {
                Guid matguid = (Guid)dgvr.Cells[colmatguid.Name].Value;

                decimal.TryParse(dgvr.Cells[colqty.Name].Value.ToString(), out qty); if (CheckMinQty(matguid, (float)qty) == false)
                {
                    return false;
                }
            }
            // d maps each material guid to its price and d2 to its quantity. The indexer
            // overwrites, so a material on two rows keeps the last row's values: rows A at 10 and
            // then A at 12 leave d[A] = 12.
            Dictionary<Guid, decimal> d = new Dictionary<Guid, decimal>();
            Dictionary<Guid, decimal> d2 = new Dictionary<Guid, decimal>();
            int matCounter = 0;
            decimal bill_qty = 0, bill_price = 0;
            foreach (DataGridViewRow dgvr in DataGridMain.Rows)
            {
                Guid matguid = (Guid)dgvr.Cells[colmatguid.Name].Value;



                decimal.TryParse(dgvr.Cells[colqty.Name].Value.ToString(), out bill_qty);
                decimal.TryParse(dgvr.Cells[colprice.Name].Value.ToString(), out bill_price);
                d[matguid] = bill_price;
                d2[matguid] = bill_qty;
                // For each row the order is quantity range, then minimum price, then the set
                // minimum price; the first failure returns false.
                if (CheckMinMaxQty(matguid, bill_qty) == false)
                {
                    return false;
                }
                if (CheckMinPrice(matguid, bill_price) == false)
                {
                    return false;
                }
                if (CheckMinPriceSet(matguid, bill_price) == false)
                {
                    return false;
                }
                // Only rows with a non-empty material guid are counted, so a grid holding only
                // blank rows is refused below.
                if (matguid != Guid.Empty) matCounter++;
            }

            if (matCounter <= 0)
            {
                MessageBox.Show(Lang.GetTranslate("لا يمكن إضافة فاتورة بدون أصناف"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning); return false;
            }
            // The confirmation is asked only when ShowConfirmMSG is set; a "No" answer returns
            // false before anything is written.
            if (ShowConfirmMSG) { if (MessageBox.Show(Lang.GetTranslate("هل أنت متأكد من الإضافة ؟"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No) return false; }
            rec.storeguid = store.Guid;
            // The bill number is the highest number for this bill type plus one, so types are
            // numbered separately. For example, if the highest sell number is 41, this sell bill
            // gets 42.
            rec.number = tbBillHeader.GetMaxNumber("number", billtype) + 1;
            rec.billtype = billtype;
            // Lang.GetOriginal turns the displayed pay type text back into the stored form.
            rec.paytype = Lang.GetOriginal(CmbPayType.Text);
            // billdated holds the ticks of the date part only, so the time of day is dropped.
            rec.billdated = dtBilldate.Value.Date.Ticks;
            rec.billdate = dtBilldate.Value.Date;

            rec.amountst = amountst.Text;
            rec.cash = TxtRemain.Text;


            // The generic action text is used for any bill type the switch does not name; the
            // named types replace it with a fixed Arabic phrase.
            var log = new tblogs();
            log.username = FrmMain.currentuser.name.ToString();
            log.action = " إضافة فاتورة" + Lang.GetOriginal(billtype.ToString()) + " رقم: " + rec.number.ToString();
            switch (billtype)
            {
                case types.bills.buy:
                    log.action = " إضافة فاتورة شراء رقم: " + rec.number.ToString();
                    break;
                case types.bills.sell:
                    log.action = " إضافة فاتورة مبيعات رقم: " + rec.number.ToString();
                    break;
                case types.bills.returnbuy:
                    log.action = " إضافة فاتورة مرتجع مشتريات رقم: " + rec.number.ToString();
                    break;
                case types.bills.returnsell:
                    log.action = " إضافة فاتورة مرتجع مبيعات رقم: " + rec.number.ToString();
                    break;
                case types.bills.offer:
                    log.action = " إضافة فاتورة عرض سعر رقم: " + rec.number.ToString();
                    break;
                case types.bills.billin:
                    log.action = " إضافة فاتورة ادخال رقم: " + rec.number.ToString();
                    break;
                case types.bills.billout:
                    log.action = " إضافة فاتورة اخراج رقم: " + rec.number.ToString();
                    break;

            }

            // A fixed en-US culture keeps the stored date format the same on any machine. The log
            // is inserted before the transaction, so it stays even if the commit fails.
            log.date = DateTime.Now.ToString(new System.Globalization.CultureInfo("en-US"));
            log.Insert();

            // When ShowCash is set, the cash dialog opens with the bill's net total. If it returns
            // OK, its static cash value fills TxtPayment, which is read again below as the payment
            // passed to AddPay.
            if (ShowCash){
                accountant.FrmCashCalc frmcash = new accountant.FrmCashCalc(rec.totalnet, rec.accountguid);
               if(frmcash.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
             TxtPayment.Text = accountant.FrmCashCalc.cash.ToString();
                    Paymentsforcahsbill = accountant.FrmCashCalc.cash;
                }
            }


            // The next pay-in and pay-out numbers are both taken before the transaction, and both
            // are passed to AddPay.
            int payinNumber = tbPay.GetMaxNumber("number", types.pay.payin) + 1;
            int payoutNumber = tbPay.GetMaxNumber("number", types.pay.payout) + 1;
            decimal payment = 0;
            // A payment text that cannot be parsed becomes 0.
            decimal.TryParse(TxtPayment.Text, out payment);
            rec.userguid = FrmMain.currentuser.guid;
            // The body rows, header, payments and session row are committed together. The body
            // rows are written before the header, in the same transaction.
            DBConnectSqlite.StartTransAction();
            AddBillBody(rec.guid);
            rec.Insert();
            AddPay(rec, payinNumber, payoutNumber, payment);
            Guid selectedguid =  rec.guid;


                // InsertSession runs inside the open transaction, so its row commits or fails with
                // the bill.
                tbBillBody recordbody = new tbBillBody();
                recordbody.InsertSession();

                // The price updates, printing, Zatca sharing and button changes run only after a
                // successful commit. A failed commit returns false.
                if (DBConnectSqlite.CommitTransAction())
                {

                    // Buy prices change only for buy bills and only for materials whose price on
                    // this bill is not zero.
                    if (billtype == types.bills.buy)
                    {
                        foreach (KeyValuePair<Guid, decimal> kvp in d)
                        {
                            if (kvp.Value != 0)
                            {


                                // When the lastbuyprice setting exists, the material's buy price
                                // becomes this bill's price in both branches.
                                if (tbAppInfo.IsExist("lastbuyprice", true))
                                {

                                    // f is the quantity that vwMatQty reports for the material
                                    // minus this bill's quantity. For example, 15 reported and 5
                                    // on the bill give f = 10, which takes the first branch.
                                    decimal f = decimal.Parse(vwMatQty.FindBy("Guid", kvp.Key).qty + "") - d2[kvp.Key];
                                    if (f > 0)
                                    {
                                        string buy_price_modol_by_ave = tbMat.GetAvePriceBuy(kvp.Key) + "";

                                        tbMat.UpdateBuyPriceByGUID(kvp.Key, (kvp.Value) + "");


                                    }
                                    else
                                        tbMat.UpdateBuyPriceByGUID(kvp.Key, (kvp.Value) + "");



                                }
                                else
                                {
                                    // Without lastbuyprice, a positive f sets the buy price to the
                                    // value from GetAvePriceBuy. Otherwise, for example with 5
                                    // reported and 5 on the bill (f = 0), the bill's price is
                                    // used.
                                    decimal f = decimal.Parse(vwMatQty.FindBy("Guid", kvp.Key).qty + "") - d2[kvp.Key];
                                    if (f > 0)
                                    {
                                        string buy_price_modol_by_ave = tbMat.GetAvePriceBuy(kvp.Key) + "";

                                        tbMat.UpdateBuyPriceByGUID(kvp.Key, (buy_price_modol_by_ave));


                                    }
                                    else
                                        tbMat.UpdateBuyPriceByGUID(kvp.Key, (kvp.Value) + "");

                                }
                            }

                        }
                    }


                    // Sell bills get a second print through PrintFromGuidWithout when the bill
                    // settings ask for it.
                    if (print)
                    {

                        PrintFromGuid(selectedguid);
                        if (tbBillSettings.getprint() && billtype == types.bills.sell)
                        {
                            PrintFromGuidWithout(selectedguid);

                        }
                    }
                    // The new header is added to the binding source so the form can navigate to
                    // it.
                    bs.Add(rec);
                    ShowConfirm();

                    // Zatca sharing runs only when the "zact" app info entry exists and
                    // share_zatca equals 2; share_single gets the new bill's guid.
                    tbBillSettings KK = tbBillSettings.Fill2();
                    bool state = false;
                    if (tbAppInfo.IsExist("zact", true))
                    {
                        if (KK.share_zatca == 2)
                        {
                            state = share_single(selectedguid);
                        }

                    }

                // Clear empties the form, and MoveLast then positions the binding source on the
                // record just added.
                Clear();
                    bs.MoveLast();
                }
                else
                {
                    return false;
                }

                    // The form switches to edit mode for the saved record and marks itself clean,
                    // so the dirty tracker does not report these changes.
                    BtnAdd.Visible = false;
                    BtnEdit.Visible = true;
                    share_invoice.Enabled = true;
                    dirtytracker.MarkAsClean();
                    isNew = false;

                    return true;
}

/// <summary>
/// Builds one invoice with the given number, date and time. invoice_number must parse as a long,
/// because it also becomes the ICV counter; otherwise long.Parse throws.
/// </summary>
public void simpleInvoice(string invoice_number, string invoice_date, string invoice_time)

{

UBLXML xmlGeneratorService = new UBLXML();


Invoice invoiceRequest = new Invoice();
Result result = new Result();

invoiceRequest.ID = invoice_number;
// A fresh UUID is made on each call, so repeated calls with the same number still produce distinct
// invoices.
invoiceRequest.UUID = Guid.NewGuid().ToString();
invoiceRequest.IssueDate = invoice_date;
invoiceRequest.IssueTime = invoice_time;


// The invoice type code and name are fixed, so every call produces the same invoice type.
invoiceRequest.invoiceTypeCode.id = 388;
invoiceRequest.invoiceTypeCode.Name = "0200000";
invoiceRequest.DocumentCurrencyCode = "SAR";
invoiceRequest.TaxCurrencyCode = "SAR";

// The billing reference points back to this invoice's own number.
invoiceRequest.billingReference.InvoiceDocumentReferenceID = invoice_number;
// The same fixed encoded value is sent as the previous invoice hash on every call.
invoiceRequest.AdditionalDocumentReferencePIH.EmbeddedDocumentBinaryObject = "NWZlY2ViNjZmZmM4NmYzOGQ5NTI3ODZjNmQ2OTZjNzljMmRiYzIzOWRkNGU5MWI0NjcyOWQ3M2EyN2ZiNTdlOQ==";
invoiceRequest.AdditionalDocumentReferenceICV.UUID = long.Parse(invoice_number);
invoiceRequest.delivery.ActualDeliveryDate = invoice_date;
invoiceRequest.delivery.LatestDeliveryDate = invoice_date;


//Supplier

tbSMSSettings.Fill();
// The supplier fields come from the first row loaded by tbSMSSettings.Fill.
tbSMSSettings sendprince = tbSMSSettings.lstData[0];

// Supplier data comes from the settings row of tbSMSSettings (name, VAT number, CRN, address), not from the bill.
invoiceRequest.SupplierParty.partyIdentification.ID = sendprince.crn;
invoiceRequest.SupplierParty.partyIdentification.schemeID = "CRN";

invoiceRequest.SupplierParty.postalAddress.StreetName = sendprince.streetname;
invoiceRequest.SupplierParty.postalAddress.AdditionalStreetName = sendprince.additinalstreetname;
invoiceRequest.SupplierParty.postalAddress.BuildingNumber = sendprince.buildingnumber;
invoiceRequest.SupplierParty.postalAddress.PlotIdentification = "9833";
invoiceRequest.SupplierParty.postalAddress.CityName = sendprince.city;
invoiceRequest.SupplierParty.postalAddress.PostalZone = sendprince.postalzone;
// The settings city is reused for the city name, country subentity and city subdivision.
invoiceRequest.SupplierParty.postalAddress.CountrySubentity = sendprince.city;
invoiceRequest.SupplierParty.postalAddress.CitySubdivisionName = sendprince.city;
invoiceRequest.SupplierParty.postalAddress.country.IdentificationCode = "SA";


invoiceRequest.SupplierParty.partyLegalEntity.RegistrationName = sendprince.Sender;

// The tax scheme company ID is taken from the ShopName field of the settings row.
invoiceRequest.SupplierParty.partyTaxScheme.CompanyID = sendprince.ShopName;

// Every customer field below is a fixed literal and does not come from the bill or its account.
invoiceRequest.CustomerParty.partyIdentification.ID = "123456";
invoiceRequest.CustomerParty.partyIdentification.schemeID = "NAT";

invoiceRequest.CustomerParty.postalAddress.StreetName = "Kemarat Street,";
invoiceRequest.CustomerParty.postalAddress.AdditionalStreetName = "";
invoiceRequest.CustomerParty.postalAddress.BuildingNumber = "3724";
invoiceRequest.CustomerParty.postalAddress.PlotIdentification = "9833";
invoiceRequest.CustomerParty.postalAddress.CityName = "Jeddah";
invoiceRequest.CustomerParty.postalAddress.PostalZone = "15385";
invoiceRequest.CustomerParty.postalAddress.CountrySubentity = "Makkah";
invoiceRequest.CustomerParty.postalAddress.CitySubdivisionName = "Alfalah";
invoiceRequest.CustomerParty.postalAddress.country.IdentificationCode = "SA";

invoiceRequest.CustomerParty.partyLegalEntity.RegistrationName = "buyyername";

invoiceRequest.CustomerParty.partyTaxScheme.CompanyID = "301121971100003";

// ChargeIndicator false marks this entry as an allowance rather than a charge. Its amount is 0,
// under standard-rated category S at 15%.
AllowanceCharge allowanceCharge = new AllowanceCharge();

allowanceCharge.ChargeIndicator = false;
allowanceCharge.MultiplierFactorNumeric = Convert.ToDecimal(10);
allowanceCharge.BaseAmount = Convert.ToDecimal(100);
allowanceCharge.Amount = Convert.ToDecimal(0);
allowanceCharge.AllowanceChargeReasonCode = "";
allowanceCharge.AllowanceChargeReason = "dis coment";
allowanceCharge.taxCategory.ID = "S";

allowanceCharge.taxCategory.Percent = Convert.ToDecimal(15);


invoiceRequest.allowanceCharges.Add(allowanceCharge);
// The payable and prepaid totals are both set to zero here.
invoiceRequest.legalMonetaryTotal.PayableAmount = Convert.ToDecimal(0);
invoiceRequest.legalMonetaryTotal.PrepaidAmount = Convert.ToDecimal(0);

// Two identical lines are added, each with quantity 1 and price 52.18 under category S at 15%;
// neither comes from the bill grid.
InvoiceLine invoiceLine1 = new InvoiceLine();
invoiceLine1.item.Name = "item no 1";
invoiceLine1.InvoiceQuantity = Convert.ToDecimal(1);

invoiceLine1.price.PriceAmount = Convert.ToDecimal((decimal)52.18);
invoiceLine1.item.classifiedTaxCategory.ID = "S";
invoiceLine1.item.classifiedTaxCategory.Percent = Convert.ToDecimal(15);
invoiceLine1.taxTotal.TaxSubtotal.taxCategory.ID = "S";
invoiceLine1.taxTotal.TaxSubtotal.taxCategory.Percent = Convert.ToDecimal(15);






InvoiceLine invoiceLine2 = new InvoiceLine();
invoiceLine2.item.Name = "item no 2";
invoiceLine2.InvoiceQuantity = Convert.ToDecimal(1);
invoiceLine2.price.PriceAmount = Convert.ToDecimal((decimal)52.18);
invoiceLine2.item.classifiedTaxCategory.ID = "S";
invoiceLine2.item.classifiedTaxCategory.Percent = Convert.ToDecimal(15);
invoiceLine2.taxTotal.TaxSubtotal.taxCategory.ID = "S";
invoiceLine2.taxTotal.TaxSubtotal.taxCategory.Percent = Convert.ToDecimal(15);


// The certificate and key are read from a cert folder beside the program; a missing file throws
// here.
invoiceRequest.cSIDInfo.CertPem = string.Join("", File.ReadAllLines(Settings.GetAppPath() + "cert\\cert.pem"));
invoiceRequest.cSIDInfo.PrivateKey = string.Join("", File.ReadAllLines(Settings.GetAppPath() + "cert\\key.pem"));




// The lines are attached after the certificate fields; all of them must be in place before
// GenerateInvoiceXML reads the request.
invoiceRequest.InvoiceLines.Add(invoiceLine1);
invoiceRequest.InvoiceLines.Add(invoiceLine2);



// The XML is generated beside the exe; an invalid result is shown and nothing is sent.
result = xmlGeneratorService.GenerateInvoiceXML(invoiceRequest, Settings.GetAppPath());


// A valid result falls through to the API calls below.
if (result.IsValid)
{
}
else
{
    System.Windows.Forms.MessageBox.Show(result.ErrorMessage);
    return;

}

// The API client runs in developer mode, and the compliance response starts empty until the call
// fills it.
ApiRequestLogic apiRequestLogic = new ApiRequestLogic(ZatcaIntegrationSDK.APIHelper.Mode.developer);
ComplianceCsrResponse complianceCsrResponse = new ComplianceCsrResponse();

InvoiceReportingRequest invoicingRequest = new InvoiceReportingRequest();

// This fixed certificate request is sent as is; none of its content comes from the settings row.
string csrBinarySecurityToken = @"-----BEGIN CERTIFICATE REQUEST-----
MIIB5DCCAYoCAQAwVTELMAkGA1UEBhMCU0ExFjAUBgNVBAsMDUVuZ2F6YXRCcmFu
Y2gxEDAOBgNVBAoMB0VuZ2F6YXQxHDAaBgNVBAMME1RTVC0zMDAzMDA4Njg2MDAw
MDMwVjAQBgcqhkjOPQIBBgUrgQQACgNCAARYvqwxwBzinhARQZYQnWBoSr8wMmmw
CdfTSleD+rZoh/NeJMF8reXaBFrMCrlPK0hTRXmCyXuc6nFUfjSvZU/goIHVMIHS
BgkqhkiG9w0BCQ4xgcQwgcEwIgYJKwYBBAGCNxQCBBUTE1RTVFpBVENBQ29kZVNp
Z25pbmcwgZoGA1UdEQSBkjCBj6SBjDCBiTE7MDkGA1UEBAwyMS1UU1R8Mi1UU1R8
My1lZDIyZjFkOC1lNmEyLTExMTgtOWI1OC1kOWE4ZjExZTQ0NWYxHzAdBgoJkiaJ
k/IsZAEBDA8zMDAzMDA4Njg2MDAwMDMxDTALBgNVBAwMBDExMDAxDDAKBgNVBBoM
A1RTVDEMMAoGA1UEDwwDVFNUMAoGCCqGSM49BAMCA0gAMEUCIQDRroaukEGwwRXW
RhOudGrd/OGrcUnnn2ftb6Jk4dDGFgIgaV+sXmaZlKbxR7k/lMhnf/2j95XHDkso
hup1ROPc+cc=
-----END CERTIFICATE REQUEST-----
";

// The compliance CSID is requested with a fixed first argument and the embedded request; the
// returned token and secret authenticate the next call.
complianceCsrResponse = apiRequestLogic.GetComplianceCSIDAPI("123456", csrBinarySecurityToken);


// Only when the CSID call reports no error are the encoded invoice, hash and UUID from the XML
// result sent to the compliance invoice API.
if (string.IsNullOrEmpty(complianceCsrResponse.ErrorMessage))
{
    invoicingRequest.invoice = result.EncodedInvoice;
    invoicingRequest.invoiceHash = result.InvoiceHash;
    invoicingRequest.uuid = result.UUID;

    InvoiceReportingResponse invoicingResponse = apiRequestLogic.CallComplianceInvoiceAPI(complianceCsrResponse.BinarySecurityToken, complianceCsrResponse.Secret, invoicingRequest);



    // Success shows the reporting status, and an error shows the error message; the method ends
    // either way.
    if (string.IsNullOrEmpty(invoicingResponse.ErrorMessage))
    {
        System.Windows.Forms.MessageBox.Show(invoicingResponse.ReportingStatus);
    }
    else
    {
        System.Windows.Forms.MessageBox.Show(invoicingResponse.ErrorMessage);
        return;
    }
}
else
{

    System.Windows.Forms.MessageBox.Show(complianceCsrResponse.ErrorMessage);
    return;
}
}
            /// <summary>
            /// Saves without printing. Only when Add succeeds does BtnNew prepare a blank bill, and
            /// the form is marked clean again after that click.
            /// </summary>
            private void BtnAdd_Click(object sender, EventArgs e)
{

if (Add(false))
{
BtnNew.PerformClick();
dirtytracker.MarkAsClean();
}
}

/// <summary>
/// Updates the header at the binding source's current position. It checks each row against its
/// stored body row, so the quantity checks see only the change in quantity.
/// </summary>
private bool Edit()
{
// The price and quantity maps are filled before the permission check, with the same last-row-wins
// rule as in Add.
decimal bill_price, bill_qty;
 bill_price = 0;
bill_qty = 0;
    Dictionary<Guid, decimal> d = new Dictionary<Guid, decimal>();
    Dictionary<Guid, decimal> d2 = new Dictionary<Guid, decimal>();

    foreach (DataGridViewRow dgvr in DataGridMain.Rows)
    {
        Guid matguid = (Guid)dgvr.Cells[colmatguid.Name].Value;



        decimal.TryParse(dgvr.Cells[colprice.Name].Value.ToString(), out bill_price);
        decimal.TryParse(dgvr.Cells[colqty.Name].Value.ToString(), out bill_qty);
        d[matguid] = bill_price;
        d2[matguid] = bill_qty;
    }

    if (FrmMain.currentuser.CanEdit == false)
{
MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
return false;

}
            // rec is the current binding source item itself, so the assignments below change it in
            // place before rec.Update writes it.
            var rec = (tbBillHeader)bs.Current;
            DataGUIAttribute.AssignObjectValues(this, rec);
var accguid = ((vwAccoutnSelectNew)TxtSelect.Tag);
if (accguid.Guid.Equals(Guid.Empty))
{
MessageBox.Show(Lang.GetTranslate("يجب إختيار حساب"),Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
return false;
}
            var store = (tbStore)TxtStore.Tag;
            if (store.Guid.Equals(Guid.Empty))
            {
                MessageBox.Show(Lang.GetTranslate("يجب إختيار المستودع"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (ShowConfirmMSG) { if (MessageBox.Show(Lang.GetTranslate("هل أنت متأكد من التعديل ؟"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No) return false; }
            rec.storeguid = store.Guid;
            rec.accountguid = accguid.Guid;
            rec.billtype = billtype;
            rec.paytype = Lang.GetOriginal(CmbPayType.Text);
            rec.billdated = dtBilldate.Value.Date.Ticks;
            rec.billdate = dtBilldate.Value.Date;

            rec.amountst = amountst.Text;
            rec.cash = TxtRemain.Text;


            decimal qty = 0;

            // CheckMinQty gets the difference between the grid quantity and the stored body
            // quantity, found by the row's body guid. For example, stored 4 and new 7 pass 3,
            // while new 2 passes -2.
            foreach (DataGridViewRow dgvr in DataGridMain.Rows)
            {
                Guid matguid = (Guid)dgvr.Cells[colmatguid.Name].Value;

                decimal.TryParse(dgvr.Cells[colqty.Name].Value.ToString(), out qty);

                Guid bodyguid = (Guid)dgvr.Cells[colguid.Name].Value;
                tbBillBody beforebody = tbBillBody.FindBy("guid",bodyguid);
                float dif = (float)qty - beforebody.qty;

                if (CheckMinQty(matguid, dif) == false)
                {
                    return false;
                }
            }

            int matCounter = 0;
            decimal q = 0, p = 0;
            foreach (DataGridViewRow dgvr in DataGridMain.Rows)
            {
                Guid matguid = (Guid)dgvr.Cells[colmatguid.Name].Value;

                Guid bodyguid = (Guid)dgvr.Cells[colguid.Name].Value;
                tbBillBody beforebody = tbBillBody.FindBy("guid", bodyguid);

                decimal.TryParse(dgvr.Cells[colqty.Name].Value.ToString(), out q);
                decimal.TryParse(dgvr.Cells[colprice.Name].Value.ToString(), out p);

                // CheckMinMaxQty also gets only the quantity change, while both price checks get
                // the full row price.
                if (CheckMinMaxQty(matguid, q - (decimal) beforebody.qty) == false)
                {
                    return false;
                }
                if (CheckMinPrice(matguid,p) == false)
                {
                    return false;
                }
                if (CheckMinPriceSet(matguid, p) == false)
                {
                    return false;
                }
                if (matguid != Guid.Empty) matCounter++;
            }

            if (matCounter <= 0)
            {
                MessageBox.Show(Lang.GetTranslate("لا يمكن إضافة فاتورة بدون أصناف"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning); return false;
            }

            

            // The log text follows the same rules as in Add, with the edit wording.
            var log = new tblogs();
            log.username = FrmMain.currentuser.name.ToString();
            log.action = " تعديل فاتورة" + Lang.GetOriginal(billtype.ToString()) + " رقم: " + rec.number.ToString();
            switch (billtype)
            {
                case types.bills.buy:
                    log.action = " تعديل فاتورة شراء رقم: " + rec.number.ToString();
                    break;
                case types.bills.sell:
                    log.action = " تعديل فاتورة مبيعات رقم: " + rec.number.ToString();
                    break;
                case types.bills.returnbuy:
                    log.action = " تعديل فاتورة مرتجع مشتريات رقم: " + rec.number.ToString();
                    break;
                case types.bills.returnsell:
                    log.action = " تعديل فاتورة مرتجع مبيعات رقم: " + rec.number.ToString();
                    break;
                case types.bills.offer:
                    log.action = " تعديل فاتورة عرض سعر رقم: " + rec.number.ToString();
                    break;
                case types.bills.billin:
                    log.action = " تعديل فاتورة ادخال رقم: " + rec.number.ToString();
                    break;
                case types.bills.billout:
                    log.action = " تعديل فاتورة اخراج رقم: " + rec.number.ToString();
                    break;

            }
            log.date = DateTime.Now.ToString(new System.Globalization.CultureInfo("en-US"));
            log.Insert();
            rec.userguid = FrmMain.currentuser.guid;

            int payinNumber = tbPay.GetMaxNumber("number", types.pay.payin) + 1;
            int payoutNumber = tbPay.GetMaxNumber("number", types.pay.payout) + 1;
            decimal payment = 0;
            decimal.TryParse(TxtPayment.Text, out payment);
            // Inside the transaction the order is body rows, payments, then the header update.
            DBConnectSqlite.StartTransAction();
            AddBillBody(rec.guid);
            AddPay(rec, payinNumber, payoutNumber, payment);
            rec.Update();
            if (DBConnectSqlite.CommitTransAction())
            {
                // Buy prices are adjusted with the same lastbuyprice and f rules as in Add.
                if (billtype == types.bills.buy)
                {
                    foreach (KeyValuePair<Guid, decimal> kvp in d)
                    {
                        if (kvp.Value != 0)
                        {


                            if (tbAppInfo.IsExist("lastbuyprice", true))
                            {

                                decimal f = decimal.Parse(vwMatQty.FindBy("Guid", kvp.Key).qty + "") - d2[kvp.Key];
                                if (f > 0)
                                {
                                    string buy_price_modol_by_ave = tbMat.GetAvePriceBuy(kvp.Key) + "";

                                    tbMat.UpdateBuyPriceByGUID(kvp.Key, (kvp.Value) + "");


                                }
                                else
                                    tbMat.UpdateBuyPriceByGUID(kvp.Key, (kvp.Value) + "");



                            }
                            else
                            {
                                decimal f = decimal.Parse(vwMatQty.FindBy("Guid", kvp.Key).qty + "") - d2[kvp.Key];
                                if (f > 0)
                                {
                                    string buy_price_modol_by_ave = tbMat.GetAvePriceBuy(kvp.Key) + "";

                                    tbMat.UpdateBuyPriceByGUID(kvp.Key, (buy_price_modol_by_ave));


                                }
                                else
                                    tbMat.UpdateBuyPriceByGUID(kvp.Key, (kvp.Value) + "");

                            }
                        }

                    }
                }
                ShowConfirm();
                // Here InsertSession runs after the commit, outside the transaction.
                tbBillBody recordbody = new tbBillBody();
                recordbody.InsertSession();
                dirtytracker.MarkAsClean();
                isNew = false;
            }

            return true;
}

/// <summary>
/// Gates Edit by user and bill type; the result of Edit is ignored here.
/// </summary>
private void BtnEdit_Click(object sender, EventArgs e)
{

// When the current user's name and password match this fixed pair, Edit runs at once and skips the
// bill type checks below.
if (FrmMain.currentuser.name.ToString().Equals("المدير") && FrmMain.currentuser.password.ToString().Equals("<ADMIN_PASSWORD>"))
{
Edit();
return;
}
// Sell and return-sell bills can be edited only if Shift is held at the click and the password
// dialog returns OK; every other bill type goes straight to Edit.
if (types.bills.sell == billtype || types.bills.returnsell == billtype) {
if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                DataBaseTemplate.FrmPasswordDesignnew FrmPasswordDesignObject = new DataBaseTemplate.FrmPasswordDesignnew();
                if (FrmPasswordDesignObject.ShowDialog() == DialogResult.OK)
                {
                    Edit();
                }
                else
                {
                    MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show(Lang.GetTranslate("لا تملك صلاحية للقيام بهذا العمل"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }
        else
        {
            Edit();
        }

    }
 }
}
