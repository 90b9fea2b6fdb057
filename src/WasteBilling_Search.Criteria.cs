/*
 * Holds the waste billing search form as pairs of start and end fields and turns it into the text
 * of an exec call to a stored procedure. Model binding fills the fields and checks each end field
 * against its start. SysDataSP is excluded from binding, so the procedure name keeps its default
 * unless code sets it. Search writes every parameter by name, whether or not its field is set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using System.Web;

using src = ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WasteBilling_Search
    {
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Nullable<int> EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WasteChargeFK")]
        public Nullable<int> WasteChargeFK_1 { get; set; }

        /// <summary>
        /// There is no digits-only pattern here, so fractional amounts such as 12.75 are accepted.
        /// </summary>
        [DataType(DataType.Currency)]
        [Display(Name = "AmountDue")]
        public Nullable<decimal> AmountDue_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DueDate")]
        public Nullable<DateTime> DueDate_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "WebGUID")]
        public string WebGUID_1 { get; set; }

        [Display(Name = "IsFullyPaid")]
        public Nullable<bool> IsFullyPaid_1 { get; set; }

        /// <summary>
        /// Must be at least EntryID_1, so a start and end of the same value passes.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WasteChargeFK")]
        [GenericCompare(CompareToPropertyName = "WasteChargeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> WasteChargeFK_2 { get; set; }

        /// <summary>
        /// Compared with AmountDue_1, so 100 to 250 passes and 250 to 100 fails.
        /// </summary>
        [DataType(DataType.Currency)]
        [Display(Name = "AmountDue")]
        [GenericCompare(CompareToPropertyName = "AmountDue_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<decimal> AmountDue_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DueDate")]
        [GenericCompare(CompareToPropertyName = "DueDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<DateTime> DueDate_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "WebGUID")]
        public string WebGUID_2 { get; set; }

        [Display(Name = "IsFullyPaid")]
        public Nullable<bool> IsFullyPaid_2 { get; set; }

        /// <summary>
        /// Default procedure name, which goes unquoted straight after exec.
        /// </summary>
        private string _SysDataSP = "spWasteBillingSelect";

        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search()
        {
            // ToString on a null nullable gives an empty string, so an unset filter still appears
            // in the call and valNull receives "" for it. EntryID_1 set to 7 gives "7" instead.
            // Every argument is named, so their order here does not matter to the procedure. The
            // session values are inserted with no quotes added.
            return @"exec " + SysDataSP + @" @UserFK = " + src.Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionFK = " + src.Utils.GetSessionValue(Sessions.SessionID) + @", @EntryID_1 = " + src.Utils.valNull(EntryID_1.ToString()) + @", @EntryID_2 = " + src.Utils.valNull(EntryID_2.ToString()) + @", @WasteChargeFK_1 = " + src.Utils.valNull(WasteChargeFK_1.ToString()) + @", @WasteChargeFK_2 = " + src.Utils.valNull(WasteChargeFK_2.ToString()) + @", @AmountDue_1 = " + src.Utils.valNull(AmountDue_1.ToString()) + @", @AmountDue_2 = " + src.Utils.valNull(AmountDue_2.ToString()) + @", @DueDate_1 = " + src.Utils.valNull(src.Utils.ToDateString(DueDate_1)) + @", @DueDate_2 = " + src.Utils.valNull(src.Utils.ToDateString(DueDate_2)) + @", @WebGUID_1 = " + src.Utils.valNull(WebGUID_1, false) + @", @IsFullyPaid_1 = " + src.Utils.valNull(IsFullyPaid_1.ToString());
        }
    }
}
