using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	#if REPEAT // built in LicensedCustomerAttachmentType.Mapped.cs
	[Table("tbLicensedCustomerAttachmentType", Schema = "dbo")]
	#endif
	public partial class LicensedCustomerAttachmentType
	{
		
		private static  string sysDataSP = "It is more complicated than you think.";
		

		/// <summary>
		/// Loads the attachments of this type on every call, with no caching. The caller's filter
		/// is wrapped in parentheses, so an Or inside it cannot escape the type condition. For
		/// example, "A Or B" becomes "AttachmentType = 7 And (A Or B)".
		/// </summary>
		#if REPEAT // built in LicensedCustomerAttachmentType.Mapped.cs
		public virtual async Task<ICollection<LicensedCustomerAttachment>> LicensedCustomerAttachmentAttachmentTypes(string sqlFilter = "")
		{
			return (await DTO.LicensedCustomerAttachment("SELECT * FROM tbLicensedCustomerAttachment WHERE AttachmentType = " + this.LicensedCustomerAttachmentTypeId.ToString() + " And (" + sqlFilter + ")")).ToList();
		}
		#endif



		/// <summary>
		/// Builds a paged call for the type list. The defaults give the first page of 25 rows with
		/// no search text.
		/// </summary>
		#if REPEAT // built in LicensedCustomerAttachmentType.Mapped.cs
		public static  string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "SysDataSP:" + SysDataSP + ", UserEntryID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", SessionID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + ", search:" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", pageNo:" + pageNo.ToString(CultureInfo.InvariantCulture) + ", pageSize:" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		#endif



		/// <summary>
		/// The navigation calls pass the current id and the same search text, so moving stays
		/// inside the filtered set. Only the last key changes: first, last, previous or next.
		/// </summary>
		#if REPEAT // built in LicensedCustomerAttachmentType.Mapped.cs
		public static  string RowFirst(int id, string search = "")
		{
			return "SysDataSP:" + SysDataSP + ", UserEntryID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", SessionID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + ", search:" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", first:" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif



		#if REPEAT // built in LicensedCustomerAttachmentType.Mapped.cs
		public static  string RowLast(int id, string search = "")
		{
			return "SysDataSP:" + SysDataSP + ", UserEntryID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", SessionID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + ", search:" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", last:" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif



		#if REPEAT // built in LicensedCustomerAttachmentType.Mapped.cs
		public static  string RowPrevious(int id, string search = "")
		{
			return "SysDataSP:" + SysDataSP + ", UserEntryID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", SessionID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + ", search:" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", previous:" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif



		#if REPEAT // built in LicensedCustomerAttachmentType.Mapped.cs
		public static  string RowNext(int id, string search = "")
		{
			return "SysDataSP:" + SysDataSP + ", UserEntryID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", SessionID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + ", search:" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", next:" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif
	}
}
