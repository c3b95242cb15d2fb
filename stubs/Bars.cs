// Stand-in for DevExpress (not served by any registry here): the ribbon, its items and the tab
// pane, built on plain Windows Forms controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public class BarItem : Component
    {
        public int Id { get; set; }
        public string Caption { get; set; }
        public string Name { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public event ItemClickEventHandler ItemClick;

        public void PerformClick()
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }
    }

    public class BarButtonItem : BarItem
    {
    }

    public class BarEditItem : BarItem
    {
        object editValue;
        public RepositoryItem Edit { get; set; }
        public int EditHeight { get; set; }
        public int EditWidth { get; set; }
        public RibbonItemStyles RibbonStyle { get; set; }
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get => editValue;
            set
            {
                editValue = value;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonItemStyles { Default, Large, SmallWithText, SmallWithoutText }
    public enum ShowPageHeadersMode { Default, Show, Hide }

    public class RibbonForm : XtraForm
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public FormIconOptions IconOptions { get; } = new FormIconOptions();
    }

    public class FormIconOptions
    {
        public bool ShowIcon { get; set; }
    }

    public class RibbonPageCategoriesOptions
    {
        public bool ShowCaptions { get; set; }
    }

    public class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; }
    }

    /// <summary>Shows a button for each item of its pages' visible groups; a click raises the item's ItemClick.</summary>
    public class RibbonControl : Control, ISupportInitialize
    {
        readonly FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Fill };

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Controls.Add(bar);
        }

        public BarItem ExpandCollapseItem { get; } = new BarItem();
        public BarItem SearchEditItem { get; } = new BarItem();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public int MaxItemId { get; set; }
        public RibbonPageCategoriesOptions OptionsPageCategories { get; } = new RibbonPageCategoriesOptions();
        public List<RibbonPage> Pages { get; } = new List<RibbonPage>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public DefaultBoolean ShowApplicationButton { get; set; }
        public DefaultBoolean ShowDisplayOptionsMenuButton { get; set; }
        public DefaultBoolean ShowExpandCollapseButton { get; set; }
        public DefaultBoolean ShowPageHeadersInFormCaption { get; set; }
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
        public bool ShowQatLocationSelector { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            bar.Controls.Clear();
            foreach (var page in Pages)
                foreach (var group in page.Groups)
                    if (group.Visible)
                        foreach (var item in group.ItemLinks)
                        {
                            var button = new Button { Text = item.Caption, AutoSize = true, Height = 60 };
                            // This stub builds its buttons only in EndInit, from the visible
                            // groups' ItemLinks, so items or pages added later never appear;
                            // DevExpress's RibbonControl shows such changes.
                            button.Click += (s, e) => item.PerformClick();
                            bar.Controls.Add(button);
                        }
        }
    }

    public class RibbonPage : Component
    {
        public List<RibbonPageGroup> Groups { get; } = new List<RibbonPageGroup>();
        public string Name { get; set; }
        public string Text { get; set; }
    }

    public class RibbonPageGroup : Component
    {
        public DefaultBoolean CaptionButtonVisible { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public List<BarItem> ItemLinks { get; } = new List<BarItem>();
        public string Name { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class RibbonStatusBar : Control
    {
        public RibbonStatusBar()
        {
            Dock = DockStyle.Bottom;
        }

        public RibbonControl Ribbon { get; set; }
    }
}

namespace DevExpress.XtraBars.Navigation
{
    public class NavigationPageBase : TabPage
    {
    }

    public class TabNavigationPage : NavigationPageBase
    {
        public string Caption
        {
            get => Text;
            set => Text = value;
        }
    }

    /// <summary>A tab control whose pages are added through Controls; Pages only lists them.</summary>
    public class TabPane : TabControl, ISupportInitialize
    {
        /// <summary>
        /// In this stub Pages is only a list and adding to it adds no tab; pages must go into
        /// Controls. In DevExpress, adding to TabPane.Pages puts the page into the pane.
        /// </summary>
        public List<NavigationPageBase> Pages { get; } = new List<NavigationPageBase>();
        public Size RegularSize { get; set; }

        public NavigationPageBase SelectedPage
        {
            get => SelectedTab as NavigationPageBase;
            set => SelectedTab = value;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
