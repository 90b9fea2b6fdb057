using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Web.UI.WebControls;
    /// <Summary>
    /// Container for all CacRegistrationAppnAttachment functions
    /// </Summary>
namespace ErpWeb.Services.Models {
    [System.ComponentModel.DataAnnotations.Schema.Table("tbCacRegistrationAppnAttachment", Schema = "dbo")]
    public partial class CacRegistrationAppnAttachment {
        //Attributes ----------------------------
        #if REPEAT // built in CacRegistrationAppnAttachment.cs
        private int _EntryID;
        private int _CacRegistrationAppnFK;
        private string _Filename;
        private System.Nullable<int> _FileSize;
        private string _MimeType;
        private string _Notes;
        private System.Nullable<int> _AttachmentType;
        private System.Nullable<int> _CreatedBy;
        private System.Nullable<System.DateTime> _CreatedOn;
        private System.Nullable<int> _UpdatedBy;
        private System.Nullable<System.DateTime> _UpdatedOn;
        private System.Boolean _IsDeleted;
        private System.Int64 _SysRowVersion;
        private string _SysRef;
        #endif
        private string _base64data;

        private CacRegistrationAppn _CacRegistrationAppn;
        private CacRegistrationAppnAttachmentType _CacRegistrationAppnAttachmentType;

        #if REPEAT // built in CacRegistrationAppnAttachment.cs
        public CacRegistrationAppnAttachment() {
        }
        #endif
        // Identify procedure for fetching list from SQL
        private static string _SysDataSP = "list_CacRegistrationAppnAttachment_X";

        public static string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in CacRegistrationAppnAttachment.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return "exec " + _SysDataSP + " @SessionUserID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @Params = " + Utils.valNull(search) + ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(Int32 id, string search = "") {
            return "exec " + _SysDataSP + " @SessionUserID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @Params = " + Utils.valNull(search) + ", @findFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(Int32 id, string search = "") {
            return "exec " + _SysDataSP + " @SessionUserID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @Params = " + Utils.valNull(search) + ", @findLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(Int32 id, string search = "") {
            return "exec " + _SysDataSP + " @SessionUserID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @Params = " + Utils.valNull(search) + ", @findPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(Int32 id, string search = "") {
            return "exec " + _SysDataSP + " @SessionUserID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @Params = " + Utils.valNull(search) + ", @findNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        // Properties ----------------------------
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID {
            get { return _EntryID; }
            set { _EntryID = value; }
        }
        // FK ignored as Base64Data varbinary(max), NULL
        [ForeignKey("CacRegistrationAppnCacRegistrationAppnFK")]
        [Display(Name = "Cac Registration Appn")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int CacRegistrationAppnFK {
            get { return _CacRegistrationAppnFK; }
            set { _CacRegistrationAppnFK = value; }
        }
        [Required]
        [Display(Name = "Filename")]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        public string Filename {
            get { return _Filename; }
            set { _Filename = value; }
        }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "File Size")]
        public Nullable<int> FileSize {
            get { return _FileSize; }
            set { _FileSize = value; }
        }
        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType {
            get { return _MimeType; }
            set { _MimeType = value; }
        }
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes {
            get { return _Notes; }
            set { _Notes = value; }
        }
        [Display(Name = "Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> AttachmentType {
            get { return _AttachmentType; }
            set { _AttachmentType = value; }
        }
        // FK ignored as SearchKeywords varchar(max), NULL
        // FK ignored as Public? bit, Default
        // FK ignored as System? bit, Default
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public Nullable<System.DateTime> CreatedOn {
            get { return _CreatedOn; }
            set { _CreatedOn = value; }
        }
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy {
            get { return _UpdatedBy; }
            set { _UpdatedBy = value; }
        }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public Nullable<System.DateTime> UpdatedOn {
            get { return _UpdatedOn; }
            set { _UpdatedOn = value; }
        }
        [Display(Name = "Deleted?")]
        [Required]
        public System.Boolean IsDeleted {
            get { return _IsDeleted; }
            set { _IsDeleted = value; }
        }
        [System.Web.Mvc.HiddenInput]
        [Display(Name = "Sys Row Version")]
        public System.Int64 SysRowVersion {
            get { return _SysRowVersion; }
            set { _SysRowVersion = value; }
        }
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef {
            get { return _SysRef; }
            set { _SysRef = value; }
        }
        public string Base64Data {
            get { return _base64data; }
            set { _base64data = value; }
        }

        // Base DTO's -----------------------
        public string _ModelName {
            get {
                return "CacRegistrationAppnAttachment";
            }
        }
        public string _TableName {
            get {
                return "tbCacRegistrationAppnAttachment";
            }
        }
        public string _SelectSQL {
            get {
                return "[CacRegistrationAppnAttachmentID],[CacRegistrationAppnFK],[Filename],[FileSize],[MimeType],[Notes],[AttachmentType],[SearchKeywords],[IsPublic],[IsSystem],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysRowVersion],[SysRef],[Media]";
            }
        }

        #if REPEAT // built in CacRegistrationAppnAttachment.cs
        public override string ToString() {
            return ToStringUrlParameters().Replace("<br/>", "%20&nbsp;&nbsp;&nbsp;&nbsp;").Replace("||", "%20%7C%7C%20").Replace("////n", "");
        }
        #endif

        // Json, used for client. '=', ',' and '+' are replaced here and recombined on client.
        #if REPEAT // built in CacRegistrationAppnAttachment.cs
        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents).Replace("<br/>", "%20&nbsp;&nbsp;&nbsp;&nbsp;").Replace("||", "%20%7C%7C%20").Replace("=", "[-]").Replace(",", "[,]").Replace("+", "[+]");
        }
        #endif

