/*
 * Declares three property attributes that record how a property appears on a form, in a filter and
 * as a grid column. Each one takes its control type in the constructor and keeps it read-only. The
 * SQL name and the data settings are optional named arguments, as in
 * [MyDataColumn(MyControlType.Text, 120, IsSortable = true)]. AllowMultiple = false allows each
 * attribute only once per property.
 */
using System;

namespace ErpWeb.Services.Models
{
    /// <summary>The control a property takes on a form.</summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class MyDataFormAttribute : Attribute
    {
        public MyDataFormAttribute(MyControlType controlType)
        {
            ControlType = controlType;
        }

        /// <summary>
        /// Only the constructor sets this, so it must be passed as a positional argument.
        /// </summary>
        public MyControlType ControlType { get; private set; }

        /// <summary>
        /// This stays null unless it is given as a named argument.
        /// </summary>
        public string SqlName { get; set; }
    }

    /// <summary>The control a property takes in a filter.</summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class MyDataFilterAttribute : Attribute
    {
        public MyDataFilterAttribute(MyControlType controlType)
        {
            ControlType = controlType;
        }

        public MyControlType ControlType { get; private set; }

        public string SqlName { get; set; }

        /// <summary>
        /// This is optional here and defaults to 0, while the column attribute requires a width.
        /// </summary>
        public int Width { get; set; }

        public string DataKey { get; set; }

        public string DataColumns { get; set; }
    }

    /// <summary>How a property shows as a grid column.</summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class MyDataColumnAttribute : Attribute
    {
        public MyDataColumnAttribute(MyControlType controlType, int width)
        {
            ControlType = controlType;
            Width = width;
        }

        public MyControlType ControlType { get; private set; }

        public int Width { get; private set; }

        public string SqlName { get; set; }

        public string DataKey { get; set; }

        public string DataColumns { get; set; }

        public string DataDelimiter { get; set; }

        /// <summary>
        /// This is false unless the attribute usage sets it.
        /// </summary>
        public bool IsSortable { get; set; }
    }
}
