// Stands in for the menu part of the outside UI library the console imports as namespace
// Crownwood.DotNetMagic.Menus. A plain stand-in written only from how this repo's code calls it:
// MenuCommand trees shown through ordinary WinForms ToolStrip menus.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Crownwood.DotNetMagic.Menus
{
    /// <summary>One menu entry. The text "-" makes a separator line.</summary>
    public class MenuCommand
    {
        private string text;
        private bool enabled = true;
        private bool visible = true;
        private bool isChecked;

        public MenuCommand(string text)
        {
            this.text = text;
            MenuCommands = new MenuCommandCollection();
            MenuCommands.Changed += (s, e) => OnChanged();
        }

        public MenuCommand(string text, EventHandler clickHandler) : this(text)
        {
            if (clickHandler != null)
                Click += clickHandler;
        }

        /// <summary>Raised (sender = this command) when the command is chosen.</summary>
        public event EventHandler Click;

        /// <summary>Raised (sender = this command) just before the command is shown, so handlers can set Enabled/Visible/Checked.</summary>
        public event EventHandler Update;

        /// <summary>Raised inside the library when this command or one below it changes.</summary>
        internal event EventHandler Changed;

        public string Text
        {
            get { return text; }
            set { if (text != value) { text = value; OnChanged(); } }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { if (enabled != value) { enabled = value; OnChanged(); } }
        }

        public bool Visible
        {
            get { return visible; }
            set { if (visible != value) { visible = value; OnChanged(); } }
        }

        public bool Checked
        {
            get { return isChecked; }
            set { if (isChecked != value) { isChecked = value; OnChanged(); } }
        }

        /// <summary>The sub-menu of this command.</summary>
        public MenuCommandCollection MenuCommands { get; }

        internal bool IsSeparator => text == "-";

        internal void RaiseClick() => Click?.Invoke(this, EventArgs.Empty);

        internal void RaiseUpdate() => Update?.Invoke(this, EventArgs.Empty);

        private void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>An ordered list of commands (Add, AddRange, Remove, Contains, indexer, Clear ...).</summary>
    public class MenuCommandCollection : Collection<MenuCommand>
    {
        internal event EventHandler Changed;

        public void AddRange(MenuCommand[] commands)
        {
            foreach (MenuCommand c in commands)
                Items.Add(Hook(c));
            OnChanged();
        }

        protected override void InsertItem(int index, MenuCommand item)
        {
            base.InsertItem(index, Hook(item));
            OnChanged();
        }

        protected override void SetItem(int index, MenuCommand item)
        {
            Unhook(this[index]);
            base.SetItem(index, Hook(item));
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            Unhook(this[index]);
            base.RemoveItem(index);
            OnChanged();
        }

        protected override void ClearItems()
        {
            foreach (MenuCommand c in this)
                Unhook(c);
            base.ClearItems();
            OnChanged();
        }

        private MenuCommand Hook(MenuCommand c)
        {
            if (c == null)
                throw new ArgumentNullException(nameof(c));
            c.Changed += ItemChanged;
            return c;
        }

        private void Unhook(MenuCommand c) => c.Changed -= ItemChanged;

        private void ItemChanged(object sender, EventArgs e) => OnChanged();

        private void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>A menu bar control: shows its MenuCommands as a WinForms menu strip.</summary>
    public class MenuControl : MenuStrip
    {
        public MenuControl()
        {
            MenuCommands = new MenuCommandCollection();
            MenuCommands.Changed += (s, e) => MenuItemSync.Sync(Items, MenuCommands, c => c.RaiseClick());
        }

        public MenuCommandCollection MenuCommands { get; }

        protected override void OnMenuActivate(EventArgs e)
        {
            // The top-level commands are about to be used: let their owners update them.
            foreach (MenuCommand c in MenuCommands.ToArray())
                c.RaiseUpdate();
            MenuItemSync.Sync(Items, MenuCommands, c => c.RaiseClick());
            base.OnMenuActivate(e);
        }
    }

    /// <summary>A context menu shown on demand at a screen point.</summary>
    public class PopupMenu
    {
        public PopupMenu()
        {
            MenuCommands = new MenuCommandCollection();
        }

        public MenuCommandCollection MenuCommands { get; }

        /// <summary>
        /// Shows the commands at a screen point and waits until the menu closes. Raises the chosen
        /// command's Click (after the menu has closed) and returns it; returns null if none was chosen.
        /// </summary>
        public MenuCommand TrackPopup(Point screenPos)
        {
            foreach (MenuCommand c in MenuCommands.ToArray())
                c.RaiseUpdate();

            MenuCommand chosen = null;
            bool closed = false;
            using (ContextMenuStrip strip = new ContextMenuStrip())
            {
                MenuItemSync.Sync(strip.Items, MenuCommands, c => chosen = c);
                strip.Closed += (s, e) => closed = true;
                strip.Show(screenPos);
                while (!closed && !strip.IsDisposed)
                {
                    Application.DoEvents();
                    if (!closed)
                        Thread.Sleep(10);
                }
                Application.DoEvents();     // let a click that closed the menu finish
            }
            chosen?.RaiseClick();
            return chosen;
        }
    }

    /// <summary>Keeps a ToolStrip item list in step with a command list.</summary>
    internal static class MenuItemSync
    {
        public static void Sync(ToolStripItemCollection items, IList<MenuCommand> commands, Action<MenuCommand> chosen)
        {
            bool same = items.Count == commands.Count;
            for (int i = 0; same && i < items.Count; i++)
                same = items[i].Tag == commands[i] && (items[i] is ToolStripSeparator) == commands[i].IsSeparator;

            if (!same)
            {
                ToolStripItem[] old = items.Cast<ToolStripItem>().ToArray();
                items.Clear();
                foreach (ToolStripItem item in old)
                    item.Dispose();
                foreach (MenuCommand c in commands)
                    items.Add(Create(c, chosen));
            }

            for (int i = 0; i < items.Count; i++)
                Apply(items[i], commands[i], chosen);
        }

        private static ToolStripItem Create(MenuCommand c, Action<MenuCommand> chosen)
        {
            if (c.IsSeparator)
                return new ToolStripSeparator { Tag = c };

            ToolStripMenuItem item = new ToolStripMenuItem { Tag = c };
            item.Click += (s, e) =>
            {
                if (c.MenuCommands.Count == 0 && c.Enabled)
                    chosen(c);
            };
            item.DropDownOpening += (s, e) =>
            {
                foreach (MenuCommand child in c.MenuCommands.ToArray())
                    child.RaiseUpdate();
                Sync(item.DropDownItems, c.MenuCommands, chosen);
            };
            return item;
        }

        private static void Apply(ToolStripItem item, MenuCommand c, Action<MenuCommand> chosen)
        {
            item.Available = c.Visible;
            ToolStripMenuItem menuItem = item as ToolStripMenuItem;
            if (menuItem == null)
                return;
            menuItem.Text = c.Text;
            menuItem.Enabled = c.Enabled;
            menuItem.Checked = c.Checked;
            Sync(menuItem.DropDownItems, c.MenuCommands, chosen);
        }
    }
}
