/*
 * Represents a hotel amenity maintenance row that refers to a hotel amenity and, optionally, to
 * the customer who maintained it. Its query-string form either names those parents by id or embeds
 * their own parameter strings. When embedding, the parents are loaded on first use through DTO and
 * cached in private fields. Static methods build paging and row-navigation calls from session
 * values and a process-wide procedure name, and HotelAmenityMtce_Search adds an argument for each
 * search property that is set.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
	[Table("tbHotelAmenityMtce", Schema="dbo")]
	public partial class HotelAmenityMtce
	{
		/// <summary>
		/// Cache for the parent amenity, filled by HotelAmenityHotelAmenityFK on the first lookup
		/// that finds a row.
		/// </summary>
		private HotelAmenity _HotelAmenityHotelAmenityFK;
		private Customer _CustomerMaintainedBy;

		public HotelAmenityMtce() {}

		private static string _SysDataSP = "ErpWeb.sp_050_HotelAmenityMtce";
		public string _ModelName { get { return "HotelAmenityMtce"; } }
		public string _TableName { get { return "tbHotelAmenityMtce"; } }
		public string _SelectSQL { get { return "select * from dbo.tbHotelAmenityMtce"; } }

		public override string ToString()
		{
			return ToStringUrlParameters(false)
				.Replace("&RowNo_=", "")
				.Replace("&_LicenseKey=", "")
				.Replace("?", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents)
				.Replace("&RowNo_=", "")
				.Replace("&_LicenseKey=", "")
				.Replace("?", "\"")
				.Replace("&", "\", \"")
				.Replace("=", "\": \"");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// Parent keys are left out entirely when unset (HotelAmenityFK below 1, MaintainedBy
			// null) rather than written as null. With withParents they embed the parent's own
			// parameters in braces, which loads the parent through its navigation property;
			// otherwise the id follows a $, e.g. HotelAmenityFK=$7&. An unset MaintenanceDate
			// prints as MaintenanceDate=& because an empty nullable's ToString returns an empty
			// string. The text ends with a bare EntryID= key.
			return
				"?" +
					(EntryID >= 1 ?
						"EntryID=" + EntryID.ToString() + "&" : "NEW=1&") +
				(HotelAmenityFK < 1 ? "" :
					withParents ?
						"HotelAmenityFK={" + HotelAmenityHotelAmenityFK.ToStringUrlParameters(withParents) + "}&" :
						"HotelAmenityFK=$" + HotelAmenityFK.ToString() + "&"
				) +
				"MaintenanceDate=" + MaintenanceDate.ToString() + "&" +
				(!MaintainedBy.HasValue ? "" :
					withParents ?
						"MaintainedBy={" + CustomerMaintainedBy.ToStringUrlParameters(withParents) + "}&" :
						"MaintainedBy=$" + MaintainedBy.ToString() + "&"
				) +
				(string.IsNullOrEmpty(Notes) ? "Notes=null&" :
					"Notes=" + Notes + "&") +
				(!CreatedBy.HasValue ? "CreatedBy=null&" :
					"CreatedBy=" + CreatedBy.ToString() + "&") +
				(!CreatedOn.HasValue ? "CreatedOn=null&" :
					"CreatedOn=" + CreatedOn.ToString() + "&") +
				(!UpdatedBy.HasValue ? "UpdatedBy=null&" :
					"UpdatedBy=" + UpdatedBy.ToString() + "&") +
				(!UpdatedOn.HasValue ? "UpdatedOn=null&" :
					"UpdatedOn=" + UpdatedOn.ToString() + "&") +
				"IsDeleted=" +
					IsDeleted.ToString() + "&" +
				"SysRowVersion=" +
					SysRowVersion.ToString() + "&" +
				(string.IsNullOrEmpty(SysRef) ? "SysRef=null&" :
					"SysRef=" + SysRef + "&") +
				"EntryID=";
		}

		public string ToStringUrl()
		{
			// Removing EntryID= also drops the trailing bare key, and removing every & joins the
			// fields, so EntryID 3 with HotelAmenityFK 7 begins
			// 3HotelAmenityFK=$7MaintenanceDate=.
			return ToStringUrlParameters(false)
				.Replace("?", "")
				.Replace("EntryID=", "")
				.Replace("&", "");
		}

		[ForeignKey("HotelAmenityFK")]
		[InverseProperty("HotelAmenityMtceHotelAmenityFKs")]
		public virtual HotelAmenity HotelAmenityHotelAmenityFK
		{ get
			{
				// Returns null without a query when no parent key is set. A lookup that finds no
				// row leaves the cache null, so the next access queries again, and once an object
				// is loaded it is returned even if HotelAmenityFK later changes.
				if (HotelAmenityFK < 1)
					return null;

				if (_HotelAmenityHotelAmenityFK == null)
					_HotelAmenityHotelAmenityFK = DTO.HotelAmenity_X(
						"HotelAmenity_Row " +
							"@EntryID=" + HotelAmenityFK.ToString()).FirstOrDefault();

				return _HotelAmenityHotelAmenityFK;
			}
		}

		[ForeignKey("MaintainedBy")]
		[InverseProperty("HotelAmenityMtceMaintainedBys")]
		public virtual Customer CustomerMaintainedBy
		{ get
			{
				// Same lazy pattern keyed on MaintainedBy having a value; Customer_Row runs again
				// on each access until a lookup finds a row.
				if (!MaintainedBy.HasValue)
					return null;

				if (_CustomerMaintainedBy == null)
					_CustomerMaintainedBy = DTO.Customer_X(
						"Customer_Row " +
							"@EntryID=" + MaintainedBy.ToString()).FirstOrDefault();

				return _CustomerMaintainedBy;
			}
		}

		public static string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		public static string ALL(
			string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Argument names here are written with a leading &, the session id is inserted without
			// quoting, and page values use the invariant culture.
			return
				"exec " + SysDataSP + " " +
					"&EntryCode=" + 
						Utils.GetSessionValue(Sessions.UserEntryID) +
					",&SessionID=" + 
						Utils.GetSessionValue(Sessions.SessionID) +
					",&Search=" + Utils.valNull(search) +
					",&pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
					",&pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			// RowFirst, RowLast, RowPrevious and RowNext return the same text for the same id and
			// search.
			return
				"exec " + SysDataSP + " " +
					"&EntryCode=" + 
						Utils.GetSessionValue(Sessions.UserEntryID) +
					",&SessionID=" + 
						Utils.GetSessionValue(Sessions.SessionID) +
					",&Search=" + Utils.valNull(search) +
					",&EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return
				"exec " + SysDataSP + " " +
					"&EntryCode=" + 
						Utils.GetSessionValue(Sessions.UserEntryID) +
					",&SessionID=" + 
						Utils.GetSessionValue(Sessions.SessionID) +
					",&Search=" + Utils.valNull(search) +
					",&EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return
				"exec " + SysDataSP + " " +
					"&EntryCode=" + 
						Utils.GetSessionValue(Sessions.UserEntryID) +
					",&SessionID=" + 
						Utils.GetSessionValue(Sessions.SessionID) +
					",&Search=" + Utils.valNull(search) +
					",&EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return
				"exec " + SysDataSP + " " +
					"&EntryCode=" + 
						Utils.GetSessionValue(Sessions.UserEntryID) +
					",&SessionID=" + 
						Utils.GetSessionValue(Sessions.SessionID) +
					",&Search=" + Utils.valNull(search) +
					",&EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public int HotelAmenityFK { get; set; }
		public bool IsDeleted { get; set; }
		public int? MaintainedBy { get; set; }
		public DateTime? MaintenanceDate { get; set; }
		public string Notes { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class HotelAmenityMtce_Search
	{
		public HotelAmenityMtce_Search() {}

		/// <summary>
		/// Instance-level name; the class-level Bind exclusion stops MVC model binding from filling
		/// it from request data.
		/// </summary>
		private string _SysDataSP = "ErpWeb.sp_050_HotelAmenityMtce";

		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		public string Search()
		{
			// Each filter is appended only when it has a value. The date filters are turned into
			// text by Utils.ToDateString before valNull, the id filters pass true to valNull, and
			// Notes_1 passes false.
			return
				"exec " + SysDataSP + " " +
					"&EntryCode=" + 
						Utils.GetSessionValue(Sessions.UserEntryID) +
					",&SessionID=" + 
						Utils.GetSessionValue(Sessions.SessionID) +
					(EntryID_1.HasValue ?
						",&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
					(EntryID_2.HasValue ?
						",&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
					(HotelAmenityFK_1.HasValue ?
						",&HotelAmenityFK_1=" + Utils.valNull(HotelAmenityFK_1.ToString(), true) : "") +
					(HotelAmenityFK_2.HasValue ?
						",&HotelAmenityFK_2=" + Utils.valNull(HotelAmenityFK_2.ToString(), true) : "") +
					(MaintenanceDate_1.HasValue ?
						",&MaintenanceDate_1=" + Utils.valNull(Utils.ToDateString(MaintenanceDate_1)) : "") +
					(MaintenanceDate_2.HasValue ?
						",&MaintenanceDate_2=" + Utils.valNull(Utils.ToDateString(MaintenanceDate_2)) : "") +
					(MaintainedBy_1.HasValue ?
						",&MaintainedBy_1=" + Utils.valNull(MaintainedBy_1.ToString(), true) : "") +
					(MaintainedBy_2.HasValue ?
						",&MaintainedBy_2=" + Utils.valNull(MaintainedBy_2.ToString(), true) : "") +
					(Notes_1 != null ?
						",&Notes_1=" + Utils.valNull(Notes_1, false) : "");
		}
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? HotelAmenityFK_1 { get; set; }
		public int? HotelAmenityFK_2 { get; set; }
		public int? MaintainedBy_1 { get; set; }
		public int? MaintainedBy_2 { get; set; }
		public DateTime? MaintenanceDate_1 { get; set; }
		public DateTime? MaintenanceDate_2 { get; set; }
		public string Notes_1 { get; set; }
	}
}
