using System;

namespace ErpWeb.Services.Models
{
    /// <summary>How a property shows in a list: visible or not, and its alignment.</summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class MyDataListAttribute : Attribute
    {
        public MyDataListAttribute(bool visible)
        {
            Visible = visible;
        }

        public MyDataListAttribute(bool visible, System.Windows.Forms.HorizontalAlignment alignment)
        {
            Visible = visible;
            Alignment = alignment;
        }

        public bool Visible { get; private set; }

        public System.Windows.Forms.HorizontalAlignment Alignment { get; private set; }
    }
}
