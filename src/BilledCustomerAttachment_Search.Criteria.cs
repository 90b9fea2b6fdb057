using System.ComponentModel.DataAnnotations;
using System.ComponentModel.Design.Serialization;
using System.Linq.Expressions;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BilledCustomerAttachment_Search
    {
        public BilledCustomerAttachment_Search()
        {
        }

        string sysDataSP = "spBilledCustomerAttachment";
        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }

        #if REPEAT // built in BilledCustomerAttachment_Search.cs
        [Display(Name="EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in BilledCustomerAttachment_Search.cs
        [Display(Name="BilledCustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? BilledCustomerFK_1 { get; set; }
        #endif

        #if REPEAT // built in BilledCustomerAttachment_Search.cs
        [Display(Name="Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }
        #endif

        #if REPEAT // built in BilledCustomerAttachment_Search.cs
        [Display(Name="FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? FileSize_1 { get; set; }
        #endif

        #if REPEAT // built in BilledCustomerAttachment_Search.cs
        [Display(Name="MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }
        #endif

        #if REPEAT // built in BilledCustomerAttachment_Search.cs
        [Display(Name="Notes")]
        [MaxLength(50)]
        public string Notes_1 { get; set; }
        #endif

        #if REPEAT // built in BilledCustomerAttachment_Search.cs
        [Display(Name="AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }
        #endif

        [Display(Name="EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name="BilledCustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BilledCustomerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BilledCustomerFK_2 { get; set; }

        #if REPEAT // built in BilledCustomerAttachment_Search.cs
        [Display(Name="Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }
        #endif

        [Display(Name="FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FileSize_2 { get; set; }

        #if REPEAT // built in BilledCustomerAttachment_Search.cs
        [Display(Name="MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }
        #endif

        #if REPEAT // built in BilledCustomerAttachment_Search.cs
        [Display(Name="Notes")]
        [MaxLength(50)]
        public string Notes_2 { get; set; }
        #endif

        [Display(Name="AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AttachmentType_2 { get; set; }

        public string Search()
        {
            return "exec " + SysDataSP + " 'SEARCH', " + Utils.GetSessionValue(Sessions.UserEntryID) // @ProcType
                + ", " + "" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" // @UserSessionID
                + (EntryID_1.HasValue ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) + "" : "") // @EntryID_1
                + (EntryID_2.HasValue ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) + "" : "") // @EntryID_2
                + (BilledCustomerFK_1.HasValue ? ", @BilledCustomerFK_1 = " + Utils.valNull(BilledCustomerFK_1.ToString(), true) + "" : "") // @BilledCustomerFK_1
                + (BilledCustomerFK_2.HasValue ? ", @BilledCustomerFK_2 = " + Utils.valNull(BilledCustomerFK_2.ToString(), true) + "" : "") // @BilledCustomerFK_2
                + (Filename_1 != null ? ", @Filename_1 = " + Utils.valNull(Filename_1, false) + "" : "") // @Filename_1
                + (FileSize_1.HasValue ? ", @FileSize_1 = " + Utils.valNull(FileSize_1.ToString(), true) + "" : "") // @FileSize_1
                + (FileSize_2.HasValue ? ", @FileSize_2 = " + Utils.valNull(FileSize_2.ToString(), true) + "" : "") // @FileSize_2
                + (MimeType_1 != null ? ", @MimeType_1 = " + Utils.valNull(MimeType_1, false) + "" : "") // @MimeType_1
                + (Notes_1 != null ? ", @Notes_1 = " + Utils.valNull(Notes_1, false) + "" : "") // @Notes_1
                + (AttachmentType_1.HasValue ? ", @AttachmentType_1 = " + Utils.valNull(AttachmentType_1.ToString(), true) + "" : "") // @AttachmentType_1
                + (AttachmentType_2.HasValue ? ", @AttachmentType_2 = " + Utils.valNull(AttachmentType_2.ToString(), true) + "" : "") // @AttachmentType_2
                + "";
        }

    }
}
