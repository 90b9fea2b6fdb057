/*
 * Reads AllatiaBankTransWht rows through several overloads, and updates or deletes them after an
 * access check. All of it concatenates SQL text, runs it through MyCode.Utils and maps it with
 * DTO.AllatiaBankTransWht. Update and Delete both call ValidateBeforePost and then UpdateAccess.
 * UpdateAccess reloads the row by EntryId and compares SysRowVersion. When the editor is not the
 * creator, it also checks approver configuration and a database access function before returning
 * the stored row. Update then writes only changed columns via Utils.K, and Delete passes the key
 * to Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region READ

        public static async Task<List<AllatiaBankTransWht>> AllatiaBankTransWht()
        {
            // Default listing: empty query text, with the default page number and page size.
            var rdr = await MyCode.Utils.V(ErpWeb.Services.Models.AllatiaBankTransWht.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.AllatiaBankTransWht(rdr);
        }

        public static async Task<List<AllatiaBankTransWht>> AllatiaBankTransWht(int pEntryId)
        {
            // Rows whose IsDeleted is not 0 are excluded. UpdateAccess loads through this
            // overload, so it reports a row already flagged IsDeleted as not existing.
            var rdr = await MyCode.Utils.V("SELECT * FROM AllatiaBankTransWht WHERE IsDeleted = 0 AND EntryId = " + pEntryId.ToString(CultureInfo.InvariantCulture));
            return DTO.AllatiaBankTransWht(rdr);
        }

        public static async Task<List<AllatiaBankTransWht>> AllatiaBankTransWht(string pFilter)
        {
            // pFilter must be empty or parse as an int, otherwise it throws. It is then appended
            // right after the table name, so an empty filter returns the whole table. A null
            // pFilter throws NullReferenceException at ToLower.
            if (pFilter.ToLower() != "" && !int.TryParse(pFilter, out int vEntryId))
            {
                throw new Exception("Invalid input for filter!");
            }
            var rdr = await MyCode.Utils.V("SELECT * FROM AllatiaBankTransWht" + pFilter);
            return DTO.AllatiaBankTransWht(rdr);
        }

        public static async Task<List<AllatiaBankTransWht>> AllatiaBankTransWht(string pQry, int pPage, int pPageSize)
        {
            // Query text, page and page size go straight to the model's ALL builder.
            var rdr = await MyCode.Utils.V(ErpWeb.Services.Models.AllatiaBankTransWht.ALL(pQry, pPage, pPageSize));
            return DTO.AllatiaBankTransWht(rdr);
        }

        public static async Task<List<AllatiaBankTransWht>> AllatiaBankTransWht(string pQry, string pOrderBy, int pEntryId, int pPage, int pPageSize)
        {
            // pOrderBy is spliced in as-is, so it must pass IsFilterCondition. pEntryId is an int
            // formatted with the invariant culture.
            if (!IsFilterCondition(pOrderBy)) throw new Exception("Invalid filter");
            var rdr = await MyCode.Utils.V(ErpWeb.Services.Models.AllatiaBankTransWht.ALL(pQry, pPage, pPageSize) + " ORDER BY " + pOrderBy + " WHERE EntryId = " + pEntryId.ToString(CultureInfo.InvariantCulture));
            return DTO.AllatiaBankTransWht(rdr);
        }

        public static async Task<List<AllatiaBankTransWht>> AllatiaBankTransWht(string pQry, int pPage, int pPageSize, string pOrderBy)
        {
            // pOrderBy is appended right after the ALL query with no separator, so it must bring
            // its own leading space.
            if (!IsFilterCondition(pOrderBy)) throw new Exception("Invalid filter");
            var rdr = await MyCode.Utils.V(ErpWeb.Services.Models.AllatiaBankTransWht.ALL(pQry, pPage, pPageSize) + pOrderBy);
            return DTO.AllatiaBankTransWht(rdr);
        }
        #endregion

        #region CREATE

        #endregion

        #region UPDATE
        /// <summary>
        /// Returns null when nothing changed; otherwise it returns the rows that Utils.K reads
        /// back.
        /// </summary>
        public static async Task<List<AllatiaBankTransWht>> Update(AllatiaBankTransWht pEntry)
        {
            await BusinessLogic.ValidateBeforePost(pEntry, MyCode.Utils.CrudAction.Edit);

            string vSet = "", vWhere = "", vNew = "", vOld = "";

            // UpdateAccess throws for a missing, changed or unauthorized row, so the SET text is
            // only built against a verified stored copy.
            AllatiaBankTransWht tmpEntry = await CRUD.UpdateAccess(pEntry);
            AllatiaBankTransWht dbEntry = tmpEntry;
            tmpEntry = null;

            // EntryId forms the key condition and is never compared or updated.
            vNew = MyCode.Utils.valNull(pEntry.EntryID.ToString(CultureInfo.InvariantCulture), true);
            vWhere = vWhere + " AND EntryId = " + vNew;

            vNew = MyCode.Utils.valNull(pEntry.Id.ToString(CultureInfo.InvariantCulture), true);
            vOld = MyCode.Utils.valNull(dbEntry.Id.ToString(CultureInfo.InvariantCulture), true);
            if (vNew != vOld) vSet = vSet + ", Id = " + vNew;

            vNew = MyCode.Utils.valNull(pEntry.AllatiaBankTransId.ToString(CultureInfo.InvariantCulture), true);
            vOld = MyCode.Utils.valNull(dbEntry.AllatiaBankTransId.ToString(CultureInfo.InvariantCulture), true);
            if (vNew != vOld) vSet = vSet + ", AllatiaBankTransId = " + vNew;

            vNew = MyCode.Utils.valNull(pEntry.AllatiaBankTransFK.ToString(CultureInfo.InvariantCulture), true);
            vOld = MyCode.Utils.valNull(dbEntry.AllatiaBankTransFK.ToString(CultureInfo.InvariantCulture), true);
            if (vNew != vOld) vSet = vSet + ", AllatiaBankTransFK = " + vNew;

            // WhtAmount is nullable. A null amount becomes an empty string, so both sides are
            // formatted the same way before they are compared.
            vNew = MyCode.Utils.valNull(pEntry.WhtAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            vOld = MyCode.Utils.valNull(dbEntry.WhtAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (vNew != vOld) vSet = vSet + ", WhtAmount = " + vNew;

            vNew = MyCode.Utils.valNull(MyCode.Utils.ToDateString(pEntry.DateRemitted));
            vOld = MyCode.Utils.valNull(MyCode.Utils.ToDateString(dbEntry.DateRemitted));
            if (vNew != vOld) vSet = vSet + ", DateRemitted = " + vNew;

            // UpdatedBy.ToString() on the nullable value gives an empty string when it is unset,
            // and valNull then receives that.
            vNew = MyCode.Utils.valNull(pEntry.UpdatedBy.ToString(), true);
            vOld = MyCode.Utils.valNull(dbEntry.UpdatedBy.ToString(), true);
            if (vNew != vOld) vSet = vSet + ", UpdatedBy = " + vNew;

            vNew = MyCode.Utils.valNull(MyCode.Utils.ToDateString(pEntry.UpdatedOn));
            vOld = MyCode.Utils.valNull(MyCode.Utils.ToDateString(dbEntry.UpdatedOn));
            if (vNew != vOld) vSet = vSet + ", UpdatedOn = " + vNew;

            vNew = MyCode.Utils.valNull(pEntry.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            vOld = MyCode.Utils.valNull(dbEntry.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (vNew != vOld) vSet = vSet + ", IsDeleted = " + vNew;

            // CreatedBy, CreatedOn and SysRowVersion are not compared above, so this path never
            // writes them.
            if (vSet == "")
                return null;

            // vSet.Substring(2) drops the leading ', '. vWhere.Substring(5) drops ' AND ', so
            // EntryId 7 gives 'EntryId = 7', and any '&amp;' in that text is turned back into '&'.
            var rdr = await MyCode.Utils.K("AllatiaBankTransWht", vSet.Substring(2), vWhere.Substring(5).Replace("&amp;", "&"));
            return DTO.AllatiaBankTransWht(rdr);
        }

        /// <summary>
        /// Shared gate for Update and Delete. It returns the stored row when every check passes and
        /// throws otherwise.
        /// </summary>
        public static async Task<AllatiaBankTransWht> UpdateAccess(AllatiaBankTransWht pEntry)
        {
            List<AllatiaBankTransWht> tmpEntry = await CRUD.AllatiaBankTransWht(pEntry.EntryID);

            // No row and more than one row both count as not existing.
            if (tmpEntry == null || tmpEntry.Count != 1)
                throw new Exception("AllatiaBankTransWht record does not exist!");
            AllatiaBankTransWht dbEntry = tmpEntry[0];

            // A SysRowVersion mismatch means the row changed after the caller read it.
            if (dbEntry.SysRowVersion != pEntry.SysRowVersion)
                throw new Exception("AllatiaBankTransWht record has been modified!");

            // The approval checks run only when an editor is given, the row has a creator, and the
            // two differ.
            if (pEntry.UpdatedBy.HasValue && dbEntry.CreatedBy.HasValue && dbEntry.CreatedBy.Value != pEntry.UpdatedBy.Value)
            {
                //confirm if approver
                List<Config> icfgs = await DTO.Config($"SELECT * From Config WHERE IsDeleted = 0 AND CompanyId = -1 AND [Key] = '$ApproverId_{pEntry.UpdatedBy.Value.ToString()}'");

                // The session user is looked up only when no '$ApproverId_<UpdatedBy>' key exists,
                // such as '$ApproverId_42' for UpdatedBy 42. When a key is found, the row is
                // returned without further checks.
                if (icfgs == null || icfgs.Count == 0)
                {
                    //not an authorized approver yet
                    List<UserData> iuss = await DTO.UserData($@"SELECT * FROM UserData WHERE IsDeleted = 0 AND IsActive=1 AND EntryID = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")} AND GroupCode <> '{MyCode.Utils.GetSessionValue(Sessions.SessionID, "")}' AND EntryId <> {dbEntry.CreatedBy.Value.ToString()} AND EntryId IN (SELECT [1] FROM dbo.fn_StringToTable(dbo.fn_FindConfigValue(-1, 1, '$ApprovedBys'),','))");

                    // The database access function is called only when the session user is found
                    // active and undeleted, is not the creator, and appears in the comma-separated
                    // '$ApprovedBys' config value.
                    if (iuss != null && iuss.Count > 0 && iuss[0].IsActive && !iuss[0].IsDeleted)
                    {
                        DataTable dt = await MyCode.Utils.GetDTAsync($"SELECT dbo.fn_ValidateAccess(-1, 1, '{pEntry.UpdatedBy.Value.ToString()}', {dbEntry.CreatedBy.Value.ToString()}, 'Approvals')");

                        // fn_ValidateAccess is asked about the editor and the creator. No table,
                        // no row, or a first cell of '1' all reject the change.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1")
                        {
                            throw new Exception("Record was submitted by another user! You must have an Edit access for that user else you can only view.");
                        }

                        dt = null;
                    }
                }
                icfgs = null;
            }

            return dbEntry;
        }
        #endregion

        #region DELETE

        public static async Task<int> Delete(AllatiaBankTransWht pEntry)
        {
            await BusinessLogic.ValidateBeforePost(pEntry, MyCode.Utils.CrudAction.Delete);

            string vSet = "", vEntryId = "";

            // UpdateAccess runs first, so a missing, changed or unauthorized row throws before the
            // delete.
            AllatiaBankTransWht tmpEntry = await CRUD.UpdateAccess(pEntry);
            AllatiaBankTransWht dbEntry = tmpEntry;
            tmpEntry = null;

            vEntryId = pEntry.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(vEntryId)) { vEntryId = ""; }

            vSet = vSet + " AND EntryId = " + vEntryId;

            // Substring(5) strips the leading ' AND ', so EntryId 7 yields 'EntryId = 7' as the
            // condition passed to Utils.M.
            return await MyCode.Utils.M("AllatiaBankTransWht", vSet.Substring(5).Replace("&amp;", "&"));
        }

        #endregion

    }
}
