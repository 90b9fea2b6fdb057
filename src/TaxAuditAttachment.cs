using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Web;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in TaxAuditAttachment.Mapped.cs
    [Table("tbTaxAuditAttachment", Schema = "dbo")]
    #endif
    public partial class TaxAuditAttachment
    {
        #if REPEAT // built in TaxAuditAttachment.Mapped.cs
        public string _ModelName { get { return "TaxAuditAttachment"; } }
        public string _TableName { get { return "tbTaxAuditAttachment"; } }
        public string _SelectSQL { get { return "select * from [dbo].[vTaxAuditAttachment]"; } }
        #endif
        private static string sTable = "tbTaxAuditAttachment";

        #if REPEAT // built in TaxAuditAttachment.Mapped.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("Table", "").Replace("ExtensionData", "").Replace(",", "");
        }
        #endif

        #if REPEAT // built in TaxAuditAttachment.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("Table", "").Replace("ExtensionData", "").Replace("True", "true").Replace("False", "false").Replace("\t", ",");
        }
        #endif

        #if REPEAT // built in TaxAuditAttachment.Mapped.cs
        public string ToStringUrlParameters(
         bool withParents = false
        )
        {
            return ""
                + "," + (this.EntryID < 1 ? "EntryID=," : "EntryID=" + this.EntryID.ToString() + ",")
                + (this.TaxAuditFK >= 1 ? (withParents ? "TaxAuditFK=" + this.TaxAuditTaxAuditFK.ToStringUrlParameters(withParents) + "," : "TaxAuditFK=" + this.TaxAuditFK.ToString() + ",") : "")
                + (string.IsNullOrEmpty(this.Filename) ? "Filename=," : "Filename=" + this.Filename + ",")
                + (!this.FileSize.HasValue ? "FileSize=," : "FileSize=" + this.FileSize.ToString() + ",")
                + (string.IsNullOrEmpty(this.MimeType) ? "MimeType=," : "MimeType=" + this.MimeType + ",")
                + (string.IsNullOrEmpty(this.Notes) ? "Notes=," : "Notes=" + this.Notes + ",")
                + (!this.AttachmentType.HasValue ? "" : (withParents ? "AttachmentType=" + this.TaxAuditAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "," : "AttachmentType=" + this.AttachmentType.ToString() + ","))
                + (!this.CreatedBy.HasValue ? "CreatedBy=," : "CreatedBy=" + this.CreatedBy.ToString() + ",")
                + (!this.CreatedOn.HasValue ? "CreatedOn=," : "CreatedOn=" + this.CreatedOn.ToString() + ",")
                + (!this.UpdatedBy.HasValue ? "UpdatedBy=," : "UpdatedBy=" + this.UpdatedBy.ToString() + ",")
                + (!this.UpdatedOn.HasValue ? "UpdatedOn=," : "UpdatedOn=" + this.UpdatedOn.ToString() + ",")
                + "IsDeleted=" + this.IsDeleted.ToString()
                + ",SysRowVersion=" + this.SysRowVersion.ToString() + ","
                + (string.IsNullOrEmpty(this.SysRef) ? "SysRef=," : "SysRef=" + this.SysRef + ",")
                + "";
        }
        #endif

        #if REPEAT // built in TaxAuditAttachment.Mapped.cs
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("TaxAuditFK=", "").Replace("TaxAuditFK=,", "").Replace(",", "");
        }
        #endif

        [ForeignKey("TaxAuditFK")]
        [InverseProperty("TaxAuditAttachmentTaxAuditFKs")]
        public virtual TaxAudit TaxAuditTaxAuditFK
        {
            get
            {
                return this.TaxAuditFK >= 1 ? this._TaxAuditTaxAuditFK ??
                    (this._TaxAuditTaxAuditFK = DTO.TaxAudit_X("select * from vTaxAudit where EntryID=" + this.TaxAuditFK.ToString()).FirstOrDefault()) : null;
            }
        } // TaxAudit

        [ForeignKey("AttachmentType")]
        [InverseProperty("TaxAuditAttachmentAttachmentTypes")]
        public virtual TaxAuditAttachmentType TaxAuditAttachmentTypeAttachmentType
        {
            get
            {
                return this.AttachmentType.HasValue ? this._TaxAuditAttachmentTypeAttachmentType ??
                    (this._TaxAuditAttachmentTypeAttachmentType = DTO.TaxAuditAttachmentType_X("select * from vTaxAuditAttachmentType where EntryID=" + this.AttachmentType.ToString()).FirstOrDefault()) : null;
            }
        } // TaxAuditAttachmentType

        #region Properties

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _EntryID;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _TaxAuditFK;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Filename;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _FileSize;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _MimeType;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Notes;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _AttachmentType;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CreatedBy;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SysRef;

        #endregion Properties


        #region Foreign Properties

        // don't declare function/property with same name as Foreign Properties
        private TaxAudit _TaxAuditTaxAuditFK;

        private TaxAuditAttachmentType _TaxAuditAttachmentTypeAttachmentType;

        #endregion Foreign Properties


        #region Methods

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return ""
                + "exec " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                + ",@a1=" + MyCode.Utils.valNull(search)
                + ",@a2=" + pageNo.ToString(CultureInfo.InvariantCulture)
                + ",@a3=" + pageSize.ToString(CultureInfo.InvariantCulture)
            ;
        }

        public static string RowFirst(int id, string search = "")
        {
            return ""
                + "exec " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                + " ,@a1=" + MyCode.Utils.valNull(search)
                + " ,@a2=" + id.ToString(CultureInfo.InvariantCulture)
            ;
        }

        public static string RowLast(int id, string search = "")
        {
            return ""
                + "exec " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                + " ,@a1=" + MyCode.Utils.valNull(search)
                + " ,@a2=" + id.ToString(CultureInfo.InvariantCulture)
            ;
        }

        public static string RowPrevious(int id, string search = "")
        {
            return ""
                + "exec " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                + " ,@a1=" + MyCode.Utils.valNull(search)
                + " ,@a2=" + id.ToString(CultureInfo.InvariantCulture)
            ;
        }

        public static string RowNext(int id, string search = "")
        {
            return ""
                + "exec " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                + " ,@a1=" + MyCode.Utils.valNull(search)
                + " ,@a2=" + id.ToString(CultureInfo.InvariantCulture)
            ;
        }
        #endregion Methods

    }// TaxAuditAttachment

}// ErpWeb.Services.Models
