/*
 * Reads, creates, updates and deletes expenditure source records by building SQL text for Utils
 * helpers, then turns each returned SqlDataReader into a list through DTO.ExpenditureSource. Every
 * write first calls BusinessLogic.ValidateBeforePost with its action. Update and Delete then load
 * the stored row through ExpenditureSourceOriginal, which throws on a missing row or a differing
 * SysRowVersion and runs further checks when the editor is not the creator.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public static async System.Threading.Tasks.Task<List<ExpenditureSource>> ExpenditureSource(int ExpenditureSourceEntryID)
        {
            SqlDataReader Reader;
            // The ID is formatted with the invariant culture, so 42 always becomes the text "42"
            // whatever the thread culture.
            Reader = await Utils.V(OTWB.B(2668527) + ExpenditureSourceEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ExpenditureSource(Reader);
        }


        public static async System.Threading.Tasks.Task<List<ExpenditureSource>> ExpenditureSource(string Filter)
        {
            SqlDataReader Reader;
            // A filter longer than 150 characters throws unless its lower-case form equals the
            // exempt constant, so 151 characters fail and 150 pass. A null Filter fails at
            // ToLower.
            if (Filter.ToLower() != OTWB.B(1525) && Filter.Length > 150)
            {
                throw new Exception(OTWB.B(2668602));
            }
            // The filter goes through SingleQuotesExceptNull before it is appended to the query
            // prefix.
            Reader = await Utils.V(OTWB.B(2668740) + Utils.SingleQuotesExceptNull(Filter));
            return DTO.ExpenditureSource(Reader);
        }


        public static async System.Threading.Tasks.Task<List<ExpenditureSource>> ExpenditureSourceAll()
        {

            SqlDataReader Reader;
            // Uses an empty search with the default page number and size, so only that one page
            // comes back.
            Reader = await Utils.V(ErpWeb.Services.Models.ExpenditureSource.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ExpenditureSource(Reader);
        }


        public static async System.Threading.Tasks.Task<List<ExpenditureSource>> ExpenditureSource(string SearchString, int Page, int Rows)
        {

            SqlDataReader Reader;
            // SearchString, Page and Rows pass unchanged to ExpenditureSource.ALL, which builds
            // the paged query text.
            Reader = await Utils.V(ErpWeb.Services.Models.ExpenditureSource.ALL(SearchString, Page, Rows));
            return DTO.ExpenditureSource(Reader);
        }


        public static async System.Threading.Tasks.Task<List<ExpenditureSource>> ExpenditureSourceCreate(ExpenditureSource ExpenditureSource)
        {
            // Four strings grow in step: Cols holds column names, Vals holds values, Sets holds
            // column-value pairs and Keys holds only the name.
            string Cols = "", Vals = "", Sets = "", Keys = "", Tmp = "";
            SqlDataReader Reader;
            await BusinessLogic.ValidateBeforePost(ExpenditureSource, Utils.CrudAction.Create);
            Cols = "";
            Keys = "";
            Tmp = "";
            Vals = "";
            Sets = "";
            Tmp = Utils.valNull(ExpenditureSource.ExpenditureSourceName);
            Keys = Keys + OTWB.B(2668321) + Tmp;
            Vals = Vals + OTWB.B(2226) + Tmp;
            Cols = Cols + OTWB.B(2668380);
            Sets = Sets + OTWB.B(2668427) + Tmp;
            // CreatedBy gets the extra true argument to valNull, as the other numeric fields in
            // this file do.
            Tmp = Utils.valNull(ExpenditureSource.CreatedBy.ToString(), true);
            Vals = Vals + OTWB.B(2226) + Tmp;
            Cols = Cols + OTWB.B(1492285);
            Sets = Sets + OTWB.B(1492308) + Tmp;
            Tmp = Utils.valNull(Utils.ToDateString(ExpenditureSource.CreatedOn));
            Vals = Vals + OTWB.B(2226) + Tmp;
            Cols = Cols + OTWB.B(1492337);
            Sets = Sets + OTWB.B(1492360) + Tmp;
            // The last three entries take fixed constants instead of entity fields. Their Sets
            // prefixes are the same ones Update uses for UpdatedBy, UpdatedOn and IsDeleted.
            Tmp = OTWB.B(1525);
            Vals = Vals + OTWB.B(2226) + Tmp;
            Cols = Cols + OTWB.B(1492389);
            Sets = Sets + OTWB.B(1492412) + Tmp;
            Tmp = OTWB.B(1525);
            Vals = Vals + OTWB.B(2226) + Tmp;
            Cols = Cols + OTWB.B(1492441);
            Sets = Sets + OTWB.B(1492464) + Tmp;
            Tmp = OTWB.B(1534);
            Vals = Vals + OTWB.B(2226) + Tmp;
            Cols = Cols + OTWB.B(1492493);
            Sets = Sets + OTWB.B(1492516) + Tmp;
            // Substring drops the leading characters that each list gained from the prefix added
            // before its first entry. Keys gets the same Replace as in Update and Delete.
            Reader = await Utils.I(OTWB.B(2668480), Cols.Substring(2), Vals.Substring(2), Sets.Substring(2), Keys.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.ExpenditureSource(Reader);
        }


        public static async System.Threading.Tasks.Task<List<ExpenditureSource>> ExpenditureSourceUpdate(ExpenditureSource ExpenditureSource)
        {

            string Keys = "", Changes = "", s1 = "", s2 = "";
            SqlDataReader Reader;
            ExpenditureSource Old;
            await BusinessLogic.ValidateBeforePost(ExpenditureSource, Utils.CrudAction.Edit);
            Changes = "";
            Keys = "";
            s1 = "";
            s2 = "";
            // Throws here, before any change is built, if the row is gone or its SysRowVersion
            // differs from the caller's copy.
            Old = await CRUD.ExpenditureSourceOriginal(ExpenditureSource);
            ExpenditureSource original = Old;
            Old = null;
            s1 = Utils.valNull(ExpenditureSource.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The key for the write is built only from EntryID.
            Keys = Keys + OTWB.B(1492638) + s1;
            s1 = Utils.valNull(ExpenditureSource.ExpenditureSourceName);
            s2 = Utils.valNull(original.ExpenditureSourceName);
            // Each field is compared as valNull text for the new and stored values, so only fields
            // that differ enter Changes.
            if (s1 != s2) Changes = Changes + OTWB.B(2668427) + s1;
            s1 = Utils.valNull(ExpenditureSource.UpdatedBy.ToString(), true);
            s2 = Utils.valNull(original.UpdatedBy.ToString(), true);
            if (s1 != s2) Changes = Changes + OTWB.B(1492412) + s1;
            s1 = Utils.valNull(Utils.ToDateString(ExpenditureSource.UpdatedOn));
            s2 = Utils.valNull(Utils.ToDateString(original.UpdatedOn));
            if (s1 != s2) Changes = Changes + OTWB.B(1492464) + s1;
            s1 = Utils.valNull(ExpenditureSource.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            s2 = Utils.valNull(original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (s1 != s2) Changes = Changes + OTWB.B(1492516) + s1;
            // When nothing changed, no write is sent and the caller receives null instead of a
            // list.
            if (Changes == "")
            {

                return null;
            }
            Reader = await Utils.K(OTWB.B(2668480), Changes.Substring(2), Keys.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.ExpenditureSource(Reader);
        }


        public static async System.Threading.Tasks.Task<int> ExpenditureSourceDelete(ExpenditureSource ExpenditureSource)
        {
            string Keys = "";
            ExpenditureSource Old;
            string Tmp;
            await BusinessLogic.ValidateBeforePost(ExpenditureSource, Utils.CrudAction.Delete);
            Keys = "";
            // The loaded row is not used afterwards. The call only enforces the existence,
            // row-version and user checks before the delete.
            Old = await CRUD.ExpenditureSourceOriginal(ExpenditureSource);
            ExpenditureSource original = Old;
            Old = null;
            Tmp = ExpenditureSource.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Tmp)) Tmp = OTWB.B(1525);
            Keys = Keys + OTWB.B(1492638) + Tmp;
            // Returns the integer that Utils.M yields, with the key built from EntryID alone.
            return await Utils.M(OTWB.B(2668480), Keys.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
        }


        private static async System.Threading.Tasks.Task<ExpenditureSource> ExpenditureSourceOriginal(ExpenditureSource ExpenditureSource)
        {
            List<ExpenditureSource> Found;
            ExpenditureSource original;
            Found = await CRUD.ExpenditureSource(ExpenditureSource.EntryID);
            // Finding no rows or more than one row for the ID both throw.
            if (Found == null || Found.Count != 1) throw new Exception(OTWB.B(1492669));
            original = Found[0];
            if (original.SysRowVersion != ExpenditureSource.SysRowVersion) throw new Exception(OTWB.B(1492740));
            // The extra checks run only when both IDs are present and the editor differs from the
            // creator.
            if (ExpenditureSource.UpdatedBy.HasValue && original.CreatedBy.HasValue && original.CreatedBy.Value != ExpenditureSource.UpdatedBy.Value)
            {
                List<Config> Configs = await DTO.Config(OTWB.B(14533) + ExpenditureSource.UpdatedBy.Value.ToString() + OTWB.B(14705));
                // If any config row exists for the editor, the check ends and the stored row is
                // returned.
                if (Configs != null && Configs.Count > 0)
                {
                    return original;
                }
                // Looks up the creator's user record, passing the session's user ID and session
                // ID, and asks for page 1 with 1 row.
                List<UserData> Users = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + original.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                // If the creator is missing, inactive or deleted, the final query is skipped and
                // the row is returned.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    DataTable Table = await Utils.GetDTAsync(OTWB.B(1492892) + ExpenditureSource.UpdatedBy.Value.ToString() + OTWB.B(2226) + original.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                    // Throws when the query for editor and creator yields no table, no rows, or a
                    // first cell equal to the constant that Create stores in its last column.
                    if (Table == null || Table.Rows.Count == 0 || Table.Rows[0][0].ToString() == OTWB.B(1534))
                    {
                        throw new Exception(OTWB.B(1492988));
                    }
                }
            }
            return original;
        }

    }
}
