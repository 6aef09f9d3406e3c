/*
 * Saves an account and a bill through their table classes, then reads each back by its Guid. Fill
 * loads the matching rows into the static lstData, so each check reads that shared list right
 * after its own Fill call.
 */
using System;
using System.Linq;
using Xunit;

public class DataParamsTests
{
    [Fact]
    public void AccountAndBillAreSavedAndReadBackByGuid()
    {
        TestDb.Open();
        tbAccount account = new tbAccount
        {
            Guid = Guid.NewGuid(), Code = 7, Name = "أحمد", Email = "a@b.c", Mobile = "0500000000", AccType = "عميل",
            StartCash = false, CashDate = DateTime.Today, CashDateD = DateTime.Today.Ticks, AmountIn = 0, AmountOut = 0,
            Address = "الرياض", Note = "", TaxNumber = "300000000000003", cr = "1010", street = "الملك فهد",
            extra_street = "", building = "12", postal_code = "12345", city = "الرياض"
        };
        account.Insert();
        // Address changes between Insert and Update, so the check below can pass only if Update
        // wrote the row.
        account.Address = "جدة";
        account.Update();
        tbAccount.Fill(account.Guid);
        Assert.Equal("جدة", tbAccount.lstData.Single().Address);

        tbBillHeader bill = new tbBillHeader
        {
            guid = Guid.NewGuid(), number = 1, storeguid = Guid.NewGuid(), billtype = types.bills.sell, paytype = "نقدي",
            billdate = DateTime.Today, billdated = DateTime.Today.Ticks, accountguid = account.Guid, total = 100,
            totalnet = 100, userguid = FrmMain.currentuser.guid, note = "", amountst = "", cash = "", mode = "",
            counter = "", hash = "", sync = "", qr_code = ""
        };
        bill.Insert();
        tbBillHeader.Fill(bill.guid);
        // The bill holds the account's Guid, which ties the two saves together; vwBills must then
        // find exactly that one bill.
        Assert.Equal(account.Guid, tbBillHeader.lstData.Single().accountguid);
        vwBills.Fill(bill.guid);
        Assert.Single(vwBills.lstData);
    }
}
