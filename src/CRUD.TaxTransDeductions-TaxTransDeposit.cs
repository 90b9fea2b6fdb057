using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Transaction Deduction
        public async static Task<TaxTransDeductions> DeleteTaxTransDeduction(TaxTransDeductions c)
        {
            #region Pre Delete Checks
            // Exactly one match is required; an empty list or several rows for the same EntryID
            // both end in NOT_FOUND, so the index on the next lines cannot go out of range.
            var DTlistToDelete = await TaxTransDeductions(c.EntryID);
            if (DTlistToDelete == null || DTlistToDelete.Count != 1) throw new Exception("NOT_FOUND");
            var DTtoDelete = DTlistToDelete[0];
            // Optimistic concurrency: the caller's SysRowVersion must equal the stored one,
            // otherwise the row changed since the caller read it and the request is rejected.
            if (DTtoDelete.SysRowVersion != c.SysRowVersion) throw new Exception("DELETE_VERSION_MATCH");
            // These checks run only when both ids are present and differ; a missing UpdatedBy or
            // CreatedBy, or the creator acting on their own row, goes straight to the return.
            if (c.UpdatedBy.HasValue && DTtoDelete.CreatedBy.HasValue && DTtoDelete.CreatedBy.Value != c.UpdatedBy.Value)
            {
                // Any configuration row found for the acting user lets the request through without
                // the user checks below.
                var UpdatingUser = await DTO.Config("entryid = " + c.UpdatedBy.Value.ToString() + " and code = 'personid'");
                if (UpdatingUser == null || UpdatingUser.Count == 0)
                {
                    // The filter joins the session's user id and session id with conditions on the
                    // creator's id; if no active, undeleted record comes back, nothing is thrown
                    // and the row is returned.
                    var FinalUser = await DTO.UserData("" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + "" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "userlevel < 3 and inactive = 0 and isdeleted = 0 and entryid = " + DTtoDelete.CreatedBy.Value.ToString() + " and BranchFK = " + 1.ToString() + " and CompanyFK = " + 1.ToString());
                    if (FinalUser != null && FinalUser.Count > 0 && FinalUser[0].IsActive && !FinalUser[0].IsDeleted)
                    {
                        // Looks for the acting user among the creator's ohead values. Example:
                        // with UpdatedBy 7 and CreatedBy 3, a row comes back only if user 7 is
                        // listed as ohead of user 3.
                        var CreatedByOHead = await MyCode.Utils.GetDTAsync("select emailaddress from UserData where isdeleted=0 and inactive=0 and entryid=" + c.UpdatedBy.Value.ToString() + " and entryid in (select ohead from UserData where isdeleted=0 and inactive=0 and entryid=" + DTtoDelete.CreatedBy.Value.ToString() + ")", false, "", "");
                        // Short-circuit order matters: a null or empty table throws before Rows[0]
                        // is touched, and a first cell reading 1 also throws.
                        if (!(CreatedByOHead != null && CreatedByOHead.Rows.Count != 0) || CreatedByOHead.Rows[0][0].ToString() == "1") throw new Exception("NOT_CREATOR");
                    }
                }
            }
            #endregion
            return DTtoDelete;
        }

        /// <summary>
        /// Uses the default page number, the default page size and an empty filter.
        /// </summary>
        async public static Task<List<TaxTransDeductions>> TaxTransDeductions()
        {
            var rd = await MyCode.Utils.V(ErpWeb.Services.Models.TaxTransDeductions.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TaxTransDeductions(rd);
        }
        async public static Task<List<TaxTransDeductions>> TaxTransDeductions(int EntryID)
        {
            // Passes only the invariant-culture text of EntryID, so the text does not depend on
            // the thread culture.
            var rd = await MyCode.Utils.V("" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxTransDeductions(rd);
        }
        async public static Task<List<TaxTransDeductions>> TaxTransDeductions(String FirstID, String SecondID, String Reference)
        {
            int ParsedValue;
            // Each id must be the literal null in any letter case or a whole number, and Reference
            // must be null or at most 50 characters. A failing value throws an exception with an
            // empty message, and a null argument already fails in ToLower.
            if (FirstID.ToLower() != "null" && !int.TryParse(FirstID, out ParsedValue)) throw new Exception("");
            if (SecondID.ToLower() != "null" && !int.TryParse(SecondID, out ParsedValue)) throw new Exception("");
            if (Reference.ToLower() != "null" && Reference.Length > 50) throw new Exception("");
            // Only Reference goes through SingleQuotesExceptNull; the two ids are appended exactly
            // as the caller sent them, after the checks above.
            var rd = await MyCode.Utils.V("" + FirstID + "" + SecondID + "" + MyCode.Utils.SingleQuotesExceptNull(Reference) + "");
            return DTO.TaxTransDeductions(rd);
        }
        async public static Task<List<TaxTransDeductions>> TaxTransDeductions(String WhereClause, int PageIndex, int PageSize)
        {
            var rd = await MyCode.Utils.V(ErpWeb.Services.Models.TaxTransDeductions.ALL(WhereClause, PageIndex, PageSize));
            return DTO.TaxTransDeductions(rd);
        }
        async public static Task<List<TaxTransDeductions>> TaxTransDeductions(String WhereClause, String FieldName, int FieldValue, int PageIndex, int PageSize)
        {
            // FieldName and the invariant-culture text of FieldValue are appended after the paged
            // query text.
            var rd = await MyCode.Utils.V(ErpWeb.Services.Models.TaxTransDeductions.ALL(WhereClause, PageIndex, PageSize) + "" + FieldName + "" + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxTransDeductions(rd);
        }
        async public static Task<List<TaxTransDeductions>> TaxTransDeductions(String WhereClause, int PageIndex, int PageSize, String ExtraClause)
        {
            // ExtraClause is appended only after IsFilterCondition accepts it; a rejected clause
            // throws Invalid filter before any query runs.
            if (!IsFilterCondition(ExtraClause)) throw new Exception("Invalid filter");
            var rd = await MyCode.Utils.V(ErpWeb.Services.Models.TaxTransDeductions.ALL(WhereClause, PageIndex, PageSize) + ExtraClause);
            return DTO.TaxTransDeductions(rd);
        }

        #endregion

        #region Transaction Deposit
        async public static Task<List<TaxTransDeposit>> AddTaxTransDeposit(TaxTransDeposit c)
        {
            // Validation with the Create action runs before any SQL text is built, so a rejected
            // entity never reaches I.
            await BusinessLogic.ValidateBeforePost(c, MyCode.Utils.CrudAction.Create);
            // sqlA collects column names and FieldValues the matching values in the same order.
            // sqlC collects bracketed column = value pairs. sqlB holds only the
            // TaxTransPayeeNubanFK, BankUniqueTransRef and DateReceived values, concatenated with
            // no separator.
            String sqlA = "";
            String sqlB = "";
            String FieldValue = "";
            String FieldValues = "";
            String sqlC = "";
            #region TaxTransPayeeNubanFK
            // The second argument true is passed for numeric and id fields and left out for text
            // and date fields.
            FieldValue = MyCode.Utils.valNull(c.TaxTransPayeeNubanFK.ToString(CultureInfo.InvariantCulture), true);
            sqlB = sqlB + "" + FieldValue;
            FieldValues = FieldValues + " ," + FieldValue;
            sqlA = sqlA + " ,TaxTransPayeeNubanFK";
            sqlC = sqlC + " ,[TaxTransPayeeNubanFK] = " + FieldValue;
            #endregion
            #region BankUniqueTransRef
            FieldValue = MyCode.Utils.valNull(c.BankUniqueTransRef);
            sqlB = sqlB + "" + FieldValue;
            FieldValues = FieldValues + " ," + FieldValue;
            sqlA = sqlA + " ,BankUniqueTransRef";
            sqlC = sqlC + " ,[BankUniqueTransRef] = " + FieldValue;
            #endregion
            #region AmountReceived
            // AmountReceived goes into the column, value and pair lists but not into sqlB.
            FieldValue = MyCode.Utils.valNull(c.AmountReceived.ToString(CultureInfo.InvariantCulture), true);
            FieldValues = FieldValues + " ," + FieldValue;
            sqlA = sqlA + " ,AmountReceived";
            sqlC = sqlC + " ,[AmountReceived] = " + FieldValue;
            #endregion
            #region DateReceived
            FieldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(c.DateReceived));
            sqlB = sqlB + "" + FieldValue;
            FieldValues = FieldValues + " ," + FieldValue;
            sqlA = sqlA + " ,DateReceived";
            sqlC = sqlC + " ,[DateReceived] = " + FieldValue;
            #endregion
            #region PayerNuban
            FieldValue = MyCode.Utils.valNull(c.PayerNuban);
            sqlC = sqlC + " ,[PayerNuban] = " + FieldValue;
            FieldValues = FieldValues + " ," + FieldValue;
            sqlA = sqlA + " ,PayerNuban";
            #endregion
            #region CreatedBy
            FieldValue = MyCode.Utils.valNull(c.CreatedBy.ToString(), true);
            sqlC = sqlC + " ,[CreatedBy] = " + FieldValue;
            FieldValues = FieldValues + " ," + FieldValue;
            sqlA = sqlA + " ,CreatedBy";
            #endregion
            #region CreatedOn
            FieldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(c.CreatedOn));
            sqlC = sqlC + " ,[CreatedOn] = " + FieldValue;
            FieldValues = FieldValues + " ," + FieldValue;
            sqlA = sqlA + " ,CreatedOn";
            #endregion
            #region ModifiedBy
            // A new deposit always starts with ModifiedBy and ModifiedOn as null and Inactive as
            // 0, whatever the entity carries.
            FieldValue = "null";
            sqlC = sqlC + " ,[ModifiedBy] = " + FieldValue;
            FieldValues = FieldValues + " ," + FieldValue;
            sqlA = sqlA + " ,ModifiedBy";
            #endregion
            #region ModifiedOn
            FieldValue = "null";
            sqlC = sqlC + " ,[ModifiedOn] = " + FieldValue;
            FieldValues = FieldValues + " ," + FieldValue;
            sqlA = sqlA + " ,ModifiedOn";
            #endregion
            #region Inactive
            FieldValue = "0";
            sqlC = sqlC + " ,[Inactive] = " + FieldValue;
            FieldValues = FieldValues + " ," + FieldValue;
            sqlA = sqlA + " ,Inactive";
            #endregion
            // sqlA, FieldValues and sqlC each begin with " ,", so Substring(2) strips that leading
            // separator. The positions in sqlA and FieldValues must stay aligned whenever a field
            // is added or removed.
            var AffectedEntry = await MyCode.Utils.I("tbTaxTransDeposit", sqlA.Substring(2), FieldValues.Substring(2), sqlC.Substring(2), sqlB.Substring(5));
            return DTO.TaxTransDeposit(AffectedEntry);
        }
        #endregion

    }
}
