using ErpWeb.Services.MyCode;
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Web.Security;
using System.Globalization;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.SqlServer.Server;

namespace ErpWeb.Services.Models
{
    #region SentChatAttachment_Search

    public partial class SentChatAttachment_Search
    {

        #region Fields
        private int? _EntryID_1;
        private int? _SentChatFK_1;
        private string _Filename_1;
        private int? _FileSize_1;
        private string _MimeType_1;
        private string _Notes_1;
        private int? _AttachmentType_1;

        private int? _EntryID_2;
        private int? _SentChatFK_2;
        private string _Filename_2;
        private int? _FileSize_2;
        private string _MimeType_2;
        private string _Notes_2;
        private int? _AttachmentType_2;
        #endregion

        #region Constructor
        public SentChatAttachment_Search()
        {
        }
        #endregion

        #region Properties

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return this._EntryID_1; }
            set { this._EntryID_1 = value; }
        }
        [Display(Name = "SentChatFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SentChatFK_1
        {
            get { return this._SentChatFK_1; }
            set { this._SentChatFK_1 = value; }
        }
        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_1
        {
            get { return this._Filename_1; }
            set { this._Filename_1 = value; }
        }
        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1
        {
            get { return this._FileSize_1; }
            set { this._FileSize_1 = value; }
        }
        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_1
        {
            get { return this._MimeType_1; }
            set { this._MimeType_1 = value; }
        }
        [MaxLength(50)]
        [Display(Name = "Notes")]
        public string Notes_1
        {
            get { return this._Notes_1; }
            set { this._Notes_1 = value; }
        }
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1
        {
            get { return this._AttachmentType_1; }
            set { this._AttachmentType_1 = value; }
        }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
            get { return this._EntryID_2; }
            set { this._EntryID_2 = value; }
        }
        [Display(Name = "SentChatFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SentChatFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? SentChatFK_2
        {
            get { return this._SentChatFK_2; }
            set { this._SentChatFK_2 = value; }
        }
        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_2
        {
            get { return this._Filename_2; }
            set { this._Filename_2 = value; }
        }
        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? FileSize_2
        {
            get { return this._FileSize_2; }
            set { this._FileSize_2 = value; }
        }
        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_2
        {
            get { return this._MimeType_2; }
            set { this._MimeType_2 = value; }
        }
        [MaxLength(50)]
        [Display(Name = "Notes")]
        public string Notes_2
        {
            get { return this._Notes_2; }
            set { this._Notes_2 = value; }
        }
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? AttachmentType_2
        {
            get { return this._AttachmentType_2; }
            set { this._AttachmentType_2 = value; }
        }
        #endregion Properties

        private string _SysDataSP = "ErpGlobal.dbo.SP_SysDataService";

        #if REPEAT // built in SentChatAttachment.cs
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        #endif

        public string Search()
        {
            string search = SysDataSP + " @ModelAction=3" +
              ",@UserIDFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") +
              ",@SessionIDFK=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) +
              (EntryID_1 != null ? ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
              (EntryID_2 != null ? ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +
              (SentChatFK_1 != null ? ",@SentChatFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(SentChatFK_1.ToString(), true) : "") +
              (SentChatFK_2 != null ? ",@SentChatFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(SentChatFK_2.ToString(), true) : "") +
              (Filename_1 != null ? ",@Filename_1=N" + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false) : "") +
              (FileSize_1 != null ? ",@FileSize_1=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true) : "") +
              (FileSize_2 != null ? ",@FileSize_2=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true) : "") +
              (MimeType_1 != null ? ",@MimeType_1=N" + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false) : "") +
              (Notes_1 != null ? ",@Notes_1=N" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false) : "") +
              (AttachmentType_1 != null ? ",@AttachmentType_1=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true) : "") +
              (AttachmentType_2 != null ? ",@AttachmentType_2=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true) : "") +
            "";

            return search;
        }
    }
    #endregion SentChatAttachment_Search

    [System.ComponentModel.DataAnnotations.Schema.Table("tbSentChatAttachmentType", Schema = "dbo")]
    public partial class SentChatAttachmentType
    {

        #region Fields
        private int _EntryID;
        private string _SentChatAttachmentTypeName;
        private bool _IsRequired;
        private int? _CreatedBy;
        private DateTime? _CreatedOn;
        private int? _UpdatedBy;
        private DateTime? _UpdatedOn;
        private bool _IsDeleted;
        private long _SysRowVersion;
        #endregion

        #region Constructor
        public SentChatAttachmentType()
        {
        }
        #endregion

        #region Properties

        [System.ComponentModel.DataAnnotations.Key]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        public int EntryID
        {
            get { return this._EntryID; }
            set { this._EntryID = value; }
        }
        [MaxLength(150)]
        [Display(Name = "Sent Chat Attachment Type Name")]
        [Required]
        public string SentChatAttachmentTypeName
        {
            get { return this._SentChatAttachmentTypeName; }
            set { this._SentChatAttachmentTypeName = value; }
        }
        [Display(Name = "Required?")]
        [Required]
        public bool IsRequired
        {
            get { return this._IsRequired; }
            set { this._IsRequired = value; }
        }
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy
        {
            get { return this._CreatedBy; }
            set { this._CreatedBy = value; }
        }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn
        {
            get { return this._CreatedOn; }
            set { this._CreatedOn = value; }
        }
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy
        {
            get { return this._UpdatedBy; }
            set { this._UpdatedBy = value; }
        }
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn
        {
            get { return this._UpdatedOn; }
            set { this._UpdatedOn = value; }
        }
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted
        {
            get { return this._IsDeleted; }
            set { this._IsDeleted = value; }
        }
        [System.Web.Mvc.HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion
        {
            get { return this._SysRowVersion; }
            set { this._SysRowVersion = value; }
        }
        #endregion Properties

        #region UrlParameters

        #if REPEAT // built in SentChatAttachmentType.cs
        public string _ModelName { get { return "SentChatAttachmentType"; } }
        public string _TableName { get { return "SentChatAttachmentType"; } }
        public string _SelectSQL { get { return "SP_SentChatAttachmentType"; } }
        #endif

        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace(", ", ", & ").Replace(": ", ": $ ").Replace(",", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(", ", ", & ").Replace(": ", ": $ ").Replace("<br>", "@brK@").Replace(",", "@comma@").Replace(" class=\"deleted\"", " class=@classdeletedK@");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            string urlParameters = "" +
            (EntryID <= 0 ? "@EntryID=null," : "@EntryID=" + EntryID.ToString() + ",") +
            (!string.IsNullOrEmpty(SentChatAttachmentTypeName) ? "@SentChatAttachmentTypeName=N'" + SentChatAttachmentTypeName + "'," : "@SentChatAttachmentTypeName=null,") +
            "@IsRequired=" + IsRequired.ToString() + "," +
            (CreatedBy != null ? "@CreatedBy=" + CreatedBy.ToString() + "," : "@CreatedBy=null,") +
            (CreatedOn != null ? "@CreatedOn=N'" + CreatedOn.ToString() + "'," : "@CreatedOn=null,") +
            (UpdatedBy != null ? "@UpdatedBy=" + UpdatedBy.ToString() + "," : "@UpdatedBy=null,") +
            (UpdatedOn != null ? "@UpdatedOn=N'" + UpdatedOn.ToString() + "'," : "@UpdatedOn=null,") +
            "@IsDeleted=" + IsDeleted.ToString() + "," +
            "@SysRowVersion=" + SysRowVersion.ToString() + "," +
            "";
            return urlParameters;
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("@ModelAction=1, ", "").Replace("@ModelAction=2, ", "").Replace(",", "");
        }
        #endregion UrlParameters

        #region Children

        public virtual async Task<ICollection<SentChatAttachment>> SentChatAttachmentAttachmentTypes(string sqlFilter = "")
        {
            var res = DTO.SentChatAttachment_X("SELECT * FROM tbSentChatAttachment base" + " where  base.AttachmentType=" + this.EntryID + " " + sqlFilter);


            return res;
        }

        #endregion Children

        private static string _SysDataSP = "ErpGlobal.dbo.SP_SysDataService";
        #if REPEAT // built in SentChatAttachmentType.cs
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        #endif
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return SysDataSP + " @ModelAction=4" +
                  ",@UserIDFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                  ",@SessionIDFK=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) +
                  ",@SearchAllFilter=N" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                  ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
                  ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture) +
            "";
        }
        public static string RowFirst(int id, string search = "") => SysDataSP + " @ModelAction=5" +
                  ",@UserIDFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                  ",@SessionIDFK=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) +
                  ",@SearchAllFilter=N" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                  ",@EntryIDActual=" + id.ToString(CultureInfo.InvariantCulture) +
            "";
        public static string RowLast(int id, string search = "") => SysDataSP + " @ModelAction=6" +
                  ",@UserIDFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                  ",@SessionIDFK=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) +
                  ",@SearchAllFilter=N" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                  ",@EntryIDActual=" + id.ToString(CultureInfo.InvariantCulture) +
            "";
        public static string RowPrevious(int id, string search = "") => SysDataSP + " @ModelAction=7" +
                  ",@UserIDFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                  ",@SessionIDFK=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) +
                  ",@SearchAllFilter=N" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                  ",@EntryIDActual=" + id.ToString(CultureInfo.InvariantCulture) +
            "";
        public static string RowNext(int id, string search = "") => SysDataSP + " @ModelAction=8" +
                  ",@UserIDFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                  ",@SessionIDFK=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) +
                  ",@SearchAllFilter=N" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                  ",@EntryIDActual=" + id.ToString(CultureInfo.InvariantCulture) +
            "";
    }
}
