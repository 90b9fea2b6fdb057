namespace ErpWeb.Services.Models
{
    public partial class DonationRequestAttachment_Search
    {

        private int? entryID1;
        private int? donationRequestFK1;
        private string filename1;
        private int? fileSize1;
        private string mimeType1;
        private string notes1;
        private int? attachmentType1;
        private int? entryID2;
        private int? donationRequestFK2;
        private string filename2;
        private int? fileSize2;
        private string mimeType2;
        private string notes2;
        private int? attachmentType2;

        //Begin Fields Descriptions
        //10|EntryID|Id

        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get { return this.entryID1; } set { this.entryID1 = value; } }

        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get { return this.entryID2; } set { this.entryID2 = value; } }

        //11|DonationRequestFK|Donation Request

        #if REPEAT // built in DonationRequestAttachment.cs
        public string SysDataSP { private get; set; } = A.OTWB.B(1274715);
        #endif

        [System.ComponentModel.DataAnnotations.Display(Name = "DonationRequestFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DonationRequestFK_1 { get { return this.donationRequestFK1; } set { this.donationRequestFK1 = value; } }

        [System.ComponentModel.DataAnnotations.Display(Name = "DonationRequestFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DonationRequestFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? DonationRequestFK_2 { get { return this.donationRequestFK2; } set { this.donationRequestFK2 = value; } }

        //12|Filename|Filename

        [System.ComponentModel.DataAnnotations.Display(Name = "Filename")]
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        public string Filename_1 { get { return this.filename1; } set { this.filename1 = value; } }

        [System.ComponentModel.DataAnnotations.Display(Name = "Filename")]
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        public string Filename_2 { get { return this.filename2; } set { this.filename2 = value; } }

        //13|FileSize|File Size

        [System.ComponentModel.DataAnnotations.Display(Name = "FileSize")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get { return this.fileSize1; } set { this.fileSize1 = value; } }

        [System.ComponentModel.DataAnnotations.Display(Name = "FileSize")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? FileSize_2 { get { return this.fileSize2; } set { this.fileSize2 = value; } }

        //14|MimeType|Mime Type

        [System.ComponentModel.DataAnnotations.Display(Name = "MimeType")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string MimeType_1 { get { return this.mimeType1; } set { this.mimeType1 = value; } }

        [System.ComponentModel.DataAnnotations.Display(Name = "MimeType")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string MimeType_2 { get { return this.mimeType2; } set { this.mimeType2 = value; } }

        //15|Notes|Notes

        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string Notes_1 { get { return this.notes1; } set { this.notes1 = value; } }

        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string Notes_2 { get { return this.notes2; } set { this.notes2 = value; } }

        //16|AttachmentType|Attachment Type

        [System.ComponentModel.DataAnnotations.Display(Name = "AttachmentType")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get { return this.attachmentType1; } set { this.attachmentType1 = value; } }

        [System.ComponentModel.DataAnnotations.Display(Name = "AttachmentType")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AttachmentType_2 { get { return this.attachmentType2; } set { this.attachmentType2 = value; } }

        //End Fields Descriptions


        public string Search()
        {

            return A.OTWB.B(5722) + this.SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) +
                A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) +
                (!EntryID_1.HasValue ? "" : A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (!EntryID_2.HasValue ? "" : A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +


                (!DonationRequestFK_1.HasValue ? "" : A.OTWB.B(1272265) + ErpWeb.Services.MyCode.Utils.valNull(DonationRequestFK_1.ToString(), true)) +
                (!DonationRequestFK_2.HasValue ? "" : A.OTWB.B(1272316) + ErpWeb.Services.MyCode.Utils.valNull(DonationRequestFK_2.ToString(), true)) +


                (Filename_1 == null ? "" : A.OTWB.B(24225) + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false)) +


                (!FileSize_1.HasValue ? "" : A.OTWB.B(24258) + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true)) +
                (!FileSize_2.HasValue ? "" : A.OTWB.B(24291) + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true)) +


                (MimeType_1 == null ? "" : A.OTWB.B(24324) + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false)) +


                (Notes_1 == null ? "" : A.OTWB.B(17503) + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)) +


                (!AttachmentType_1.HasValue ? "" : A.OTWB.B(24357) + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true)) +
                (!AttachmentType_2.HasValue ? "" : A.OTWB.B(24402) + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true)) +


                "";

        }
    }

}
