/*
 * Loads BillDetailsPenalty rows through Utils.V and maps them with DTO.BillDetailsPenalty. The
 * overloads differ in how the SQL text is assembled: default paging, a key, two string filters,
 * caller paging, and paging plus a checked suffix. Many fragments and messages are A.OTWB.B(n)
 * values that are joined in without being shown here. GetOldData loads the stored row, requires
 * exactly one match and an equal SysRowVersion, and, when the updater is not the creator, runs
 * Config and UserData checks that can throw. Update and Delete first validate through
 * BusinessLogic and then call GetOldData. Update sends only the columns that differ to Utils.K,
 * while Delete passes just the key condition to Utils.M.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<BillDetailsPenalty>> BillDetailsPenalty()
        {
            // Runs ALL with an empty filter and the Utils default page number and size.
            SqlDataReader t = await Utils.V(ErpWeb.Services.Models.BillDetailsPenalty.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BillDetailsPenalty(t);
        }

        public static async Task<List<BillDetailsPenalty>> BillDetailsPenalty(int EntryID)
        {
            // The key is written with invariant culture after the A.OTWB.B(1799328) fragment.
            SqlDataReader t = await Utils.V(global::A.OTWB.B(1799328) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.BillDetailsPenalty(t);
        }

        /// <summary>
        /// Each argument is compared with the A.OTWB.B(1525) value, and any other value must parse
        /// as an int or a date, or the method throws. A null argument throws at ToLower.
        /// </summary>
        public static async Task<List<BillDetailsPenalty>> BillDetailsPenalty(string EntryID, string EntryDate)
        {
            int IIDd; DateTime Dss;

            if (EntryID.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(EntryID, out IIDd))
                throw new Exception(global::A.OTWB.B(1799451));

            if (EntryDate.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(EntryDate, out Dss))
                throw new Exception(global::A.OTWB.B(1799538));

            // The query text is built from the original strings, not from the parsed values.
            SqlDataReader t = await Utils.V(global::A.OTWB.B(1799625) + EntryID + global::A.OTWB.B(1799112) + EntryDate);
            return DTO.BillDetailsPenalty(t);
        }

        public static async Task<List<BillDetailsPenalty>> BillDetailsPenalty(string Qry, int StartRowIndex = 1, int MaxXPesr = 25)
        {

            // StartRowIndex and MaxXPesr default to 1 and 25 and go straight to ALL.
            SqlDataReader t = await Utils.V(ErpWeb.Services.Models.BillDetailsPenalty.ALL(Qry, StartRowIndex, MaxXPesr));
            return DTO.BillDetailsPenalty(t);
        }

        public static async Task<List<BillDetailsPenalty>> BillDetailsPenalty(string Query, string EmployeeIDs, int UserEntryID, int StartRowIndex = 1, int MaxXPesr = 25)
        {
            // EmployeeIDs must pass IsFilterCondition before it is joined into the SQL text.
            if (!IsFilterCondition(EmployeeIDs)) throw new Exception("Invalid filter");

            // Appends EmployeeIDs and then UserEntryID to ALL's text, each after its own A.OTWB.B
            // fragment.
            SqlDataReader t = await Utils.V(ErpWeb.Services.Models.BillDetailsPenalty.ALL(Query, StartRowIndex, MaxXPesr) + global::A.OTWB.B(1493668) + EmployeeIDs + global::A.OTWB.B(1493675) + UserEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.BillDetailsPenalty(t);
        }

        public static async Task<List<BillDetailsPenalty>> BillDetailsPenalty(string Query, int StartRowIndex, int MaxXPesr, string OrderBy)
        {

            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            // OrderBy is appended verbatim with no separator, so it must supply its own spacing.
            SqlDataReader t = await Utils.V(ErpWeb.Services.Models.BillDetailsPenalty.ALL(Query, StartRowIndex, MaxXPesr) + OrderBy);
            return DTO.BillDetailsPenalty(t);
        }

        /// <summary>
        /// Update and Delete share this check, so a version or rights failure stops either one
        /// before any change is written.
        /// </summary>
        private static async Task<BillDetailsPenalty> GetOldData(BillDetailsPenalty Data)
        {
            List<BillDetailsPenalty> lst = await CRUD.BillDetailsPenalty(Data.EntryID);
            // Zero or several rows both throw, so later steps always work on exactly one stored
            // row.
            if (lst == null || lst.Count != 1) throw new Exception(global::A.OTWB.B(1492669));

            BillDetailsPenalty OldData = lst[0];
            // Unequal row versions mean the row changed after the caller read it, and the method
            // throws.
            if (OldData.SysRowVersion != Data.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));

            // The rights checks apply only when both ids are present and the updater is not the
            // creator.
            if (Data.UpdatedBy.HasValue && OldData.CreatedBy.HasValue && OldData.CreatedBy.Value != Data.UpdatedBy.Value)
            {
                List<Config> ObjConfig = await DTO.Config(global::A.OTWB.B(14533) + Data.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // A non-empty Config result returns the stored row at once, bypassing the UserData
                // checks.
                if (ObjConfig != null && ObjConfig.Count > 0) return OldData;

                List<UserData> LUD = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + OldData.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // Only an active, non-deleted UserData match leads to the final query. Without
                // one, the stored row is returned.
                if (LUD != null && LUD.Count > 0 && LUD[0].IsActive && !LUD[0].IsDeleted)
                {
                    DataTable Result = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + Data.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + OldData.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // A null table, an empty table or a first cell equal to A.OTWB.B(1534) throws.
                    if (Result == null || Result.Rows.Count == 0 || Result.Rows[0][0].ToString() == global::A.OTWB.B(1534)) throw new Exception(global::A.OTWB.B(1492988));
                    Result = null;
                }
                ObjConfig = null;
                LUD = null;
            }

            return OldData;
        }

        public static async Task<List<BillDetailsPenalty>> Update(BillDetailsPenalty Data)
        {
            // Validation runs as an Edit action before the stored row is fetched.
            await BusinessLogic.ValidateBeforePost(Data, Utils.CrudAction.Edit);
            string Changes = "", Where = "", NewValue = "", OldValue = "";
            BillDetailsPenalty OldData = await GetOldData(Data);

            // Where holds only the key condition. Every other column is compared, never used for
            // matching.
            NewValue = Utils.valNull(Data.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Where = Where + global::A.OTWB.B(1492638) + NewValue;

            // Each column is rendered the same way for the new and the stored record, and only
            // differing text adds a fragment to Changes. For example, PenaltyAmount 10.5 against a
            // stored 10 differs, so it is sent.
            NewValue = Utils.valNull(Data.BillDetailsFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(OldData.BillDetailsFK.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) Changes = Changes + global::A.OTWB.B(1547192) + NewValue;

            NewValue = Utils.valNull(Utils.ToDateString(Data.PenaltyDate));
            OldValue = Utils.valNull(Utils.ToDateString(OldData.PenaltyDate));
            if (NewValue != OldValue) Changes = Changes + global::A.OTWB.B(1799178) + NewValue;

            NewValue = Utils.valNull(Data.PenaltyAmount.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(OldData.PenaltyAmount.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) Changes = Changes + global::A.OTWB.B(1799242) + NewValue;

            NewValue = Utils.valNull(Data.PostingChartFK.ToString(), true);
            OldValue = Utils.valNull(OldData.PostingChartFK.ToString(), true);
            if (NewValue != OldValue) Changes = Changes + global::A.OTWB.B(1547666) + NewValue;

            NewValue = Utils.valNull(Data.Notes);
            OldValue = Utils.valNull(OldData.Notes);
            if (NewValue != OldValue) Changes = Changes + global::A.OTWB.B(1493964) + NewValue;

            // UpdatedBy and UpdatedOn are compared like any other column, so changing only them
            // still counts as a change.
            NewValue = Utils.valNull(Data.UpdatedBy.ToString(), true);
            OldValue = Utils.valNull(OldData.UpdatedBy.ToString(), true);
            if (NewValue != OldValue) Changes = Changes + global::A.OTWB.B(1492412) + NewValue;

            NewValue = Utils.valNull(Utils.ToDateString(Data.UpdatedOn));
            OldValue = Utils.valNull(Utils.ToDateString(OldData.UpdatedOn));
            if (NewValue != OldValue) Changes = Changes + global::A.OTWB.B(1492464) + NewValue;

            NewValue = Utils.valNull(Data.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(OldData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) Changes = Changes + global::A.OTWB.B(1492516) + NewValue;

            // If nothing differs, the method returns null without touching the database, and
            // callers must allow for that.
            if (Changes == "") return null;

            // Substring(2) and Substring(5) remove the lead-in of the first fragment in each
            // string, so every fragment must begin with a separator of that length.
            SqlDataReader t = await Utils.K(global::A.OTWB.B(1799279), Changes.Substring(2), Where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.BillDetailsPenalty(t);
        }

        public static async Task<int> Delete(BillDetailsPenalty Data)
        {
            // Validation runs as a Delete action, and GetOldData then applies the same version and
            // rights checks as Update.
            await BusinessLogic.ValidateBeforePost(Data, Utils.CrudAction.Delete);
            string Comma = "", Values = "";
            BillDetailsPenalty OldData = await GetOldData(Data);
            Values = Data.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Values))
            {
                Values = global::A.OTWB.B(1525);
            }
            // Despite its name, Comma holds the key condition, built from the same fragment that
            // Update uses.
            Comma = Comma + global::A.OTWB.B(1492638) + Values;
            // Returns the int that Utils.M produces for the table fragment and the trimmed key
            // condition.
            return await Utils.M(global::A.OTWB.B(1799279), Comma.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
    }
}
