/*
 * Edits, deletes and reads PayItemApproval rows. PayItemApprovalSP and PayItemApprovalSD both run
 * BusinessLogic.ValidateBeforePost and then CheckPayItemApproval. That check reloads the row by
 * EntryID, compares SysRowVersion and, when the editor differs from the creator, consults Logins,
 * Users and UserRights before allowing the change. The edit builds a comma list of only the
 * columns whose valNull text differs and sends it with an EntryID condition to Utils.K; the delete
 * sends only the condition to Utils.M. The select methods build SQL text for Utils.V and map the
 * reader through DTO.PayItemApproval.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Security.Cryptography;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Web.Security;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;
using Microsoft.CSharp;
using System.CodeDom.Compiler;



namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region PayItemApproval

        /// <summary>
        /// Returns the rows mapped from Utils.K, or null when no column differs from the stored
        /// row.
        /// </summary>
        public static async Task<List<PayItemApproval>> PayItemApprovalSP(PayItemApproval MyView)
        {
            await BusinessLogic.ValidateBeforePost(MyView, Utils.CrudAction.Edit);

            var QueryStringData = "";
            var QueryString = "";
            var QueryStringDataL = "";
            var QueryStringDataR = "";

            // The check must complete before the change text is built; it throws on a conflict or
            // a refused permission, so nothing is sent in those cases.
            var MyModel = await CheckPayItemApproval(MyView);

            {
                // EntryID goes only into the condition, never into the list of changed columns.
                QueryStringDataL = valNull(MyView.EntryID.ToString(CultureInfo.InvariantCulture), true);
                QueryString += " AND EntryID=" + QueryStringDataL;
            }
            {
                // PayItemFK and UpdatedBy use parameterless ToString, while the other numeric
                // fields use the invariant culture.
                QueryStringDataL = valNull(MyView.PayItemFK.ToString(), true);
                QueryStringDataR = valNull(MyModel.PayItemFK.ToString(), true);
                if (QueryStringDataL != QueryStringDataR)
                    QueryStringData += ", PayItemFK=" + QueryStringDataL;
            }
            {
                QueryStringDataL = valNull(MyView.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
                QueryStringDataR = valNull(MyModel.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
                if (QueryStringDataL != QueryStringDataR)
                    QueryStringData += ", EmployeeFK=" + QueryStringDataL;
            }
            {
                QueryStringDataL = valNull(MyView.pYear.ToString(CultureInfo.InvariantCulture), true);
                QueryStringDataR = valNull(MyModel.pYear.ToString(CultureInfo.InvariantCulture), true);
                if (QueryStringDataL != QueryStringDataR)
                    QueryStringData += ", pYear=" + QueryStringDataL;
            }
            {
                QueryStringDataL = valNull(MyView.pMonth.ToString(CultureInfo.InvariantCulture), true);
                QueryStringDataR = valNull(MyModel.pMonth.ToString(CultureInfo.InvariantCulture), true);
                if (QueryStringDataL != QueryStringDataR)
                    QueryStringData += ", pMonth=" + QueryStringDataL;
            }
            {
                QueryStringDataL = valNull(MyView.UpdatedBy.ToString(), true);
                QueryStringDataR = valNull(MyModel.UpdatedBy.ToString(), true);
                if (QueryStringDataL != QueryStringDataR)
                    QueryStringData += ", UpdatedBy=" + QueryStringDataL;
            }
            {
                // Both dates go through Utils.ToDateString so that they are compared as formatted
                // text.
                QueryStringDataL = valNull(Utils.ToDateString(MyView.UpdatedOn));
                QueryStringDataR = valNull(Utils.ToDateString(MyModel.UpdatedOn));
                if (QueryStringDataL != QueryStringDataR)
                    QueryStringData += ", UpdatedOn=" + QueryStringDataL;
            }
            {
                QueryStringDataL = valNull(MyView.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                QueryStringDataR = valNull(MyModel.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (QueryStringDataL != QueryStringDataR)
                    QueryStringData += ", IsDeleted=" + QueryStringDataL;
            }

            // null signals that no column changed and no update was issued.
            if (QueryStringData == "") return null;

            // Substring(2) drops the leading ", " and Substring(5) drops " AND ". For example, ",
            // pMonth=3, IsDeleted=1" and " AND EntryID=9" become "pMonth=3, IsDeleted=1" and
            // "EntryID=9". The "<>" replacement applies only to the condition text.
            SqlDataReader dr = await Utils.K("PayItemApproval", QueryStringData.Substring(2), QueryString.Substring(5).Replace("<>", ","));

            return DTO.PayItemApproval(dr);
        }
        /// <summary>
        /// Returns the stored row for the given EntryID. It throws when the row is not unique, when
        /// SysRowVersion differs, or when a different editor lacks the right found in UserRights.
        /// </summary>
        private static async Task<PayItemApproval> CheckPayItemApproval(PayItemApproval MyView)
        {
            List<PayItemApproval> MyModels = await PayItemApproval(MyView.EntryID);

            // No match and duplicate matches are both rejected, so later steps always work from a
            // single stored row.
            if (MyModels == null || MyModels.Count != 1) throw new Exception("PayItemApproval/PayItemApproval: Not unque");

            PayItemApproval MyModel = MyModels[0];

            // A differing SysRowVersion means another save happened after the client loaded the
            // record.
            if (MyModel.SysRowVersion != MyView.SysRowVersion) throw new Exception("This record is changed by other user.");

            // Further checks run only when UpdatedBy and CreatedBy are both present and differ;
            // otherwise the stored row is returned as is.
            if (MyView.UpdatedBy != null && MyModel.CreatedBy != null && MyModel.CreatedBy.Value != MyView.UpdatedBy.Value)
            {
                // A full SELECT on Logins is passed to DTO.Config; any returned row, meaning an
                // unexpired login for the editor's id, lets the change through.
                var UpdatedBy = await Models.DTO.Config("SELECT LoginEntryFK FROM Logins WHERE EntryID=" + MyView.UpdatedBy.Value.ToString() + " AND ExpireDate > GetDate()");

                if (UpdatedBy != null && UpdatedBy.Count > 0)
                {
                    return MyModel;
                }

                // The session's user id and SessionID are used, with "null" as fallback; SessionID
                // is wrapped by Utils.SingleQuotesExceptNull before it is placed in the text.
                var IsUserReplaced = await Models.DTO.UserData(" SELECT TOP 1 IsActive, IsDeleted FROM Users WHERE EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + " AND GuidIndex = " + MyModel.CreatedBy.Value.ToString() + " AND IsActive = " + 1.ToString() + " AND IsDeleted <> " + 1.ToString());

                if (IsUserReplaced != null && IsUserReplaced.Count > 0 && IsUserReplaced[0].IsActive && !IsUserReplaced[0].IsDeleted)
                {
                    // The right check runs only for an active, non-deleted user. Either user id
                    // may match in the IN list, and the check fails only when there is no result,
                    // no rows, or the first cell reads "0".
                    var HasRight = await Utils.GetDTAsync("SELECT * FROM UserRights WHERE UserFK IN (" + MyView.UpdatedBy.Value.ToString() + ", " + MyModel.CreatedBy.Value.ToString() + ") AND StkRightGroupFK=(SELECT StkRightGroupFK FROM StkRightGroups WHERE StkRightGroupEnum='IrAcceptUs' AND IsActive=1 AND IsDeleted=0)");

                    if (HasRight == null || HasRight.Rows.Count == 0 || HasRight.Rows[0][0].ToString() == "0") { throw new Exception("This record is changed by other user and the amended by user does not have any right to get hold of the record because no ally right has been given to the user."); }
                }
            }

            return MyModel;
        }

        /// <summary>
        /// Returns the int from Utils.M after the same validation and check as the edit; for
        /// EntryID 9 the condition sent is "EntryID=9".
        /// </summary>
        public static async Task<int> PayItemApprovalSD(PayItemApproval MyView)
        {
            await BusinessLogic.ValidateBeforePost(MyView, Utils.CrudAction.Delete);

            var QueryString = "";
            var EntryID = "";

            // The returned row is not used here; the call matters only because it throws on
            // conflict or refusal.
            await CheckPayItemApproval(MyView);

            EntryID = MyView.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) EntryID = "null";
            QueryString += " AND EntryID=" + EntryID;

            var ID = await Utils.M("PayItemApproval", QueryString.Substring(5).Replace("<>", ","));

            return ID;
        }
        #endregion

        #region Select PayItemApproval
        public static async Task<List<PayItemApproval>> PayItemApproval()
        {
            // Default page with an empty first argument to ALL.
            SqlDataReader dr = await V(Models.PayItemApproval.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.PayItemApproval(dr);
        }
        public static async Task<List<PayItemApproval>> PayItemApproval(int EntryID)
        {
            // Direct lookup by EntryID; CheckPayItemApproval requires this to return exactly one
            // row.
            SqlDataReader dr = await V(
                "SELECT * FROM PayItemApproval WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)
            );

            return DTO.PayItemApproval(dr);
        }
        public static async Task<List<PayItemApproval>> PayItemApprovalFind(
            string PayItemFK,
            string EmployeeFK,
            string pYear,
            string pMonth)
        {
            int Number;
            // Each argument must be "null" in any case or an int, otherwise an exception is thrown
            // before querying; Number is only an output target for TryParse.
            if (PayItemFK.ToLower() != "null" && !int.TryParse(PayItemFK, out Number)) throw new Exception("PayItemFK is not a valid number");
            if (EmployeeFK.ToLower() != "null" && !int.TryParse(EmployeeFK, out Number)) throw new Exception("EmployeeFK is not a valid number");
            if (pYear.ToLower() != "null" && !int.TryParse(pYear, out Number)) throw new Exception("pYear is not a valid number");
            if (pMonth.ToLower() != "null" && !int.TryParse(pMonth, out Number)) throw new Exception("pMonth is not a valid number");

            // "null" becomes IS NULL and any other value becomes "=value". For example
            // ("5","null","8","3") gives "WHERE PayItemFK=5 AND EmployeeFK IS NULL AND pYear=8 AND
            // pMonth=3".
            SqlDataReader dr = await V(
                "SELECT * FROM PayItemApproval WHERE PayItemFK" + (PayItemFK.ToLower() == "null" ? " IS NULL" : "=" + PayItemFK)
                + " AND EmployeeFK" + (EmployeeFK.ToLower() == "null" ? " IS NULL" : "=" + EmployeeFK)
                + " AND pYear" + (pYear.ToLower() == "null" ? " IS NULL" : "=" + pYear)
                + " AND pMonth" + (pMonth.ToLower() == "null" ? " IS NULL" : "=" + pMonth)
            );

            return DTO.PayItemApproval(dr);
        }

        public static async Task<List<PayItemApproval>> ListAll(
            string OrderBy, 
            int Page, 
            int PageSize)
        {
            // OrderBy is passed as the first argument to ALL, in the slot the other files use for
            // a filter.
            SqlDataReader dr = await V(Models.PayItemApproval.ALL(OrderBy, Page, PageSize));

            return DTO.PayItemApproval(dr);
        }
        public static async Task<List<PayItemApproval>> ListAll(
            string OrderBy,
            string ColumnName,
            int ColumnValue,
            int Page, 
            int PageSize)
        {
            // ColumnName must pass IsColumnName before it is placed into the SQL text; a false
            // result throws ArgumentException and no query runs.
            if (!IsColumnName(ColumnName)) throw new ArgumentException("Invalid column name.", nameof(ColumnName));
            // Appends " AND column=value". For example, ColumnName "EmployeeFK" with value 4 adds
            // " AND EmployeeFK=4" after the ALL text.
            SqlDataReader dr = await V(
                Models.PayItemApproval.ALL(OrderBy, Page, PageSize)
                + " AND " + ColumnName
                + "=" + ColumnValue.ToString(CultureInfo.InvariantCulture)
            );

            return DTO.PayItemApproval(dr);
        }
        public static async Task<List<PayItemApproval>> ListBySql(
            string SQL,
            int Page,
            int PageSize,
            string OrderByClause)
        {
            // SQL fills the first ALL argument, and OrderByClause is appended with no separator,
            // so the caller supplies any leading space.
            SqlDataReader dr = await V(
                Models.PayItemApproval.ALL(SQL, Page, PageSize)
                + OrderByClause
            );

            return DTO.PayItemApproval(dr);
        }
        #endregion
    }

}
