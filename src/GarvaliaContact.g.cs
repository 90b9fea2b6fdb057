using System.Linq;
using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using ErpWeb.Services;

namespace ErpWeb.Services.Models
{
	// tbGarvaliaContact
	#if REPEAT // built in GarvaliaContact.cs
	[Table("tbGarvaliaContact", Schema="dbo")]
	#endif
	public partial class GarvaliaContact 
	{
		public GarvaliaContact()
		{
		}

		#if REPEAT // built in GarvaliaContact.cs
		public string _ModelName => "GarvaliaContact";
		public string _TableName => "dbo.tbGarvaliaContact";
		public string _SelectSQL => "SELECT * FROM tbGarvaliaContact";
		#endif
		// Id
		#if REPEAT // built in GarvaliaContact.cs
		[Required]
		public int EntryID { get; set; }
		#endif
		// Device
		#if REPEAT // built in GarvaliaContact.cs
		public int GarvaliaDeviceFK { get; set; }
		#endif
		[ForeignKey("GarvaliaDeviceFK"), InverseProperty("GarvaliaContactGarvaliaDeviceFKs")]
		public virtual GarvaliaDevice GarvaliaDeviceGarvaliaDeviceFK
		{
			get
			{
				if (GarvaliaDeviceFK<1)
					return null;
				else
					return _GarvaliaDeviceGarvaliaDeviceFK ?? (_GarvaliaDeviceGarvaliaDeviceFK = DTO.GarvaliaDevice_X("SELECT * FROM tbGarvaliaDevice WHERE EntryID = " + GarvaliaDeviceFK+"").FirstOrDefault());
			}
		}

		#if REPEAT // built in GarvaliaContact.cs
		public string ContactName { get; set; }
		public string EmailAddress { get; set; }
		public decimal Phone { get; set; }
		#endif
		// Created By
		#if REPEAT // built in GarvaliaContact.cs
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		#endif
		// Updated By
		#if REPEAT // built in GarvaliaContact.cs
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		#endif
		// Is Deleted
		#if REPEAT // built in GarvaliaContact.cs
		[Required]
		public bool IsDeleted { get; set; }
		#endif
		// Row Version
		#if REPEAT // built in GarvaliaContact.cs
		[Required]
		public long SysRowVersion { get; set; }
		#endif
		// Entry Reference
		#if REPEAT // built in GarvaliaContact.cs
		public string SysRef { get; set; }
		public static string SysDataSP { private get; set; } = Misc.Events_DataSP_Name;
		#endif

		#if REPEAT // built in GarvaliaContact.cs
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("^", "'").Replace("〈","{").Replace("＄","");
		}
		#endif

		#if REPEAT // built in GarvaliaContact.cs
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("^", "'").Replace("〈","{").Replace("〉","}").Replace("“","[").Replace("”","]");
		}
		#endif

		public string ToStringUrlParameters(bool withParents = false)
		{
			string str;
			str = "＄";

			str = str+(EntryID < 1 ? "&entryid=＄" : "&entryid="+EntryID.ToString()+"＄");

			str = str+(GarvaliaDeviceFK < 1 ? "" : withParents ? "&garvalia-device="+GarvaliaDeviceGarvaliaDeviceFK.ToStringUrlParameters(withParents)+"＄＄" : "&garvalia-device="+GarvaliaDeviceFK.ToString()+"＄");
			str = str+(string.IsNullOrEmpty(ContactName) ? "&contactname=＄" : "&contactname="+ContactName+"＄");
			str = str+(string.IsNullOrEmpty(EmailAddress) ? "&emailaddress=＄" : "&emailaddress="+EmailAddress+"＄");
			str = str+(Phone < new decimal(1) ? "&phone=＄" : "&phone="+Phone.ToString()+"＄");
			str = str+(!CreatedBy.HasValue ? "&created-by=＄" : "&created-by="+CreatedBy.ToString()+"＄");
			str = str+(!CreatedOn.HasValue ? "&created-on=＄" : "&created-on="+CreatedOn.ToString()+"＄");
			str = str+(!UpdatedBy.HasValue ? "&updated-by=＄" : "&updated-by="+UpdatedBy.ToString()+"＄");
			str = str+(!UpdatedOn.HasValue ? "&updated-on=＄" : "&updated-on="+UpdatedOn.ToString()+"＄");

			str = str+"&is-deleted="+IsDeleted.ToString()+"＄";
			str = str+"&row-version="+(SysRowVersion.ToString())+"＄";
			str = str+(string.IsNullOrEmpty(SysRef) ? "&sys-ref=＄" : "&sys-ref="+SysRef+"＄");
			str = str+"";
			return str;
		}

		#if REPEAT // built in GarvaliaContact.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("＄","").Replace("＄","").Replace("＄","");
		}
		#endif

		#if REPEAT // built in GarvaliaContact.cs
		public static string ALL(string search="", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC "+SysDataSP+" 99, "+Utils.GetSessionValue(Sessions.UserEntryID)+", "+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+", "+Utils.valNull(search)+", "+pageNo.ToString(CultureInfo.InvariantCulture)+", "+pageSize.ToString(CultureInfo.InvariantCulture)+"";
		}
		#endif

		#if REPEAT // built in GarvaliaContact.cs
		public static string RowFirst(int id, string search="")
		{
			return "EXEC "+SysDataSP+" 97, "+Utils.GetSessionValue(Sessions.UserEntryID)+", "+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+", "+Utils.valNull(search)+", "+
					id.ToString(CultureInfo.InvariantCulture)+"";
		}
		#endif

		#if REPEAT // built in GarvaliaContact.cs
		public static string RowLast(int id, string search="")
		{
			return "EXEC "+SysDataSP+" 94, "+Utils.GetSessionValue(Sessions.UserEntryID)+", "+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+", "+Utils.valNull(search)+", "+
					id.ToString(CultureInfo.InvariantCulture)+"";
		}
		#endif

		#if REPEAT // built in GarvaliaContact.cs
		public static string RowPrevious(int id, string search="")
		{
			return "EXEC "+SysDataSP+" 91, "+Utils.GetSessionValue(Sessions.UserEntryID)+", "+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+", "+Utils.valNull(search)+", "+
					id.ToString(CultureInfo.InvariantCulture)+"";
		}
		#endif

		#if REPEAT // built in GarvaliaContact.cs
		public static string RowNext(int id, string search="")
		{
			return "EXEC "+SysDataSP+" 98, "+Utils.GetSessionValue(Sessions.UserEntryID)+", "+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+", "+Utils.valNull(search)+", "+
					id.ToString(CultureInfo.InvariantCulture)+"";
		}
		#endif

		#if REPEAT // built in GarvaliaContact.cs
		private GarvaliaDevice _GarvaliaDeviceGarvaliaDeviceFK = null;
		#endif
	}
}
