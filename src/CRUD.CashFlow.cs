/*
 * Reads cash flow records in several ways and deletes one after checks. It builds SQL text by
 * joining argument values with the results of global::A.OTWB.B calls, sends it to Utils.V or
 * Utils.M and maps the rows with DTO.CashFlow. DeleteCashFlow runs BusinessLogic validation and
 * then VerifyCashFlow, which requires exactly one stored row with a matching row version. When the
 * updater is not the creator, VerifyCashFlow also checks configuration, the creator's user data
 * and a database result.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.Data;
using global::System.Globalization;
using global::System.IO;
using global::System.Linq;
using global::System.Runtime.CompilerServices;
using global::System.Threading.Tasks;
using global::System.Web;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Reads the first page with the default page number and page size.
		/// </summary>
		public static async Task<List<CashFlow>> CashFlows()
		{
			return DTO.CashFlow(await Utils.V(ErpWeb.Services.Models.CashFlow.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
		}

		/// <summary>
		/// Appends the ID as invariant integer text.
		/// </summary>
		public static async Task<List<CashFlow>> CashFlow(int EntryID)
		{
			return DTO.CashFlow(await Utils.V(global::A.OTWB.B(1547986) + EntryID.ToString(CultureInfo.InvariantCulture)));
		}

		/// <summary>
		/// EntryID must either equal the B(1525) text after lowercasing or parse as an integer.
		/// </summary>
		public static async Task<List<CashFlow>> CashFlow(string EntryID, string SearchKey)
		{
			int id;
			bool flag = EntryID.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(EntryID, out id);
			if (flag)
			{
				throw new Exception(global::A.OTWB.B(1548043));
			}
			// A SearchKey longer than 150 characters is rejected unless it lowercases to that same
			// text.
			bool flag2 = SearchKey.ToLower() != global::A.OTWB.B(1525) && SearchKey.Length > 150;
			if (flag2)
			{
				throw new Exception(global::A.OTWB.B(1548138));
			}
			// EntryID goes in as given, and SearchKey is passed through SingleQuotesExceptNull.
			return DTO.CashFlow(await Utils.V(global::A.OTWB.B(1548265) + EntryID + global::A.OTWB.B(1548415) + Utils.SingleQuotesExceptNull(SearchKey)));
		}

		public static async Task<List<CashFlow>> CashFlow(string EntryID, int cPage, int cPageSize)
		{
			return DTO.CashFlow(await Utils.V(ErpWeb.Services.Models.CashFlow.ALL(EntryID, cPage, cPageSize)));
		}

		public static async Task<List<CashFlow>> CashFlow(string EntryID, string SearchKey, int SearchMode, int cPage, int cPageSize)
		{
			// Single quotes in SearchKey are doubled, so "O'Neil" becomes "O''Neil". A null
			// SearchKey adds nothing, because concatenating null yields an empty string.
			return DTO.CashFlow(await Utils.V(ErpWeb.Services.Models.CashFlow.ALL(EntryID, cPage, cPageSize) + global::A.OTWB.B(1493668) + SearchKey?.Replace("'", "''") + global::A.OTWB.B(1493675) + SearchMode.ToString(CultureInfo.InvariantCulture)));
		}

		public static async Task<List<CashFlow>> CashFlow(string EntryID, int cPage, int cPageSize, string ListFilter)
		{
			// ListFilter must pass IsFilterCondition before it is appended.
			if (!IsFilterCondition(ListFilter)) throw new System.Exception("Invalid filter");
			return DTO.CashFlow(await Utils.V(ErpWeb.Services.Models.CashFlow.ALL(EntryID, cPage, cPageSize) + ListFilter));
		}

		/// <summary>
		/// Deletes by EntryID and returns the integer that Utils.M gives back.
		/// </summary>
		public static async Task<int> DeleteCashFlow(CashFlow entry)
		{
			await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Delete);
			string text = "";
			string text2 = "";
			// VerifyCashFlow throws on a missing row, a stale version or refused rights before
			// anything is deleted.
			CashFlow cashFlow = await CRUD.VerifyCashFlow(entry);
			text2 = entry.EntryID.ToString(CultureInfo.InvariantCulture);
			bool flag = string.IsNullOrEmpty(text2);
			if (flag)
			{
				text2 = global::A.OTWB.B(1525);
			}
			// The key text has its first five characters dropped and one B-derived substring
			// replaced before it is sent.
			text = text + global::A.OTWB.B(1492638) + text2;
			return await Utils.M(global::A.OTWB.B(1547957), text.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
		}

		/// <summary>
		/// Returns the stored record only when exactly one row matches and every check passes.
		/// </summary>
		public static async Task<CashFlow> VerifyCashFlow(CashFlow entry)
		{
			List<CashFlow> list = await CRUD.CashFlow(entry.EntryID);
			// A null list or any count other than one skips this block and reaches the final
			// throw.
			if (list != null)
			{
				bool flag2 = list.Count == 1;
				if (flag2)
				{
					CashFlow cashFlow = list[0];
					// The caller's SysRowVersion must equal the stored one.
					bool flag3 = cashFlow.SysRowVersion == entry.SysRowVersion;
					if (!flag3)
					{
						throw new Exception(global::A.OTWB.B(1492740));
					}
					// Rights are checked only when both users are set and differ.
					bool flag4 = entry.UpdatedBy != null && cashFlow.CreatedBy != null && cashFlow.CreatedBy.Value != entry.UpdatedBy.Value;
					if (flag4)
					{
						List<Config> list3 = await DTO.Config(global::A.OTWB.B(14533) + entry.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
						// A non-empty configuration list ends the checks and allows the change.
						bool flag5 = list3 == null || list3.Count == 0;
						if (flag5)
						{
							// Fetches the creator's user data with the session user ID, the
							// session ID, the creator's ID and two literal 1 values.
							List<UserData> list4 = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + cashFlow.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
							// The database query runs only for an active, undeleted creator. Any
							// other creator state allows the change.
							bool flag6 = list4 != null && list4.Count > 0 && list4[0].IsActive && !list4[0].IsDeleted;
							if (flag6)
							{
								DataTable dataTable = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + entry.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + cashFlow.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
								// A missing result row or a first value equal to the B(1534) text
								// throws.
								bool flag7 = dataTable == null || dataTable.Rows.Count == 0 || dataTable.Rows[0][0].ToString() == global::A.OTWB.B(1534);
								if (flag7)
								{
									throw new Exception(global::A.OTWB.B(1492988));
								}
							}
						}
					}
					return cashFlow;
				}
			}
			// This is reached for a null list or a row count other than one.
			throw new Exception(global::A.OTWB.B(1492669));
		}
	}
}
