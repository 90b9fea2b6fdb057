using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class InvoiceRequestAttachment_Search
    {
        [Display(Name="EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name="InvoiceRequestFK")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? InvoiceRequestFK_1 { get; set; }

        [MaxLength(250)]
        [Display(Name="Filename")]
        public string Filename_1 { get; set; }

        [Display(Name="FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? FileSize_1 { get; set; }

        [MaxLength(150)]
        [Display(Name="MimeType")]
        public string MimeType_1 { get; set; }

        [MaxLength(50)]
        [Display(Name="Notes")]
        public string Notes_1 { get; set; }

        [Display(Name="AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }

        [GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name="EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [GenericCompare(CompareToPropertyName="InvoiceRequestFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name="InvoiceRequestFK")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? InvoiceRequestFK_2 { get; set; }

        [MaxLength(250)]
        [Display(Name="Filename")]
        public string Filename_2 { get; set; }

        [GenericCompare(CompareToPropertyName="FileSize_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name="FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? FileSize_2 { get; set; }

        [MaxLength(150)]
        [Display(Name="MimeType")]
        public string MimeType_2 { get; set; }

        [MaxLength(50)]
        [Display(Name="Notes")]
        public string Notes_2 { get; set; }

        [GenericCompare(CompareToPropertyName="AttachmentType_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name="AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? AttachmentType_2 { get; set; }

        public string SysDataSP { private get; set; } = "usp__tbInvoiceRequestAttachment";

        #if REPEAT // built in InvoiceRequestAttachment.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + // to cascade-authorise programmatically
                ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + // to cascade-authorise programmatically
                (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
                (InvoiceRequestFK_1 == null ? "" : ", @InvoiceRequestFK_1 = " + Utils.valNull(InvoiceRequestFK_1.ToString(), true)) +
                (InvoiceRequestFK_2 == null ? "" : ", @InvoiceRequestFK_2 = " + Utils.valNull(InvoiceRequestFK_2.ToString(), true)) +
                (Filename_1 == null ? "" : ", @Filename_1 = " + Utils.valNull(Filename_1)) +
                (FileSize_1 == null ? "" : ", @FileSize_1 = " + Utils.valNull(FileSize_1.ToString(), true)) +
                (FileSize_2 == null ? "" : ", @FileSize_2 = " + Utils.valNull(FileSize_2.ToString(), true)) +
                (MimeType_1 == null ? "" : ", @MimeType_1 = " + Utils.valNull(MimeType_1)) +
                (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1)) +
                (AttachmentType_1 == null ? "" : ", @AttachmentType_1 = " + Utils.valNull(AttachmentType_1.ToString(), true)) +
                (AttachmentType_2 == null ? "" : ", @AttachmentType_2 = " + Utils.valNull(AttachmentType_2.ToString(), true));
        }
        #endif



    }
}
