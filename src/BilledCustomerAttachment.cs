using System.Linq;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models {
    #if REPEAT // built in BilledCustomerAttachment.Mapped.cs
    [Table("tbBilledCustomerAttachment", Schema = "dbo")]
    #endif
    public partial class BilledCustomerAttachment {

        #if REPEAT // built in BilledCustomerAttachment.Mapped.cs
        public string _ModelName { get { return "BilledCustomerAttachment"; } }
        public string _TableName { get { return "tbBilledCustomerAttachment"; } }
        #endif
        public string _SelectSQL {
            get {
                return "SELECT [_Entry].[ID] AS [EntryID]," + 
                    "[_Entry].[BilledCustomerFK]," + 
                    "[_Entry].[Filename]," + 
                    "[_Entry].[FileSize]," + 
                    "[_Entry].[MimeType]," + 
                    "[_Entry].[Notes]," + 
                    "[_Entry].[AttachmentType]," + 
                    "[_Entry].[_CreatedBy] AS [CreatedBy]," + 
                    "[_Entry].[_CreatedOn] AS [CreatedOn]," + 
                    "[_Entry].[_UpdatedBy] AS [UpdatedBy]," + 
                    "[_Entry].[_UpdatedOn] AS [UpdatedOn]," + 
                    "[_Entry].[_IsDeleted] AS [IsDeleted]," + 
                    "[_Entry].[_RowVersion] AS [SysRowVersion]," + 
                    "[_Entry].[_Ref] AS [SysRef]";
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int _entryID;
        #if REPEAT // built in BilledCustomerAttachment.Mapped.cs
        [Column("EntryID")]
        public int EntryID {
            set { _entryID = value; }
            get { return _entryID; }
        }
        #endif
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int _billedCustomerFK;
        #if REPEAT // built in BilledCustomerAttachment.Mapped.cs
        [Column("BilledCustomerFK")]
        public int BilledCustomerFK {
            set { _billedCustomerFK = value; }
            get { return _billedCustomerFK; }
        }
        #endif
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private string _filename;
        #if REPEAT // built in BilledCustomerAttachment.Mapped.cs
        [Column("Filename")]
        public string Filename {
            set { _filename = value; }
            get { return _filename; }
        }
        #endif
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _fileSize;
        [Column("FileSize")]
        public int? FileSize {
            set { _fileSize = value; }
            get { return _fileSize; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private string _mimeType;
        [Column("MimeType")]
        public string MimeType {
            set { _mimeType = value; }
            get { return _mimeType; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private string _notes;
        [Column("Notes")]
        public string Notes {
            set { _notes = value; }
            get { return _notes; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _attachmentType;
        [Column("AttachmentType")]
        public int? AttachmentType {
            set { _attachmentType = value; }
            get { return _attachmentType; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _createdBy;
        [Column("CreatedBy")]
        public int? CreatedBy {
            set { _createdBy = value; }
            get { return _createdBy; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private DateTime? _createdOn;
        [Column("CreatedOn")]
        public DateTime? CreatedOn {
            set { _createdOn = value; }
            get { return _createdOn; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _updatedBy;
        [Column("UpdatedBy")]
        public int? UpdatedBy {
            set { _updatedBy = value; }
            get { return _updatedBy; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private DateTime? _updatedOn;
        [Column("UpdatedOn")]
        public DateTime? UpdatedOn {
            set { _updatedOn = value; }
            get { return _updatedOn; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private bool _isDeleted;
        [Column("IsDeleted")]
        public bool IsDeleted {
            set { _isDeleted = value; }
            get { return _isDeleted; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private long _sysRowVersion;
        [Column("SysRowVersion")]
        public long SysRowVersion {
            set { _sysRowVersion = value; }
            get { return _sysRowVersion; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private string _sysRef;
        [Column("SysRef")]
        public string SysRef {
            set { _sysRef = value; }
            get { return _sysRef; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private string _sysData;
        [Column("SysData")]
        public string SysData {
            set { _sysData = value; }
            get { return _sysData; }
        }
        #if REPEAT // built in BilledCustomerAttachment.Mapped.cs
        static string SysDataSP = "cmm_BilledCustomerAttachmentSysData";
        #endif

        #if REPEAT // built in BilledCustomerAttachment.Mapped.cs
        public override string ToString() {
            return ToStringUrlParameters().Replace("=&", "=N__&").Replace("=?", "=N_?").Replace("=\"\"", "=");
        }
        #endif

        #if REPEAT // built in BilledCustomerAttachment.Mapped.cs
        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents).Replace("=&", "=N__&").Replace("=?", "=N_?").Replace("\"{", "{").Replace("}\"", "}").Replace("\\\"", "\"");
        }
        #endif

        #if REPEAT // built in BilledCustomerAttachment.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false) {
            return "?___="
                + ((EntryID < 1) ? "" : "&EntryID=" + EntryID + "")
                + ((BilledCustomerFK < 1) ? "" : withParents ? "&BilledCustomer=" + BilledCustomerBilledCustomerFK.ToStringUrlParameters(withParents) + "" : "&BilledCustomerFK=" + BilledCustomerFK + "")
                + ((string.IsNullOrEmpty(Filename)) ? "" : "&Filename=" + Filename + "")
                + ((!FileSize.HasValue) ? "" : "&FileSize=" + FileSize + "")
                + ((string.IsNullOrEmpty(MimeType)) ? "" : "&MimeType=" + MimeType + "")
                + ((string.IsNullOrEmpty(Notes)) ? "" : "&Notes=" + Notes + "")
                + ((!AttachmentType.HasValue) ? "" : withParents ? "&BilledCustomerAttachmentType=" + BilledCustomerAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "" : "&AttachmentType=" + AttachmentType + "")
                + ((!CreatedBy.HasValue) ? "" : "&CreatedBy=" + CreatedBy + "")
                + ((!CreatedOn.HasValue) ? "" : "&CreatedOn=" + CreatedOn + "")
                + ((!UpdatedBy.HasValue) ? "" : "&UpdatedBy=" + UpdatedBy + "")
                + ((!UpdatedOn.HasValue) ? "" : "&UpdatedOn=" + UpdatedOn + "")
                + "&IsDeleted=" + IsDeleted
                + "&SysRowVersion=" + SysRowVersion + ""
                + ((string.IsNullOrEmpty(SysRef)) ? "" : "&SysRef=" + SysRef + "")
                + "&";
        }
        #endif

        #if REPEAT // built in BilledCustomerAttachment.Mapped.cs
        public string ToStringUrl() {
            return ToStringUrlParameters().Replace("?___=", "").Replace("&", "");
        }
        #endif

        #if REPEAT // built in BilledCustomerAttachment.Mapped.cs
        [InverseProperty("BilledCustomerAttachmentBilledCustomerFKs")]
        [ForeignKey("BilledCustomerFK")]
        public virtual BilledCustomer BilledCustomerBilledCustomerFK { 
            get {
                if (BilledCustomerFK >= 1)
                    return _billedCustomer ?? (_billedCustomer = DTO.BilledCustomer_X("SELECT * FROM tbBilledCustomer WHERE EntryID = " + BilledCustomerFK).FirstOrDefault());
                return null;
            }
        }
        [InverseProperty("BilledCustomerAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual BilledCustomerAttachmentType BilledCustomerAttachmentTypeAttachmentType { 
            get {
                if (AttachmentType.HasValue)
                    return _attachmentTypeEntry ?? (_attachmentTypeEntry = DTO.BilledCustomerAttachmentType_X("SELECT * FROM tbBilledCustomerAttachmentType WHERE EntryID = " + AttachmentType).FirstOrDefault());
                return null;
            }
        }
        #endif
        BilledCustomer _billedCustomer;
        BilledCustomerAttachmentType _attachmentTypeEntry;
        
        #if REPEAT // built in BilledCustomerAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return "SELECT * FROM [dbo].[" + SysDataSP + "] (" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," + Utils.valNull(search) + ",NULL," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in BilledCustomerAttachment.Mapped.cs
        public static string RowFirst(int id, string search = "") {
            return "SELECT * FROM [dbo].[" + SysDataSP + "] (" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," + Utils.valNull(search) + ",0," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in BilledCustomerAttachment.Mapped.cs
        public static string RowLast(int id, string search = "") {
            return "SELECT * FROM [dbo].[" + SysDataSP + "] (" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," + Utils.valNull(search) + ",2," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in BilledCustomerAttachment.Mapped.cs
        public static string RowPrevious(int id, string search = "") {
            return "SELECT * FROM [dbo].[" + SysDataSP + "] (" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," + Utils.valNull(search) + ",-1," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in BilledCustomerAttachment.Mapped.cs
        public static string RowNext(int id, string search = "") {
            return "SELECT * FROM [dbo].[" + SysDataSP + "] (" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," + Utils.valNull(search) + ",1," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
    }
}
