/*
 * MaintenanceSchedule_Search holds the values of a range search form for maintenance schedules.
 * Every MaintenanceSchedule column except IsDeleted and SysRowVersion appears as a nullable start
 * field (_1) and end field (_2). The _1 fields carry only display and format rules. Each numeric
 * or date _2 field has a GenericCompare attribute that ties it to its _1 partner with
 * GreaterThanOrEqual, so an end below its start is reported with the attribute's message. The
 * Notes and SysRef pairs carry only length limits.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
	/*range search - begin - only if there are range fields */
	public partial class MaintenanceSchedule_Search
	{
		public MaintenanceSchedule_Search() { }

		/*search fields - begin */
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
		{ get; set; }
		/// <summary>
		/// Start bounds are nullable ints, so an empty form field binds as null rather than failing
		/// to convert to an int.
		/// </summary>
		[Display(Name = "Goods Received Notes")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? GoodsReceivedNotesFK_1
		{ get; set; }
		[Display(Name = "Maintenance Type")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? MaintenanceTypeFK_1
		{ get; set; }
		[Display(Name = "Maintenance Frequency")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? MaintenanceFrequencyFK_1
		{ get; set; }
		/// <summary>
		/// Nullable like the entity's PreferredMaintenanceProvider. The digits-only pattern does
		/// not accept a sign, so negative input fails validation.
		/// </summary>
		[Display(Name = "Preferred Maintenance Provider")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PreferredMaintenanceProvider_1
		{ get; set; }
		/// <summary>
		/// Start dates use the entity's dd-MMM-yyyy format, which also applies in edit mode, so a
		/// bound value is shown the same way on search and edit forms.
		/// </summary>
		[Display(Name = "Maintenance Start Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? MaintenanceStartDate_1
		{ get; set; }
		[Display(Name = "Warranty Start Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? WarrantyStartDate_1
		{ get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Warranty End Date")]
        public DateTime? WarrantyEndDate_1
		{ get; set; }
		/// <summary>
		/// Keeps the entity's 250-character Notes limit and has no compare partner.
		/// </summary>
		[MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Notes")]
		public string Notes_1
		{ get; set; }
		[Display(Name = "Created By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy_1
		{ get; set; }
		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn_1
		{ get; set; }
		[Display(Name = "Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy_1
		{ get; set; }
		[DataType(DataType.Date)]
		[Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn_1
		{ get; set; }
		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef_1
		{ get; set; }
		/// <summary>
		/// Configured as GreaterThanOrEqual against EntryID_1. A start of 10 with an end of 4 is
		/// reported with the message shown, while 10 and 10 meet the rule.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "Id")]
		public int? EntryID_2
		{ get; set; }

		/// <summary>
		/// The key ranges that follow use the same operator and message, each against its own _1
		/// field.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "GoodsReceivedNotesFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Goods Received Notes")]
		public int? GoodsReceivedNotesFK_2
		{ get; set; }

		[GenericCompare(CompareToPropertyName = "MaintenanceTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Maintenance Type")]
		public int? MaintenanceTypeFK_2
		{ get; set; }

		[GenericCompare(CompareToPropertyName = "MaintenanceFrequencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Maintenance Frequency")]
		public int? MaintenanceFrequencyFK_2
		{ get; set; }

		[GenericCompare(CompareToPropertyName = "PreferredMaintenanceProvider_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Preferred Maintenance Provider")]
		public int? PreferredMaintenanceProvider_2
		{ get; set; }

		/// <summary>
		/// Date ends use the same operator against their start date, with a message worded for
		/// dates. An end one day before the start is reported.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "MaintenanceStartDate_1", ErrorMessage = "End date must be greater than or equal to start date", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Maintenance Start Date")]
		public DateTime? MaintenanceStartDate_2
		{ get; set; }

		[GenericCompare(CompareToPropertyName = "WarrantyStartDate_1", ErrorMessage = "End date must be greater than or equal to start date", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Warranty Start Date")]
		public DateTime? WarrantyStartDate_2
		{ get; set; }

		[GenericCompare(CompareToPropertyName = "WarrantyEndDate_1", ErrorMessage = "End date must be greater than or equal to start date", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Warranty End Date")]
		public DateTime? WarrantyEndDate_2
		{ get; set; }

		/// <summary>
		/// Has no GenericCompare, so Notes_2 can sort before Notes_1 without a validation error.
		/// </summary>
		[MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Notes")]
		public string Notes_2
		{ get; set; }

		/// <summary>
		/// Creator and updater id ranges follow the same numeric end-not-below-start rule as the
		/// key ranges.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "CreatedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy_2
		{ get; set; }

		/// <summary>
		/// Created and updated date ranges use the date-worded message, like the maintenance and
		/// warranty dates.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "CreatedOn_1", ErrorMessage = "End date must be greater than or equal to start date", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DataType(DataType.Date)]
		[Display(Name = "Created On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn_2
		{ get; set; }

		[GenericCompare(CompareToPropertyName = "UpdatedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy_2
		{ get; set; }

		[GenericCompare(CompareToPropertyName = "UpdatedOn_1", ErrorMessage = "End date must be greater than or equal to start date", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DataType(DataType.Date)]
		[Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn_2
		{ get; set; }

		/// <summary>
		/// Like Notes_2, this has only a length limit, here 150 characters.
		/// </summary>
		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef_2
		{ get; set; }
		/*search fields - end*/
    }
}
