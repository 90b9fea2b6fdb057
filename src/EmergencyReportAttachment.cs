using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	#region DataAccessLayerObjects

	/// <summary>
	///		Emergency Report Attachment Data Transfer Object (DTO).
	/// </summary>
	#if REPEAT // built in EmergencyReportAttachment.Mapped.cs
	[Table("tbEmergencyReportAttachment", Schema="dbo")]
	#endif
	public partial class EmergencyReportAttachment
	{
		#region IPrivateFields and IProperties

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Int32 _entryID;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Int32 _emergencyReportFK;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.String _filename;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Int32? _fileSize;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.String _mimeType;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.String _notes;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Int32? _attachmentType;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Int32? _createdBy;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? _createdOn;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _updatedBy;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? _updatedOn;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Boolean _isDeleted;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Int64 _sysRowVersion;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.String _sysRef;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.String _fileData;

		private EmergencyReport _emergencyReportEmergencyReportFK;

		private EmergencyReportAttachmentType _emergencyReportAttachmentTypeAttachmentType;

		private static string _model = "EmergencyReportAttachment_Search";

		/// <summary>
		///		To String Function showing the Model with its main values.
		/// </summary>
		#if REPEAT // built in EmergencyReportAttachment.Mapped.cs
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("?","#").Replace("EmergencyReportAttachment","").Replace("&","");
		}
		#endif

		/// <summary>
		///		To String Function showing the Model with its main values formatted JSON.
		/// </summary>
		#if REPEAT // built in EmergencyReportAttachment.Mapped.cs
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("?","#").Replace("EmergencyReportAttachment","")
						.Replace("&","\","+ "\"" + "").Replace("=","\":\"").Replace("#", "\"}");
		}
		#endif

		/// <summary>
		///		To String Function showing the Model with its main values and its URL Format.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			string result = "?EntryID=" + (EntryID < 1 ? "null" : EntryID.ToString()) + "&";

			result += (EmergencyReportFK < 1 ? "" : !withParents ? "EmergencyReportFK=" + EmergencyReportFK.ToString()  + "&" : 
				"EmergencyReportEmergencyReportFK" + EmergencyReportEmergencyReportFK.ToStringUrlParameters(withParents) + "&"); 
	
			result += (string.IsNullOrEmpty(Filename) ? "Filename=null&" : "Filename=" + Filename + "&");
			result += (!FileSize.HasValue ? "FileSize=null&" : "FileSize=" + FileSize.ToString() + "&");
			result += (string.IsNullOrEmpty(MimeType) ? "MimeType=null&" : "MimeType=" + MimeType + "&");
			result += (string.IsNullOrEmpty(Notes) ? "Notes=null&" : "Notes=" + Notes + "&");
	
			result += (!AttachmentType.HasValue ? "" : withParents ? "EmergencyReportAttachmentTypeAttachmentType" + EmergencyReportAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : 
				"AttachmentType=" + AttachmentType.ToString()  + "&"); 
	
			result += (!CreatedBy.HasValue ? "CreatedBy=null&" : "CreatedBy=" + CreatedBy.ToString() + "&");
			result += (!CreatedOn.HasValue ? "CreatedOn=null&" : "CreatedOn=" + CreatedOn.ToString() + "&");
			result += (!UpdatedBy.HasValue ? "UpdatedBy=null&" : "UpdatedBy=" + UpdatedBy.ToString() + "&");
			result += (!UpdatedOn.HasValue ? "UpdatedOn=null&" : "UpdatedOn=" + UpdatedOn.ToString() + "&");
			result += "IsDeleted=" + IsDeleted.ToString() + "&";
			result += "SysRowVersion=" + SysRowVersion.ToString() + "&";
			result += (string.IsNullOrEmpty(SysRef) ? "SysRef=null&" : "SysRef=" + SysRef + "&");

			result += "";
			return result;
		}

		/// <summary>
		///		To String Function showing the Model with its main values and its API call format.
		/// </summary>
		#if REPEAT // built in EmergencyReportAttachment.Mapped.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?","").Replace("&","");
		}
		#endif

		[InverseProperty("EmergencyReportAttachmentEmergencyReportFKs")]
		[ForeignKey("EmergencyReportFK")]
		public virtual EmergencyReport EmergencyReportEmergencyReportFK
		{
			get { 
				return EmergencyReportFK < 1 ? null : 
					_emergencyReportEmergencyReportFK ?? 
					(_emergencyReportEmergencyReportFK = DTO.EmergencyReport_X("SELECT * FROM tbEmergencyReport WHERE EntryID=" + EmergencyReportFK.ToString()).FirstOrDefault());  
			}
		}
		[ForeignKey("AttachmentType")]
		[InverseProperty("EmergencyReportAttachmentAttachmentTypes")]
		public virtual EmergencyReportAttachmentType EmergencyReportAttachmentTypeAttachmentType
		{
			get { 
				return !AttachmentType.HasValue ? null : 
					_emergencyReportAttachmentTypeAttachmentType ?? 
					(_emergencyReportAttachmentTypeAttachmentType = DTO.EmergencyReportAttachmentType_X("SELECT * FROM tbEmergencyReportAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault());  
			}
		}
		#endregion

		#region Public and Optimized Select Methods

		/// <summary>
		///		Model name. 
		/// </summary> 
		#if REPEAT // built in EmergencyReportAttachment.Mapped.cs
		public string _ModelName { get { return "EmergencyReportAttachment"; } }
		#endif

		/// <summary>
		///		Table name in the database. 
		/// </summary> 
		#if REPEAT // built in EmergencyReportAttachment.Mapped.cs
		public string _TableName { get { return "tbEmergencyReportAttachment"; } }
		#endif

		/// <summary>
		///		SELECT 'blank' query for the table. 
		///		This is a quick way to get all the columns for a table, 
		///			so you don't have to type all the column names. Later you must edit and remove the columns not needed. 
		/// </summary> 
		#if REPEAT // built in EmergencyReportAttachment.Mapped.cs
		public string _SelectSQL { get { return "SELECT * FROM tbEmergencyReportAttachment"; } }
		#endif

		/// <summary>
		///		All records. 
		/// </summary> 
		#if REPEAT // built in EmergencyReportAttachment.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + " 'EmergencyReportAttachment_ASR', " + 
				ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + 
				ErpWeb.Services.MyCode.Utils.valNull(search) + 
					", @pPageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
					", @pPageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		/// <summary>
		///		To get first record. 
		/// </summary> 
		#if REPEAT // built in EmergencyReportAttachment.Mapped.cs
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 'EmergencyReportAttachment_ASR', " + 
				ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + 
				ErpWeb.Services.MyCode.Utils.valNull(search) + ", @pRowFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		/// <summary>
		///		To get last record. 
		/// </summary> 
		#if REPEAT // built in EmergencyReportAttachment.Mapped.cs
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 'EmergencyReportAttachment_ASR', " + 
				ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + 
				ErpWeb.Services.MyCode.Utils.valNull(search) + ", @pRowLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		/// <summary>
		///		To get previous record. 
		/// </summary> 
		#if REPEAT // built in EmergencyReportAttachment.Mapped.cs
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 'EmergencyReportAttachment_ASR', " + 
				ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + 
				ErpWeb.Services.MyCode.Utils.valNull(search) + ", @pRowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		/// <summary>
		///		To get next record. 
		/// </summary> 
		#if REPEAT // built in EmergencyReportAttachment.Mapped.cs
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 'EmergencyReportAttachment_ASR', " + 
				ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + 
				ErpWeb.Services.MyCode.Utils.valNull(search) + ", @pRowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#endregion
	}
	#endregion

}
