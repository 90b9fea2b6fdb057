/*
 * Holds search filters for telecom mast attachment types, bound from a form, and turns them into a
 * SQL command string. Search starts with an EXEC of the stored procedure named in SysDataSP and
 * passes the current user and session taken from session values. It then adds conditions only for
 * the filters that are set. The _1 and _2 properties of the same name act as the start and end of
 * a range.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding means request data cannot set the procedure name.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class TelecomMastAttachmentType_Search
    {
       public TelecomMastAttachmentType_Search() 
       {
           
       }
        /// <summary>
        /// The private getter leaves Search as the only reader, and the initializer supplies the
        /// procedure name.
        /// </summary>
        public string SysDataSP {private get; set;} = "cTelecomMastAttachmentTypesGetData";
        
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
        public int? EntryID_1 { get; set; } = null;
        
        [Display(Name = "TelecomMastAttachmentTypeName")]
        [MaxLength(150)]
        public string TelecomMastAttachmentTypeName_1 { get; set; } = null;
        
        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get; set; } = null;
        
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; } = null;
        
        [Display(Name = "TelecomMastAttachmentTypeName")]
        [MaxLength(150)]
        public string TelecomMastAttachmentTypeName_2 { get; set; } = null;
        
        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get; set; } = null;
        
        public string Search() {
            // Each null filter adds an empty string. For example, with only EntryID_1 = 5 set, the
            // result is the EXEC text followed by a single ">=" condition on EntryID.
            return " EXEC " + SysDataSP + " @UserEntryID= " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            ((EntryID_1 != null) ? " AND [EntryID]>=" + Utils.valNull(EntryID_1.ToString(), true) : "") + 
        	((EntryID_2 == null) ? "" : " AND [EntryID]<=" + Utils.valNull(EntryID_2.ToString(), true)) +
        	((TelecomMastAttachmentTypeName_1 == null) ? "" : " AND [TelecomMastAttachmentTypeName] LIKE " + Utils.valNull(TelecomMastAttachmentTypeName_1)) +
        	((IsRequired_1 == null) ? "" : " AND [IsRequired]=" + Utils.valNull(IsRequired_1.ToString(), true));
        }
        
    }
}
