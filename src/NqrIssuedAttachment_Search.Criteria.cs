using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using ErpWeb.Services.MyCode;
using A;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class NqrIssuedAttachment_Search
    {
        #region Properties


        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "NqrIssuedFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NqrIssuedFK_1 { get; set; }
        [MaxLength(250), Display(Name = "Filename")]
        public string Filename_1 { get; set; }

        [Display(Name = "FileSize"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }

        [Display(Name = "MimeType"), MaxLength(150)]
        public string MimeType_1 { get; set; }

        [MaxLength(150), Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        [Display(Name = "AttachmentType"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }
        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "NqrIssuedFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NqrIssuedFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? NqrIssuedFK_2 { get; set; }
        [Display(Name = "Filename"), MaxLength(250)]
        public string Filename_2 { get; set; }

        [Display(Name = "FileSize"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FileSize_2 { get; set; }

        [Display(Name = "MimeType"), MaxLength(150)]
        public string MimeType_2 { get; set; }

        [Display(Name = "Notes"), MaxLength(150)]
        public string Notes_2 { get; set; }

        [Display(Name = "AttachmentType"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AttachmentType_2 { get; set; }

        #endregion

        #region Data


        private string _SysDataSP = A.OTWB.B(1350559);
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        #if REPEAT // built in NqrIssuedAttachment_Search.cs
        public string Search()
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + (EntryID_1 == null ? "" : A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true)) + (NqrIssuedFK_1 == null ? "" : A.OTWB.B(1350610) + Utils.valNull(NqrIssuedFK_1.ToString(), true)) + (NqrIssuedFK_2 == null ? "" : A.OTWB.B(1350649) + Utils.valNull(NqrIssuedFK_2.ToString(), true)) + (Filename_1 == null ? "" : A.OTWB.B(24225) + Utils.valNull(Filename_1, false)) + (FileSize_1 == null ? "" : A.OTWB.B(24258) + Utils.valNull(FileSize_1.ToString(), true)) + (FileSize_2 == null ? "" : A.OTWB.B(24291) + Utils.valNull(FileSize_2.ToString(), true)) + (MimeType_1 == null ? "" : A.OTWB.B(24324) + Utils.valNull(MimeType_1, false)) + (Notes_1 == null ? "" : A.OTWB.B(17503) + Utils.valNull(Notes_1, false)) + (AttachmentType_1 == null ? "" : A.OTWB.B(24357) + Utils.valNull(AttachmentType_1.ToString(), true)) + (AttachmentType_2 == null ? "" : A.OTWB.B(24402) + Utils.valNull(AttachmentType_2.ToString(), true));
        }
        #endif

        #endregion


    }// end of serach model
}
