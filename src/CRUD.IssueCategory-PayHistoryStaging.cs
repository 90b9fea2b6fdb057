/*
 * Builds and runs SQL for issue-category inserts, updates and deletes, and reads pay-history
 * staging and issue-category rows; every reader is mapped through DTO. Each write first awaits
 * BusinessLogic.ValidateBeforePost. Update and delete then call VerifyIssueCategory before any SQL
 * is built. That call reloads the row through IssueCategory(int) and checks SysRowVersion and who
 * may edit it. Column values become SQL literals through Utils.valNull. Each fragment list grows
 * with a leading separator, which Substring strips just before the call into Utils.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Configuration;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Builds four lists for each column: a column list, a value list, a "column=value" list
        /// and a condition list. Only IssueCategoryName and ParentFK go into the condition list.
        /// All four lists go to Utils.I with the table name, and the reader it returns is mapped by
        /// DTO.IssueCategory.
        /// </summary>
        public static async Task<List<IssueCategory>> InsertIssueCategory(IssueCategory obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);

            // strCheckInt is reused as the literal for each column in turn. The other four strings
            // each gain a ", " or " AND " prefix per column, which is trimmed at the end.
            string strFields = "", strConditions = "", strCheckInt = "", strValues = "", strQueryString = "";

            strCheckInt = Utils.valNull(obj.IssueCategoryName);
            // Only the name and ParentFK enter the condition list, so the condition covers that
            // pair alone.
            strConditions += " AND IssueCategoryName=" + strCheckInt;
            strValues += ", " + strCheckInt;
            strFields += ", IssueCategoryName";
            strQueryString += ", IssueCategoryName=" + strCheckInt;

            strCheckInt = Utils.valNull(obj.ParentFK.ToString(), true);
            strConditions += " AND ParentFK=" + strCheckInt;
            strValues += ", " + strCheckInt;
            strFields += ", ParentFK";
            strQueryString += ", ParentFK=" + strCheckInt;

            strCheckInt = Utils.valNull(obj.PriorityFK.ToString(), true);
            strValues += ", " + strCheckInt;
            strFields += ", PriorityFK";
            strQueryString += ", PriorityFK=" + strCheckInt;

            strCheckInt = Utils.valNull(obj.CreatedBy.ToString(), true);
            strValues += ", " + strCheckInt;
            strFields += ", CreatedBy";
            strQueryString += ", CreatedBy=" + strCheckInt;

            // CreatedOn is turned into text by Utils.ToDateString before valNull, the same path
            // the update uses for its date comparisons.
            strCheckInt = Utils.valNull(Utils.ToDateString(obj.CreatedOn));
            strValues += ", " + strCheckInt;
            strFields += ", CreatedOn";
            strQueryString += ", CreatedOn=" + strCheckInt;

            // UpdatedBy and UpdatedOn are written as NULL and IsDeleted as 0 on insert; whatever
            // obj holds for these is not used.
            strCheckInt = "NULL";
            strValues += ", " + strCheckInt;
            strFields += ", UpdatedBy";
            strQueryString += ", UpdatedBy=" + strCheckInt;

            strCheckInt = "NULL";
            strValues += ", " + strCheckInt;
            strFields += ", UpdatedOn";
            strQueryString += ", UpdatedOn=" + strCheckInt;

            strCheckInt = "0";
            strValues += ", " + strCheckInt;
            strFields += ", IsDeleted";
            strQueryString += ", IsDeleted=" + strCheckInt;

            strCheckInt = Utils.valNull(obj.BillItemFK.ToString(), true);
            strValues += ", " + strCheckInt;
            strFields += ", BillItemFK";
            strQueryString += ", BillItemFK=" + strCheckInt;

            // Every block above appended to each list it feeds, so the strings are long enough to
            // trim. Example: " AND IssueCategoryName=n AND ParentFK=p" becomes
            // "IssueCategoryName=n AND ParentFK=p" after Substring(5). Only the condition text
            // gets '&' replaced by "&amp;".
            SqlDataReader odr = await Utils.I("issuecategory", strFields.Substring(2), strValues.Substring(2), strQueryString.Substring(2), strConditions.Substring(5).Replace("&", "&amp;"));
            var obj202 = DTO.IssueCategory(odr);
            return obj202;
        }

        /// <summary>
        /// Puts a column into the SET fragment only when its literal differs from the stored row.
        /// An unchanged object therefore sends no statement and returns null, not an empty list.
        /// CreatedBy and CreatedOn are never compared, so this path cannot change them.
        /// </summary>
        public static async Task<List<IssueCategory>> UpdateIssueCategory(IssueCategory obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);

            string strConditions = "", StrElements = "";

            // Throws when the row is missing or its SysRowVersion differs, so a stale object stops
            // here. The returned row is the baseline for every comparison below.
            var IssueCategoryPrior = await VerifyIssueCategory(obj);

            // EntryID forms only the WHERE condition; it never enters the SET fragment.
            string strCheckInt = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strConditions += " AND EntryID=" + strCheckInt;

            strCheckInt = Utils.valNull(obj.IssueCategoryName);
            string strCheckIntOld = Utils.valNull(IssueCategoryPrior.IssueCategoryName);

            // The comparison is on valNull output strings, so two values count as equal when they
            // yield the same literal.
            if (strCheckInt != strCheckIntOld)
            { StrElements += ", IssueCategoryName=" + strCheckInt; }
            strCheckInt = Utils.valNull(obj.ParentFK.ToString(), true);
            strCheckIntOld = Utils.valNull(IssueCategoryPrior.ParentFK.ToString(), true);

            if (strCheckInt != strCheckIntOld)
            { StrElements += ", ParentFK=" + strCheckInt; }
            strCheckInt = Utils.valNull(obj.PriorityFK.ToString(), true);
            strCheckIntOld = Utils.valNull(IssueCategoryPrior.PriorityFK.ToString(), true);

            if (strCheckInt != strCheckIntOld)
            { StrElements += ", PriorityFK=" + strCheckInt; }
            strCheckInt = Utils.valNull(obj.UpdatedBy.ToString(), true);
            strCheckIntOld = Utils.valNull(IssueCategoryPrior.UpdatedBy.ToString(), true);

            if (strCheckInt != strCheckIntOld)
            { StrElements += ", UpdatedBy=" + strCheckInt; }
            // Dates are compared after ToDateString, so two dates with the same text count as
            // unchanged.
            strCheckInt = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
            strCheckIntOld = Utils.valNull(Utils.ToDateString(IssueCategoryPrior.UpdatedOn));

            if (strCheckInt != strCheckIntOld)
            { StrElements += ", UpdatedOn=" + strCheckInt; }

            strCheckInt = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strCheckIntOld = Utils.valNull(IssueCategoryPrior.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            if (strCheckInt != strCheckIntOld)
            { StrElements += ", IsDeleted=" + strCheckInt; }
            strCheckInt = Utils.valNull(obj.BillItemFK.ToString(), true);
            strCheckIntOld = Utils.valNull(IssueCategoryPrior.BillItemFK.ToString(), true);

            if (strCheckInt != strCheckIntOld)
            { StrElements += ", BillItemFK=" + strCheckInt; }
            // Null is the no-change signal; callers must test for it before using the list.
            if (StrElements == "") return null;
            // Example: if only PriorityFK changed, StrElements ", PriorityFK=<literal>" is trimmed
            // to "PriorityFK=<literal>". The condition " AND EntryID=<id>" is trimmed to
            // "EntryID=<id>".
            SqlDataReader odr = await Utils.K("issuecategory", StrElements.Substring(2), strConditions.Substring(5).Replace("&", "&amp;"));
            var obj203 = DTO.IssueCategory(odr);
            return obj203;
        }

        /// <summary>
        /// Runs validation and VerifyIssueCategory, then builds an EntryID condition and returns
        /// the integer from Utils.M. VerifyIssueCategory's returned row is not used here; it runs
        /// only for its exceptions.
        /// </summary>
        public static async Task<int> DeleteIssueCategory(IssueCategory obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);

            var strWhere = "";
            string strCheckInt;
            var IssueCategoryPrior = await VerifyIssueCategory(obj);

            strCheckInt = obj.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(strCheckInt)) strCheckInt = "NULL";
            // The prefix "&AND " is exactly five characters, so Substring(5) removes it whole. For
            // example, "&AND EntryID=12" becomes "EntryID=12" before the '&' replacement.
            strWhere += "&AND EntryID=" + strCheckInt;

            int intRowsEff = await Utils.M("issuecategory", strWhere.Substring(5).Replace("&", "&amp;"));
            return intRowsEff;
        }
        /// <summary>
        /// Requires exactly one stored row and an equal SysRowVersion, otherwise it throws. When
        /// the updater differs from the creator, DTO.Config, DTO.UserData and Utils.GetDTAsync
        /// results decide whether to throw "Not Authorized". If it does not throw, the stored row
        /// is returned for Update and Delete to compare against.
        /// </summary>
        public static async Task<IssueCategory> VerifyIssueCategory(IssueCategory obj)
        {
            var obj1 = await IssueCategory(obj.EntryID);
            if (obj1 == null || obj1.Count != 1) throw new Exception("Not Found");
            var obj2 = obj1[0];
            if (obj2.SysRowVersion != obj.SysRowVersion) throw new Exception("Concurrency error");
            // The ownership branch runs only when both UpdatedBy and CreatedBy have values and
            // differ. A missing UpdatedBy skips it entirely.
            if (obj.UpdatedBy.HasValue && obj2.CreatedBy.HasValue && obj2.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                var obj3 = await DTO.Config("bo.CanAllowEditByOthers(" + obj.UpdatedBy.Value.ToString() + ")");
                // Any Config row for the updater lets the edit through without the user lookup.
                if (obj3 == null || obj3.Count == 0)
                {
                    var obj4 = await DTO.UserData("SELECT * FROM userdata Where ID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " AND currentsessionid='" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "' AND ID=" + obj2.CreatedBy.Value.ToString() + " AND RoleEntryFK>" + 1 + " and RoleEntryFK<=" + 1);
                    // The last query runs only when the user lookup returns an active, undeleted
                    // row. Otherwise the method falls through and returns the stored row.
                    if (obj4 != null && obj4.Count > 0 && obj4[0].IsActive && !obj4[0].IsDeleted)
                    {
                        DataTable ds = await Utils.GetDTAsync("select created_by_id > " + obj.UpdatedBy.Value.ToString() + ", " + obj2.CreatedBy.Value.ToString() + " as anyvalue", false, "", "");
                        // A null table, no rows or a first cell of "0" all count as refusal.
                        if (ds == null || ds.Rows.Count == 0 || ds.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("Not Authorized: Cannot edit details created by others");
                        }
                    }
                }
            }
            return obj2;

        }
        /// <summary>
        /// Passes a fixed empty search, skip value 1 and take value 25 to IssueCategory.ALL.
        /// </summary>
        public static async Task<List<IssueCategory>> IssueCategoryList()
        {
            string strSearch = "";
            int intSkipRows = 1, intTakeRows = 25;

            SqlDataReader odr = await Utils.V(Models.IssueCategory.ALL(strSearch, intSkipRows, intTakeRows));
            var obj1 = DTO.IssueCategory(odr);
            return obj1;
        }

        // Pay History Staging CRUD
        public static async Task<List<PayHistoryStaging>> PayHistoryStagingByEntry(string strSearch, string strOperator, int EntryID, int intSkipRows = 0, int intTakeRows = 0)
        {
            // strOperator goes just before "=", so it forms the comparison. With EntryID 5, ""
            // gives "entryid =5", ">" gives "entryid >=5" and "<" gives "entryid <=5".
            SqlDataReader odr = await Utils.V(Models.PayHistoryStaging.ALL(strSearch, intSkipRows, intTakeRows) + " AND entryid " + strOperator + "=" + EntryID.ToString(CultureInfo.InvariantCulture));
            List<PayHistoryStaging> obList1 = DTO.PayHistoryStaging(odr);
            return obList1;
        }

        /// <summary>
        /// The filter must pass IsFilterCondition, or "Invalid filter" is thrown before any query
        /// runs. It is then appended straight after the ALL text with no separator.
        /// </summary>
        public static async Task<List<PayHistoryStaging>> PayHistoryStagingFiltered(string strSearch, int intSkipRows = 0, int intTakeRows = 0, string strUserFilterSQL = "")
        {
            if (!IsFilterCondition(strUserFilterSQL)) throw new Exception("Invalid filter");
            SqlDataReader odr = await Utils.V(Models.PayHistoryStaging.ALL(strSearch, intSkipRows, intTakeRows) + strUserFilterSQL);
            var obj1 = DTO.PayHistoryStaging(odr);
            return obj1;
        }

        /// <summary>
        /// EntryID is sent as a SqlParameter. VerifyIssueCategory treats any result other than
        /// exactly one row as not found.
        /// </summary>
        public static async Task<List<IssueCategory>> IssueCategory(int EntryID)
        {
            return DTO.IssueCategory(await Utils.V("SELECT * FROM [dbo].[tbIssueCategory] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
