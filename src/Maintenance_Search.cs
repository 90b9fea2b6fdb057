using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    /*range search - begin - only if there are range fields */
    public partial class Maintenance_Search
    {
        /// <summary>
        /// Range search form for maintenance jobs. Each field has a start (_1) and end (_2) value,
        /// and the attributes mirror Maintenance.
        /// </summary>
        #if REPEAT // built in Maintenance_Search.Fields.cs
        public Maintenance_Search() { }
        #endif

        /*search fields - begin */
        #if REPEAT // built in Models_Maintenance.cs
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        { get; set; }
        #endif
        /// <summary>
        /// Foreign-key start bounds accept digits only.
        /// </summary>
        [Display(Name = "Maintenance Schedule")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MaintenanceScheduleFK_1
        { get; set; }
        [Display(Name = "Job Payment Status")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JobPaymentStatusFK_1
        { get; set; }
        [Display(Name = "Job Rating")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JobRatingFK_1
        { get; set; }
        [Display(Name = "Job Status")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JobStatusFK_1
        { get; set; }
        /// <summary>
        /// Staff bounds follow the same digits-only rule as the entity's ServiceStaff.
        /// </summary>
        [Display(Name = "Service Staff")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ServiceStaff_1
        { get; set; }
        [Display(Name = "Maintenance Start Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? MaintenanceStartDate_1
        { get; set; }
        [Display(Name = "Maintenance End Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? MaintenanceEndDate_1
        { get; set; }
        /// <summary>
        /// Text start fields carry only the entity's length limits: 250 for the title, 800 for the
        /// message.
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "Job Title")]
        [DataType(DataType.MultilineText)]
        public string JobTitle_1
        { get; set; }
        [MaxLength(800)]
        [Display(Name = "Job Message")]
        [DataType(DataType.MultilineText)]
        public string JobMessage_1
        { get; set; }
        [MaxLength(250)]
        [Display(Name = "Small image of the completed maintenance job")]
        public string AttachmentImage_1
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
        /// The end id must be greater than or equal to EntryID_1. For example, 3..8 passes and 8..3
        /// fails.
        /// </summary>
        #if REPEAT // built in Models_Maintenance.cs
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "Id")]
        public int? EntryID_2
        { get; set; }
        #endif

        /// <summary>
        /// Same start/end rule for the schedule key range.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "MaintenanceScheduleFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Maintenance Schedule")]
        public int? MaintenanceScheduleFK_2
        { get; set; }

        [GenericCompare(CompareToPropertyName = "JobPaymentStatusFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Job Payment Status")]
        public int? JobPaymentStatusFK_2
        { get; set; }

        [GenericCompare(CompareToPropertyName = "JobRatingFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Job Rating")]
        public int? JobRatingFK_2
        { get; set; }

        /// <summary>
        /// Same start/end rule for the job status key range.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "JobStatusFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Job Status")]
        public int? JobStatusFK_2
        { get; set; }

        /// <summary>
        /// Same rule for staff, even though the entity field is optional.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "ServiceStaff_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Service Staff")]
        public int? ServiceStaff_2
        { get; set; }

        /// <summary>
        /// The end date must be on or after the start date, using the date wording of the message.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "MaintenanceStartDate_1", ErrorMessage = "End date must be greater than or equal to start date", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Maintenance Start Date")]
        public DateTime? MaintenanceStartDate_2
        { get; set; }

        /// <summary>
        /// Same date rule for the maintenance end date range.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "MaintenanceEndDate_1", ErrorMessage = "End date must be greater than or equal to start date", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Maintenance End Date")]
        public DateTime? MaintenanceEndDate_2
        { get; set; }

        /// <summary>
        /// Text end fields have no ordering rule, only the same length limits as their start
        /// fields.
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "Job Title")]
        [DataType(DataType.MultilineText)]
        public string JobTitle_2
        { get; set; }

        [MaxLength(800)]
        [Display(Name = "Job Message")]
        [DataType(DataType.MultilineText)]
        public string JobMessage_2
        { get; set; }

        /// <summary>
        /// Attachment bounds are limited only to 250 characters.
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "Small image of the completed maintenance job")]
        public string AttachmentImage_2
        { get; set; }

        /// <summary>
        /// Same numeric range rule for the creator id.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "CreatedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy_2
        { get; set; }

        /// <summary>
        /// Same date rule for created-on.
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

        /// <summary>
        /// Same date rule for updated-on.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "UpdatedOn_1", ErrorMessage = "End date must be greater than or equal to start date", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn_2
        { get; set; }
        /// <summary>
        /// SysRef bounds have no compare attribute; only the 150-character limit applies.
        /// </summary>
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef_2
        { get; set; }
        /*search fields - end*/


    }
}
