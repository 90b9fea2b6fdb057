/*
 * Maps a row that links a payee to two notification URLs plus audit fields, and can render that
 * row as text in several forms. ToStringUrlParameters builds the base text, and ToString,
 * ToStringJson and ToStringUrl reshape it with chains of replacements. The parent payee is loaded
 * lazily by foreign key and cached on the instance. The static members build command strings that
 * share one class-wide SysDataSP value with the current user and session.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Mvc;
using System.Linq.Expressions;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
	[Table("tbTaxTransPayeeUrl", Schema = "dbo")]
	public class TaxTransPayeeUrl
	{
		public int EntryID { get; set; }

		public int TaxTransPayeeFK { get; set; }

		public string NotifyUrlBefore { get; set; }

		public string NotifyUrlAfter { get; set; }

		public string Notes { get; set; }

		public int? CreatedBy { get; set; }

		public DateTime? CreatedOn { get; set; }

		public int? UpdatedBy { get; set; }

		public DateTime? UpdatedOn { get; set; }

		public bool IsDeleted { get; set; }

		public long SysRowVersion { get; set; }

		public string SysRef { get; set; }

		/// <summary>
		/// Caches the parent loaded by TaxTransPayeeTaxTransPayeeFK so that repeated reads of one
		/// instance do not query again.
		/// </summary>
		private TaxTransPayee taxTransPayeeTaxTransPayeeFK;

		/// <summary>
		/// Static, so one assignment through SysDataSP changes the strings built by ALL and the Row
		/// methods for every caller in the process.
		/// </summary>
		private static string sysDataSP = A.OTWB.B(941900);

		public string _ModelName
		{
			get
			{
				return A.OTWB.B(941591);
			}
		}

		public string _TableName
		{
			get
			{
				return A.OTWB.B(941624);
			}
		}

		public string _SelectSQL
		{
			get
			{
				return A.OTWB.B(941661);
			}
		}

		[ForeignKey("TaxTransPayeeFK")]
		[InverseProperty("TaxTransPayeeUrlTaxTransPayeeFKs")]
		public virtual TaxTransPayee TaxTransPayeeTaxTransPayeeFK
		{
			get
			{
				// Keys below 1 are treated as having no parent, so no lookup is made. For example,
				// TaxTransPayeeFK = 0 returns null.
				if (TaxTransPayeeFK >= 1)
				{
					if (taxTransPayeeTaxTransPayeeFK != null)
					{
						return taxTransPayeeTaxTransPayeeFK;
					}
					// FirstOrDefault yields null when no row matches, and null leaves the cache
					// empty, so the next read queries again. A loaded parent is kept even if
					// TaxTransPayeeFK changes later.
					return taxTransPayeeTaxTransPayeeFK = DTO.TaxTransPayee_X(A.OTWB.B(941289) + TaxTransPayeeFK).FirstOrDefault();
				}
				return null;
			}
		}

		public static string SysDataSP
		{
			private get
			{
				return sysDataSP;
			}
			set
			{
				sysDataSP = value;
			}
		}

		public override string ToString()
		{
			// Reshapes the default output, which is built without parents, by replacing fixed
			// pieces in a set order; the last replace strips one piece completely.
			return ToStringUrlParameters().Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419))
				.Replace(A.OTWB.B(6461), "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Starts from the same base text but includes the parent by default, then runs a
			// longer chain of replacements. Reordering the Replace calls can change the result
			// when one replacement produces text that a later one matches.
			return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419))
				.Replace(A.OTWB.B(3788), A.OTWB.B(11900))
				.Replace(A.OTWB.B(15067), A.OTWB.B(3604))
				.Replace(A.OTWB.B(15074), A.OTWB.B(15079));
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// Only 13 slots are filled in the initializer. Slots 13 to 16 are assigned below, and
			// because string.Concat reads the array in index order, SysRowVersion still comes
			// right after the IsDeleted pieces.
			string[] a = new string[17]
			{
				A.OTWB.B(8419),
				(EntryID >= 1) ? (A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461)) : A.OTWB.B(15109),
				(TaxTransPayeeFK < 1) ? "" : (withParents ? (A.OTWB.B(941204) + TaxTransPayeeTaxTransPayeeFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)) : (A.OTWB.B(941163) + TaxTransPayeeFK.ToString() + A.OTWB.B(6461))),
				string.IsNullOrEmpty(NotifyUrlBefore) ? A.OTWB.B(941777) : (A.OTWB.B(941736) + NotifyUrlBefore + A.OTWB.B(6461)),
				string.IsNullOrEmpty(NotifyUrlAfter) ? A.OTWB.B(941859) : (A.OTWB.B(941820) + NotifyUrlAfter + A.OTWB.B(6461)),
				string.IsNullOrEmpty(Notes) ? A.OTWB.B(15845) : (A.OTWB.B(15824) + Notes + A.OTWB.B(6461)),
				CreatedBy.HasValue ? (A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461)) : A.OTWB.B(15897),
				CreatedOn.HasValue ? (A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461)) : A.OTWB.B(15957),
				UpdatedBy.HasValue ? (A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461)) : A.OTWB.B(16017),
				UpdatedOn.HasValue ? (A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461)) : A.OTWB.B(16077),
				A.OTWB.B(16108),
				IsDeleted.ToString(),
				A.OTWB.B(16137),
				null,
				null,
				null,
				null
			};
			long num = SysRowVersion;
			a[13] = num.ToString();
			a[14] = A.OTWB.B(6461);
			a[15] = (string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : (A.OTWB.B(16176) + SysRef + A.OTWB.B(6461)));
			a[16] = A.OTWB.B(16224);
			return string.Concat(a);
		}

		/// <summary>
		/// Removes the pieces that open and close the whole text, and every occurrence of the piece
		/// that ends each field, leaving the fields as a flat run of text.
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "")
				.Replace(A.OTWB.B(6461), "");
		}

		/// <summary>
		/// Values are appended in a fixed order. pageNo and pageSize are written with the invariant
		/// culture, so their digits do not depend on the thread culture. For example, pageNo 2 and
		/// pageSize 25 append "2" and "25".
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Shares its leading pieces with ALL and RowLast, RowPrevious and RowNext. Only the
		/// constant placed before id differs among the four Row methods.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
		}
	}
}
