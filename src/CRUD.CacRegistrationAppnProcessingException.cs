/*
 * Deletes and reads CacRegistrationAppnProcessingException rows. Post is the shared pre-edit
 * check, used by Delete here and by the exception update method in the same partial class. Post
 * reloads the row through the private int overload, requires exactly one row and an equal
 * SysRowVersion, and runs Config, UserData and branch lookups when the editor differs from the
 * creator. The public read overloads build SQL from ALL, from ALL plus a checked column or filter
 * condition, or from the crud_BasicPaging procedure, and map each reader through DTO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Web;
using System.Data.SqlClient;
using System.Data;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<int> Delete(CacRegistrationAppnProcessingException ID)
        {
            // Validation runs first; Post then throws if the row is gone, changed or not editable
            // by this user, which stops the delete.
            await BusinessLogic.ValidateBeforePost(ID, Utils.CrudAction.Delete);

            string sWhere = "";
            string EntryID = "";

            CacRegistrationAppnProcessingException DBModel = await CRUD.Post(ID, Utils.GetSessionValue(Sessions.UserEntryID, "0"), Utils.GetSessionValue(Sessions.SessionID, "0"));

            // Invariant formatting keeps the id as plain digits; empty text falls back to "0".
            EntryID = ID.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(EntryID))
            {
                EntryID = "0";
            }

            // For EntryID 12, sWhere is "Where EntryID=12". Substring(5) removes "Where" and
            // leaves " EntryID=12" to pass with the DELETE text.
            sWhere = sWhere + "Where EntryID=" + EntryID;

            // ConfigureAwait(false) lets the continuation resume without the captured
            // synchronization context.
            return await Utils.M("DELETE FROM cacRegistrationAppnProcessingException ",
                                sWhere.Substring(5).Replace("Where", "Where")).ConfigureAwait(false);
        }
        /// <summary>
        /// Returns the stored row for callers to compare against, after checking existence, version
        /// and branch ownership against the session user.
        /// </summary>
        public static async Task<CacRegistrationAppnProcessingException> Post(CacRegistrationAppnProcessingException ID, string UserEntryID, string SessionID)
        {
            //Lets get the record which we are going to edit, verify timestamp and BranchID

            List<CacRegistrationAppnProcessingException> dd = await CRUD.CacRegistrationAppnProcessingException(ID.EntryID);

            // Zero rows and duplicate rows both throw.
            if (dd == null || dd.Count != 1) { throw new Exception("Unable to fetch Record, this record possibly does not exist"); }
            CacRegistrationAppnProcessingException DBModel = dd[0];
            // A differing SysRowVersion means the row changed after the caller read it, so the
            // edit is refused.
            if (DBModel.SysRowVersion != ID.SysRowVersion) { throw new Exception("You cannot update this record because it is updated by somebody else after you fetched it."); }
            //Lets Validate the BranchID
            if (ID.UpdatedBy.HasValue && DBModel.CreatedBy.HasValue && DBModel.CreatedBy.Value != ID.UpdatedBy.Value)
            {
                // The deeper checks run only when this Config lookup returns at least one row;
                // with none, the stored row is returned without further checks.
                List<Config> iii = await DTO.Config("SELECT BranchID FROM Config WHERE ID=" + ID.UpdatedBy.Value.ToString() + "");
                if (iii != null && iii.Count > 0)
                {
                    // The session values default to "0" when absent. SessionID is passed through
                    // Utils.SingleQuotesExceptNull, and CompanyID and BranchID are fixed at 1.
                    List<UserData> comp = await DTO.UserData("select * from UserData where EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " and SessionID=" +
                        Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + " and UserID=" + DBModel.CreatedBy.Value.ToString() +
                        " and CompanyID=" + 1.ToString() + " and BranchID=" + 1.ToString() + "");
                    if (comp != null && comp.Count > 0 && comp[0].IsActive == true && comp[0].IsDeleted == false)
                    {
                        // This lookup returns rows only when the editor's BranchID is among the
                        // creator's.
                        DataTable DT = await Utils.GetDTAsync("Select BranchID from Config where ID=" + ID.UpdatedBy.Value.ToString() + " and BranchID IN (Select BranchID from Config where ID=" + DBModel.CreatedBy.Value.ToString() + ")");
                        // The method throws when no shared branch is found or the first value is
                        // "1".
                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "1") { throw new Exception("The user is not authorised to perform Save,Update operations for" + "CacRegistrationAppnProcessingException"); }
                        DT = null;
                    }
                }

            }

            // This row is the baseline that the update method diffs against.
            return DBModel; 
        }
        /// <summary>
        /// Default first page of ALL with an empty filter.
        /// </summary>
        public static async Task<List<CacRegistrationAppnProcessingException>> CacRegistrationAppnProcessingException()
        {
            SqlDataReader SDR1 = await Utils.V(ErpWeb.Services.Models.CacRegistrationAppnProcessingException.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            List<CacRegistrationAppnProcessingException> Li = DTO.CacRegistrationAppnProcessingException(SDR1);

            return Li;
        }
        /// <summary>
        /// nonFormattedSql, pagesize and offset are forwarded to ALL unchanged and in this order.
        /// </summary>
        public static async Task<List<CacRegistrationAppnProcessingException>> CacRegistrationAppnProcessingException(string nonFormattedSql, int pagesize, int offset)
        {
            SqlDataReader SDR1 = await Utils.V(ErpWeb.Services.Models.CacRegistrationAppnProcessingException.ALL(nonFormattedSql, pagesize, offset));

            List<CacRegistrationAppnProcessingException> Li = DTO.CacRegistrationAppnProcessingException(SDR1);

            return Li;
        }
        public static async Task<List<CacRegistrationAppnProcessingException>> CacRegistrationAppnProcessingException(string nonFormattedSql, string Column, int Value, int pagesize, int offset)
        {
            // Column must pass IsColumnName or an ArgumentException naming the Column parameter is
            // thrown. Value is an int formatted with invariant culture, so "Status" with 3 appends
            // " AND Status = 3".
            if (!IsColumnName(Column)) throw new ArgumentException("Invalid column name.", nameof(Column));
            SqlDataReader SDR1 = await Utils.V(ErpWeb.Services.Models.CacRegistrationAppnProcessingException.ALL(nonFormattedSql, pagesize, offset) + " AND " + Column + " = " + Value.ToString(CultureInfo.InvariantCulture));

            List<CacRegistrationAppnProcessingException> Li = DTO.CacRegistrationAppnProcessingException(SDR1);

            return Li;
        }
        public static async Task<List<CacRegistrationAppnProcessingException>> CacRegistrationAppnProcessingException(string nonFormattedSql, int pagesize, int offset, string Conditions)
        {
            // Conditions is appended right after ALL's text with no separator once
            // IsFilterCondition accepts it.
            if (!IsFilterCondition(Conditions)) throw new Exception("Invalid filter");
            SqlDataReader SDR1 = await Utils.V(ErpWeb.Services.Models.CacRegistrationAppnProcessingException.ALL(nonFormattedSql, pagesize, offset) + Conditions);

            List<CacRegistrationAppnProcessingException> Li = DTO.CacRegistrationAppnProcessingException(SDR1);

            return Li;
        }
        public static async Task<List<CacRegistrationAppnProcessingException>> CacRegistrationAppnProcessingException(string PageNo, string PageSize, string Sort)
        {
            // Each argument is either the literal "0" or must parse or name a valid column. PageNo
            // "2", PageSize "25" and Sort "EntryID" produce
            // "@PageNo=2,@PageSize=25,@Sort=EntryID".
            if (PageNo.ToLower() != "0" && !int.TryParse(PageNo, out int a)) { throw new Exception("Invalid PageNo"); }
            if (PageSize.ToLower() != "0" && !int.TryParse(PageSize, out a)) { throw new Exception("Invalid PageSize"); }
            if (Sort.ToLower() != "0" && !IsColumnName(Sort)) { throw new Exception("Invalid Sort"); }

            SqlDataReader SDR1 = await Utils.V("Exec [dbo].[crud_BasicPaging] @tablename='CacRegistrationAppnProcessingException',@PageNo=" + PageNo + ",@PageSize=" + PageSize + ",@Sort=" + Sort);

            List<CacRegistrationAppnProcessingException> Li = DTO.CacRegistrationAppnProcessingException(SDR1);

            return Li;
        }
        /// <summary>
        /// Private; Post uses it to reload one row. There is no IsDeleted filter, so soft-deleted
        /// rows are found too. WITH (NOLOCK) reads without shared locks and can return uncommitted
        /// data.
        /// </summary>
        private static async Task<List<CacRegistrationAppnProcessingException>> CacRegistrationAppnProcessingException(int EntryID)
        {
            SqlDataReader SDR1 = await Utils.V("SELECT * FROM [cacRegistrationAppnProcessingException] WITH (NOLOCK) where 1=1 and EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));

            List<CacRegistrationAppnProcessingException> Li = DTO.CacRegistrationAppnProcessingException(SDR1);

            return Li;
        }
    }
}
