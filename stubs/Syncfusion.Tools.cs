// Stand-in for Syncfusion Windows Forms (tools: ribbon, panels, text box): a small working replacement built on Windows Forms, not the vendor's library.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public enum CollapseBehavior { Default }
    public enum LauncherStyle { Metro }
    public enum RibbonHeaderImage { None }
    public enum RibbonStyle { Office2010 }

    /// <summary>
    /// This RibbonForm only keeps the ribbon at the right place in the z-order; Syncfusion's
    /// RibbonForm also draws the ribbon into the window's title bar.
    /// </summary>
    public class RibbonForm : Form
    {
        /// <summary>Keeps the ribbon docked first, so filled controls (panels, MDI client) sit below it.</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            foreach (Control c in Controls)
                if (c is RibbonControlAdv ribbon)
                {
                    if (Controls.GetChildIndex(ribbon) != Controls.Count - 1) Controls.SetChildIndex(ribbon, Controls.Count - 1);
                    break;
                }
        }
    }

    public class ToolStripEx : ToolStrip
    {
        public enum ColorScheme { Silver, Blue, Black, Managed }
        public Image Image { get; set; }
        public bool Office12Mode { get; set; }
    }

    public class GradientPanel : Panel, ISupportInitialize
    {
        /// <summary>
        /// Both values are only stored; this panel paints as a plain Panel, without the gradient
        /// and border that Syncfusion's GradientPanel draws from its settings.
        /// </summary>
        public Border3DStyle Border3DStyle { get; set; }
        public Color BorderColor { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class TextBoxExt : TextBox, ISupportInitialize
    {
        public Size BeforeTouchSize { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>The body of a ribbon tab.</summary>
    public class RibbonPanel : Panel
    {
        public int ScrollPosition { get; set; }
    }

    /// <summary>A ribbon tab: a header button plus the panel shown while the tab is selected.</summary>
    public class ToolStripTabItem : Component
    {
        private bool _visible = true;
        internal readonly ToolStripButton Button = new ToolStripButton();
        internal RibbonControlAdv Owner;

        public ToolStripTabItem()
        {
            Button.Click += (s, e) => { if (Owner != null) Owner.SelectedTab = this; };
        }

        public string Name { get; set; }
        public string Text { get => Button.Text; set => Button.Text = value; }
        public object Tag { get; set; }
        public Size Size { get => Button.Size; set => Button.Size = value; }
        public int Position { get; set; }
        public bool AutoToolTip { get => Button.AutoToolTip; set => Button.AutoToolTip = value; }
        public Padding Padding { get => Button.Padding; set => Button.Padding = value; }
        public RibbonPanel Panel { get; } = new RibbonPanel { Dock = DockStyle.Fill };

        /// <summary>Returns the last value set, whether or not the ribbon is on screen.</summary>
        public bool Visible
        {
            get => _visible;
            set { _visible = value; Owner?.UpdateTabs(); }
        }
    }

    public class RibbonHeader
    {
        private readonly RibbonControlAdv _owner;
        internal RibbonHeader(RibbonControlAdv owner) { _owner = owner; }
        public void AddMainItem(ToolStripTabItem tab) => _owner.AddTab(tab);
    }

    public class RibbonSystemText
    {
        public string QuickAccessDialogDropDownName { get; set; }
        public string RenameDisplayLabelText { get; set; }
    }

    public class MoreCommandsStyle { public Color PropertyGridViewBorderColor { get; set; } }
    public class RibbonThemeStyle { public MoreCommandsStyle MoreCommandsStyle { get; } = new MoreCommandsStyle(); }

    /// <summary>A row of tab headers with the selected tab's panel below it.</summary>
    public class RibbonControlAdv : Control, ISupportInitialize
    {
        private readonly List<ToolStripTabItem> _tabs = new List<ToolStripTabItem>();
        private readonly ToolStrip _headers = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
        private readonly Panel _body = new Panel { Dock = DockStyle.Fill };
        private ToolStripTabItem _selected;

        public RibbonControlAdv()
        {
            Dock = DockStyle.Top;
            Size = new Size(400, 150);
            Header = new RibbonHeader(this);
            Controls.Add(_body);
            Controls.Add(_headers);
        }

        public RibbonHeader Header { get; }

        public ToolStripTabItem SelectedTab
        {
            get => _selected;
            set { _selected = value; UpdateTabs(); }
        }

        internal void AddTab(ToolStripTabItem tab)
        {
            tab.Owner = this;
            _tabs.Add(tab);
            _headers.Items.Add(tab.Button);
            _body.Controls.Add(tab.Panel);
            UpdateTabs();
        }

        internal void UpdateTabs()
        {
            if (_selected == null || !_selected.Visible || !_tabs.Contains(_selected))
                _selected = _tabs.Find(t => t.Visible);
            foreach (var tab in _tabs)
            {
                tab.Button.Visible = tab.Visible;
                tab.Button.Checked = tab == _selected;
                tab.Panel.Visible = tab == _selected;
            }
        }

        /// <summary>
        /// From here the ribbon properties are only stored and change nothing on screen: no
        /// application menu button, launcher, quick-access items or theme is drawn, unlike
        /// Syncfusion's RibbonControlAdv.
        /// </summary>
        public Font CaptionFont { get; set; }
        public CollapseBehavior CollapseBehavior { get; set; }
        public LauncherStyle LauncherStyle { get; set; }
        public Font MenuButtonFont { get; set; }
        public string MenuButtonText { get; set; }
        public bool MenuButtonVisible { get; set; }
        public int MenuButtonWidth { get; set; }
        public Color MenuColor { get; set; }
        public ToolStripEx.ColorScheme OfficeColorScheme { get; set; }
        public ContextMenuStrip OfficeMenu { get; } = new ContextMenuStrip();
        public PictureBoxSizeMode QuickPanelImageLayout { get; set; }
        public RibbonHeaderImage RibbonHeaderImage { get; set; }
        public RibbonStyle RibbonStyle { get; set; }
        public bool ShowLauncher { get; set; }
        public bool ShowMinimizeButton { get; set; }
        public bool ShowQuickItemsDropDownButton { get; set; }
        public bool ShowRibbonDisplayOptionButton { get; set; }
        public RibbonSystemText SystemText { get; } = new RibbonSystemText();
        public string ThemeName { get; set; }
        public RibbonThemeStyle ThemeStyle { get; } = new RibbonThemeStyle();
        public Color TitleColor { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() => UpdateTabs();

        protected override void Dispose(bool disposing)
        {
            if (disposing) OfficeMenu.Dispose();
            base.Dispose(disposing);
        }
    }
}
