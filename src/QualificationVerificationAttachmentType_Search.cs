using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class QualificationVerificationAttachmentType_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "QualificationVerificationAttachmentTypeName")]
        public string QualificationVerificationAttachmentTypeName_1 { get; set; }

        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }


        [Display(Name = "QualificationVerificationAttachmentTypeName")]
        [MaxLength(150)]
        public string QualificationVerificationAttachmentTypeName_2 { get; set; }


        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get; set; }

        #if REPEAT // built in QualificationVerificationAttachmentType.cs
        string _SysDataSP = "";
        #endif
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }



        public string Search()
        {
            return @"exec "          + SysDataSP +
                     " @UserEntriesIDs  = "          + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                     " ,@SessionID      = "          + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
				 (EntryID_1 == null?"":" ,@EntryID_1 = "+ Utils.valNull(EntryID_1.ToString(),true)) +
 (EntryID_2 == null?"":" ,@EntryID_2 = "+ Utils.valNull(EntryID_2.ToString(),true)) +
 (QualificationVerificationAttachmentTypeName_1 == null?"":" ,@QualificationVerificationAttachmentTypeName_1 = "+ Utils.valNull(QualificationVerificationAttachmentTypeName_1) )  +
 (IsRequired_1 == null?"":" ,@IsRequired_1 = "+ Utils.valNull(IsRequired_1.ToString(),true)) 
;
        }

    }

}
