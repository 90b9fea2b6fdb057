using ErpWeb.Services.MyCode;
using System;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class NewsAttachment_Search
    {
        #region Search Parameters

        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "NewsFK")]
        public int? NewsFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "Filename")]
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        public string Filename_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "FileSize")]
        public int? FileSize_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "MimeType")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string MimeType_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string Notes_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "AttachmentType")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }

        #endregion Search Parameters
        #region Search Range Parameters

        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "NewsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "NewsFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NewsFK_2 { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Filename")]
        public string Filename_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "FileSize")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "MimeType")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string MimeType_2 { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "AttachmentType")]
        public int? AttachmentType_2 { get; set; }

     
        #endregion Search Range Parameters

        #if REPEAT // built in NewsAttachment.cs
        private string _SysDataSP = "{{SP_SysData}}";
        #endif

        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in NewsAttachment.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1 == null ? "" : ", AND EntryID >= " + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ", AND EntryID <= " + Utils.valNull(EntryID_2.ToString(), true)) +
                (NewsFK_1 == null ? "" : ", AND NewsFK >= " + Utils.valNull(NewsFK_1.ToString(), true)) +
                (NewsFK_2 == null ? "" : ", AND NewsFK <= " + Utils.valNull(NewsFK_2.ToString(), true)) +
                (Filename_1 == null ? "" : ", AND Filename = " + Utils.valNull(Filename_1, false)) +
                (FileSize_1 == null ? "" : ", AND FileSize >= " + Utils.valNull(FileSize_1.ToString(), true)) +
                (FileSize_2 == null ? "" : ", AND FileSize <= " + Utils.valNull(FileSize_2.ToString(), true)) +
                (MimeType_1 == null ? "" : ", AND MimeType = " + Utils.valNull(MimeType_1, false)) +
                (Notes_1 == null ? "" : ", AND Notes = " + Utils.valNull(Notes_1, false)) +
                (AttachmentType_1 == null ? "" : ", AND AttachmentType >= " + Utils.valNull(AttachmentType_1.ToString(), true)) +
                (AttachmentType_2 == null ? "" : ", AND AttachmentType <= " + Utils.valNull(AttachmentType_2.ToString(), true));
        }
        #endif
    }
}
