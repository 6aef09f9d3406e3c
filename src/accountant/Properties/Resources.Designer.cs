namespace accountant.Properties {
    /// <summary>
    ///   موارد سلسلة، نوع مقواة، الخ.
    /// </summary>
    // صُنفت هذه الفئة تلقائيًا بواسطة الفئة StronglyTypedResourceBuilder
    // بواسطة أداة مثل ResGen أو Visual Studio.
    // لإضافة أو إزالة عضو، حرر ملف .ResX ثم أعد تشغيل ResGen
    // مع خيار /str أو أعد إنشاء مشروع VS الخاص بك.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   إرجاع مثيل ResourceManager المُخزن مؤقتًا بواسطة هذه الفئة.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("accountant.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   تجاوز خاصية CurrentUICulture للمؤشر الحالي لمؤشر الموارد هذا،
        ///   باستخدام عملية البحث في مورد (ResourceManager) المقواة هذه.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap _11EHDN {
            get {
                object obj = ResourceManager.GetObject("11EHDN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap _new {
            get {
                object obj = ResourceManager.GetObject("new", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap Accountant_2_Add {
            get {
                object obj = ResourceManager.GetObject("Accountant 2 Add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap accounting_256 {
            get {
                object obj = ResourceManager.GetObject("accounting_256", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap add {
            get {
                object obj = ResourceManager.GetObject("add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap addNewAgent {
            get {
                object obj = ResourceManager.GetObject("addNewAgent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap anydesk_icon {
            get {
                object obj = ResourceManager.GetObject("anydesk_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap anydesk_icon1 {
            get {
                object obj = ResourceManager.GetObject("anydesk_icon1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap barcode {
            get {
                object obj = ResourceManager.GetObject("barcode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap boxw {
            get {
                object obj = ResourceManager.GetObject("boxw", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap browse {
            get {
                object obj = ResourceManager.GetObject("browse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap BtnSearch {
            get {
                object obj = ResourceManager.GetObject("BtnSearch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap Buy {
            get {
                object obj = ResourceManager.GetObject("Buy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap BuyBill {
            get {
                object obj = ResourceManager.GetObject("BuyBill", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap cash {
            get {
                object obj = ResourceManager.GetObject("cash", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap Casheer {
            get {
                object obj = ResourceManager.GetObject("Casheer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap Delay {
            get {
                object obj = ResourceManager.GetObject("Delay", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap delete {
            get {
                object obj = ResourceManager.GetObject("delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap deletebill {
            get {
                object obj = ResourceManager.GetObject("deletebill", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap Design {
            get {
                object obj = ResourceManager.GetObject("Design", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap down {
            get {
                object obj = ResourceManager.GetObject("down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap down1 {
            get {
                object obj = ResourceManager.GetObject("down1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap edit {
            get {
                object obj = ResourceManager.GetObject("edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap log {
            get {
                object obj = ResourceManager.GetObject("log", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap maintenance {
            get {
                object obj = ResourceManager.GetObject("maintenance", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap MaintenanceNotify {
            get {
                object obj = ResourceManager.GetObject("MaintenanceNotify", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap MatDates {
            get {
                object obj = ResourceManager.GetObject("MatDates", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap Material {
            get {
                object obj = ResourceManager.GetObject("Material", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap Missions {
            get {
                object obj = ResourceManager.GetObject("Missions", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap Notify {
            get {
                object obj = ResourceManager.GetObject("Notify", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap payin {
            get {
                object obj = ResourceManager.GetObject("payin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap Payout {
            get {
                object obj = ResourceManager.GetObject("Payout", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap Preview {
            get {
                object obj = ResourceManager.GetObject("Preview", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap printbill {
            get {
                object obj = ResourceManager.GetObject("printbill", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap refresh {
            get {
                object obj = ResourceManager.GetObject("refresh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap save {
            get {
                object obj = ResourceManager.GetObject("save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap Sell {
            get {
                object obj = ResourceManager.GetObject("Sell", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap sendbill {
            get {
                object obj = ResourceManager.GetObject("sendbill", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap teamviewer {
            get {
                object obj = ResourceManager.GetObject("teamviewer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap up {
            get {
                object obj = ResourceManager.GetObject("up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap up1 {
            get {
                object obj = ResourceManager.GetObject("up1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد نوع Bitmap مقوى.
        /// </summary>
        internal static System.Drawing.Bitmap wordpress_backup {
            get {
                object obj = ResourceManager.GetObject("wordpress-backup", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
