using System.Linq;
using System;

using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Web.Configuration;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Diagnostics;



namespace ErpWeb.Services.Models
{
    #if REPEAT // built in SparepartAttachment.Mapped.cs
    [Table("tbSparepartAttachment", Schema = "dbo")]
    #endif
    public partial class SparepartAttachment
    {
        public SparepartAttachment()
  		{
		}

        #region Variables
         
        int IDField;
        #if REPEAT // built in SparepartAttachment.Mapped.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int EntryID { get { return this.IDField; } set { if ((this.IDField != value)) this.IDField = value; } }
        #endif
        
        int SparepartFKField;
        #if REPEAT // built in SparepartAttachment.Mapped.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int SparepartFK { get { return this.SparepartFKField; } set { if ((this.SparepartFKField != value)) this.SparepartFKField = value; } }
        #endif
       
        string FilenameField;
        #if REPEAT // built in SparepartAttachment.Mapped.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string Filename { get { return this.FilenameField; } set { if ((this.FilenameField != value)) this.FilenameField = value; } }
        #endif
        
        int? FileSizeField;
        #if REPEAT // built in SparepartAttachment.Mapped.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? FileSize { get { return this.FileSizeField; } set { if ((this.FileSizeField != value)) this.FileSizeField = value; } }
        #endif
        
        string MimeTypeField;
        #if REPEAT // built in SparepartAttachment.Mapped.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string MimeType { get { return this.MimeTypeField; } set { if ((this.MimeTypeField != value)) this.MimeTypeField = value; } }
        #endif
        
        string NotesField;
        #if REPEAT // built in SparepartAttachment.Mapped.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string Notes { get { return this.NotesField; } set { if ((this.NotesField != value)) this.NotesField = value; } }
        #endif
        
        int? AttachmentTypeField;
        #if REPEAT // built in SparepartAttachment.Mapped.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? AttachmentType { get { return this.AttachmentTypeField; } set { if ((this.AttachmentTypeField != value)) this.AttachmentTypeField = value; } }
        #endif
        
        int? CreatedByField;
        #if REPEAT // built in SparepartAttachment.Mapped.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? CreatedBy { get { return this.CreatedByField; } set { if ((this.CreatedByField != value)) this.CreatedByField = value; } }
        #endif
        

        System.DateTime? CreatedOnField;
        #if REPEAT // built in SparepartAttachment.Mapped.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public System.DateTime? CreatedOn { get { return this.CreatedOnField; } set { if ((this.CreatedOnField != value)) this.CreatedOnField = value; } }
        #endif
        

        int? UpdatedByField;
        #if REPEAT // built in SparepartAttachment.Mapped.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? UpdatedBy { get { return this.UpdatedByField; } set { if ((this.UpdatedByField != value)) this.UpdatedByField = value; } }
        #endif
        

        System.DateTime? UpdatedOnField;
        #if REPEAT // built in SparepartAttachment.Mapped.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public System.DateTime? UpdatedOn { get { return this.UpdatedOnField; } set { if ((this.UpdatedOnField != value)) this.UpdatedOnField = value; } }
        #endif
        

        bool IsDeletedField;
        #if REPEAT // built in SparepartAttachment.Mapped.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsDeleted { get { return this.IsDeletedField; } set { if ((this.IsDeletedField != value)) this.IsDeletedField = value; } }
        #endif
        

        long VersionField;
        #if REPEAT // built in SparepartAttachment.Mapped.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public long SysRowVersion { get { return this.VersionField; } set { if ((this.VersionField != value)) this.VersionField = value; } }
        #endif
        
        string SysRefField;
        #if REPEAT // built in SparepartAttachment.Mapped.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string SysRef { get { return this.SysRefField; } set { if ((this.SysRefField != value)) this.SysRefField = value; } }
        #endif
      
        #endregion

        #region Proxies

        Sparepart SparepartSparepartFKField;
        #endregion

        #if REPEAT // built in SparepartAttachment.Mapped.cs
        public string _ModelName { get { return "SparepartAttachment"; } }
        public string _TableName { get { return "tbSparepartAttachment"; } }
        public string _SelectSQL { get { return "SELECT [ID],[SparepartFK],[Filename],[FileSize],[MimeType],[Notes],[AttachmentType],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysRowVersion],[SysRef] FROM [tbSparepartAttachment]"; } }
        #endif

        #if REPEAT // built in SparepartAttachment.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("\"", "'")
            .Replace("?Model=SparepartAttachment&", "")
            .Replace("%20"," ");
        }
        #endif

