// Stands in for the Janus Windows Forms controls: the command bars of namespace
// Janus.Windows.UI.CommandBars. A command bar of type Menu is shown as the form's MenuStrip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Janus.Windows.UI.CommandBars
{
    public enum CommandType
    {
        Command,
        Separator,
        MdiWindowList
    }

    public enum CommandStyle
    {
        TextImage
    }

    public enum CommandBarType
    {
        Menu
    }

    public delegate void CommandEventHandler(object sender, CommandEventArgs e);

    public class CommandEventArgs : EventArgs
    {
        public CommandEventArgs(UICommand command)
        {
            Command = command;
        }

        /// <summary>
        /// The manager's command of the clicked or opened menu item.
        /// </summary>
        public UICommand Command { get; }
    }

    /// <summary>
    /// A command. The manager holds one command per Key; a command bar and a command's Commands
    /// hold copies that name the manager's command by Key. A setting left empty (Text, Commands)
    /// or at Default (Enabled, Visible) on a copy is taken from the manager's command.
    /// </summary>
    public class UICommand
    {
        private InheritableBoolean enabled;
        private InheritableBoolean visible;

        public UICommand(string key)
        {
            Key = key;
        }

        public string Key { get; set; }

        public string Name { get; set; }

        public string Text { get; set; }

        public CommandType CommandType { get; set; }

        public CommandStyle CommandStyle { get; set; }

        public int MergeOrder { get; set; }

        public List<UICommand> Commands { get; } = new List<UICommand>();

        public InheritableBoolean Enabled
        {
            get { return enabled; }
            set { enabled = value; RefreshItems(); }
        }

        public InheritableBoolean Visible
        {
            get { return visible; }
            set { visible = value; RefreshItems(); }
        }

        // Manager's command of this copy's Key (null for a copy without one, e.g. a separator).
        internal UICommand Master { get; set; }

        // Menu items shown for this command: for the manager's command all items of its copies.
        internal List<ToolStripItem> Items { get; } = new List<ToolStripItem>();

        internal void RefreshItems()
        {
            foreach (ToolStripItem item in Items)
            {
                UICommand copy = (UICommand)item.Tag;
                UICommand master = copy.Master;
                item.Enabled = Resolve(copy.enabled, master == null ? InheritableBoolean.Default : master.enabled);
                item.Available = Resolve(copy.visible, master == null ? InheritableBoolean.Default : master.visible);
            }
        }

        private static bool Resolve(InheritableBoolean own, InheritableBoolean inherited)
        {
            InheritableBoolean value = own != InheritableBoolean.Default ? own : inherited;
            return value != InheritableBoolean.False;
        }
    }

    /// <summary>
    /// Holds the commands and the command bars of a form, builds the bars' menus at EndInit and
    /// raises CommandClick and CommandPopup for them.
    /// </summary>
    public class UICommandManager : Component, ISupportInitialize
    {
        public UICommandManager(IContainer container)
        {
            container.Add(this);
        }

        public event CommandEventHandler CommandClick;

        public event CommandEventHandler CommandPopup;

        public List<UICommandBar> CommandBars { get; } = new List<UICommandBar>();

        public List<UICommand> Commands { get; } = new List<UICommand>();

        public ContainerControl ContainerControl { get; set; }

        public Guid Id { get; set; }

        public UIRebar TopRebar { get; set; }

        public UIRebar BottomRebar { get; set; }

        public UIRebar LeftRebar { get; set; }

        public UIRebar RightRebar { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Form form = ContainerControl as Form;
            foreach (UICommandBar bar in CommandBars)
            {
                bar.Items.Clear();
                foreach (UICommand command in bar.Commands)
                {
                    bar.Items.Add(BuildItem(command));
                }
                if (form != null && bar.CommandBarType == CommandBarType.Menu)
                {
                    form.MainMenuStrip = bar;
                }
            }
        }

        private ToolStripItem BuildItem(UICommand copy)
        {
            UICommand master = Commands.Find(c => c.Key == copy.Key);
            UICommand command = master ?? copy;
            CommandType type = copy.CommandType != CommandType.Command ? copy.CommandType : command.CommandType;

            ToolStripItem item;
            if (type == CommandType.Separator)
            {
                item = new ToolStripSeparator();
            }
            else
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem(string.IsNullOrEmpty(copy.Text) ? command.Text : copy.Text);
                List<UICommand> subCommands = copy.Commands.Count > 0 ? copy.Commands : command.Commands;
                foreach (UICommand subCommand in subCommands)
                {
                    menuItem.DropDownItems.Add(BuildItem(subCommand));
                }

                if (menuItem.HasDropDownItems)
                {
                    List<ToolStripItem> windowItems = new List<ToolStripItem>();
                    menuItem.DropDownOpening += (sender, e) =>
                    {
                        if (type == CommandType.MdiWindowList)
                        {
                            ListMdiWindows(menuItem, windowItems);
                        }
                        CommandPopup?.Invoke(this, new CommandEventArgs(command));
                    };
                }
                else
                {
                    menuItem.Click += (sender, e) => CommandClick?.Invoke(this, new CommandEventArgs(command));
                }
                item = menuItem;
            }

            item.Name = copy.Name;
            item.Tag = copy;
            copy.Master = master;
            copy.Items.Add(item);
            if (master != null && master != copy)
            {
                master.Items.Add(item);
            }
            copy.RefreshItems();
            return item;
        }

        // Puts one item per open MDI window at the top of the menu; the active one is checked.
        private void ListMdiWindows(ToolStripMenuItem menuItem, List<ToolStripItem> windowItems)
        {
            foreach (ToolStripItem old in windowItems)
            {
                menuItem.DropDownItems.Remove(old);
                old.Dispose();
            }
            windowItems.Clear();

            Form form = ContainerControl as Form;
            if (form == null)
            {
                return;
            }

            Form[] children = form.MdiChildren;
            for (int i = 0; i < children.Length; i++)
            {
                Form child = children[i];
                ToolStripMenuItem windowItem = new ToolStripMenuItem("&" + (i + 1) + " " + child.Text);
                windowItem.Checked = child == form.ActiveMdiChild;
                windowItem.Click += (sender, e) => child.Activate();
                menuItem.DropDownItems.Insert(i, windowItem);
                windowItems.Add(windowItem);
            }
        }
    }

    /// <summary>
    /// A command bar. Its commands become the items of this MenuStrip when the manager ends its
    /// initialization.
    /// </summary>
    public class UICommandBar : MenuStrip, ISupportInitialize
    {
        public CommandBarType CommandBarType { get; set; }

        public UICommandManager CommandManager { get; set; }

        public List<UICommand> Commands { get; } = new List<UICommand>();

        public string Key { get; set; }

        public InheritableBoolean LockCommandBar { get; set; }

        public int RowIndex { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// The strip along one side of the form that holds command bars.
    /// </summary>
    public class UIRebar : Panel, ISupportInitialize
    {
        public List<UICommandBar> CommandBars { get; } = new List<UICommandBar>();

        public UICommandManager CommandManager { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
