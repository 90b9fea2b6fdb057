/*
 * Models one row of tbCourierPhone and renders it as text in several forms. ToStringUrlParameters
 * is the only builder: ToString, ToStringJson and ToStringUrl just post-process its output with
 * string replacements, so a column added there shows up in all three. The Customer parent is
 * loaded lazily through DTO.Customer_X and cached per instance. The static ALL and Row* methods
 * combine the shared static SysDataSP, the current session's user and session IDs, and the
 * caller's search text.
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
	[Table("tbCourierPhone", Schema = "dbo")]
	public partial class CourierPhone
	{
		public string _ModelName => OTWB.B(208202);

		public string _TableName => OTWB.B(208227);

		public string _SelectSQL => OTWB.B(208256);

		/// <summary>
		/// Filled on first successful access and never cleared, so it keeps the first loaded
		/// Customer even if CustomerFK changes afterwards.
		/// </summary>
		private Customer _CustomerCustomerFK;

		/// <summary>
		/// Static, so assigning SysDataSP changes the string built by ALL and every Row* method for
		/// all callers in the process.
		/// </summary>
		private static string _sysDataSP = OTWB.B(208323);

		public override string ToString()
		{
			// Uses the builder without parents, swaps two substrings and removes every
			// OTWB.B(6461) terminator.
			return ToStringUrlParameters().Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419))
				.Replace(OTWB.B(6461), "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Includes parents by default, so the Customer text is nested. Unlike ToString, it
			// keeps the OTWB.B(6461) terminators and applies three further replacements.
			return ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419))
				.Replace(OTWB.B(3788), OTWB.B(11900))
				.Replace(OTWB.B(15067), OTWB.B(3604))
				.Replace(OTWB.B(15074), OTWB.B(15079));
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// The text opens with OTWB.B(8419) and closes with OTWB.B(16224), and each present
			// value ends with OTWB.B(6461). An absent value gets its own fixed text instead,
			// except a null CustomerFK, which adds nothing. An EntryID below 1 (for example 0) and
			// a Phone below 1 count as absent. With withParents set, the Customer is loaded and
			// built with the same flag, so ancestors nest recursively. That path dereferences the
			// lookup result, so the Customer must exist. Dates are formatted in the current
			// culture.
			return OTWB.B(8419) + ((EntryID >= 1) ? (OTWB.B(15084) + EntryID.ToString() + OTWB.B(6461)) : OTWB.B(15109)) + ((Phone < Decimal.One) ? OTWB.B(204659) : (OTWB.B(204638) + Phone.ToString() + OTWB.B(6461))) + (!CustomerFK.HasValue ? "" : (withParents ? (OTWB.B(182231) + CustomerCustomerFK.ToStringUrlParameters(withParents) + OTWB.B(3607)) : (OTWB.B(182200) + CustomerFK.ToString() + OTWB.B(6461)))) + (CreatedBy.HasValue ? (OTWB.B(15868) + CreatedBy.ToString() + OTWB.B(6461)) : OTWB.B(15897)) + (CreatedOn.HasValue ? (OTWB.B(15928) + CreatedOn.ToString() + OTWB.B(6461)) : OTWB.B(15957)) + (UpdatedBy.HasValue ? (OTWB.B(15988) + UpdatedBy.ToString() + OTWB.B(6461)) : OTWB.B(16017)) + (UpdatedOn.HasValue ? (OTWB.B(16048) + UpdatedOn.ToString() + OTWB.B(6461)) : OTWB.B(16077)) + OTWB.B(16108) + IsDeleted.ToString() + OTWB.B(16137) + SysRowVersion.ToString() + OTWB.B(6461) + (String.IsNullOrEmpty(SysRef) ? OTWB.B(16199) : (OTWB.B(16176) + SysRef + OTWB.B(6461))) + ((!String.IsNullOrEmpty(DeviceID)) ? (OTWB.B(204682) + DeviceID + OTWB.B(6461)) : OTWB.B(204709)) + ((!String.IsNullOrEmpty(IpAddress)) ? (OTWB.B(204738) + IpAddress + OTWB.B(6461)) : OTWB.B(204767)) + OTWB.B(16224);
		}

		public string ToStringUrl()
		{
			// Strips the opening, closing and terminator strings that the builder adds.
			return ToStringUrlParameters().Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "")
				.Replace(OTWB.B(6461), "");
		}

		[ForeignKey("CustomerFK")]
		[InverseProperty("CourierPhoneCustomerFKs")]
		public virtual Customer CustomerCustomerFK
		{
			get
			{
				if (!CustomerFK.HasValue)
				{
					return null;
				}
				// A null lookup result is not stored, so the query runs again on every access
				// until a row is found.
				return _CustomerCustomerFK ?? (_CustomerCustomerFK = DTO.Customer_X(OTWB.B(182262) + CustomerFK.ToString()).FirstOrDefault());
			}
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Session user and session IDs fall back to OTWB.B(1525) when missing. The page values
			// use the invariant culture, so their digits don't depend on the thread culture.
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			// Same prefix as ALL. RowFirst, RowLast, RowPrevious and RowNext differ only in the
			// marker before the id, and none of them sends paging values.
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
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? CustomerFK { get; set; }
		public string DeviceID { get; set; }
		public int EntryID { get; set; }
		public string IpAddress { get; set; }
		public bool IsDeleted { get; set; }
		public decimal Phone { get; set; }
		public static string SysDataSP { get { return _sysDataSP; } set { _sysDataSP = value; } }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}
}
