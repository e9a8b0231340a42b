// Stand-in for DevExpress (not to be had): the popup menu items the scheduler shows.
using System;
using System.Collections.Generic;

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        /// <summary>
        /// Clicks reach only this constructor handler; DevExpress items also expose a Click event.
        /// </summary>
        readonly EventHandler click;

        public DXMenuItem(string caption, EventHandler click)
        {
            Caption = caption;
            this.click = click;
            Enabled = true;
        }

        public string Caption { get; set; }
        public bool BeginGroup { get; set; }
        public bool Enabled { get; set; }

        internal void OnClick()
        {
            if (click != null) click(this, EventArgs.Empty);
        }
    }

    public class DXMenuItemCollection : List<DXMenuItem>
    {
    }

    public class DXPopupMenu
    {
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
    }
}
