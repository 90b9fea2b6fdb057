/*
 * Edits, deletes and reads JudicialCase rows by building query text and passing it to
 * Services.MyCode.Utils helpers, whose SqlDataReader results DTO.JudicialCase turns into lists.
 * Edit and Delete first run BusinessLogic.ValidateBeforePost and then LoadJudicialCase.
 * LoadJudicialCase reloads the stored case by EntryID, rejects a SysRowVersion mismatch and
 * applies the cross-user permission check. Edit compares each field of the incoming case with the
 * stored one, sends only the changed fields, and returns null when none changed.
 */
using System.Data.SqlClient;
using System.Globalization;


namespace ErpWeb.Services.Models
{

    public partial class CRUD
    {

        #region JudicialCase

        public async static System.Threading.Tasks.Task<System.Collections.Generic.List<JudicialCase>> EditJudicialCase(JudicialCase c)
		{
            await BusinessLogic.ValidateBeforePost(c, Services.MyCode.Utils.CrudAction.Edit);

			string changes = "";
			string values = "";

			// Local helper that appends setPart and the new value only when the valNull texts
			// differ. As a result, changes holds one fragment per changed column, in the order of
			// the calls below.
			void AddIfChanged(string setPart, string newValue, string oldValue)
			{
				if (newValue != oldValue)
					changes += setPart + newValue;
			}

			// This must run before the comparisons, because every AddIfChanged call reads
			// oldJudicialCase. It also throws for a missing row, a stale SysRowVersion or a
			// refused edit by another user.
			var oldJudicialCase = await CRUD.LoadJudicialCase(c);

			// values opens with the five characters " and ", which the later Substring(5) removes,
			// so only the EntryID condition itself is sent.
			values += " and EntryID = " + Services.MyCode.Utils.valNull(c.EntryID.ToString(CultureInfo.InvariantCulture), true);

			AddIfChanged(global::A.OTWB.B(1676263), Services.MyCode.Utils.valNull(c.CaseName), Services.MyCode.Utils.valNull(oldJudicialCase.CaseName));
			AddIfChanged(global::A.OTWB.B(1676321), Services.MyCode.Utils.valNull(c.CaseReference), Services.MyCode.Utils.valNull(oldJudicialCase.CaseReference));
			AddIfChanged(global::A.OTWB.B(1676383), Services.MyCode.Utils.valNull(c.CaseTypeFK.ToString(CultureInfo.InvariantCulture), true), Services.MyCode.Utils.valNull(oldJudicialCase.CaseTypeFK.ToString(CultureInfo.InvariantCulture), true));
			AddIfChanged(global::A.OTWB.B(1656315), Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(c.DateFiled)), Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(oldJudicialCase.DateFiled)));
			AddIfChanged(global::A.OTWB.B(1676445), Services.MyCode.Utils.valNull(c.PoliceStation.ToString(), true), Services.MyCode.Utils.valNull(oldJudicialCase.PoliceStation.ToString(), true));
			AddIfChanged(global::A.OTWB.B(1676517), Services.MyCode.Utils.valNull(c.JudicialCourtFK.ToString(), true), Services.MyCode.Utils.valNull(oldJudicialCase.JudicialCourtFK.ToString(), true));
			AddIfChanged(global::A.OTWB.B(1676587), Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(c.DateAssigned)), Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(oldJudicialCase.DateAssigned)));
			AddIfChanged(global::A.OTWB.B(1659226), Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(c.HearingStarted)), Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(oldJudicialCase.HearingStarted)));
			AddIfChanged(global::A.OTWB.B(1590524), Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(c.DateResolved)), Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(oldJudicialCase.DateResolved)));
			AddIfChanged(global::A.OTWB.B(1515456), Services.MyCode.Utils.valNull(c.ParentFK.ToString(), true), Services.MyCode.Utils.valNull(oldJudicialCase.ParentFK.ToString(), true));
			AddIfChanged(global::A.OTWB.B(1676643), Services.MyCode.Utils.valNull(c.IsAppeal.ToString(CultureInfo.InvariantCulture), true), Services.MyCode.Utils.valNull(oldJudicialCase.IsAppeal.ToString(CultureInfo.InvariantCulture), true));
			// Of the audit fields, only UpdatedBy and UpdatedOn are compared; CreatedBy and
			// CreatedOn are never part of an edit.
			AddIfChanged(global::A.OTWB.B(1492412), Services.MyCode.Utils.valNull(c.UpdatedBy.ToString(), true), Services.MyCode.Utils.valNull(oldJudicialCase.UpdatedBy.ToString(), true));
			AddIfChanged(global::A.OTWB.B(1492464), Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(c.UpdatedOn)), Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(oldJudicialCase.UpdatedOn)));
			AddIfChanged(global::A.OTWB.B(1492516), Services.MyCode.Utils.valNull(c.IsDeleted.ToString(CultureInfo.InvariantCulture), true), Services.MyCode.Utils.valNull(oldJudicialCase.IsDeleted.ToString(CultureInfo.InvariantCulture), true));

			// With no changed field there is no call to Utils.K, and the caller receives null
			// rather than an empty list.
			if (changes == "")
				return null;

			// changes.Substring(2) drops the first two characters of the first appended fragment.
			// The Replace is applied only to the condition.
			SqlDataReader r = await Services.MyCode.Utils.K(global::A.OTWB.B(1676670), changes.Substring(2), values.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			return DTO.JudicialCase(r);
		}

        /// <summary>
        /// LoadJudicialCase is awaited for its checks: a missing row, a version mismatch or a
        /// refused permission still stops the delete. The int returned is Utils.M's result.
        /// </summary>
        public async static System.Threading.Tasks.Task<int> DeleteJudicialCase(JudicialCase c)
		{
            await BusinessLogic.ValidateBeforePost(c, Services.MyCode.Utils.CrudAction.Delete);


			string values = "";
			string entryId = "";

            await CRUD.LoadJudicialCase(c);

            entryId = c.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId))
                entryId = global::A.OTWB.B(1525);

            // For example, EntryID 7 gives " and EntryID = 7", and Substring(5) below leaves
            // "EntryID = 7" before the Replace is applied.
            values += " and EntryID = " + entryId;
			return await Services.MyCode.Utils.M(global::A.OTWB.B(1676670), values.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
		}

		/// <summary>
		/// An id equal to B(1525) ignoring case is allowed at any length; any other id over 400
		/// characters throws. A null id fails at ToLower. The id is passed through
		/// SingleQuotesExceptNull before it is appended.
		/// </summary>
		public async static System.Threading.Tasks.Task<System.Collections.Generic.List<JudicialCase>> HistJudicialCase(string id)
		{
			if (id.ToLower() != global::A.OTWB.B(1525) && id.Length > 400)
				throw new System.Exception(global::A.OTWB.B(1676818));
			SqlDataReader r = await Services.MyCode.Utils.V(global::A.OTWB.B(1676929) + Services.MyCode.Utils.SingleQuotesExceptNull(id));
			return DTO.JudicialCase(r);
		}

		public async static System.Threading.Tasks.Task<System.Collections.Generic.List<JudicialCase>> JudicialCase(int ID)
		{
            // The invariant culture makes the appended text plain digits, with an optional minus
            // sign.
            SqlDataReader r = await Services.MyCode.Utils.V(global::A.OTWB.B(1676707) + ID.ToString(CultureInfo.InvariantCulture));
			return DTO.JudicialCase(r);
		}

		public async static System.Threading.Tasks.Task<System.Collections.Generic.List<JudicialCase>> AllJudicialCase()
		{
			// Returns the default page number and size only, with an empty filter.
			SqlDataReader r = await Services.MyCode.Utils.V(ErpWeb.Services.Models.JudicialCase.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
			return DTO.JudicialCase(r);
		}

		public async static System.Threading.Tasks.Task<System.Collections.Generic.List<JudicialCase>> AllJudicialCase(string where, int page, int pageSize)
		{
			SqlDataReader r = await Services.MyCode.Utils.V(ErpWeb.Services.Models.JudicialCase.ALL(where, page, pageSize));
			return DTO.JudicialCase(r);
		}

		public async static System.Threading.Tasks.Task<System.Collections.Generic.List<JudicialCase>> AllJudicialCaseBy(string where, string field, int value, int page, int pageSize)
		{
			// field must pass IsColumnName, or ArgumentException is thrown before any query. value
			// is appended as an invariant-culture int.
			if (!IsColumnName(field)) throw new System.ArgumentException("Invalid column name.", nameof(field));
			SqlDataReader r = await Services.MyCode.Utils.V(ErpWeb.Services.Models.JudicialCase.ALL(where, page, pageSize) + global::A.OTWB.B(1493668) + field + global::A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture));
			return DTO.JudicialCase(r);
		}

		/// <summary>
		/// Returns the stored case for EntryID after three checks. Exactly one row must exist, and
		/// its SysRowVersion must equal the caller's. When UpdatedBy is set and differs from the
		/// stored CreatedBy, a permission check also runs, unless a Config row exists for
		/// UpdatedBy.
		/// </summary>
		public async static System.Threading.Tasks.Task<JudicialCase> LoadJudicialCase(JudicialCase c)
		{
			var judicialCaseList = await CRUD.JudicialCase(c.EntryID);
			if (judicialCaseList == null || judicialCaseList.Count != 1)
				throw new System.Exception(global::A.OTWB.B(1492669));

            var judicialCase = judicialCaseList[0];

			if (judicialCase.SysRowVersion != c.SysRowVersion)
				throw new System.Exception(global::A.OTWB.B(1492740));

			if (c.UpdatedBy.HasValue && judicialCase.CreatedBy.HasValue && judicialCase.CreatedBy.Value != c.UpdatedBy.Value)
			{
				var configList = await DTO.Config(global::A.OTWB.B(14533) + c.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
				if (configList == null || configList.Count == 0)
				{
					// Session values default to "0" when absent. The filter requires a match on
					// the session user and session ID, userid equal to the case's creator,
					// IsActive=1 and IsDeleted=0. If no such user is found, the permission query
					// is skipped.
					var userDataList = await DTO.UserData("ID=" + Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + " and SessionID=" + Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + " and userid=" + judicialCase.CreatedBy.Value.ToString() + " and IsActive=" + 1.ToString() + " and IsDeleted=" + 0.ToString());
					if (userDataList != null && userDataList.Count > 0 && userDataList[0].IsActive && !userDataList[0].IsDeleted)
					{
						var dt = await Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + c.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + judicialCase.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
						// The edit is refused when the query returns no table, no rows, or a first
						// cell equal to B(1534).
						if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
							throw new System.Exception(global::A.OTWB.B(1492988));
					}
				}
			}

			return judicialCase;
		}
        #endregion JudicialCase
    }
}
