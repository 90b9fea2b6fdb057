/*
 * Reads land assets and manages land distribution rows. Land assets come back from a stored
 * procedure or from paged ALL queries, optionally filtered or limited to a creator. Create builds
 * parallel column, value, update and match fragments for Utils.I. Edit sends only the fields that
 * changed, through Utils.K. Delete targets a row by EntryID through Utils.M. Each write first
 * calls BusinessLogic.ValidateBeforePost. Edit and Delete then call
 * ProbateAssetsLandDistribution_CheckBeforeEdit, which throws if the row is missing, has changed
 * since it was read, or belongs to a creator whose records the user may not edit.
 */
using System;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region ProbateAssetsLand

        /// <summary>
        /// Both parameters must be the literal null (any case) or an integer. The default of ""
        /// fails TryParse, so calling with the defaults throws.
        /// </summary>
        public static async Task<List<ProbateAssetsLand>> ProbateAssetsLand(string ProbateAssetsLandID = "", string RelativeID = "")
        {
            Int32 Ignore;
            if (ProbateAssetsLandID.ToLower() != "null" && !Int32.TryParse(ProbateAssetsLandID, out Ignore))
            {
                throw new Exception("refProbateAssetsLandID C");
            }
            if (RelativeID.ToLower() != "null" && !Int32.TryParse(RelativeID, out Ignore))
            {
                throw new Exception("RelativeID C");
            }
            // Values are inserted as given, so "5" and "null" produce "EXEC
            // [ProbateAssetsLand_SELECT_One] @ProbateAssetsLandID = 5, @RelativeID = null".
            SqlDataReader dr = await Utils.V("EXEC [ProbateAssetsLand_SELECT_One] @ProbateAssetsLandID = " + ProbateAssetsLandID + ", @RelativeID = " + RelativeID + "");
            var Results = DTO.ProbateAssetsLand(dr);
            return Results;
        }

        #endregion

        #region ProbateAssetsLandDistribution

        /// <summary>
        /// Despite the Distribution name, this reads ProbateAssetsLand rows through
        /// ProbateAssetsLand.ALL, one page at a time.
        /// </summary>
        public static async Task<List<ProbateAssetsLand>> AllProbateAssetsLandDistribution(string ProbateAssetsLandID, int PageIndex, int PerPage)
        {
            List<ProbateAssetsLand> Results;
            SqlDataReader dr = await Utils.V(Models.ProbateAssetsLand.ALL(ProbateAssetsLandID, PageIndex, PerPage));
            Results = DTO.ProbateAssetsLand(dr);
            return Results;
        }

        public static async Task<List<ProbateAssetsLand>> AllProbateAssetsLandDistribution(string ProbateAssetsLandID, int PageIndex, int PerPage, string Where)
        {
            // The condition must pass IsFilterCondition before it is appended after the ALL query
            // text.
            if (!IsFilterCondition(Where)) throw new Exception("Invalid filter");
            List<ProbateAssetsLand> Results;
            SqlDataReader dr = await Utils.V(Models.ProbateAssetsLand.ALL(ProbateAssetsLandID, PageIndex, PerPage) + Where);
            Results = DTO.ProbateAssetsLand(dr);
            return Results;
        }

        public static async Task<List<ProbateAssetsLand>> AllProbateAssetsLandDistribution(string ProbateAssetsLandID, string Where, int CurrentUser, int PageIndex, int PerPage)
        {
            List<ProbateAssetsLand> Results;
            // The caller's Where text sits between the base query and the creator restriction. Its
            // tail therefore becomes, for example, "... <Where> AND refsecUserCreatedByFK = 7".
            SqlDataReader dr = await Utils.V(Models.ProbateAssetsLand.ALL(ProbateAssetsLandID, PageIndex, PerPage) + " " + Where + " AND refsecUserCreatedByFK = " + CurrentUser.ToString(CultureInfo.InvariantCulture));
            Results = DTO.ProbateAssetsLand(dr);
            return Results;
        }

        /// <summary>
        /// Builds four fragments field by field. Cols, Vals and Update each start with ", ", and
        /// Audit starts with " AND ". Only the two foreign keys go into Audit, which is the match
        /// condition.
        /// </summary>
        public static async Task<List<ProbateAssetsLandDistribution>> Create(ProbateAssetsLandDistribution T)
        {
            List<ProbateAssetsLandDistribution> Results;
            await BusinessLogic.ValidateBeforePost(T, Utils.CrudAction.Create);
            string Cols = "";
            string Vals = "";
            string v = "";
            string Update = "";
            string Audit = "";
            v = Utils.valNull(T.ProbateAssetsLandFK.ToString(CultureInfo.InvariantCulture), true);
            Cols += ", [ProbateAssetsLandFK]";
            Vals += ", " + v;
            Update += ", [ProbateAssetsLandFK] = " + v;
            Audit += " AND ProbateAssetsLandFK = " + v;
            v = Utils.valNull(T.ProbateRelativesFK.ToString(CultureInfo.InvariantCulture), true);
            Cols += ", [ProbateRelativesFK]";
            Vals += ", " + v;
            Update += ", [ProbateRelativesFK] = " + v;
            Audit += " AND ProbateRelativesFK = " + v;
            v = Utils.valNull(T.AmountDue.ToString(CultureInfo.InvariantCulture), true);
            Cols += ", [AmountDue]";
            Vals += ", " + v;
            Update += ", [AmountDue] = " + v + "";
            v = Utils.valNull(T.CreatedBy.ToString(), true);
            Cols += ", [createdBy]";
            Vals += ", " + v;
            Update += ", [createdBy] = " + v;
            v = Utils.valNull(Utils.ToDateString(T.CreatedOn));
            Cols += ", [createdOn]";
            Vals += ", " + v;
            Update += ", [createdOn] = " + v;
            // A new distribution always starts with no updater and no update time, whatever the
            // incoming object carries.
            v = "null";
            Cols += ", [updatedBy]";
            Vals += ", " + v;
            Update += ", [updatedBy] = " + v;
            v = "null";
            Cols += ", [updatedOn]";
            Vals += ", " + v;
            Update += ", [updatedOn] = " + v;
            v = Utils.No;
            Cols += ", [IsDeleted]";
            Vals += ", " + v;
            Update += ", [IsDeleted] = " + v;
            // Substring(2) and Substring(5) remove the leading ", " and " AND " that each fragment
            // began with.
            SqlDataReader dr = await Utils.I("ProbateAssetsLandDistribution", Cols.Substring(2), Vals.Substring(2), Update.Substring(2), Audit.Substring(5).Replace("[]", "[EntryID]"));
            Results = DTO.ProbateAssetsLandDistribution(dr);
            return Results;
        }

        /// <summary>
        /// Updates only the fields whose formatted value differs from the stored row. Validation
        /// comes first, and the check call then enforces the row version and edit rights before any
        /// SQL is built.
        /// </summary>
        public static async Task<List<ProbateAssetsLandDistribution>> Edit(ProbateAssetsLandDistribution T)
        {
            List<ProbateAssetsLandDistribution> Results;
            await BusinessLogic.ValidateBeforePost(T, Utils.CrudAction.Edit);
            string Update = "";
            string Audit = "";

            ProbateAssetsLandDistribution oT = await CRUD.ProbateAssetsLandDistribution_CheckBeforeEdit(T);

            string v;

            v = Utils.valNull(T.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The row is matched by EntryID only. The leading ", " is removed when the call is
            // made.
            Audit += ", [EntryID] = " + v;

            v = Utils.valNull(T.ProbateAssetsLandFK.ToString(CultureInfo.InvariantCulture), true);
            // Old and new values go through the same formatting, so the comparison is between SQL
            // literal strings and not raw values.
            if (v != Utils.valNull(oT.ProbateAssetsLandFK.ToString(CultureInfo.InvariantCulture), true))
            {
                Update += ", [ProbateAssetsLandFK] = " + v;
            }
            v = Utils.valNull(T.ProbateRelativesFK.ToString(CultureInfo.InvariantCulture), true);
            if (v != Utils.valNull(oT.ProbateRelativesFK.ToString(CultureInfo.InvariantCulture), true)) Update += ", [ProbateRelativesFK] = " + v;
            v = Utils.valNull(T.AmountDue.ToString(CultureInfo.InvariantCulture), true);
            if (v != Utils.valNull(oT.AmountDue.ToString(CultureInfo.InvariantCulture), true)) Update += ", [AmountDue] = " + v;
            v = Utils.valNull(T.UpdatedBy.ToString(), true);
            if (v != Utils.valNull(oT.UpdatedBy.ToString(), true)) Update += ", [updatedBy] = " + v;
            v = Utils.valNull(Utils.ToDateString(T.UpdatedOn));
            if (v != Utils.valNull(Utils.ToDateString(oT.UpdatedOn))) Update += ", [updatedOn] = " + v;
            v = Utils.valNull(T.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (v != Utils.valNull(oT.IsDeleted.ToString(CultureInfo.InvariantCulture), true)) Update += ", [IsDeleted] = " + v;
            // When nothing changed, no SQL runs and the method returns null instead of a list, so
            // callers must handle null.
            if (Update == "")
            {
                Results = null;
            }
            else
            {
                // If only AmountDue changed, Update holds a single ", [AmountDue] = ..." fragment,
                // and Substring(2) turns it into a valid SET list.
                SqlDataReader dr = await Utils.K("ProbateAssetsLandDistribution", Update.Substring(2), Audit.Substring(2).Replace("[]", "[EntryID]"));
                Results = DTO.ProbateAssetsLandDistribution(dr);
            }
            return Results;
        }

        public static async Task<int> Delete(ProbateAssetsLandDistribution T)
        {
            int Results;
            await BusinessLogic.ValidateBeforePost(T, Utils.CrudAction.Delete);
            string Audit = "";
            // The stored row is loaded so that the row-version and edit-rights checks run before
            // the delete.
            ProbateAssetsLandDistribution oT = await CRUD.ProbateAssetsLandDistribution_CheckBeforeEdit(T);
            string v;
            v = T.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(v)) v = "null";
            Audit += ", [EntryID] = " + v;
            // Returns the integer from Utils.M for the row matched by EntryID.
            Results = await Utils.M("ProbateAssetsLandDistribution", Audit.Substring(2).Replace("[]", "[EntryID]"));
            return Results;
        }
        #endregion

    }
}
