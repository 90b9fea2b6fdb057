using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in NoncorporateDrivingLicenseAttachmentType.cs
    [Table("tbNoncorporateDrivingLicenseAttachmentType", Schema = "dbo")]
    #endif
    public partial class NoncorporateDrivingLicenseAttachmentType {
        #region Model

        #if REPEAT // built in NoncorporateDrivingLicenseAttachmentType.cs
        public string _ModelName { get { return "NoncorporateDrivingLicenseAttachmentType"; } }
        public string _TableName { get { return "tbNoncorporateDrivingLicenseAttachmentType"; } }
        public string _SelectSQL { get { return "select [EntryID],[NoncorporateDrivingLicenseAttachmentTypeName],[IsRequired],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysRowVersion]"; } }
        #endif

        #if REPEAT // built in NoncorporateDrivingLicenseAttachmentType.cs
        public override string ToString() {
            return ToStringUrlParameters().Replace("{", "{{").Replace("}", "}}").Replace("&", "");
        }
        #endif

        public string ToStringJson(bool withParents=true) {
            return ToStringUrlParameters(withParents).Replace("{", "{{")
                .Replace("}", "}}")
                .Replace("[", "&lbk;")
                .Replace("]", "&rbk;")
                .Replace("...", "&...");
        }

        #if REPEAT // built in NoncorporateDrivingLicenseAttachmentType.cs
        public string ToStringUrlParameters(bool withParents=false) {
            return "&" + (EntryID<1?"":"EntryID=" + EntryID.ToString() + "&") + (String.IsNullOrEmpty(NoncorporateDrivingLicenseAttachmentTypeName) ? "" : "NoncorporateDrivingLicenseAttachmentTypeName=" + NoncorporateDrivingLicenseAttachmentTypeName + "&") + "IsRequired=" + IsRequired.ToString() + "&" + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + "IsDeleted=" + IsDeleted.ToString() + "&" + "SysRowVersion=" + SysRowVersion.ToString() + "&" + "...";
        }
        #endif
        public string ToStringUrl() {
            return ToStringUrlParameters().Replace("&", "")
                .Replace("...", "")
                .Replace("{", "");
        }
        #endregion Model
        #region DTO

        // with Children, by Relationship Type
        #if REPEAT // built in NoncorporateDrivingLicenseAttachmentType.cs
        public virtual async Task<ICollection<NoncorporateDrivingLicenseAttachment>> NoncorporateDrivingLicenseAttachmentAttachmentTypes(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.NoncorporateDrivingLicenseAttachment_X("SELECT * FROM tbNoncorporateDrivingLicenseAttachment WHERE AttachmentType = " + this.EntryID.ToString() + (String.IsNullOrEmpty(sqlFilter)?"":" AND " + sqlFilter));
        }
        #endif

        #endregion DTO
        static string _SysDataSP = "sp_NoncorporateDrivingLicenseAttachmentType_sel";
        #if REPEAT // built in NoncorporateDrivingLicenseAttachmentType.cs
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #if REPEAT // built in NoncorporateDrivingLicenseAttachmentType.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "exec " + SysDataSP + " @EntryID_USER = " + Utils.GetSessionValue(Sessions.UserEntryID,"0") + " , @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))+ " , @search = " + Utils.valNull(search) + " , @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + " , @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif

        #if REPEAT // built in NoncorporateDrivingLicenseAttachmentType.cs
        public static string RowFirst(int id, string search = "") { return "exec " + SysDataSP + " @EntryID_USER = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " , @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + " , @search = " + Utils.valNull(search) + " , @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif

        #if REPEAT // built in NoncorporateDrivingLicenseAttachmentType.cs
        public static string RowLast(int id, string search = "") { return "exec " + SysDataSP + " @EntryID_USER = " + Utils.GetSessionValue(Sessions.UserEntryID,"0") + " , @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + " , @search = " + Utils.valNull(search) + " , @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif

        #if REPEAT // built in NoncorporateDrivingLicenseAttachmentType.cs
        public static string RowPrevious(int id, string search = "") { return "exec " + SysDataSP + " @EntryID_USER = " + Utils.GetSessionValue(Sessions.UserEntryID,"0") + " , @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + " , @search = " + Utils.valNull(search) + " , @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif

        #if REPEAT // built in NoncorporateDrivingLicenseAttachmentType.cs
        public static string RowNext(int id, string search = "") { return "exec " + SysDataSP + " @EntryID_USER = " + Utils.GetSessionValue(Sessions.UserEntryID,"0") + " , @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + " , @search = " + Utils.valNull(search) + " , @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif


    }
}
