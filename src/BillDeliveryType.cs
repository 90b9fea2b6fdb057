/*
 * Maps a bill delivery type row to the dbo.tbBillDeliveryType table and turns its values into text
 * for other parts of the program. ToStringUrlParameters builds one "&name=value&" string, and
 * ToString, ToStringJson and ToStringUrl each rewrite that string. The static builders and the
 * search class build query text from a data source name in SysDataSP plus session values.
 * SysDataSP must be set before those builders run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
	#region BillDeliveryType

	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Admin Generated Code.")]
	[Table("tbBillDeliveryType", Schema="dbo")]
	public partial class BillDeliveryType
	{
		static string exParam = "EntryID,BillDeliveryTypeName,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion";

		#region Foreign Keys
		/// <summary>
		/// Loads the delivery rows that point at this type, matched by EntryID through a SQL
		/// parameter. A non-empty sqlFilter is first checked by CRUD.IsFilterCondition, which
		/// throws when the check fails, and is then joined with " AND ". An empty filter adds
		/// nothing.
		/// </summary>
		public virtual async System.Threading.Tasks.Task<ICollection<BillDelivery>> BillDeliveryBillDeliveryTypeFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return DTO.BillDelivery(await MyCode.Utils.V("SELECT * FROM [dbo].[tbBillDelivery] WHERE [BillDeliveryTypeFK] = @EntryID" + (sqlFilter == "" ? "" : " AND " + sqlFilter), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
 
		#endregion


		public override string ToString()
		{
			var str = this.ToStringUrlParameters();

			// filter Param
			str = str.Replace("<EntryID>", "runParam1").Replace("&McOssP=", "&runParam1=").Replace("&", "");
			return str;
		}

		public string ToStringJson(bool withParents=true)
		{
			var str = this.ToStringUrlParameters(withParents);

			// filter Param
			str = str.Replace("<EntryID>", "runParam1").Replace("&McOssP=", "&runParam1=").Replace("=", "\":\"").Replace("&", "\",\"").Replace("runParam1", "EntryID");
			return str;
		}

		public string ToStringUrlParameters(bool withParents=false)
		{
			// Every pair ends in "&" and the string starts with "&", so callers can match "&name="
			// for any field. An EntryID below 1 writes the bare "<EntryID>" marker instead of a
			// pair. Empty or null optional fields are left out, while IsDeleted and SysRowVersion
			// are always written.
			var str = "&" + 
				((EntryID >= 1) ? ("EntryID=" + EntryID.ToString() + "&") : "<EntryID>") + 
				((String.IsNullOrEmpty(BillDeliveryTypeName)) ? "" : ("BillDeliveryTypeName=" + BillDeliveryTypeName + "&")) + 
				((!CreatedBy.HasValue) ? "" : ("CreatedBy=" + CreatedBy.ToString() + "&")) + 
				((!CreatedOn.HasValue) ? "" : ("CreatedOn=" + CreatedOn.ToString() + "&")) + 
				((!UpdatedBy.HasValue) ? "" : ("UpdatedBy=" + UpdatedBy.ToString() + "&")) + 
				((!UpdatedOn.HasValue) ? "" : ("UpdatedOn=" + UpdatedOn.ToString() + "&")) + 
				("IsDeleted=" + IsDeleted.ToString() + "&") + 
				("SysRowVersion=" + SysRowVersion.ToString() + "&");


			return str;
		}

		public string ToStringUrl()
		{
			// Drops the "&McOssP=" and "&ExtendedParams=" prefixes and then every remaining "&",
			// so the pairs run together.
			var str = this.ToStringUrlParameters().Replace("&McOssP=", "").Replace("&ExtendedParams=", "").Replace("&", "");

			return str;
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// The text after " &McOssP=" carries the search value, the page number in runParam2
			// and the page size in runParam3. Invariant culture keeps the digits the same in every
			// locale.
			return "Select * FROM " + SysDataSP + " WHERE SqlID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + " And UserID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + " &McOssP=" + MyCode.Utils.valNull(search) + "&runParam2=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "&runParam3=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			// RowFirst, RowLast, RowPrevious and RowNext differ only in the word put in runParam3.
			// runParam1 holds the id that the step is taken from.
			return "Select * FROM " + SysDataSP + " WHERE SqlID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + " And UserID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + " &McOssP=" + MyCode.Utils.valNull(search) + "&runParam3=" + "First" + "&runParam1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return "Select * FROM " + SysDataSP + " WHERE SqlID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + " And UserID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + " &McOssP=" + MyCode.Utils.valNull(search) + "&runParam3=" + "Last" + "&runParam1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "Select * FROM " + SysDataSP + " WHERE SqlID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + " And UserID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + " &McOssP=" + MyCode.Utils.valNull(search) + "&runParam3=" + "Previous" + "&runParam1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "Select * FROM " + SysDataSP + " WHERE SqlID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + " And UserID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + " &McOssP=" + MyCode.Utils.valNull(search) + "&runParam3=" + "Next" + "&runParam1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public string _ModelName
		{
			get
			{
				return "BillDeliveryType";
			}
		}

		public string _TableName
		{
			get
			{
				return "BillDeliveryType";
			}
		}

		public string _SelectSQL
		{
			get {
				return "SELECT * FROM tsql_BillDeliveryType";
			}
		}
		public string BillDeliveryTypeName { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		/// <summary>
		/// Static, so one value is shared by every instance and every static query builder.
		/// </summary>
		public static string SysDataSP { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}
	#endregion


	#region BillDeliveryType_Search

	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Admin Generated Code.")]
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class BillDeliveryType_Search
	{
		string exParam = "EntryID,BillDeliveryTypeName,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion";

		public string Search()
		{
			// Each filter is added only when it is set. An empty BillDeliveryTypeName_1 still
			// counts as set, because the code checks only for null.
			return "Select * FROM " + SysDataSP + " WHERE SqlID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + " And UserID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + 
				((EntryID_1.HasValue) ? (" And EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString())) : "") + 
				((!EntryID_2.HasValue) ? "" : (" And EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString()))) + 
				((BillDeliveryTypeName_1 == null) ? "" : (" And BillDeliveryTypeName_1=" + MyCode.Utils.valNull(BillDeliveryTypeName_1, false)));
		}
		public string BillDeliveryTypeName_1 { get; set; }
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		/// <summary>
		/// Per instance here, and excluded from MVC model binding by the Bind attribute, so request
		/// data cannot set it.
		/// </summary>
		public string SysDataSP { get; set; }
	}
	#endregion
}
