/*
 * Reads TransTypeCredit rows, checks credit rows before deletion and inserts debit rows. Every
 * credit read maps its reader through DTO.TransTypeCredit. The two inline SELECTs convert each
 * column to varchar and replace NULLs in the optional columns with '', so the mapper receives
 * text. Save writes nothing: it reloads the credit row, compares SysRowVersion and applies
 * permission checks, and CreditDelete calls it before deleting by EntryID through Utils.M.
 * DebitInsert builds column, value, assignment and match-condition fragments for the Trans table
 * and passes them to Utils.I.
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
        public static async Task<List<TransTypeCredit>> EntityInitializerCredit()
        {
            // Calls ALL with no arguments, so no search, page or size is passed from here.
            var rd = await Utils.V(Models.TransTypeCredit.ALL());
            return DTO.TransTypeCredit(rd);
        }

        public static async Task<List<TransTypeCredit>> TransTypeCredit(int id)
        {
            // The four key columns are converted without ISNULL, so a NULL there stays NULL in the
            // reader. SysRowVersion uses CONVERT style 1, which gives a 0x-prefixed hex string
            // that Save compares as text.
            var rd = await Utils.V(@"SELECT 
                 CONVERT(varchar,TransTypeCredit.EntryID) EntryID
                ,CONVERT(varchar,TransTypeCredit.TransTypeFK) TransTypeFK
                ,CONVERT(varchar,TransTypeCredit.LockUpFK) LockUpFK
                ,CONVERT(varchar,TransTypeCredit.AccountChartFK) AccountChartFK
                ,ISNULL(CONVERT(varchar,TransTypeCredit.CreatedBy),'') CreatedBy
                ,ISNULL(CONVERT(varchar,TransTypeCredit.CreatedOn),'') CreatedOn
                ,ISNULL(CONVERT(varchar,TransTypeCredit.UpdatedBy),'') UpdatedBy
                ,ISNULL(CONVERT(varchar,TransTypeCredit.UpdatedOn),'') UpdatedOn
                ,ISNULL(CONVERT(varchar,TransTypeCredit.DeactivatedBy),'') DeactivatedBy
                ,ISNULL(CONVERT(varchar,TransTypeCredit.DeactivatedOn),'') DeactivatedOn
                ,ISNULL(CONVERT(varchar,TransTypeCredit.IsValueDate),'') IsValueDate
                ,ISNULL(CONVERT(varchar,TransTypeCredit.RestrictedPaymentTransType),'') RestrictedPaymentTransType
                ,ISNULL(CONVERT(varchar,TransTypeCredit.IsActive),'') IsActive
                ,ISNULL(CONVERT(varchar,TransTypeCredit.IsDeleted),'') IsDeleted
                ,ISNULL(CONVERT(varchar,TransTypeCredit.SysRowVersion,1),'') SysRowVersion
                ,ISNULL(TransTypeCredit.Coding,'') Coding
                ,ISNULL(TransTypeCredit.DescriptionEn,'') DescriptionEn
                ,ISNULL(TransTypeCredit.DescriptionAr,'') DescriptionAr
                ,ISNULL(TransTypeCredit.DeactivationReason,'') DeactivationReason
                FROM TransTypeCredit WHERE TransTypeCredit.EntryID = " + id.ToString(CultureInfo.InvariantCulture));
            return DTO.TransTypeCredit(rd);
        }

        public static async Task<List<TransTypeCredit>> TransTypeCredit(string Where = "", int Page = 1, int PageLength = 25)
        {
            // With the defaults, this overload reads page 1 with 25 rows and an empty first
            // argument to ALL.
            var rd = await Utils.V(Models.TransTypeCredit.ALL(Where, Page, PageLength));
            return DTO.TransTypeCredit(rd);
        }

        public static async Task<List<TransTypeCredit>> TransTypeCredit(string Where, string Column, int Value, int Page, int PageLength)
        {
            if (!IsColumnName(Column)) throw new ArgumentException("Invalid column name.", nameof(Column));
            // Column must pass IsColumnName. The condition is joined with " AND ", so it extends
            // whatever the ALL query already ends with, instead of opening a new WHERE.
            var rd = await Utils.V(Models.TransTypeCredit.ALL(Where, Page, PageLength) + @" AND " + Column + @" = " + Value.ToString(CultureInfo.InvariantCulture));
            return DTO.TransTypeCredit(rd);
        }

        public static async Task<List<TransTypeCredit>> TransTypeCredit(string Where, int Page, int PageLength, string Suffix)
        {
            // Suffix must pass IsFilterCondition, and is then appended verbatim after the ALL
            // query.
            if (!IsFilterCondition(Suffix)) throw new Exception("Invalid filter");
            var rd = await Utils.V(Models.TransTypeCredit.ALL(Where, Page, PageLength) + Suffix);
            return DTO.TransTypeCredit(rd);
        }

        public static async Task<List<TransTypeCredit>> TransTypeCredit(string order)
        {
            // order must be "asc" in any case, or text that int.TryParse accepts. Anything else
            // throws before a query is built.
            if ((order.ToLower() != "asc") && (!int.TryParse(order, out _)))
                throw new Exception("SP_ERP_CUSTOM_FRAMEWORK_004");

            var rd = await Utils.V(@"SELECT 
                 CONVERT(varchar,TransTypeCredit.EntryID) EntryID
                ,CONVERT(varchar,TransTypeCredit.TransTypeFK) TransTypeFK
                ,CONVERT(varchar,TransTypeCredit.LockUpFK) LockUpFK
                ,CONVERT(varchar,TransTypeCredit.AccountChartFK) AccountChartFK
                ,ISNULL(CONVERT(varchar,TransTypeCredit.CreatedBy),'') CreatedBy
                ,ISNULL(CONVERT(varchar,TransTypeCredit.CreatedOn),'') CreatedOn
                ,ISNULL(CONVERT(varchar,TransTypeCredit.UpdatedBy),'') UpdatedBy
                ,ISNULL(CONVERT(varchar,TransTypeCredit.UpdatedOn),'') UpdatedOn
                ,ISNULL(CONVERT(varchar,TransTypeCredit.DeactivatedBy),'') DeactivatedBy
                ,ISNULL(CONVERT(varchar,TransTypeCredit.DeactivatedOn),'') DeactivatedOn
                ,ISNULL(CONVERT(varchar,TransTypeCredit.IsValueDate),'') IsValueDate
                ,ISNULL(CONVERT(varchar,TransTypeCredit.RestrictedPaymentTransType),'') RestrictedPaymentTransType
                ,ISNULL(CONVERT(varchar,TransTypeCredit.IsActive),'') IsActive
                ,ISNULL(CONVERT(varchar,TransTypeCredit.IsDeleted),'') IsDeleted
                ,ISNULL(CONVERT(varchar,TransTypeCredit.SysRowVersion,1),'') SysRowVersion
                ,ISNULL(TransTypeCredit.Coding,'') Coding
                ,ISNULL(TransTypeCredit.DescriptionEn,'') DescriptionEn
                ,ISNULL(TransTypeCredit.DescriptionAr,'') DescriptionAr
                ,ISNULL(TransTypeCredit.DeactivationReason,'') DeactivationReason
                FROM TransTypeCredit " + (int.TryParse(order, out _) ? "WHERE EntryID > " + order : "ORDER BY EntryID ASC"));
            return DTO.TransTypeCredit(rd);
        }

        public static async Task<TransTypeCredit> Save(TransTypeCredit item)
        {
            // Reloads by EntryID through the inline id query. An empty or multi-row result throws
            // before any comparison.
            var duplicateList = await TransTypeCredit(item.EntryID);
            if ((duplicateList == null) || (duplicateList.Count != 1))
                throw new Exception("SP_ERP_CUSTOM_FRAMEWORK_005");

            var serverItem = duplicateList[0];
            // A differing SysRowVersion throws a separate error code from the not-found case.
            if (serverItem.SysRowVersion != item.SysRowVersion)
                throw new Exception("SYSERR_000022");
            
            // As in Add, the checks below run only when an UpdatedBy value differs from a stored
            // CreatedBy value.
            if ((item.UpdatedBy.HasValue) && (serverItem.CreatedBy.HasValue) && (serverItem.CreatedBy.Value != item.UpdatedBy.Value))
            {
                var user = await DTO.Config("UserCanApproveOwnTransaction" + item.UpdatedBy.Value.ToString() + "false");
                // Any Config row for the updater ends the checks, and the server row is returned.
                if (user == null || user.Count == 0)
                {
                    var user2 = await DTO.UserData("  WHERE 1=1 AND dbo.[fn_ERP_IFRS_IsUserAuthorized](" +
                        Utils.GetSessionValue(Sessions.UserEntryID) + @", " +
                        Utils.GetSessionValue(Sessions.SessionID) + @", " +
                        serverItem.CreatedBy.Value.ToString() +@", " +
                        1.ToString() +@", " +
                        1.ToString());
                    // The participation check runs only when the UserData query returns a first
                    // row that is active and not deleted.
                    if ((user2 != null) && (user2.Count > 0) && (user2[0].IsActive) && (!user2[0].IsDeleted))
                    {
                        var inTrans = await Utils.GetDTAsync("SELECT dbo.[fn_ERP_HMISS_IsParticipantInTransaction]('Beneficiary" + item.UpdatedBy.Value.ToString() +"', 'Beneficiary" + serverItem.CreatedBy.Value.ToString()+"') as Result");
                        // The edit is refused when no row comes back or the first cell reads
                        // "False", which is how a false bit value prints through ToString. Any
                        // other value lets it through.
                        if ((inTrans == null) || (inTrans.Rows.Count == 0) || (inTrans.Rows[0][0].ToString() == "False"))
                            throw new Exception("SYSERR_000018");
                    }
                }
            }
            // The server row is returned, not the caller's item.
            return serverItem;
        }

        public static async Task<List<TransTypeDebit>> DebitInsert(TransTypeDebit item)
        {
            // Validation with CrudAction.Create runs before any fragment is built.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            var ColName = "";
            var ColValue = "";
            
            var obj = "";
            var _objList = "";
            var _objValues = "";
            obj = item.TransTypeFK.ToString(CultureInfo.InvariantCulture);
            obj = Utils.valNull(obj, true);
            // TransTypeFK and AccountChartFK are the only fields added to ColValue. After the
            // leading " AND " is stripped, the condition reads "TransTypeFK = a AND AccountChartFK
            // = b", where a and b are valNull's output.
            ColValue += @" AND TransTypeFK = " + obj;
            _objList += @", " + obj;
            ColName += @", TransTypeFK";
            _objValues += @", TransTypeFK = " + obj;
            obj = item.AccountChartFK.ToString(CultureInfo.InvariantCulture);
            obj = Utils.valNull(obj, true);
            ColValue += @" AND AccountChartFK = " + obj;
            _objList += @", " + obj;
            ColName += @", AccountChartFK";
            _objValues += @", AccountChartFK = " + obj;
            obj = Utils.valNull(item.CreatedBy.ToString(), true);
            _objList += @", " + obj;
            ColName += @", CreatedBy";
            _objValues += @", CreatedBy = " + obj;
            obj = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            _objList += @", " + obj;
            ColName += @", CreatedOn";
            _objValues += @", CreatedOn = " + obj;
            // UpdatedBy and UpdatedOn are always written as NULL and IsDeleted as 0, whatever the
            // item carries.
            obj = @"NULL";
            _objList += @", " + obj;
            ColName += @", UpdatedBy";
            _objValues += @", UpdatedBy = " + obj;
            obj = @"NULL";
            _objList += @", " + obj;
            ColName += @", UpdatedOn";
            _objValues += @", UpdatedOn = " + obj;
            obj = @"0";
            _objList += @", " + obj;
            ColName += @", IsDeleted";
            _objValues += @", IsDeleted = " + obj;
            // The rows go to the Trans table. Substring(2) strips the leading ", " of the lists,
            // Substring(5) strips the leading " AND " of the condition, and backslashes are
            // doubled only in the condition.
            var rd = await Utils.I("Trans", ColName.Substring(2), _objList.Substring(2), _objValues.Substring(2), ColValue.Substring(5).Replace(@"\", @"\\"));
            return DTO.TransTypeDebit(rd);
        }

        public static async Task<int> CreditDelete(TransTypeCredit item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);
            var ColName = "";
            var ColValue = "";
            // Save throws on a missing row, a version mismatch or a refused permission check, and
            // any of these stops the delete.
            await Save(item);
            ColValue = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(ColValue))
                ColValue = @"NULL";
            ColName += @" AND EntryID = " + ColValue;
            // The condition is EntryID alone, e.g. "EntryID = 7". The int result comes from
            // Utils.M.
            return await Utils.M("TransTypeCredit", ColName.Substring(5).Replace(@"\", @"\\"));
        }

    }

}
