using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Net.Http;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in TaxNoticeAttachmentType.cs
    [Table("tbTaxNoticeAttachmentType", Schema = "dbo")]
    #endif
    public partial class TaxNoticeAttachmentType
    {

        #region Constructors

        public TaxNoticeAttachmentType()
        { }



        #endregion Constructors

        #region Fields

        // Tax Notice Attachment Type
        #if REPEAT // built in TaxNoticeAttachmentType.cs
        private int _EntryID;
        #endif

        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Id")]
        public int EntryID
        {
            get { return _EntryID; }
            set { _EntryID = value; }
        }


        // Tax Notice Attachment Type
        #if REPEAT // built in TaxNoticeAttachmentType.cs
        private string _TaxNoticeAttachmentTypeName;
        #endif

        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Tax Notice Attachment Type Name")]
        public string TaxNoticeAttachmentTypeName
        {
            get { return _TaxNoticeAttachmentTypeName; }
            set { _TaxNoticeAttachmentTypeName = value; }
        }


        // Tax Notice Attachment Type
        #if REPEAT // built in TaxNoticeAttachmentType.cs
        private bool _IsRequired;
        #endif

        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "Required?")]
        public bool IsRequired
        {
            get { return _IsRequired; }
            set { _IsRequired = value; }
        }


        // Tax Notice Attachment Type
        #if REPEAT // built in TaxNoticeAttachmentType.cs
        private int? _CreatedBy;
        #endif

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
        public int? CreatedBy
        {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }


        // Tax Notice Attachment Type
        #if REPEAT // built in TaxNoticeAttachmentType.cs
        private DateTime? _CreatedOn;
        #endif

        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
        public DateTime? CreatedOn
        {
            get { return _CreatedOn; }
            set { _CreatedOn = value; }
        }


        // Tax Notice Attachment Type
        #if REPEAT // built in TaxNoticeAttachmentType.cs
        private int? _UpdatedBy;
        #endif

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
        public int? UpdatedBy
        {
            get { return _UpdatedBy; }
            set { _UpdatedBy = value; }
        }


        // Tax Notice Attachment Type
        #if REPEAT // built in TaxNoticeAttachmentType.cs
        private DateTime? _UpdatedOn;
        #endif

        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
        public DateTime? UpdatedOn
        {
            get { return _UpdatedOn; }
            set { _UpdatedOn = value; }
        }


        // Tax Notice Attachment Type
        #if REPEAT // built in TaxNoticeAttachmentType.cs
        private bool _IsDeleted;
        #endif

        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
        public bool IsDeleted
        {
            get { return _IsDeleted; }
            set { _IsDeleted = value; }
        }


        // Tax Notice Attachment Type
        #if REPEAT // built in TaxNoticeAttachmentType.cs
        private long _SysRowVersion;
        #endif

        [System.Web.Mvc.HiddenInput]
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
        public long SysRowVersion
        {
            get { return _SysRowVersion; }
            set { _SysRowVersion = value; }
        }


        #endregion Fields

        #region Strings

        public string _ModelName
        {
            get { return "TaxNoticeAttachmentType"; }
        }

        public string _TableName
        {
            get { return "dbo.tbTaxNoticeAttachmentType"; }
        }

        public string _SelectSQL
        {
            get { return "select e.EntryID, e.TaxNoticeAttachmentTypeName, e.IsRequired, e.CreatedBy, e.CreatedOn, e.UpdatedBy, e.UpdatedOn, e.IsDeleted, e.SysRowVersion   from dbo.tbTaxNoticeAttachmentType e "; }
        }

        #endregion Strings

        #region Methods

        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace("?", "").Replace("&", "{CRLF}").Replace("=", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "{CRLF}")
                .Replace("'", "%27").Replace("{CRLF}", "',{CRLF}'").Replace("{CRLF}", "{CRLF}	");
        }

        //Returns parameters
        public string ToStringUrlParameters(bool withParents = false)
        {
            string p = "";
            p = p + "&EntryID=" + ((EntryID < 1) ? "" : EntryID.ToString() + "");
            p = p + "&TaxNoticeAttachmentTypeName=" + ((string.IsNullOrEmpty(TaxNoticeAttachmentTypeName)) ? "" : TaxNoticeAttachmentTypeName.ToString() + "");
            p = p + "&IsRequired=" + IsRequired + "";
            p = p + "&CreatedBy=" + ((CreatedBy == null) ? "" : CreatedBy.ToString() + "");
            p = p + "&CreatedOn=" + ((CreatedOn == null) ? "" : CreatedOn.ToString() + "");
            p = p + "&UpdatedBy=" + ((UpdatedBy == null) ? "" : UpdatedBy.ToString() + "");
            p = p + "&UpdatedOn=" + ((UpdatedOn == null) ? "" : UpdatedOn.ToString() + "");
            p = p + "&IsDeleted=" + IsDeleted + "";
            p = p + "&SysRowVersion=" + "" + SysRowVersion.ToString() + "";

            return p;
        }

        //Returns parameters without question mark prefix or ampersands
        #if REPEAT // built in TaxNoticeAttachmentType.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("&", "").Replace("?", "");
        }
        #endif

        #endregion Methods

        #region Navigation

        public virtual async Task<ICollection<TaxNoticeAttachment>> TaxNoticeAttachmentAttachmentTypes(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return DTO.TaxNoticeAttachment(await ErpWeb.Services.MyCode.Utils.V(@"
                SELECT e.* 
                FROM dbo.tbTaxNoticeAttachments e
                WHERE 1=1 AND e.AttachmentType_FK = " + EntryID + (sqlFilter == "" ? "" : " AND " + sqlFilter)));
        }

        #endregion Navigation


        #region Static

        private static string _SysDataSP = "_SysDataSP";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        #if REPEAT // built in TaxNoticeAttachmentType.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + "_Entity_SELECT @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @TaxNoticeAttachmentTypeName = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @Page=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @RecsPerPage=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

        #if REPEAT // built in TaxNoticeAttachmentType.cs
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + "_Entity_SELECT @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @TaxNoticeAttachmentTypeName = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @Pos='1', @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

        #if REPEAT // built in TaxNoticeAttachmentType.cs
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + "_Entity_SELECT @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @TaxNoticeAttachmentTypeName = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @Pos='0', @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

        #if REPEAT // built in TaxNoticeAttachmentType.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + "_Entity_SELECT @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @TaxNoticeAttachmentTypeName = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @Pos='3', @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

        #if REPEAT // built in TaxNoticeAttachmentType.cs
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + "_Entity_SELECT @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @TaxNoticeAttachmentTypeName = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @Pos='4', @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

        #endregion Static
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string FileNotes { get; set; }
        public bool HasExpiryDate { get; set; }
        public int? MaxFileSize { get; set; }
        public string MimeType { get; set; }
        public int? MinFileSize { get; set; }
        public int? MustBeAttached { get; set; }
        public string Name { get; set; }
        public string Notes { get; set; }
        public string SysRef { get; set; }
    }
}
