namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BilledPropertyAttachment_Search
    {
        /// <summary>
        /// Column name is EntryID
        /// Conceptual reference name is EntryID
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// Column name is BilledPropertyFK
        /// Conceptual reference name is BilledPropertyFK
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "BilledPropertyFK")]
        public int? BilledPropertyFK_1 { get; set; }

        /// <summary>
        /// Column name is Filename
        /// Conceptual reference name is Filename
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Filename")]
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        public string Filename_1 { get; set; }

        /// <summary>
        /// Column name is FileSize
        /// Conceptual reference name is FileSize
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "FileSize")]
        public int? FileSize_1 { get; set; }

        /// <summary>
        /// Column name is MimeType
        /// Conceptual reference name is MimeType
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "MimeType")]
        public string MimeType_1 { get; set; }

        /// <summary>
        /// Column name is Notes
        /// Conceptual reference name is Notes
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string Notes_1 { get; set; }

        /// <summary>
        /// Column name is AttachmentType
        /// Conceptual reference name is AttachmentType
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "AttachmentType")]
        public int? AttachmentType_1 { get; set; }

        /// <summary>
        /// Column name is EntryID
        /// Conceptual reference name is EntryID
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// Column name is BilledPropertyFK
        /// Conceptual reference name is BilledPropertyFK
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "BilledPropertyFK")]
        [GenericCompare(CompareToPropertyName = "BilledPropertyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BilledPropertyFK_2 { get; set; }

        /// <summary>
        /// Column name is Filename
        /// Conceptual reference name is Filename
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Filename")]
        public string Filename_2 { get; set; }

        /// <summary>
        /// Column name is FileSize
        /// Conceptual reference name is FileSize
        /// </summary>
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "FileSize")]
        public int? FileSize_2 { get; set; }

        /// <summary>
        /// Column name is MimeType
        /// Conceptual reference name is MimeType
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "MimeType")]
        public string MimeType_2 { get; set; }

        /// <summary>
        /// Column name is Notes
        /// Conceptual reference name is Notes
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string Notes_2 { get; set; }

        /// <summary>
        /// Column name is AttachmentType
        /// Conceptual reference name is AttachmentType
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "AttachmentType")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AttachmentType_2 { get; set; }

        private string sysDataSP = "[dbo].[spBilledPropertyAttachment]";
        public string SysDataSP
        {
            private get
            {
                return sysDataSP;
            }
            set
            {
                sysDataSP = value;
            }
        }

        #if REPEAT // built in BilledPropertyAttachment_Search.cs
        public string Search()
        {
            string s = "EXEC " + SysDataSP + " @userEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @sessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"));
            s += EntryID_1.HasValue ? ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true) + "" : "";
            s += EntryID_2.HasValue ? ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true) + "" : "";
            s += BilledPropertyFK_1.HasValue ? ", @BilledPropertyFK_1 = " + MyCode.Utils.valNull(BilledPropertyFK_1.ToString(), true) + "" : "";
            s += BilledPropertyFK_2.HasValue ? ", @BilledPropertyFK_2 = " + MyCode.Utils.valNull(BilledPropertyFK_2.ToString(), true) + "" : "";
            s += Filename_1 == null ? "" : ", @Filename_1 = " + MyCode.Utils.valNull(Filename_1, false) + "";
            s += FileSize_1.HasValue ? ", @FileSize_1 = " + MyCode.Utils.valNull(FileSize_1.ToString(), true) + "" : "";
            s += FileSize_2.HasValue ? ", @FileSize_2 = " + MyCode.Utils.valNull(FileSize_2.ToString(), true) + "" : "";
            s += MimeType_1 == null ? "" : ", @MimeType_1 = " + MyCode.Utils.valNull(MimeType_1, false) + "";
            s += Notes_1 == null ? "" : ", @Notes_1 = " + MyCode.Utils.valNull(Notes_1, false) + "";
            s += AttachmentType_1.HasValue ? ", @AttachmentType_1 = " + MyCode.Utils.valNull(AttachmentType_1.ToString(), true) + "" : "";
            s += AttachmentType_2.HasValue ? ", @AttachmentType_2 = " + MyCode.Utils.valNull(AttachmentType_2.ToString(), true) + "" : "";
            return s;
        }
        #endif
    }
}
