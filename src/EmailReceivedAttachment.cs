using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Web;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in EmailReceivedAttachment.Mapped.cs
    [Table("tbEmailReceivedAttachment", Schema = "dbo")]
    #endif
    public partial class EmailReceivedAttachment       
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EmailReceivedFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Filename;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FileSize;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MimeType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AttachmentType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysData;

        private static string _SysDataDefault = Constants.Numbers.SysDataDefaultValue;
        
        public string _ModelName
        { get {return "EmailReceivedAttachment";} }
        
        
        public string _TableName
        { get {return "tbEmailReceivedAttachment";} }
        
        
        public string _SelectSQL
        { get {return Constants.SQL.SelectEmailReceivedAttachmentSQL;} }
        
        
        #if REPEAT // built in EmailReceivedAttachment.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(@"?",@"&").Replace("Id=","").Replace("&","");
        }
        #endif

        #if REPEAT // built in EmailReceivedAttachment.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(@"?",@"&").Replace("Id=","").Replace("  "," ").Replace(" ,",",").Replace(", "," ");
        }
        #endif

        #if REPEAT // built in EmailReceivedAttachment.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
			return @"?" + ((EntryID >= 1) ? ("Id=" + EntryID.ToString() + "&") : "Id=null&") + (EmailReceivedFK < 1 ? "" : ( withParents ? (@"EmailReceived= @" + EmailReceivedEmailReceivedFK.ToStringUrlParameters(withParents) + @" ") : ("EmailReceived=" + EmailReceivedFK.ToString() + "&"))) + (string.IsNullOrEmpty(Filename) ? "Filename=N 'N'&" : @"Filename=""" + Filename + "&") + (!FileSize.HasValue ? "FileSize=null&" : "FileSize=" + FileSize.ToString() + "&") + (string.IsNullOrEmpty(MimeType) ? "MimeType=N 'N'&" : @"MimeType=""" + MimeType + "&") + (string.IsNullOrEmpty(Notes) ? "Notes=N 'N'&" : @"Notes=""" + Notes + "&") + (!AttachmentType.HasValue ? "" : ( withParents ? (@"AttachmentType= @" + EmailReceivedAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + @" ") : ("AttachmentType=" + AttachmentType.ToString() + "&"))) + (!CreatedBy.HasValue ? "CreatedBy=null&" : ("CreatedBy=" + CreatedBy.ToString() + "&")) + (!CreatedOn.HasValue ? "CreatedOn=null&" : ("CreatedOn=" + CreatedOn.ToString() + "&")) + (!UpdatedBy.HasValue ? "UpdatedBy=null&" : ("UpdatedBy=" + UpdatedBy.ToString() + "&")) + (!UpdatedOn.HasValue ? "UpdatedOn=null&" : ("UpdatedOn=" + UpdatedOn.ToString() + "&")) + "IsDeleted=" + IsDeleted.ToString() + "&" + "SysRowVersion=" + SysRowVersion.ToString() + "&" + (string.IsNullOrEmpty(SysRef) ? "SysRef=N 'N'&" : @"SysRef=""" + SysRef + "&") + @"";
        }
        #endif
        
        
        #if REPEAT // built in EmailReceivedAttachment.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(@"?",@"").Replace("&","").Replace("&","");
        }
        #endif
        


        #if REPEAT // built in EmailReceivedAttachment.Mapped.cs
        [InverseProperty("EmailReceivedAttachmentEmailReceivedFKs")]
        [ForeignKey("EmailReceivedFK")]
        public virtual EmailReceived EmailReceivedEmailReceivedFK
        {
            get { return (EmailReceivedFK >= 1) ? (_EmailReceivedEmailReceivedFK ?? (_EmailReceivedEmailReceivedFK = DTO.EmailReceived_X("SELECT * FROM tbEmailReceived WHERE [EntryID] = "+EmailReceivedFK.ToString()).FirstOrDefault())) : null; }
        }
        #endif
        
        #if REPEAT // built in EmailReceivedAttachment.Mapped.cs
        private EmailReceived _EmailReceivedEmailReceivedFK;
        #endif


        #if REPEAT // built in EmailReceivedAttachment.Mapped.cs
        [InverseProperty("EmailReceivedAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual EmailReceivedAttachmentType EmailReceivedAttachmentTypeAttachmentType
        {
            get { return (AttachmentType.HasValue) ? (_EmailReceivedAttachmentTypeAttachmentType ?? (_EmailReceivedAttachmentTypeAttachmentType = DTO.EmailReceivedAttachmentType_X("SELECT * FROM tbEmailReceivedAttachmentType WHERE [EntryID] = "+AttachmentType.ToString()).FirstOrDefault())) : null; }
        }
        #endif
        
        #if REPEAT // built in EmailReceivedAttachment.Mapped.cs
        private EmailReceivedAttachmentType _EmailReceivedAttachmentTypeAttachmentType;
        #endif
        
        #region StoreProcedures

        #if REPEAT // built in EmailReceivedAttachment.Mapped.cs
        public static string ALL(string search="", int pageNo = 1, int pageSize = 25)
        {
            return " "+SysDataSP+@" 'EmailReceivedAttachment', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + @", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @" , " + MyCode.Utils.valNull(search) + @" , " + pageNo.ToString(CultureInfo.InvariantCulture) + @" , " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search="")
        {
            return " "+SysDataSP+@" 'EmailReceivedAttachment', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + @", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @" , " + MyCode.Utils.valNull(search) + @" , NULL, NULL , 'Row_First' , " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search="")
        {
            return " "+SysDataSP+@" 'EmailReceivedAttachment', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + @", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @" , " + MyCode.Utils.valNull(search) + @" , NULL, NULL , 'Row_Last' , " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search="")
        {
            return " "+SysDataSP+@" 'EmailReceivedAttachment', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + @", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @" , " + MyCode.Utils.valNull(search) + @" , NULL, NULL , 'Row_Previous' , " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search="")
        {
            return " "+SysDataSP+@" 'EmailReceivedAttachment', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + @", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @" , " + MyCode.Utils.valNull(search) + @" , NULL, NULL , 'Row_Next' , " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #endregion
    }
}
