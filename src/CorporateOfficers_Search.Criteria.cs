/*
 * Holds corporate-officer search criteria as nullable start and end filters and builds an EXEC
 * statement string for the stored procedure named in SysDataSP. MVC model binding fills the
 * filters from a request, skipping SysDataSP. Data-annotation attributes then check digits-only
 * IDs, end-versus-start ranges and note lengths. Search writes the user entry ID and session ID
 * first, then appends a named parameter only for the filters that hold a value.
 */
using System;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CorporateOfficers_Search
    {
        #region  Properties

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

		[Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "CorporateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CorporateFK_1 { get; set; }

		[Display(Name = "CorporateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CorporateFK_2 { get; set; }

        [Display(Name = "Officer")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Officer_1 { get; set; }

		[Display(Name = "Officer")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Officer_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? Officer_2 { get; set; }

        [Display(Name = "OfficerDesignationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? OfficerDesignationFK_1 { get; set; }

		[Display(Name = "OfficerDesignationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "OfficerDesignationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? OfficerDesignationFK_2 { get; set; }

        /// <summary>
        /// dd-MMM-yyyy governs display and edit boxes only; Search formats the date through
        /// ToDateString.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateAppointed")]
        public DateTime? DateAppointed_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateAppointed")]
        [GenericCompare(CompareToPropertyName = "DateAppointed_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateAppointed_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateTerminated")]
        public DateTime? DateTerminated_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateTerminated")]
        [GenericCompare(CompareToPropertyName = "DateTerminated_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateTerminated_2 { get; set; }

        /// <summary>
        /// Notes here are limited to 150 characters on both ends.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        /// <summary>
        /// Defaults to usp_Select_CorporateOfficers. The class Bind attribute keeps request data
        /// from changing which procedure the statement names, though code can still assign it, and
        /// only Search reads it through the private getter.
        /// </summary>
        private string _SysDataSP = "usp_Select_CorporateOfficers";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        #endregion

        #region Functions

        public string Search() 
        {
            // With only DateAppointed_1 set and the default procedure, the text is "EXEC
            // usp_Select_CorporateOfficers @ULogEntryID = " plus the user entry ID, then ",@SEID =
            // " plus the session ID passed through SingleQuotesExceptNull. After that comes
            // ",@DateAppointed = " plus the ToDateString result passed through valNull. Integer
            // filters call valNull with true, dates with one argument and Notes_1 with false.
            // Nothing is executed here; the statement is only returned.
            return "EXEC " + SysDataSP +
                   " @ULogEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                   ",@SEID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
					(EntryID_1.HasValue ? (",@EntryID = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) : "") +
				          (!EntryID_2.HasValue ? "" : (",@EntryIDTo = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)))+
					(!CorporateFK_1.HasValue ? "" : (",@CorporateFK = " + ErpWeb.Services.MyCode.Utils.valNull(CorporateFK_1.ToString(), true)))+
					(!CorporateFK_2.HasValue ? "" : (",@CorporateFKTo = " + ErpWeb.Services.MyCode.Utils.valNull(CorporateFK_2.ToString(), true))) +
					(!Officer_1.HasValue ? "" : (",@Officer = " + ErpWeb.Services.MyCode.Utils.valNull(Officer_1.ToString(), true))) +
					(!Officer_2.HasValue ? "" : (",@OfficerTo = " + ErpWeb.Services.MyCode.Utils.valNull(Officer_2.ToString(), true)))+
					(!OfficerDesignationFK_1.HasValue ? "" : (",@OfficerDesignationFK = " + ErpWeb.Services.MyCode.Utils.valNull(OfficerDesignationFK_1.ToString(), true)))+
					(!OfficerDesignationFK_2.HasValue ? "" : (",@OfficerDesignationFKTo = " + ErpWeb.Services.MyCode.Utils.valNull(OfficerDesignationFK_2.ToString(), true))) +
					(!DateAppointed_1.HasValue ? "" : (",@DateAppointed = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateAppointed_1)))) +
					(!DateAppointed_2.HasValue ? "" : (",@DateAppointedTo = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateAppointed_2))))+
					(!DateTerminated_1.HasValue ? "" : (",@DateTerminated = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateTerminated_1)))) +
					(!DateTerminated_2.HasValue ? "" : (",@DateTerminatedTo = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateTerminated_2))))+
					(Notes_1 == null ? "" : (",@Notes = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)));
               
        }

        #endregion
    }
}
