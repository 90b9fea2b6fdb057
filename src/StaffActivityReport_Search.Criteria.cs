/*
 * Holds range criteria for searching staff activity reports, filled by MVC model binding from a
 * search form. Bind(Exclude) stops the binder from setting SysDataSP, so only code chooses the
 * procedure. Each criterion comes as a start (_1) and end (_2) pair, with GenericCompare checking
 * end ≥ start. Search turns the non-null criteria into an EXECUTE command string for the caller to
 * run.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Bind(Exclude = "SysDataSP")]
    public partial class StaffActivityReport_Search
    {

        /// <summary>
        /// All criteria start as null, so a fresh object's Search emits only the procedure name
        /// with user and session ids.
        /// </summary>
        public StaffActivityReport_Search()
        {
        }

        /// <summary>
        /// Fields ending in _1 are range starts; every criterion is nullable so that a blank form
        /// field means "no filter".
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "EmployeeFk")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployeeFk_1 { get; set; }

        [Display(Name = "FrequencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FrequencyFK_1 { get; set; }

        [Display(Name = "AddressLocationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressLocationFK_1 { get; set; }

        /// <summary>
        /// Date criteria use dd-MMM-yyyy in display and edit; Search converts them with
        /// Utils.ToDateString before valNull.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "StartDate")]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public DateTime? StartDate_1 { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "EndDate")]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public DateTime? EndDate_1 { get; set; }

        /// <summary>
        /// Text filter up to 2000 characters, with no numeric check.
        /// </summary>
        [Display(Name = "Activity")]
        [MaxLength(2000)]
        public string Activity_1 { get; set; }

        [Display(Name = "ReviewedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReviewedBy_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ReviewedOn")]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public DateTime? ReviewedOn_1 { get; set; }

        [Display(Name = "DeploymentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DeploymentFK_1 { get; set; }

        /// <summary>
        /// End of the EntryID range. GenericCompare rejects EntryID_1 10 with EntryID_2 5, and the
        /// message tells the user why.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "EmployeeFk")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EmployeeFk_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EmployeeFk_2 { get; set; }

        [Display(Name = "FrequencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FrequencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? FrequencyFK_2 { get; set; }

        [Display(Name = "AddressLocationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AddressLocationFK_2 { get; set; }

        /// <summary>
        /// Date ranges follow the same rule: an end earlier than its start fails validation before
        /// Search runs.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "StartDate")]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [GenericCompare(CompareToPropertyName = "StartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? StartDate_2 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "EndDate")]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [GenericCompare(CompareToPropertyName = "EndDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? EndDate_2 { get; set; }

        [Display(Name = "Activity")]
        [MaxLength(2000)]
        public string Activity_2 { get; set; }

        [Display(Name = "ReviewedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ReviewedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ReviewedBy_2 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ReviewedOn")]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [GenericCompare(CompareToPropertyName = "ReviewedOn_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ReviewedOn_2 { get; set; }

        [Display(Name = "DeploymentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DeploymentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? DeploymentFK_2 { get; set; }


        /// <summary>
        /// Defaults to "staff_activity_report_get". The getter is private so only Search reads it,
        /// and the class-level Bind exclusion keeps form posts from setting it.
        /// </summary>
        public String SysDataSP { private get; set; } = "staff_activity_report_get";

        //Normal Search
        public string Search()
        {
            // Comma-separated with no spaces. Session values are read as strings and concatenated
            // directly, and the batch has no DECLARE prefix. Each non-null criterion is appended
            // in a fixed order: integers go through valNull(text, true), and dates go through
            // ToDateString and then valNull. For example, EmployeeFk_1 = 7 alone adds
            // ",@EmployeeFk_1=" plus valNull("7", true).
            string strCommand = "EXECUTE " + SysDataSP
                + " @UserEntryID=" + Utils.GetSessionValue<string>(Sessions.UserEntryID)
                + ",@SessionID=" + Utils.GetSessionValue<string>(Sessions.SessionID)
                				+ (EntryID_1==null?"":",@EntryID_1="+Utils.valNull(EntryID_1.ToString(), true))
				+ (EntryID_2==null?"":",@EntryID_2="+Utils.valNull(EntryID_2.ToString(), true))
				+ (EmployeeFk_1==null?"":",@EmployeeFk_1="+Utils.valNull(EmployeeFk_1.ToString(), true))
				+ (EmployeeFk_2==null?"":",@EmployeeFk_2="+Utils.valNull(EmployeeFk_2.ToString(), true))
				+ (FrequencyFK_1==null?"":",@FrequencyFK_1="+Utils.valNull(FrequencyFK_1.ToString(), true))
				+ (FrequencyFK_2==null?"":",@FrequencyFK_2="+Utils.valNull(FrequencyFK_2.ToString(), true))
				+ (AddressLocationFK_1==null?"":",@AddressLocationFK_1="+Utils.valNull(AddressLocationFK_1.ToString(), true))
				+ (AddressLocationFK_2==null?"":",@AddressLocationFK_2="+Utils.valNull(AddressLocationFK_2.ToString(), true))
				+ (StartDate_1==null?"":",@StartDate_1="+Utils.valNull(Utils.ToDateString(StartDate_1)))
+ (StartDate_2==null?"":",@StartDate_2="+Utils.valNull(Utils.ToDateString(StartDate_2)))
				+ (EndDate_1==null?"":",@EndDate_1="+Utils.valNull(Utils.ToDateString(EndDate_1)))
+ (EndDate_2==null?"":",@EndDate_2="+Utils.valNull(Utils.ToDateString(EndDate_2)))
				+ (ReviewedBy_1==null?"":",@ReviewedBy_1="+Utils.valNull(ReviewedBy_1.ToString(), true))
				+ (ReviewedBy_2==null?"":",@ReviewedBy_2="+Utils.valNull(ReviewedBy_2.ToString(), true))
				+ (ReviewedOn_1==null?"":",@ReviewedOn_1="+Utils.valNull(Utils.ToDateString(ReviewedOn_1)))
+ (ReviewedOn_2==null?"":",@ReviewedOn_2="+Utils.valNull(Utils.ToDateString(ReviewedOn_2)))
				+ (DeploymentFK_1==null?"":",@DeploymentFK_1="+Utils.valNull(DeploymentFK_1.ToString(), true))
				+ (DeploymentFK_2==null?"":",@DeploymentFK_2="+Utils.valNull(DeploymentFK_2.ToString(), true))
                ;
            // Only the command text is returned; nothing is executed here.
            return strCommand;
        }

    }

}
