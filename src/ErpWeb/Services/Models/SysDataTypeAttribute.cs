using System;

namespace ErpWeb.Services.Models
{
    /// <summary>Names the SQL Server type of the column behind a property (e.g. "timestamp").</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class SysDataTypeAttribute : Attribute
    {
        public SysDataTypeAttribute(string dataType)
        {
            DataType = dataType;
        }

        public string DataType { get; private set; }
    }
}
