/*
 * Reads borehole rows and checks one stored row before a change. Every overload builds query text,
 * awaits Utils.V and maps the resulting SqlDataReader through DTO.BoreHole into a list. The
 * single-record check reuses the EntryID overload, so it sees exactly what that query returns.
 * Overloads that splice caller text into the query first test it with IsColumnName,
 * IsFilterCondition, an integer parse or a length limit, and throw before any query is sent.
 */
using A;

using ErpWeb.Services.MyCode;

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Resources;
using System.Threading.Tasks;
using System.Web;

using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Returns the stored row for B.EntryID. The caller must supply the SysRowVersion it read,
		/// and a mismatch throws. The author check runs only when both UpdatedBy and CreatedBy have
		/// values and they differ. When they match, or either one is null, the stored row is
		/// returned without further lookups.
		/// </summary>
		public async static Task<BoreHole> BoreHole(BoreHole B)
		{
			List<BoreHole> Bs = await CRUD.BoreHole(B.EntryID);
			List<Config> CFs;
			List<UserData> UD;
			DataTable dt;
			// Zero rows and more than one row both throw, so a duplicated EntryID counts as a
			// failure rather than picking the first row.
			if (Bs is null || Bs.Count != 1) throw new Exception(OTWB.B(1492669));
			BoreHole BS = Bs[0];
			if (BS.SysRowVersion != B.SysRowVersion) throw new Exception(OTWB.B(1492740));
			if (B.UpdatedBy.HasValue && BS.CreatedBy.HasValue && BS.CreatedBy.Value != B.UpdatedBy.Value)
			{
				CFs = await DTO.Config(OTWB.B(14533) + B.UpdatedBy.Value.ToString() + OTWB.B(14705));
				// Any Config row for the updater ends the checks at once and returns the stored
				// row, skipping the user and table lookups below.
				if (CFs != null && CFs.Count > 0) return BS;
				UD = await DTO.UserData(OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + BS.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
				// The table lookup runs only when the first user row is active and not deleted.
				// Otherwise no exception is raised and the stored row is returned.
				if (UD != null && UD.Count > 0 && UD[0].IsActive && !UD[0].IsDeleted)
				{
					dt = await GetDTAsync(OTWB.B(1492892) + B.UpdatedBy.Value.ToString() + OTWB.B(2226) + BS.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
					// Throws when the table is null or empty, or when its first cell's text equals
					// the OTWB.B(1534) string.
					if (dt is null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534))
						throw new Exception(OTWB.B(1492988));
				}
			}
			return BS;
		}

		public async static Task<List<BoreHole>> BoreHole()
		{
			SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(global::ErpWeb.Services.Models.BoreHole.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.BoreHole(dr);
		}

		public async static Task<List<BoreHole>> BoreHole(int EntryID)
		{
			SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(OTWB.B(1566839) + EntryID.ToString(CultureInfo.InvariantCulture));
			return DTO.BoreHole(dr);
		}

		public async static Task<List<BoreHole>> BoreHole(string name, string description)
		{
			// The name must either equal the OTWB.B(1525) text, compared in lower case, or parse
			// as an int. The description is rejected when it is longer than 50 characters unless
			// it equals that same text, so a 51-character description throws here.
			if (name.ToLower() != OTWB.B(1525) && !int.TryParse(name, out _))
			{
				throw new Exception(OTWB.B(1565069));
			}
			if (!description.ToLower().Equals(OTWB.B(1525)) && description.Length > 50)
			{
				throw new Exception(OTWB.B(1566942));
			}
			SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(OTWB.B(1567063) + name + OTWB.B(1567184) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(description) + OTWB.B(1504343));
			return DTO.BoreHole(dr);
		}

		public async static Task<List<BoreHole>> BoreHole(string sfilter, string BoreHoleTypeFK, int OrganizationFK, int firstrecord, int lastrecord)
		{
			// BoreHoleTypeFK is spliced into the query as a column name, so it must contain only
			// letters, digits, '_', '.', '[' or ']'. For example, "Type FK" fails because of the
			// space.
			if (!IsColumnName(BoreHoleTypeFK))
			{
				throw new ArgumentException(nameof(BoreHoleTypeFK));
			}
			SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(global::ErpWeb.Services.Models.BoreHole.ALL(sfilter, firstrecord, lastrecord) + OTWB.B(1493668) + BoreHoleTypeFK + OTWB.B(1493675) + OrganizationFK.ToString(CultureInfo.InvariantCulture));
			return DTO.BoreHole(dr);
		}

		public async static Task<List<BoreHole>> BoreHole(string sfilter, int firstrecord, int lastrecord)
		{
			SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(global::ErpWeb.Services.Models.BoreHole.ALL(sfilter, firstrecord, lastrecord));
			return DTO.BoreHole(dr);
		}

		public async static Task<List<BoreHole>> BoreHole(string sfilter, int firstrecord, int lastrecord, string slastwherecondition)
		{
			// The condition is appended directly after the text produced by BoreHole.ALL, so it is
			// validated before concatenation.
			if (!IsFilterCondition(slastwherecondition)) throw new Exception("Invalid filter");
			SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(global::ErpWeb.Services.Models.BoreHole.ALL(sfilter, firstrecord, lastrecord) + slastwherecondition);
			return DTO.BoreHole(dr);
		}
	}
}
