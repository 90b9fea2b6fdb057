using System.Linq;
using System.Globalization;
using System;


using System.Web;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using System.Diagnostics;

using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Search Parameters
	/// </summary>
	public partial class NfcCard_Search
	{


		#region _Constructors

		public NfcCard_Search()
		{
		}

		#endregion _Constructors

		#region UI_SearchFields

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _TagId_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CustomerFK_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _Balance_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CurrencyFK_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _EncryptedCardPIN_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UserDeviceFK_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _TagId_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CustomerFK_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _Balance_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CurrencyFK_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _EncryptedCardPIN_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UserDeviceFK_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsVendorRestricted_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsVendorRestricted_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _PerTransactionLimit_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _PerTransactionLimit_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _PerdailyLimit_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _PerdailyLimit_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsSuspended_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsSuspended_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _sysNfcCardName_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _sysNfcCardName_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateUsageStopped_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateUsageStopped_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CustomerPhoneFK_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CustomerPhoneFK_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _QrCode_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _QrCode_2;

		private String _SysDataKey = "";
		#endregion UI_SearchFields

		#region UI_SearchHandling

		/// <summary>
		/// Implements Search
		/// </summary>
		/// <returns>SQL command that runs the search with the given criteria</returns>
		#if REPEAT // built in NfcCard_Search.cs
		public string Search()
		{
			return 
				"exec  " + SysDataSP + ".NfcCard_S @SessionFK=" + Utils.GetSessionValue(Sessions.UserEntryID,"1") + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "' " +

						(EntryID_1 == null ? "" : ",@EntryID_1=" +	Utils.valNull(EntryID_1.ToString(), true)) +
						(EntryID_2 == null ? "" : ",@EntryID_2=" +	Utils.valNull(EntryID_2.ToString(), true)) +
				(TagId_1 == null ? "" : ",@TagId_1=" +	Utils.valNull(TagId_1, false)) +
						(CustomerFK_1 == null ? "" : ",@CustomerFK_1=" +	Utils.valNull(CustomerFK_1.ToString(), true)) +
						(CustomerFK_2 == null ? "" : ",@CustomerFK_2=" +	Utils.valNull(CustomerFK_2.ToString(), true)) +
						(Balance_1 == null ? "" : ",@Balance_1=" +	Utils.valNull(Balance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
						(Balance_2 == null ? "" : ",@Balance_2=" +	Utils.valNull(Balance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
						(CurrencyFK_1 == null ? "" : ",@CurrencyFK_1=" +	Utils.valNull(CurrencyFK_1.ToString(), true)) +
						(CurrencyFK_2 == null ? "" : ",@CurrencyFK_2=" +	Utils.valNull(CurrencyFK_2.ToString(), true)) +
				(EncryptedCardPIN_1 == null ? "" : ",@EncryptedCardPIN_1=" +	Utils.valNull(EncryptedCardPIN_1, false)) +
						(UserDeviceFK_1 == null ? "" : ",@UserDeviceFK_1=" +	Utils.valNull(UserDeviceFK_1.ToString(), true)) +
						(UserDeviceFK_2 == null ? "" : ",@UserDeviceFK_2=" +	Utils.valNull(UserDeviceFK_2.ToString(), true)) +
						(IsVendorRestricted_1 == null ? "" : ",@IsVendorRestricted_1=" +	Utils.valNull(IsVendorRestricted_1.ToString(), true)) +
						(PerTransactionLimit_1 == null ? "" : ",@PerTransactionLimit_1=" +	Utils.valNull(PerTransactionLimit_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
						(PerTransactionLimit_2 == null ? "" : ",@PerTransactionLimit_2=" +	Utils.valNull(PerTransactionLimit_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
						(PerdailyLimit_1 == null ? "" : ",@PerdailyLimit_1=" +	Utils.valNull(PerdailyLimit_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
						(PerdailyLimit_2 == null ? "" : ",@PerdailyLimit_2=" +	Utils.valNull(PerdailyLimit_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
						(IsSuspended_1 == null ? "" : ",@IsSuspended_1=" +	Utils.valNull(IsSuspended_1.ToString(), true)) +
				(sysNfcCardName_1 == null ? "" : ",@sysNfcCardName_1=" +	Utils.valNull(sysNfcCardName_1, false)) +
						(DateUsageStopped_1 == null ? "" : ",@DateUsageStopped_1=" +	Utils.valNull(Utils.ToDateString(DateUsageStopped_1))) +
						(DateUsageStopped_2 == null ? "" : ",@DateUsageStopped_2=" +	Utils.valNull(Utils.ToDateString(DateUsageStopped_2))) +
						(CustomerPhoneFK_1 == null ? "" : ",@CustomerPhoneFK_1=" +	Utils.valNull(CustomerPhoneFK_1.ToString(), true)) +
						(CustomerPhoneFK_2 == null ? "" : ",@CustomerPhoneFK_2=" +	Utils.valNull(CustomerPhoneFK_2.ToString(), true)) +
				(QrCode_1 == null ? "" : ",@QrCode_1=" +	Utils.valNull(QrCode_1, false)) +
			""
;
		}
		#endif

		#endregion UI_SearchHandling
	} // END class NfcCard_Search

	[Table("tbNfcCardAttachment", Schema = "dbo")]
	public partial class NfcCardAttachment
	{
		// Column names read by DTO.MissingVehicleReportAttachment-NfcCardAttachmentType.cs.
		public const string eEntryID = "EntryID";
		public const string eNfcCardFK = "NfcCardFK";
		public const string eFilename = "Filename";
		public const string eFileSize = "FileSize";
		public const string eMimeType = "MimeType";
		public const string eNotes = "Notes";
		public const string eAttachmentType = "AttachmentType";
		public const string eCreatedBy = "CreatedBy";
		public const string eCreatedOn = "CreatedOn";
		public const string eUpdatedBy = "UpdatedBy";
		public const string eUpdatedOn = "UpdatedOn";
		public const string eIsDeleted = "IsDeleted";
		public const string eSysRowVersion = "SysRowVersion";
		public const string eSysRef = "SysRef";



		// Field declarations
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _NfcCardFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private String _Filename;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _FileSize;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private String _MimeType;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private String _Notes;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _AttachmentType;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CreatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _CreatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _UpdatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _UpdatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _IsDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private long _SysRowVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private String _SysRef;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private String _SearchWords;
		private NfcCard _NfcCardNfcCardFK;
		private NfcCardAttachmentType _NfcCardAttachmentTypeAttachmentType;
		private static String _SysDataKey = "";

		#region _Constructors

		#if REPEAT // built in NfcCardAttachment.cs
		public string _ModelName { get { return "NfcCardAttachment"; } }
		public string _TableName { get { return "tbNfcCardAttachment"; } }
		#endif
		public string _SelectSQL { get { return @"
				SELECT EntryID, NfcCardFK, Filename, FileSize, MimeType, Notes, AttachmentType, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef
				FROM tbNfcCardAttachment
				WHERE IsDeleted=0"; }
		}
#endregion _Constructors
#region _JSON

		#if REPEAT // built in NfcCardAttachment.cs
		public override string ToString()
		{
			return this.ToStringUrlParameters().Replace("^", "&").Replace("~", "=").Replace(@"""", "");
		}
		#endif

		#if REPEAT // built in NfcCardAttachment.cs
		public string ToStringJson(bool withParents=true)
		{
			return this.ToStringUrlParameters(withParents).Replace("^", "&").Replace("~", "=").Replace(@"""", "'").Replace(@"\", "/").Replace(@"\/", @"\\");
		}
		#endif

		/// <summary>
		/// Renders the entity as a url, which can be placed after an http get.
		/// </summary>
		/// <returns>a url, which can be placed after an http get</returns>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "&"
				+ (EntryID < 1 ? "EntryID=&" : "EntryID=" + EntryID.ToString() + "&")
				+ (NfcCardFK < 1 ? "" : withParents ? "{NfcCardFK:{" + NfcCardNfcCardFK.ToStringUrlParameters(withParents) + "}&" : "NfcCardFK=" + NfcCardFK.ToString() + "&")
				+ (string.IsNullOrEmpty(Filename) ? "Filename=&" : "Filename=" + Filename + "&")
				+ (FileSize == null ? "FileSize=&" : "FileSize=" + FileSize.ToString() + "&")
				+ (string.IsNullOrEmpty(MimeType) ? "MimeType=&" : "MimeType=" + MimeType + "&")
				+ (string.IsNullOrEmpty(Notes) ? "Notes=&" : "Notes=" + Notes + "&")
				+ (AttachmentType == null? "" : withParents ? "{AttachmentType:{" + NfcCardAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "}&" : "NfcCardAttachmentTypeAttachmentType=" + AttachmentType.ToString() + "&")
				+ (CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&")
				+ (CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&")
				+ (UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
				+ (UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
				+ "IsDeleted=" + IsDeleted + "&"
				+ "SysRowVersion=" + SysRowVersion + "&"
				+ (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&")
				+ "^"
;
		}

		#if REPEAT // built in NfcCardAttachment.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("&", "").Replace("^", "").Replace("~", "");
		}
		#endif
		#endregion _JSON
		#region _Navigational_Properties

		/// <summary>
		/// NfcCardNfcCardFK
		/// </summary>
		#if REPEAT // built in NfcCardAttachment.cs
		[InverseProperty("NfcCardAttachmentNfcCardFKs")]	
		[ForeignKey("NfcCardFK")]	
		public virtual NfcCard NfcCardNfcCardFK {
			get { return (NfcCardFK < 1) ? null : _NfcCardNfcCardFK ?? (_NfcCardNfcCardFK = DTO.NfcCard_X("SELECT * FROM tbNfcCard WHERE [EntryID]=" + NfcCardFK.ToString()).FirstOrDefault()); }
		}
		#endif

		/// <summary>
		/// NfcCardAttachmentTypeAttachmentType
		/// </summary>
		#if REPEAT // built in NfcCardAttachment.cs
		[InverseProperty("NfcCardAttachmentAttachmentTypes")]	
		[ForeignKey("AttachmentType")]	
		public virtual NfcCardAttachmentType NfcCardAttachmentTypeAttachmentType {
			get { return (AttachmentType == null) ? null : _NfcCardAttachmentTypeAttachmentType ?? (_NfcCardAttachmentTypeAttachmentType = DTO.NfcCardAttachmentType_X("SELECT * FROM tbNfcCardAttachmentType WHERE [EntryID]=" + AttachmentType.ToString()).FirstOrDefault()); }
		}
		#endif
		#endregion _Navigational_Properties

#region UI_CRUDHandling

		/// <summary>
		/// Gets ALL instances of NfcCardAttachment matching the conditions in search
		/// </summary>
		/// <param name="search">search string</param>
		/// <param name="pageNo">current page</param>
		/// <param name="pageSize">size of page</param>
		/// <returns>SQL command that fetches the requested page of NfcCardAttachment</returns>
		#if REPEAT // built in NfcCardAttachment.cs
		static public string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return 
				"exec  " + SysDataSP + ".NfcCardAttachment_S @SessionFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', @SearchWords=" + Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}
		#endif


		/// <summary>
		/// Collects the row with row #
		/// </summary> 
		/// <param name="search">Search parameters as url</param>
		/// <returns>SQL command that fetches the first row matching the search criteria</returns>
		#if REPEAT // built in NfcCardAttachment.cs
		static public string RowFirst(int id, string search = "") {
			return 
				"exec  " + SysDataSP + ".NfcCardAttachment_S @SessionFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', @SearchWords=" + Utils.valNull(search) + " , @ROW_first=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +"";
		}
		#endif

		/// <summary>
		/// Collects the row with row #
		/// </summary> 
		/// <param name="search">Search parameters as url</param>
		/// <returns>SQL command that fetches the last row matching the search criteria</returns>
		#if REPEAT // built in NfcCardAttachment.cs
		static public string RowLast(int id, string search = "") {
			return 
				"exec  " + SysDataSP + ".NfcCardAttachment_S @SessionFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', @SearchWords=" + Utils.valNull(search) + " , @ROW_last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +"";
		}
		#endif

		/// <summary>
		/// Collects the row with row #
		/// </summary> 
		/// <param name="search">Search parameters as url</param>
		/// <returns>SQL command that fetches the previous row matching the search criteria</returns>
		#if REPEAT // built in NfcCardAttachment.cs
		static public string RowPrevious(int id, string search = "") {
			return 
				"exec  " + SysDataSP + ".NfcCardAttachment_S @SessionFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', @SearchWords=" + Utils.valNull(search) + " , @ROW_previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +"";
		}
		#endif

		/// <summary>
		/// Collects the row with row #
		/// </summary> 
		/// <param name="search">Search parameters as url</param>
		/// <returns>SQL command that fetches the next row matching the search criteria</returns>
		#if REPEAT // built in NfcCardAttachment.cs
		static public string RowNext(int id, string search = "") {
			return 
				"exec  " + SysDataSP + ".NfcCardAttachment_S @SessionFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', @SearchWords=" + Utils.valNull(search) + " , @ROW_next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +"";
		}
		#endif
		#endregion UI_CRUDDHandling
	} // END: NfcCardAttachment


	/// <summary>
	/// Search Parameters
	/// </summary>
	public partial class NfcCardAttachment_Search
	{


		#region _Constructors

		public NfcCardAttachment_Search()
		{
		}

		#endregion _Constructors

		#region UI_SearchFields

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _NfcCardFK_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _Filename_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _FileSize_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _MimeType_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _Notes_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _AttachmentType_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _NfcCardFK_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _Filename_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _FileSize_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _MimeType_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _Notes_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _AttachmentType_2;

		private String _SysDataKey = "";
		#endregion UI_SearchFields

		#region UI_SearchHandling

		/// <summary>
		/// Implements Search
		/// </summary>
		/// <returns>SQL command that runs the search with the given criteria</returns>
		public string Search()
		{
			return 
				"exec  " + SysDataSP + ".NfcCardAttachment_S @SessionFK=" + Utils.GetSessionValue(Sessions.UserEntryID,"1") + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "' " +

						(EntryID_1 == null ? "" : ",@EntryID_1=" +	Utils.valNull(EntryID_1.ToString(), true)) +
						(EntryID_2 == null ? "" : ",@EntryID_2=" +	Utils.valNull(EntryID_2.ToString(), true)) +
						(NfcCardFK_1 == null ? "" : ",@NfcCardFK_1=" +	Utils.valNull(NfcCardFK_1.ToString(), true)) +
						(NfcCardFK_2 == null ? "" : ",@NfcCardFK_2=" +	Utils.valNull(NfcCardFK_2.ToString(), true)) +
				(Filename_1 == null ? "" : ",@Filename_1=" +	Utils.valNull(Filename_1, false)) +
						(FileSize_1 == null ? "" : ",@FileSize_1=" +	Utils.valNull(FileSize_1.ToString(), true)) +
						(FileSize_2 == null ? "" : ",@FileSize_2=" +	Utils.valNull(FileSize_2.ToString(), true)) +
				(MimeType_1 == null ? "" : ",@MimeType_1=" +	Utils.valNull(MimeType_1, false)) +
				(Notes_1 == null ? "" : ",@Notes_1=" +	Utils.valNull(Notes_1, false)) +
						(AttachmentType_1 == null ? "" : ",@AttachmentType_1=" +	Utils.valNull(AttachmentType_1.ToString(), true)) +
						(AttachmentType_2 == null ? "" : ",@AttachmentType_2=" +	Utils.valNull(AttachmentType_2.ToString(), true)) +
			""
;
		}

		#endregion UI_SearchHandling
	} // END class NfcCardAttachment_Search
}
