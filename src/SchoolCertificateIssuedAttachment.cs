using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{ 
/// <summary>
/// table     : tbSchoolCertificateIssuedAttachment
/// Primary Key : EntryID
/// </summary>
	#if REPEAT // built in SchoolCertificateIssuedAttachment.Mapped.cs
	[Table("tbSchoolCertificateIssuedAttachment", Schema="dbo")]
	#endif
	public partial class SchoolCertificateIssuedAttachment
	{
		public string _ModelName
		{
			get 
			{
				return "SchoolCertificateIssuedAttachment";
			}
		}

		public string _TableName
		{
			get 
			{
				return "tbSchoolCertificateIssuedAttachment";
			}
		}

		public string _SelectSQL
		{
			get 
			{
				return "dbo.qSchoolCertificateIssuedAttachment";
			}
		}

		#if REPEAT // built in SchoolCertificateIssuedAttachment.Mapped.cs
		public override string ToString()
		{
			return this.ToStringUrlParameters().Replace("100.001", ":").Replace("123.001", "$").Replace("\"null\"", ""); //Because of auto=decimal notation, use $
		}
		#endif

		#if REPEAT // built in SchoolCertificateIssuedAttachment.Mapped.cs
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace("100.001", ":").Replace("123.001", "$").Replace("123.003", "\"").Replace("123.002", "\\n").Replace("\"null\"", "null").Replace(",}", "}"); //Because of auto=decimal notation, use $
		}
		#endif

		public string ToStringUrlParameters(bool withParents = false)
		{
			return "{" +
				(this.EntryID < 1 ? "\"EntryID\"100.001\"null\"," : "\"EntryID\"100.001\"" + this.EntryID.ToString() + "\",") +
				(this.SchoolCertificateIssuedFK < 1 ? "" : withParents ? "\"SchoolCertificateIssuedSchoolCertificateIssuedFK\"100.001" + this.SchoolCertificateIssuedSchoolCertificateIssuedFK.ToStringUrlParameters(withParents) + "," : "\"SchoolCertificateIssuedFK\"100.001\"" + this.SchoolCertificateIssuedFK.ToString() + "\",") +
				(string.IsNullOrEmpty(this.Filename) ? "\"Filename\"100.001\"null\"," : "\"Filename\"100.001\"" + this.Filename + "\",") +
				(!this.FileSize.HasValue ? "\"FileSize\"100.001\"null\"," : "\"FileSize\"100.001\"" + this.FileSize.ToString() + "\",") +
				(string.IsNullOrEmpty(this.MimeType) ? "\"MimeType\"100.001\"null\"," : "\"MimeType\"100.001\"" + this.MimeType + "\",") +
				(string.IsNullOrEmpty(this.Notes) ? "\"Notes\"100.001\"null\"," : "\"Notes\"100.001\"" + this.Notes + "\",") +
				(!this.AttachmentType.HasValue ? "" : withParents ? "\"SchoolCertificateIssuedAttachmentTypeAttachmentType\"100.001" + this.SchoolCertificateIssuedAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "," : "\"AttachmentType\"100.001\"" + this.AttachmentType.ToString() + "\",") +
				(!this.CreatedBy.HasValue ? "\"CreatedBy\"100.001\"null\"," : "\"CreatedBy\"100.001\"" + this.CreatedBy.ToString() + "\",") +
				(!this.CreatedOn.HasValue ? "\"CreatedOn\"100.001\"null\"," : "\"CreatedOn\"100.001\"" + this.CreatedOn.ToString() + "\",") +
				(!this.UpdatedBy.HasValue ? "\"UpdatedBy\"100.001\"null\"," : "\"UpdatedBy\"100.001\"" + this.UpdatedBy.ToString() + "\",") +
				(!this.UpdatedOn.HasValue ? "\"UpdatedOn\"100.001\"null\"," : "\"UpdatedOn\"100.001\"" + this.UpdatedOn.ToString() + "\",") +
				"\"IsDeleted\"100.001\"" + this.IsDeleted.ToString() + "\",\"SysRowVersion\"100.001\"" + this.SysRowVersion.ToString() + "\"," +
				(string.IsNullOrEmpty(this.SysRef) ? "\"SysRef\"100.001\"null\"," : "\"SysRef\"100.001\"" + this.SysRef + "\",") +
				"}";
		}

		#if REPEAT // built in SchoolCertificateIssuedAttachment.Mapped.cs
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
		private int _SchoolCertificateIssuedFK;
		
		// Fields
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _Filename;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _FileSize;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _MimeType;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _Notes;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _AttachmentType;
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
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _FileBase64;

		private static string _SysDataSP = "SchoolCertificateIssuedAttachment";

		#region - many to one - SchoolCertificateIssuedSchoolCertificateIssuedFK

		#if REPEAT // built in SchoolCertificateIssuedAttachment.Mapped.cs
		SchoolCertificateIssued _SchoolCertificateIssuedSchoolCertificateIssuedFK;
		[ForeignKey("SchoolCertificateIssuedFK")]
		[InverseProperty("SchoolCertificateIssuedAttachmentSchoolCertificateIssuedFKs")]
		public virtual SchoolCertificateIssued SchoolCertificateIssuedSchoolCertificateIssuedFK
		{
			get 
			{
				if(this.SchoolCertificateIssuedFK < 1) { return null;}
				return _SchoolCertificateIssuedSchoolCertificateIssuedFK ?? (_SchoolCertificateIssuedSchoolCertificateIssuedFK = DTO.SchoolCertificateIssued_X("SELECT * FROM tbSchoolCertificateIssued WHERE EntryID=" + this.SchoolCertificateIssuedFK.ToString()).FirstOrDefault());

			}
		}
		#endif

		#endregion

		#region - many to one - SchoolCertificateIssuedAttachmentTypes568up

		#if REPEAT // built in SchoolCertificateIssuedAttachment.Mapped.cs
		SchoolCertificateIssuedAttachmentType _SchoolCertificateIssuedAttachmentTypeAttachmentType;
		[InverseProperty("SchoolCertificateIssuedAttachmentAttachmentTypes")]
		[ForeignKey("AttachmentType")]
		public virtual SchoolCertificateIssuedAttachmentType SchoolCertificateIssuedAttachmentTypeAttachmentType
		{
			get 
			{
				if(!this.AttachmentType.HasValue) { return null;}
				return _SchoolCertificateIssuedAttachmentTypeAttachmentType ?? (_SchoolCertificateIssuedAttachmentTypeAttachmentType = DTO.SchoolCertificateIssuedAttachmentType_X("SELECT * FROM tbSchoolCertificateIssuedAttachmentType WHERE EntryID=" + this.AttachmentType.ToString()).FirstOrDefault());

			}
		}
		#endif

		#endregion
		#region - statics -



		#endregion

		#if REPEAT // built in SchoolCertificateIssuedAttachment.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "sp_" + SysDataSP + "_SELECT" +  " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search = "+ Utils.valNull(search) +", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in SchoolCertificateIssuedAttachment.Mapped.cs
		public static string RowFirst(int id, string search = "")
		{
			return "sp_" + SysDataSP + "_SELECT" +  " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search = "+ Utils.valNull(search) +", @Mode = 'FIRST', @Position = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in SchoolCertificateIssuedAttachment.Mapped.cs
		public static string RowLast(int id, string search = "")
		{
			return "sp_" + SysDataSP + "_SELECT" +  " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search = "+ Utils.valNull(search) +", @Mode = 'LAST', @Position = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in SchoolCertificateIssuedAttachment.Mapped.cs
		public static string RowPrevious(int id, string search = "")
		{
			return "sp_" + SysDataSP + "_SELECT" +  " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search = "+ Utils.valNull(search) +", @Mode = 'PREVIOUS', @Position = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in SchoolCertificateIssuedAttachment.Mapped.cs
		public static string RowNext(int id, string search = "")
		{
			return "sp_" + SysDataSP + "_SELECT" +  " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search = "+ Utils.valNull(search) +", @Mode = 'NEXT', @Position = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);;
		}
		#endif

	}	
}
