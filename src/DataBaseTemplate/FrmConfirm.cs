using ComponentFactory.Krypton.Toolkit;
using System;
using System.Windows.Forms;

namespace DataBaseTemplate
{
    /// <summary>
    /// The box shown after a save went through; «موافق» (or Enter) closes it.
    /// </summary>
    public partial class FrmConfirm : KryptonForm
    {
        public FrmConfirm()
        {
            InitializeComponent();
            Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            Lang.TranslateAllControls(this);
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
