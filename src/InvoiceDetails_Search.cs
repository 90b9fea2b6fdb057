using System.Globalization;
using Newtonsoft.Json;
using KeyAttribute = System.ComponentModel.DataAnnotations.KeyAttribute;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Each field has an optional _1 and _2 bound. A bound left null adds no value of its own to
    /// the call text.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class InvoiceDetails_Search
    {
        #if REPEAT // built in InvoiceDetails_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? InvoiceFK_1 { get; set; }
        public int? InvoiceItemFK_1 { get; set; }
        #endif
        /// <summary>
        /// UnitPrice_1 and UnitPrice_2 are turned into text with the invariant culture, so 12.5
        /// is written as "12.5" whatever the current culture.
        /// </summary>
        #if REPEAT // built in InvoiceDetails_Search.Criteria.cs
        public decimal? UnitPrice_1 { get; set; }
        public int? Quantity_1 { get; set; }
        public int? UnitsOfMeasureFK_1 { get; set; }
        public int? EmployeeFK_1 { get; set; }
        #endif
        /// <summary>
        /// The telephone number is held as an int, so it keeps no leading zeros and is limited to
        /// int range.
        /// </summary>
        #if REPEAT // built in InvoiceDetails_Search.Criteria.cs
        public int? TelephoneNumber_1 { get; set; }
        public int? FuelTypeFK_1 { get; set; }
        public int? GoodsReceivedNotesFK_1 { get; set; }
        public int? Mileage_1 { get; set; }
        public int? Durationdays_1 { get; set; }
        public int? PostingChartFK_1 { get; set; }
        public int? JobFK_1 { get; set; }
        #endif

        #if REPEAT // built in InvoiceDetails_Search.Criteria.cs
        public int? EntryID_2 { get; set; }
        public int? InvoiceFK_2 { get; set; }
        public int? InvoiceItemFK_2 { get; set; }
        public decimal? UnitPrice_2 { get; set; }
        public int? Quantity_2 { get; set; }
        public int? UnitsOfMeasureFK_2 { get; set; }
        public int? EmployeeFK_2 { get; set; }
        public int? TelephoneNumber_2 { get; set; }
        public int? FuelTypeFK_2 { get; set; }
        public int? GoodsReceivedNotesFK_2 { get; set; }
        public int? Mileage_2 { get; set; }
        public int? Durationdays_2 { get; set; }
        public int? PostingChartFK_2 { get; set; }
        public int? JobFK_2 { get; set; }
        #endif

        /// <summary>
        /// Starts out empty, so the stored-procedure name must be set before Search is called.
        /// </summary>
        private string sysDataSP = "";

        public string SysDataSP
        {
            get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        /// <summary>
        /// Every bound starts out null, so a new instance adds no bound to the call text.
        /// </summary>
        public InvoiceDetails_Search()
        {
        }

        public string Search()
        {
            // The call text is built when this runs, so the user and session come from the session
            // current at that moment, not when the filter was filled in.
            return string.Concat(new string[]
            {
                "",
                SysDataSP,
                "",
                Utils.GetSessionValue(Sessions.UserEntryID, ""),
                "",
                Utils.GetSessionValue(Sessions.SessionID, ""),
                EntryID_1.HasValue ? "" + Utils.valNull(EntryID_1.ToString(), true) : "",
                EntryID_2.HasValue ? "" + Utils.valNull(EntryID_2.ToString(), true) : "",
                InvoiceFK_1.HasValue ? "" + Utils.valNull(InvoiceFK_1.ToString(), true) : "",
                InvoiceFK_2.HasValue ? "" + Utils.valNull(InvoiceFK_2.ToString(), true) : "",
                InvoiceItemFK_1.HasValue ? "" + Utils.valNull(InvoiceItemFK_1.ToString(), true) : "",
                InvoiceItemFK_2.HasValue ? "" + Utils.valNull(InvoiceItemFK_2.ToString(), true) : "",
                UnitPrice_1.HasValue ? "" + Utils.valNull(UnitPrice_1.Value.ToString(CultureInfo.InvariantCulture), true) : "",
                UnitPrice_2.HasValue ? "" + Utils.valNull(UnitPrice_2.Value.ToString(CultureInfo.InvariantCulture), true) : "",
                Quantity_1.HasValue ? "" + Utils.valNull(Quantity_1.ToString(), true) : "",
                Quantity_2.HasValue ? "" + Utils.valNull(Quantity_2.ToString(), true) : "",
                UnitsOfMeasureFK_1.HasValue ? "" + Utils.valNull(UnitsOfMeasureFK_1.ToString(), true) : "",
                UnitsOfMeasureFK_2.HasValue ? "" + Utils.valNull(UnitsOfMeasureFK_2.ToString(), true) : "",
                EmployeeFK_1.HasValue ? "" + Utils.valNull(EmployeeFK_1.ToString(), true) : "",
                EmployeeFK_2.HasValue ? "" + Utils.valNull(EmployeeFK_2.ToString(), true) : "",
                TelephoneNumber_1.HasValue ? "" + Utils.valNull(TelephoneNumber_1.ToString(), true) : "",
                TelephoneNumber_2.HasValue ? "" + Utils.valNull(TelephoneNumber_2.ToString(), true) : "",
                FuelTypeFK_1.HasValue ? "" + Utils.valNull(FuelTypeFK_1.ToString(), true) : "",
                FuelTypeFK_2.HasValue ? "" + Utils.valNull(FuelTypeFK_2.ToString(), true) : "",
                GoodsReceivedNotesFK_1.HasValue ? "" + Utils.valNull(GoodsReceivedNotesFK_1.ToString(), true) : "",
                GoodsReceivedNotesFK_2.HasValue ? "" + Utils.valNull(GoodsReceivedNotesFK_2.ToString(), true) : "",
                Mileage_1.HasValue ? "" + Utils.valNull(Mileage_1.ToString(), true) : "",
                Mileage_2.HasValue ? "" + Utils.valNull(Mileage_2.ToString(), true) : "",
                Durationdays_1.HasValue ? "" + Utils.valNull(Durationdays_1.ToString(), true) : "",
                Durationdays_2.HasValue ? "" + Utils.valNull(Durationdays_2.ToString(), true) : "",
                PostingChartFK_1.HasValue ? "" + Utils.valNull(PostingChartFK_1.ToString(), true) : "",
                PostingChartFK_2.HasValue ? "" + Utils.valNull(PostingChartFK_2.ToString(), true) : "",
                JobFK_1.HasValue ? "" + Utils.valNull(JobFK_1.ToString(), true) : "",
                JobFK_2.HasValue ? "" + Utils.valNull(JobFK_2.ToString(), true) : ""
            });
        }
    }
}
