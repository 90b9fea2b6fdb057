/*
 * Holds range criteria for recurring billing-service members and turns the ones that are set into
 * an EXEC statement string for a stored procedure, Service_Search by default. Validation
 * attributes check each value during MVC model binding: digits only for the integer fields, length
 * caps for notes, and GenericCompare on most end values against their start values. Search begins
 * the statement with a fixed entry table name, the user's entry ID and the session ID, then
 * appends one named parameter per set criterion. Decimals are written with the invariant culture,
 * so their separator does not depend on the server's culture settings.
 */
using System.Globalization;
using System;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using static ErpWeb.Services.Models.Common;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BillingServiceRecurringMembers_Search
    {

		/// <summary>
		/// Start values end in _1. A null start adds no parameter, so the statement carries only
		/// the criteria that were filled in.
		/// </summary>
		[Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

		[Display(Name = "BillingServiceRecurringFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillingServiceRecurringFK_1 { get; set; }

		[Display(Name = "BilledCustomerFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BilledCustomerFK_1 { get; set; }

		[Display(Name = "BillItemFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillItemFK_1 { get; set; }

		/// <summary>
		/// ItemAmount is shown and edited with two decimal places, so 12.5 appears as 12.50, and
		/// ItemRate below uses four, so 0.125 appears as 0.1250. The Currency data type is display
		/// metadata and does not change the text that Search sends.
		/// </summary>
		[Display(Name = "ItemAmount"), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), DataType(DataType.Currency)]
        public decimal? ItemAmount_1 { get; set; }

		[Display(Name = "ItemRate"), DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true), DataType(DataType.Currency)]
        public decimal? ItemRate_1 { get; set; }

		/// <summary>
		/// Dates are shown and edited as a two-digit day, three-letter month and four-digit year,
		/// because ApplyFormatInEditMode extends the format to edit fields.
		/// </summary>
		[Display(Name = "BillingStartDate"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        public DateTime? BillingStartDate_1 { get; set; }

		[Display(Name = "BillingEndDate"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        public DateTime? BillingEndDate_1 { get; set; }

		/// <summary>
		/// The frequency flags are nullable so a search can leave them unset. Null adds no
		/// parameter, while true or false is passed to Utils.valNull as the text True or False.
		/// </summary>
		[Display(Name = "IsDaily")]
        public bool? IsDaily_1 { get; set; }

		[Display(Name = "IsWeekly")]
        public bool? IsWeekly_1 { get; set; }

		[Display(Name = "IsMonthly")]
        public bool? IsMonthly_1 { get; set; }

		[Display(Name = "IsQuarterly")]
        public bool? IsQuarterly_1 { get; set; }

		[Display(Name = "IsAnnual")]
        public bool? IsAnnual_1 { get; set; }

		[Display(Name = "LastBilledDate"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        public DateTime? LastBilledDate_1 { get; set; }

		/// <summary>
		/// MaxLength(250) makes longer notes fail validation.
		/// </summary>
		[Display(Name = "Notes"), MaxLength(250)]
        public string Notes_1 { get; set; }

		[Display(Name = "Quantity"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Quantity_1 { get; set; }

		/// <summary>
		/// End values end in _2. GenericCompare is set to GreaterThanOrEqual against the matching
		/// _1 property and carries the error text for an end below its start, as with an EntryID
		/// range of 20 to 5. Naming the property through nameof keeps the compared name correct if
		/// the start property is renamed.
		/// </summary>
		[Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = nameof(EntryID_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

		[Display(Name = "BillingServiceRecurringFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = nameof(BillingServiceRecurringFK_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BillingServiceRecurringFK_2 { get; set; }

		[Display(Name = "BilledCustomerFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = nameof(BilledCustomerFK_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BilledCustomerFK_2 { get; set; }

		[Display(Name = "BillItemFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = nameof(BillItemFK_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BillItemFK_2 { get; set; }

		[Display(Name = "ItemAmount"), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), DataType(DataType.Currency), GenericCompare(CompareToPropertyName = nameof(ItemAmount_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? ItemAmount_2 { get; set; }

		[Display(Name = "ItemRate"), DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true), DataType(DataType.Currency), GenericCompare(CompareToPropertyName = nameof(ItemRate_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? ItemRate_2 { get; set; }

		[Display(Name = "BillingStartDate"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date), GenericCompare(CompareToPropertyName = nameof(BillingStartDate_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? BillingStartDate_2 { get; set; }

		[Display(Name = "BillingEndDate"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date), GenericCompare(CompareToPropertyName = nameof(BillingEndDate_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? BillingEndDate_2 { get; set; }

		[Display(Name = "IsDaily")]
        public bool? IsDaily_2 { get; set; }

		[Display(Name = "IsWeekly")]
        public bool? IsWeekly_2 { get; set; }

		[Display(Name = "IsMonthly")]
        public bool? IsMonthly_2 { get; set; }

		[Display(Name = "IsQuarterly")]
        public bool? IsQuarterly_2 { get; set; }

		[Display(Name = "IsAnnual")]
        public bool? IsAnnual_2 { get; set; }

		[Display(Name = "LastBilledDate"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date), GenericCompare(CompareToPropertyName = nameof(LastBilledDate_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? LastBilledDate_2 { get; set; }

		[Display(Name = "Notes"), MaxLength(250)]
        public string Notes_2 { get; set; }

		[Display(Name = "Quantity"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = nameof(Quantity_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? Quantity_2 { get; set; }


        /// <summary>
        /// Default procedure name used by Search. The Bind attribute on the class keeps model
        /// binding from replacing it, and the private getter limits reads to this class.
        /// </summary>
        private string sysDataSP = "Service_Search";
        public string SysDataSP
        {
            private get
            {
                return sysDataSP;
            }

            set
            {
                sysDataSP = value;
            }
        }

        public string Search()
        {
            // The procedure name is inserted without brackets, so a schema-qualified value such as
            // dbo.Name is read as a schema plus a name. ItemAmount and ItemRate use
            // InvariantCulture, so 1234.5 is always written as 1234.5. Under a culture with a
            // comma separator it would become 1234,5, and that comma would split the parameter
            // list.
            return "EXEC " + SysDataSP + " @EntryDataTableName=\"BillingServiceRecurringMembers_Entry\", @BillingServiceRecurringMembers_EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
				+ (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) 
				+ (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) 
				+ (BillingServiceRecurringFK_1 == null ? "" : ", @BillingServiceRecurringFK_1=" + Utils.valNull(BillingServiceRecurringFK_1.ToString(), true)) 
				+ (BillingServiceRecurringFK_2 == null ? "" : ", @BillingServiceRecurringFK_2=" + Utils.valNull(BillingServiceRecurringFK_2.ToString(), true)) 
				+ (BilledCustomerFK_1 == null ? "" : ", @BilledCustomerFK_1=" + Utils.valNull(BilledCustomerFK_1.ToString(), true)) 
				+ (BilledCustomerFK_2 == null ? "" : ", @BilledCustomerFK_2=" + Utils.valNull(BilledCustomerFK_2.ToString(), true)) 
				+ (BillItemFK_1 == null ? "" : ", @BillItemFK_1=" + Utils.valNull(BillItemFK_1.ToString(), true)) 
				+ (BillItemFK_2 == null ? "" : ", @BillItemFK_2=" + Utils.valNull(BillItemFK_2.ToString(), true)) 
				+ (ItemAmount_1 == null ? "" : ", @ItemAmount_1=" + Utils.valNull(ItemAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
				+ (ItemAmount_2 == null ? "" : ", @ItemAmount_2=" + Utils.valNull(ItemAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
				+ (ItemRate_1 == null ? "" : ", @ItemRate_1=" + Utils.valNull(ItemRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
				+ (ItemRate_2 == null ? "" : ", @ItemRate_2=" + Utils.valNull(ItemRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
				+ (BillingStartDate_1 == null ? "" : ", @BillingStartDate_1=" + Utils.valNull(Utils.ToDateString(BillingStartDate_1))) 
				+ (BillingStartDate_2 == null ? "" : ", @BillingStartDate_2=" + Utils.valNull(Utils.ToDateString(BillingStartDate_2))) 
				+ (BillingEndDate_1 == null ? "" : ", @BillingEndDate_1=" + Utils.valNull(Utils.ToDateString(BillingEndDate_1))) 
				+ (BillingEndDate_2 == null ? "" : ", @BillingEndDate_2=" + Utils.valNull(Utils.ToDateString(BillingEndDate_2))) 
				+ (IsDaily_1 == null ? "" : ", @IsDaily_1=" + Utils.valNull(IsDaily_1.ToString(), true)) 
				+ (IsWeekly_1 == null ? "" : ", @IsWeekly_1=" + Utils.valNull(IsWeekly_1.ToString(), true)) 
				+ (IsMonthly_1 == null ? "" : ", @IsMonthly_1=" + Utils.valNull(IsMonthly_1.ToString(), true)) 
				+ (IsQuarterly_1 == null ? "" : ", @IsQuarterly_1=" + Utils.valNull(IsQuarterly_1.ToString(), true)) 
				+ (IsAnnual_1 == null ? "" : ", @IsAnnual_1=" + Utils.valNull(IsAnnual_1.ToString(), true)) 
				+ (LastBilledDate_1 == null ? "" : ", @LastBilledDate_1=" + Utils.valNull(Utils.ToDateString(LastBilledDate_1))) 
				+ (LastBilledDate_2 == null ? "" : ", @LastBilledDate_2=" + Utils.valNull(Utils.ToDateString(LastBilledDate_2))) 
				+ (Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(Notes_1, false)) 
				+ (Quantity_1 == null ? "" : ", @Quantity_1=" + Utils.valNull(Quantity_1.ToString(), true)) 
				+ (Quantity_2 == null ? "" : ", @Quantity_2=" + Utils.valNull(Quantity_2.ToString(), true)) 
				;
        }
    }
}
