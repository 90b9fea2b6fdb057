/*
 * Builds SQL text for the LicenseFee table and hands it to Utils helpers, turning each returned
 * reader into a list through DTO.LicenseFee. Reads can be by EntryID, by customer and due date, or
 * paged with an optional order clause. Create fills every column from the object and matches on
 * customer and due date. Update and delete both call Verify first, which loads the stored row,
 * checks SysRowVersion and may ask dbo.CanEditRecordOf for permission. Update then writes only the
 * columns whose text differs from the stored row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data; 
using System.Web;
using System.Data.SqlClient;
using System.Web.Mvc;
using System.Threading.Tasks;
using System.Globalization;

using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region CRUD : Read

        public static async Task<List<LicenseApplicationProcessingAction>> LicenseApplicationProcessingAction(
            string lEntryID, int page, int rows, string lOrder)
        {
            // lOrder is appended straight onto the query text, so it must pass IsFilterCondition
            // first; if it fails, an exception is thrown before any query is built.
            if (!IsFilterCondition(lOrder)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(
                ErpWeb.Services.Models.LicenseApplicationProcessingAction.ALL(lEntryID, page, rows) + lOrder);

            return DTO.LicenseApplicationProcessingAction(dr);
        }

        /// <summary>
        /// Uses an empty entry id and the default page number and page size.
        /// </summary>
        public static async Task<List<LicenseFee>> LicenseFee()
        {
            SqlDataReader dr = await Utils.V(
                ErpWeb.Services.Models.LicenseFee.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.LicenseFee(dr);
        }

        /// <summary>
        /// The int is formatted with the invariant culture, so its text carries no culture-specific
        /// characters. Verify relies on this returning exactly one row.
        /// </summary>
        public static async Task<List<LicenseFee>> LicenseFee(int EntryID)
        {
            SqlDataReader dr = await Utils.V(
                "SELECT * FROM LicenseFee WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.LicenseFee(dr);
        }
        /// <summary>
        /// Both arguments are inserted verbatim, so DueDate must already carry any quoting the
        /// column needs.
        /// </summary>
        public static async Task<List<LicenseFee>> LicenseFee_LicensedCustomerFK(string LicensedCustomerFK, string DueDate)
        {
            SqlDataReader dr = await Utils.V(
                "SELECT * FROM LicenseFee WHERE LicensedCustomerFK=" + LicensedCustomerFK
                + " AND DueDate=" + DueDate);

            return DTO.LicenseFee(dr);
        }

        public static async Task<List<LicenseFee>> LicenseFee(
            string lEntryID, int page, int rows)
        {
            SqlDataReader dr = await Utils.V(
                ErpWeb.Services.Models.LicenseFee.ALL(lEntryID, page, rows));

            return DTO.LicenseFee(dr);
        }

        #endregion

        #region CRUD : Create

        /// <summary>
        /// Each column block extends up to four strings in step: lString holds the column names,
        /// rString the values, lUpdate the col=value pairs, and lWhere the match condition. Only
        /// LicensedCustomerFK and DueDate go into lWhere.
        /// </summary>
        public static async Task<List<LicenseFee>> LicenseFee_Create(LicenseFee obj)
        {
            string lString = "", lWhere = "", lValue = "", rString = "", lUpdate = "";

            lValue = Utils.valNull(obj.LicensedCustomerFK.ToString(CultureInfo.InvariantCulture), true);
            lWhere = lWhere + " AND LicensedCustomerFK=" + lValue;
            rString = rString + ", " + lValue;
            lString = lString + ", LicensedCustomerFK";
            lUpdate = lUpdate + ", LicensedCustomerFK=" + lValue;

            lValue = Utils.valNull(obj.AmountDue.ToString(CultureInfo.InvariantCulture), true);
            rString = rString + ", " + lValue;
            lString = lString + ", AmountDue";
            lUpdate = lUpdate + ", AmountDue=" + lValue;

            lValue = Utils.valNull(Utils.ToDateString(obj.DueDate));
            lWhere = lWhere + " AND DueDate=" + lValue;
            rString = rString + ", " + lValue;
            lString = lString + ", DueDate";
            lUpdate = lUpdate + ", DueDate=" + lValue;

            lValue = Utils.valNull(obj.WebGUID);
            rString = rString + ", " + lValue;
            lString = lString + ", WebGUID";
            lUpdate = lUpdate + ", WebGUID=" + lValue;

            lValue = Utils.valNull(obj.IsFullyPaid.ToString(CultureInfo.InvariantCulture), true);
            rString = rString + ", " + lValue;
            lString = lString + ", IsFullyPaid";
            lUpdate = lUpdate + ", IsFullyPaid=" + lValue;

            lValue = Utils.valNull(obj.CreatedBy.ToString(), true);
            rString = rString + ", " + lValue;
            lString = lString + ", CreatedBy";
            lUpdate = lUpdate + ", CreatedBy=" + lValue;

            lValue = Utils.valNull(Utils.ToDateString(obj.CreatedOn));
            rString = rString + ", " + lValue;
            lString = lString + ", CreatedOn";
            lUpdate = lUpdate + ", CreatedOn=" + lValue;

            // UpdatedBy and UpdatedOn are written as literal null and IsDeleted as 0 whatever obj
            // holds, so a new row starts unedited and not deleted.
            lValue = "null";
            rString = rString + ", " + lValue;
            lString = lString + ", UpdatedBy";
            lUpdate = lUpdate + ", UpdatedBy=" + lValue;

            lValue = "null";
            rString = rString + ", " + lValue;
            lString = lString + ", UpdatedOn";
            lUpdate = lUpdate + ", UpdatedOn=" + lValue;

            lValue = "0";
            rString = rString + ", " + lValue;
            lString = lString + ", IsDeleted";
            lUpdate = lUpdate + ", IsDeleted=" + lValue;

            // Every piece starts with ", " (2 chars) or " AND " (5 chars), so Substring(2) and
            // Substring(5) drop the first separator. For example, " AND LicensedCustomerFK=7 AND
            // DueDate=x" becomes "LicensedCustomerFK=7 AND DueDate=x". Each string gets at least
            // one piece, so the substrings never run short.
            SqlDataReader dr = await Utils.I("LicenseFee", lString.Substring(2), rString.Substring(2),
                lUpdate.Substring(2), lWhere.Substring(5));

            return DTO.LicenseFee(dr);
        }

        #endregion

        #region CRUD : Update

        /// <summary>
        /// Verify runs first and throws if the row is missing, the version differs or the edit is
        /// refused. Its returned row is the baseline for the comparisons below.
        /// </summary>
        public static async Task<List<LicenseFee>> LicenseFee_Update(LicenseFee obj)
        {
            string lString = "", lWhere = "", lNew = "", lOld = "";
            /*Get Old Database Values*/
            LicenseFee objOld = await CRUD.Verify(obj);

            // EntryID goes only into the where clause and is never part of the SET list.
            lNew = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            lWhere = lWhere + " AND EntryID=" + lNew;

            // Old and new values are formatted the same way and compared as text, so only changed
            // columns reach lString. CreatedBy and CreatedOn are not compared, so an update never
            // alters them.
            lNew = Utils.valNull(obj.LicensedCustomerFK.ToString(CultureInfo.InvariantCulture), true);
            lOld = Utils.valNull(objOld.LicensedCustomerFK.ToString(CultureInfo.InvariantCulture), true);
            if (lNew != lOld) lString = lString + ", LicensedCustomerFK=" + lNew;

            lNew = Utils.valNull(obj.AmountDue.ToString(CultureInfo.InvariantCulture), true);
            lOld = Utils.valNull(objOld.AmountDue.ToString(CultureInfo.InvariantCulture), true);
            if (lNew != lOld) lString = lString + ", AmountDue=" + lNew;

            lNew = Utils.valNull(Utils.ToDateString(obj.DueDate));
            lOld = Utils.valNull(Utils.ToDateString(objOld.DueDate));
            if (lNew != lOld) lString = lString + ", DueDate=" + lNew;

            lNew = Utils.valNull(obj.WebGUID);
            lOld = Utils.valNull(objOld.WebGUID);
            if (lNew != lOld) lString = lString + ", WebGUID=" + lNew;

            lNew = Utils.valNull(obj.IsFullyPaid.ToString(CultureInfo.InvariantCulture), true);
            lOld = Utils.valNull(objOld.IsFullyPaid.ToString(CultureInfo.InvariantCulture), true);
            if (lNew != lOld) lString = lString + ", IsFullyPaid=" + lNew;

            lNew = Utils.valNull(obj.UpdatedBy.ToString(), true);
            lOld = Utils.valNull(objOld.UpdatedBy.ToString(), true);
            if (lNew != lOld) lString = lString + ", UpdatedBy=" + lNew;

            lNew = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
            lOld = Utils.valNull(Utils.ToDateString(objOld.UpdatedOn));
            if (lNew != lOld) lString = lString + ", UpdatedOn=" + lNew;

            lNew = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            lOld = Utils.valNull(objOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (lNew != lOld) lString = lString + ", IsDeleted=" + lNew;
            
            // When nothing changed, the method returns null without calling Utils.K, so callers
            // must handle null as well as a list.
            if (lString == "") return null;

            // Single quotes are stripped from the EntryID condition before it is passed on.
            SqlDataReader dr = await Utils.K("LicenseFee", lString.Substring(2),
                lWhere.Substring(5).Replace("'", ""));

            return DTO.LicenseFee(dr);
        }

        #endregion

        #region CRUD : Delete

        /// <summary>
        /// The result of Verify is discarded. It is called only for its exceptions: missing row,
        /// version clash or refused permission.
        /// </summary>
        public static async Task<int> LicenseFee_Delete(LicenseFee obj)
        {
            string lString = "", lFK = "";
            await CRUD.Verify(obj);

            lFK = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(lFK))  lFK = "null";
            lString = lString + " AND EntryID=" + lFK;

            // Substring(5) drops the leading " AND ", leaving "EntryID=n", and the int from
            // Utils.M is returned as is.
            return await Utils.M("LicenseFee", lString.Substring(5).Replace("'", ""));
        }

        #endregion

        #region CRUD : Verify

        public static async Task<LicenseFee> Verify(LicenseFee obj)
        {
            List<LicenseFee> lList = await CRUD.LicenseFee(obj.EntryID);
            // Both zero rows and more than one row count as not found.
            if (lList == null || lList.Count != 1) throw new Exception("The record could not be found.");

            LicenseFee objOld = lList[0];
            // The SysRowVersion the caller read must equal the stored one, so a row edited in
            // between is rejected.
            if (objOld.SysRowVersion != obj.SysRowVersion) throw new Exception("The record has been changed by another user.");

            // The permission check runs only when both UpdatedBy and the stored CreatedBy have
            // values and they differ. Self-edits and rows with no creator skip it.
            if (obj.UpdatedBy.HasValue && objOld.CreatedBy.HasValue && objOld.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                // Looks up the creator with UserData_Get, passing the session's user id and
                // session id (each "null" if unset), and asks for page 1 with 1 row.
                List<UserData> lUsers = await DTO.UserData(
                    "EXEC UserData_Get @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                    + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
                    + ", @EntryID=" + objOld.CreatedBy.Value.ToString()
                    + ", @Page=" + 1.ToString()
                    + ", @Rows=" + 1.ToString());

                // If the creator is not found, is inactive or is deleted, no permission query runs
                // and the edit goes ahead.
                if (lUsers != null && lUsers.Count > 0 && lUsers[0].IsActive && !lUsers[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync(
                        "SELECT dbo.CanEditRecordOf(" + obj.UpdatedBy.Value.ToString() + ", " + objOld.CreatedBy.Value.ToString() + ")",
                        false, "", "");

                    // The edit is refused when the query gives no table, no rows, or a first cell
                    // whose text is "0".
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this record.");
                }
            }

            // Returns the stored row, not the caller's object.
            return objOld;
        }

        #endregion
    }
}
