/*
 * Loads, searches, inserts, updates and deletes IncorporationType records. It builds query text,
 * passes it to Utils.V, I, K or M, and maps the returned reader into model lists with
 * DTO.IncorporationType. Every write first awaits BusinessLogic.ValidateBeforePost for its
 * CrudAction. Update and Delete then reload the stored row through FindMaxOrDefault, which
 * requires exactly one match and an equal SysRowVersion, and may run further ownership lookups
 * when the editor is not the creator. Update sends only the columns whose valNull text differs
 * from the stored row.
 */
using System;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Lists the first page with an empty filter and the default page number and size from
		/// Utils.
		/// </summary>
		public static async System.Threading.Tasks.Task<System.Collections.Generic.List<IncorporationType>> IncorporationType()
		{
			return DTO.IncorporationType(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.IncorporationType.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
		}
		public static async System.Threading.Tasks.Task<System.Collections.Generic.List<IncorporationType>> IncorporationType(int ID)
		{
			// The id is formatted with the invariant culture, so the query text never carries
			// culture-specific digits. FindMaxOrDefault relies on this overload returning exactly
			// one row per id.
			return DTO.IncorporationType(await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2689364) + ID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
		}
		public static async System.Threading.Tasks.Task<System.Collections.Generic.List<IncorporationType>> IncorporationType(string searchString, int page, int pageSize)
		{
			return DTO.IncorporationType(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.IncorporationType.ALL(searchString, page, pageSize)));
		}
		public static async System.Threading.Tasks.Task<System.Collections.Generic.List<IncorporationType>> FindBy(string searchString)
		{
			// Throws for searches longer than 150 characters unless the lowercased input equals
			// the OTWB.B(1525) value. A null searchString throws on ToLower before any query is
			// built. For example, a 151-character search throws the exception below.
			if (searchString.ToLower() != global::A.OTWB.B(1525) && searchString.Length > 150)
			{
				throw new Exception(global::A.OTWB.B(2689439));
			}
			// SingleQuotesExceptNull wraps the search value before it is appended to the query
			// text.
			return DTO.IncorporationType(await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2689577) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(searchString)));
		}
		public static async System.Threading.Tasks.Task<System.Collections.Generic.List<IncorporationType>> Save(IncorporationType obj)
		{
			// Validation runs before any text is built, so a failed check stops the insert with
			// nothing sent.
			await BusinessLogic.ValidateBeforePost(obj, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
			// text collects column names, text4 values, text5 per-column update pairs and text2
			// the match condition. Each append carries a leading separator that Substring strips
			// at the end.
			string text = "";
			string text2 = "";
			string text3 = "";
			string text4 = "";
			string text5 = "";
			text3 = ErpWeb.Services.MyCode.Utils.valNull(obj.IncorporationTypeName);
			// The name is the only value placed in the match condition text2 as well as in the
			// three lists.
			text2 = text2 + global::A.OTWB.B(2689106) + text3;
			text4 = text4 + global::A.OTWB.B(2226) + text3;
			text += global::A.OTWB.B(2689165);
			text5 = text5 + global::A.OTWB.B(2689212) + text3;
			text3 = ErpWeb.Services.MyCode.Utils.valNull(obj.CreatedBy.ToString(), true);
			text4 = text4 + global::A.OTWB.B(2226) + text3;
			text += global::A.OTWB.B(1492285);
			text5 = text5 + global::A.OTWB.B(1492308) + text3;
			text3 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(obj.CreatedOn));
			text4 = text4 + global::A.OTWB.B(2226) + text3;
			text += global::A.OTWB.B(1492337);
			text5 = text5 + global::A.OTWB.B(1492360) + text3;
			// These three columns get fixed OTWB.B values instead of object properties, so
			// whatever obj holds for them is never sent.
			text3 = global::A.OTWB.B(1525);
			text4 = text4 + global::A.OTWB.B(2226) + text3;
			text += global::A.OTWB.B(1492389);
			text5 = text5 + global::A.OTWB.B(1492412) + text3;
			text3 = global::A.OTWB.B(1525);
			text4 = text4 + global::A.OTWB.B(2226) + text3;
			text += global::A.OTWB.B(1492441);
			text5 = text5 + global::A.OTWB.B(1492464) + text3;
			text3 = global::A.OTWB.B(1534);
			text4 = text4 + global::A.OTWB.B(2226) + text3;
			text += global::A.OTWB.B(1492493);
			text5 = text5 + global::A.OTWB.B(1492516) + text3;
			text3 = ErpWeb.Services.MyCode.Utils.valNull(obj.CacPrefix);
			text4 = text4 + global::A.OTWB.B(2226) + text3;
			text += global::A.OTWB.B(2689265);
			text5 = text5 + global::A.OTWB.B(2689288) + text3;
			// Substring(2) drops the leading separator from each list, and Substring(5) drops the
			// first five characters of the condition before Replace is applied. The table text
			// OTWB.B(2689317) is shared with Update and Delete.
			return DTO.IncorporationType(await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(2689317), text.Substring(2), text4.Substring(2), text5.Substring(2), text2.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
		}
		public static async System.Threading.Tasks.Task<System.Collections.Generic.List<IncorporationType>> Update(IncorporationType obj)
		{
			await BusinessLogic.ValidateBeforePost(obj, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
			string text = "";
			string text2 = "";
			string text3 = "";
			// Throws if the row is missing, its SysRowVersion differs, or the ownership lookups
			// reject the editor; nothing below runs in those cases.
			IncorporationType incorporationType = await FindMaxOrDefault(obj);
			// text2 holds only the key condition, while text accumulates the changed columns.
			text3 = ErpWeb.Services.MyCode.Utils.valNull(obj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			text2 = text2 + global::A.OTWB.B(1492638) + text3;
			text3 = ErpWeb.Services.MyCode.Utils.valNull(obj.IncorporationTypeName);
			string text4 = ErpWeb.Services.MyCode.Utils.valNull(incorporationType.IncorporationTypeName);
			// A column is sent only when its valNull text differs from the stored row. CreatedBy
			// and CreatedOn are never compared, so Update cannot change them.
			if (text3 != text4)
			{
				text = text + global::A.OTWB.B(2689212) + text3;
			}
			text3 = ErpWeb.Services.MyCode.Utils.valNull(obj.UpdatedBy.ToString(), true);
			text4 = ErpWeb.Services.MyCode.Utils.valNull(incorporationType.UpdatedBy.ToString(), true);
			if (text3 != text4)
			{
				text = text + global::A.OTWB.B(1492412) + text3;
			}
			text3 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(obj.UpdatedOn));
			text4 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(incorporationType.UpdatedOn));
			if (text3 != text4)
			{
				text = text + global::A.OTWB.B(1492464) + text3;
			}
			text3 = ErpWeb.Services.MyCode.Utils.valNull(obj.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			text4 = ErpWeb.Services.MyCode.Utils.valNull(incorporationType.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (text3 != text4)
			{
				text = text + global::A.OTWB.B(1492516) + text3;
			}
			text3 = ErpWeb.Services.MyCode.Utils.valNull(obj.CacPrefix);
			text4 = ErpWeb.Services.MyCode.Utils.valNull(incorporationType.CacPrefix);
			if (text3 != text4)
			{
				text = text + global::A.OTWB.B(2689288) + text3;
			}
			// When no column differs, the method returns null without touching the database, so
			// callers must handle a null list.
			if (text == "")
			{
				return null;
			}
			// K receives the changed columns with the leading separator removed and the key
			// condition, trimmed the same way as in Save.
			return DTO.IncorporationType(await ErpWeb.Services.MyCode.Utils.K(global::A.OTWB.B(2689317), text.Substring(2), text2.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
		}
		public static async System.Threading.Tasks.Task<int> Delete(IncorporationType obj)
		{
			await BusinessLogic.ValidateBeforePost(obj, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
			string text = "";
			string text2 = "";
			// The returned row is discarded; the call is made only for the exceptions it throws.
			await FindMaxOrDefault(obj);
			text2 = obj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(text2))
			{
				text2 = global::A.OTWB.B(1525);
			}
			text = text + global::A.OTWB.B(1492638) + text2;
			// The int returned by M is passed straight back to the caller.
			return await ErpWeb.Services.MyCode.Utils.M(global::A.OTWB.B(2689317), text.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
		}
		/// <summary>
		/// Loads the row by EntryID and throws unless exactly one row comes back and its
		/// SysRowVersion equals obj's. When the updater differs from the creator, a Config match
		/// for the updater lets the row through. Otherwise an active, non-deleted UserData entry
		/// triggers a final query that must return a row whose first cell is not the OTWB.B(1534)
		/// value.
		/// </summary>
		private static async System.Threading.Tasks.Task<IncorporationType> FindMaxOrDefault(IncorporationType obj)
		{
			IncorporationType incorporationType;
			System.Collections.Generic.List<IncorporationType> list = await CRUD.IncorporationType(obj.EntryID);
			if (list == null || list.Count != 1)
			{
				throw new Exception(global::A.OTWB.B(1492669));
			}
			incorporationType = list[0];
			if (!(incorporationType.SysRowVersion == obj.SysRowVersion))
			{
				throw new Exception(global::A.OTWB.B(1492740));
			}
			// The ownership branch runs only when both ids have values and differ. If either is
			// missing, or the same user edits their own row, the stored row is returned at once.
			if (obj.UpdatedBy.HasValue && incorporationType.CreatedBy.HasValue && incorporationType.CreatedBy.Value != obj.UpdatedBy.Value)
			{
				System.Collections.Generic.List<Config> list2 = await DTO.Config(global::A.OTWB.B(14533) + obj.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
				// Any Config row found for the updater ends the check and returns the stored row.
				if (list2 != null && list2.Count > 0)
				{
					return incorporationType;
				}
				System.Collections.Generic.List<UserData> list3 = await DTO.UserData(global::A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + incorporationType.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
				// When the UserData lookup finds nothing, or the entry is inactive or deleted, the
				// final query is skipped and the stored row is returned.
				if (list3 != null && list3.Count > 0 && list3[0].IsActive && !list3[0].IsDeleted)
				{
					System.Data.DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + obj.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + incorporationType.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
					// Throws when the query yields null, no rows, or a first cell equal to the
					// OTWB.B(1534) value.
					if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
					{
						throw new System.Exception(global::A.OTWB.B(1492988));
					}
				}
			}
			return incorporationType;
		}
	}
}
