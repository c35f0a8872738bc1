using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using NotepadEnhanced.GUI.Controls;
using NotepadEnhanced.Properties;

namespace NotepadEnhanced.GUI.Panels
{
    /// <summary>
    /// An abstract base class that implements the basic functionality of the large panels that can appear to the right of the edit area and pushes content over (to the left).
    /// 
    /// In other words, these are panels that are more than just toggling the ShowLineNumbers property on the commandtext control
    /// </summary>
    public class LargePanelBase : UserControl
    {
        #region Member Variables
        private ToolStripMenuItem _tsmiRelated;

        private IContainer components;

        private readonly Color _borderColor = Color.FromKnownColor(KnownColor.ActiveBorder);
        private RolloverButton btnClose;
        private Label lblPanelName;
        #endregion


        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public LargePanelBase()
        {
            InitializeComponent();
            
            // Repaint the whole panel on resize so the border is redrawn at the new edges instead
            // of leaving old lines.
            SetStyle(ControlStyles.ResizeRedraw, true);
        }
        #endregion

        #region Event Overrides
        /// <summary>
        /// Adjust the size of the labels whenever it is resized
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            // Keeps the button 1px inside the right border. With Width 211 and a 40px button, X =
            // 170 and the label is 171 wide.
            btnClose.Location = new Point(Width - btnClose.Width - 1, 2);
            lblPanelName.Width = Width - btnClose.Width;

            base.OnResize(e);
        }

        /// <summary>
        /// Attach this to the right of the editor
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // Docking is skipped in the designer so the panel keeps its designed size there.
            if(!DesignMode)
                Dock = DockStyle.Right;

            base.OnLoad(e);
        }

        /// <summary>
        /// Paints a border around this control
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            
            // Drawn after the base fill so the background does not cover the border.
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, _borderColor, ButtonBorderStyle.Solid);
        }
        #endregion

        #region Event Handler Members
        /// <summary>
        /// If this is no longer showing in the UI, it should be cleared and closed
        /// </summary>
        private void _relatedMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Only the uncheck transition disposes the panel. Checking the item is left to whoever
            // shows the panel.
            if (_tsmiRelated != null && !_tsmiRelated.Checked)
                Dispose();
        }
        protected virtual void btnClose_Click(object sender, EventArgs e)
        {
            // Unchecking raises CheckedChanged, which disposes this panel. Overrides should do
            // their own work before calling this. If the item is already unchecked, no event fires
            // and nothing happens.
            if (_tsmiRelated != null)
                _tsmiRelated.Checked = false;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The Menu item that displays and hides this very control when it is clicked. Because we use this for binding the check state of the button, this is not browsable 
        /// </summary>
        [Browsable(false)]
        public virtual ToolStripMenuItem RelatedMenuItem
        {
            get { return _tsmiRelated; }
            set
            {
                if (_tsmiRelated != null)
                    _tsmiRelated.CheckedChanged -= _relatedMenuItem_CheckedChanged;
                _tsmiRelated = value;

                // The value must not be null, since the handler is attached without a check. From
                // then on, until another item is set or the panel is disposed, unchecking this item
                // disposes the panel.
                _tsmiRelated.CheckedChanged += _relatedMenuItem_CheckedChanged;
            }
        }

        /// <summary>
        /// The name of the panel which will be displayed at the very top center
        /// </summary>
        [Localizable(true), Description("The title of the panel which will be displayed at the very top in a subtle green font")]
        public string PanelName
        {
            get { return lblPanelName.Text; }

            set { lblPanelName.Text = value; }
        }
        #endregion

        #region Generated Code
        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            // The menu item outlives the panel, so it lets go of the panel here.
            if (disposing && _tsmiRelated != null) _tsmiRelated.CheckedChanged -= _relatedMenuItem_CheckedChanged;

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            lblPanelName = new Label();
            btnClose = new RolloverButton();
            SuspendLayout();
            // 
            // lblPanelName
            // 
            lblPanelName.BackColor = Color.Transparent;
            lblPanelName.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            lblPanelName.ForeColor = Color.DarkSlateGray;
            lblPanelName.Location = new Point(3, 3);
            lblPanelName.Name = "lblPanelName";
            lblPanelName.Size = new Size(156, 45);
            lblPanelName.TabIndex = 36;
            lblPanelName.Text = "Panel Name";
            lblPanelName.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnClose
            // 
            btnClose.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            btnClose.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnClose.BackColor = Color.Transparent;
            btnClose.Cursor = Cursors.Hand;
            btnClose.FlatAppearance.BorderSize = 0;
            btnClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.Image = Resources.Desaturated_Exit_Small;
            btnClose.Location = new Point(168, 3);
            btnClose.MouseEnterImage = Resources.Saturated_Exit_Small;
            btnClose.MouseLeaveImage = Resources.Desaturated_Exit_Small;
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(40, 40);
            btnClose.TabIndex = 35;
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click;
            // 
            // LargePanelBase
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(btnClose);
            Controls.Add(lblPanelName);
            DoubleBuffered = true;
            Name = "LargePanelBase";
            Size = new Size(211, 472);
            ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}
