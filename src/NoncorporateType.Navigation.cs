using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{        
    [Table("tbNoncorporateType", Schema = "dbo")]
    public partial class NoncorporateType
    {
        #region Generated Scripts
        #if REPEAT // built in NoncorporateType.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _NoncorporateTypeName;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _ParentFK;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _AcctOfficer;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _CreatedBy;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _UpdatedBy;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsDeleted;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int64 _SysRowVersion;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;
        #endif
                            
        #if REPEAT // built in NoncorporateType.cs
        public string _ModelName { get { return "NoncorporateType"; } }
        public string _TableName { get { return "tbNoncorporateType"; } }
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbNoncorporateType]"; } }
        #endif

        private NoncorporateType _NoncorporateTypeParentFK;        
        private Employee _EmployeeAcctOfficer;

        private static string _StaticModelName = "NoncorporateType";
        
        #if REPEAT // built in NoncorporateType.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&amp;", "&").Replace("&quot;", "\"").Replace("?", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("&quot;", "\"").Replace("\\", "/").Replace("\"", "'").Replace("\t", " ");
        }
        #endif

        /// <summary>
        /// Export class object to URL query parameter string
        /// </summary>
        /// <param name="withParents"></param>
        /// <returns></returns>
        #if REPEAT // built in NoncorporateType.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                            (EntryID < 1 ? "" : "EntryID=" + EntryID + "&amp;") +
                            (string.IsNullOrEmpty(NoncorporateTypeName) ? "" : "NoncorporateTypeName=" + NoncorporateTypeName + "&amp;") +
                            (!ParentFK.HasValue ? "" : withParents ? "NoncorporateTypeParentFK=" + NoncorporateTypeParentFK.ToStringUrlParameters(withParents) + "&amp;" : "ParentFK=" + ParentFK + "&amp;") +
                            (!AcctOfficer.HasValue ? "" : withParents ? "EmployeeAcctOfficer=" + EmployeeAcctOfficer.ToStringUrlParameters(withParents) + "&amp;" : "AcctOfficer=" + AcctOfficer + "&amp;") +
                            (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&amp;") +
                            (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&amp;") +
                            (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&amp;") +
                            (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&amp;") +
                            "IsDeleted=" + IsDeleted + "&amp;" +
                            "SysRowVersion=" + SysRowVersion + "&amp;" +
                            (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&amp;") +
                            "";
        }
        #endif
        /// <summary>
        /// Only dispay as url
        /// </summary>
        /// <returns></returns>
        #if REPEAT // built in NoncorporateType.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("EntryID=&", "").Replace("&amp;", "");
        }
        #endif
        #endregion

        #region Navigation Scripts
        #if REPEAT // built in NoncorporateType.cs
        public virtual async Task<System.Collections.Generic.ICollection<NoncorporateTag>> NoncorporateTagNoncorporateTypeFKs(string sqlFilter = "")
        {
            var NoncorporateTagNoncorporateTypeFKs = DTO.NoncorporateTag_X("SELECT * FROM [dbo].[tbNoncorporateTag] WHERE NoncorporateTypeFK = " + EntryID + sqlFilter);
            return NoncorporateTagNoncorporateTypeFKs;
        }
        public virtual async Task<System.Collections.Generic.ICollection<NoncorporateType>> NoncorporateTypeParentFKs(string sqlFilter = "")
        {
            var NoncorporateTypeParentFKs = DTO.NoncorporateType_X("SELECT * FROM [dbo].[tbNoncorporateType] WHERE ParentFK = " + EntryID + sqlFilter);
            return NoncorporateTypeParentFKs;
        }
        #endif
        [ForeignKey("ParentFK")]
        [InverseProperty("NoncorporateTypeParentFKs")]
        public virtual NoncorporateType NoncorporateTypeParentFK
        {
            get { return ParentFK == null ? null : _NoncorporateTypeParentFK ?? (_NoncorporateTypeParentFK = DTO.NoncorporateType_X("SELECT * FROM [dbo].[tbNoncorporateType] WHERE EntryID = " + ParentFK).FirstOrDefault()); }
        }
        [ForeignKey("AcctOfficer")]
        [InverseProperty("NoncorporateTypeAcctOfficers")]
        public virtual Employee EmployeeAcctOfficer
        {
            get { return AcctOfficer == null ? null : _EmployeeAcctOfficer ?? (_EmployeeAcctOfficer = DTO.Employee_X("SELECT * FROM [dbo].[tbEmployee] WHERE EntryID = " + AcctOfficer).FirstOrDefault()); }
        }
        #endregion

        #if REPEAT // built in NoncorporateType.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec dbo.[" + SysDataSP + "App_Json] '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', @search = " + Utils.valNull(search) + ", @pageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec dbo.[" + SysDataSP + "App_Json] '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', @search = " + Utils.valNull(search) + ", @rowFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec dbo.[" + SysDataSP + "App_Json] '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', @search = " + Utils.valNull(search) + ", @rowLast = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec dbo.[" + SysDataSP + "App_Json] '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', @search = " + Utils.valNull(search) + ", @rowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec dbo.[" + SysDataSP + "App_Json] '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', @search = " + Utils.valNull(search) + ", @rowNext = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
    }

    public partial class NoncorporateType_Search
    {
        #region Generated Scripts
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _NoncorporateTypeName_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _ParentFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _AcctOfficer_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _NoncorporateTypeName_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _ParentFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _AcctOfficer_2;
                            
        private string _ModelName = "NoncorporateType";

        #if REPEAT // built in NoncorporateType_Search.cs
        public string Search()
        {
            return "exec dbo.[" + SysDataSP + "App_Json] '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "'" + 
                (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) + 
                (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) + 
                (NoncorporateTypeName_1 == null ? "" : ", @NoncorporateTypeName_1 = " + Utils.valNull(NoncorporateTypeName_1, false)) + 
                (!ParentFK_1.HasValue ? "" : ", @ParentFK_1 = " + Utils.valNull(ParentFK_1.ToString(), true)) + 
                (!ParentFK_2.HasValue ? "" : ", @ParentFK_2 = " + Utils.valNull(ParentFK_2.ToString(), true)) + 
                (!AcctOfficer_1.HasValue ? "" : ", @AcctOfficer_1 = " + Utils.valNull(AcctOfficer_1.ToString(), true)) + 
                (!AcctOfficer_2.HasValue ? "" : ", @AcctOfficer_2 = " + Utils.valNull(AcctOfficer_2.ToString(), true)) +
                ""; 
        }
        #endif
        #endregion
    }
}
