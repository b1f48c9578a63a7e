// Stand-in for the VSTO runtime (Microsoft.Office.Tools, .Word, .Ribbon), which no registry serves:
// the add-in base the host starts, the factory it hands in, and the ribbon controls. A control's
// event is raised only through its Perform method, as Office does when a person acts on it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Tools
{
    /// <summary>How the host starts an add-in it has constructed.</summary>
    public interface IEntryPoint
    {
        void Initialize();
    }

    public abstract class AddInBase : IEntryPoint
    {
        private readonly IServiceProvider serviceProvider;

        protected AddInBase(IServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;
        }

        /// <summary>
        /// This stub ignores the cookie and looks the item up by type alone in the service provider
        /// the host handed in, where VSTO passes the cookie to the host along with the type.
        /// </summary>
        protected T GetHostItem<T>(Type type, string cookie)
        {
            return (T)serviceProvider.GetService(type);
        }

        protected virtual void Initialize()
        {
        }

        void IEntryPoint.Initialize()
        {
            Initialize();
        }
    }
}

namespace Microsoft.Office.Tools.Word
{
    public class ApplicationFactory
    {
        private readonly RibbonFactory ribbonFactory = new RibbonFactory();

        public RibbonFactory GetRibbonFactory()
        {
            return ribbonFactory;
        }
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);

    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);

    public class RibbonControlEventArgs : EventArgs
    {
    }

    public class RibbonUIEventArgs : EventArgs
    {
    }

    public class RibbonFactory
    {
        internal readonly List<RibbonBase> Ribbons = new List<RibbonBase>();

        public RibbonTab CreateRibbonTab() { return new RibbonTab(); }
        public RibbonGroup CreateRibbonGroup() { return new RibbonGroup(); }
        public RibbonButtonGroup CreateRibbonButtonGroup() { return new RibbonButtonGroup(); }
        public RibbonButton CreateRibbonButton() { return new RibbonButton(); }
        public RibbonLabel CreateRibbonLabel() { return new RibbonLabel(); }
        public RibbonDropDown CreateRibbonDropDown() { return new RibbonDropDown(); }
        public RibbonComboBox CreateRibbonComboBox() { return new RibbonComboBox(); }
        public RibbonDropDownItem CreateRibbonDropDownItem() { return new RibbonDropDownItem(); }
    }

    public class RibbonBase : Component
    {
        public RibbonBase(RibbonFactory factory)
        {
            Factory = factory;
            factory.Ribbons.Add(this);
        }

        public RibbonFactory Factory { get; }

        public string Name { get; set; }

        public IList<RibbonTab> Tabs { get; } = new List<RibbonTab>();

        public event RibbonUIEventHandler Load;

        public void PerformLoad()
        {
            Load?.Invoke(this, new RibbonUIEventArgs());
        }
    }

    public class RibbonCollectionBase
    {
        private readonly RibbonFactory factory;

        protected RibbonCollectionBase(RibbonFactory factory)
        {
            this.factory = factory;
        }

        protected T GetRibbon<T>() where T : RibbonBase
        {
            return factory.Ribbons.OfType<T>().FirstOrDefault();
        }
    }

    public class RibbonComponent
    {
        public string Name { get; set; }
        public string Label { get; set; }
        public object Tag { get; set; }
    }

    public class RibbonTab : RibbonComponent
    {
        public IList<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class RibbonGroup : RibbonComponent
    {
        public IList<RibbonComponent> Items { get; } = new List<RibbonComponent>();
    }

    public class RibbonButtonGroup : RibbonGroup
    {
    }

    public class RibbonLabel : RibbonComponent
    {
    }

    public class RibbonDropDownItem : RibbonComponent
    {
    }

    public class RibbonButton : RibbonComponent
    {
        public event RibbonControlEventHandler Click;

        public void PerformClick()
        {
            Click?.Invoke(this, new RibbonControlEventArgs());
        }
    }

    public class RibbonDropDown : RibbonComponent
    {
        public IList<RibbonDropDownItem> Items { get; } = new List<RibbonDropDownItem>();

        public int SelectedItemIndex { get; set; }

        public RibbonDropDownItem SelectedItem
        {
            get { return Items[SelectedItemIndex]; }
        }

        public event RibbonControlEventHandler SelectionChanged;

        public void PerformSelectionChanged(int index)
        {
            SelectedItemIndex = index;
            SelectionChanged?.Invoke(this, new RibbonControlEventArgs());
        }
    }

    public class RibbonComboBox : RibbonComponent
    {
        public IList<RibbonDropDownItem> Items { get; } = new List<RibbonDropDownItem>();

        public string Text { get; set; } = string.Empty;

        public event RibbonControlEventHandler ItemsLoading;

        public event RibbonControlEventHandler TextChanged;

        /// <summary>The list is opened.</summary>
        public void PerformItemsLoading()
        {
            ItemsLoading?.Invoke(this, new RibbonControlEventArgs());
        }

        /// <summary>A text is committed: an item chosen, or a typed text ended with Enter.</summary>
        public void PerformTextChanged(string text)
        {
            Text = text;
            TextChanged?.Invoke(this, new RibbonControlEventArgs());
        }
    }
}
