/*
 * Holds the search criteria for registrar entries of stock shares and turns them into one command
 * string. Numeric and date fields come in pairs, where the _1 property is the lower bound and the
 * _2 property is the upper bound. Validation attributes check the format of each value and check
 * that each upper bound is not below its lower bound. Search() reads the bound values. It joins a
 * fixed header (SysDataSP, the session user id and the session id) with one fragment for each
 * criterion that has a value.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class StockSharesRegistrar_Search
    {
        /// <summary>
        /// Model binding skips this property because of the Bind exclusion on the class, so a
        /// posted form cannot set it. Its getter is private, so only Search() reads it.
        /// </summary>
        public string SysDataSP { private get; set; } = A.OTWB.B(610716);
        /// <summary>
        /// The pattern accepts digits only, so a negative value such as -3 fails validation.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display( Name = "EntryID")]
        public Nullable<int> EntryID_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display( Name = "StockSharesFK")]
        public Nullable<int> StockSharesFK_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display( Name = "RegistrarFK")]
        public Nullable<int> RegistrarFK_1 { get; set; }
        /// <summary>
        /// Dates are shown and edited as day, abbreviated month name and four-digit year, because
        /// the format also applies in edit mode.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}"), DataType(DataType.Date)]
        [Display( Name = "DateAppointed")]
        public Nullable<DateTime> DateAppointed_1 { get; set; }
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}"), Display( Name = "DateTerminated"), DataType(DataType.Date)]
        public Nullable<DateTime> DateTerminated_1 { get; set; }
        /// <summary>
        /// Text criteria are limited to 150 characters.
        /// </summary>
        [MaxLength(150), Display( Name = "Notes")]
        public String Notes_1 { get; set; }
        /// <summary>
        /// Every _2 bound is compared with its _1 partner. For example, EntryID_1 = 5 with
        /// EntryID_2 = 3 fails and shows the end-before-start message.
        /// </summary>
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display( Name = "EntryID")]
        public Nullable<int> EntryID_2 { get; set; }
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "StockSharesFK_1"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display( Name = "StockSharesFK")]
        public Nullable<int> StockSharesFK_2 { get; set; }
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "RegistrarFK_1"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display( Name = "RegistrarFK")]
        public Nullable<int> RegistrarFK_2 { get; set; }
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateAppointed_1"), Display( Name = "DateAppointed"), DataType(DataType.Date), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public Nullable<DateTime> DateAppointed_2 { get; set; }
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateTerminated_1"), Display( Name = "DateTerminated"), DataType(DataType.Date), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public Nullable<DateTime> DateTerminated_2 { get; set; }
        [MaxLength(150), Display( Name = "Notes")]
        public String Notes_2 { get; set; }


        /// <summary>
        /// The caller gets the whole criteria set as one string. The class itself does not run any
        /// query.
        /// </summary>
        public String Search()
        {
            // The header parts are always present. GetSessionValue is given the same second
            // argument for both session values. Each later term adds a fragment only when its
            // criterion has a value, and adds an empty string otherwise. For example, if only
            // EntryID_1 = 5 is set, the result is the header, then the A.OTWB.B(16669) fragment,
            // then Utils.valNull("5", true). Numbers go through valNull with true, dates through
            // ToDateString and then valNull, and Notes_1 through valNull with false. Terms are
            // appended in a fixed order.
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
                                   + (EntryID_1.HasValue ? A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true) : "")
                                   + (EntryID_2.HasValue ? A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true) : "")
                                   + (StockSharesFK_1.HasValue ? A.OTWB.B(606959) + Utils.valNull(StockSharesFK_1.ToString(), true) : "")
                                   + (StockSharesFK_2.HasValue ? A.OTWB.B(607002) + Utils.valNull(StockSharesFK_2.ToString(), true) : "")
                                   + (RegistrarFK_1.HasValue ? A.OTWB.B(610769) + Utils.valNull(RegistrarFK_1.ToString(), true) : "")
                                   + (RegistrarFK_2.HasValue ? A.OTWB.B(610808) + Utils.valNull(RegistrarFK_2.ToString(), true) : "")
                                   + (DateAppointed_1.HasValue ? A.OTWB.B(349198) + Utils.valNull(Utils.ToDateString(DateAppointed_1)) : "")
                                   + (DateAppointed_2.HasValue ? A.OTWB.B(349241) + Utils.valNull(Utils.ToDateString(DateAppointed_2)) : "")
                                   + (DateTerminated_1.HasValue ? A.OTWB.B(349284) + Utils.valNull(Utils.ToDateString(DateTerminated_1)) : "")
                                   + (DateTerminated_2.HasValue ? A.OTWB.B(349329) + Utils.valNull(Utils.ToDateString(DateTerminated_2)) : "")
                                   + (null != Notes_1 ? A.OTWB.B(17503) + Utils.valNull(Notes_1, false) : "");
        }
    }
}
