using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Web;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in CrimeVictimsAttachment.Mapped.cs
    [Table("tbCrimeVictimsAttachment", Schema = "dbo")]
    #endif
   public partial class CrimeVictimsAttachment
   {
        
        #if REPEAT // built in CrimeVictimsAttachment.Mapped.cs
        public string _ModelName { get { return "CrimeVictimsAttachment"; } }
        public string _TableName { get { return "tbCrimeVictimsAttachment"; } }
        public string _SelectSQL { get { return "select * from dbo.[tbCrimeVictimsAttachmentView]"; } }
        #endif
        
        public override string ToString()
        {
            return
                ToStringUrlParameters()
                .Replace("<", "&lt;")
                .Replace("/b>", ", ")
                .Replace("!<DATETIME>", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return
                ToStringUrlParameters(withParents)
                .Replace("<", "&lt;")
                .Replace("/b>", ", ")
                .Replace("\"", "\\\"")
                .Replace("!<DATETIME>", "\"")
                .Replace("!<String>", "");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "\"" +
                "<b>[Id]:</b> " + (this.EntryID >= 1 ? this.EntryID.ToString() + "!<br>" : "0, ") +
                (this.CrimeVictimsFK < 1 ? "" : (!withParents ? "<b>[CrimeVictimsFK]:</b> " + this.CrimeVictimsFK.ToString() + "!<br>" : "<b>[CrimeVictimsFK]:</b> " + this.CrimeVictimsCrimeVictimsFK.ToStringUrlParameters(withParents) + ", ")) +
                (String.IsNullOrEmpty(this.Filename) ? "<b>[Filename]:</b> null, " : "<b>[Filename]:</b> " + this.Filename + "!<br>") +
                (!this.FileSize.HasValue ? "<b>[FileSize]:</b> null, " : "<b>[FileSize]:</b> " + this.FileSize.ToString() + "!<br>") +
                (String.IsNullOrEmpty(this.MimeType) ? "<b>[MimeType]:</b> null, " : "<b>[MimeType]:</b> " + this.MimeType + "!<br>") +
                (String.IsNullOrEmpty(this.Notes) ? "<b>[Notes]:</b> null, " : "<b>[Notes]:</b> " + this.Notes + "!<br>") +
                (!this.AttachmentType.HasValue ? "" : (!withParents ? "<b>[AttachmentType]:</b> " + this.AttachmentType.ToString() + "!<br>" : "<b>[AttachmentType]:</b> " + this.CrimeVictimsAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + ", ")) +
                (!this.CreatedBy.HasValue ? "<b>[CreatedBy]:</b> null, " : "<b>[CreatedBy]:</b> " + this.CreatedBy.ToString() + "!<br>") +
                (!this.CreatedOn.HasValue ? "<b>[CreatedOn]:</b> null, " : "<b>[CreatedOn]:</b> " + this.CreatedOn.ToString() + "!<br>") +
                (!this.UpdatedBy.HasValue ? "<b>[UpdatedBy]:</b> null, " : "<b>[UpdatedBy]:</b> " + this.UpdatedBy.ToString() + "!<br>") +
                (!this.UpdatedOn.HasValue ? "<b>[UpdatedOn]:</b> null, " : "<b>[UpdatedOn]:</b> " + this.UpdatedOn.ToString() + "!<br>") +
                "<b>[IsDeleted]:</b> " + this.IsDeleted.ToString() + ", " +
                "<b>[Row Version]:</b> " + this.SysRowVersion.ToString() + "!<br>" +
                (String.IsNullOrEmpty(this.SysRef) ? "<b>[SysRef]:</b> null" : "<b>[SysRef]:</b> !<String>" + this.SysRef + "!<String>") + "!<br>"
                + "\"";
        }
        public string ToStringUrl()
        {
            return
                 ToStringUrlParameters(false)
                .Replace("<b>", "")
                .Replace("!<br>", "")
                .Replace("!<String>", "");
        }
        
        



        #if REPEAT // built in CrimeVictimsAttachment.Mapped.cs
        [ForeignKey("CrimeVictimsFK"), InverseProperty("CrimeVictimsAttachmentCrimeVictimsFKs")]
        public virtual CrimeVictims CrimeVictimsCrimeVictimsFK { get { return CrimeVictimsFK < 1 ? null : _crimeVictims ?? (_crimeVictims = DTO.CrimeVictims_X("SELECT * FROM tbCrimeVictims WHERE EntryID = " + CrimeVictimsFK.ToString()).FirstOrDefault()); } }
        #endif

        #if REPEAT // built in CrimeVictimsAttachment.Mapped.cs
        [ForeignKey("AttachmentType"), InverseProperty("CrimeVictimsAttachmentAttachmentTypes")]
        public virtual CrimeVictimsAttachmentType CrimeVictimsAttachmentTypeAttachmentType { get { return AttachmentType == null ? null : _attachmentType ?? (_attachmentType = DTO.CrimeVictimsAttachmentType_X("SELECT * FROM tbCrimeVictimsAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault()); } }
        #endif



        #region Private Fields
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _entryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _crimeVictimsFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _filename;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Int32? _fileSize;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _mimeType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _notes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Int32? _attachmentTypeID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Int32? _createdBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _createdOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Int32? _updatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _updatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Boolean _isDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private long _sysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private String _sysRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private String _fileReference;
        
        private CrimeVictims _crimeVictims;
        private CrimeVictimsAttachmentType _attachmentType;
        #endregion Private Fields

        static string _selectTopSql = @"SELECT top 250 Id, CrimeVictimsFK, Filename, FileSize, MimeType, Notes, AttachmentType, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM dbo.tbCrimeVictimsAttachmentView";

        
        
        
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + CrimeVictimsAttachment.SysDataSP + " '"
                                + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '"
                                + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', "
                                + "'CrimeVictimsAttachment', "
                                + MyCode.Utils.valNull(search) + ", "
                                + "'Paging', "
                                + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", "
                                + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(Int32 id, string search = "")
        {
            return "exec " + CrimeVictimsAttachment.SysDataSP + " '"
                                + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '"
                                + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', "
                                + "'CrimeVictimsAttachment', "
                                + MyCode.Utils.valNull(search) + ", "
                                + "'RowFirst', "
                                + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(Int32 id, string search = "")
        {
            return "exec " + CrimeVictimsAttachment.SysDataSP + " '"
                                + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '"
                                + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', "
                                + "'CrimeVictimsAttachment', "
                                + MyCode.Utils.valNull(search) + ", "
                                + "'RowLast', "
                                + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(Int32 id, string search = "")
        {
            return "exec " + CrimeVictimsAttachment.SysDataSP + " '"
                                + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '"
                                + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', "
                                + "'CrimeVictimsAttachment', "
                                + MyCode.Utils.valNull(search) + ", "
                                + "'RowPrevious', "
                                + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(Int32 id, string search = "")
        {
            
            return "exec " + CrimeVictimsAttachment.SysDataSP + " '"
                                + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '"
                                + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', "
                                + "'CrimeVictimsAttachment', "
                                + MyCode.Utils.valNull(search) + ", "
                                + "'RowNext', "
                                + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        
}
}
