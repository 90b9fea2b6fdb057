/*
 * Reads loan reconciliation rows and creates, edits and deletes NewsPaper rows by assembling SQL
 * text or argument strings for the Utils helpers, with DTO turning each reader into a typed list.
 * The four LoanReconciliation overloads differ only in how the request text is formed and which
 * part of it is validated. Every NewsPaper write begins with BusinessLogic.ValidateBeforePost.
 * Edit and Delete then call CheckSysRowVersion, which reloads the stored row through
 * NewsPaper(int) and decides whether the caller may change it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region ReadOnly CRUD
        /// <summary>
        /// Each argument must be the word null in any letter case or text that int.TryParse
        /// accepts, such as "12" or "-5". Anything else throws before a request is built, and a
        /// null string throws NullReferenceException at ToLower. The parsed number in intTemp is
        /// discarded, so the caller's original text is what gets joined in.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<LoanReconciliation>> LoanReconciliation(string EntryId, string DateFlag, string ClosingRepID)
        {
            int intTemp;
            if (EntryId.ToLower() != "null" && int.TryParse(EntryId, out intTemp) == false)
            {
                throw new Exception("Loan Reconciliation ID Should be Numeric");
            }
            if (DateFlag.ToLower() != "null" && int.TryParse(DateFlag, out intTemp) == false)
            {
                throw new Exception("Date Flag Should be Numeric");
            }
            if (ClosingRepID.ToLower() != "null" && int.TryParse(ClosingRepID, out intTemp) == false)
            {
                throw new Exception("Closing Rep ID Should be Numeric");
            }
            // Arguments follow the procedure name, separated by commas with no spaces. For
            // example, EntryId "12", DateFlag "NULL" and ClosingRepID "3" give
            // "SystemLoanReconciliation_Read 12,NULL,3".
            SqlDataReader R = await Utils.V("SystemLoanReconciliation_Read " + EntryId + "," + DateFlag + "," + ClosingRepID);
            return DTO.LoanReconciliation(R);
        }
        public static async System.Threading.Tasks.Task<List<LoanReconciliation>> LoanReconciliation(string EntryId, int DateFlag, int ClosingRepID)
        {
            SqlDataReader R = await Utils.V(ErpWeb.Services.Models.LoanReconciliation.ALL(EntryId, DateFlag, ClosingRepID));
            return DTO.LoanReconciliation(R);
        }
        public static async System.Threading.Tasks.Task<List<LoanReconciliation>> LoanReconciliation(string EntryId, string FieldName, int FieldValue, int DateFlag, int ClosingRepID)
        {
            // FieldName is spliced in as a column name, so it is refused unless IsColumnName
            // accepts it. FieldValue uses the invariant culture, so 1234 is appended as " AND " +
            // FieldName + " = 1234" whatever the server culture.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader R = await Utils.V(ErpWeb.Services.Models.LoanReconciliation.ALL(EntryId, DateFlag, ClosingRepID) + " AND " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.LoanReconciliation(R);
        }
        public static async System.Threading.Tasks.Task<List<LoanReconciliation>> LoanReconciliation(string EntryId, int DateFlag, int ClosingRepID, string Filter)
        {
            // Filter follows the ALL text directly with no separator added, so it has to carry its
            // own leading connector. It is rejected unless IsFilterCondition accepts it.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader R = await Utils.V(ErpWeb.Services.Models.LoanReconciliation.ALL(EntryId, DateFlag, ClosingRepID) + Filter);
            return DTO.LoanReconciliation(R);
        }
        #endregion ReadOnly CRUD
        #region Independent CRUD
        /// <summary>
        /// Four fragments grow in a fixed column order: X1 holds column names, X2 the matching
        /// values, X3 "column = value" pairs and X4 " AND column = value" search terms. Every block
        /// adds exactly one entry to X1 and one to X2, so the i-th column lines up with the i-th
        /// value.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<NewsPaper>> Create(NewsPaper A)
        {
            await BusinessLogic.ValidateBeforePost(A, Utils.CrudAction.Create);
            string X1 = "", X2 = "", X3 = "", X4 = "", strNewsPaperName = "", strPublisher = "", strCreatedBy = "", strCreatedOn = "", strUpdatedBy = "", strUpdatedOn = "", strIsDeleted = "";
            strNewsPaperName = Utils.valNull(A.NewsPaperName);
            // Only NewsPaperName and Publisher become search terms in X4. The audit columns go
            // only into X1, X2 and X3.
            X4 = X4 + " AND NewsPaperName = " + strNewsPaperName;
            X1 = X1 + ", NewsPaperName";
            X2 = X2 + ", " + strNewsPaperName;
            X3 = X3 + ", NewsPaperName = " + strNewsPaperName;
            strPublisher = Utils.valNull(A.Publisher.ToString(CultureInfo.InvariantCulture), true);
            X4 = X4 + " AND Publisher = " + strPublisher;
            X1 = X1 + ", Publisher";
            X2 = X2 + ", " + strPublisher;
            X3 = X3 + ", Publisher = " + strPublisher;
            strCreatedBy = Utils.valNull(A.CreatedBy.ToString(), true);
            X2 = X2 + ", " + strCreatedBy;
            X1 += ", CreatedBy";
            X3 = X3 + ", CreatedBy = " + strCreatedBy;
            strCreatedOn = Utils.valNull(Utils.ToDateString(A.CreatedOn));
            X2 = X2 + ", " + strCreatedOn;
            X1 += ", CreatedOn";
            X3 = X3 + ", CreatedOn = " + strCreatedOn;
            // A new row always gets UpdatedBy and UpdatedOn as NULL and IsDeleted as 0, whatever A
            // holds.
            strUpdatedBy = "NULL";
            X2 = X2 + ", " + strUpdatedBy + "";
            X1 += ", UpdatedBy";
            X3 = X3 + ", UpdatedBy = " + strUpdatedBy;
            strUpdatedOn = "NULL";
            X2 = X2 + ", " + strUpdatedOn + "";
            X1 += ", UpdatedOn";
            X3 = X3 + ", UpdatedOn = " + strUpdatedOn;
            strIsDeleted = "0";
            X2 = X2 + ", " + strIsDeleted + "";
            X1 += ", IsDeleted";
            X3 = X3 + ", IsDeleted = " + strIsDeleted;

            // Substring(2) drops the leading ", " and Substring(5) the leading " AND ". For
            // example, X4 " AND NewsPaperName = x AND Publisher = 3" becomes "NewsPaperName = x
            // AND Publisher = 3".
            SqlDataReader R = await Utils.I("NewsPaper", X1.Substring(2), X2.Substring(2), X3.Substring(2), X4.Substring(5).Replace(",EntryID", " WHERE EntryID"));
            return DTO.NewsPaper(R);
        }
        #endregion Independent CRUD
        #region Dependent CRUD
        /// <summary>
        /// Each field of A and of the stored row is formatted the same way and compared as text,
        /// and only a difference appends ", column = new value" to C. CreatedBy and CreatedOn are
        /// never compared, so Edit cannot change them.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<NewsPaper>> Edit(NewsPaper A)
        {
            await BusinessLogic.ValidateBeforePost(A, Utils.CrudAction.Edit);
            string U = "", C = "";
            string NewMC, OldMC;
            NewsPaper OldA;
            // This must run before anything is built: it throws on a missing or changed row, and
            // its result is the baseline for every comparison below.
            OldA = await CheckSysRowVersion(A);
            U = U + " AND EntryID = " + Utils.valNull(A.EntryID.ToString(CultureInfo.InvariantCulture), true) + "";
            NewMC = Utils.valNull(A.NewsPaperName);
            OldMC = Utils.valNull(OldA.NewsPaperName);
            if (NewMC != OldMC)
            {
                C = C + ", NewsPaperName = " + NewMC;
            }
            NewMC = Utils.valNull(A.Publisher.ToString(CultureInfo.InvariantCulture), true);
            OldMC = Utils.valNull(OldA.Publisher.ToString(CultureInfo.InvariantCulture), true);
            if (NewMC != OldMC) C = C + ", Publisher = " + NewMC + "";
            NewMC = Utils.valNull(A.UpdatedBy.ToString(), true);
            OldMC = Utils.valNull(OldA.UpdatedBy.ToString(), true);
            if (NewMC != OldMC) C = C + ", UpdatedBy = " + NewMC + "";
            NewMC = Utils.valNull(Utils.ToDateString(A.UpdatedOn));
            OldMC = Utils.valNull(Utils.ToDateString(OldA.UpdatedOn));
            if (NewMC != OldMC) C = C + ", UpdatedOn = " + NewMC;
            NewMC = Utils.valNull(A.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldMC = Utils.valNull(OldA.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (NewMC != OldMC) C = C + ", IsDeleted = " + NewMC + "";
            // With no differences the method returns null, not an empty list, and nothing is
            // written. If only Publisher moves from 3 to 4, C is ", Publisher = 4" and is sent as
            // "Publisher = 4".
            if (C == "") return null;
            SqlDataReader R = await Utils.K("NewsPaper", C.Substring(2), U.Substring(5).Replace(",EntryID", " WHERE EntryID"));
            return DTO.NewsPaper(R);
        }
        #endregion Dependent CRUD
        #region Delete CRUD
        /// <summary>
        /// CheckSysRowVersion runs after validation and before the "EntryID = n" condition is
        /// built. OldA is not read afterwards. The int from Utils.M is returned as is.
        /// </summary>
        public static async System.Threading.Tasks.Task<int> Delete(NewsPaper A)
        {
            await BusinessLogic.ValidateBeforePost(A, Utils.CrudAction.Delete);
            string D = "", EntryID;
            NewsPaper OldA = default(NewsPaper);
            OldA = await CheckSysRowVersion(A);
            EntryID = A.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) EntryID = "NULL";
            D = D + " AND EntryID = " + EntryID;
            int R = await Utils.M("NewsPaper", D.Substring(5).Replace(",EntryID", " WHERE EntryID"));
            return R;
        }
        #endregion Delete CRUD
        #region CheckSysRowVersion
        /// <summary>
        /// Insists on exactly one stored row with an equal SysRowVersion. The ownership check runs
        /// only when A has UpdatedBy, the row has CreatedBy, and the two differ. A Config match for
        /// the updater returns the row at once. Otherwise, if the first session user found is
        /// active and not deleted, vwUsers is queried for both ids, and no row or a first CompanyID
        /// of "0" throws. When no such session user is found, the row is returned without that
        /// query.
        /// </summary>
        private static async System.Threading.Tasks.Task<NewsPaper> CheckSysRowVersion(NewsPaper A)
        {
            var NP = await NewsPaper(A.EntryID);
            if (NP == null || NP.Count != 1)
                throw new Exception("NewsPaper is not Available");
            var p = NP[0];
            if (p.SysRowVersion != A.SysRowVersion) throw new Exception("Someone Updated NewsPaper");
            if (A.UpdatedBy.HasValue && p.CreatedBy.HasValue && p.CreatedBy.Value != A.UpdatedBy.Value)
            {
                var U = await DTO.Config("DataValue = " + A.UpdatedBy.Value.ToString() + " AND ConfigInt = 1");
                if (U != null && U.Count > 0) return p;
                var Users = await DTO.UserData("UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " AND SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "NULL") + " AND Temp1 = " + p.CreatedBy.Value.ToString() + " AND Temp2 = " + 1.ToString() + " AND Temp3 = " + 1.ToString());
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    var dt = await MyCode.Utils.GetDTAsync("SELECT CompanyID FROM vwUsers WITH (NOLOCK) WHERE EntryID IN (" + A.UpdatedBy.Value.ToString() + ", " + p.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("This Document has been created by other user and not allowed to edit");
                    dt = null;
                }
                U = null;
                Users = null;
            }
            return p;
        }
        #endregion CheckSysRowVersion

        public static async System.Threading.Tasks.Task<List<NewsPaper>> NewsPaper(int EntryID)
        {
            return DTO.NewsPaper(await Utils.V("SELECT * FROM [dbo].[tbNewsPaper] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
