using System.Globalization;
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System;
    using System.Diagnostics;

    public partial class InvoiceRequestDetails_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _InvoiceRequestFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _InvoiceRequestFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _InvoiceItemFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _InvoiceItemFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _UnitPrice_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _UnitPrice_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _Quantity_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _Quantity_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _UnitsOfMeasureFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _UnitsOfMeasureFK_2;

        private string _ModelName = "InvoiceRequestDetails";

        #if REPEAT // built in InvoiceRequestDetails_Search.Criteria.cs
        public InvoiceRequestDetails_Search() { }
        #endif

        public string Search()
        {
            return "select * from " + SysDataSP + "InvoiceRequestDetails_ALL " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", '"
                + (EntryID_1 == null ? "" : " and EntryID >= " + Utils.valNull(EntryID_1.ToString(), isNumeric: true) + "")
                + (EntryID_2 == null ? "" : " and EntryID <= " + Utils.valNull(EntryID_2.ToString(), isNumeric: true) + "")
                + (InvoiceRequestFK_1 == null ? "" : " and InvoiceRequestFK >= " + Utils.valNull(InvoiceRequestFK_1.ToString(), isNumeric: true) + "")
                + (InvoiceRequestFK_2 == null ? "" : " and InvoiceRequestFK <= " + Utils.valNull(InvoiceRequestFK_2.ToString(), isNumeric: true) + "")
                + (InvoiceItemFK_1 == null ? "" : " and InvoiceItemFK >= " + Utils.valNull(InvoiceItemFK_1.ToString(), isNumeric: true) + "")
                + (InvoiceItemFK_2 == null ? "" : " and InvoiceItemFK <= " + Utils.valNull(InvoiceItemFK_2.ToString(), isNumeric: true) + "")
                + (UnitPrice_1 == null ? "" : " and UnitPrice >= " + Utils.valNull(UnitPrice_1?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true) + "")
                + (UnitPrice_2 == null ? "" : " and UnitPrice <= " + Utils.valNull(UnitPrice_2?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true) + "")
                + (Quantity_1 == null ? "" : " and Quantity >= " + Utils.valNull(Quantity_1.ToString(), isNumeric: true) + "")
                + (Quantity_2 == null ? "" : " and Quantity <= " + Utils.valNull(Quantity_2.ToString(), isNumeric: true) + "")
                + (UnitsOfMeasureFK_1 == null ? "" : " and UnitsOfMeasureFK >= " + Utils.valNull(UnitsOfMeasureFK_1.ToString(), isNumeric: true) + "")
                + (UnitsOfMeasureFK_2 == null ? "" : " and UnitsOfMeasureFK <= " + Utils.valNull(UnitsOfMeasureFK_2.ToString(), isNumeric: true) + "");
        }
    }
}
