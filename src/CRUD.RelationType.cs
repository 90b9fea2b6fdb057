/*
 * Inserts, updates, deletes and reads RelationType rows, building SQL text from the record and
 * passing it to the Utils data calls. Each write awaits BusinessLogic.ValidateBeforePost first.
 * Update and delete then call CheckRelationType, which loads the stored row, compares
 * SysRowVersion and checks whether the updating user may change a row created by someone else. The
 * read overloads differ only in the query handed to Utils.V, and every result goes through
 * DTO.RelationType.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region InsertRelationType
        /// <summary>
        /// Builds parallel lists: columns holds the names, stmt the values and set the "Col =
        /// value" pairs. Each list starts with ", ", which Substring(2) removes before the call.
        /// Only Relationship is added to valuesForTrace.
        /// </summary>
        public static async Task<List<RelationType>> InsertRelationType(RelationType recRelationType)
        {
            string stmt;
            string columns;
            string values;
            string set;
            string valuesForTrace;

            //----------- Validation ------------
            await BusinessLogic.ValidateBeforePost(recRelationType, Utils.CrudAction.Create);
            //------------ Validation--------------	

            stmt = "";
            columns = "";
            values = "";
            set = "";
            valuesForTrace = "";

            values = Utils.valNull(recRelationType.Relationship);
            columns += ", Relationship";
            stmt += ", " + values;
            // Only the SET entry for Relationship has N put before the value; the value list sent
            // for the insert does not.
            set += ", Relationship = N" + values;
            valuesForTrace += "; " + values;

            values = Utils.valNull(recRelationType.CreatedBy.ToString(), true);
            columns += ", CreatedBy";
            stmt += ", " + values;
            set += ", CreatedBy = " + values;

            values = Utils.valNull(Utils.ToDateString(recRelationType.CreatedOn));
            columns += ", CreatedOn";
            stmt += ", " + values;
            set += ", CreatedOn = " + values;

            // UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0 on insert,
            // whatever the record carries.
            values = "null";
            columns += ", UpdatedBy";
            stmt += ", " + values;
            set += ", UpdatedBy = " + values;

            values = "null";
            columns += ", UpdatedOn";
            stmt += ", " + values;
            set += ", UpdatedOn = " + values;

            values = "0";
            columns += ", IsDeleted";
            stmt += ", " + values;
            set += ", IsDeleted = " + values;

            // The arguments are table name, column list, value list, SET list and trace text, in
            // the same order Revenue's create uses.
            SqlDataReader sqlReader = await Utils.I(
                "RelationType",
                columns.Substring(2),
                stmt.Substring(2),
                set.Substring(2),
                valuesForTrace.Substring(5).Replace("'", "")
                );

            var recs = DTO.RelationType(sqlReader);

            return recs;
        }
        #endregion

        // ============================
        #region UpdateRelationType
        public static async Task<List<RelationType>> UpdateRelationType(RelationType recRelationType)
        {
            // Writes only the columns whose formatted value differs from the stored row, and
            // returns null when none differ. Relationship, UpdatedBy, UpdatedOn and IsDeleted are
            // compared; CreatedBy and CreatedOn are never changed here.
            string stmt;
            string setString;

            RelationType recRelationTypeOld;

            //----------- Validation ------------
            await BusinessLogic.ValidateBeforePost(recRelationType, Utils.CrudAction.Edit);
            //------------ Validation--------------	

            stmt = "";
            setString = "";
            string nvcStringCurrentValue = "";
            string nvcStringOrgValue = "";

            // Throws before any comparison if the row is gone or was changed after the caller
            // fetched it; the returned row supplies the original values.
            recRelationTypeOld = await CheckRelationType(recRelationType);

            nvcStringCurrentValue = Utils.valNull(recRelationType.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            stmt += "; " + nvcStringCurrentValue;

            // Both sides go through the same valNull call, so formatting differences cannot
            // produce a false change.
            nvcStringCurrentValue = Utils.valNull(recRelationType.Relationship);
            nvcStringOrgValue = Utils.valNull(recRelationTypeOld.Relationship);
            if (nvcStringCurrentValue != nvcStringOrgValue)
            {
                setString += ", Relationship = N" + nvcStringCurrentValue;
            }

            nvcStringCurrentValue = Utils.valNull(recRelationType.UpdatedBy.ToString(), true);
            nvcStringOrgValue = Utils.valNull(recRelationTypeOld.UpdatedBy.ToString(), true);
            if (nvcStringCurrentValue != nvcStringOrgValue)
            {
                setString += ", UpdatedBy = " + nvcStringCurrentValue;
            }

            nvcStringCurrentValue = Utils.valNull(Utils.ToDateString(recRelationType.UpdatedOn));
            nvcStringOrgValue = Utils.valNull(Utils.ToDateString(recRelationTypeOld.UpdatedOn));
            if (nvcStringCurrentValue != nvcStringOrgValue)
            {
                setString += ", UpdatedOn = " + nvcStringCurrentValue;
            }

            nvcStringCurrentValue = Utils.valNull(recRelationType.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            nvcStringOrgValue = Utils.valNull(recRelationTypeOld.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (nvcStringCurrentValue != nvcStringOrgValue)
            {
                setString += ", IsDeleted = " + nvcStringCurrentValue;
            }

            // A null result means no UPDATE was sent.
            if (setString == "")
            {
                return null;
            }
            // The arguments are table name, SET list without its leading ", ", and the text built
            // from EntryID.
            SqlDataReader sqlReader = await Utils.K(
                "RelationType",
                setString.Substring(2),
                stmt.Substring(5).Replace("'", "")
                );

            var recs = DTO.RelationType(sqlReader);

            return recs;
        }
        #endregion

        // ============================
        #region DeleteRelationType
        public static async Task<int> DeleteRelationType(RelationType recRelationType)
        {

            // Deletes by EntryID and returns the count from Utils.M after validation and
            // CheckRelationType have passed.
            string stmt;
            string entryID;
            RelationType recRelationTypeOld;

            //----------- Validation ------------
            await BusinessLogic.ValidateBeforePost(recRelationType, Utils.CrudAction.Delete);
            //------------ Validation--------------	

            stmt = "";
            entryID = "";

            // The returned row is not used; the call is made so that a missing or changed row
            // throws before the delete.
            recRelationTypeOld = await CheckRelationType(recRelationType);

            entryID = recRelationType.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryID))
            {
                entryID = "null";
            }

            stmt += "; " + entryID;

            int recsaffected = await Utils.M("RelationType", stmt.Substring(5).Replace("'", ""));

            return recsaffected;
        }
        #endregion

        // ============================
        #region CheckRelationType
        public static async Task<RelationType> CheckRelationType(RelationType recRelationType)
        {

            //----------- GetDataRecords ------------
            var recsRelationTypeOld = await RelationType(recRelationType.EntryID);
            //------------ GetDataRecords--------------

            if (recsRelationTypeOld == null || (recsRelationTypeOld.Count != 1))
            {
                // Thrown when no row, or more than one row, matches the EntryID.
                throw new Exception("Relationship value should exist. Please use 'Add New Relationship' save the new Relationship value.");
            }

            // This is the stored row that update compares against and that is returned at the end.
            var recRelationTypeOld = recsRelationTypeOld[0];

            // Optimistic concurrency: any change to the row since it was fetched alters
            // SysRowVersion, so a stale record is rejected here.
            if (recRelationType.SysRowVersion != recRelationTypeOld.SysRowVersion)
            {
                throw new Exception("The record has been modified after you fetched it.You need to refetch the data if you want to fetch it.");
            }

            // The extra checks run only when an updater is given, a creator is stored, and the two
            // differ. Editing your own row skips them.
            if (recRelationType.UpdatedBy.HasValue && recRelationTypeOld.CreatedBy.HasValue && (recRelationTypeOld.CreatedBy.Value != recRelationType.UpdatedBy.Value))
            {
                // A non-empty Config result for the updater ends the checks without error. Only an
                // empty or null result leads to the user lookup.
                var configs = await DTO.Config("RNG" + recRelationType.UpdatedBy.Value.ToString() + "EN");
                if (configs == null || configs.Count == 0)
                {
                    // The filter combines the session user id, the session id, the row's creator
                    // and both currency values set to 1. Missing session values become the text
                    // null.
                    var Users = await DTO.UserData("where UserID in(" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ") and SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "null") +
                        "and PersonID=" + recRelationTypeOld.CreatedBy.Value.ToString() + " and BaseCurrency=" + 1.ToString() + " and VarianceCurrency=" + 1.ToString());
                    // An inactive, deleted or missing user ends the checks without throwing.
                    if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                    {
                        // Queries Person for both ids; the row is rejected only when nothing comes
                        // back or the first cell reads "0".
                        var recsSubject = await Utils.GetDTAsync("select PersonID From Person Where PersonID IN (" + recRelationType.UpdatedBy.Value.ToString() + ", " + recRelationTypeOld.CreatedBy.Value.ToString() + ")", false, "", "");
                        if (recsSubject == null || recsSubject.Rows.Count == 0 || (recsSubject.Rows[0][0].ToString() == "0"))
                        {
                            throw new Exception("Relationship value does not exist for this employee. Please use 'Send Request' to fetch the Relationship value from other Employee.");
                        }
                    }
                }
            }

            // Returns the stored row, not the caller's record.
            return recRelationTypeOld;
        }
        #endregion

        // ============================
        #region RelationType

        public static async Task<List<RelationType>> RelationType()
        {
            //----------- GetDataRecords ------------
            SqlDataReader sqlReader = await Utils.V(ErpWeb.Services.Models.RelationType.ALL(String.Empty, Utils.PageNumberDefault, Utils.PageSizeDefault));

            // Uses an empty filter with the default page number and size.
            var recs = DTO.RelationType(sqlReader);
            return recs;
        }
        #endregion

        // ============================
        #region RelationType by EntryID
        public static async Task<List<RelationType>> RelationType(Int32 EntryID)
        {
            //----------- GetDataRecords ------------
            SqlDataReader sqlReader = await Utils.V("select * from RelationType where EntryID =" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));

            // Looks up a single row by EntryID; CheckRelationType requires this list to hold
            // exactly one row.
            var recs = DTO.RelationType(sqlReader);
            return recs;
        }
        #endregion

        // ============================
        #region RelationType by Relationship

        public static async Task<List<RelationType>> RelationType(String Relationship)
        {
            //----------- GetDataRecords ------------
            if (Relationship.ToLower() != "null" && Relationship.Length > 50)
            {
                // The literal text "null", in any letter case, is exempt from the 50-character
                // limit and searches for IS NULL instead of a value.
                throw new Exception("Relationship is limited to 50 length");
            }
            // Any other value is wrapped by SingleQuotesExceptNull and compared with "=".
            SqlDataReader sqlReader = await Utils.V("select * from RelationType where Relationship" + (Relationship.ToLower() == "null" ? " IS NULL" : " =" + Utils.SingleQuotesExceptNull(Relationship)));

            var recs = DTO.RelationType(sqlReader);
            return recs;
        }
        #endregion

        // ============================
        #region RelationType paged
        public static async Task<List<RelationType>> RelationType(String QueryDB, Int32 PageNo, Int32 PageSize)
        {
            //----------- GetDataRecords ------------
            SqlDataReader sqlReader = await Utils.V(ErpWeb.Services.Models.RelationType.ALL(QueryDB, PageNo, PageSize));

            // Passes QueryDB, PageNo and PageSize straight to RelationType.ALL with nothing added.
            var recs = DTO.RelationType(sqlReader);
            return recs;
        }
        #endregion

        // ============================
        #region RelationType paged with filter

        public static async Task<List<RelationType>> RelationType(String QueryDB, String WhereDB, Int32 Limit, Int32 PageNo, Int32 PageSize)
        {
            //----------- GetDataRecords ------------			
            SqlDataReader sqlReader = await Utils.V(
                ErpWeb.Services.Models.RelationType.ALL(QueryDB, PageNo, PageSize)
                        + "\r\n" + WhereDB
                        + "\r\nLIMIT " + Limit.ToString(System.Globalization.CultureInfo.InvariantCulture)
                );

            // WhereDB and a LIMIT clause are added on new lines after the paged query, in that
            // order, and Limit is formatted with the invariant culture.
            var recs = DTO.RelationType(sqlReader);
            return recs;
        }
        #endregion
    }
}
