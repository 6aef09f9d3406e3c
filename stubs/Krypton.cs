// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit), which is not served here.
// Written from the project's callers only: each control is the nearest WinForms control plus the
// few Krypton members the code uses. Values.Text/Values.Image set the control's Text/Image, button
// specs show as small buttons inside a text box, and a drop button opens its context menu.
// Styling members (StateCommon, StateNormal and the palette enums) only store their values.

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    // ---------------------------------------------------------------- palette enums (styling)

    public enum PaletteRelativeAlign { Inherit, Near, Center, Far }

    public enum PaletteRelativeEdgeAlign { Inherit, Near, Far }

    public enum PaletteBackStyle { ControlClient, GridBackgroundList }

    public enum PaletteImageStyle { Inherit, TopRight }

    // ---------------------------------------------------------------- palette values (styling)

    public class PaletteContentText
    {
        public Font Font { get; set; }
        public PaletteRelativeAlign TextH { get; set; }
        public PaletteRelativeAlign TextV { get; set; }
    }

    public class PaletteContent
    {
        public PaletteContentText ShortText { get; } = new PaletteContentText();
    }

    public class PaletteBack
    {
        public Color Color1 { get; set; }
        public PaletteImageStyle ImageStyle { get; set; }
    }

    public class PaletteTripleRedirect
    {
        public PaletteBack Back { get; } = new PaletteBack();
        public PaletteContent Content { get; } = new PaletteContent();
    }

    public class PaletteInputControlContentStates
    {
        public Font Font { get; set; }
    }

    public class PaletteInputControlTripleRedirect
    {
        public PaletteBack Back { get; } = new PaletteBack();
        public PaletteInputControlContentStates Content { get; } = new PaletteInputControlContentStates();
    }

    public class PaletteComboBoxRedirect
    {
        public PaletteInputControlTripleRedirect ComboBox { get; } = new PaletteInputControlTripleRedirect();
        public PaletteTripleRedirect Item { get; } = new PaletteTripleRedirect();
    }

    public class PaletteDataGridViewContentCommon
    {
        public Font Font { get; set; }
    }

    public class PaletteDataGridViewCellTriple
    {
        public PaletteDataGridViewContentCommon Content { get; } = new PaletteDataGridViewContentCommon();
    }

    public class PaletteDataGridViewRedirect
    {
        public PaletteBackStyle BackStyle { get; set; }
        public PaletteDataGridViewCellTriple DataCell { get; } = new PaletteDataGridViewCellTriple();
        public PaletteDataGridViewCellTriple HeaderColumn { get; } = new PaletteDataGridViewCellTriple();
    }

    public class PaletteContextMenuItemState
    {
        public PaletteContent ItemTextStandard { get; } = new PaletteContent();
    }

    // ---------------------------------------------------------------- content values

    /// <summary>The caption of a label; it is the label's own Text.</summary>
    public class LabelValues
    {
        private readonly Control owner;

        internal LabelValues(Control owner)
        {
            this.owner = owner;
        }

        public string Text
        {
            get => owner.Text;
            set => owner.Text = value;
        }
    }

    /// <summary>The caption and icon of a button; they are the button's own Text and Image.</summary>
    public class ButtonValues
    {
        private readonly ButtonBase owner;

        internal ButtonValues(ButtonBase owner)
        {
            this.owner = owner;
        }

        public string Text
        {
            get => owner.Text;
            set => owner.Text = value;
        }

        public Image Image
        {
            get => owner.Image;
            set
            {
                owner.Image = value;
                owner.TextImageRelation = TextImageRelation.ImageBeforeText;
            }
        }
    }

    // ---------------------------------------------------------------- controls

    public class KryptonForm : Form
    {
    }

    public class KryptonButton : Button
    {
        public KryptonButton()
        {
            Values = new ButtonValues(this);
        }

        public ButtonValues Values { get; }
        public PaletteTripleRedirect StateCommon { get; } = new PaletteTripleRedirect();
    }

    public class KryptonLabel : Label
    {
        public KryptonLabel()
        {
            // Sized to its text unless the caller turns AutoSize off, as the designer code does.
            AutoSize = true;
            Values = new LabelValues(this);
        }

        public LabelValues Values { get; }
        public PaletteContent StateCommon { get; } = new PaletteContent();
    }

    public class KryptonCheckBox : CheckBox
    {
    }

    public class KryptonRadioButton : RadioButton
    {
    }

    /// <summary>A toggle button: a check box drawn as a button.</summary>
    public class KryptonCheckButton : CheckBox
    {
        public KryptonCheckButton()
        {
            Appearance = Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
        }
    }

    /// <summary>The designer code casts combo boxes to ISupportInitialize; both calls do nothing.</summary>
    public class KryptonComboBox : ComboBox, ISupportInitialize
    {
        public PaletteComboBoxRedirect StateCommon { get; } = new PaletteComboBoxRedirect();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class KryptonTextBox : TextBox
    {
        public KryptonTextBox()
        {
            ButtonSpecs = new ButtonSpecCollection(this);
        }

        public ButtonSpecCollection ButtonSpecs { get; }
        public PaletteInputControlTripleRedirect StateCommon { get; } = new PaletteInputControlTripleRedirect();

        protected override void OnRightToLeftChanged(EventArgs e)
        {
            base.OnRightToLeftChanged(e);
            ButtonSpecs.UpdateViews();
        }

        protected override void OnClientSizeChanged(EventArgs e)
        {
            base.OnClientSizeChanged(e);
            ButtonSpecs.UpdateViews();
        }
    }

    public class KryptonDataGridView : DataGridView
    {
        public PaletteDataGridViewRedirect StateCommon { get; } = new PaletteDataGridViewRedirect();
    }

    public class KryptonDataGridViewTextBoxColumn : DataGridViewTextBoxColumn
    {
    }

    // ---------------------------------------------------------------- button specs

    /// <summary>
    /// A small button shown inside a KryptonTextBox once added to its ButtonSpecs. Near puts it
    /// at the text box's start edge (left, or right when right-to-left); otherwise it sits at the
    /// far edge. Clicking it raises Click.
    /// </summary>
    public class ButtonSpecAny
    {
        private Image image;
        private PaletteRelativeEdgeAlign edge;
        private KryptonTextBox owner;
        private Button view;

        public Image Image
        {
            get => image;
            set
            {
                image = value;
                UpdateView();
            }
        }

        public PaletteRelativeEdgeAlign Edge
        {
            get => edge;
            set
            {
                edge = value;
                UpdateView();
            }
        }

        public string UniqueName { get; set; }

        public event EventHandler Click;

        internal void Attach(KryptonTextBox textBox)
        {
            owner = textBox;
            view = new Button
            {
                FlatStyle = FlatStyle.Flat,
                TabStop = false,
                Cursor = Cursors.Default,
                BackgroundImageLayout = ImageLayout.Zoom,
            };
            view.FlatAppearance.BorderSize = 0;
            view.Click += (sender, e) => Click?.Invoke(this, EventArgs.Empty);
            owner.Controls.Add(view);
            UpdateView();
        }

        internal void UpdateView()
        {
            if (view == null)
            {
                return;
            }
            view.BackgroundImage = image;
            view.Width = Math.Max(16, owner.ClientSize.Height);
            bool near = edge == PaletteRelativeEdgeAlign.Near;
            bool rightToLeft = owner.RightToLeft == RightToLeft.Yes;
            view.Dock = near != rightToLeft ? DockStyle.Left : DockStyle.Right;
        }
    }

    public class ButtonSpecCollection
    {
        private readonly KryptonTextBox owner;
        private readonly List<ButtonSpecAny> specs = new List<ButtonSpecAny>();

        internal ButtonSpecCollection(KryptonTextBox owner)
        {
            this.owner = owner;
        }

        public void AddRange(ButtonSpecAny[] range)
        {
            foreach (ButtonSpecAny spec in range)
            {
                specs.Add(spec);
                spec.Attach(owner);
            }
        }

        internal void UpdateViews()
        {
            foreach (ButtonSpecAny spec in specs)
            {
                spec.UpdateView();
            }
        }
    }

    // ---------------------------------------------------------------- context menu

    public abstract class KryptonContextMenuItemBase
    {
        /// <summary>Adds the WinForms menu entries that show this item.</summary>
        internal abstract void AddTo(ToolStripItemCollection target);
    }

    public class KryptonContextMenuCollection
    {
        private readonly List<KryptonContextMenuItemBase> items = new List<KryptonContextMenuItemBase>();

        public void AddRange(KryptonContextMenuItemBase[] range)
        {
            items.AddRange(range);
        }

        internal void AddTo(ToolStripItemCollection target)
        {
            foreach (KryptonContextMenuItemBase item in items)
            {
                item.AddTo(target);
            }
        }
    }

    /// <summary>A group of menu entries; its entries are shown in place.</summary>
    public class KryptonContextMenuItems : KryptonContextMenuItemBase
    {
        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();

        internal override void AddTo(ToolStripItemCollection target)
        {
            Items.AddTo(target);
        }
    }

    public class KryptonContextMenuItem : KryptonContextMenuItemBase
    {
        public string Text { get; set; }
        public Image Image { get; set; }
        public PaletteContextMenuItemState StateNormal { get; } = new PaletteContextMenuItemState();

        public event EventHandler Click;

        internal override void AddTo(ToolStripItemCollection target)
        {
            target.Add(new ToolStripMenuItem(Text, Image, (sender, e) => Click?.Invoke(this, EventArgs.Empty)));
        }
    }

    public class KryptonContextMenu : Component
    {
        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();

        /// <summary>Builds a WinForms menu from the items as they are now.</summary>
        internal ContextMenuStrip CreateStrip()
        {
            var strip = new ContextMenuStrip();
            Items.AddTo(strip.Items);
            return strip;
        }
    }

    /// <summary>
    /// A split button. A press on the arrow at its far edge (right, or left when right-to-left)
    /// opens KryptonContextMenu; a press anywhere else clicks the button as usual.
    /// </summary>
    public class KryptonDropButton : Button
    {
        private const int ArrowWidth = 16;
        private ContextMenuStrip strip;
        private bool pressedOnArrow;

        public KryptonDropButton()
        {
            Values = new ButtonValues(this);
            UpdatePadding();
        }

        public ButtonValues Values { get; }
        public PaletteTripleRedirect StateCommon { get; } = new PaletteTripleRedirect();
        public KryptonContextMenu KryptonContextMenu { get; set; }

        private Rectangle ArrowBounds => RightToLeft == RightToLeft.Yes
            ? new Rectangle(0, 0, ArrowWidth, Height)
            : new Rectangle(Width - ArrowWidth, 0, ArrowWidth, Height);

        protected override void OnMouseDown(MouseEventArgs e)
        {
            pressedOnArrow = e.Button == MouseButtons.Left && KryptonContextMenu != null && ArrowBounds.Contains(e.Location);
            if (pressedOnArrow)
            {
                ShowMenu();
                return;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // The button raises Click from its mouse-up; a press that opened the menu is no click.
            if (pressedOnArrow)
            {
                pressedOnArrow = false;
                return;
            }
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle arrow = ArrowBounds;
            int x = arrow.Left + arrow.Width / 2;
            int y = arrow.Top + arrow.Height / 2;
            Color color = Enabled ? ForeColor : SystemColors.GrayText;
            using (var brush = new SolidBrush(color))
            {
                e.Graphics.FillPolygon(brush, new[] { new Point(x - 4, y - 2), new Point(x + 4, y - 2), new Point(x, y + 2) });
            }
        }

        protected override void OnRightToLeftChanged(EventArgs e)
        {
            base.OnRightToLeftChanged(e);
            UpdatePadding();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                strip?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void UpdatePadding()
        {
            // Keeps the caption and icon clear of the arrow.
            Padding = RightToLeft == RightToLeft.Yes ? new Padding(ArrowWidth, 0, 0, 0) : new Padding(0, 0, ArrowWidth, 0);
        }

        private void ShowMenu()
        {
            strip?.Dispose();
            strip = KryptonContextMenu.CreateStrip();
            strip.RightToLeft = RightToLeft;
            strip.Show(this, new Point(0, Height));
        }
    }
}
