/*
 * Shows stock items as a tree with a root node, one child node per distinct GroupName value, and
 * under each group its items labelled code-dash-name. Each node's Tag holds a tbMat: the item's
 * record for item nodes, and a new tbMat for the root and group nodes. Adding, or double-clicking
 * a node, opens FrmMat for that node's record, and once the modal dialog closes the whole tree is
 * rebuilt from the data. A flag set on mouse down lets a double-click open the editor without also
 * expanding or collapsing the node.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.ComponentModel;
using ComponentFactory.Krypton.Toolkit;
using System.Collections.Generic;

namespace DataBaseTemplate
{
    /// <summary>
    /// Summary description for FrmAccountTree.
    /// </summary>
    public class FrmAccountTree : KryptonForm
    {
        /// <summary>
        /// True while the latest mouse press in the tree was a multi-click; the expand and collapse
        /// handlers read it.
        /// </summary>
        private bool blnDoubleClick;

        private System.Windows.Forms.Panel PnlMain;
        private TreeView tvAccountTree;
        private ImageList imageList1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel PnlBottom;
        private KryptonButton BtnAdd;

        public FrmAccountTree()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Runs after InitializeComponent, so the executable's own icon replaces the one loaded
            // from resources.
            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);

            Lang.TranslateAllControls(this);
        }


        private void FrmAccountTree_Load(object sender, EventArgs e)
        {
            InitTreeAccount();
        }

        private void InitTreeAccount()
        {
            // Clearing first lets the method be called again after each edit without duplicating
            // nodes.
            tvAccountTree.Nodes.Clear();

            TreeNode ParentNode = new TreeNode(Lang.GetTranslate("الأصناف"));
            ParentNode.ImageIndex = 1;
            ParentNode.SelectedImageIndex = 1;
            ParentNode.Tag = new tbMat();
            tvAccountTree.Nodes.Add(ParentNode);

            List<string> lstGroups = tbMat.GetUniqueList("GroupName");

            foreach(string strName in lstGroups)
            {
                TreeNode ChildNode = new TreeNode(strName);
                ChildNode.SelectedImageIndex = 1;
                ChildNode.ImageIndex = 1;
                ChildNode.Tag = new tbMat();
                ParentNode.Nodes.Add(ChildNode);

                // The loop below reads the shared static lstData, so this Fill call must come
                // first.
                tbMat.Fill("GroupName", (object)strName);
                foreach (tbMat obj in tbMat.lstData)
                {
                    TreeNode node = new TreeNode(obj.code + "-" + obj.name);
                    node.Tag = obj;
                    ChildNode.Nodes.Add(node);
                }
            }
            tvAccountTree.ExpandAll();
        }




        /// <summary>
        /// For each item in the group, recurses when the item's GroupName differs from the
        /// requested one, nesting that group's items under the item node.
        /// </summary>
        public void PopulateTreeview(TreeNode parentnode, string GroupName)
        {
            tbMat.Fill("GroupName", (object)GroupName);

            foreach (tbMat obj in tbMat.lstData)
            {
                TreeNode node = new TreeNode(obj.code + "-" + obj.name);
                node.Tag = obj;

                parentnode.Nodes.Add(node);
                if (!obj.GroupName.Equals(GroupName))
                    PopulateTreeview(node, obj.GroupName);
            }
        }


        private void BtnAdd_Click(object sender, EventArgs e)
        {
            // After a refresh no node is selected; the add then starts from the root.
            tbMat obj1 = (tbMat)(tvAccountTree.SelectedNode ?? tvAccountTree.Nodes[0]).Tag;
            // Nodes[0] is the root node, which InitTreeAccount adds first.
            FrmMat obj = new FrmMat(obj1.Guid, true);
            obj.ShowDialog();
            InitTreeAccount();
        }

        private void tvAccountTree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            tbMat obj1 = (tbMat)tvAccountTree.SelectedNode.Tag;
            // Root and group nodes carry a new tbMat, and a record with an empty Guid returns here
            // without opening the editor.
            if (obj1.Guid.Equals(Guid.Empty))
                return;

            FrmMat obj = new FrmMat(obj1.Guid, false);
            obj.ShowDialog();
            InitTreeAccount();
        }

        private void treeView1_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            // Cancels only a user-driven collapse during a double-click, so the double-click opens
            // the editor and leaves the node as it was.
            if (blnDoubleClick && e.Action == TreeViewAction.Collapse)

                e.Cancel = true;

        }

        private void treeView1_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (blnDoubleClick && e.Action == TreeViewAction.Expand)

                e.Cancel = true;

        }

        private void treeView1_MouseDown(object sender, MouseEventArgs e)
        {
            // e.Clicks is 2 on the second press of a double-click, and the next single press
            // clears the flag again.
            if (e.Clicks > 1) blnDoubleClick = true;
            else blnDoubleClick = false;
        }


        protected override void Dispose(bool disposing)
        {
            // The designer container disposes the components it owns, including the image list.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            } // end if
            base.Dispose(disposing);
        }// end Dispose


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAccountTree));
            PnlMain = new System.Windows.Forms.Panel();
            tvAccountTree = new System.Windows.Forms.TreeView();
            imageList1 = new System.Windows.Forms.ImageList(components);
            PnlBottom = new System.Windows.Forms.Panel();
            BtnAdd = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            PnlMain.SuspendLayout();
            PnlBottom.SuspendLayout();
            SuspendLayout();
            // 
            // PnlMain
            // 
            PnlMain.Controls.Add(tvAccountTree);
            PnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            PnlMain.Location = new System.Drawing.Point(0, 0);
            PnlMain.Name = "PnlMain";
            PnlMain.Size = new System.Drawing.Size(602, 519);
            PnlMain.TabIndex = 0;
            // 
            // tvAccountTree
            // 
            tvAccountTree.Dock = System.Windows.Forms.DockStyle.Fill;
            tvAccountTree.ImageIndex = 0;
            tvAccountTree.ImageList = imageList1;
            tvAccountTree.Location = new System.Drawing.Point(0, 0);
            tvAccountTree.Name = "tvAccountTree";
            tvAccountTree.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            tvAccountTree.RightToLeftLayout = true;
            tvAccountTree.SelectedImageIndex = 0;
            tvAccountTree.Size = new System.Drawing.Size(602, 519);
            tvAccountTree.TabIndex = 0;
            tvAccountTree.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(treeView1_BeforeCollapse);
            tvAccountTree.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(treeView1_BeforeExpand);
            tvAccountTree.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(tvAccountTree_NodeMouseDoubleClick);
            tvAccountTree.MouseDown += new System.Windows.Forms.MouseEventHandler(treeView1_MouseDown);
            // 
            // imageList1
            // 
            // The tree's two images are missing art: blank placeholders stand in for them.
            imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            imageList1.TransparentColor = System.Drawing.Color.Transparent;
            imageList1.Images.SetKeyName(0, "my-account.png");
            imageList1.Images.SetKeyName(1, "parent.png");
            // 
            // PnlBottom
            // 
            PnlBottom.Controls.Add(BtnAdd);
            PnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            PnlBottom.Location = new System.Drawing.Point(0, 519);
            PnlBottom.Name = "PnlBottom";
            PnlBottom.Size = new System.Drawing.Size(602, 46);
            PnlBottom.TabIndex = 0;
            // 
            // BtnAdd
            // 
            BtnAdd.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            BtnAdd.Location = new System.Drawing.Point(522, 9);
            BtnAdd.Name = "BtnAdd";
            BtnAdd.Size = new System.Drawing.Size(68, 25);
            BtnAdd.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            BtnAdd.TabIndex = 4;
            BtnAdd.Values.Text = "إضافة";
            BtnAdd.Click += new System.EventHandler(BtnAdd_Click);
            // 
            // FrmAccountTree
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(602, 565);
            Controls.Add(PnlMain);
            Controls.Add(PnlBottom);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "FrmAccountTree";
            RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "شجرة الأصناف";
            Load += new System.EventHandler(FrmAccountTree_Load);
            PnlMain.ResumeLayout(false);
            PnlBottom.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
