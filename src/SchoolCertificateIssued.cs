using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{ 
/// <summary>
/// table     : tbSchoolCertificateIssued
/// Primary Key : EntryID
/// </summary>
	#if REPEAT // built in SchoolCertificateIssued.Mapped.cs
	[Table("tbSchoolCertificateIssued", Schema="dbo")]
	#endif
	public partial class SchoolCertificateIssued
	{
		public string _ModelName
		{
			get 
			{
				return "SchoolCertificateIssued";
			}
		}

		public string _TableName
		{
			get 
			{
				return "tbSchoolCertificateIssued";
			}
		}

		public string _SelectSQL
		{
			get 
			{
				return "dbo.qSchoolCertificateIssued";
			}
		}

		#if REPEAT // built in SchoolCertificateIssued.Mapped.cs
		public override string ToString()
		{
			return this.ToStringUrlParameters().Replace("100.001", ":").Replace("123.001", "$").Replace("\"null\"", ""); //Because of auto=decimal notation, use $
		}
		#endif

		#if REPEAT // built in SchoolCertificateIssued.Mapped.cs
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace("100.001", ":").Replace("123.001", "$").Replace("123.003", "\"").Replace("123.002", "\\n").Replace("\"null\"", "null"); //Because of auto=decimal notation, use $
		}
		#endif

		#if REPEAT // built in SchoolCertificateIssued.Mapped.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "{" +
				(this.EntryID < 1 ? "\"EntryID\"100.001\"null\"," : "\"EntryID\"100.001\"" + this.EntryID.ToString() + "\",") +
				(this.SchoolAdmissionsFK < 1 ? "" : withParents ? "\"SchoolAdmissionsSchoolAdmissionsFK\"100.001" + this.SchoolAdmissionsSchoolAdmissionsFK.ToStringUrlParameters(withParents) + "," : "\"SchoolAdmissionsFK\"100.001\"" + this.SchoolAdmissionsFK.ToString() + "\",") +
				(this.CertificateTypeFK < 1 ? "" : withParents ? "\"CertificateTypeCertificateTypeFK\"100.001" + this.CertificateTypeCertificateTypeFK.ToStringUrlParameters(withParents) + "," : "\"CertificateTypeFK\"100.001\"" + this.CertificateTypeFK.ToString() + "\",") +
				"\"DateIssued\"100.001\"" + this.DateIssued.ToString() + "\"," +
				(!this.CreatedBy.HasValue ? "\"CreatedBy\"100.001\"null\"," : "\"CreatedBy\"100.001\"" + this.CreatedBy.ToString() + "\",") +
				(!this.CreatedOn.HasValue ? "\"CreatedOn\"100.001\"null\"," : "\"CreatedOn\"100.001\"" + this.CreatedOn.ToString() + "\",") +
				(!this.UpdatedBy.HasValue ? "\"UpdatedBy\"100.001\"null\"," : "\"UpdatedBy\"100.001\"" + this.UpdatedBy.ToString() + "\",") +
				(!this.UpdatedOn.HasValue ? "\"UpdatedOn\"100.001\"null\"," : "\"UpdatedOn\"100.001\"" + this.UpdatedOn.ToString() + "\",") +
				"\"IsDeleted\"100.001\"" + this.IsDeleted.ToString() + "\",\"SysRowVersion\"100.001\"" + this.SysRowVersion.ToString() + "\"," +
				(string.IsNullOrEmpty(this.SysRef) ? "\"SysRef\"100.001\"null\"," : "\"SysRef\"100.001\"" + this.SysRef + "\",") +
				"}";
		}
		#endif

		#if REPEAT // built in SchoolCertificateIssued.Mapped.cs
		public string ToStringUrl()
		{
			return this.ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("\",", "");
		}
		#endif


		// PK
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _EntryID;
		
		// FKs
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _SchoolAdmissionsFK;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _CertificateTypeFK;
		
		// Fields
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime _DateIssued;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _CreatedBy;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _IsDeleted;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int64 _SysRowVersion;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private String _SysRef;

		#if REPEAT // built in SchoolCertificateIssued.Mapped.cs
		private static string _SysDataSP = "SchoolCertificateIssued";
		#endif

		#region one to many - SchoolCertificateIssuedAttachmentSchoolCertificateIssuedFKs

		#if REPEAT // built in SchoolCertificateIssued.Mapped.cs
		public virtual async Task<ICollection<SchoolCertificateIssuedAttachment>> SchoolCertificateIssuedAttachmentSchoolCertificateIssuedFKs(string sqlFilter = "") 
		{

			return await this.SchoolCertificateIssuedAttachmentSchoolCertificateIssuedFKs_SP("sp_SchoolCertificateIssuedAttachment_SELECT @SchoolCertificateIssuedFK=" + this.EntryID.ToString() + ",@Mode='SCHOOLCERTIFICATEISSUED'" + sqlFilter);

		}
		#endif

		#endregion
		
		#region many to one - SchoolAdmissionsSchoolAdmissionsFK

		#if REPEAT // built in SchoolCertificateIssued.Mapped.cs
		SchoolAdmissions _SchoolAdmissionsSchoolAdmissionsFK;
		#endif
		[ForeignKey("SchoolAdmissionsFK")]
		[InverseProperty("SchoolCertificateIssuedSchoolAdmissionsFKs")]
		public virtual SchoolAdmissions SchoolAdmissionsSchoolAdmissionsFK
		{
			get 
			{
				if(this.SchoolAdmissionsFK < 1) { return null;}
				return _SchoolAdmissionsSchoolAdmissionsFK ?? (_SchoolAdmissionsSchoolAdmissionsFK = DTO.SchoolAdmissions_X("SELECT * FROM tbSchoolAdmissions WHERE EntryID=" + this.SchoolAdmissionsFK.ToString()).FirstOrDefault());

			}
		}

		#endregion

		#region many to one - CertificateTypes767up

		#if REPEAT // built in SchoolCertificateIssued.Mapped.cs
		CertificateType _CertificateTypeCertificateTypeFK;
		#endif
		[InverseProperty("SchoolCertificateIssuedCertificateTypeFKs")]
		[ForeignKey("CertificateTypeFK")]
		public virtual CertificateType CertificateTypeCertificateTypeFK
		{
			get 
			{
				if(this.CertificateTypeFK < 1) { return null;}
				return _CertificateTypeCertificateTypeFK ?? (_CertificateTypeCertificateTypeFK = DTO.CertificateType_X("SELECT * FROM tbCertificateType WHERE EntryID=" + this.CertificateTypeFK.ToString()).FirstOrDefault());

			}
		}

		#endregion
		#region - statics -



		#endregion

		#if REPEAT // built in SchoolCertificateIssued.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "sp_" + SysDataSP + "_SELECT" +  " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search = "+ Utils.valNull(search) +", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in SchoolCertificateIssued.Mapped.cs
		public static string RowFirst(int id, string search = "")
		{
			return "sp_" + SysDataSP + "_SELECT" +  " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search = "+ Utils.valNull(search) +", @Mode = 'FIRST', @Position = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in SchoolCertificateIssued.Mapped.cs
		public static string RowLast(int id, string search = "")
		{
			return "sp_" + SysDataSP + "_SELECT" +  " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search = "+ Utils.valNull(search) +", @Mode = 'LAST', @Position = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in SchoolCertificateIssued.Mapped.cs
		public static string RowPrevious(int id, string search = "")
		{
			return "sp_" + SysDataSP + "_SELECT" +  " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search = "+ Utils.valNull(search) +", @Mode = 'PREVIOUS', @Position = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in SchoolCertificateIssued.Mapped.cs
		public static string RowNext(int id, string search = "")
		{
			return "sp_" + SysDataSP + "_SELECT" +  " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search = "+ Utils.valNull(search) +", @Mode = 'NEXT', @Position = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);;
		}
		#endif

	}	
}
