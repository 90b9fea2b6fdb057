/*
 * Reads, updates and deletes debit rows, which the id lookup reads from the Trans table filtered
 * to TransTypeFK 41. The read overloads pass ALL output or fixed query text to Utils.V and map the
 * reader through DTO.TransTypeDebit. TransTypeDebitPOST and TransTypeDebitDELETE both call
 * TransTypeDebitRecordBeingEdited first. That helper requires exactly one stored row with a
 * matching SysRowVersion and applies permission checks when the updater is not the creator. POST
 * then sends only changed fields through Utils.K, and DELETE sends an EntryID condition to
 * Utils.M.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region TransTypeDebit

        public static async Task<List<TransTypeDebit>> TransTypeDebit()
        {
            SqlDataReader dr = await Utils.V(Models.TransTypeDebit.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TransTypeDebit(dr);
        }

        public static async Task<List<TransTypeDebit>> TransTypeDebit( int id)
        {
            // Only rows with TransTypeFK 41 and the given EntryID match. An id that belongs to
            // another transaction type yields an empty list.
            SqlDataReader dr = await Utils.V("select * from Trans where TransTypeFK=41 AND EntryID=" + id.ToString(CultureInfo.InvariantCulture) );
            return DTO.TransTypeDebit(dr);
        }

        public static async Task<List<TransTypeDebit>> TransTypeDebitGetData(string ColName, string ColVal)
        {
            // Each argument must either equal a fixed text after lowercasing or parse as an int.
            // Otherwise it throws, with a different message for each argument. The parsed number
            // is discarded, and the original strings are concatenated into the query.
            if (ColName.ToLower() != global::A.OTWB.B(1525) && int.TryParse(ColName, out int iColVal)==false)
            {
                throw new Exception(global::A.OTWB.B(2677233));
            }

            if (ColVal.ToLower() != global::A.OTWB.B(1525) && int.TryParse(ColVal, out iColVal)==false)
            {
                throw new Exception(global::A.OTWB.B(1690994));
            }

            SqlDataReader dr = await Utils.V(global::A.OTWB.B(2896073) + ColName + global::A.OTWB.B(1690684) +(ColVal));
            return DTO.TransTypeDebit(dr);
        }

        

        public static async Task<List<TransTypeDebit>> TransTypeDebitPOST(TransTypeDebit TransTypeDebitToPost)
        {
            // Validation with CrudAction.Edit runs before the stored row is loaded.
            await BusinessLogic.ValidateBeforePost(TransTypeDebitToPost,Utils.CrudAction.Edit);
            string ColNames = "", ColVals = "";
            string ColString = "", NewColString = "";
            

            // The helper throws on a missing row, a version mismatch or a refused permission
            // check.
            TransTypeDebit recordBeingEdited = await TransTypeDebitRecordBeingEdited(TransTypeDebitToPost);
           
            // ColVals holds only the EntryID condition, which Utils.K uses as the update key.
            ColString = Utils.valNull(TransTypeDebitToPost.EntryID.ToString(CultureInfo.InvariantCulture), true);
            ColVals+= global::A.OTWB.B(1492638)+ColString;

            // Five fields are compared as normalised text, and a differing one is appended to
            // ColNames. CreatedBy and CreatedOn are never part of this update.
            ColString = Utils.valNull(TransTypeDebitToPost.TransTypeFK.ToString(CultureInfo.InvariantCulture), true);
            NewColString = Utils.valNull(recordBeingEdited.TransTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (ColString != NewColString) ColNames += global::A.OTWB.B(2676596)+ColString;

            ColString = Utils.valNull(TransTypeDebitToPost.AccountChartFK.ToString(CultureInfo.InvariantCulture), true);
            NewColString = Utils.valNull(recordBeingEdited.AccountChartFK.ToString(CultureInfo.InvariantCulture), true);
            if (ColString != NewColString) ColNames += global::A.OTWB.B(1690762) + ColString;
            
            ColString = Utils.valNull(TransTypeDebitToPost.UpdatedBy.ToString(), true);
            NewColString = Utils.valNull(recordBeingEdited.UpdatedBy.ToString(), true);
            if (ColString != NewColString) ColNames += global::A.OTWB.B(1492412) + ColString;
           
            ColString = Utils.valNull(Utils.ToDateString(TransTypeDebitToPost.UpdatedOn));
            NewColString = Utils.valNull(Utils.ToDateString(recordBeingEdited.UpdatedOn));
            if (ColString != NewColString) ColNames += global::A.OTWB.B(1492464) + ColString;

            ColString = Utils.valNull(TransTypeDebitToPost.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            NewColString = Utils.valNull(recordBeingEdited.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (ColString != NewColString) ColNames += global::A.OTWB.B(1492516) + ColString;


            // With nothing changed, null is returned and no database call is made.
            if (ColNames == "") return null;

            // Substring(2) drops the separator before the first assignment, and Substring(5) drops
            // the one before the EntryID condition.
            SqlDataReader dr = await Utils.K(global::A.OTWB.B(2895917), ColNames.Substring(2), ColVals.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.TransTypeDebit(dr);
        }

        public static async Task<int> TransTypeDebitDELETE(TransTypeDebit TransTypeDebitToDelete)
        {
            await BusinessLogic.ValidateBeforePost(TransTypeDebitToDelete, Utils.CrudAction.Delete);
            string ColNames = "", ValToPost = "";

            // The helper's checks run before deletion, and an exception there prevents the Utils.M
            // call.
            TransTypeDebit recordBeingEdited = await TransTypeDebitRecordBeingEdited(TransTypeDebitToDelete);


            ValToPost = TransTypeDebitToDelete.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(ValToPost)) ValToPost = global::A.OTWB.B(1525);
            
            ColNames += global::A.OTWB.B(1492638) + ValToPost;


            return await Utils.M(global::A.OTWB.B(2895917), ColNames.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        /// <summary>
        /// Loads the stored debit row through TransTypeDebit(int), so only rows with TransTypeFK 41
        /// qualify. It returns the stored row, not the posted one.
        /// </summary>
        private static async Task<TransTypeDebit> TransTypeDebitRecordBeingEdited(TransTypeDebit TransTypeDebitToPost)
        {
            List<TransTypeDebit> records = await TransTypeDebit(TransTypeDebitToPost.EntryID);
            if (records == null || records.Count != 1) throw new Exception(global::A.OTWB.B(1492669));

            TransTypeDebit recordBeingEdited = records[0];
            if (recordBeingEdited.SysRowVersion != TransTypeDebitToPost.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

            // The permission checks below run only when UpdatedBy and the stored CreatedBy both
            // have values and differ.
            if (TransTypeDebitToPost.UpdatedBy.HasValue && recordBeingEdited.CreatedBy.HasValue && recordBeingEdited.CreatedBy.Value != TransTypeDebitToPost.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(global::A.OTWB.B(14533) + TransTypeDebitToPost.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any Config row for the updater returns immediately, skipping the creator and
                // table checks.
                if (config != null && config.Count > 0) return recordBeingEdited;

                List<UserData> creator = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + recordBeingEdited.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // The table check runs only when the creator lookup returns an active, non-deleted
                // first row. Otherwise the stored row is returned.
                if (creator != null && creator.Count > 0 && creator[0].IsActive && !creator[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + TransTypeDebitToPost.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + recordBeingEdited.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // The edit is refused when the table is null or empty, or when its first cell
                    // equals the fixed text compared here. Any other first-cell value lets it
                    // through.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }

            return recordBeingEdited;
        }

        public static async Task<List<TransTypeDebit>> TransTypeDebitALL(    string ColumnsToReturn, int PageNo, int RecsPerPage)
        {
            // The arguments pass straight to TransTypeDebit.ALL, and the result is mapped without
            // further filtering.
            SqlDataReader dr = await Utils.V(Models.TransTypeDebit.ALL(ColumnsToReturn, PageNo, RecsPerPage));
            return DTO.TransTypeDebit(dr);
        }

        public static async Task<List<TransTypeDebit>> TransTypeDebitALL(string ColumnsToReturn, string ColName, int ColVal, int PageNo, int RecsPerPage)
        {
            // ColName must pass IsColumnName, and ColVal is appended in invariant format after
            // fixed operator text.
            if (!IsColumnName(ColName)) throw new ArgumentException("Invalid column name.", nameof(ColName));
            SqlDataReader dr = await Utils.V(Models.TransTypeDebit.ALL(ColumnsToReturn, PageNo, RecsPerPage) + global::A.OTWB.B(1493668) + ColName + global::A.OTWB.B(1493675) + ColVal.ToString(CultureInfo.InvariantCulture));
            return DTO.TransTypeDebit(dr);
        }

        public static async Task<List<TransTypeDebit>> TransTypeDebitALL(string ColumnsToReturn, int PageNo, int RecsPerPage, string WhereClause)
        {
            // WhereClause must pass IsFilterCondition. It is then appended verbatim after the ALL
            // query.
            if (!IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(Models.TransTypeDebit.ALL(ColumnsToReturn, PageNo, RecsPerPage) + WhereClause);
            return DTO.TransTypeDebit(dr);
        }

        #endregion

    }
}
