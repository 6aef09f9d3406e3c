/*
 * Builds a right-to-left MDI window whose menu creates a new form on most clicks, with backup,
 * restore and language choices handled in place. Menu and Item store each entry's Arabic text in
 * its Tag, and TranslateMenu reads those tags back, so it runs only after InitializeComponent has
 * built the menu.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The main window: it keeps the logged-in user and opens every screen from its menu.
/// </summary>
public class FrmMain : KryptonForm
{
    /// <summary>
    /// Shared across forms; ShowUserHistory and ShowCashSessions read its name, so it must be set
    /// before those entries are clicked.
    /// </summary>
    public static tbUsers currentuser;
    public static Dongle dngl = new Dongle();

    private MenuStrip menuStrip;

    public FrmMain()
    {
        InitializeComponent();
        // Needs menuStrip built, since it walks its items and their Tags.
        TranslateMenu();
    }

    void InitializeComponent()
    {
        menuStrip = new MenuStrip();
        menuStrip.Items.AddRange(new ToolStripItem[]
        {
            Menu("ملف",
                Item("نسخة إحتياطية", (s, e) => DBConnectSqlite.BackupToFile()),
                Item("إسترجاع نسخة إحتياطية", (s, e) => DBConnectSqlite.RestoreFromFile())),
            Menu("البيانات الأساسية",
                Item("شجرة الأصناف", (s, e) => new DataBaseTemplate.FrmAccountTree().Show(this)),
                Item("بحث عن صنف", (s, e) => new DataBaseTemplate.FrmMatSearch().Show(this)),
                Item("بطاقة عميل", (s, e) => new DataBaseTemplate.FrmAccount(Guid.Empty, true, false).ShowDialog(this)),
                Item("طرق الدفع", (s, e) => new DataBaseTemplate.FrmPrinterSettings2(Guid.Empty).Show(this))),
            Menu("الفواتير",
                Item("فاتورة مبيع", (s, e) => new DataBaseTemplate.FrmBill(Guid.Empty, types.bills.sell, true).Show(this)),
                Item("فاتورة شراء", (s, e) => new DataBaseTemplate.FrmBill(Guid.Empty, types.bills.buy, true).Show(this)),
                Item("فاتورة مرتجع مبيعات", (s, e) => new DataBaseTemplate.FrmBill(Guid.Empty, types.bills.returnsell, true).Show(this)),
                Item("فاتورة مرتجع شراء", (s, e) => new DataBaseTemplate.FrmBill(Guid.Empty, types.bills.returnbuy, true).Show(this)),
                Item("عرض سعر", (s, e) => new DataBaseTemplate.FrmBill(Guid.Empty, types.bills.offer, true).Show(this)),
                Item("فاتورة إدخال", (s, e) => new DataBaseTemplate.FrmBill(Guid.Empty, types.bills.billin, true).Show(this)),
                Item("فاتورة إخراج", (s, e) => new DataBaseTemplate.FrmBill(Guid.Empty, types.bills.billout, true).Show(this))),
            Menu("التقارير",
                Item("مبيعات و أرباح - تفصيلي", (s, e) => new DataBaseTemplate.FrmvwBills(Lang.GetTranslate("مبيعات و أرباح - تفصيلي")).Show(this)),
                Item("تقرير الكميات", (s, e) => new DataBaseTemplate.FrmMatReportQty(Lang.GetTranslate("تقرير الكميات")).Show(this)),
                Item("ملفات التقارير", (s, e) => new DataBaseTemplate.FrmReportFilesRpt(Lang.GetTranslate("ملفات التقارير")).Show(this))),
            Menu("الصيانة",
                Item("بطاقة صيانة", (s, e) => new DataBaseTemplate.FrmMaintenance(Guid.Empty, true).Show(this))),
            Menu("المستخدم",
                Item("سجل حركة المستخدم", (s, e) => ShowUserHistory()),
                Item("ترحيل أصناف الفواتير", (s, e) => new accountant.Forms.FrmUserCashLoad().Show(this))),
            Menu("نقاط البيع",
                Item("نقطة البيع", (s, e) => new DataBaseTemplate.FrmPointOfSellNew(Guid.Empty, types.bills.sell, true).Show(this)),
                Item("نقطة البيع (الواجهة الأولى)", (s, e) => new DataBaseTemplate.FrmPointOfSell(Guid.Empty, types.bills.sell, true).Show(this)),
                Item("الجلسات النقدية", (s, e) => ShowCashSessions()),
                Item("إعدادات الخط و اللون", (s, e) => new DataBaseTemplate.FrmFontColorSettings().Show(this))),
            Menu("اللغة",
                Item("العربية", (s, e) => SetLanguage(0)),
                Item("English", (s, e) => SetLanguage(1)),
                Item("Français", (s, e) => SetLanguage(2)))
        });
        MainMenuStrip = menuStrip;
        Controls.Add(menuStrip);
        Name = "FrmMain";
        Text = "نظام المبيعات و الحسابات";
        RightToLeft = RightToLeft.Yes;
        ClientSize = new Size(900, 600);
        StartPosition = FormStartPosition.CenterScreen;
        IsMdiContainer = true;
    }

    static ToolStripMenuItem Menu(string text, params ToolStripItem[] items)
    {
        ToolStripMenuItem menu = new ToolStripMenuItem(text) { Tag = text };
        menu.DropDownItems.AddRange(items);
        return menu;
    }

    static ToolStripMenuItem Item(string text, EventHandler click)
    {
        return new ToolStripMenuItem(text, null, click) { Tag = text };
    }

    void ShowUserHistory()
    {
        accountant.Forms.FrmUserHistory frm = new accountant.Forms.FrmUserHistory();
        frm.GetDBs(currentuser.name);
        frm.Show(this);
    }

    void ShowCashSessions()
    {
        accountant.Forms.FrmUserHistory1 frm = new accountant.Forms.FrmUserHistory1();
        frm.GetDBs(currentuser.name);
        frm.Show(this);
    }

    /// <summary>
    /// 0 Arabic, 1 English, 2 French: the menu changes at once, forms opened afterwards translate themselves.
    /// </summary>
    public void SetLanguage(int lang)
    {
        Lang.CurrentLang = lang;
        TranslateMenu();
    }

    void TranslateMenu()
    {
        // Each item keeps its Arabic text in Tag, so a change of language starts from the original.
        foreach (ToolStripMenuItem item in Lang.GetAllMenuStripItems.GetItems(menuStrip))
            item.Text = Lang.GetTranslate((string)item.Tag);
        // Translated from the fixed Arabic title rather than Text, which may already hold another
        // language.
        Text = Lang.GetTranslate("نظام المبيعات و الحسابات");
    }
}
