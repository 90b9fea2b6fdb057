/*
 * Holds search criteria for goods-received-note attachment types, filled by MVC model binding, and
 * turns them into a SQL SELECT over a function whose name the caller supplies. Search passes the
 * session user and session id first, then EntryID_1, EntryID_2, the first name value and
 * IsRequired_1, in that order.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class GoodsReceivedNotesAttachmentType_Search
    {
        public GoodsReceivedNotesAttachmentType_Search(){
        }

        string _SysDataSP = @"";

        [Display(Name = @"EntryID"), RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = @"GoodsReceivedNotesAttachmentTypeName"), MaxLength(150)]
        public string GoodsReceivedNotesAttachmentTypeName_1 { get; set; }

        [Display(Name = @"IsRequired")]
        public bool? IsRequired_1 { get; set; }

        /// <summary>
        /// Validation fails when EntryID_2 is below EntryID_1, so a range such as 5 to 3 is
        /// rejected before Search runs.
        /// </summary>
        [Display(Name = @"EntryID"), GenericCompare(CompareToPropertyName = @"EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual), RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name = @"GoodsReceivedNotesAttachmentTypeName"), MaxLength(150)]
        public string GoodsReceivedNotesAttachmentTypeName_2 { get; set; }

        [Display(Name = @"IsRequired")]
        public bool? IsRequired_2 { get; set; }

        /// <summary>
        /// The getter is private, so only Search reads this value, and the caller must set it
        /// before calling Search.
        /// </summary>
        public string SysDataSP {private get { return _SysDataSP; } set { _SysDataSP = value; } }
            
        public string Search(){
        	// The argument order here must match the parameter order of the function named by
        	// SysDataSP.
        	return @"SELECT * FROM " + SysDataSP + "(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + "" 
            + "," + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1?.ToString(), true)
            + "," + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2?.ToString(), true)
            + "," + ErpWeb.Services.MyCode.Utils.valNull(GoodsReceivedNotesAttachmentTypeName_1, false)
            + "," + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1?.ToString(), true) + ")"
            ;
        }
    }
}
