/*
 * Holds the criteria of a billed-property search form and turns the ones that are filled in into
 * one T-SQL EXEC statement string. Each searchable column has a start property ending in _1 and an
 * end property ending in _2. Data-annotation attributes validate them during MVC model binding,
 * and GenericCompare checks each end property against its start property. Search then puts the
 * procedure name, two session values and one named parameter per set criterion into the string,
 * which it returns without running.
 */
using System;
using System.Data.SqlTypes;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BilledProperty_Search
    {
        /// <summary>
        /// Name of the procedure that Search places after EXEC. The getter is private, so only this
        /// class reads it. The Bind attribute on the class keeps model binding from filling it from
        /// request data, so only code can change it, through the public setter, before calling
        /// Search.
        /// </summary>
        public string SysDataSP { private get; set; } = "BilledProperty_Search";

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> EntryID_1 { get; set; }

        [Display(Name = "AddressLocationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> AddressLocationFK_1
        {
            get;
            set;
        }

        [Display(Name = "BilledPropertyClassFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> BilledPropertyClassFK_1 { get; set; }

        [Display(Name = "BillGroupFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> BillGroupFK_1
        {
            get;
            set;
        }

        /// <summary>
        /// The date criteria are shown and edited as a two-digit day, a three-letter month and a
        /// four-digit year. ApplyFormatInEditMode applies this format to edit fields as well as to
        /// display.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public Nullable<DateTime> DateStarted_1 { get; set; }

        [Display(Name = "DateStopped")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public Nullable<DateTime> DateStopped_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_1 { get; set; }

        [Display(Name = "PropertyRef")]
        [MaxLength(50)]
        public string PropertyRef_1 { get; set; }

        /// <summary>
        /// End of the EntryID range. GenericCompare is set to GreaterThanOrEqual against EntryID_1
        /// and carries the error text for an end below its start, as with a range of 10 to 4, while
        /// 10 to 10 meets the rule. The other _2 properties pair with their own _1 properties the
        /// same way.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<Int32> EntryID_2 { get; set; }

        [Display(Name = "AddressLocationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressLocationFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<Int32> AddressLocationFK_2
        {
            get;
            set;
        }

        [Display(Name = "BilledPropertyClassFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BilledPropertyClassFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<Int32> BilledPropertyClassFK_2 { get; set; }

        [Display(Name = "BillGroupFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillGroupFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<Int32> BillGroupFK_2
        {
            get;
            set;
        }

        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<DateTime> DateStarted_2 { get; set; }

        [Display(Name = "DateStopped")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<DateTime> DateStopped_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_2 { get; set; }

        [Display(Name = "PropertyRef")]
        [MaxLength(50)]
        public string PropertyRef_2 { get; set; }

        public string Search()
        {
            string result = "";
            // Square brackets make SQL Server read the whole value as one delimited identifier, so
            // the default runs a procedure named BilledProperty_Search.
            result += " EXEC [" + SysDataSP + "]";
            result += " @EntryID_session=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL");
            result += ", @OwnerPropertyLinkFK=" + Utils.GetSessionValue(Sessions.SessionID, "NULL");
            result += EntryID_1.HasValue ? " , @EntryID_1=" + Utils.valNull((EntryID_1).ToString(), true) : "";
            result += EntryID_2.HasValue ? " , @EntryID_2=" + Utils.valNull((EntryID_2).ToString(), true) : "";
            result += AddressLocationFK_1.HasValue ? " , @AddressLocationFK_1=" + Utils.valNull((AddressLocationFK_1).ToString(), true) : "";
            result += AddressLocationFK_2.HasValue ? " , @AddressLocationFK_2=" + Utils.valNull((AddressLocationFK_2).ToString(), true) : "";
            result += BilledPropertyClassFK_1.HasValue ? " , @BilledPropertyClassFK_1=" + Utils.valNull((BilledPropertyClassFK_1).ToString(), true) : "";
            result += BilledPropertyClassFK_2.HasValue ? " , @BilledPropertyClassFK_2=" + Utils.valNull((BilledPropertyClassFK_2).ToString(), true) : "";
            result += BillGroupFK_1.HasValue ? " , @BillGroupFK_1=" + Utils.valNull((BillGroupFK_1).ToString(), true) : "";
            result += BillGroupFK_2.HasValue ? " , @BillGroupFK_2=" + Utils.valNull((BillGroupFK_2).ToString(), true) : "";
            // Dates pass through Utils.ToDateString and then the one-argument form of
            // Utils.valNull, unlike the integer lines, which pass true.
            result += (DateStarted_1.HasValue) ? ", @DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1)) : "";
            result += (DateStarted_2.HasValue) ? ", @DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2)) : "";
            result += (DateStopped_1.HasValue) ? ", @DateStopped_1=" + Utils.valNull(Utils.ToDateString(DateStopped_1)) : "";
            result += (DateStopped_2.HasValue) ? ", @DateStopped_2=" + Utils.valNull(Utils.ToDateString(DateStopped_2)) : "";
            // Text criteria are tested against null, not emptiness, so an empty string still adds
            // a parameter to the statement.
            result += (Notes_1 != null) ? " , @Notes_1=" + Utils.valNull(Notes_1, false) : "";
            result += (PropertyRef_1 != null) ? " , @PropertyRef_1=" + Utils.valNull(PropertyRef_1, false) : "";
            return result;
        }
    }
}
