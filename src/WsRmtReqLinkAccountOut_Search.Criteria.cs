/*
 * Holds search criteria for link-account output records as _1 and _2 pairs, one pair for each
 * searchable column, and turns them into a single request string. Search() starts with the
 * SysDataSP prefix and adds the current user and session ids, which are read from the session on
 * every call. It then appends one piece for each filter that is set. The class-level Bind
 * exclusion keeps posted form data from filling SysDataSP.
 */
using System.ComponentModel.DataAnnotations;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsRmtReqLinkAccountOut_Search
    {
        /// <summary>
        /// First value of the EntryID pair. Each _1 property matches the _2 property of the same
        /// name further down.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "WsRmtReqLinkAccountHdrFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsRmtReqLinkAccountHdrFK_1 { get; set; }
        [Display(Name = "RmtTransRef")]
        [MaxLength(400)]
        public string RmtTransRef_1 { get; set; }
        [Display(Name = "param1")]
        [MaxLength(500)]
        public string param1_1 { get; set; }
        [Display(Name = "param1_description")]
        [MaxLength(500)]
        public string param1_description_1 { get; set; }
        [Display(Name = "param2")]
        [MaxLength(500)]
        public string param2_1 { get; set; }
        [Display(Name = "param2_Description")]
        [MaxLength(500)]
        public string param2_Description_1 { get; set; }
        [Display(Name = "responseId")]
        [MaxLength(500)]
        public string responseId_1 { get; set; }
        [Display(Name = "responseCode")]
        [MaxLength(500)]
        public string responseCode_1 { get; set; }
        [Display(Name = "status")]
        [MaxLength(500)]
        public string status_1 { get; set; }
        [Display(Name = "responseDescription")]
        [MaxLength(250)]
        public string responseDescription_1 { get; set; }
        /// <summary>
        /// Second value of the EntryID pair. GenericCompare is given EntryID_1 and
        /// GreaterThanOrEqual, so an entry such as 7 then 3 is meant to fail with the message
        /// shown.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] // Compare with EntryID_1 (greter than or equal)
        public int? EntryID_2 { get; set; }
        /// <summary>
        /// Same pairing rule as EntryID_2, applied to the header FK range.
        /// </summary>
        [Display(Name = "WsRmtReqLinkAccountHdrFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsRmtReqLinkAccountHdrFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] // Compare with WsRmtReqLinkAccountHdrFK_1 (greter than or equal)
        public int? WsRmtReqLinkAccountHdrFK_2 { get; set; }
        [Display(Name = "RmtTransRef")]
        [MaxLength(400)]
        public string RmtTransRef_2 { get; set; }
        [Display(Name = "param1")]
        [MaxLength(500)]
        public string param1_2 { get; set; }
        [Display(Name = "param1_description")]
        [MaxLength(500)]
        public string param1_description_2 { get; set; }
        [Display(Name = "param2")]
        [MaxLength(500)]
        public string param2_2 { get; set; }
        [Display(Name = "param2_Description")]
        [MaxLength(500)]
        public string param2_Description_2 { get; set; }
        [Display(Name = "responseId")]
        [MaxLength(500)]
        public string responseId_2 { get; set; }
        [Display(Name = "responseCode")]
        [MaxLength(500)]
        public string responseCode_2 { get; set; }
        [Display(Name = "status")]
        [MaxLength(500)]
        public string status_2 { get; set; }
        [Display(Name = "responseDescription")]
        [MaxLength(250)]
        public string responseDescription_2 { get; set; }
        /// <summary>
        /// The getter is private, so other classes can replace the prefix but cannot read it back;
        /// Search() reads it. Because of the Bind exclusion, a posted field with this name is
        /// ignored.
        /// </summary>
        public string SysDataSP { private get; set; } = A.BERtEyEHGB.A(675);
        public string Search()
        {
            // Each filter is appended only when its property is not null, so an empty string is
            // still sent, while a property left unset adds nothing. Numbers go through ToString()
            // and then valNull with true, and text goes to valNull with false. For example,
            // EntryID_1 = 5 with EntryID_2 null appends one piece, ending in the result of
            // valNull("5", true).
            return A.BERtEyEHGB.A(676) 
                + SysDataSP
                + A.BERtEyEHGB.A(677)
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + A.BERtEyEHGB.A(678) 
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) 
                + A.BERtEyEHGB.A(679)
                + (EntryID_1 != null ? A.BERtEyEHGB.A(680) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2 != null ? A.BERtEyEHGB.A(681) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
                + (WsRmtReqLinkAccountHdrFK_1 != null ? A.BERtEyEHGB.A(500) + ErpWeb.Services.MyCode.Utils.valNull(WsRmtReqLinkAccountHdrFK_1.ToString(), true) : "")
                + (WsRmtReqLinkAccountHdrFK_2 != null ? A.BERtEyEHGB.A(501) + ErpWeb.Services.MyCode.Utils.valNull(WsRmtReqLinkAccountHdrFK_2.ToString(), true) : "")
                + (RmtTransRef_1 != null ? A.BERtEyEHGB.A(682) + ErpWeb.Services.MyCode.Utils.valNull(RmtTransRef_1, false) : "")
                + (param1_1 != null ? A.BERtEyEHGB.A(683) + ErpWeb.Services.MyCode.Utils.valNull(param1_1, false) : "")
                + (param1_description_1 != null ? A.BERtEyEHGB.A(684) + ErpWeb.Services.MyCode.Utils.valNull(param1_description_1, false) : "")
                + (param2_1 != null ? A.BERtEyEHGB.A(685) + ErpWeb.Services.MyCode.Utils.valNull(param2_1, false) : "")
                + (param2_Description_1 != null ? A.BERtEyEHGB.A(686) + ErpWeb.Services.MyCode.Utils.valNull(param2_Description_1, false) : "")
                + (responseId_1 != null ? A.BERtEyEHGB.A(502) + ErpWeb.Services.MyCode.Utils.valNull(responseId_1, false) : "")
                + (responseCode_1 != null ? A.BERtEyEHGB.A(503) + ErpWeb.Services.MyCode.Utils.valNull(responseCode_1, false) : "")
                + (status_1 != null ? A.BERtEyEHGB.A(504) + ErpWeb.Services.MyCode.Utils.valNull(status_1, false) : "")
                + (responseDescription_1 != null ? A.BERtEyEHGB.A(505) + ErpWeb.Services.MyCode.Utils.valNull(responseDescription_1, false) : "")
                ;
        }
    }
}
