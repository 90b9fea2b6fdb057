/*
 * Reads AllatiaBankTrans rows and creates, updates and deletes AllatiaBankTransVat rows by
 * building SQL text. Most literal fragments come from OTWB.B(n), looked up by number. Reads go
 * through Utils.V and DTO.AllatiaBankTrans. Writes run BusinessLogic.ValidateBeforePost first;
 * Update and Delete then fetch the stored row with DeleteAllatiaBankTransVat before calling
 * Utils.K or Utils.M. Create hands Utils.I four parallel strings built column by column, and
 * Update sends only the columns whose formatted text changed.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using System.Web.Security;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		public static async Task<List<AllatiaBankTrans>> AllatiaBankTrans(int Id)
		{
			// Id is formatted with the invariant culture and appended directly after the fragment
			// returned by OTWB.B.
			var sqlDataReader = await Utils.V($"{OTWB.B(1880250)}{Id.ToString(CultureInfo.InvariantCulture)}");
			return DTO.AllatiaBankTrans(sqlDataReader);
		}

		public static async Task<List<AllatiaBankTrans>> BankRecTransactions(string LedgerId, string BankSearch, string FromDate, string ToDate, string Filter)
		{
			int parsedLedgerId;
			// Each text argument may equal the OTWB.B(1525) text after lower-casing, which skips
			// its check. Otherwise LedgerId must parse as an int, BankSearch may be at most 50
			// characters and Filter at most 3. Each failure throws before any SQL runs.
			if (LedgerId.ToLower() != OTWB.B(1525) && !int.TryParse(LedgerId, out parsedLedgerId)) throw new Exception(OTWB.B(1879217));
			if (BankSearch.ToLower() != OTWB.B(1525) && BankSearch.Length > 50) throw new Exception(OTWB.B(1865264));
			if (Filter.ToLower() != OTWB.B(1525) && Filter.Length > 3) throw new Exception(OTWB.B(1865935));
			if (!IsBankRecDateOrNull(FromDate) || !IsBankRecDateOrNull(ToDate)) throw new Exception("Invalid date.");
			// LedgerId, FromDate and ToDate are inserted as given, so they depend on the checks
			// above. BankSearch and Filter are wrapped by SingleQuotesExceptNull.
			var sqlDataReader = await Utils.V($"{OTWB.B(1880361)}{LedgerId}{OTWB.B(1863504)}{Utils.SingleQuotesExceptNull(BankSearch)}{OTWB.B(1880488)}{FromDate}{OTWB.B(1880561)}{ToDate}{OTWB.B(1880642)}{Utils.SingleQuotesExceptNull(Filter)}{OTWB.B(1504343)}");
			return DTO.AllatiaBankTrans(sqlDataReader);
		}

		private static bool IsBankRecDateOrNull(string s)
		{
			// Accepts null or empty text, the OTWB.B(1525) text in any letter case, or text that
			// parses as a DateTime in the current culture or, failing that, the invariant culture.
			return string.IsNullOrEmpty(s) || s.ToLower() == OTWB.B(1525) || DateTime.TryParse(s, out _) || DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out _);
		}


		public static async Task<List<AllatiaBankTrans>> ListByLastMonth(string UserName, int SortBy, int Filtby)
		{
			// UserName, SortBy and Filtby are all handed to the model's ALL builder, and nothing
			// is appended to its result.
			var sqlDataReader = await Utils.V(ErpWeb.Services.Models.AllatiaBankTrans.ALL(UserName, SortBy, Filtby));
			return DTO.AllatiaBankTrans(sqlDataReader);
		}


		public static async Task<List<AllatiaBankTrans>> ListByPhrase(string UserName, string Phrase, int LedgerId, int SortBy, int Filtby)
		{
			// Phrase has its single quotes doubled before insertion, so it's becomes it''s. A null
			// Phrase adds nothing, because ?. yields null and interpolation renders null as empty
			// text. LedgerId is formatted with the invariant culture.
			var sqlDataReader = await Utils.V(ErpWeb.Services.Models.AllatiaBankTrans.ALL(UserName, SortBy, Filtby) + $"{OTWB.B(1493668)}{Phrase?.Replace("'", "''")}{OTWB.B(1493675)}{LedgerId.ToString(CultureInfo.InvariantCulture)}");
			return DTO.AllatiaBankTrans(sqlDataReader);
		}

		public static async Task<List<AllatiaBankTrans>> Report2(string UserName, int SortBy, int Filtby, string Where)
		{
			// Where is appended after the ALL query with no separator, so it must pass
			// IsFilterCondition and bring its own leading space.
			if (!IsFilterCondition(Where)) throw new Exception("Invalid filter");
			var sqlDataReader = await Utils.V(ErpWeb.Services.Models.AllatiaBankTrans.ALL(UserName, SortBy, Filtby) + Where);
			return DTO.AllatiaBankTrans(sqlDataReader);
		}


		public static async Task<List<AllatiaBankTransVat>> Create(AllatiaBankTransVat x)
		{
			await BusinessLogic.ValidateBeforePost(x, Utils.CrudAction.Create);
			// Four strings grow together, one step per column: p holds column names, postedFields
			// the values, and inserted the name-value pairs. v holds the condition, which only
			// AllatiaBankTransFK contributes to.
			string p = "", v = "", vQs = "", postedFields = "", inserted = "";
			vQs = Utils.valNull(x.Id.ToString(CultureInfo.InvariantCulture), true);
			postedFields += $"{OTWB.B(2226)}{vQs}";
			p += $"{OTWB.B(1877223)}";
			inserted += $"{OTWB.B(1877232)}{vQs}";
			
			vQs = Utils.valNull(x.AllatiaBankTransId.ToString(CultureInfo.InvariantCulture), true);
			postedFields += $"{OTWB.B(2226)}{vQs}";
			p += $"{OTWB.B(1880743)}";
			inserted += $"{OTWB.B(1880776)}{vQs}";
			
			vQs = Utils.valNull(x.AllatiaBankTransFK.ToString(CultureInfo.InvariantCulture), true);
			v += $"{OTWB.B(1880815)}{vQs}";
			postedFields += $"{OTWB.B(2226)}{vQs}";
			p += $"{OTWB.B(1880860)}";
			inserted += $"{OTWB.B(1880893)}{vQs}";
			
			// VatAmount is nullable; a null amount becomes an empty string before valNull.
			vQs = Utils.valNull(x.VatAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			postedFields += $"{OTWB.B(2226)}{vQs}";
			p += $"{OTWB.B(1852247)}";
			inserted += $"{OTWB.B(1852270)}{vQs}";
			
			vQs = Utils.valNull(Utils.ToDateString(x.DateRemitted));
			postedFields += $"{OTWB.B(2226)}{vQs}";
			p += $"{OTWB.B(1853603)}";
			inserted += $"{OTWB.B(1853632)}{vQs}";
			
			vQs = Utils.valNull(x.CreatedBy.ToString(), true);
			postedFields += $"{OTWB.B(2226)}{vQs}";
			p += $"{OTWB.B(1492285)}";
			inserted += $"{OTWB.B(1492308)}{vQs}";
			
			vQs = Utils.valNull(Utils.ToDateString(x.CreatedOn));
			postedFields += $"{OTWB.B(2226)}{vQs}";
			p += $"{OTWB.B(1492337)}";
			inserted += $"{OTWB.B(1492360)}{vQs}";
			
			// The last three columns take fixed fragments from OTWB.B instead of the object's
			// UpdatedBy, UpdatedOn and IsDeleted values.
			vQs = OTWB.B(1525);
			postedFields += $"{OTWB.B(2226)}{vQs}";
			p += $"{OTWB.B(1492389)}";
			inserted += $"{OTWB.B(1492412)}{vQs}";
			
			vQs = OTWB.B(1525);
			postedFields += $"{OTWB.B(2226)}{vQs}";
			p += $"{OTWB.B(1492441)}";
			inserted += $"{OTWB.B(1492464)}{vQs}";
			
			vQs = OTWB.B(1534);
			postedFields += $"{OTWB.B(2226)}{vQs}";
			p += $"{OTWB.B(1492493)}";
			inserted += $"{OTWB.B(1492516)}{vQs}";
			
			// The first separator is cut off each string with Substring before the strings go to
			// Utils.I together with the table fragment.
			var sqlDataReader = await Utils.I(OTWB.B(1880932), p.Substring(2), postedFields.Substring(2), inserted.Substring(2), v.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
			return DTO.AllatiaBankTransVat(sqlDataReader);
		}

		/// <summary>
		/// Returns null when no column changed; otherwise it returns the rows read back from
		/// Utils.K.
		/// </summary>
		public static async Task<List<AllatiaBankTransVat>> Update(AllatiaBankTransVat UserPost)
		{
			await BusinessLogic.ValidateBeforePost(UserPost, Utils.CrudAction.Edit);
			string postedFields = "", changes = "";
			// The stored copy returned by DeleteAllatiaBankTransVat is the baseline for every
			// comparison below.
			var OldCopy = await DeleteAllatiaBankTransVat(UserPost);

			string vq, oldVq;
			// EntryID only builds the key condition; it is never compared or written.
			vq = Utils.valNull(UserPost.EntryID.ToString(CultureInfo.InvariantCulture), true);
			postedFields += $"{OTWB.B(1492638)}{vq}";
			
			vq = Utils.valNull(UserPost.Id.ToString(CultureInfo.InvariantCulture), true);
			oldVq = Utils.valNull(OldCopy.Id.ToString(CultureInfo.InvariantCulture), true);
			if (vq != oldVq) changes += $"{OTWB.B(1877232)}{vq}";
			
			vq = Utils.valNull(UserPost.AllatiaBankTransId.ToString(CultureInfo.InvariantCulture), true);
			oldVq = Utils.valNull(OldCopy.AllatiaBankTransId.ToString(CultureInfo.InvariantCulture), true);
			if (vq != oldVq) changes += $"{OTWB.B(1880776)}{vq}";
			
			vq = Utils.valNull(UserPost.AllatiaBankTransFK.ToString(CultureInfo.InvariantCulture), true);
			oldVq = Utils.valNull(OldCopy.AllatiaBankTransFK.ToString(CultureInfo.InvariantCulture), true);
			if (vq != oldVq) changes += $"{OTWB.B(1880893)}{vq}";
			
			vq = Utils.valNull(UserPost.VatAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			oldVq = Utils.valNull(OldCopy.VatAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			if (vq != oldVq) changes += $"{OTWB.B(1852270)}{vq}";
			
			vq = Utils.valNull(Utils.ToDateString(UserPost.DateRemitted));
			oldVq = Utils.valNull(Utils.ToDateString(OldCopy.DateRemitted));
			if (vq != oldVq) changes += $"{OTWB.B(1853632)}{vq}";
			
			vq = Utils.valNull(UserPost.UpdatedBy.ToString(), true);
			oldVq = Utils.valNull(OldCopy.UpdatedBy.ToString(), true);
			if (vq != oldVq) changes += $"{OTWB.B(1492412)}{vq}";
			
			vq = Utils.valNull(Utils.ToDateString(UserPost.UpdatedOn));
			oldVq = Utils.valNull(Utils.ToDateString(OldCopy.UpdatedOn));
			if (vq != oldVq) changes += $"{OTWB.B(1492464)}{vq}";
			
			vq = Utils.valNull(UserPost.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			oldVq = Utils.valNull(OldCopy.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (vq != oldVq) changes += $"{OTWB.B(1492516)}{vq}";
			
			// Empty changes means there is nothing to write, so no SQL is sent and null is
			// returned.
			if (changes == "") return null;
			
			var sqlDataReader = await Utils.K(OTWB.B(1880932), changes.Substring(2), postedFields.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
			return DTO.AllatiaBankTransVat(sqlDataReader);
		}


		public static async Task<int> Delete(AllatiaBankTransVat UserPost)
		{
			await BusinessLogic.ValidateBeforePost(UserPost, Utils.CrudAction.Delete);
			string Id = "";
			// DeleteAllatiaBankTransVat is awaited before the delete SQL is built.
			var OldCopy = await DeleteAllatiaBankTransVat(UserPost);
			Id = UserPost.EntryID.ToString(CultureInfo.InvariantCulture);
			string Values = "";
			if (string.IsNullOrEmpty(Id)) Id = OTWB.B(1525);
			Values += $"{OTWB.B(1492638)}{Id}";
			// Utils.M receives only the EntryID condition, so that single key decides which row is
			// affected.
			var DBValue = await Utils.M(OTWB.B(1880932), Values.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
			return DBValue;
		}

	}
}
