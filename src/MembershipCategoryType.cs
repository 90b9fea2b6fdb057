using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using System.Dynamic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web;
using System.Globalization;
using System.Diagnostics.Eventing.Reader;
using Newtonsoft.Json.Serialization;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using ErpWeb.Services.MyCode;
using System.Net.NetworkInformation;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in MembershipCategoryType.Mapped.cs
    [Table("tbMembershipCategoryType", Schema = "dbo")]
    #endif
    public partial class MembershipCategoryType
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _MembershipCategoryTypeName;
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
        private static String _SysData = "";

        #if REPEAT // built in MembershipCategoryType.Mapped.cs
        public String _ModelName => "MembershipCategoryType";
        public String _TableName => "tbMembershipCategoryType";
        public String _SelectSQL => $"SELECT * FROM tbMembershipCategoryType";
        public override String ToString() => ToStringUrlParameters(false).Replace("\"", "'").Replace("MembershipCategoryType(", "").Replace(")", "");
        public String ToStringJson(Boolean withParents = true) => ToStringUrlParameters(withParents).Replace("\"", "'").Replace("MembershipCategoryType(", "{").Replace(")", "}").Replace("='", ":'").Replace("=", ":");
        public String ToStringUrlParameters(Boolean withParents = false) => $"MembershipCategoryType(" +
            $"EntryID={(EntryID >= 1 ? $"{EntryID}" : "0")}" +
            $",MembershipCategoryTypeName={(String.IsNullOrEmpty(MembershipCategoryTypeName) ? "null" : $"'{MembershipCategoryTypeName}'")}" +
            $",CreatedBy={(CreatedBy.HasValue ? $"{CreatedBy}" : "null")}" +
            $",CreatedOn={(CreatedOn.HasValue ? $"'{CreatedOn}'" : "null")}" +
            $",UpdatedBy={(UpdatedBy.HasValue ? $"{UpdatedBy}" : "null")}" +
            $",UpdatedOn={(UpdatedOn.HasValue ? $"'{UpdatedOn}'" : "null")}"
            + $",IsDeleted={IsDeleted}"
            + $",SysRowVersion={SysRowVersion}"
            + $")";
        public String ToStringUrl() => ToStringUrlParameters().Replace("MembershipCategoryType(", "").Replace(")", "").Replace("'", "");
        #endif


        #if REPEAT // built in MembershipCategoryType.Mapped.cs
        public virtual async Task<ICollection<MembershipCategory>> MembershipCategoryMembershipCategoryTypeFKs(string sqlFilter = "")
        {
            String sql = $"{SysDataSP}{Utils.GetSessionValue(Sessions.UserEntryID)}{Utils.GetSessionValue(Sessions.SessionID)}{Utils.valNull(sqlFilter)}" +
                         $"SELECT * FROM tbMembershipCategory WHERE MembershipCategoryTypeFK = {EntryID} ORDER BY MembershipCategoryName";
            return await DTO.MembershipCategory_X(sql);
        }
        #endif


        #if REPEAT // built in MembershipCategoryType.Mapped.cs
        public static String ALL(String search = "", int pageNo = 1, int pageSize = 25) => $"SELECT * FROM fsMembershipCategoryType{SysDataSP}{Utils.GetSessionValue(Sessions.UserEntryID)}{Utils.GetSessionValue(Sessions.SessionID)}{Utils.valNull(search)}, {pageNo.ToString(CultureInfo.InvariantCulture)}, {pageSize.ToString(CultureInfo.InvariantCulture)}";
        public static String RowFirst(int id, String search = "") => $"SELECT * FROM fsMembershipCategoryType_RowFirst{SysDataSP}{Utils.GetSessionValue(Sessions.UserEntryID)}{Utils.GetSessionValue(Sessions.SessionID)}{Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";
        public static String RowLast(int id, String search = "") => $"SELECT * FROM fsMembershipCategoryType_RowLast{SysDataSP}{Utils.GetSessionValue(Sessions.UserEntryID)}{Utils.GetSessionValue(Sessions.SessionID)}{Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";
        public static String RowPrevious(int id, String search = "") => $"SELECT * FROM fsMembershipCategoryType_RowPrevious{SysDataSP}{Utils.GetSessionValue(Sessions.UserEntryID)}{Utils.GetSessionValue(Sessions.SessionID)}{Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";
        public static String RowNext(int id, String search = "") => $"SELECT * FROM fsMembershipCategoryType_RowNext{SysDataSP}{Utils.GetSessionValue(Sessions.UserEntryID)}{Utils.GetSessionValue(Sessions.SessionID)}{Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";
        #endif
    }


    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class MembershipCategoryType_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _MembershipCategoryTypeName_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _MembershipCategoryTypeName_2;
        private String _SysData = "";

        public String _ModelName => "MembershipCategoryType_Search";
        public String _SelectSQL => $"SELECT * FROM tbMembershipCategoryType";

        public String Search()
        {
            return $"SELECT * FROM fsMembershipCategoryType_Search{SysDataSP}{Utils.GetSessionValue(Sessions.UserEntryID)}{Utils.GetSessionValue(Sessions.SessionID)}" +
              $"{(EntryID_1 is null ? "" : $", @EntryID_1 = {Utils.valNull(EntryID_1.ToString(), true)}")}" +
              $"{(EntryID_2 is null ? "" : $", @EntryID_2 = {Utils.valNull(EntryID_2.ToString(), true)}")}" +
              $"{(MembershipCategoryTypeName_1 is null ? "" : $", @MembershipCategoryTypeName_1 = {Utils.valNull(MembershipCategoryTypeName_1, false)}")}";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public Int32? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public Int32? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public String MembershipCategoryTypeName_1 { get { return _MembershipCategoryTypeName_1; } set { _MembershipCategoryTypeName_1 = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }





}