        #if REPEAT // built in CacRegistrationAppnAttachment.cs
        public string ToStringUrlParameters(bool withParents = false) {
            return "" +
                "&EntryID=" + (EntryID >= 1 ? EntryID.ToString() : "") + "&" +
                (CacRegistrationAppnFK < 1 ? "" : withParents ? "CacRegistrationAppnCacRegistrationAppnFK=" + CacRegistrationAppnCacRegistrationAppnFK.ToStringUrlParameters(withParents) + "&" : "CacRegistrationAppnFK=" + CacRegistrationAppnFK.ToString() + "&") +
                (string.IsNullOrEmpty(Filename) ? "Filename=&" : "Filename=" + Filename + "&") +
                (FileSize == null ? "FileSize=&" : "FileSize=" + FileSize.ToString() + "&") +
                (string.IsNullOrEmpty(MimeType) ? "MimeType=&" : "MimeType=" + MimeType + "&") +
                (string.IsNullOrEmpty(Notes) ? "Notes=&" : "Notes=" + Notes + "&") +
                (AttachmentType == null ? "" : withParents ? "CacRegistrationAppnAttachmentTypeAttachmentType=" + CacRegistrationAppnAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType.ToString() + "&") +
                (CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                (CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                (UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                (UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                "IsDeleted=" + IsDeleted + "&" +
                "SysRowVersion=" + SysRowVersion + "&" +
                (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&") +
                "";
        }
        public string ToStringUrl() {
            return ToStringUrlParameters().Replace("&EntryID=", "").Replace("&", "");                                                           
        }
        #endif
 
        [ForeignKey(@"CacRegistrationAppnFK")]
        [InverseProperty("CacRegistrationAppnAttachmentCacRegistrationAppnFKs")]
        public virtual CacRegistrationAppn CacRegistrationAppnCacRegistrationAppnFK {
            get {
                if(CacRegistrationAppnFK < 1) return null;
                if (_CacRegistrationAppn == null) _CacRegistrationAppn = DTO.CacRegistrationAppn_X("SELECT * FROM tbCacRegistrationAppn WHERE EntryID = " + CacRegistrationAppnFK.ToString()).FirstOrDefault();
                return _CacRegistrationAppn;
            }
        }
        [ForeignKey(@"AttachmentType")]
        [InverseProperty("CacRegistrationAppnAttachmentAttachmentTypes")]
        public virtual CacRegistrationAppnAttachmentType CacRegistrationAppnAttachmentTypeAttachmentType {
            get {
                if(!AttachmentType.HasValue) return null;
                if (_CacRegistrationAppnAttachmentType == null) _CacRegistrationAppnAttachmentType = DTO.CacRegistrationAppnAttachmentType_X("SELECT * FROM tbCacRegistrationAppnAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault();
                return _CacRegistrationAppnAttachmentType;
            }
        }
    }
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CacRegistrationAppnAttachment_Search {
        // Identify procedure for fetching list from SQL
        private string _SysDataSP = "list_CacRegistrationAppnAttachment_X";

        public string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        //Attributes ----------------------------
        private System.Nullable<int> _CacRegistrationAppnAttachmentID_1;
        #if REPEAT // built in CacRegistrationAppnAttachment.cs
        private System.Nullable<int> _CacRegistrationAppnFK_1;
        private string _Filename_1;
        private System.Nullable<int> _FileSize_1;
        private string _MimeType_1;
        private string _Notes_1;
        private System.Nullable<int> _AttachmentType_1;
        #endif
        private System.Nullable<int> _CacRegistrationAppnAttachmentID_2;
        #if REPEAT // built in CacRegistrationAppnAttachment.cs
        private System.Nullable<int> _CacRegistrationAppnFK_2;
        private string _Filename_2;
        private System.Nullable<int> _FileSize_2;
        private string _MimeType_2;
        private string _Notes_2;
        private System.Nullable<int> _AttachmentType_2;
        #endif

        //Constructors -------------------------
        #if REPEAT // built in CacRegistrationAppnAttachment.cs
        public CacRegistrationAppnAttachment_Search() {
        }
        #endif

        // Properties ------------------------
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> EntryID_1 {
            get { return _CacRegistrationAppnAttachmentID_1; }
            set { _CacRegistrationAppnAttachmentID_1 = value; }
        }
        [Display(Name = "CacRegistrationAppnFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> CacRegistrationAppnFK_1 {
            get { return _CacRegistrationAppnFK_1; }
            set { _CacRegistrationAppnFK_1 = value; }
        }
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 {
            get { return _Filename_1; }
            set { _Filename_1 = value; }
        }
        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> FileSize_1 {
            get { return _FileSize_1; }
            set { _FileSize_1 = value; }
        }
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 {
            get { return _MimeType_1; }
            set { _MimeType_1 = value; }
        }
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 {
            get { return _Notes_1; }
            set { _Notes_1 = value; }
        }
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> AttachmentType_1 {
            get { return _AttachmentType_1; }
            set { _AttachmentType_1 = value; }
        }
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> EntryID_2 {
            get { return _CacRegistrationAppnAttachmentID_2; }
            set { _CacRegistrationAppnAttachmentID_2 = value; }
        }
        [Display(Name = "CacRegistrationAppnFK")]
        [GenericCompare(CompareToPropertyName = "CacRegistrationAppnFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> CacRegistrationAppnFK_2 {
            get { return _CacRegistrationAppnFK_2; }
            set { _CacRegistrationAppnFK_2 = value; }
        }
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 {
            get { return _Filename_2; }
            set { _Filename_2 = value; }
        }
        [Display(Name = "FileSize")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> FileSize_2 {
            get { return _FileSize_2; }
            set { _FileSize_2 = value; }
        }
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 {
            get { return _MimeType_2; }
            set { _MimeType_2 = value; }
        }
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 {
            get { return _Notes_2; }
            set { _Notes_2 = value; }
        }
        [Display(Name = "AttachmentType")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> AttachmentType_2 {
            get { return _AttachmentType_2; }
            set { _AttachmentType_2 = value; }
        }
        #if REPEAT // built in CacRegistrationAppnAttachment.cs
        public string Search() {
            return "exec " + SysDataSP + " @SessionUserID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                (_CacRegistrationAppnAttachmentID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(_CacRegistrationAppnAttachmentID_1.ToString(), true) ) +
                (_CacRegistrationAppnAttachmentID_2 == null ? "" : ",@EntryID_2 = " + Utils.valNull(_CacRegistrationAppnAttachmentID_2.ToString(), true) ) +
                (_CacRegistrationAppnFK_1 == null ? "" : ",@CacRegistrationAppnFK_1 = " + Utils.valNull(_CacRegistrationAppnFK_1.ToString(), true) ) +
                (_CacRegistrationAppnFK_2 == null ? "" : ",@CacRegistrationAppnFK_2 = " + Utils.valNull(_CacRegistrationAppnFK_2.ToString(), true) ) +
                (_Filename_1 == null ? "" : ",@Filename_1 = " + Utils.valNull(_Filename_1, false)) +
                (_FileSize_1 == null ? "" : ",@FileSize_1 = " + Utils.valNull(_FileSize_1.ToString(), true) ) +
                (_FileSize_2 == null ? "" : ",@FileSize_2 = " + Utils.valNull(_FileSize_2.ToString(), true) ) +
                (_MimeType_1 == null ? "" : ",@MimeType_1 = " + Utils.valNull(_MimeType_1, false)) +
                (_Notes_1 == null ? "" : ",@Notes_1 = " + Utils.valNull(_Notes_1, false)) +
                (_AttachmentType_1 == null ? "" : ",@AttachmentType_1 = " + Utils.valNull(_AttachmentType_1.ToString(), true) ) +
                (_AttachmentType_2 == null ? "" : ",@AttachmentType_2 = " + Utils.valNull(_AttachmentType_2.ToString(), true) ) +
                "";
        }
        #endif
    }
}
