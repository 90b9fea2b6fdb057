/*
 * Holds the search filters for prepaid parking attachment types and turns them into the text of an
 * EXEC call to a stored procedure. Search reads the user and session IDs from the session and adds
 * a named parameter only for each filter that has a value.
 */
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    #region Search Flat View Class

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PrepaidParkingAttachmentType_Search
    {
        public PrepaidParkingAttachmentType_Search()
        {
        }

        /// <summary>
        /// Default procedure name, used until SysDataSP is assigned.
        /// </summary>
        private string __spSelectName = "tbPrepaidParkingAttachmentType_Select";

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "PrepaidParkingAttachmentTypeName")]
        [MaxLength(150)]
        public string PrepaidParkingAttachmentTypeName_1 { get; set; }

        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get; set; }

        /// <summary>
        /// Upper bound of the ID range, which is checked to be greater than or equal to EntryID_1.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "PrepaidParkingAttachmentTypeName")]
        [MaxLength(150)]
        public string PrepaidParkingAttachmentTypeName_2 { get; set; }

        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get; set; }

        /// <summary>
        /// The class Bind attribute excludes this from model binding, so only code can change which
        /// procedure runs.
        /// </summary>
        public string SysDataSP { set { __spSelectName = value; } private get { return __spSelectName; } }

        public string Search()
        {
            // Missing session values fall back to "0", and a null filter adds no parameter, so
            // EntryID_1 = 5 alone appends only ",@p3_a=" followed by the valNull result.
            return "EXEC " + SysDataSP + " @p0=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@p1=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "" + (EntryID_1.HasValue ? ",@p3_a=" + Utils.valNull(EntryID_1.ToString(), true) : "") + "" + (EntryID_2.HasValue ? ",@p3_b=" + Utils.valNull(EntryID_2.ToString(), true) : "") + "" + (PrepaidParkingAttachmentTypeName_1 == null ? "" : ",@p4_a=" + Utils.valNull(PrepaidParkingAttachmentTypeName_1, false)) + "" + (IsRequired_1.HasValue ? ",@p5=" + Utils.valNull(IsRequired_1.ToString(), true) : "");
        }
    }
    #endregion
}
