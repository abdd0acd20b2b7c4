// Stands in for the controls part of the outside UI library the console imports as namespace
// Crownwood.DotNetMagic.Controls. A plain stand-in written only from how this repo's code calls it:
// the tab control and pages are thin wrappers over the WinForms ones.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.DotNetMagic.Controls
{
    /// <summary>Raised when the selected page of a <see cref="TabControl"/> changes.</summary>
    public delegate void SelectTabHandler(TabControl sender, TabPage oldPage, TabPage newPage);

    /// <summary>
    /// A tab control. Pages are shown by an inner WinForms TabControl kept filling it; other controls
    /// added to Controls lie over the tabs (BringToFront puts them on top).
    /// </summary>
    public class TabControl : Control, ISupportInitialize
    {
        private readonly System.Windows.Forms.TabControl tabs = new System.Windows.Forms.TabControl();
        private TabPage current;
        private int pendingIndex = -1;
        private bool initializing;

        public TabControl()
        {
            tabs.SelectedIndexChanged += (s, e) => RaiseIfChanged();
            tabs.ControlAdded += (s, e) => ApplyPendingIndex();
            Controls.Add(tabs);
        }

        public event SelectTabHandler SelectionChanged;

        public System.Windows.Forms.TabControl.TabPageCollection TabPages => tabs.TabPages;

        public TabPage SelectedTab
        {
            get { return tabs.SelectedTab as TabPage; }
            set { pendingIndex = -1; tabs.SelectedTab = value; RaiseIfChanged(); }
        }

        /// <summary>May be set before the pages are added; it takes effect once that page exists.</summary>
        public int SelectedIndex
        {
            get { return pendingIndex >= 0 ? pendingIndex : tabs.SelectedIndex; }
            set { pendingIndex = value; ApplyPendingIndex(); }
        }

        /// <summary>Tabs along the top (true) or the bottom (false).</summary>
        public bool PositionTop
        {
            get { return tabs.Alignment == TabAlignment.Top; }
            set { tabs.Alignment = value ? TabAlignment.Top : TabAlignment.Bottom; }
        }

        /// <summary>Show each page's ToolTip over its tab.</summary>
        public bool TextTips
        {
            get { return tabs.ShowToolTips; }
            set { tabs.ShowToolTips = value; }
        }

        // Appearance and behaviour settings the designer code sets; held only.
        public string ToolTip { get; set; } = "";
        public bool AllowDragReorder { get; set; }
        public bool BoldSelectedPage { get; set; }
        public bool DragOverSelect { get; set; }
        public bool RecordFocus { get; set; }
        public bool ShrinkPagesToFit { get; set; }
        public Color ButtonActiveColor { get; set; }
        public Color ButtonInactiveColor { get; set; }
        public Color TextColor { get; set; }

        public void BeginInit() => initializing = true;

        // Sized here rather than docked: designer code resizes this control while its layout is suspended.
        protected override void OnClientSizeChanged(EventArgs e)
        {
            tabs.Bounds = ClientRectangle;
            base.OnClientSizeChanged(e);
        }

        public void EndInit()
        {
            initializing = false;
            ApplyPendingIndex();
        }

        private void ApplyPendingIndex()
        {
            if (initializing || pendingIndex < 0 || pendingIndex >= tabs.TabCount)
                return;
            int index = pendingIndex;
            pendingIndex = -1;
            tabs.SelectedIndex = index;
            RaiseIfChanged();
        }

        private void RaiseIfChanged()
        {
            TabPage now = tabs.SelectedTab as TabPage;
            if (now == current)
                return;
            TabPage old = current;
            current = now;
            SelectionChanged?.Invoke(this, old, now);
        }
    }

    /// <summary>A page of a <see cref="TabControl"/>; Title is the tab text.</summary>
    public class TabPage : System.Windows.Forms.TabPage
    {
        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }

        public string ToolTip
        {
            get { return ToolTipText; }
            set { ToolTipText = value; }
        }

        /// <summary>True when this is its tab control's selected page; setting true selects it.</summary>
        public bool Selected
        {
            get { return Parent is System.Windows.Forms.TabControl t && t.SelectedTab == this; }
            set
            {
                if (value && Parent is System.Windows.Forms.TabControl t)
                    t.SelectedTab = this;
            }
        }

        // Tab colours the designer code sets; held only.
        public Color InactiveBackColor { get; set; }
        public Color InactiveTextBackColor { get; set; }
        public Color InactiveTextColor { get; set; }
        public Color SelectBackColor { get; set; }
        public Color SelectTextBackColor { get; set; }
        public Color SelectTextColor { get; set; }
    }

    /// <summary>A push button (image and/or text), as WinForms Button.</summary>
    public class ButtonWithStyle : Button
    {
    }
}
