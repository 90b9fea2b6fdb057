using System.Linq;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in BusinessRule.Mapped.cs
    [Table("tbBusinessRule", Schema = "dbo")]
    #endif
    public partial class BusinessRule
    {
        #if REPEAT // built in BusinessRule.Mapped.cs
        public string _ModelName { get { return "BusinessRule"; } } // Do Not Edit
        public string _TableName { get { return "tbBusinessRule"; } } // Do Not Edit
        public string _SelectSQL { get { return DTO.BusinessRule_X; } } // Do Not Edit
        #endif

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Rulename;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _WhyNeeded;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.DateTime? _CreatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.DateTime? _UpdatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ACLRoleFKValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;

        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("&", "\r").Replace("?", "").Replace("=", ": ");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", "\r").Replace("?", "").Replace("=", ": ").Replace("\r", ",\r").Replace("  ", " ");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                    + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
                    + (string.IsNullOrEmpty(Rulename) ? "" : "Rulename=" + Rulename + "&")
                    + (string.IsNullOrEmpty(WhyNeeded) ? "" : "WhyNeeded=" + WhyNeeded + "&")
                    + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                    + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                    + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                    + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                    + "IsDeleted="
                    + IsDeleted.ToString() + "&"
                    + "SysRowVersion="
                    + SysRowVersion.ToString()
                    + "&"
                    + (ACLRoleFK == null ? "" : !withParents ? "ACLRoleFK=" + ACLRoleFK.ToString() + "&" : "" + ACLRoleACLRoleFK.ToStringUrlParameters(withParents) + "&")
                    + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                    + "";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", ";").Replace("=", ":");
        }

        #if REPEAT // built in BusinessRule.Mapped.cs
        [ForeignKey("ACLRoleFK")]
        [InverseProperty("BusinessRuleACLRoleFKs")]
        public virtual ACLRole ACLRoleACLRoleFK
        {
            get
            {
                if (!ACLRoleFK.HasValue)
                    return null;

                return _ACLRoleACLRoleFK ?? (_ACLRoleACLRoleFK = DTO.ACLRole_X(" and " + nameof(DTO.ACLRole_X) + "." + nameof(ACLRole.EntryID) + "=" + ACLRoleFK.ToString()).FirstOrDefault());
            }
        }
        #endif

        private ACLRole _ACLRoleACLRoleFK;

        #if REPEAT // built in BusinessRule.Mapped.cs
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<BusinessRuleOverride>> BusinessRuleOverrideBusinessRuleFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.BusinessRuleOverride_X("" + nameof(DTO.BusinessRuleOverride_X)
                                                             + "." +
                                                             nameof(BusinessRuleOverride.BusinessRulefk)
                                                             + "="
                                                             + EntryID
                                                            + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter)
                                                             , false);
        }
        #endif

        #if REPEAT // built in BusinessRule.Mapped.cs
        public static string SysDataSP { private get; set; } = Globals.Globals.DTOII_SPSSchema;
        #endif

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + ".sp_BusinessRule_ALL"
                 + " @UserEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID)
                 + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                 + ",@Search=" + Utils.valNull(search)
                 + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                 + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
                 + "";
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".sp_BusinessRule_ROW"
                                       + " @UserEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID)
                                       + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                                       + ",@Search=" + Utils.valNull(search)
                                       + ",@ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                                       + "";
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".sp_BusinessRule_ROW"
                                       + " @UserEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID)
                                       + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                                       + ",@Search=" + Utils.valNull(search)
                                       + ",@LastID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                                       + "";
        }

        #if REPEAT // built in BusinessRule.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".sp_BusinessRule_ROW"
                             + " @UserEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID)
                             + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                             + ",@Search=" + Utils.valNull(search)
                             + ",@PreviousID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                             + "";
        }
        #endif

        #if REPEAT // built in BusinessRule.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".sp_BusinessRule_ROW"
                                       + " @UserEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID)
                                       + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                                       + ",@Search=" + Utils.valNull(search)
                                       + ",@NextID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                                       + "";
        }
        #endif
    }
}
