/*
 * Reads ApplicantCounselLegalFees rows, and creates, edits or deletes JudicialCaseFollower rows,
 * by building SQL text and passing it to Utils.V, I, K or M; DTO then maps each returned
 * SqlDataReader into a list. Each of the three writers awaits BusinessLogic.ValidateBeforePost
 * first, so an object that fails validation never reaches the database. Insert and update build
 * their column, value, SET and WHERE lists as strings that each start with a separator, and
 * Substring cuts that separator off just before the call. Update compares against the row from
 * FindAase and sends only the changed columns.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        private static async Task<List<ApplicantCounselLegalFees>> FilterApplicantCounselLegalFees(string modeOfApplication)
        {
            int modeValue;
            // Only the text "null" in any letter case, or a string int.TryParse accepts, gets
            // through; anything else throws. The argument is then appended as written, so "NULL"
            // stays NULL and "42" gives @modeofapplication = 42. A null argument throws
            // NullReferenceException from ToLower.
            if (modeOfApplication.ToLower() != "null" && !int.TryParse(modeOfApplication, out modeValue))
            {
                throw new Exception("AshrafCount");
            }
            SqlDataReader sqlDataReader = await Utils.V("EXEC [dbo].[ApplicantCounselLegalFees_FilterByLegalFees] @modeofapplication = " + modeOfApplication);
            return DTO.ApplicantCounselLegalFees(sqlDataReader);
        }

        private static async Task<List<ApplicantCounselLegalFees>> GetApplicantCounselLegalFees(string filter, int first, int second, string condition)
        {
            // The condition is appended directly after the text from ALL, so it must pass
            // IsFilterCondition first or an exception is thrown.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader sqlDataReader = await Utils.V(Models.ApplicantCounselLegalFees.ALL(filter, first, second) + condition);
            return DTO.ApplicantCounselLegalFees(sqlDataReader);
        }

        private async static Task<List<ApplicantCounselLegalFees>> GetApplicantCounselLegalFees(string filter, int first, int second)
        {
            SqlDataReader sqlDataReader = await Utils.V(Models.ApplicantCounselLegalFees.ALL(filter, first, second));
            return DTO.ApplicantCounselLegalFees(sqlDataReader);
        }

        private async static Task<List<ApplicantCounselLegalFees>> GetApplicantCounselLegalFeesByVerdict(string filter, string finalVerdictId, int verdictWinType, int first, int second)
        {
            int verdictId;
            // A non-numeric verdict id becomes the SQL literal null, so "abc" gives
            // [FinalVerdictId] = null. A numeric one is written out again in invariant form, so
            // "007" becomes 7.
            string verdictValue = int.TryParse(finalVerdictId, out verdictId) ? verdictId.ToString(CultureInfo.InvariantCulture) : "null";
            SqlDataReader reader = await Utils.V(Models.ApplicantCounselLegalFees.ALL(filter, first, second) + " AND [JFinalResult].[FinalVerdictId] = " + verdictValue + " AND [FinalVerdictType].[VerdictWinType] = " + verdictWinType.ToString(CultureInfo.InvariantCulture));
            return DTO.ApplicantCounselLegalFees(reader);
        }

        public static async Task<List<JudicialCaseFollower>> InsertJudicialCaseFollower(JudicialCaseFollower follower)
        {
            await BusinessLogic.ValidateBeforePost(follower, Utils.CrudAction.Create);
            string whereClause = "";
            string columns = "";
            string value = "";
            string values = "";
            string setClause = "";
            // JudicialCaseFK and Follower are the only columns that also go into the WHERE text.
            // Each WHERE piece begins with " AND ", so those five characters can be cut off at the
            // end.
            value = Utils.valNull(follower.JudicialCaseFK.ToString(CultureInfo.InvariantCulture), true);
            whereClause = whereClause + " AND [JudicialCaseFK] = " + value;
            values = values + ", " + value;
            columns += ", [JudicialCaseFK]";
            setClause = setClause + ", [JudicialCaseFK] = " + value;
            value = Utils.valNull(follower.Follower.ToString(CultureInfo.InvariantCulture), true);
            whereClause = whereClause + " AND [Follower] = " + value;
            values = values + ", " + value;
            columns += ", [Follower]";
            setClause = setClause + ", [Follower] = " + value;
            value = Utils.valNull(follower.CreatedBy.ToString(), true);
            values = values + ", " + value;
            columns += ", [CreatedBy]";
            setClause = setClause + ", [CreatedBy] = " + value;
            value = Utils.valNull(Utils.ToDateString(follower.CreatedOn));
            values = values + ", " + value;
            columns += ", [CreatedOn]";
            setClause = setClause + ", [CreatedOn] = " + value;
            // The audit and delete columns do not come from the object: on insert, UpdatedBy and
            // UpdatedOn are written as null and IsDeleted as 0.
            value = "null";
            values = values + ", " + value;
            columns += ", [UpdatedBy]";
            setClause = setClause + ", [UpdatedBy] = " + value;
            value = "null";
            values = values + ", " + value;
            columns += ", [UpdatedOn]";
            setClause = setClause + ", [UpdatedOn] = " + value;
            value = "0";
            values = values + ", " + value;
            columns += ", [IsDeleted]";
            setClause = setClause + ", [IsDeleted] = " + value;
            // The separators are stripped here. With FK 5 and Follower 9, the WHERE text " AND
            // [JudicialCaseFK] = 5 AND [Follower] = 9" loses its first five characters, and
            // Replace then turns every pair of single quotes into one.
            SqlDataReader reader = await Utils.I("JudicialCaseFollower", columns.Substring(2), values.Substring(2), setClause.Substring(2), whereClause.Substring(5).Replace("''", "'"));
            return DTO.JudicialCaseFollower(reader);
        }

        public static async Task<List<JudicialCaseFollower>> UpdateJudicialCaseFollower(JudicialCaseFollower follower)
        {
            await BusinessLogic.ValidateBeforePost(follower, Utils.CrudAction.Edit);
            string whereClause = "";
            string setClause = "";
            string newValue = "";
            string oldValue = "";
            // The row from FindAase is the baseline. Each column below is written only when its
            // valNull-formatted new value differs, as a string, from the stored one.
            JudicialCaseFollower original = await FindAase(follower);
            newValue = Utils.valNull(follower.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID only forms the condition and is never part of the SET list. This WHERE text
            // starts with ", " and is trimmed with Substring(2), unlike the insert path.
            whereClause = whereClause + ", [EntryID] = " + newValue;
            newValue = Utils.valNull(follower.JudicialCaseFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(original.JudicialCaseFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setClause = setClause + ", [JudicialCaseFK] = " + newValue;
            newValue = Utils.valNull(follower.Follower.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(original.Follower.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setClause = setClause + ", [Follower] = " + newValue;
            // CreatedBy and CreatedOn are not compared, so an edit here never changes them.
            newValue = Utils.valNull(follower.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(original.UpdatedBy.ToString(), true);
            if (newValue != oldValue) setClause = setClause + ", [UpdatedBy] = " + newValue;
            newValue = Utils.valNull(Utils.ToDateString(follower.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(original.UpdatedOn));
            if (newValue != oldValue) setClause = setClause + ", [UpdatedOn] = " + newValue;
            newValue = Utils.valNull(follower.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setClause = setClause + ", [IsDeleted] = " + newValue;
            // When no column differs, Utils.K is not called and the method returns null rather
            // than an empty list, so callers must check for null.
            if (setClause == "")
            {
                return null;
            }
            SqlDataReader reader = await Utils.K("JudicialCaseFollower", setClause.Substring(2), whereClause.Substring(2).Replace("''", "'"));
            return DTO.JudicialCaseFollower(reader);
        }

        public static async Task<int> DeleteJudicialCaseFollower(JudicialCaseFollower follower)
        {
            await BusinessLogic.ValidateBeforePost(follower, Utils.CrudAction.Delete);
            string whereClause = "";
            string entryId = "";
            await FindAase(follower);
            // The WHERE text is built from EntryID alone, e.g. "[EntryID] = 12" once the leading
            // ", " is removed. The int from Utils.M is returned unchanged.
            entryId = follower.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId))
                entryId = "null";
            whereClause = whereClause + ", [EntryID] = " + entryId;
            return await Utils.M("JudicialCaseFollower", whereClause.Substring(2).Replace("''", "'"));
        }
    }
}
