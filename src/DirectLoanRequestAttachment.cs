using System.Linq;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Text.RegularExpressions;

namespace ErpWeb.Services.Models
{
    [Table("tbDirectLoanRequestAttachment", Schema = "dbo")]
    public partial class DirectLoanRequestAttachment
    {
        #region constructors



        #endregion region constructors

        #if REPEAT // built in DirectLoanRequestAttachment.Mapped.cs
        private DirectLoanRequest _DirectLoanRequestDirectLoanRequestFK;
        private DirectLoanRequestAttachmentType _DirectLoanRequestAttachmentTypeAttachmentType;
        #endif

        #if REPEAT // built in DirectLoanRequestAttachment.Mapped.cs
        private static string _SysDataSP = "spx.DirectLoanRequestAttachment";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #if REPEAT // built in DirectLoanRequestAttachment.Mapped.cs
        public string _ModelName { get { return "DirectLoanRequestAttachment"; } }
        public string _TableName { get { return "tbDirectLoanRequestAttachment"; } }
        public string _SelectSQL { get { return "select * from dbo.vDirectLoanRequestAttachment order by 1"; } }
        #endif

        #if REPEAT // built in DirectLoanRequestAttachment.Mapped.cs
        public override string ToString() { return Regex.Replace(ToStringUrlParameters(), @"(?<=(^|\[|\],)\w+):", ":\"").Replace("[", "{").Replace("],", "\","); }
        public string ToStringJson(bool withParents = true) { return Regex.Replace(ToStringUrlParameters(withParents), @"(?<=(^|\[|\],)\w+):", ":\"").Replace("[", "{").Replace("]", "\"}").Replace("{,", "{").Replace(",,", ","); }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "["
                + (EntryID >= 1 ? ("EntryID:" + EntryID.ToString() + "],") : "")
                + (DirectLoanRequestFK < 1 ? "" : (withParents ? ("DirectLoanRequestDirectLoanRequestFK:" + DirectLoanRequestDirectLoanRequestFK.ToStringUrlParameters(withParents) + "],") : ("DirectLoanRequestFK:" + DirectLoanRequestFK.ToString() + "],")))
                + (string.IsNullOrEmpty(Filename) ? "" : ("Filename:" + Filename + "],"))
                + (!FileSize.HasValue ? "" : ("FileSize:" + FileSize.ToString() + "],"))
                + (string.IsNullOrEmpty(MimeType) ? "" : ("MimeType:" + MimeType + "],"))
                + (string.IsNullOrEmpty(Notes) ? "" : ("Notes:" + Notes + "],"))
                + (!AttachmentType.HasValue ? "" : (withParents ? ("DirectLoanRequestAttachmentTypeAttachmentType:" + DirectLoanRequestAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "],") : ("AttachmentType:" + AttachmentType.ToString() + "],")))
                + (!CreatedBy.HasValue ? "" : ("CreatedBy:" + CreatedBy.ToString() + "],"))
                + (!CreatedOn.HasValue ? "" : ("CreatedOn:" + CreatedOn.ToString() + "],"))
                + (!UpdatedBy.HasValue ? "" : ("UpdatedBy:" + UpdatedBy.ToString() + "],"))
                + (!UpdatedOn.HasValue ? "" : ("UpdatedOn:" + UpdatedOn.ToString() + "],"))
                + "IsDeleted:" + IsDeleted.ToString() + "],"
                + "SysRowVersion:" + SysRowVersion.ToString() + "],"
                + (string.IsNullOrEmpty(SysRef) ? "" : ("SysRef:" + SysRef + "],"))
                + "";
        }
        #endif

        #if REPEAT // built in DirectLoanRequestAttachment.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("[", "").Replace("],", "").Replace("]", "");
        }
        #endif

        #if REPEAT // built in DirectLoanRequestAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search)
                + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
                + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in DirectLoanRequestAttachment.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search)
                + ", @RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in DirectLoanRequestAttachment.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search)
                + ", @RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in DirectLoanRequestAttachment.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search)
                + ", @RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in DirectLoanRequestAttachment.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search)
                + ", @RowNext=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #region generated models

        #region Parent models

        // EntryID: DirectLoanRequestFK -> tbDirectLoanRequest.EntryID
        #if REPEAT // built in DirectLoanRequestAttachment.Mapped.cs
        [ForeignKey("DirectLoanRequestFK")]
        [InverseProperty("DirectLoanRequestAttachmentDirectLoanRequestFKs")]
        public virtual DirectLoanRequest DirectLoanRequestDirectLoanRequestFK
        {
            get
            {
                return this.DirectLoanRequestFK < 1 ? null : (_DirectLoanRequestDirectLoanRequestFK != null ? _DirectLoanRequestDirectLoanRequestFK
                    : (_DirectLoanRequestDirectLoanRequestFK = DTO.DirectLoanRequest_X("SELECT * FROM tbDirectLoanRequest WHERE EntryID=" + DirectLoanRequestFK.ToString()).FirstOrDefault()));
            }
        }
        #endif
        // EntryID: AttachmentType -> tbDirectLoanRequestAttachmentType.EntryID
        #if REPEAT // built in DirectLoanRequestAttachment.Mapped.cs
        [ForeignKey("AttachmentType")]
        [InverseProperty("DirectLoanRequestAttachmentAttachmentTypes")]
        public virtual DirectLoanRequestAttachmentType DirectLoanRequestAttachmentTypeAttachmentType
        {
            get
            {
                return !this.AttachmentType.HasValue ? null : (_DirectLoanRequestAttachmentTypeAttachmentType != null ? _DirectLoanRequestAttachmentTypeAttachmentType
                    : (_DirectLoanRequestAttachmentTypeAttachmentType = DTO.DirectLoanRequestAttachmentType_X("SELECT * FROM tbDirectLoanRequestAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault()));
            }
        }
        #endif

        #endregion Parent models

        #endregion region generated models
    }
}
