/*
 * Holds search filters for insurance company attachment types and turns them into the text of a
 * stored-procedure call. Model binding fills the filter properties from a request. The Bind
 * attribute keeps SysDataSP out of binding, so the procedure name comes from the field default or
 * from code. Data annotations check the input before Search builds an Exec statement that starts
 * with the user and session values and adds a clause for each filter that has a value.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class InsuranceCompanyAttachmentType_Search
    {

        private string _SysDataSP = "Data_InsuranceCompanyAttachmentType_X";
        public string SysDataSP
        {
            // The getter is private, so only Search reads the name, while callers can still
            // replace it through the public setter.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }


        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "DrivingLicenseAppnAttachmentTypeName")]
        [MaxLength(150)]
        public string DrivingLicenseAppnAttachmentTypeName_1 { get; set; }
        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get; set; }
        /// <summary>
        /// GenericCompare declares EntryID_2 as an end bound that must be greater than or equal to
        /// EntryID_1; for example, 3 then 5 meets it and 5 then 3 does not.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "DrivingLicenseAppnAttachmentTypeName")]
        [MaxLength(150)]
        public string DrivingLicenseAppnAttachmentTypeName_2 { get; set; }
        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get; set; }

        public string Search()
        {
            // A null filter adds nothing, so an empty model yields just the procedure name and the
            // two session parameters. The numeric and boolean values go to valNull with true, and
            // the name goes with false.
            string sql = @"Exec " + SysDataSP + @" @EntryID_User = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",@Sys_User_Session_FK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (!EntryID_1.HasValue ? "" : @",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
            + (!EntryID_2.HasValue ? "" : @",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
            + (DrivingLicenseAppnAttachmentTypeName_1 == null ? "" : "," + Utils.valNull(DrivingLicenseAppnAttachmentTypeName_1, false))
            + (IsRequired_1 == null ? "" : "," + Utils.valNull(IsRequired_1.ToString(), true));

            return sql;
        }
    }
}
