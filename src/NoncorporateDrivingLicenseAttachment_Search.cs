using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class NoncorporateDrivingLicenseAttachment_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "NoncorporateDrivingLicenseFK")]
        public int? NoncorporateDrivingLicenseFK_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_1 { get; set; }
        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [Display(Name = "NoncorporateDrivingLicenseFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NoncorporateDrivingLicenseFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? NoncorporateDrivingLicenseFK_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_2 { get; set; }
        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? FileSize_2 { get; set; }
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_2 { get; set; }
        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AttachmentType_2 { get; set; }

        #if REPEAT // built in NoncorporateDrivingLicenseAttachment-vm.cs
        private string _SysDataSP = "DataSP`25EntryFormA,25AddressFormSmall,Lookup`25,NoncorporateDrivingLicenseAttachment`25ABC`4AND EntryID=`25,DEF`4AND IN`4AND STARTS WITH`4AND ENDS WITH`4AND CONTAINS`25XYZ`25 AND Try=3`4AND Try=`1`25XYZ`25 OFFSET X ROWS FETCH NEXT Y ROWS ONLY";
        #endif
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public string Search()
        {
            string sql = "SELECT * FROM " + SysDataSP
                + " WHERE Try!=0"
                + " AND Try!=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                + " AND Try!=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")
                + (EntryID_1 == null ? "" : " AND EntryID>=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))
            + (EntryID_2 == null ? "" : " AND EntryID<=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
            + (NoncorporateDrivingLicenseFK_1 == null ? "" : " AND NoncorporateDrivingLicenseFK>=" + MyCode.Utils.valNull(NoncorporateDrivingLicenseFK_1.ToString(), true))
            + (NoncorporateDrivingLicenseFK_2 == null ? "" : " AND NoncorporateDrivingLicenseFK<=" + MyCode.Utils.valNull(NoncorporateDrivingLicenseFK_2.ToString(), true))
            + (Filename_1 == null ? "" : " AND Filename=" + MyCode.Utils.valNull(Filename_1, false))
            + (FileSize_1 == null ? "" : " AND FileSize>=" + MyCode.Utils.valNull(FileSize_1.ToString(), true))
            + (FileSize_2 == null ? "" : " AND FileSize<=" + MyCode.Utils.valNull(FileSize_2.ToString(), true))
            + (MimeType_1 == null ? "" : " AND MimeType=" + MyCode.Utils.valNull(MimeType_1, false))
            + (Notes_1 == null ? "" : " AND Notes=" + MyCode.Utils.valNull(Notes_1, false))
            + (AttachmentType_1 == null ? "" : " AND AttachmentType>=" + MyCode.Utils.valNull(AttachmentType_1.ToString(), true))
            + (AttachmentType_2 == null ? "" : " AND AttachmentType<=" + MyCode.Utils.valNull(AttachmentType_2.ToString(), true))
            ;
            return sql;
        }
    }
}
