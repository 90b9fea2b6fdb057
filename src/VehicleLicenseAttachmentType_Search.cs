/*
 * Holds the search filters for vehicle license attachment types, checks them with data-annotation
 * attributes, and turns the filters that are set into a T-SQL Exec string through Search. Each
 * filter has a _1 and a _2 form, and the numeric EntryID pair is checked as an inclusive range.
 * Search also pulls the user entry ID and the session ID through the Utils helpers, passing "-1"
 * as the fallback argument.
 */
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// <code>
    /// Tbl: VehicleLicenseAttachmentType
    /// Remarks:
    /// </code>
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class VehicleLicenseAttachmentType_Search
    {
        /// <summary>
        /// The digits-only pattern is matched against the value's text, so a negative number fails
        /// validation while an empty value passes.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// Input longer than 150 characters fails validation.
        /// </summary>
        [Display(Name = "VehicleLicenseAttachmentTypeName")]
        [MaxLength(150)]
        public string VehicleLicenseAttachmentTypeName_1 { get; set; }

        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get; set; }

        /// <summary>
        /// End of the EntryID range: GenericCompare is set to compare it with EntryID_1 using
        /// GreaterThanOrEqual, so 3 to 7 passes and 7 to 3 reports the message shown.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "VehicleLicenseAttachmentTypeName")]
        [MaxLength(150)]
        public string VehicleLicenseAttachmentTypeName_2 { get; set; }

        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get; set; }

        /// <summary>
        /// Bind excludes this from model binding, so request data cannot set the procedure name,
        /// and the private getter means only this class reads it.
        /// </summary>
        public string SysDataSP { private get; set; } = "spSys_Data";
        /// <summary>
        /// Calls [spSys_Data] with QueryName=VehicleLicenseAttachmentTypeSearch
        /// </summary>
        public string Search()
        {
            // A null filter adds nothing, and a set one adds a fragment such as +'|EntryID_2='+
            // followed by the valNull result. For example, EntryID_2 = 9 appends "+'|EntryID_2='+"
            // plus valNull("9", true). The text filter is prefixed with '''', a T-SQL literal
            // holding one apostrophe.
            return "Exec " +SysDataSP+ " 'VehicleLicenseAttachmentTypeSearch'," +
                 ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "," +
                 ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) +
                        (EntryID_1 == null ? "" :
                            ("'EntryID_1='+" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))) +
                        (EntryID_2 == null ? "" :
                            ("+'|EntryID_2='+" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))) +
                        (VehicleLicenseAttachmentTypeName_1 == null ? "" :
                            ("+'|VehicleLicenseAttachmentTypeName_1=' + ''''+" + ErpWeb.Services.MyCode.Utils.valNull(VehicleLicenseAttachmentTypeName_1, false))) +
                        (IsRequired_1 == null ? "" :
                            ("+'|IsRequired_1='+" + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true)));

        }
    }
}
