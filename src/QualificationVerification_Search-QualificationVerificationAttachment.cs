namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;
    using System.Net.Http;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using ErpWeb.Services.MyCode;
    
    public partial class QualificationVerification_Search
    {
        #region Properties
        
        #if REPEAT // built in QualificationVerification_Search.cs
        public int? EntryID_1 { get; set; }
        public int? QualificationFK_1 { get; set; }
        public int? VerifiedByFK_1 { get; set; }
        public System.DateTime? VerifiedOn_1 { get; set; }
        public bool? IsVerifiedOk_1 { get; set; }
        public string Notes_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? QualificationFK_2 { get; set; }
        public int? VerifiedByFK_2 { get; set; }
        public System.DateTime? VerifiedOn_2 { get; set; }
        public bool? IsVerifiedOk_2 { get; set; }
        public string Notes_2 { get; set; }
        #endif
    
        private string _WHERE = "";
        #endregion
    
        public QualificationVerification_Search()
        {
        }
        #region Methods
    
        public string Search()
        {
            return
    
                "EXEC " + SysDataSP +
    
                " @SysServiceAPI = " + Utils.GetSessionValue(Sessions.UserEntryID) +
    
                ", @SysServiceUserSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull("1=1" +
    
                (EntryID_1.HasValue ? " AND QualificationVerification.EntryID >= " + Utils.valNull(EntryID_1.ToString(), true) : "") +
    
                (EntryID_2.HasValue ? " AND QualificationVerification.EntryID <= " + Utils.valNull(EntryID_2.ToString(), true) : "") +
    
                (QualificationFK_1.HasValue ? " AND QualificationVerification.QualificationFK >= " + Utils.valNull(QualificationFK_1.ToString(), true) : "") +
    
                (QualificationFK_2.HasValue ? " AND QualificationVerification.QualificationFK <= " + Utils.valNull(QualificationFK_2.ToString(), true) : "") +
    
                (VerifiedByFK_1.HasValue ? " AND QualificationVerification.VerifiedByFK >= " + Utils.valNull(VerifiedByFK_1.ToString(), true) : "") +
    
                (VerifiedByFK_2.HasValue ? " AND QualificationVerification.VerifiedByFK <= " + Utils.valNull(VerifiedByFK_2.ToString(), true) : "") +
    
                (VerifiedOn_1.HasValue ? " AND QualificationVerification.VerifiedOn >= " + Utils.valNull(Utils.ToDateString(VerifiedOn_1)) : "") +
    
                (VerifiedOn_2.HasValue ? " AND QualificationVerification.VerifiedOn <= " + Utils.valNull(Utils.ToDateString(VerifiedOn_2)) : "") +
    
                (IsVerifiedOk_1.HasValue ? " AND QualificationVerification.IsVerifiedOk <= " + Utils.valNull(IsVerifiedOk_1.ToString(), true) : "") +
    
                (Notes_1 != null ? " AND Notes LIKE '%' + " + Utils.valNull(Notes_1, false) + " + '%'" : ""));
    
        }
    
        #endregion
    }
}
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;
    using System.Net.Http;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using ErpWeb.Services.MyCode;
    
    #if REPEAT // built in QualificationVerificationAttachment.cs
    [Table("tbQualificationVerificationAttachment", Schema = "dbo")]
    #endif
    public partial class QualificationVerificationAttachment
    {
        public string _ModelName { get { return "QualificationVerificationAttachmentModel"; } }
        public string _TableName { get { return "tbQualificationVerificationAttachment"; } }
        public string _SelectSQL { get { return "SELECT  * FROM QualificationVerificationAttachmentFiles"; } }
        #region Properties
        #if REPEAT // built in QualificationVerificationAttachment.cs
        public int EntryID { get; set; }
        #endif
        
        #if REPEAT // built in QualificationVerificationAttachment.cs
        public int QualificationVerificationFK { get; set; }
        #endif
        
        #if REPEAT // built in QualificationVerificationAttachment.cs
        public string Filename { get; set; }
        #endif
        
        #if REPEAT // built in QualificationVerificationAttachment.cs
        public System.Nullable<int> FileSize { get; set; }
        #endif
        
        #if REPEAT // built in QualificationVerificationAttachment.cs
        public string MimeType { get; set; }
        #endif
        
        #if REPEAT // built in QualificationVerificationAttachment.cs
        public string Notes { get; set; }
        #endif
        
        #if REPEAT // built in QualificationVerificationAttachment.cs
        public System.Nullable<int> AttachmentType { get; set; }
        #endif
        
        #if REPEAT // built in QualificationVerificationAttachment.cs
        public System.Nullable<int> CreatedBy { get; set; }
        #endif
        
        #if REPEAT // built in QualificationVerificationAttachment.cs
        public System.Nullable<System.DateTime> CreatedOn { get; set; }
        #endif
        
        #if REPEAT // built in QualificationVerificationAttachment.cs
        public System.Nullable<int> UpdatedBy { get; set; }
        #endif
        
        #if REPEAT // built in QualificationVerificationAttachment.cs
        public System.Nullable<System.DateTime> UpdatedOn { get; set; }
        #endif
        
        #if REPEAT // built in QualificationVerificationAttachment.cs
        public bool IsDeleted { get; set; }
        #endif
        
        #if REPEAT // built in QualificationVerificationAttachment.cs
        public long SysRowVersion { get; set; }
        #endif
        
        #if REPEAT // built in QualificationVerificationAttachment.cs
        public string SysRef { get; set; }
        #endif
        
        public string SysNewRow { get; set; }
        
        private QualificationVerification _QualificationVerificationQualificationVerificationFK;
        private QualificationVerificationAttachmentType _QualificationVerificationAttachmentTypeAttachmentType;
    
        private static string _WHERE = "";
        #endregion
    
        #region Methods
    
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace(",", "&").Replace(" ","").Replace("//","");
        }
        
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(",", "&").Replace(" ","").Replace("//","").Replace("EntryID=", "\"EntryID\":").Replace("&", ",");
        }
        
        #if REPEAT // built in QualificationVerificationAttachment.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + "/"
                + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "/")
                + (QualificationVerificationFK < 1 ? "" : withParents ? "QualificationVerificationFK=" + this.QualificationVerificationQualificationVerificationFK.ToStringUrlParameters(withParents) + "/" : "QualificationVerificationFK=" + QualificationVerificationFK.ToString() + "/")
                + (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "/")
                + (!FileSize.HasValue ? "" : "FileSize=" + FileSize.ToString() + "/")
                + (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "/")
                + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "/")
                + (!AttachmentType.HasValue ? "" : withParents ? "AttachmentType=" + this.QualificationVerificationAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "/" : "AttachmentType=" + AttachmentType.ToString() + "/")
                + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "/")
                + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "/")
                + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "/")
                + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "/")
                + "IsDeleted=" + IsDeleted.ToString() + "/"
                + "SysRowVersion=" + SysRowVersion.ToString() + "/"
                + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "/"  )
                + "";
        }
        #endif
        
        #if REPEAT // built in QualificationVerificationAttachment.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("/", "").Replace("URI-", "").Replace("&", "");
        }
        #endif
    
        #endregion
        #region Navigation Properties
    
        [ForeignKey("QualificationVerificationFK")]
        [InverseProperty("QualificationVerificationAttachmentQualificationVerificationFKs")]
        public virtual QualificationVerification QualificationVerificationQualificationVerificationFK
        {
            get
            {
                if (QualificationVerificationFK >= 1)
                    return _QualificationVerificationQualificationVerificationFK ?? (_QualificationVerificationQualificationVerificationFK = DTO.QualificationVerification_X("SELECT * FROM tbQualificationVerification WHERE EntryID=" + QualificationVerificationFK.ToString()).FirstOrDefault());
                return null;
            }
        }
        [ForeignKey("AttachmentType")]
        [InverseProperty("QualificationVerificationAttachmentAttachmentTypes")]
        public virtual QualificationVerificationAttachmentType QualificationVerificationAttachmentTypeAttachmentType
        {
            get
            {
                if (AttachmentType.HasValue)
                    return _QualificationVerificationAttachmentTypeAttachmentType ?? (_QualificationVerificationAttachmentTypeAttachmentType = DTO.QualificationVerificationAttachmentType_X("SELECT * FROM tbQualificationVerificationAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault());
                return null;
            }
        }
        
        #endregion 

        #region "DataSource SP Methods"
		
        #if REPEAT // built in QualificationVerificationAttachment.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP +
                    " @SysServiceAPI = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                    ", @SysServiceUserSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                    ", @Search=" + Utils.valNull(search) + 
                    ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
                    ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in QualificationVerificationAttachment.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                    " @SysServiceAPI = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                    ", @SysServiceUserSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                    ", @Search=" + Utils.valNull(search) + 
                    ", @FirstRowKey=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                    " @SysServiceAPI = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                    ", @SysServiceUserSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                    ", @Search=" + Utils.valNull(search) + 
                    ", @LastRowKey=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                    " @SysServiceAPI = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                    ", @SysServiceUserSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                    ", @Search=" + Utils.valNull(search) + 
                    ", @PreviousRowKey=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                    " @SysServiceAPI = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                    ", @SysServiceUserSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                    ", @Search=" + Utils.valNull(search) + 
                    ", @NextRowKey=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
		#endregion "DataSource SP Methods"
    }
    public partial class QualificationVerificationAttachment_Search
    {
        #region Properties
        
        #if REPEAT // built in QualificationVerificationAttachment_Search.cs
        public int? EntryID_1 { get; set; }
        public int? QualificationVerificationFK_1 { get; set; }
        public string Filename_1 { get; set; }
        public int? FileSize_1 { get; set; }
        public string MimeType_1 { get; set; }
        public string Notes_1 { get; set; }
        public int? AttachmentType_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? QualificationVerificationFK_2 { get; set; }
        public string Filename_2 { get; set; }
        public int? FileSize_2 { get; set; }
        public string MimeType_2 { get; set; }
        public string Notes_2 { get; set; }
        public int? AttachmentType_2 { get; set; }
        #endif
    
        private string _WHERE = "";
        #endregion
    
        public QualificationVerificationAttachment_Search()
        {
        }
        #region Methods
    
        public string Search()
        {
            return
    
                "EXEC " + SysDataSP +
    
                " @SysServiceAPI = " + Utils.GetSessionValue(Sessions.UserEntryID) +
    
                ", @SysServiceUserSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull("1=1" +
    
                (EntryID_1.HasValue ? " AND QualificationVerificationAttachment.EntryID >= " + Utils.valNull(EntryID_1.ToString(), true) : "") +
    
                (EntryID_2.HasValue ? " AND QualificationVerificationAttachment.EntryID <= " + Utils.valNull(EntryID_2.ToString(), true) : "") +
    
                (QualificationVerificationFK_1.HasValue ? " AND QualificationVerificationAttachment.QualificationVerificationFK >= " + Utils.valNull(QualificationVerificationFK_1.ToString(), true) : "") +
    
                (QualificationVerificationFK_2.HasValue ? " AND QualificationVerificationAttachment.QualificationVerificationFK <= " + Utils.valNull(QualificationVerificationFK_2.ToString(), true) : "") +
    
                (Filename_1 != null ? " AND Filename LIKE '%' + " + Utils.valNull(Filename_1, false) + " + '%'" : "") +
    
                (FileSize_1.HasValue ? " AND QualificationVerificationAttachment.FileSize >= " + Utils.valNull(FileSize_1.ToString(), true) : "") +
    
                (FileSize_2.HasValue ? " AND QualificationVerificationAttachment.FileSize <= " + Utils.valNull(FileSize_2.ToString(), true) : "") +
    
                (MimeType_1 != null ? " AND MimeType LIKE '%' + " + Utils.valNull(MimeType_1, false) + " + '%'" : "") +
    
                (Notes_1 != null ? " AND Notes LIKE '%' + " + Utils.valNull(Notes_1, false) + " + '%'" : "") +
    
                (AttachmentType_1.HasValue ? " AND QualificationVerificationAttachment.AttachmentType >= " + Utils.valNull(AttachmentType_1.ToString(), true) : "") +
    
                (AttachmentType_2.HasValue ? " AND QualificationVerificationAttachment.AttachmentType <= " + Utils.valNull(AttachmentType_2.ToString(), true) : ""));
    
        }
    
        #endregion
    }
}
