using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using System.Net.Http;
using System.Web.Http;

namespace ErpWeb.Services.Models
{ 
	#if REPEAT // built in EmployeeAttachment.Mapped.cs
	[Table("tbEmployeeAttachment", Schema = "dbo")]
	#endif
    public partial class EmployeeAttachment
    {
		private Employee _EmployeeEmployeeFK = null;
		private EmployeeAttachmentType _EmployeeAttachmentTypeAttachmentType = null;
		#if REPEAT // built in EmployeeAttachment.Mapped.cs
		private static string _SysDataSP = "tbEmployeeAttachment";
		#endif
		
		#if REPEAT // built in EmployeeAttachment.Mapped.cs
		public string _ModelName { get { return "EmployeeAttachment"; } }
		public string _TableName { get { return "tbEmployeeAttachment"; } }
		public string _SelectSQL { get { return "SELECT * FROM tbEmployeeAttachment WHERE  "; } }
		#endif

		#if REPEAT // built in EmployeeAttachment.Mapped.cs
		public override string ToString() { return ToStringUrlParameters().Replace("?", "&").Replace("EntryID", "id").Replace("&", ""); }
		#endif

        #if REPEAT // built in EmployeeAttachment.Mapped.cs
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("?", "&").Replace("EntryID", "id").Replace("\\", @"\\").Replace("\"", @"\""").Replace("\n", @"\n"); }
        #endif
        
		#if REPEAT // built in EmployeeAttachment.Mapped.cs
		public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
				+ (EntryID >= 1 ? "&EntryID=" + EntryID.ToString() + "&" : "")
				+ (EmployeeFK < 1 ? "" : !withParents ? "&EmployeeFK=" + EmployeeFK.ToString() + "&" : "&" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "&")
				+ (string.IsNullOrEmpty(Filename) ? "" : "&Filename=" + Filename + "&")
				+ (!FileSize.HasValue ? "" : "&FileSize=" + FileSize.ToString() + "&")
				+ (string.IsNullOrEmpty(MimeType) ? "" : "&MimeType=" + MimeType + "&")
				+ (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "&")
				+ (!AttachmentType.HasValue ? "" : !withParents ? "&AttachmentType=" + AttachmentType.ToString() + "&" : "&" + EmployeeAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&")
				+ (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "&")
				+ (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "&")
				+ (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "&")
				+ (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "&")
				+ "&IsDeleted=" + IsDeleted.ToString() + "&"
				+ "&SysRowVersion=" + SysRowVersion.ToString() + "&"
				+ (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "&")
				+ ""
			;
        }
		#endif
        
		#if REPEAT // built in EmployeeAttachment.Mapped.cs
		public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("&", ""); }
		#endif
		
        #if REPEAT // built in EmployeeAttachment.Mapped.cs
        [InverseProperty("EmployeeAttachmentEmployeeFKs")]
		[ForeignKey("EmployeeFK")]
		public virtual Employee EmployeeEmployeeFK
		{
			get { return EmployeeFK < 1 ? null : (_EmployeeEmployeeFK==null ? _EmployeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + EmployeeFK.ToString()).FirstOrDefault() : _EmployeeEmployeeFK); }
		}  
        #endif

		#if REPEAT // built in EmployeeAttachment.Mapped.cs
		[ForeignKey("AttachmentType")]
		[InverseProperty("EmployeeAttachmentAttachmentTypes")]
		public virtual EmployeeAttachmentType EmployeeAttachmentTypeAttachmentType
		{
			get { return !AttachmentType.HasValue ? null : (_EmployeeAttachmentTypeAttachmentType==null ? _EmployeeAttachmentTypeAttachmentType = DTO.EmployeeAttachmentType_X("SELECT * FROM tbEmployeeAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault() : _EmployeeAttachmentTypeAttachmentType); }
		}  
		#endif
				
		
		#if REPEAT // built in EmployeeAttachment.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + SysDataSP + " @UserEntryID = "+Utils.GetSessionValue(Sessions.UserEntryID)+", @SessionID = '"+Utils.GetSessionValue(Sessions.SessionID)+"'" + ", @SearchString = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); } 
		public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" + ", @SearchString = " + Utils.valNull(search) + ", @RowFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" + ", @SearchString = " + Utils.valNull(search) + ", @RowLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" + ", @SearchString = " + Utils.valNull(search) + ", @RowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" + ", @SearchString = " + Utils.valNull(search) + ", @RowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		#endif
    }


	public partial class EmployeeAttachment_Search
    {
        private string _TableName = "tbEmployeeAttachment";


		public string Search()
        {
			return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" 
			+ (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
			+ (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
			+ (!EmployeeFK_1.HasValue ? "" : ", @EmployeeFK_1 = " + Utils.valNull(EmployeeFK_1.ToString(), true))
			+ (!EmployeeFK_2.HasValue ? "" : ", @EmployeeFK_2 = " + Utils.valNull(EmployeeFK_2.ToString(), true))
			+ (Filename_1 == null ? "" : ", @Filename_1 = " + Utils.valNull(Filename_1))
			+ (!FileSize_1.HasValue ? "" : ", @FileSize_1 = " + Utils.valNull(FileSize_1.ToString(), true))
			+ (!FileSize_2.HasValue ? "" : ", @FileSize_2 = " + Utils.valNull(FileSize_2.ToString(), true))
			+ (MimeType_1 == null ? "" : ", @MimeType_1 = " + Utils.valNull(MimeType_1))
			+ (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1))
			+ (!AttachmentType_1.HasValue ? "" : ", @AttachmentType_1 = " + Utils.valNull(AttachmentType_1.ToString(), true))
			+ (!AttachmentType_2.HasValue ? "" : ", @AttachmentType_2 = " + Utils.valNull(AttachmentType_2.ToString(), true))
			;
		}
	}//Search
}
