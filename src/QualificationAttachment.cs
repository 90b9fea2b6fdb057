using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
	
	[Table("tbQualificationAttachment", Schema="dbo")]
	public partial class QualificationAttachment {
		public int EntryID { get; set; }
		public int QualificationFK { get; set; }
		public string Filename { get; set; }
		public int? FileSize { get; set; }
		public string MimeType { get; set; }
		public string Notes { get; set; }
		public int? AttachmentType { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public Boolean IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }
		public string SysDateTimeFormat { get; set; }
		private Qualification _QualificationQualificationFK;
		private QualificationAttachmentType _QualificationAttachmentTypeAttachmentType;
		private static string _ClassNameWithAssemblyName = ClassesInfo.GetClassInfo("QualificationAttachment")._ClassNameWithAssemblyName;
	
		public QualificationAttachment() {
		}
	
		public string _ModelName   {
			get { return "QualificationAttachment"; }
		}
	
		public string _TableName   {
			get { return "dbo.tbQualificationAttachment"; }
		}
	
		public string _SelectSQL  {
			get { return "select * from dbo.tbQualificationAttachment "; }
		}
	
		public override string ToString() {
			return ToStringUrlParameters().Replace("ERP.Models.", "").Replace("_value=", "").Replace("&", "");
		}
		
		public string ToStringJson(bool withParents=true) {
			return ToStringUrlParameters(withParents).Replace("ERP.Models.", "").Replace("_value=", "").Replace("=", ":").Replace("Parameters:", "\"Parameters\":").Replace(" _ClassNameWithAssemblyName: \"ERP.Models.ServicePlan\"", "\"_ClassNameWithAssemblyName\":\"ERP.Models.QualificationAttachment\"");
		}
	
		public string ToStringUrlParameters(bool withParents=false) {
			return 
				"Parameters" + 
				(this.EntryID < 1 ? "&EntryID_1=" : "&EntryID_1=" + this.EntryID.ToString() + "") + 
				(this.QualificationFK < 1 ? "" : !withParents ? "&QualificationFK_1=" + this.QualificationFK.ToString() + "" : "&" + "QualificationQualificationFK" + "=" + this.QualificationQualificationFK.ToStringUrlParameters(withParents) + "&") + 
				(String.IsNullOrEmpty(this.Filename) ? "&Filename_1=" : "&Filename_1=" + this.Filename + "") + 
				(!this.FileSize.HasValue ? "&FileSize_1=" : "&FileSize_1=" + this.FileSize.ToString() + "") + 
				(String.IsNullOrEmpty(this.MimeType) ? "&MimeType_1=" : "&MimeType_1=" + this.MimeType + "") + 
				(String.IsNullOrEmpty(this.Notes) ? "&Notes_1=" : "&Notes_1=" + this.Notes + "") + 
				(!this.AttachmentType.HasValue ? "" : !withParents ? "&AttachmentType_1=" + this.AttachmentType.ToString() + "" : "&" + "QualificationAttachmentTypeAttachmentType" + "=" + this.QualificationAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&") + 
				(!this.CreatedBy.HasValue ? "&CreatedBy_1=" : "&CreatedBy_1=" + this.CreatedBy.ToString() + "") + 
				(!this.CreatedOn.HasValue ? "&CreatedOn_1=" : "&CreatedOn_1=" + this.CreatedOn.ToString() + "") + 
				(!this.UpdatedBy.HasValue ? "&UpdatedBy_1=" : "&UpdatedBy_1=" + this.UpdatedBy.ToString() + "") + 
				(!this.UpdatedOn.HasValue ? "&UpdatedOn_1=" : "&UpdatedOn_1=" + this.UpdatedOn.ToString() + "") + 
				"&IsDeleted_1=" + 
				this.IsDeleted + "" + 
				"&SysRowVersion_1=" + 
				this.SysRowVersion + "" + 
				(String.IsNullOrEmpty(this.SysRef) ? "&SysRef_1=" : "&SysRef_1=" + this.SysRef + "") + 
				"&_ClassNameWithAssemblyName=ERP.Models.QualificationAttachment";
		}
	
		public string ToStringUrl() {
			return ToStringUrlParameters().Replace("Parameters", "").Replace("&_ClassNameWithAssemblyName=ERP.Models.QualificationAttachment", "").Replace("&", "");
		}
	
		public virtual async Task<ICollection<Expertise>> ExpertiseCertifications(string sqlFilter="") {
			return DTO.Expertise_X("select * from dbo.vQualificationAttachmentExpertise where " + "QualificationAttachmentFK" + "=" + this.EntryID.ToString());
		}
		 
		 
		[ForeignKey("QualificationFK")]
		[InverseProperty("QualificationAttachmentQualificationFKs")]
		public virtual Qualification QualificationQualificationFK {
			get {
				if (this.QualificationFK >= 1) {
					if (_QualificationQualificationFK==null) { 
						_QualificationQualificationFK = DTO.Qualification_X("select * from dbo.vQualificationAttachmentQualification where QualificationFK=" + this.QualificationFK.ToString()).FirstOrDefault();
					}
					return _QualificationQualificationFK;
				} else return null;
			}
		}
		
		[ForeignKey("AttachmentType")]
		[InverseProperty("QualificationAttachmentAttachmentTypes")]
		public virtual QualificationAttachmentType QualificationAttachmentTypeAttachmentType {
			get {
				if (this.AttachmentType.HasValue) {
					if (_QualificationAttachmentTypeAttachmentType==null) { 
						_QualificationAttachmentTypeAttachmentType = DTO.QualificationAttachmentType_X("select * from dbo.vQualificationAttachmentQualificationAttachmentType where QualificationAttachmentTypeEntryID=" + this.AttachmentType.ToString()).FirstOrDefault();
					}
					return _QualificationAttachmentTypeAttachmentType;
				} else return null;
			}
		}
		
		public static string ALL(string search="", int pageNo=1, int pageSize=25) {
			return "EXEC " + SysDataSP + " @_sysUserName= " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @_sysPassword= " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + "" + ", @_search=" + Utils.valNull(search) + "" + ", @_pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "" + ", @_pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		public static string RowFirst(int id, string search="") {
			return "EXEC " + SysDataSP + " @_sysUserName=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @_sysPassword=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + "" + ", @_search=" + Utils.valNull(search) + "" + ", @_first=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		public static string RowLast(int id, string search="") {
			return "EXEC " + SysDataSP + " @_sysUserName=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @_sysPassword=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + "" + ", @_search=" + Utils.valNull(search) + "" + ", @_last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		public static string RowPrevious(int id, string search="") {
			return "EXEC " + SysDataSP + " @_sysUserName=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @_sysPassword=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + "" + ", @_search=" + Utils.valNull(search) + "" + ", @_previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		public static string RowNext(int id, string search="") {
			return "EXEC " + SysDataSP + " @_sysUserName=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @_sysPassword=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + "" + ", @_search=" + Utils.valNull(search) + "" + ", @_next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}
	
	public partial class QualificationAttachment_Search {
		#if REPEAT // built in QualificationAttachment_Search.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? QualificationFK_1 { get; set; }
		public int? QualificationFK_2 { get; set; }
		public string Filename_1 { get; set; }
		public string Filename_2 { get; set; }
		public int? FileSize_1 { get; set; }
		public int? FileSize_2 { get; set; }
		public string MimeType_1 { get; set; }
		public string MimeType_2 { get; set; }
		public string Notes_1 { get; set; }
		public string Notes_2 { get; set; }
		public int? AttachmentType_1 { get; set; }
		public int? AttachmentType_2 { get; set; }
		#endif
		private string _ClassNameWithAssemblyName = ClassesInfo.GetClassInfo("QualificationAttachment")._ClassNameWithAssemblyName;
	
		public QualificationAttachment_Search() {
		}
	
		public string Search() {
			return 
			"EXEC " + SysDataSP + " @_sysUserName= " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @_sysPassword= " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + "" + 
				(!this.EntryID_1.HasValue ? "" : ", @_EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), true)) + 
				(!this.EntryID_2.HasValue ? "" : ", @_EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), true)) + 
				(!this.QualificationFK_1.HasValue ? "" : ", @_QualificationFK_1 = " + Utils.valNull(this.QualificationFK_1.ToString(), true)) + 
				(!this.QualificationFK_2.HasValue ? "" : ", @_QualificationFK_2 = " + Utils.valNull(this.QualificationFK_2.ToString(), true)) + 
				(this.Filename_1 == null ? "" : ", @_Filename_1 = " + Utils.valNull(this.Filename_1, false)) + 
				(!this.FileSize_1.HasValue ? "" : ", @_FileSize_1 = " + Utils.valNull(this.FileSize_1.ToString(), true)) + 
				(!this.FileSize_2.HasValue ? "" : ", @_FileSize_2 = " + Utils.valNull(this.FileSize_2.ToString(), true)) + 
				(this.MimeType_1 == null ? "" : ", @_MimeType_1 = " + Utils.valNull(this.MimeType_1, false)) + 
				(this.Notes_1 == null ? "" : ", @_Notes_1 = " + Utils.valNull(this.Notes_1, false)) + 
				(!this.AttachmentType_1.HasValue ? "" : ", @_AttachmentType_1 = " + Utils.valNull(this.AttachmentType_1.ToString(), true)) + 
				(!this.AttachmentType_2.HasValue ? "" : ", @_AttachmentType_2 = " + Utils.valNull(this.AttachmentType_2.ToString(), true)) + 
				"";
		}
		
	}
	
}
