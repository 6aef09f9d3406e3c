using System;

namespace DataBaseTemplate
{
    /// <summary>The item card opened on one item, from the stock report.</summary>
    public class FrmTable : FrmMat
    {
        public FrmTable(Guid guid) : base(guid, false)
        {
        }
    }
}
