/*
 * Reads DirectLoanRepayment and StaffLoanRequestGuarantor lists, and inserts, updates and deletes
 * DirectLoanRepayment rows. It follows the same string-building pattern as the other CRUD parts.
 * The readers pass text from each type's ALL to Utils.V and map the reader through DTO. Insert
 * validates, then sends column, value and pair lists plus a key condition to Utils.I. Update and
 * Delete first call CheckAccess, which reloads the row by EntryID, requires exactly one match with
 * the same SysRowVersion, and may check edit permission. Update then sends only changed columns to
 * Utils.K. Delete sends the EntryID condition to Utils.M.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region ignore

        #region ignore

        #region DirectLoanRepayment
        /// <summary>
        /// This is a method to get DirectLoanRepayment list by specific filter
        /// </summary>
        public static async Task<List<DirectLoanRepayment>> DirectLoanRepayment()
        {
                // Uses an empty filter with the default page number and page size.
                SqlDataReader R = await Utils.V(ErpWeb.Services.Models.DirectLoanRepayment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.DirectLoanRepayment(R);
        }

        /// <summary>
        /// This is a method to post DirectLoanRepayment list by specific filter
        /// </summary>
        public static async Task<List<DirectLoanRepayment>> DirectLoanRepayment(int entryID)
        {
                // The id is matched as text with LIKE, with single quotes doubled, and only page 1
                // of 25 rows is read. CheckAccess depends on this overload and needs exactly one
                // row back.
                SqlDataReader R = await Utils.V(ErpWeb.Services.Models.DirectLoanRepayment.ALL("CAST(EntryID AS NVARCHAR(100)) LIKE N'" + entryID.ToString().Replace("'", "''") + "'", 1, 25));
            return DTO.DirectLoanRepayment(R);
        }
        #endregion DirectLoanRepayment

        #region StaffLoanRequestGuarantor
        /// <summary>
        /// This is a method to get StaffLoanRequestGuarantor list by specific filter
        /// </summary>
        public static async Task<List<StaffLoanRequestGuarantor>> StaffLoanRequestGuarantor(string where, int pageNumber, int pageSize, string orderBy)
        {
                // orderBy must pass IsFilterCondition and is appended after the paged query; where
                // is handed to ALL as given.
                if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
                SqlDataReader R = await Utils.V(ErpWeb.Services.Models.StaffLoanRequestGuarantor.ALL(where, pageNumber, pageSize) + orderBy);
            return DTO.StaffLoanRequestGuarantor(R);
        }
        #endregion StaffLoanRequestGuarantor

        #endregion ignore

        #region This is generated code

        #region DirectLoanRepayment
        /// <summary>
        /// This is a method to post create data DirectLoanRepayment in DB
        /// </summary>
        public static async Task<List<DirectLoanRepayment>> Insert(DirectLoanRepayment A_O)
        {
            // Validation with the Create action happens before any string is built, so a throw
            // there stops the insert.
            await BusinessLogic.ValidateBeforePost(A_O, Utils.CrudAction.Create);
            // B_F holds column names, B_C the values, B_U name = value pairs, and B_V the
            // AND-joined key condition. B_T holds the value of the current column.
            string B_F;
            string B_V;
            string B_T;
            string B_C;
            string B_U;
            B_F = "";
            B_V = "";
            B_T = "";
            B_C = "";
            B_U = "";
            B_T = Utils.valNull(A_O.DirectLoanRequestFK.ToString(CultureInfo.InvariantCulture), true);
            // Only DirectLoanRequestFK and IceCheckFK are added to B_V, so only they form the key
            // condition passed to Utils.I.
            B_V += " AND DirectLoanRequestFK = " + B_T;
            B_C += ", " + B_T;
            B_F += ", DirectLoanRequestFK";
            B_U += ", DirectLoanRequestFK = " + B_T;
            B_T = Utils.valNull(A_O.IceCheckFK.ToString(), true);
            B_V += " AND IceCheckFK = " + B_T;
            B_C += ", " + B_T;
            B_F += ", IceCheckFK";
            B_U += ", IceCheckFK = " + B_T;
            B_T = Utils.valNull(A_O.IsPrincipalRepayment.ToString(CultureInfo.InvariantCulture), true);
            B_C += ", " + B_T;
            B_F += ", IsPrincipalRepayment";
            B_U += ", IsPrincipalRepayment = " + B_T;
            B_T = Utils.valNull(A_O.IsInterestRepayment.ToString(CultureInfo.InvariantCulture), true);
            B_C += ", " + B_T;
            B_F += ", IsInterestRepayment";
            B_U += ", IsInterestRepayment = " + B_T;
            B_T = Utils.valNull(A_O.Notes);
            B_C += ", " + B_T;
            B_F += ", Notes";
            B_U += ", Notes = " + B_T;
            B_T = Utils.valNull(A_O.CreatedBy.ToString(), true);
            B_C += ", " + B_T;
            B_F += ", CreatedBy";
            B_U += ", CreatedBy = " + B_T;
            B_T = Utils.valNull(Utils.ToDateString(A_O.CreatedOn));
            B_C += ", " + B_T;
            B_F += ", CreatedOn";
            B_U += ", CreatedOn = " + B_T;
            // UpdatedBy and UpdatedOn are always inserted as NULL and IsDeleted as 0, ignoring
            // A_O's values.
            B_T = "NULL";
            B_C += ", " + B_T;
            B_F += ", UpdatedBy";
            B_U += ", UpdatedBy = " + B_T;
            B_T = "NULL";
            B_C += ", " + B_T;
            B_F += ", UpdatedOn";
            B_U += ", UpdatedOn = " + B_T;
            B_T = "0";
            B_C += ", " + B_T;
            B_F += ", IsDeleted";
            B_U += ", IsDeleted = " + B_T;
        SqlDataReader R;
        // Arguments are the table name, then B_F, B_C and B_U with their leading ", " removed,
        // then B_V with its leading " AND " removed.
        R = await Utils.I(
                "DirectLoanRepayment",
                B_F.Substring(2),
                B_C.Substring(2),
                B_U.Substring(2),
                B_V.Substring(5).Replace("(EntryID =", "(EntryID =")
            );
            return DTO.DirectLoanRepayment(R);
        }

        /// <summary>
        /// This is a method to post edit data DirectLoanRepayment in DB
        /// </summary>
        public static async Task<List<DirectLoanRepayment>> Update(DirectLoanRepayment A_O)
        {
            // Update validates with the Edit action. CheckAccess then supplies the stored copy C_O
            // that each column is compared against.
            await BusinessLogic.ValidateBeforePost(A_O, Utils.CrudAction.Edit);
            string B_SC;
            string B_W;
            string B_T;
            string B_T1;
            B_SC = "";
            B_W = "";
            B_T = "";
            B_T1 = "";
            DirectLoanRepayment C_O1;
        C_O1 = await CheckAccess(A_O);
            DirectLoanRepayment C_O = C_O1;
            C_O1 = null;
            // B_W starts as "AND (EntryID = 42" for id 42. Substring(5) later removes "AND (",
            // leaving "EntryID = 42".
            B_T = Utils.valNull(A_O.EntryID.ToString(CultureInfo.InvariantCulture), true);
            B_W = B_W + "AND (EntryID = " + B_T;
            B_T = Utils.valNull(A_O.DirectLoanRequestFK.ToString(CultureInfo.InvariantCulture), true);
            B_T1 = Utils.valNull(C_O.DirectLoanRequestFK.ToString(CultureInfo.InvariantCulture), true);
            // A column goes into the SET list only when its formatted new value differs from the
            // stored one. CreatedBy and CreatedOn are never compared.
            if (B_T != B_T1) B_SC = B_SC + ", DirectLoanRequestFK = " + B_T;
            B_T = Utils.valNull(A_O.IceCheckFK.ToString(), true);
            B_T1 = Utils.valNull(C_O.IceCheckFK.ToString(), true);
            if (B_T != B_T1) B_SC = B_SC + ", IceCheckFK = " + B_T;
            B_T = Utils.valNull(A_O.IsPrincipalRepayment.ToString(CultureInfo.InvariantCulture), true);
            B_T1 = Utils.valNull(C_O.IsPrincipalRepayment.ToString(CultureInfo.InvariantCulture), true);
            if (B_T != B_T1) B_SC = B_SC + ", IsPrincipalRepayment = " + B_T;
            B_T = Utils.valNull(A_O.IsInterestRepayment.ToString(CultureInfo.InvariantCulture), true);
            B_T1 = Utils.valNull(C_O.IsInterestRepayment.ToString(CultureInfo.InvariantCulture), true);
            if (B_T != B_T1) B_SC = B_SC + ", IsInterestRepayment = " + B_T;
            B_T = Utils.valNull(A_O.Notes);
            B_T1 = Utils.valNull(C_O.Notes);
            if (B_T != B_T1) B_SC = B_SC + ", Notes = " + B_T;
            B_T = Utils.valNull(A_O.UpdatedBy.ToString(), true);
            B_T1 = Utils.valNull(C_O.UpdatedBy.ToString(), true);
            if (B_T != B_T1) B_SC = B_SC + ", UpdatedBy = " + B_T;
            B_T = Utils.valNull(Utils.ToDateString(A_O.UpdatedOn));
            B_T1 = Utils.valNull(Utils.ToDateString(C_O.UpdatedOn));
            if (B_T != B_T1) B_SC = B_SC + ", UpdatedOn = " + B_T;
            B_T = Utils.valNull(A_O.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            B_T1 = Utils.valNull(C_O.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (B_T != B_T1) B_SC = B_SC + ", IsDeleted = " + B_T;
            // With nothing changed, no update is sent and null is returned, not an empty list.
            if (B_SC == "") return null;
        SqlDataReader R;
        R = await Utils.K(
                "DirectLoanRepayment",
                B_SC.Substring(2),
                "" + B_W.Substring(5).Replace("(EntryID =", "(EntryID =") + ""
            );
            return DTO.DirectLoanRepayment(R);
        }

        /// <summary>
        /// This is a method to post delete DirectLoanRepayment in DB
        /// </summary>
        public static async Task<int> Delete(DirectLoanRepayment A_O)
        {
            // CheckAccess runs before the delete, so a missing, stale or unpermitted row throws
            // and nothing is deleted.
            await BusinessLogic.ValidateBeforePost(A_O, Utils.CrudAction.Delete);
            string B_W;
            string B_T;
            B_W = "";
            B_T = "";
            DirectLoanRepayment C_O;
        C_O = await CheckAccess(A_O);
            B_T = A_O.EntryID.ToString(CultureInfo.InvariantCulture);
            // An empty formatted id is replaced by the literal NULL before it goes into the
            // condition.
            if (string.IsNullOrEmpty(B_T)) B_T = "NULL";
            B_W = B_W + "AND (EntryID = " + B_T;
        int B_R;
        B_R = await Utils.M(
            "DirectLoanRepayment",
            "" + B_W.Substring(5).Replace("(EntryID =", "(EntryID =") + ""
        );
            // Returns the count that Utils.M reports.
            return B_R;
        }

        /// <summary>
        /// This is a method to check data accessability DirectLoanRepayment in DB
        /// </summary>
        public static async Task<DirectLoanRepayment> CheckAccess(DirectLoanRepayment A_O)
        {
            List<DirectLoanRepayment> C_O1;
            C_O1 = await CRUD.DirectLoanRepayment(A_O.EntryID);
            var C_O = C_O1;
            C_O1 = null;
            // A null result, no match or several matches all throw with the same message.
            if (C_O == null || C_O.Count != 1)
                throw new Exception("Invalid data Edited is accessable by user ");
            var C_bck = C_O[0];
            // Differing SysRowVersion values mean the row changed after the caller read it, so the
            // stale edit is refused.
            if (C_bck.SysRowVersion != A_O.SysRowVersion)
                throw new Exception("row Version mismatch (stale data)");
            // The permission path runs only when UpdatedBy and CreatedBy are both set and differ;
            // an edit by the creator skips it.
            if (A_O.UpdatedBy != null && (C_bck.CreatedBy != null && C_bck.CreatedBy.Value != A_O.UpdatedBy.Value))
            {
                List<Config> C_O2;
                // Any Config row for the updater's EntryID ends the checks with success.
                C_O2 = await DTO.Config(" AND (EntryID = " + A_O.UpdatedBy.Value.ToString() + ")");
                var C_O3 = C_O2;
                C_O2 = null;
                if (C_O3 == null || C_O3.Count == 0)
                {
                    List<UserData> C_O4;
                    // Looks for the session user, matched by session user id and session id with
                    // "NULL" as fallback. The user must hold AllowEdit permission in a role tied
                    // to the creator, be active and not be deleted. If no such user is found, the
                    // method returns without throwing.
                    C_O4 = await DTO.UserData(" AND (EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ") AND (SessionID = N'" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "') AND (EntryID IN (SELECT DISTINCT UserFK FROM dbo.GsysUserPermission WHERE (RoleFK IN (SELECT RoleFK FROM dbo.GsysRoleResponsibility WHERE (UserFK = " + C_bck.CreatedBy.Value.ToString() + "))) AND (AllowEdit = 1))) AND (IsActive = " + 1.ToString() + ") AND IsDeleted <> " + 1.ToString());
                    var C_O5 = C_O4;
                    C_O4 = null;
                    if (C_O5 != null && C_O5.Count > 0 && C_O5[0].IsActive && !C_O5[0].IsDeleted)
                    {
                        System.Data.DataTable C_DT1;
                        // This approval-level query uses both the updater id and the creator id.
                        // No rows, or a first cell of "0", throws "User not responsible To edit".
                        C_DT1 = await Utils.GetDTAsync("SELECT ENT.EntryID FROM dbo.HrLoanApprovalLevel AS ENT WHERE (ENT.LoanRequestApprovalLevelFK IN (SELECT ENT2.LoanRequestApprovalLevelFK FROM dbo.HrLoanApprovalLevel AS ENT2 WHERE (ENT2.RoleFK IN   (SELECT      RoleFK  FROM            dbo.GsysUserPermission AS ENT3  WHERE        (ENT3.UserFK = " + A_O.UpdatedBy.Value.ToString() + ", " + C_bck.CreatedBy.Value.ToString() + ") AND (AllowEdit = 1))))))", false, "", "");
                        var C_DT = C_DT1;
                        C_DT1 = null;
                        if (C_DT == null || C_DT.Rows.Count == 0 || (C_DT.Rows[0][0].ToString() == "0"))
                        {
                            throw new Exception("User not responsible To edit");
                        }
                        C_DT = null;
                    }
                    C_O5 = null;
                }
                C_O3 = null;
            }
            // Returns the stored copy, not A_O, so Update can compare against database values.
            return C_bck;
        }
        #endregion DirectLoanRepayment

        #endregion This is generated code

        #region crud special
        #endregion crud special
        #endregion ignore
    }
}
