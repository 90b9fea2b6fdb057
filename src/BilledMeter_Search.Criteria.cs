using System;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Diagnostics;
using Utils = ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BilledMeter_Search
    {
        #region - fields -
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? A; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? B; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? C; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? D; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? E; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? F; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? G; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string H; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? I; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? J; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? K; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? L; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? M; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? N; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? O; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string P;
        #endregion - Fields -
        private string Q = "";
        #region - Properties -
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "EntryID")]
        public int? EntryID_1 { get => A; set { A = value; } }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "AddressLocationFK")]
        public int? AddressLocationFK_1 { get => B; set { B = value; } }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "BilledPropertyClassFK")]
        public int? BilledPropertyClassFK_1 { get => C; set { C = value; } }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "BillGroupFK")]
        public int? BillGroupFK_1 { get => D; set { D = value; } }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "BillMeterFK")]
        public int? BillMeterFK_1 { get => E; set { E = value; } }
        [DataType(DataType.Date), Display(Name = "DateStarted"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1 { get => F; set { F = value; } }
        [DataType(DataType.Date), Display(Name = "DateStopped"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_1 { get => G; set { G = value; } }
        [Display(Name = "Notes"), MaxLength(250)]
        public string Notes_1 { get => H; set { H = value; } }
        [Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get => I; set { I = value; } }
        [Display(Name = "AddressLocationFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "AddressLocationFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AddressLocationFK_2 { get => J; set { J = value; } }
        [Display(Name = "BilledPropertyClassFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "BilledPropertyClassFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BilledPropertyClassFK_2 { get => K; set { K = value; } }
        [Display(Name = "BillGroupFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "BillGroupFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BillGroupFK_2 { get => L; set { L = value; } }
        [Display(Name = "BillMeterFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "BillMeterFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BillMeterFK_2 { get => M; set { M = value; } }
        [DataType(DataType.Date), Display(Name = "DateStarted"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStarted_2 { get => N; set { N = value; } }
        [DataType(DataType.Date), Display(Name = "DateStopped"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = "DateStopped_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStopped_2 { get => O; set { O = value; } }
        [Display(Name = "Notes"), MaxLength(250)]
        public string Notes_2 { get => P; set { P = value; } }
        public string SysDataSP { private get { return Q; } set { Q = value; } }
        #endregion - Properties -
        #region - Methods -
        #if REPEAT // built in BilledMeter_Search.cs
        public string Search() { return "EXEC " + SysDataSP + @"AssSel @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" + (EntryID_1 == null ? "" : "\n, @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : "\n, @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) + (AddressLocationFK_1 == null ? "" : "\n, @AddressLocationFK_1 = " + Utils.valNull(AddressLocationFK_1.ToString(), true)) + (AddressLocationFK_2 == null ? "" : "\n, @AddressLocationFK_2 = " + Utils.valNull(AddressLocationFK_2.ToString(), true)) + (BilledPropertyClassFK_1 == null ? "" : "\n, @BilledPropertyClassFK_1 = " + Utils.valNull(BilledPropertyClassFK_1.ToString(), true)) + (BilledPropertyClassFK_2 == null ? "" : "\n, @BilledPropertyClassFK_2 = " + Utils.valNull(BilledPropertyClassFK_2.ToString(), true)) + (BillGroupFK_1 == null ? "" : "\n, @BillGroupFK_1 = " + Utils.valNull(BillGroupFK_1.ToString(), true)) + (BillGroupFK_2 == null ? "" : "\n, @BillGroupFK_2 = " + Utils.valNull(BillGroupFK_2.ToString(), true)) + (BillMeterFK_1 == null ? "" : "\n, @BillMeterFK_1 = " + Utils.valNull(BillMeterFK_1.ToString(), true)) + (BillMeterFK_2 == null ? "" : "\n, @BillMeterFK_2 = " + Utils.valNull(BillMeterFK_2.ToString(), true)) + (DateStarted_1 == null ? "" : "\n, @DateStarted_1 = " + Utils.valNull(Utils.ToDateString(DateStarted_1))) + (DateStarted_2 == null ? "" : "\n, @DateStarted_2 = " + Utils.valNull(Utils.ToDateString(DateStarted_2))) + (DateStopped_1 == null ? "" : "\n, @DateStopped_1 = " + Utils.valNull(Utils.ToDateString(DateStopped_1))) + (DateStopped_2 == null ? "" : "\n, @DateStopped_2 = " + Utils.valNull(Utils.ToDateString(DateStopped_2))) + (Notes_1 == null ? "" : "\n, @Notes_1 = " + Utils.valNull(Notes_1, false)); }
        #endif
        #endregion - Methods -
    }
}
