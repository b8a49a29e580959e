// Stand-in for Microsoft.Office.Tools.Ribbon (the VSTO ribbon designer's types), with only the
// members that the add-in's designer sets and its handlers read. Nothing is drawn: the host prints
// the ribbon and raises its events.
using System;
using System.Collections.Generic;
using System.Linq;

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
        /// <summary>The ribbons made with this factory, in the order they were made.</summary>
        internal List<RibbonBase> Ribbons { get; } = new List<RibbonBase>();

        public RibbonTab CreateRibbonTab() => new RibbonTab();

        public RibbonGroup CreateRibbonGroup() => new RibbonGroup();

        public RibbonButton CreateRibbonButton() => new RibbonButton();

        public RibbonComboBox CreateRibbonComboBox() => new RibbonComboBox();

        public RibbonCheckBox CreateRibbonCheckBox() => new RibbonCheckBox();

        public RibbonLabel CreateRibbonLabel() => new RibbonLabel();

        public RibbonDropDownItem CreateRibbonDropDownItem() => new RibbonDropDownItem();
    }

    public abstract class RibbonComponent
    {
        public string Name { get; set; }

        public string Label { get; set; }

        /// <summary>
        /// These three do nothing here. In VSTO they hold back and then apply the layout of the
        /// controls that the designer code adds.
        /// </summary>
        public void SuspendLayout()
        {
        }

        public void ResumeLayout(bool performLayout)
        {
        }

        public void PerformLayout()
        {
        }
    }

    public abstract class RibbonBase : RibbonComponent, IDisposable
    {
        protected RibbonBase(RibbonFactory factory)
        {
            Factory = factory;
            factory.Ribbons.Add(this);
        }

        public RibbonFactory Factory { get; }

        public string RibbonType { get; set; }

        public List<RibbonTab> Tabs { get; } = new List<RibbonTab>();

        public event RibbonUIEventHandler Load;

        internal void RaiseLoad() => Load?.Invoke(this, new RibbonUIEventArgs());

        public void Dispose() => Dispose(true);

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    public abstract class RibbonCollectionBase
    {
        private readonly RibbonFactory _factory;

        protected RibbonCollectionBase(RibbonFactory factory)
        {
            _factory = factory;
        }

        protected T GetRibbon<T>() where T : RibbonBase => _factory.Ribbons.OfType<T>().FirstOrDefault();
    }

    public class RibbonTab : RibbonComponent
    {
        public List<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class RibbonGroup : RibbonComponent
    {
        public List<RibbonControl> Items { get; } = new List<RibbonControl>();

        public bool Visible { get; set; } = true;
    }

    public abstract class RibbonControl : RibbonComponent
    {
        public string ScreenTip { get; set; }

        public string SuperTip { get; set; }

        public event RibbonControlEventHandler Click;

        internal void RaiseClick() => Click?.Invoke(this, new RibbonControlEventArgs());
    }

    public class RibbonButton : RibbonControl
    {
        public Core.RibbonControlSize ControlSize { get; set; }

        public string OfficeImageId { get; set; }

        public bool ShowImage { get; set; }
    }

    public class RibbonCheckBox : RibbonControl
    {
        public bool Checked { get; set; }

        public string Description { get; set; }
    }

    public class RibbonComboBox : RibbonControl
    {
        public List<RibbonDropDownItem> Items { get; } = new List<RibbonDropDownItem>();

        /// <summary>
        /// Only stored: the host can set Text of any length, while Office stops a user from typing
        /// more than MaxLength characters.
        /// </summary>
        public int MaxLength { get; set; }

        public string Text { get; set; }

        public event RibbonControlEventHandler TextChanged;

        internal void RaiseTextChanged() => TextChanged?.Invoke(this, new RibbonControlEventArgs());
    }

    public class RibbonLabel : RibbonControl
    {
    }

    public class RibbonDropDownItem : RibbonComponent
    {
    }
}
