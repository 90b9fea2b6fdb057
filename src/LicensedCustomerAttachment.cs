using System.Linq;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;


namespace ErpWeb.Services.Models
{
	#if REPEAT // built in LicensedCustomer_Search-LicensedCustomerAttachment.cs
	[Table("tbLicensedCustomerAttachment", Schema = "dbo")]
	#endif
	public partial class LicensedCustomerAttachment
	{
		
		/// <summary>
		/// These hold the related records after the first read, so each getter queries at most once
		/// for a given attachment while the result is non-null.
		/// </summary>
		private  LicensedCustomer licensedCustomerCache;
		private  LicensedCustomerAttachmentType attachmentTypeCache;
		private static  string sysDataSP = "It is more complicated than you think.";
		
		/// <summary>
		/// The navigation is read-only and loads on first access. It uses the first row that
		/// matches the foreign key value and keeps it for every later read.
		/// </summary>
		[InverseProperty("LicensedCustomerAttachmentLicensedCustomerFKs")]
		[ForeignKey("LicensedCustomerFK")]
		public virtual  LicensedCustomer LicensedCustomerLicensedCustomerFK
		{
			get
			{
				LicensedCustomer result = this.licensedCustomerCache;
				if (result == null)
				{
					// The assignment stores the loaded row in the cache and also returns it.
					// Changing LicensedCustomerFK afterwards does not refresh this cached record.
					result = (this.licensedCustomerCache = DTO.LicensedCustomer("SELECT * FROM LicensedCustomer WHERE EntryID = " + this.LicensedCustomerFK.ToString()).Result.FirstOrDefault());
				}
				return result;
			}
		}



		/// <summary>
		/// Like the customer navigation, this looks up the type by the AttachmentType value once
		/// and caches the first matching row.
		/// </summary>
		[InverseProperty("LicensedCustomerAttachmentAttachmentTypes")]
		[ForeignKey("AttachmentType")]
		public virtual  LicensedCustomerAttachmentType LicensedCustomerAttachmentTypeAttachmentType
		{
			get
			{
				LicensedCustomerAttachmentType result = this.attachmentTypeCache;
				if (result == null && this.AttachmentType != null)
				{
					result = (this.attachmentTypeCache = DTO.LicensedCustomerAttachmentType("SELECT * FROM LicensedCustomerAttachmentType WHERE EntryID = " + this.AttachmentType.ToString()).Result.FirstOrDefault());
				}
				return result;
			}
		} 
		
		
		/// <summary>
		/// Builds a paged list call. The numbers use invariant culture so the digits never depend
		/// on the thread culture. For example, page 2 of 25 ends with ", pageNo:2, pageSize:25".
		/// </summary>
		#if REPEAT // built in LicensedCustomer_Search-LicensedCustomerAttachment.cs
		public static  string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "SysDataSP:" + SysDataSP + ", UserEntryID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", SessionID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + ", search:" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", pageNo:" + pageNo.ToString(CultureInfo.InvariantCulture) + ", pageSize:" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		#endif



		/// <summary>
		/// The four Row* builders differ only in the final key: first, last, previous or next. That
		/// key tells the procedure which way to move from record id within the same search.
		/// </summary>
		#if REPEAT // built in LicensedCustomer_Search-LicensedCustomerAttachment.cs
		public static  string RowFirst(int id, string search = "")
		{
			return "SysDataSP:" + SysDataSP + ", UserEntryID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", SessionID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + ", search:" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", first:" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif



		#if REPEAT // built in LicensedCustomer_Search-LicensedCustomerAttachment.cs
		public static  string RowLast(int id, string search = "")
		{
			return "SysDataSP:" + SysDataSP + ", UserEntryID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", SessionID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + ", search:" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", last:" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif



		#if REPEAT // built in LicensedCustomer_Search-LicensedCustomerAttachment.cs
		public static  string RowPrevious(int id, string search = "")
		{
			return "SysDataSP:" + SysDataSP + ", UserEntryID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", SessionID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + ", search:" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", previous:" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif



		#if REPEAT // built in LicensedCustomer_Search-LicensedCustomerAttachment.cs
		public static  string RowNext(int id, string search = "")
		{
			return "SysDataSP:" + SysDataSP + ", UserEntryID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", SessionID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + ", search:" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", next:" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif
	}
}
