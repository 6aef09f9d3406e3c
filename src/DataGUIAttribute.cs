/// <summary>
/// The number format that amounts are shown with (frmCashCalc, the bill and POS screens); the
/// same two decimals as the "N2" of the [DataGUI] attributes.
/// </summary>
internal partial class DataGUIAttribute
{
    public static string CurrencyFormat = "N2";
}
