/*
 * Adds to the partial CRUD class the reads for SparepartTransCancellation and the create, update
 * and delete methods for SqlChangeDelete. The reads build text from SparepartTransCancellation.ALL
 * and may append a column test or a filter. Those additions must first pass IsColumnName or
 * IsFilterCondition, and the reader is then mapped with DTO.SparepartTransCancellation. The write
 * methods follow one sequence. BusinessLogic.ValidateBeforePost runs first. Update and delete then
 * call CRUD.CheckUpdate. Finally, pieces built from the entity's properties go to Utils.I, Utils.K
 * or Utils.M, with OTWB.B(2272377) as the first argument.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Read

        /// <summary>
        /// The plain overload passes searchText and the paging values straight to ALL.
        /// </summary>
        public static async Task<List<SparepartTransCancellation>> ReadSparepartTransCancellation(string searchText, int pageIndex, int pageSize)
        {
            SqlDataReader c = await Utils.V(Models.SparepartTransCancellation.ALL(searchText, pageIndex, pageSize));
            return DTO.SparepartTransCancellation(c);
        }

        /// <summary>
        /// column must pass IsColumnName, or an ArgumentException naming the parameter is thrown.
        /// value is formatted with the invariant culture, so 7 is appended as "7".
        /// </summary>
        public static async Task<List<SparepartTransCancellation>> ReadSparepartTransCancellation(string searchText, string column, int value, int pageIndex, int pageSize)
        {
            if (!IsColumnName(column)) throw new ArgumentException("Invalid column name.", nameof(column));
            SqlDataReader c = await Utils.V(Models.SparepartTransCancellation.ALL(searchText, pageIndex, pageSize) + global::A.OTWB.B(1493668) + column + global::A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture));
            return DTO.SparepartTransCancellation(c);
        }

        /// <summary>
        /// condition is appended after the ALL text only if IsFilterCondition accepts it. Otherwise
        /// a general Exception is thrown.
        /// </summary>
        public static async Task<List<SparepartTransCancellation>> ReadSparepartTransCancellation(string searchText, int pageIndex, int pageSize, string condition)
        {
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader c = await Utils.V(Models.SparepartTransCancellation.ALL(searchText, pageIndex, pageSize) + condition);
            return DTO.SparepartTransCancellation(c);
        }
        #endregion

        #region Create

        /// <summary>
        /// Despite their names, the strings keep fixed roles. strCriteriaCondition is the second
        /// argument to Utils.I, strWhereValue the third, strWhereCondition the fourth and
        /// strCriteriaConditionValue the fifth. Pieces are added in the same property order to keep
        /// the second and third lists aligned.
        /// </summary>
        public static async Task<List<SqlChangeDelete>> CreateSqlChangeDelete(SqlChangeDelete entity)
        {
            string strCriteriaCondition, strCriteriaConditionValue, strWhereValue, strWhereCondition, strNullChecker;

            // Validation runs before any text is built. If it throws, nothing is sent.
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Create);

            strCriteriaCondition = "";
            strCriteriaConditionValue = "";
            strNullChecker = "";
            strWhereValue = "";
            strWhereCondition = "";

            // RequestedBy, DateRequested and RequestNotes are the only properties that add a piece
            // to all four strings, including the match condition passed fifth.
            strNullChecker = Utils.valNull(entity.RequestedBy.ToString(CultureInfo.InvariantCulture), true);
            strCriteriaConditionValue = strCriteriaConditionValue + global::A.OTWB.B(2257139) + strNullChecker;
            strWhereValue = strWhereValue + global::A.OTWB.B(2226) + strNullChecker;
            strCriteriaCondition = strCriteriaCondition + global::A.OTWB.B(1586476);
            strWhereCondition = strWhereCondition + global::A.OTWB.B(1586503) + strNullChecker;
            strNullChecker = Utils.valNull(Utils.ToDateString(entity.DateRequested));
            strCriteriaConditionValue = strCriteriaConditionValue + global::A.OTWB.B(2027901) + strNullChecker;
            strWhereValue = strWhereValue + global::A.OTWB.B(2226) + strNullChecker;
            strCriteriaCondition = strCriteriaCondition + global::A.OTWB.B(1639467);
            strWhereCondition = strWhereCondition + global::A.OTWB.B(1639498) + strNullChecker;
            strNullChecker = Utils.valNull(entity.RequestNotes);
            strCriteriaConditionValue = strCriteriaConditionValue + global::A.OTWB.B(2259989) + strNullChecker;
            strWhereValue = strWhereValue + global::A.OTWB.B(2226) + strNullChecker;
            strCriteriaCondition = strCriteriaCondition + global::A.OTWB.B(1586536);
            strWhereCondition = strWhereCondition + global::A.OTWB.B(1586565) + strNullChecker;
            // From ReviewedBy onward, each property adds to only three strings and is not part of
            // the match condition.
            strNullChecker = Utils.valNull(entity.ReviewedBy.ToString(), true);
            strWhereValue = strWhereValue + global::A.OTWB.B(2226) + strNullChecker;
            strCriteriaCondition = strCriteriaCondition + global::A.OTWB.B(1493893);
            strWhereCondition = strWhereCondition + global::A.OTWB.B(1493918) + strNullChecker;
            strNullChecker = Utils.valNull(entity.ApprovedBy.ToString(), true);
            strWhereValue = strWhereValue + global::A.OTWB.B(2226) + strNullChecker;
            strCriteriaCondition = strCriteriaCondition + global::A.OTWB.B(1556826);
            strWhereCondition = strWhereCondition + global::A.OTWB.B(1556851) + strNullChecker;
            strNullChecker = Utils.valNull(entity.SupportFK.ToString(), true);
            strWhereValue = strWhereValue + global::A.OTWB.B(2226) + strNullChecker;
            strCriteriaCondition = strCriteriaCondition + global::A.OTWB.B(2112621);
            strWhereCondition = strWhereCondition + global::A.OTWB.B(2112644) + strNullChecker;
            strNullChecker = Utils.valNull(entity.CreatedBy.ToString(), true);
            strWhereValue = strWhereValue + global::A.OTWB.B(2226) + strNullChecker;
            strCriteriaCondition = strCriteriaCondition + global::A.OTWB.B(1492285);
            strWhereCondition = strWhereCondition + global::A.OTWB.B(1492308) + strNullChecker;
            strNullChecker = Utils.valNull(Utils.ToDateString(entity.CreatedOn));
            strWhereValue = strWhereValue + global::A.OTWB.B(2226) + strNullChecker;
            strCriteriaCondition = strCriteriaCondition + global::A.OTWB.B(1492337);
            strWhereCondition = strWhereCondition + global::A.OTWB.B(1492360) + strNullChecker;
            // The last three entries use fixed OTWB.B texts instead of entity properties, so
            // values the caller sets for them are not sent.
            strNullChecker = global::A.OTWB.B(1525);
            strWhereValue = strWhereValue + global::A.OTWB.B(2226) + strNullChecker;
            strCriteriaCondition = strCriteriaCondition + global::A.OTWB.B(1492389);
            strWhereCondition = strWhereCondition + global::A.OTWB.B(1492412) + strNullChecker;
            strNullChecker = global::A.OTWB.B(1525);
            strWhereValue = strWhereValue + global::A.OTWB.B(2226) + strNullChecker;
            strCriteriaCondition = strCriteriaCondition + global::A.OTWB.B(1492441);
            strWhereCondition = strWhereCondition + global::A.OTWB.B(1492464) + strNullChecker;
            strNullChecker = global::A.OTWB.B(1534);
            strWhereValue = strWhereValue + global::A.OTWB.B(2226) + strNullChecker;
            strCriteriaCondition = strCriteriaCondition + global::A.OTWB.B(1492493);
            strWhereCondition = strWhereCondition + global::A.OTWB.B(1492516) + strNullChecker;
            // Each string received at least one piece, so Substring(2) and Substring(5) stay in
            // range. The fifth argument has OTWB.B(1492606) replaced with OTWB.B(1492621).
            SqlDataReader c = await Utils.I(global::A.OTWB.B(2272377), strCriteriaCondition.Substring(2), strWhereValue.Substring(2), strWhereCondition.Substring(2), strCriteriaConditionValue.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.SqlChangeDelete(c);
        }
        #endregion

        #region Update

        /// <summary>
        /// Builds an assignment list containing only the properties whose text differs from the
        /// stored object, and returns null when nothing changed.
        /// </summary>
        public static async Task<List<SqlChangeDelete>> UpdateSqlChangeDelete(SqlChangeDelete entity)
        {
            string strCriteriaCondition, strWhereCondition, strNewValue, strOldValue;
            
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Edit);

            strCriteriaCondition = "";
            strWhereCondition = "";
            strNewValue = "";
            strOldValue = "";

            // The object returned by CRUD.CheckUpdate supplies the old values for every comparison
            // below.
            SqlChangeDelete rowChunk = await CRUD.CheckUpdate(entity);

            // EntryID builds only the condition passed third to Utils.K. It is never compared.
            strNewValue = Utils.valNull(entity.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strWhereCondition = strWhereCondition + global::A.OTWB.B(1492638) + strNewValue;
            strNewValue = Utils.valNull(entity.RequestedBy.ToString(CultureInfo.InvariantCulture), true);
            strOldValue = Utils.valNull(rowChunk.RequestedBy.ToString(CultureInfo.InvariantCulture), true);

            // Both sides go through Utils.valNull with the same arguments, so the comparison is
            // made between texts prepared the same way.
            if (strNewValue != strOldValue)
            {
                strCriteriaCondition = strCriteriaCondition + global::A.OTWB.B(1586503) + strNewValue;
            }

            // Dates are compared as the text produced by Utils.ToDateString, so two dates that
            // format the same count as unchanged.
            strNewValue = Utils.valNull(Utils.ToDateString(entity.DateRequested));
            strOldValue = Utils.valNull(Utils.ToDateString(rowChunk.DateRequested));
            if (strNewValue != strOldValue) strCriteriaCondition = strCriteriaCondition + global::A.OTWB.B(1639498) + strNewValue;
            strNewValue = Utils.valNull(entity.RequestNotes);
            strOldValue = Utils.valNull(rowChunk.RequestNotes);
            if (strNewValue != strOldValue) strCriteriaCondition = strCriteriaCondition + global::A.OTWB.B(1586565) + strNewValue;
            strNewValue = Utils.valNull(entity.ReviewedBy.ToString(), true);
            strOldValue = Utils.valNull(rowChunk.ReviewedBy.ToString(), true);
            if (strNewValue != strOldValue) strCriteriaCondition = strCriteriaCondition + global::A.OTWB.B(1493918) + strNewValue;
            strNewValue = Utils.valNull(entity.ApprovedBy.ToString(), true);
            strOldValue = Utils.valNull(rowChunk.ApprovedBy.ToString(), true);
            if (strNewValue != strOldValue) strCriteriaCondition = strCriteriaCondition + global::A.OTWB.B(1556851) + strNewValue;
            strNewValue = Utils.valNull(entity.SupportFK.ToString(), true);
            strOldValue = Utils.valNull(rowChunk.SupportFK.ToString(), true);
            if (strNewValue != strOldValue) strCriteriaCondition = strCriteriaCondition + global::A.OTWB.B(2112644) + strNewValue;
            strNewValue = Utils.valNull(entity.UpdatedBy.ToString(), true);
            strOldValue = Utils.valNull(rowChunk.UpdatedBy.ToString(), true);
            if (strNewValue != strOldValue) strCriteriaCondition = strCriteriaCondition + global::A.OTWB.B(1492412) + strNewValue;
            strNewValue = Utils.valNull(Utils.ToDateString(entity.UpdatedOn));
            strOldValue = Utils.valNull(Utils.ToDateString(rowChunk.UpdatedOn));
            if (strNewValue != strOldValue) strCriteriaCondition = strCriteriaCondition + global::A.OTWB.B(1492464) + strNewValue;
            strNewValue = Utils.valNull(entity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strOldValue = Utils.valNull(rowChunk.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strNewValue != strOldValue) strCriteriaCondition = strCriteriaCondition + global::A.OTWB.B(1492516) + strNewValue;

            // An empty list means no property changed. The method returns null without calling
            // Utils.K.
            if (strCriteriaCondition == "")
            {
                return null;
            }

            // strCriteriaCondition is non-empty here, and the condition always holds the EntryID
            // piece, so both Substring calls are in range.
            SqlDataReader c = await Utils.K(global::A.OTWB.B(2272377), strCriteriaCondition.Substring(2), strWhereCondition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.SqlChangeDelete(c);
        }
        #endregion

        #region Delete

        /// <summary>
        /// Returns the integer from Utils.M unchanged.
        /// </summary>
        public static async Task<int> DeleteSqlChangeDelete(SqlChangeDelete entity)
        {
            string strWhereCondition, strWhereValue;
            SqlChangeDelete obj1;

            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Delete);
            strWhereCondition = "";
            strWhereValue = "";

            // CRUD.CheckUpdate is awaited before the delete is built. If it throws, Utils.M is
            // never reached.
            SqlChangeDelete obj0 = await CRUD.CheckUpdate(entity);

            obj1 = obj0;
            obj0 = null;

            // The condition uses only EntryID, formatted with the invariant culture.
            strWhereValue = entity.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strWhereValue)) strWhereValue = global::A.OTWB.B(1525);
            strWhereCondition = strWhereCondition + global::A.OTWB.B(1492638) + strWhereValue;

            // The condition gets the same cut and replacement as in the update.
            int rowsAffected = await Utils.M(global::A.OTWB.B(2272377), strWhereCondition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return rowsAffected;
        }
        #endregion
    }
}
