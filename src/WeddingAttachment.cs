using System.Linq;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in WeddingAttachment.Mapped.cs
    [Table("tbWeddingAttachment", Schema = "dbo")]
    #endif
    public partial class WeddingAttachment
    {
        // Column names of this table, read by name in DTO.WasteBilling-WhtOnBankInterestRemittance.cs (Field.X.FieldName()).
        public enum Field
        {
            EntryID,
            WeddingFK,
            Filename,
            FileSize,
            MimeType,
            Notes,
            AttachmentType,
            CreatedBy,
            CreatedOn,
            UpdatedBy,
            UpdatedOn,
            IsDeleted,
            SysRowVersion,
            SysRef
        }
        #if REPEAT // built in WeddingAttachment.Mapped.cs
        private Wedding _WeddingWeddingFK;
        private WeddingAttachmentType _WeddingAttachmentTypeAttachmentType;
        #endif

        #if REPEAT // built in WeddingAttachment.Mapped.cs
        public string _ModelName {get { return "WeddingAttachment"; }}
        public string _TableName {get { return "tbWeddingAttachment"; }}
        public string _SelectSQL {get { return @"SELECT tbWeddingAttachment.* FROM tbWeddingAttachment "; }}
        #endif

        #if REPEAT // built in WeddingAttachment.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(((char)26) + "WeddingAttachment" + ((char)26) + "", ((char)26) + "WeddingAttachments" + ((char)26) + "").Replace(((char)26) + "ErpWeb.Services" + ((char)26) + ".", "").Replace("ErpWeb.Services.Models.", "");
        }
        #endif

        #if REPEAT // built in WeddingAttachment.Mapped.cs
        public string ToStringJson(bool withParents=true)
        {
            return ToStringUrlParameters(withParents).Replace(((char)26) + "WeddingAttachment" + ((char)26) + "", ((char)26) + "WeddingAttachments" + ((char)26) + "").Replace(((char)26) + "ErpWeb.Services" + ((char)26) + ".", "").Replace("True", "true").Replace("False", "false").Replace("false,", "");
        }
        #endif

        #if REPEAT // built in WeddingAttachment.Mapped.cs
        public string ToStringUrlParameters(bool withParents=false)
        {
            return ((char)26) + "" +
                "EntryID" + ((char)26) + ":" + ((EntryID < 1) ? "null" : (((char)26) + "" + EntryID + ((char)26) + "")) + ", " +
                ((WeddingFK < 1) ? "" : ("WeddingFK" + ((char)26) + ":" + (!withParents ? (((char)26) + "" + WeddingFK + ((char)26) + "") : "" + WeddingWeddingFK.ToStringUrlParameters(withParents) + "") + ", ")) +
                "Filename" + ((char)26) + ":" + ((string.IsNullOrEmpty(Filename))?"null":(((char)26) + "" + Filename + ((char)26))) + ", " +
                "FileSize" + ((char)26) + ":" + (!FileSize.HasValue?"null":(((char)26) + "" + FileSize + ((char)26))) + ", " +
                "MimeType" + ((char)26) + ":" + ((string.IsNullOrEmpty(MimeType))?"null":(((char)26) + "" + MimeType + ((char)26))) + ", " +
                "Notes" + ((char)26) + ":" + ((string.IsNullOrEmpty(Notes))?"\"\"":(((char)26) + "" + Notes + ((char)26))) + ", " +
                (!AttachmentType.HasValue ? "" : ("AttachmentType" + ((char)26) + ":" + (!withParents?(((char)26) + "" + AttachmentType + ((char)26) + ""): "" + WeddingAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "") + ", ")) +
                "CreatedBy" + ((char)26) + ":" + (!CreatedBy.HasValue?"null":(((char)26) + "" + CreatedBy + ((char)26))) + ", " +
                "CreatedOn" + ((char)26) + ":" + (!CreatedOn.HasValue?"null":(((char)26) + "" + CreatedOn + ((char)26))) + ", " +
                "UpdatedBy" + ((char)26) + ":" + (!UpdatedBy.HasValue?"null":(((char)26) + "" + UpdatedBy + ((char)26))) + ", " +
                "UpdatedOn" + ((char)26) + ":" + (!UpdatedOn.HasValue?"null":(((char)26) + "" + UpdatedOn + ((char)26))) + ", " +
                "IsDeleted" + ((char)26) + ":" + ((char)26) + "" + IsDeleted + ((char)26) + ", " +
                "SysRowVersion" + ((char)26) + ":" + ((char)26) + "" + SysRowVersion + ((char)26) + ", " +
                "SysRef" + ((char)26) + ":" + ((string.IsNullOrEmpty(SysRef))?"null":(((char)26) + "" + SysRef + ((char)26))) + "" + 
            "";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(((char)26) + "", "").Replace(((char)26) + "", "");
        }
        #endif


        #if REPEAT // built in WeddingAttachment.Mapped.cs
        [ForeignKey("WeddingFK")]
        [InverseProperty("WeddingAttachmentWeddingFKs")]
        public virtual Wedding WeddingWeddingFK { get { return WeddingFK >= 1 ?  _WeddingWeddingFK ?? (_WeddingWeddingFK = DTO.Wedding_X("SELECT * FROM tbWedding WHERE tbWedding.EntryID="+WeddingFK.ToString()).FirstOrDefault()) : null; } }
        #endif
        
        #if REPEAT // built in WeddingAttachment.Mapped.cs
        [InverseProperty("WeddingAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual WeddingAttachmentType WeddingAttachmentTypeAttachmentType { get { return AttachmentType.HasValue ?  _WeddingAttachmentTypeAttachmentType ?? (_WeddingAttachmentTypeAttachmentType = DTO.WeddingAttachmentType_X("SELECT * FROM tbWeddingAttachmentType WHERE tbWeddingAttachmentType.EntryID="+AttachmentType.ToString()).FirstOrDefault()) : null; } }
        #endif
        

        public static string ALL(
            string search = ""
            ,int pageNo = 1, int pageSize = 25)
        {
            return @"
EXEC "+SysDataSP+@"_WeddingAttachment_ALL @UserFK="+MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")+@",@SessionID="+MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))+@"
,@search="+MyCode.Utils.valNull(search)+@"
,@pageNo="+pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)+@" ,@pageSize="+pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(
            int id
            ,string search = "")
        {
            return @"
EXEC "+SysDataSP+@"_WeddingAttachment_ALL @UserFK="+MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")+@",@SessionID="+MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))+@"
,@search="+MyCode.Utils.valNull(search)+@" 
,@id="+id.ToString(System.Globalization.CultureInfo.InvariantCulture)+@"";
        }
        public static string RowLast(
            int id
            ,string search = "")
        {
            return @"
EXEC "+SysDataSP+@"_WeddingAttachment_ALL @UserFK="+MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")+@",@SessionID="+MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))+@"
,@search="+MyCode.Utils.valNull(search)+@" 
,@idLast="+id.ToString(System.Globalization.CultureInfo.InvariantCulture)+@"";
        }
        public static string RowPrevious(
            int id
            ,string search = "")
        {
            return @"
EXEC "+SysDataSP+@"_WeddingAttachment_ALL @UserFK="+MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")+@",@SessionID="+MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))+@"
,@search="+MyCode.Utils.valNull(search)+@" 
,@idPrevious="+id.ToString(System.Globalization.CultureInfo.InvariantCulture)+@"";
        }
        public static string RowNext(
            int id
            ,string search = "")
        {
            return @"
EXEC "+SysDataSP+@"_WeddingAttachment_ALL @UserFK="+MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")+@",@SessionID="+MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))+@"
,@search="+MyCode.Utils.valNull(search)+@" 
,@idNext="+id.ToString(System.Globalization.CultureInfo.InvariantCulture)+@"";
        }
    }

    public partial class WeddingAttachment_Search
    {
        public WeddingAttachment_Search() { }
        
        #if REPEAT // built in WeddingAttachment.Mapped.cs
        public string Search() {
            return @"
EXEC "+SysDataSP+@"_WeddingAttachment_ALL @UserFK="+MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")+@",@SessionID="+MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
+ (!EntryID_1.HasValue ? "" : "\n ,@EntryID_1="+MyCode.Utils.valNull(EntryID_1.ToString(),true))
+ (!EntryID_2.HasValue ? "" : "\n ,@EntryID_2="+MyCode.Utils.valNull(EntryID_2.ToString(),true))
+ (!WeddingFK_1.HasValue ? "" : "\n ,@WeddingFK_1="+MyCode.Utils.valNull(WeddingFK_1.ToString(),true))
+ (!WeddingFK_2.HasValue ? "" : "\n ,@WeddingFK_2="+MyCode.Utils.valNull(WeddingFK_2.ToString(),true))
+ (Filename_1 == null ? "" : "\n ,@Filename_1="+MyCode.Utils.valNull(Filename_1,false))
+ (!FileSize_1.HasValue ? "" : "\n ,@FileSize_1="+MyCode.Utils.valNull(FileSize_1.ToString(),true))
+ (!FileSize_2.HasValue ? "" : "\n ,@FileSize_2="+MyCode.Utils.valNull(FileSize_2.ToString(),true))
+ (MimeType_1 == null ? "" : "\n ,@MimeType_1="+MyCode.Utils.valNull(MimeType_1,false))
+ (Notes_1 == null ? "" : "\n ,@Notes_1="+MyCode.Utils.valNull(Notes_1,false))
+ (!AttachmentType_1.HasValue ? "" : "\n ,@AttachmentType_1="+MyCode.Utils.valNull(AttachmentType_1.ToString(),true))
+ (!AttachmentType_2.HasValue ? "" : "\n ,@AttachmentType_2="+MyCode.Utils.valNull(AttachmentType_2.ToString(),true));
        }
        #endif
    }
}
