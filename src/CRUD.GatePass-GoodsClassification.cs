/*
 * Reads, pages and filters gate-pass rows and inserts goods-classification rows through the Utils
 * query helpers, mapping each returned SqlDataReader to a typed list with DTO.
 * GatePassBeforeUpdate reloads the stored gate pass through the parameterised GatePass(int) lookup
 * at the end of the file. It rejects the update unless exactly one row comes back with the
 * caller's SysRowVersion, and runs extra config, user and permission queries when the updater is
 * not the creator. GoodsClassificationCreate validates through BusinessLogic, builds column,
 * value, assignment and condition fragments side by side, and hands them to Utils.I in one call.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region GatePass
        /// <summary>
        /// Returns the stored record, not the incoming one, so callers get the database copy to
        /// compare against. The incoming object must carry the EntryID and SysRowVersion it was
        /// read with, or the version check throws.
        /// </summary>
        public static async Task<GatePass> GatePassBeforeUpdate
            (GatePass gatePass)
        {
            List<GatePass> existing = await CRUD.GatePass(gatePass.EntryID);
            if (existing == null || existing.Count != 1) throw new Exception(OTWB.B(1492669));
            GatePass current = existing[0];
            if (!(current.SysRowVersion == gatePass.SysRowVersion)) throw new Exception(OTWB.B(1492740));
            // The extra checks run only when UpdatedBy and CreatedBy both have values and differ.
            // If either is null, the stored row is returned right after the version check.
            if (gatePass.UpdatedBy.HasValue && current.CreatedBy.HasValue && !(current.CreatedBy.Value == gatePass.UpdatedBy.Value))
            {
                List<Config> config = await DTO.Config(OTWB.B(14533) + gatePass.UpdatedBy.Value.ToString() + OTWB.B(14705));
                // A non-empty config result for the updating user ends the checks, and the stored
                // row is returned without the user or permission queries.
                if (config != null && config.Count > 0) return current;
                List<UserData> users = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + current.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                // The permission query runs only when the first user row is active and not
                // deleted. Otherwise nothing throws and the stored row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync(OTWB.B(1492892) + gatePass.UpdatedBy.Value.ToString() + OTWB.B(2226) + current.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                    // Throws when the query yields no table, no rows, or a first cell whose text
                    // equals OTWB.B(1534).
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534)) throw new Exception(OTWB.B(1492988));
                }
            }
            return current;
        }
        /// <summary>
        /// Fetches the first page at the default page number and size, with an empty sort
        /// expression.
        /// </summary>
        public static async Task<List<GatePass>> GPListAll
            ()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.GatePass.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.GatePass(dr);
        }
        public static async Task<List<GatePass>> GPListPage
            (int page)
        {
            // The page number is formatted with the invariant culture so the appended digits do
            // not depend on the thread culture.
            SqlDataReader dr = await Utils.V(OTWB.B(2678458) + page.ToString(CultureInfo.InvariantCulture));
            return DTO.GatePass(dr);
        }
        public static async Task<List<GatePass>> GatePassByKeys
            (string FirstKey, string SecondKey, string Number)
        {
            // Each key may be at most 50 characters, and Number must parse as an int. A check is
            // skipped when the lowercased input equals OTWB.B(1525). The parsed number is
            // discarded; the raw Number string is what gets appended to the query.
            if (FirstKey.ToLower() != OTWB.B(1525) && FirstKey.Length > 50) throw new Exception(OTWB.B(2678561));
            if (SecondKey.ToLower() != OTWB.B(1525) && SecondKey.Length > 50) throw new Exception(OTWB.B(2678672));
            int number;
            if (Number.ToLower() != OTWB.B(1525) && !int.TryParse(Number, out number)) throw new Exception(OTWB.B(2678799));
            // Both keys pass through SingleQuotesExceptNull before concatenation, while Number is
            // inserted as given.
            SqlDataReader dr = await Utils.V(OTWB.B(2678886) + Utils.SingleQuotesExceptNull(FirstKey) + OTWB.B(2678995) + Utils.SingleQuotesExceptNull(SecondKey) + OTWB.B(2679076) + Number + OTWB.B(1508159));
            return DTO.GatePass(dr);
        }
        public static async Task<List<GatePass>> GPListSorted
            (string SortExpression, int PageSize, int PageNo)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.GatePass.ALL(SortExpression, PageNo, PageSize));
            return DTO.GatePass(dr);
        }
        public static async Task<List<GatePass>> GPListFiltered
            (string SortExpression, string Filter, int Value, int PageSize, int PageNo)
        {
            // Filter must pass IsFilterCondition before it is appended. Value is an int written
            // with the invariant culture.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.GatePass.ALL(SortExpression, PageNo, PageSize) + OTWB.B(1493668) + Filter + OTWB.B(1493675) + Value.ToString(CultureInfo.InvariantCulture));
            return DTO.GatePass(dr);
        }
        public static async Task<List<GatePass>> GPListLike
            (string SortExpression, int PageSize, int PageNo, string LIKE)
        {
            if (!IsFilterCondition(LIKE)) throw new Exception("Invalid filter");
            // Once IsFilterCondition accepts LIKE, it is appended verbatim after the sorted, paged
            // ALL query.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.GatePass.ALL(SortExpression, PageNo, PageSize) + LIKE);
            return DTO.GatePass(dr);
        }
        #endregion
        #region GoodsClassification
        public static async Task<List<GoodsClassification>> GoodsClassificationCreate
            (GoodsClassification item)
        {
            // Validation runs before any SQL text is built, so a validation exception stops the
            // insert with nothing sent.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
            // Each field step prefixes its fragment, so the leading characters are cut off once
            // before the call to I.
            string columns = "",
                condition = "",
                value = "",
                values = "",
                assignments = "";
            // ParentFK and Description are the only fields added to condition, so only they form
            // the match criteria passed as the last argument to I.
            value = Utils.valNull(item.ParentFK.ToString(), true);
            condition += OTWB.B(1515402) + value;
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1515435);
            assignments += OTWB.B(1515456) + value;

            value = Utils.valNull(item.Description);
            condition += OTWB.B(2679155) + value;
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1954303);
            assignments += OTWB.B(1954330) + value;

            // The custom codes feed values, columns and assignments only, so they never affect
            // matching.
            value = Utils.valNull(item.CustomCode1);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(2679194);
            assignments += OTWB.B(2679221) + value;

            value = Utils.valNull(item.CustomCode2);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(2679254);
            assignments += OTWB.B(2679281) + value;

            value = Utils.valNull(item.CustomCode3);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(2679314);
            assignments += OTWB.B(2679341) + value;

            value = Utils.valNull(item.CustomCode4);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(2679374);
            assignments += OTWB.B(2679401) + value;

            value = Utils.valNull(item.CreatedBy.ToString(), true);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1492285);
            assignments += OTWB.B(1492308) + value;

            value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1492337);
            assignments += OTWB.B(1492360) + value;


            // The last three columns get fixed literals instead of item values, so whatever the
            // item holds for them is ignored on create.
            value = OTWB.B(1525);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1492389);
            assignments += OTWB.B(1492412) + value;

            value = OTWB.B(1525);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1492441);
            assignments += OTWB.B(1492464) + value;

            value = OTWB.B(1534);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1492493);
            assignments += OTWB.B(1492516) + value;

            SqlDataReader dr = await Utils.I(OTWB.B(2679434), columns.Substring(2), values.Substring(2), assignments.Substring(2), condition.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.GoodsClassification(dr);
        }
        #endregion

        /// <summary>
        /// Parameterised lookup by EntryID. It returns a list, and GatePassBeforeUpdate requires
        /// that list to hold exactly one row.
        /// </summary>
        public static async Task<List<GatePass>> GatePass(int EntryID)
        {
            return DTO.GatePass(await Utils.V("SELECT * FROM [dbo].[tbGatePass] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
