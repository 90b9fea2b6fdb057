using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    #if REPEAT // built in BoreHoleAttachment.Mapped.cs
    [Table("tbBoreHoleAttachment", Schema = "dbo")]
    #endif
    public  partial class BoreHoleAttachment
    {
        #if REPEAT // built in BoreHoleAttachment.Mapped.cs
        public int EntryID { get; set; }
        public int BoreHoleFK { get; set; }
        public string Filename { get; set; }
        public int? FileSize { get; set; }
        public string MimeType { get; set; }
        public string Notes { get; set; }
        public int? AttachmentType { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        #endif
        public string SysFileAs { get; set; }
        #if REPEAT // built in BoreHoleAttachment.Mapped.cs
        public string SysRef { get; set; }
        #endif
    
        private BoreHole _BoreHoleFK_BoreHole;
        private BoreHoleAttachmentType _AttachmentType_BoreHoleAttachmentType;

        #if REPEAT // built in BoreHoleAttachment.Mapped.cs
        private static string SysDataSP = "getBoreHoleAttachment";
        public string _ModelName { get { return "BoreHoleAttachment"; } }
        public string _TableName { get { return "tbBoreHoleAttachment"; } }
        #endif

        #if REPEAT // built in BoreHoleAttachment.Mapped.cs
        public string _SelectSQL { get { return "SELECT * FROM tbBoreHoleAttachment LIMIT 25"; } }
        #endif
        
        #if REPEAT // built in BoreHoleAttachment.Mapped.cs
        public override string ToString() { 
            return this.ToStringUrlParameters().Replace("{", "[").Replace("}", "]").Replace("&", "");
        }
        #endif

        /// <summary>
        /// Convert ToStringUrlParameters to JSON string
        /// </summary>
        #if REPEAT // built in BoreHoleAttachment.Mapped.cs
        public string ToStringJson(bool withParents = true) {
            return (this.ToStringUrlParameters(withParents)
                .Replace("{", "[")
                .Replace("}", "]")
                .Replace("=", ":")
                .Replace(", ", ",")
                .Replace("&", ", "));
        }
        #endif
        
        #if REPEAT // built in BoreHoleAttachment.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false) { 
            return "{"
                + (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "")
                + (BoreHoleFK < 1 ? "" : (withParents) ? "BoreHoleFK->" + (BoreHoleBoreHoleFK.ToStringUrlParameters(withParents) + "}") : "BoreHoleFK=" + BoreHoleFK.ToString() + "&")
                + (string.IsNullOrEmpty(Filename) ? "Filename=null&" : "Filename=" + Filename + "&")
                + (FileSize == null ? "FileSize=null&" : "FileSize=" + FileSize.ToString() + "&")
                + (string.IsNullOrEmpty(MimeType) ? "MimeType=null&" : "MimeType=" + MimeType + "&")
                + (string.IsNullOrEmpty(Notes) ? "Notes=null&" : "Notes=" + Notes + "&")
                + (AttachmentType == null ? "" : (withParents) ? "BoreHoleAttachmentType->" + (BoreHoleAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "}") : "AttachmentType=" + AttachmentType.ToString() + "&")
                + (CreatedBy == null ? "CreatedBy=null&" : "CreatedBy=" + CreatedBy.ToString() + "&") 
                + (CreatedOn == null ? "CreatedOn=null&" : "CreatedOn=" + CreatedOn.ToString() + "&") 
                + (UpdatedBy == null ? "UpdatedBy=null&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") 
                + (UpdatedOn == null ? "UpdatedOn=null&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") 
                + "IsDeleted=" + IsDeleted.ToString() + "&" 
                + "RowVersion=" + SysRowVersion.ToString() + "&" 
                + (string.IsNullOrEmpty(SysRef) ? "SysRef=null&" : "SysRef=" + SysRef + "&") 
                + "}";
        }
        #endif

        #if REPEAT // built in BoreHoleAttachment.Mapped.cs
        public string ToStringUrl() {
            return this.ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
        }
        #endif

        /// <summary>
        /// Child <-> Parent Navigation Property
        /// </summary>
        [InverseProperty("BoreHoleAttachmentBoreHoleFKs")]
        [ForeignKey("BoreHoleFK")]
        public virtual BoreHole BoreHoleBoreHoleFK {
            get {
                return (BoreHoleFK < 1) ? null : _BoreHoleFK_BoreHole ?? (_BoreHoleFK_BoreHole = DTO.BoreHole_X("SELECT * FROM tbBoreHole WHERE EntryID=" + BoreHoleFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// Child <-> Parent Navigation Property
        /// </summary>
        [ForeignKey("AttachmentType")]
        [InverseProperty("BoreHoleAttachmentAttachmentTypes")]
        public virtual BoreHoleAttachmentType BoreHoleAttachmentTypeAttachmentType {
            get {
                return (AttachmentType == null) ? null : _AttachmentType_BoreHoleAttachmentType ?? (_AttachmentType_BoreHoleAttachmentType = DTO.BoreHoleAttachmentType_X("SELECT * FROM tbBoreHoleAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault());
            }
        }

        /// <summary> Normal boring query to list all rows at below
        ///  "SELECT * 
        ///     FROM tbBoreHoleAttachment LIMIT 25"
        /// 
        /// AspSP (result):
        /// CALL getBoreHoleAttachment(
        ///     UserEntryID, 
        ///     SessionID, 
        ///     "{SearchPropName}IS::likeOrAll::char::NULL::search, 
        ///     pageNumber, 
        ///     pageSize);
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {

            return "CALL " + SysDataSP + "("
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
                + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
                + "\"" + ErpWeb.Services.MyCode.Utils.valNull(search) + "\", "
                + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", "
                + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
    
        /// <summary> Normal boring query to for update a row at below
        ///  "SELECT * 
        ///     FROM tbBoreHoleAttachment LIMIT 25"
        /// 
        /// AspSP (result):
        /// CALL getBoreHoleAttachment(
        ///     UserEntryID, 
        ///     SessionID, 
        ///     "{SearchPropName}IS::likeOrAll::char::NULL::search, 
        ///     pageNumber, 
        ///     pageSize);
        /// </summary>
        public static string RowFirst(int id, string search = "") {
            return "CALL " + SysDataSP + "("
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
                + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
                + "\"" + ErpWeb.Services.MyCode.Utils.valNull(search) + "\", "
                + "1, 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        public static string RowLast(int id, string search = "") {
            return "CALL " + SysDataSP + "("
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
                + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
                + "\"" + ErpWeb.Services.MyCode.Utils.valNull(search) + "\", "
                + "-1, 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        public static string RowPrevious(int id, string search = "") {
            return "CALL " + SysDataSP + "("
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
                + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
                + "\"" + ErpWeb.Services.MyCode.Utils.valNull(search) + "\", "
                + "-2, " + "1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        public static string RowNext(int id, string search = "") {
            return "CALL " + SysDataSP + "("
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
                + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
                + "\"" + ErpWeb.Services.MyCode.Utils.valNull(search) + "\", "
                + "2, " + "1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
        
    } //End Class BoreHoleAttachment

    /// <summary> Normal boring query filter result to seach all rows at below
    ///  "SELECT * 
    ///     FROM tbBoreHoleAttachment LIMIT 25"
    /// 
    /// AspSP (search result):
    /// CALL getBoreHoleAttachment(
    ///     UserEntryID, 
    ///     SessionID,
    ///     filter values);
    /// </summary>
    public partial class BoreHoleAttachment_Search
    {
        #if REPEAT // built in BoreHoleAttachment.Mapped.cs
        public int? EntryID_1 { get; set; }
        public int? BoreHoleFK_1 { get; set; }
        public string Filename_1 { get; set; }
        public int? FileSize_1 { get; set; }
        public string MimeType_1 { get; set; }
        public string Notes_1 { get; set; }
        public int? AttachmentType_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? BoreHoleFK_2 { get; set; }
        public string Filename_2 { get; set; }
        public int? FileSize_2 { get; set; }
        public string MimeType_2 { get; set; }
        public string Notes_2 { get; set; }
        public int? AttachmentType_2 { get; set; }
        #endif
        
        #if REPEAT // built in BoreHoleAttachment.Mapped.cs
        private string SysDataSP = "getBoreHoleAttachment";
        #endif
        
        public BoreHoleAttachment_Search() {
        }

        #if REPEAT // built in BoreHoleAttachment.Mapped.cs
        public string Search() {
            return "CALL " + SysDataSP + "("
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
                + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + (EntryID_1 == null ? "" : (", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)))
+ (EntryID_2 == null ? "" : (", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)))
                + (BoreHoleFK_1 == null ? "" : (", " + ErpWeb.Services.MyCode.Utils.valNull(BoreHoleFK_1.ToString(), true)))
+ (BoreHoleFK_2 == null ? "" : (", " + ErpWeb.Services.MyCode.Utils.valNull(BoreHoleFK_2.ToString(), true)))
+ (Filename_1 == null ? "" : (", " + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false)))
                + (FileSize_1 == null ? "" : (", " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true)))
+ (FileSize_2 == null ? "" : (", " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true)))
+ (MimeType_1 == null ? "" : (", " + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false)))
+ (Notes_1 == null ? "" : (", " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)))
                + (AttachmentType_1 == null ? "" : (", " + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true)))
+ (AttachmentType_2 == null ? "" : (", " + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true)))
            ;
        }
        #endif
    }//End Class BoreHoleAttachment_Search
} //End Namespace
