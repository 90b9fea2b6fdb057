using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models{
	[Table("tbPensionGroup", Schema = "dbo")]
	public partial class PensionGroup {
		public string _ModelName { get { return "PensionGroup"; } }
		public string _TableName { get { return "tbPensionGroup"; } }
		public string _SelectSQL { get { return _sql_select; } }
		private static string _sql_select = "SELECT [EntryID],[ParentFK],[PensionGroupName],[Email],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysUser],[SysDate],[SysRowVersion],[SysRef],[DepartmentFK],[BelongsTo] FROM [tbPensionGroup]";
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private global::System.Int32 _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private global::System.Int32? _ParentFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private global::System.String _PensionGroupName;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private global::System.String _Email;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private global::System.Int32? _CreatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private global::System.DateTime? _CreatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private global::System.Int32? _UpdatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private global::System.DateTime? _UpdatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private global::System.Boolean _IsDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private global::System.Int64 _SysRowVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private global::System.String _SysRef;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private global::System.Int32? _DepartmentFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private global::System.Int32? _BelongsTo;
		public override string ToString() {return ToStringUrlParameters(withParents: false).Replace("%2f", "/").Replace("%3d", "=").Replace("#", ""); }
		public string ToStringJson(Boolean withParents=true) { return ToStringUrlParameters(withParents: withParents).Replace("%2f", "/").Replace("%3d", "=").Replace("{", "%7b").Replace("}", "%7d").Replace("\"", "%22"); }
		public string ToStringUrlParameters(Boolean withParents = false) {
			return "#" + (EntryID < 1 ? "" : "entryID=" + EntryID + "#") + (ParentFK == null ? "" : withParents ? "ParentFK=" + PensionGroupParentFK.ToStringUrlParameters(withParents) + "#" : "ParentFK=" + ParentFK + "#") + (String.IsNullOrEmpty(PensionGroupName) ? "" : "PensionGroupName=" + PensionGroupName + "#") + (String.IsNullOrEmpty(Email) ? "Email=#" : "Email=" + Email + "#") + (CreatedBy == null ? "createdBy=#" : "createdBy=" + CreatedBy + "#") + (CreatedOn == null ? "createdOn=#" : "createdOn=" + CreatedOn + "#") + (UpdatedBy == null ? "updatedBy=#" : "updatedBy=" + UpdatedBy + "#") + (UpdatedOn == null ? "updatedOn=#" : "updatedOn=" + UpdatedOn + "#") + "isDeleted=" + IsDeleted + "#sysRowVersion=" + SysRowVersion + "#" + (String.IsNullOrEmpty(SysRef) ? "sysRef=#" : "sysRef=" + SysRef + "#") + (DepartmentFK == null ? "" : withParents ? "DepartmentFK=" + DepartmentDepartmentFK.ToStringUrlParameters(withParents) + "#" : "DepartmentFK=" + DepartmentFK + "#") + (BelongsTo == null ? "" : withParents ? "BelongsTo=" + NoncorporateBelongsTo.ToStringUrlParameters(withParents) : "BelongsTo=" + BelongsTo + "#") + "";
		}
		public string ToStringUrl() { return ToStringUrlParameters(withParents: false).Replace("#", "").Replace("#", ""); }
		public virtual async Task<ICollection<PensionEntitlement>> PensionEntitlementPensionGroupFKs(string sqlFilter = "") { return DTO.PensionEntitlement(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbPensionEntitlement] WHERE 1=1 AND [PensionGroupFK] = @EntryID" + "" + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID))); }
		public virtual async Task<ICollection<Pensioner>> PensionerPensionGroupFKs(string sqlFilter = "") { return DTO.Pensioner(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbPensioner] WHERE 1=1 AND [PensionGroupFK] = @EntryID" + "" + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID))); }
		public virtual async Task<ICollection<PensionGroup>> PensionGroupParentFKs(string sqlFilter = "") { return DTO.PensionGroup(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbPensionGroup] WHERE 1=1 AND [ParentFK] = @EntryID" + "" + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID))); }
		private PensionGroup _PensionGroupParentFK;
		[ForeignKey("ParentFK"), InverseProperty("PensionGroupParentFKs")]
		public virtual PensionGroup PensionGroupParentFK { get { return ParentFK == null ? null : _PensionGroupParentFK ?? (_PensionGroupParentFK = DTO.PensionGroup_X($" AND PensionGroup.EntryID = " + (ParentFK ?? 0)).FirstOrDefault()); } }
		private Department _DepartmentDepartmentFK;
		[ForeignKey("DepartmentFK"), InverseProperty("PensionGroupDepartmentFKs")]
		public virtual Department DepartmentDepartmentFK { get { return DepartmentFK == null ? null : _DepartmentDepartmentFK ?? (_DepartmentDepartmentFK = DTO.Department_X($" AND Department.EntryID = " + (DepartmentFK ?? 0)).FirstOrDefault()); } }
		private Noncorporate _NoncorporateBelongsTo;
		[ForeignKey("BelongsTo"), InverseProperty("PensionGroupBelongsTos")]
		public virtual Noncorporate NoncorporateBelongsTo { get { return BelongsTo == null ? null : _NoncorporateBelongsTo ?? (_NoncorporateBelongsTo = DTO.Noncorporate_X($" AND Noncorporate.EntryID = " + (BelongsTo ?? 0)).FirstOrDefault()); } }
		public static string ALL(string search = "", int pageNo=1, int pageSize=25){ return "SELECT * FROM " + SysDataSP +"UI_Pensions WHERE SysUser = "+Utils.GetSessionValue(Sessions.UserEntryID)+" AND SysDate = "+Utils.GetSessionValue(Sessions.SessionID)+" AND [TableName] = "+Utils.valNull(search)+" ORDER BY [Block] OFFSET FORMAT((("+pageNo.ToString(CultureInfo.InvariantCulture)+" - 1) * "+pageSize.ToString(CultureInfo.InvariantCulture); }
		public static string RowFirst(int id, string search = ""){ return "SELECT * FROM " + SysDataSP +"UI_Pensions WHERE SysUser = "+Utils.GetSessionValue(Sessions.UserEntryID)+" AND SysDate = "+Utils.GetSessionValue(Sessions.SessionID)+" AND [TableName] = "+Utils.valNull(search)+" ORDER BY [EntryID] ASC OFFSET "+id.ToString(CultureInfo.InvariantCulture); }
		public static string RowLast(int id, string search = ""){ return "SELECT * FROM " + SysDataSP +"UI_Pensions WHERE SysUser = "+Utils.GetSessionValue(Sessions.UserEntryID)+" AND SysDate = "+Utils.GetSessionValue(Sessions.SessionID)+" AND [TableName] = "+Utils.valNull(search)+" ORDER BY [EntryID] OFFSET "+id.ToString(CultureInfo.InvariantCulture);}
		public static string RowPrevious(int id, string search = ""){ return "SELECT * FROM " + SysDataSP +"UI_Pensions WHERE SysUser = "+Utils.GetSessionValue(Sessions.UserEntryID)+" AND SysDate = "+Utils.GetSessionValue(Sessions.SessionID)+" AND [TableName] = "+Utils.valNull(search)+" ORDER BY [EntryID] ASC OFFSET "+id.ToString(CultureInfo.InvariantCulture);}
		public static string RowNext(int id, string search = ""){ return "SELECT * FROM " + SysDataSP +"UI_Pensions WHERE SysUser = "+Utils.GetSessionValue(Sessions.UserEntryID)+" AND SysDate = "+Utils.GetSessionValue(Sessions.SessionID)+" AND [TableName] = "+Utils.valNull(search)+" ORDER BY [EntryID] ASC OFFSET "+id.ToString(CultureInfo.InvariantCulture); }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? BelongsTo { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? DepartmentFK { get; set; }
		public string Email { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public int? ParentFK { get; set; }
		public string PensionGroupName { get; set; }
		public string PensionCategory { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}
	public partial class PensionGroup_Search {
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private Int32? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private Int32? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private String _PensionGroupName_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private String _Email_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private Int32? _DepartmentFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private Int32? _DepartmentFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private Int32? _ParentFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private Int32? _ParentFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private String _Text_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private String _Text_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private Int32? _BelongsTo_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private Int32? _BelongsTo_2;
		private string _SQL = "SELECT [EntryID],[ParentFK],[PensionGroupName],[Email],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysUser],[SysDate],[SysRowVersion],[SysRef],[DepartmentFK],[BelongsTo] FROM [tbPensionGroup]";
		#if REPEAT // built in PensionGroup_Search.cs
		public string Search() {return "SELECT * FROM "+ SysDataSP +"UI_Pensions WHERE SysUser = "+Utils.GetSessionValue(Sessions.UserEntryID)+" AND SysDate = "+Utils.GetSessionValue(Sessions.SessionID)+((EntryID_1 == null) ? "" : "" + Utils.valNull(EntryID_1.ToString(), true) + "")+((EntryID_2 == null) ? "" : "" + Utils.valNull(EntryID_2.ToString(), true) + "")+((ParentFK_1 == null) ? "" : "" + Utils.valNull(ParentFK_1.ToString(), true) + "")+((ParentFK_2 == null) ? "" : "" + Utils.valNull(ParentFK_2.ToString(), true) + "")+((PensionGroupName_1 == null) ? "" : "" + Utils.valNull(PensionGroupName_1, false) + "")+((Email_1 == null) ? "" : "" + Utils.valNull(Email_1, false) + "")+((DepartmentFK_1 == null) ? "" : "" + Utils.valNull(DepartmentFK_1.ToString(), true) + "")+((DepartmentFK_2 == null) ? "" : "" + Utils.valNull(DepartmentFK_2.ToString(), true) + "")+((BelongsTo_1 == null) ? "" : "" + Utils.valNull(BelongsTo_1.ToString(), true) + "")+((BelongsTo_2 == null) ? "" : "" + Utils.valNull(BelongsTo_2.ToString(), true) + "");}
		#endif
	}
}
