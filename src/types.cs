namespace types
{
    /// <summary>
    /// Bill types; the numbers are stored in tbBillHeader.billtype and read by the views' CASE labels.
    /// </summary>
    public enum bills
    {
        buy = 0,
        sell = 1,
        returnbuy = 2,
        returnsell = 3,
        offer = 4,
        billin = 5,
        billout = 6
    }

    /// <summary>
    /// Payment voucher types, stored in tbPay.paytype.
    /// </summary>
    public enum pay
    {
        payin = 0,
        payout = 1
    }
}
