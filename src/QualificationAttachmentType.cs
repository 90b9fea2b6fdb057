using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
	
	#if REPEAT // built in QualificationAttachmentType.Mapped.cs
	[Table("tbQualificationAttachmentType", Schema="dbo")]
	#endif
	public partial class QualificationAttachmentType {
		#if REPEAT // built in QualificationAttachmentType.Mapped.cs
		public int EntryID { get; set; }
		public string QualificationAttachmentTypeName { get; set; }
		public Boolean IsRequired { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public Boolean IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		#endif
		private static string _ClassNameWithAssemblyName = ClassesInfo.GetClassInfo("QualificationAttachmentType")._ClassNameWithAssemblyName;
	
		public QualificationAttachmentType() {
		}
	
		public string _ModelName   {
			get { return "QualificationAttachmentType"; }
		}
	
		public string _TableName   {
			get { return "dbo.tbQualificationAttachmentType"; }
		}
	
		public string _SelectSQL  {
			get { return "select * from dbo.tbQualificationAttachmentType"; }
		}
	
		#if REPEAT // built in QualificationAttachmentType.Mapped.cs
		public override string ToString() {
			return ToStringUrlParameters().Replace("ERP.Models.", "").Replace("_value=", "").Replace("&", "");
		}
		#endif
		
		#if REPEAT // built in QualificationAttachmentType.Mapped.cs
		public string ToStringJson(bool withParents=true) {
			return ToStringUrlParameters(withParents).Replace("ERP.Models.", "").Replace("_value=", "").Replace("=", ":").Replace("Parameters:", "\"Parameters\":").Replace(" _ClassNameWithAssemblyName: \"ERP.Models.ServicePlan\"", "\"_ClassNameWithAssemblyName\":\"ERP.Models.QualificationAttachmentType\"");
		}
		#endif
	
		public string ToStringUrlParameters(bool withParents=false) {
			return 
				"Parameters" + 
				(this.EntryID < 1 ? "&EntryID_1=" : "&EntryID_1=" + this.EntryID.ToString() + "") + 
				(String.IsNullOrEmpty(this.QualificationAttachmentTypeName) ? "&QualificationAttachmentTypeName_1=" : "&QualificationAttachmentTypeName_1=" + this.QualificationAttachmentTypeName + "") + 
				"&IsRequired_1=" + 
				this.IsRequired + "" + 
				"&" + 
				(!this.CreatedBy.HasValue ? "&CreatedBy_1=" : "&CreatedBy_1=" + this.CreatedBy.ToString() + "") + 
				(!this.CreatedOn.HasValue ? "&CreatedOn_1=" : "&CreatedOn_1=" + this.CreatedOn.ToString() + "") + 
				(!this.UpdatedBy.HasValue ? "&UpdatedBy_1=" : "&UpdatedBy_1=" + this.UpdatedBy.ToString() + "") + 
				(!this.UpdatedOn.HasValue ? "&UpdatedOn_1=" : "&UpdatedOn_1=" + this.UpdatedOn.ToString() + "") + 
				"&IsDeleted_1=" + 
				this.IsDeleted + "" + 
				"&SysRowVersion_1=" + 
				this.SysRowVersion + "" + 
				"&_ClassNameWithAssemblyName=ERP.Models.QualificationAttachmentType";
		}
	
		#if REPEAT // built in QualificationAttachmentType.Mapped.cs
		public string ToStringUrl() {
			return ToStringUrlParameters().Replace("Parameters", "").Replace("&_ClassNameWithAssemblyName=ERP.Models.QualificationAttachmentType", "").Replace("&", "");
		}
		#endif
	
		#if REPEAT // built in QualificationAttachmentType.Mapped.cs
		public virtual async Task<ICollection<NoncorporateQualificationAttachment>> NoncorporateQualificationAttachmentAttachmentTypes(string sqlFilter="") {
			return await DTO.NoncorporateQualificationAttachment_X("select * from dbo.vNoncorporateQualificationAttachmentAttachmentType where " + "QualificationAttachmentTypeEntryID" + "=" + this.EntryID.ToString() + (sqlFilter.Trim() == "" || sqlFilter.Trim().ToLower().StartsWith("order by") ? " " : " AND ") + sqlFilter);
		}
		#endif
		 
		 
		#if REPEAT // built in QualificationAttachmentType.Mapped.cs
		public virtual async Task<ICollection<QualificationAttachment>> QualificationAttachmentAttachmentTypes(string sqlFilter="") {
			return await DTO.QualificationAttachment_X("select * from dbo.vQualificationAttachmentAttachmentType where " + "QualificationAttachmentTypeEntryID" + "=" + this.EntryID.ToString() + (sqlFilter.Trim() == "" || sqlFilter.Trim().ToLower().StartsWith("order by") ? " " : " AND ") + sqlFilter);
		}
		#endif
		 
		 
		#if REPEAT // built in QualificationAttachmentType.Mapped.cs
		public static string ALL(string search="", int pageNo=1, int pageSize=25) {
			return "EXEC " + SysDataSP + " @_sysUserName= " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @_sysPassword= " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + "" + ", @_search=" + Utils.valNull(search) + "" + ", @_pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "" + ", @_pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
		
		#if REPEAT // built in QualificationAttachmentType.Mapped.cs
		public static string RowFirst(int id, string search="") {
			return "EXEC " + SysDataSP + " @_sysUserName=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @_sysPassword=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + "" + ", @_search=" + Utils.valNull(search) + "" + ", @_first=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
		
		#if REPEAT // built in QualificationAttachmentType.Mapped.cs
		public static string RowLast(int id, string search="") {
			return "EXEC " + SysDataSP + " @_sysUserName=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @_sysPassword=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + "" + ", @_search=" + Utils.valNull(search) + "" + ", @_last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
		
		#if REPEAT // built in QualificationAttachmentType.Mapped.cs
		public static string RowPrevious(int id, string search="") {
			return "EXEC " + SysDataSP + " @_sysUserName=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @_sysPassword=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + "" + ", @_search=" + Utils.valNull(search) + "" + ", @_previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
		
		#if REPEAT // built in QualificationAttachmentType.Mapped.cs
		public static string RowNext(int id, string search="") {
			return "EXEC " + SysDataSP + " @_sysUserName=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @_sysPassword=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + "" + ", @_search=" + Utils.valNull(search) + "" + ", @_next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
		
	}
	
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class QualificationAttachmentType_Search {
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string QualificationAttachmentTypeName_1 { get; set; }
		public string QualificationAttachmentTypeName_2 { get; set; }
		public Boolean? IsRequired_1 { get; set; }
		public Boolean? IsRequired_2 { get; set; }
		private string _ClassNameWithAssemblyName = ClassesInfo.GetClassInfo("QualificationAttachmentType")._ClassNameWithAssemblyName;
	
		public QualificationAttachmentType_Search() {
		}
	
		public string Search() {
			return 
			"EXEC " + SysDataSP + " @_sysUserName= " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @_sysPassword= " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + "" + 
				(!this.EntryID_1.HasValue ? "" : ", @_EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), true)) + 
				(!this.EntryID_2.HasValue ? "" : ", @_EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), true)) + 
				(this.QualificationAttachmentTypeName_1 == null ? "" : ", @_QualificationAttachmentTypeName_1 = " + Utils.valNull(this.QualificationAttachmentTypeName_1, false)) + 
				(!this.IsRequired_1.HasValue ? "" : ", @_IsRequired_1 = " + Utils.valNull(this.IsRequired_1.ToString(), true)) + 
				"";
		}
		
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string SysDataSP { get; set; }
	}
	
}