        #if REPEAT // built in SparepartAttachment.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\"", "'")
            .Replace("?Model=SparepartAttachment&", "")
            .Replace("%3D",":")
            .Replace("%5B","{")
            .Replace("%5D","}");
        }
        #endif
     
        #if REPEAT // built in SparepartAttachment.Mapped.cs
        public string ToStringUrlParameters(bool withParents=false)
        {
            return   "?Model=SparepartAttachment" 
                + (EntryID<1?"":("&EntryID="+EntryID.ToString()+""))
                + (SparepartFK<1?"": withParents? ("&SparepartFK="+SparepartSparepartFK.ToStringUrlParameters(withParents) + "&") : ("&SparepartFK="+SparepartFK.ToString()+""))
                + (string.IsNullOrEmpty(Filename) ? "&Filename=null" : ("&Filename=" + Filename + ""))
                + (FileSize==null?"&FileSize=null":("&FileSize="+FileSize.ToString()+""))
                + (string.IsNullOrEmpty(MimeType) ? "&MimeType=null" : ("&MimeType=" + MimeType + ""))
                + (string.IsNullOrEmpty(Notes) ? "&Notes=null" : ("&Notes=" + Notes + ""))
                + (AttachmentType==null?"":  withParents? ("&AttachmentType="+SparepartAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&") : ("&AttachmentType="+AttachmentType.ToString()+""))
                + (CreatedBy==null?"&CreatedBy=null":("&CreatedBy="+CreatedBy.ToString()+""))
                + (CreatedOn==null?"&CreatedOn=null":("&CreatedOn="+CreatedOn.ToString()+""))
                + (UpdatedBy==null?"&UpdatedBy=null":("&UpdatedBy="+UpdatedBy.ToString()+""))
                + (UpdatedOn==null?"&UpdatedOn=null":("&UpdatedOn="+UpdatedOn.ToString()+""))
                + "&IsDeleted=" + IsDeleted.ToString() 
                + "&SysRowVersion=" + SysRowVersion.ToString() + ""
                + (string.IsNullOrEmpty(SysRef) ? "&SysRef=null" : ("&SysRef=" + SysRef + ""))
                + ""; 
        }
        #endif

        #if REPEAT // built in SparepartAttachment.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?Model=SparepartAttachment", "").Replace("&", "?").Replace("%20", " ");  
        }
        #endif

        #region ForeignKeys
        
        #if REPEAT // built in SparepartAttachment.Mapped.cs
        [InverseProperty("SparepartAttachmentSparepartFKs")]
        [ForeignKey("SparepartFK")]
        public virtual Sparepart SparepartSparepartFK { get { return SparepartFK < 1 ? null : (SparepartSparepartFKField == null ? (SparepartSparepartFKField = DTO.Sparepart_X("SELECT * FROM tbSparepart WHERE EntryID = "+SparepartFK.ToString()).FirstOrDefault()) : SparepartSparepartFKField); } }
        #endif
        
        SparepartAttachmentType SparepartAttachmentTypeAttachmentTypeField;
        #if REPEAT // built in SparepartAttachment.Mapped.cs
        [InverseProperty("SparepartAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual SparepartAttachmentType SparepartAttachmentTypeAttachmentType
        {
            get {
                return AttachmentType == null ? null : ( SparepartAttachmentTypeAttachmentTypeField ?? (SparepartAttachmentTypeAttachmentTypeField = DTO.SparepartAttachmentType_X("SELECT * FROM tbSparepartAttachmentType WHERE EntryID = "+AttachmentType.ToString()).FirstOrDefault()));
            }
        }
        #endif

        #endregion
        
        #region Static Methods
        
        private static string SysDataSPField = "SysData";
        #if REPEAT // built in SparepartAttachment.Mapped.cs
        public static string SysDataSP { private get { return SysDataSPField; } set { SysDataSPField = value;  } }
        #endif

        
        #if REPEAT // built in SparepartAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC "+ SysDataSP +".[SparepartAttachment_ALL] "+Utils.GetSessionValue(Sessions.UserEntryID)+", "+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+", "+Utils.valNull(search)+", " + pageNo.ToString(CultureInfo.InvariantCulture)+", "+pageSize.ToString(CultureInfo.InvariantCulture)+"";
        }
        #endif

		#if REPEAT // built in SparepartAttachment.Mapped.cs
		public static string RowFirst(int id, string search=""){ return "EXEC "+ SysDataSP +".[SparepartAttachment_RowFirst] "+Utils.GetSessionValue(Sessions.UserEntryID)+", "+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+", "+Utils.valNull(search)+", " + id.ToString(CultureInfo.InvariantCulture); }
		#endif
        
        #if REPEAT // built in SparepartAttachment.Mapped.cs
        public static string RowLast(int id, string search=""){ return "EXEC "+ SysDataSP +".[SparepartAttachment_RowLast] "+Utils.GetSessionValue(Sessions.UserEntryID)+", "+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+", "+Utils.valNull(search)+", " + id.ToString(CultureInfo.InvariantCulture); }
        #endif
        
        #if REPEAT // built in SparepartAttachment.Mapped.cs
        public static string RowPrevious(int id, string search=""){ return "EXEC "+ SysDataSP +".[SparepartAttachment_RowPrevious] "+Utils.GetSessionValue(Sessions.UserEntryID)+", "+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+", "+Utils.valNull(search)+", " + id.ToString(CultureInfo.InvariantCulture); }
        #endif
        
        #if REPEAT // built in SparepartAttachment.Mapped.cs
        public static string RowNext(int id, string search=""){ return "EXEC " + SysDataSP +".[SparepartAttachment_RowNext] "+Utils.GetSessionValue(Sessions.UserEntryID)+", "+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+", "+Utils.valNull(search)+", " + id.ToString(CultureInfo.InvariantCulture); }
        #endif

    	#endregion Static Methods
    }
    
    public partial class SparepartAttachment_Search
	{
	    public SparepartAttachment_Search() {}

        private string SysDataSPField = "SysData";
        #if REPEAT // built in SparepartAttachment.Mapped.cs
        public string SysDataSP { private get { return SysDataSPField; } set { SysDataSPField = value; } }
        #endif
  
        int? EntryIDField_1;
        #if REPEAT // built in SparepartAttachment.Mapped.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? EntryID_1 { get { return this.EntryIDField_1; } set { if ((this.EntryIDField_1 != value)) this.EntryIDField_1 = value; } }
        #endif
        
        int? EntryIDField_2;
        #if REPEAT // built in SparepartAttachment.Mapped.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? EntryID_2 { get { return this.EntryIDField_2; } set { if ((this.EntryIDField_2 != value)) this.EntryIDField_2 = value; } }
        #endif
        
        
        int? SparepartFKField_1;
        #if REPEAT // built in SparepartAttachment.Mapped.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? SparepartFK_1 { get { return this.SparepartFKField_1; } set { if ((this.SparepartFKField_1 != value)) this.SparepartFKField_1 = value; } }
        #endif
        
        int? SparepartFKField_2;
        #if REPEAT // built in SparepartAttachment.Mapped.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? SparepartFK_2 { get { return this.SparepartFKField_2; } set { if ((this.SparepartFKField_2 != value)) this.SparepartFKField_2 = value; } }
        #endif
        
        string FilenameField_1;
        #if REPEAT // built in SparepartAttachment.Mapped.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string Filename_1 { get { return this.FilenameField_1; } set { if ((this.FilenameField_1 != value)) this.FilenameField_1 = value; } }
        #endif
        
        int? FileSizeField_1;
        #if REPEAT // built in SparepartAttachment.Mapped.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? FileSize_1 { get { return this.FileSizeField_1; } set { if ((this.FileSizeField_1 != value)) this.FileSizeField_1 = value; } }
        #endif
        
        int? FileSizeField_2;
        #if REPEAT // built in SparepartAttachment.Mapped.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? FileSize_2 { get { return this.FileSizeField_2; } set { if ((this.FileSizeField_2 != value)) this.FileSizeField_2 = value; } }
        #endif
        
        string MimeTypeField_1;
        #if REPEAT // built in SparepartAttachment.Mapped.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string MimeType_1 { get { return this.MimeTypeField_1; } set { if ((this.MimeTypeField_1 != value)) this.MimeTypeField_1 = value; } }
        #endif
        
        string NotesField_1;
        #if REPEAT // built in SparepartAttachment.Mapped.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string Notes_1 { get { return this.NotesField_1; } set { if ((this.NotesField_1 != value)) this.NotesField_1 = value; } }
        #endif
        
        int? AttachmentTypeField_1;
        #if REPEAT // built in SparepartAttachment.Mapped.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? AttachmentType_1 { get { return this.AttachmentTypeField_1; } set { if ((this.AttachmentTypeField_1 != value)) this.AttachmentTypeField_1 = value; } }
        #endif
        
        int? AttachmentTypeField_2;
        #if REPEAT // built in SparepartAttachment.Mapped.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? AttachmentType_2 { get { return this.AttachmentTypeField_2; } set { if ((this.AttachmentTypeField_2 != value)) this.AttachmentTypeField_2 = value; } }
        #endif
        
        #if REPEAT // built in SparepartAttachment.Mapped.cs
        public string Search()
        {
            return "EXEC "+ SysDataSP +".[SparepartAttachment_Search] "+Utils.GetSessionValue(Sessions.UserEntryID)+", "+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+ (EntryID_1==null?"":(", " + Utils.valNull(EntryID_1.ToString(),true)))+ (EntryID_2==null?"":(", " + Utils.valNull(EntryID_2.ToString(),true)))+ (SparepartFK_1==null?"":(", " + Utils.valNull(SparepartFK_1.ToString(),true)))+ (SparepartFK_2==null?"":(", " + Utils.valNull(SparepartFK_2.ToString(),true)))+ (Filename_1==null?"":(", " + Utils.valNull(Filename_1)))+ (FileSize_1==null?"":(", " + Utils.valNull(FileSize_1.ToString(),true)))+ (FileSize_2==null?"":(", " + Utils.valNull(FileSize_2.ToString(),true)))+ (MimeType_1==null?"":(", " + Utils.valNull(MimeType_1)))+ (Notes_1==null?"":(", " + Utils.valNull(Notes_1)))+ (AttachmentType_1==null?"":(", " + Utils.valNull(AttachmentType_1.ToString(),true)))+ (AttachmentType_2==null?"":(", " + Utils.valNull(AttachmentType_2.ToString(),true)))+"";
        }
        #endif

    }
}
