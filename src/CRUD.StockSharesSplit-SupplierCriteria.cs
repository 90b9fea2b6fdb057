/*
 * Holds reads and a delete check for StockSharesSplit, and create, edit and delete for
 * SupplierCriteria. The StockSharesSplit reads send stored-procedure calls, or text from the
 * model's ALL builder, to Utils.V and map the reader with DTO.StockSharesSplit. The split's
 * BeforeDeleteThis rereads the row through BeforeReadEntryID and applies the version and
 * other-user checks. The SupplierCriteria writes all start with BusinessLogic.ValidateBeforePost
 * and build comma-separated texts whose leading separators are cut with Substring. Edit and delete
 * compare against the row that CRUD.PUT returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using System.Web;
using System.Xml.Serialization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored split after three checks: exactly one row for the EntryID, an equal
        /// SysRowVersion, and permission to handle the creator's data when updater and creator are
        /// both set and differ. A non-empty result from prUserApp grants that permission at once.
        /// Otherwise, only when prUserData finds the creator active and not deleted, prUserAppAdd
        /// must return a first cell other than "0".
        /// </summary>
        public async static Task<StockSharesSplit> BeforeDeleteThis(StockSharesSplit _StockSharesSplit)
        {
            List<StockSharesSplit> dTOStockSharesSplit = await CRUD.BeforeReadEntryID(_StockSharesSplit.EntryID);
            if (dTOStockSharesSplit == null || dTOStockSharesSplit.Count != 1)
            {
                throw new Exception("StockSharesSplit Not Exist !!");
            }
            StockSharesSplit sharesSplit = dTOStockSharesSplit[0];
            if (sharesSplit.SysRowVersion != _StockSharesSplit.SysRowVersion)
            {
                throw new Exception("The record has been changed by another user while User been editing it !!!");
            }
            // A missing UpdatedBy or CreatedBy, or a creator saving their own record, skips the
            // permission lookups.
            if (!_StockSharesSplit.UpdatedBy.HasValue || !sharesSplit.CreatedBy.HasValue || sharesSplit.CreatedBy.Value == _StockSharesSplit.UpdatedBy.Value)
            {
                return sharesSplit;
            }
            List<Config> list = await DTO.Config("exec prUserApp " + _StockSharesSplit.UpdatedBy.Value.ToString() + ", -1");
            if (list != null && list.Count > 0)
            {
                return sharesSplit;
            }
            // The session's user id and session id fall back to the text null when absent. The
            // session id goes through SingleQuotesExceptNull, while the user id is concatenated as
            // is.
            List<UserData> list2 = await DTO.UserData("exec prUserData " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ", -1, " + sharesSplit.CreatedBy.Value.ToString() + ", " + 1.ToString() + ", " + 1.ToString());
            if (list2 != null && list2.Count > 0 && list2[0].IsActive && !list2[0].IsDeleted)
            {
                // A null table, no rows or a first cell of "0" means refusal. If the creator was
                // not found, or is inactive or deleted, this step is skipped and the row is
                // returned.
                DataTable dataTable = await ErpWeb.Services.MyCode.Utils.GetDTAsync("exec prUserAppAdd " + _StockSharesSplit.UpdatedBy.Value.ToString() + ", " + sharesSplit.CreatedBy.Value.ToString() + ", 3363", false, "", "");
                if (dataTable == null || dataTable.Rows.Count == 0 || dataTable.Rows[0][0].ToString() == "0")
                {
                    throw new Exception("Can't Continue Because you do Not have Access Layer to Handle Another User Data .. You can consult Your System Administrator !!");
                }
                dataTable = null;
            }
            list = null;
            list2 = null;
            return sharesSplit;
        }

        public static async Task<List<StockSharesSplit>> BeforeRead()
        {
            return DTO.StockSharesSplit(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.StockSharesSplit.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<StockSharesSplit>> BeforeReadEntryID(int EntryID)
        {
            // EntryID is an int formatted with the invariant culture, so it enters the procedure
            // call as plain digits.
            return DTO.StockSharesSplit(await ErpWeb.Services.MyCode.Utils.V("exec prStockSharesSplit_Select 'EntryID', " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Each argument may be the word null in any letter case. Otherwise tSearch must parse as
        /// an int and tSearchDate as a date, and both checks run before the procedure call.
        /// </summary>
        public static async Task<List<StockSharesSplit>> BeforeSearch(string tSearch, string tSearchDate)
        {
            if (!(tSearch.ToLower() == "null") && !int.TryParse(tSearch, out _))
            {
                throw new Exception("tSearch value should be Null or int..");
            }
            if (!(tSearchDate.ToLower() == "null") && !DateTime.TryParse(tSearchDate, out _))
            {
                throw new Exception("tSearchDate value should be Null 'or should be date as 2019-10-10'");
            }
            return DTO.StockSharesSplit(await ErpWeb.Services.MyCode.Utils.V("exec prStockSharesSplit_Search " + tSearch + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(tSearchDate)));
        }

        /// <summary>
        /// tSearch and tSearchDate fill ALL's second and third arguments, the places that other
        /// calls here fill with page number and page size.
        /// </summary>
        public static async Task<List<StockSharesSplit>> BeforeSearchOptions(string iOptions, int tSearch, int tSearchDate)
        {
            return DTO.StockSharesSplit(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.StockSharesSplit.ALL(iOptions, tSearch, tSearchDate)));
        }

        /// <summary>
        /// Appends " Top(n)" and then tCriteria after the ALL text; with top 10, the added text
        /// begins " Top(10)".
        /// </summary>
        public static async Task<List<StockSharesSplit>> BeforeSearchOptionsNRecords(string iOptions, string tCriteria, int top, int tSearch, int tSearchDate)
        {
            return DTO.StockSharesSplit(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.StockSharesSplit.ALL(iOptions, tSearch, tSearchDate) + " Top(" + top.ToString(CultureInfo.InvariantCulture) + ")" + tCriteria));
        }

        /// <summary>
        /// tCriteria must pass IsFilterCondition before it is appended to the ALL text; otherwise
        /// the method throws without querying.
        /// </summary>
        public static async Task<List<StockSharesSplit>> BeforeReadCriteria(string iOptions, int tSearch, int tSearchDate, string tCriteria)
        {
            if (!IsFilterCondition(tCriteria)) throw new Exception("Invalid filter");
            return DTO.StockSharesSplit(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.StockSharesSplit.ALL(iOptions, tSearch, tSearchDate) + tCriteria));
        }
        /// <summary>
        /// Builds the insert texts column by column: aExpr collects column names, dExpr and eExpr
        /// collect the same value list, and bExpr holds only the CriteriaName value. IsActive is
        /// always sent as null, and IsDeleted and SysRowVersion as 0, whatever the object holds.
        /// </summary>
        public static async Task<List<SupplierCriteria>> BeforeCreateThis(SupplierCriteria _SupplierCriteria)
        {
            await BusinessLogic.ValidateBeforePost(_SupplierCriteria, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string aExpr = "";
            string bExpr = "";
            string cExpr = "";
            string dExpr = "";
            string eExpr = "";
            cExpr = ErpWeb.Services.MyCode.Utils.valNull(_SupplierCriteria.CriteriaName);
            bExpr = bExpr + ", " + cExpr;
            dExpr = dExpr + ", " + cExpr;
            aExpr += ", CriteriaName";
            eExpr = eExpr + ", " + cExpr;
            cExpr = ErpWeb.Services.MyCode.Utils.valNull(_SupplierCriteria.CreatedBy.ToString(), true);
            dExpr = dExpr + ", " + cExpr;
            aExpr += ", CreatedBy";
            eExpr = eExpr + ", " + cExpr;
            cExpr = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(_SupplierCriteria.CreatedOn));
            dExpr = dExpr + ", " + cExpr;
            aExpr += ", CreatedOn";
            eExpr = eExpr + ", " + cExpr;
            cExpr = "null";
            dExpr = dExpr + ", " + cExpr;
            aExpr += ", IsActive";
            eExpr = eExpr + ", " + cExpr;
            cExpr = "0";
            dExpr = dExpr + ", " + cExpr;
            aExpr += ", IsDeleted";
            eExpr = eExpr + ", " + cExpr;
            cExpr = "0";
            dExpr = dExpr + ", " + cExpr;
            aExpr += ", SysRowVersion";
            eExpr = eExpr + ", " + cExpr;
            // Substring(2) cuts each leading ", ", so the column text becomes "CriteriaName,
            // CreatedBy, CreatedOn, IsActive, IsDeleted, SysRowVersion". In the bExpr text, any ",
            // " is turned into " and ".
            List<SupplierCriteria> result = DTO.SupplierCriteria(await ErpWeb.Services.MyCode.Utils.I("SupplierCriteria", aExpr.Substring(2), dExpr.Substring(2), eExpr.Substring(2), bExpr.Substring(2).Replace(", ", " and ")));
            aExpr = null;
            bExpr = null;
            cExpr = null;
            dExpr = null;
            eExpr = null;
            return result;
        }


        /// <summary>
        /// Returns null without calling Utils.K when none of CriteriaName, UpdatedBy, UpdatedOn or
        /// IsDeleted differs from the row that CRUD.PUT returns. Each differing incoming value is
        /// appended to cExpr after ", ", which Substring(2) removes at the write.
        /// </summary>
        public static async Task<List<SupplierCriteria>> BeforeEditThis(SupplierCriteria _SupplierCriteria)
        {
            await BusinessLogic.ValidateBeforePost(_SupplierCriteria, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string cExpr = "";
            string dExpr = "";
            string eExpr = "";
            string fExpr = "";
            // Runs after validation, and the object it returns is what every comparison below is
            // made against.
            SupplierCriteria oldCriteria = await CRUD.PUT(_SupplierCriteria);
            eExpr = ErpWeb.Services.MyCode.Utils.valNull(_SupplierCriteria.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // dExpr starts with " And ", five characters that Substring(5) cuts at the write,
            // leaving "EntryID = " plus the id.
            dExpr = dExpr + " And EntryID = " + eExpr;
            eExpr = ErpWeb.Services.MyCode.Utils.valNull(_SupplierCriteria.CriteriaName);
            fExpr = ErpWeb.Services.MyCode.Utils.valNull(oldCriteria.CriteriaName);
            if (eExpr != fExpr)
            {
                cExpr = cExpr + ", " + eExpr;
            }

            eExpr = ErpWeb.Services.MyCode.Utils.valNull(_SupplierCriteria.UpdatedBy.ToString(), true);
            fExpr = ErpWeb.Services.MyCode.Utils.valNull(oldCriteria.UpdatedBy.ToString(), true);
            if (eExpr != fExpr)
            {
                cExpr = cExpr + ", " + eExpr;
            }

            eExpr = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(_SupplierCriteria.UpdatedOn));
            fExpr = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(oldCriteria.UpdatedOn));
            if (eExpr != fExpr)
            {
                cExpr = cExpr + ", " + eExpr;
            }

            eExpr = ErpWeb.Services.MyCode.Utils.valNull(_SupplierCriteria.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            fExpr = ErpWeb.Services.MyCode.Utils.valNull(oldCriteria.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (eExpr != fExpr)
            {
                cExpr = cExpr + ", " + eExpr;
            }

            if (cExpr == "")
            {
                return null;
            }

            List<SupplierCriteria> result = DTO.SupplierCriteria(await ErpWeb.Services.MyCode.Utils.K("SupplierCriteria", cExpr.Substring(2), dExpr.Substring(5).Replace(", ", " and ")));
            cExpr = null;
            dExpr = null;
            eExpr = null;
            fExpr = null;
            return result;
        }

        /// <summary>
        /// Validation and CRUD.PUT run first, so a throw from either leaves the row in place.
        /// NotifyAfterPost runs only after Utils.M returns, and it receives the object CRUD.PUT
        /// gave back rather than the caller's copy. The method returns the int from Utils.M.
        /// </summary>
        public static async Task<int> BeforeDeleteThis(SupplierCriteria _SupplierCriteria)
        {
            await BusinessLogic.ValidateBeforePost(_SupplierCriteria, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            SupplierCriteria _SupplierCriteria2 = await CRUD.PUT(_SupplierCriteria);
            int result = await ErpWeb.Services.MyCode.Utils.M("SupplierCriteria", "EntryID = " + _SupplierCriteria.EntryID.ToString(CultureInfo.InvariantCulture));
            await BusinessLogic.NotifyAfterPost(_SupplierCriteria2, ErpWeb.Services.MyCode.Utils.CrudAction.Delete, "", false);
            return result;
        }
    }
}
