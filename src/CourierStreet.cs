/*
 * Models one row of tbCourierStreet using the same text-building pattern as the phone model.
 * ToStringUrlParameters feeds every text form, the AddressTown parent is loaded lazily via
 * DTO.AddressTown_X and cached, and the static ALL and Row* methods join the shared SysDataSP with
 * session IDs and search input. Only the key, the town key, StreetAreaName, ZipCode, the audit
 * columns, IsDeleted, SysRowVersion and SysRef appear in the text. StreetName, Description, Lat,
 * Long, AddLine1, RecStatus and DisplayOrder are never included.
 */
using System.Linq;
using A;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;

namespace ErpWeb.Services.Models
{
	[Table("tbCourierStreet", Schema = "dbo")]
	public partial class CourierStreet
	{
		public string _ModelName => OTWB.B(208360);

		public string _TableName => OTWB.B(208387);

		public string _SelectSQL => OTWB.B(208418);

		/// <summary>
		/// Cached on first successful lookup and never reset, even if AddressTownFK changes
		/// afterwards.
		/// </summary>
		private AddressTown _AddressTownAddressTownFK;

		/// <summary>
		/// Static, so one assignment through SysDataSP affects every ALL and Row* string in the
		/// process.
		/// </summary>
		private static string _sysDataSP = OTWB.B(208742);

		public override string ToString()
		{
			// Builds without parents, swaps two substrings and removes every OTWB.B(6461)
			// terminator.
			return ToStringUrlParameters().Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419))
				.Replace(OTWB.B(6461), "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Includes the nested town by default and keeps the OTWB.B(6461) terminators, applying
			// three more replacements than ToString.
			return ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419))
				.Replace(OTWB.B(3788), OTWB.B(11900))
				.Replace(OTWB.B(15067), OTWB.B(3604))
				.Replace(OTWB.B(15074), OTWB.B(15079));
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// A town key below 1, such as 0, adds nothing. Otherwise withParents chooses between
			// the key alone and the town's full nested text. The nested form loads the town and
			// dereferences it, so the town must exist. An empty StreetAreaName or ZipCode gets its
			// own fixed text rather than being omitted.
			return OTWB.B(8419) + ((EntryID >= 1) ? (OTWB.B(15084) + EntryID.ToString() + OTWB.B(6461)) : OTWB.B(15109)) + ((AddressTownFK < 1) ? "" : (withParents ? (OTWB.B(208524) + AddressTownAddressTownFK.ToStringUrlParameters(withParents) + OTWB.B(3607)) : (OTWB.B(208487) + AddressTownFK.ToString() + OTWB.B(6461)))) + (String.IsNullOrEmpty(StreetAreaName) ? OTWB.B(208600) : (OTWB.B(208561) + StreetAreaName + OTWB.B(6461))) + (String.IsNullOrEmpty(ZipCode) ? OTWB.B(208666) : (OTWB.B(208641) + ZipCode + OTWB.B(6461))) + (CreatedBy.HasValue ? (OTWB.B(15868) + CreatedBy.ToString() + OTWB.B(6461)) : OTWB.B(15897)) + (CreatedOn.HasValue ? (OTWB.B(15928) + CreatedOn.ToString() + OTWB.B(6461)) : OTWB.B(15957)) + (UpdatedBy.HasValue ? (OTWB.B(15988) + UpdatedBy.ToString() + OTWB.B(6461)) : OTWB.B(16017)) + (UpdatedOn.HasValue ? (OTWB.B(16048) + UpdatedOn.ToString() + OTWB.B(6461)) : OTWB.B(16077)) + OTWB.B(16108) + IsDeleted.ToString() + OTWB.B(16137) + SysRowVersion.ToString() + OTWB.B(6461) + (String.IsNullOrEmpty(SysRef) ? OTWB.B(16199) : (OTWB.B(16176) + SysRef + OTWB.B(6461))) + OTWB.B(16224);
		}

		public string ToStringUrl()
		{
			// Removes the opening, closing and terminator strings, leaving only the inner text.
			return ToStringUrlParameters().Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "")
				.Replace(OTWB.B(6461), "");
		}

		[InverseProperty("CourierStreetAddressTownFKs")]
		[ForeignKey("AddressTownFK")]
		public virtual AddressTown AddressTownAddressTownFK
		{
			get
			{
				// A key below 1 means no town, so no query is made and the cache is left
				// untouched.
				if (AddressTownFK < 1)
				{
					return null;
				}
				// Keeps the first match. A null result is not cached, so later accesses query
				// again.
				return _AddressTownAddressTownFK ?? (_AddressTownAddressTownFK = DTO.AddressTown_X(OTWB.B(208693) + AddressTownFK.ToString()).FirstOrDefault());
			}
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Session values fall back to OTWB.B(1525). The paging numbers use the invariant
			// culture.
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			// Shares the ALL prefix. Only the marker before id distinguishes first, last, previous
			// and next.
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
		}
		public int? AddressTownFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public string Description { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public decimal? Lat { get; set; }
		public string StreetAreaName { get; set; }
		public string StreetName { get; set; }
		public static string SysDataSP { get { return _sysDataSP; } set { _sysDataSP = value; } }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public string ZipCode { get; set; }
		public string AddLine1 { get; set; }
		public string RecStatus { get; set; }
		public decimal? Long { get; set; }
		public int? DisplayOrder { get; set; }
	}
}
