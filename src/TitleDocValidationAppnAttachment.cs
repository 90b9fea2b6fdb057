using System.Linq;
using System;
using System.Web;
using System.Globalization;
using System.ComponentModel.DataAnnotations;                // [Key]
using System.ComponentModel.DataAnnotations.Schema;         // [Table]
using System.Data.SqlClient;                                // SqlParameter
using System.Data;                                          // DataTable
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in TitleDocValidationAppnAttachmentModels.cs
    [Table("tbTitleDocValidationAppnAttachment", Schema = "dbo")]
    #endif
    public partial class TitleDocValidationAppnAttachment
    {
        #region Attributes
        //lookup
        private TitleDocValidationAppn titleDocValidationAppn;
        private TitleDocValidationAppnAttachmentType attachmentType;

        [InverseProperty("TitleDocValidationAppnAttachmentTitleDocValidationAppnFKs")]
        [ForeignKey("TitleDocValidationAppnFK")]
        public virtual TitleDocValidationAppn TitleDocValidationAppnTitleDocValidationAppnFK
        {
            get
            {
                if (TitleDocValidationAppnFK < 1) return null;
                return titleDocValidationAppn ?? (titleDocValidationAppn = DTO.TitleDocValidationAppn_X("SELECT * FROM tbTitleDocValidationAppn WHERE EntryID = " + TitleDocValidationAppnFK.ToString()).FirstOrDefault());
            }
        }

        [InverseProperty("TitleDocValidationAppnAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual TitleDocValidationAppnAttachmentType TitleDocValidationAppnAttachmentTypeAttachmentType
        {
            get
            {
                if (!AttachmentType.HasValue) return null;
                return attachmentType ?? (attachmentType = DTO.TitleDocValidationAppnAttachmentType_X("SELECT * FROM tbTitleDocValidationAppnAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault());
            }
        }
        #endregion Attributes

        #region Methods
        public string _ModelName { get { return "TitleDocValidationAppnAttachment"; } }
        public string _TableName { get { return "tbTitleDocValidationAppnAttachment"; } }
        public string _SelectSQL { get { return @"SELECT * FROM [dbo].[tbTitleDocValidationAppnAttachment] WITH (NOLOCK) "; } }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("\"", "\\\"").Replace("{", "").Replace(",", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\"", "\\\"").Replace("{", "").Replace("False", "false").Replace("True", "true").Replace("System.", "");
        }

        #if REPEAT // built in TitleDocValidationAppnAttachmentModels.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            string sParameters = "";
            sParameters += "{";                                                 // json object
            sParameters += EntryID < 1 ? "" : "\"EntryID\":" + EntryID.ToString() + ",";
            sParameters += TitleDocValidationAppnFK < 1 ? "" : withParents ? "\"TitleDocValidationAppnTitleDocValidationAppnFK\":" + TitleDocValidationAppnTitleDocValidationAppnFK.ToStringUrlParameters(withParents) + "," : "\"TitleDocValidationAppnFK\":" + TitleDocValidationAppnFK.ToString() + ",";
            sParameters += string.IsNullOrEmpty(Filename) ? "" : "\"Filename\":" + "\"" + Filename + "\"" + ",";
            sParameters += !FileSize.HasValue ? "" : "\"FileSize\":" + FileSize.ToString() + ",";
            sParameters += string.IsNullOrEmpty(MimeType) ? "" : "\"MimeType\":" + "\"" + MimeType + "\"" + ",";
            sParameters += string.IsNullOrEmpty(Notes) ? "" : "\"Notes\":" + "\"" + Notes + "\"" + ",";
            sParameters += !AttachmentType.HasValue ? "" : withParents ? "\"TitleDocValidationAppnAttachmentTypeAttachmentType\":" + TitleDocValidationAppnAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "," : "\"AttachmentType\":" + AttachmentType.ToString() + ",";
            sParameters += !CreatedBy.HasValue ? "" : "\"CreatedBy\":" + CreatedBy.ToString() + ",";
            sParameters += !CreatedOn.HasValue ? "" : "\"CreatedOn\":" + CreatedOn.ToString() + ",";
            sParameters += !UpdatedBy.HasValue ? "" : "\"UpdatedBy\":" + UpdatedBy.ToString() + ",";
            sParameters += !UpdatedOn.HasValue ? "" : "\"UpdatedOn\":" + UpdatedOn.ToString() + ",";
            sParameters += "\"IsDeleted\":" + IsDeleted.ToString() + ",";
            sParameters += "\"SysRowVersion\":" + SysRowVersion.ToString() + ",";
            sParameters += string.IsNullOrEmpty(SysRef) ? "" : "\"SysRef\":" + "\"" + SysRef + "\"" + ",";
            sParameters += "}";                                                 // json object
            return sParameters;
        }
        #endif

        public string ToStringUrl()                      
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(",", "");
        }

        public static string SysDataSP { private get; set; } = "nspTitleDocValidationAppnAttachment_SD";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " " + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @RowsSearch=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @RowsSearch=" + Utils.valNull(search) + ", @RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @RowsSearch=" + Utils.valNull(search) + ", @RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @RowsSearch=" + Utils.valNull(search) + ", @RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @RowsSearch=" + Utils.valNull(search) + ", @RowNext=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion Methods
    }
}
