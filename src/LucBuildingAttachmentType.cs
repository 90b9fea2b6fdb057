using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using ErpWeb.Services;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{

	#if REPEAT // built in LucBuildingAttachmentType.Mapped.cs
	[Table("tbLucBuildingAttachmentType", Schema="dbo")]
	#endif
	public partial class LucBuildingAttachmentType 
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _LucBuildingAttachmentTypeName;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsRequired;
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

		private static string _TableSelectAll = $"select {Globals.Globals.TableSelectTopThousand}{Globals.Globals.LucModule}.tbLucBuildingAttachmentType.*{Globals.Globals.TableSelectAllVirtualColumns} from {Globals.Globals.LucModule}.tbLucBuildingAttachmentType WITH (READPAST)";

		#if REPEAT // built in LucBuildingAttachmentType.Mapped.cs
		public string _ModelName { get { return "LucBuildingAttachmentType"; }}
        public string _TableName { get { return @"LucBuildingAttachmentType"; }}
        public string _SelectSQL { get { return _TableSelectAll; }}
		#endif

		#if REPEAT // built in LucBuildingAttachmentType.Mapped.cs
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("&", "/").Replace("EntryID", "id").Replace("=", "/");
		}
		public string ToStringJson(bool withParents=true)
		{
			return ToStringUrlParameters(withParents).Replace("&", "/").Replace("EntryID", "id").Replace("?", "/").Replace("luc","luc/").Replace("LucBuildingAttachmentType","LucBuildingAttachmentType1");
		}
		public string ToStringUrlParameters(bool withParents=false)
		{
				return $@"/LucBuildingAttachmentType/Details?EntryID={(EntryID<1? "&": EntryID.ToString() + "&")}" + $"LucBuildingAttachmentTypeName={(string.IsNullOrEmpty(LucBuildingAttachmentTypeName)? "&" : LucBuildingAttachmentTypeName + "&")}IsRequired={IsRequired.ToString()}&" + $"CreatedBy={(CreatedBy==null? "&" : CreatedBy.ToString() + "&")}{(CreatedOn==null? "" : "CreatedOn=" + CreatedOn.ToString() + "&")}{(UpdatedBy==null? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")}{(UpdatedOn==null? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")}IsDeleted={IsDeleted.ToString()}&" + $"SysRowVersion={SysRowVersion.ToString()}&" + $"";
		}
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace(@"/LucBuildingAttachmentType/Details?","").Replace(@"&","/").Replace("=","/");
		}
		#endif

		#if REPEAT // built in LucBuildingAttachmentType.Mapped.cs
		public virtual async Task<ICollection<LucBuildingAttachment>> LucBuildingAttachmentAttachmentTypes(string sqlFilter ="")
		{
			return await DTO.LucBuildingAttachment_Fill_By_AttachmentTypeFK(sqlFilter + " and LucBuildingAttachmentTypeFK=" + this.EntryID);
		}
		#endif

		#if REPEAT // built in LucBuildingAttachmentType.Mapped.cs
		public static string ALL(string search="", int pageNo=1, int pageSize=25){ return $@"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID,"-1")},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"-1"))},{Utils.valNull(search)},{pageNo.ToString(CultureInfo.InvariantCulture)},{pageSize.ToString(CultureInfo.InvariantCulture)}";}
		public static string RowFirst(int id, string search=""){ return $@"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID,"-1")},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"-1"))},{Utils.valNull(search)},0,0, {id.ToString(CultureInfo.InvariantCulture)}";}
		public static string RowLast(int id, string search=""){ return $@"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID,"-1")},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"-1"))},{Utils.valNull(search)},0,0, 0.1, {id.ToString(CultureInfo.InvariantCulture)}";}
		public static string RowPrevious(int id, string search=""){ return $@"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID,"-1")},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"-1"))},{Utils.valNull(search)},0,0, 0.2, {id.ToString(CultureInfo.InvariantCulture)}";}
		public static string RowNext(int id, string search=""){ return $@"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID,"-1")},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"-1"))},{Utils.valNull(search)},0,0, 0.3, {id.ToString(CultureInfo.InvariantCulture)}";}
		#endif

	}
	
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class LucBuildingAttachmentType_Search 
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _LucBuildingAttachmentTypeName_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsRequired_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _LucBuildingAttachmentTypeName_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsRequired_2;
        private string _TableSelectAll = $"select {Globals.Globals.TableSelectTopThousand}{Globals.Globals.LucModule}.tbLucBuildingAttachmentType.*{Globals.Globals.TableSelectAllVirtualColumns} from {Globals.Globals.LucModule}.tbLucBuildingAttachmentType WITH (READPAST)";

		public string Search()
		{
			return $@"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID,"-1")},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"-1"))}" 
				+$@"{"," + Utils.valNull(EntryID_1?.ToString(), true)}{"," + Utils.valNull(EntryID_2?.ToString(), true)}{(LucBuildingAttachmentTypeName_1==null? "" : ",'" + Utils.valNull(LucBuildingAttachmentTypeName_1, false))}{(IsRequired_1==null? "" : ",'" + Utils.valNull(IsRequired_1.ToString(), true))}" 
			+"";
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
		public bool? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
		public string LucBuildingAttachmentTypeName_1 { get { return _LucBuildingAttachmentTypeName_1; } set { _LucBuildingAttachmentTypeName_1 = value; } }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string SysDataSP { get; set; }
	}

}//end of namespace ErpWeb.Services.Models
