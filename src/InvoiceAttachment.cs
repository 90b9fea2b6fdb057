using System;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Linq;
using Newtonsoft.Json;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in InvoiceAttachment.Mapped.cs
    [Table("tbInvoiceAttachment", Schema = "dbo")]
    #endif
    public partial class InvoiceAttachment
    {
        #if REPEAT // built in InvoiceAttachment.Mapped.cs
        public string _ModelName { get { return "InvoiceAttachment"; } }
        public string _TableName { get { return "tbInvoiceAttachment"; } }
        public string _SelectSQL { get { return "SELECT * FROM " + _TableName; } }
        #endif

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string _dsName = "dsInvoiceAttachment";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _InvoiceFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _Filename;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _FileSize;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _MimeType;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _Notes;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _AttachmentType;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _CreatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _CreatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _UpdatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _UpdatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsDeleted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int64 _SysRowVersion;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _SysRef;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _FileContent;

        private Invoice _InvoiceInvoiceFK;
        private InvoiceAttachmentType _InvoiceAttachmentTypeAttachmentType;

        #if REPEAT // built in InvoiceAttachment.Mapped.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("'null'", "null").Replace("'", "").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return "{\"parameters\" : \"" + this.ToStringUrlParameters(withParents).Replace("'null'", "null").Replace("'", "").Replace("&webix_security=", "").Replace("&", "") + "\"}";
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            string jsonParameters = 
                "&EntryID=" + (EntryID >= 1 ? "'" + EntryID + "'" : "null") + 
                (InvoiceFK < 1 ? "" : withParents ? "&InvoiceFK=[" + InvoiceInvoiceFK.ToStringUrlParameters(withParents) + "]" : "&InvoiceFK='" + InvoiceFK + "'") + 
                "&Filename=" + (string.IsNullOrEmpty(Filename) ? "null" : "'" + Filename + "'") + 
                "&FileSize=" + (FileSize == null ? "null" : "'" + FileSize + "'") + 
                "&MimeType=" + (string.IsNullOrEmpty(MimeType) ? "null" : "'" + MimeType + "'") + 
                "&Notes=" + (string.IsNullOrEmpty(Notes) ? "null" : "'" + Notes + "'") + 
                (AttachmentType == null ? "" : withParents ? "&AttachmentType=[" + InvoiceAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "]" : "&AttachmentType='" + AttachmentType + "'") + 
                "&CreatedBy=" + (CreatedBy == null ? "null" : "'" + CreatedBy + "'") + 
                "&CreatedOn=" + (CreatedOn == null ? "null" : "'" + CreatedOn + "'") + 
                "&UpdatedBy=" + (UpdatedBy == null ? "null" : "'" + UpdatedBy + "'") + 
                "&UpdatedOn=" + (UpdatedOn == null ? "null" : "'" + UpdatedOn + "'") + 
                "&IsDeleted=" + "'" + IsDeleted + "'" +
                "&SysRowVersion=" + "'" + SysRowVersion + "'" +
                "&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "null" : "'" + SysRef + "'") + 
                "&webix_security=";

            return jsonParameters;
        }
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("&", "").Replace("webix_security=", "").Replace("'", "");
        }
        #endif


        [ForeignKey("InvoiceFK")]
        [InverseProperty("InvoiceAttachmentInvoiceFKs")]
        public virtual Invoice InvoiceInvoiceFK
        {
            get
            {
                if (InvoiceFK < 1)
                    return null;

                if (this._InvoiceInvoiceFK == null)
                {
                    this._InvoiceInvoiceFK = DTO.Invoice_X("Select * from tbInvoice where tbInvoice.EntryID = " + InvoiceFK).FirstOrDefault();
                }
                return this._InvoiceInvoiceFK;
            }
        }

        [ForeignKey("AttachmentType")]
        [InverseProperty("InvoiceAttachmentAttachmentTypes")]
        public virtual InvoiceAttachmentType InvoiceAttachmentTypeAttachmentType
        {
            get
            {
                if (AttachmentType == null)
                    return null;

                if (this._InvoiceAttachmentTypeAttachmentType == null)
                {
                    this._InvoiceAttachmentTypeAttachmentType = DTO.InvoiceAttachmentType_X("Select * from tbInvoiceAttachmentType where tbInvoiceAttachmentType.EntryID = " + AttachmentType).FirstOrDefault();
                }
                return this._InvoiceAttachmentTypeAttachmentType;
            }
        }


        #if REPEAT // built in InvoiceAttachment.Mapped.cs
        static public string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            string exec = "Exec " + SysDataSP + " @EntryIDUser = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SesssionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @search = " + MyCode.Utils.valNull(search) + ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);

            return exec;
        }
        #endif

        #if REPEAT // built in InvoiceAttachment.Mapped.cs
        static public string RowFirst(Int32 id, string search = "")
        {
            string exec = "Exec " + SysDataSP + " @EntryIDUser = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SesssionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @search = " + MyCode.Utils.valNull(search) + ", @firstID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

            return exec;
        }
        static public string RowLast(Int32 id, string search = "")
        {
            string exec = "Exec " + SysDataSP + " @EntryIDUser = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SesssionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @search = " + MyCode.Utils.valNull(search) + ", @lastID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

            return exec;
        }
        static public string RowPrevious(Int32 id, string search = "")
        {
            string exec = "Exec " + SysDataSP + " @EntryIDUser = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SesssionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @search = " + MyCode.Utils.valNull(search) + ", @previousID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

            return exec;
        }
        static public string RowNext(Int32 id, string search = "")
        {
            string exec = "Exec " + SysDataSP + " @EntryIDUser = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SesssionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @search = " + MyCode.Utils.valNull(search) + ", @nextID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

            return exec;
        }
        #endif
    }
}
