using System;
using System.Collections.Generic;
using System.Web;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema; 
using System.Diagnostics;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbACLRole", Schema = "dbo")]
    public partial class ACLRole
    {
        public string _ModelName
        {
            get { return "ACLRole"; }
        }
        public string _TableName
        {
            get { return "tbACLRole"; }
        }
        #if REPEAT // built in ACLRole_Partial.cs
        public string _SelectSQL
        {
            get { return "SELECT * FROM vw_tbACLRole WHERE vw_tbACLRole.EntryID = "; }
        }
        #endif
        static string SysDataSP = "SP_tbACLRole"; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _EntryID; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _RoleName; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _SecLevel; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool _IsDenied; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _CreatedBy; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _CreatedOn; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _UpdatedBy; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _UpdatedOn; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool _IsDeleted; [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        long _SysRowVersion;

        #if REPEAT // built in ACLRole_Partial.cs
        public override string ToString()
        { return this.ToStringUrlParameters().Replace("&", "&amp;").Replace("?", "").Replace("=", ""); }
        #endif

        #if REPEAT // built in ACLRole_Partial.cs
        public string ToStringJson(bool withParents = true)
        { return this.ToStringUrlParameters(withParents).Replace("&", "&amp;").Replace("?", "").Replace("=", ":").Replace("&amp;", ",").Replace("\\", "\\/"); }
        #endif

        #if REPEAT // built in ACLRole_Partial.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "&") +
                (string.IsNullOrEmpty(RoleName) ? "" : "RoleName=" + RoleName + "&") +
                (!SecLevel.HasValue ? "" : "SecLevel=" + SecLevel.ToString() + "&") +
                "IsDenied=" + IsDenied.ToString() + "&" +
                (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                "IsDeleted=" + IsDeleted.ToString() + "&" +
                "SysRowVersion=" + SysRowVersion.ToString() + "&";
        }
        #endif

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        public virtual async Task<ICollection<MenuAssign>> MenuAssignACLRoleFKs(string sqlFilter = "")
        {
            if (_MenuAssignACLRoleFKs == null)
                _MenuAssignACLRoleFKs = DTO.MenuAssign_X("SELECT * FROM " +
                   " vw_tbMenuAssign WHERE vw_tbMenuAssign.ACLRoleFK = " + this.EntryID + sqlFilter);
            return _MenuAssignACLRoleFKs;
        } ICollection<MenuAssign> _MenuAssignACLRoleFKs;
        public virtual async Task<ICollection<ObjectRole>> ObjectRoleACLRoleFKs(string sqlFilter = "")
        {
            if (_ObjectRoleACLRoleFKs == null)
                _ObjectRoleACLRoleFKs = DTO.ObjectRole_X("SELECT * FROM " +
                   " vw_tbObjectRole WHERE vw_tbObjectRole.ACLRoleFK = " + this.EntryID + sqlFilter);
            return _ObjectRoleACLRoleFKs;
        } ICollection<ObjectRole> _ObjectRoleACLRoleFKs;
        public virtual async Task<ICollection<UserRole>> UserRoleACLRoleFKs(string sqlFilter = "")
        {
            if (_UserRoleACLRoleFKs == null)
                _UserRoleACLRoleFKs = DTO.UserRole_X("SELECT * FROM " +
                   " vw_tbUserRole WHERE vw_tbUserRole.ACLRoleFK = " + this.EntryID + sqlFilter);
            return _UserRoleACLRoleFKs;
        } ICollection<UserRole> _UserRoleACLRoleFKs;

        public static string ALL(
            string search = "",
            int pageNo = 1,
            int pageSize = 25)
        {
            return
                "exec " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @Search=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture) + "";
        }

        public static string RowFirst(
            int id,
            string search = "")
        {
            return
                "exec " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @Search=" + Utils.valNull(search) + ", @RowOffset=-1, @DataEntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(
            int id,
            string search = "")
        {
            return
                "exec " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @Search=" + Utils.valNull(search) + ", @RowOffset=1, @DataEntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(
            int id,
            string search = "")
        {
            return
                "exec " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @Search=" + Utils.valNull(search) + ", @RowOffset=-2, @DataEntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(
            int id,
            string search = "")
        {
            return
                "exec " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @Search=" + Utils.valNull(search) + ", @RowOffset=2, @DataEntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string ALLWithIsDeleted(
            string search = "",
            int pageNo = 1,
            int pageSize = 25)
        {
            return
                "exec SP_tbACLRole @IsDeleted=1, @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @Search=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
    }
}
