/*
 * Reads inspection type fees with an extra caller condition, and reads, inserts, updates and
 * deletes invoice discounts. Every write first calls BusinessLogic.ValidateBeforePost. The insert
 * builds a column list, a value list, an assignment list and a match condition in one pass and
 * hands them to Utils.I. Update and delete reload the stored row through valInvoiceDiscount, which
 * checks existence, row version and ownership. The update then sends only the changed columns to
 * Utils.K, and the delete calls Utils.M. Reads run through Utils.V and are mapped to lists by DTO.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region InspectionTypeFees

        public static async Task<List<InspectionTypeFees>> InspectionTypeFees(String Search, int Offset, int PageSize, String sqlConditions)
        {
            // sqlConditions must pass IsFilterCondition. It is then appended unchanged after the
            // paged query that ALL builds from Search, Offset and PageSize.
            if (!IsFilterCondition(sqlConditions)) throw new Exception("Invalid filter");
            List<InspectionTypeFees> L = null;

            SqlDataReader D = await Utils.V(ErpWeb.Services.Models.InspectionTypeFees.ALL(Search, Offset, PageSize) + sqlConditions);
            L = DTO.InspectionTypeFees(D);
            return L;
        }



        #endregion

        #region InvoiceDiscount

        public static async Task<List<InvoiceDiscount>> InvoiceDiscount(int EntryID)
        {
            // The key comes from an int formatted with the invariant culture, so it contains only
            // digits and possibly a minus sign.
            String EntryIDList = EntryID.ToString(CultureInfo.InvariantCulture);

            List<InvoiceDiscount> R = null;

            SqlDataReader D = await Utils.V("select * from InvoiceDiscount where EntryID = " + EntryIDList);
            R = DTO.InvoiceDiscount(D);
            return R;
        }



        public static async Task<List<InvoiceDiscount>> InvoiceDiscount()
        {
            List<InvoiceDiscount> L = null;

            // Uses an empty filter with the default page number and page size.
            SqlDataReader D = await Utils.V(ErpWeb.Services.Models.InvoiceDiscount.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            L = DTO.InvoiceDiscount(D);
            return L;
        }



        public static async Task<List<InvoiceDiscount>> InsertInvoiceDiscount(InvoiceDiscount InvoiceDiscount)
        {
            await BusinessLogic.ValidateBeforePost(InvoiceDiscount, Utils.CrudAction.Create);
            string ValuesList = "", Columns = "", Column = "", Value = "", Params = "";

            // Each statement formats one column's literal and appends it to the column, value and
            // assignment lists. Only InvoiceFK and DiscountTypeFK also go into Params, so those
            // two make up the match condition.
            Column = Utils.valNull(InvoiceDiscount.InvoiceFK.ToString(CultureInfo.InvariantCulture), true); Params = Params + " AND InvoiceFK = " + Column; Columns = Columns + ", InvoiceFK"; Value = Value + ", " + Column; ValuesList = ValuesList + ", InvoiceFK = " + Column;
            Column = Utils.valNull(InvoiceDiscount.DiscountTypeFK.ToString(), true); Params = Params + " AND DiscountTypeFK = " + Column; Columns = Columns + ", DiscountTypeFK"; Value = Value + ", " + Column; ValuesList = ValuesList + ", DiscountTypeFK = " + Column;
            // A null DiscountAmount becomes an empty string before valNull formats it.
            Column = Utils.valNull(InvoiceDiscount.DiscountAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true); Columns = Columns + ", DiscountAmount"; Value = Value + ", " + Column; ValuesList = ValuesList + ", DiscountAmount = " + Column;
            Column = Utils.valNull(InvoiceDiscount.PostingChartFK.ToString(), true); Columns = Columns + ", PostingChartFK"; Value = Value + ", " + Column; ValuesList = ValuesList + ", PostingChartFK = " + Column;
            Column = Utils.valNull(InvoiceDiscount.Notes); Columns = Columns + ", Notes"; Value = Value + ", " + Column; ValuesList = ValuesList + ", Notes = " + Column;
            Column = Utils.valNull(InvoiceDiscount.CreatedBy.ToString(), true); Columns = Columns + ", CreatedBy"; Value = Value + ", " + Column; ValuesList = ValuesList + ", CreatedBy = " + Column;
            Column = Utils.valNull(Utils.ToDateString(InvoiceDiscount.CreatedOn)); Columns = Columns + ", CreatedOn"; Value = Value + ", " + Column; ValuesList = ValuesList + ", CreatedOn = " + Column;
            // A new row always gets NULL UpdatedBy and UpdatedOn and IsDeleted 0, whatever the
            // object holds.
            Column = "NULL"; Columns = Columns + ", UpdatedBy"; Value = Value + ", " + Column; ValuesList = ValuesList + ", UpdatedBy = " + Column;
            Column = "NULL"; Columns = Columns + ", UpdatedOn"; Value = Value + ", " + Column; ValuesList = ValuesList + ", UpdatedOn = " + Column;
            Column = "0"; Columns = Columns + ", IsDeleted"; Value = Value + ", " + Column; ValuesList = ValuesList + ", IsDeleted = " + Column;

            // Substring(2) drops the leading ", " from each list. Substring(5) drops the leading "
            // AND " from Params, leaving "InvoiceFK = … AND DiscountTypeFK = …".
            return DTO.InvoiceDiscount(await Utils.I("InvoiceDiscount", Columns.Substring(2), Value.Substring(2), ValuesList.Substring(2), Params.Substring(5).Replace(" = @", ", ")));
        }



        public static async Task<List<InvoiceDiscount>> UpdateInvoiceDiscount(InvoiceDiscount InvoiceDiscount)
        {
            await BusinessLogic.ValidateBeforePost(InvoiceDiscount, Utils.CrudAction.Edit);

            string ValuesList = "", Params = "";
            // The reload and its checks run before any change is built, so a stale or missing row
            // stops the update.
            InvoiceDiscount oInvoiceDiscount = await valInvoiceDiscount(InvoiceDiscount);

            String sV1 = "", sV2 = "";
            // EntryID only goes into the key text, never into the changed-column list.
            sV1 = Utils.valNull(InvoiceDiscount.EntryID.ToString(CultureInfo.InvariantCulture), true); Params = Params + ", @EntryID = '" + sV1;
            // Each column's new literal is compared with the stored one, and only differences are
            // added. CreatedBy and CreatedOn are never updated here.
            sV1 = Utils.valNull(InvoiceDiscount.InvoiceFK.ToString(CultureInfo.InvariantCulture), true); sV2 = Utils.valNull(oInvoiceDiscount.InvoiceFK.ToString(CultureInfo.InvariantCulture), true); if (sV1 != sV2) ValuesList = ValuesList + ", InvoiceFK = " + sV1;
            sV1 = Utils.valNull(InvoiceDiscount.DiscountTypeFK.ToString(), true); sV2 = Utils.valNull(oInvoiceDiscount.DiscountTypeFK.ToString(), true); if (sV1 != sV2) ValuesList = ValuesList + ", DiscountTypeFK = " + sV1;
            sV1 = Utils.valNull(InvoiceDiscount.DiscountAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true); sV2 = Utils.valNull(oInvoiceDiscount.DiscountAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true); if (sV1 != sV2) ValuesList = ValuesList + ", DiscountAmount = " + sV1;
            sV1 = Utils.valNull(InvoiceDiscount.PostingChartFK.ToString(), true); sV2 = Utils.valNull(oInvoiceDiscount.PostingChartFK.ToString(), true); if (sV1 != sV2) ValuesList = ValuesList + ", PostingChartFK = " + sV1;
            sV1 = Utils.valNull(InvoiceDiscount.Notes); sV2 = Utils.valNull(oInvoiceDiscount.Notes); if (sV1 != sV2) ValuesList = ValuesList + ", Notes = " + sV1;
            sV1 = Utils.valNull(InvoiceDiscount.UpdatedBy.ToString(), true); sV2 = Utils.valNull(oInvoiceDiscount.UpdatedBy.ToString(), true); if (sV1 != sV2) ValuesList = ValuesList + ", UpdatedBy = " + sV1;
            sV1 = Utils.valNull(Utils.ToDateString(InvoiceDiscount.UpdatedOn)); sV2 = Utils.valNull(Utils.ToDateString(oInvoiceDiscount.UpdatedOn)); if (sV1 != sV2) ValuesList = ValuesList + ", UpdatedOn = " + sV1;
            sV1 = Utils.valNull(InvoiceDiscount.IsDeleted.ToString(CultureInfo.InvariantCulture), true); sV2 = Utils.valNull(oInvoiceDiscount.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (sV1 != sV2) ValuesList = ValuesList + ", IsDeleted = " + sV1;

            // With no differences, the method returns null and makes no database call.
            if (ValuesList == "") return null;

            // Substring(2) drops the leading ", " from both the assignment list and the key text.
            return DTO.InvoiceDiscount(await Utils.K("InvoiceDiscount", ValuesList.Substring(2), Params.Substring(2).Replace(" = @", ", ")));
        }



        public static async Task<int> DeleteInvoiceDiscount(InvoiceDiscount InvoiceDiscount)
        {
            await BusinessLogic.ValidateBeforePost(InvoiceDiscount, Utils.CrudAction.Delete);

            String Params = "", sDeleteKey = "";
            // The stored row is used only for its checks. A version mismatch or missing row throws
            // before the delete.
            InvoiceDiscount oInvoiceDiscount = await valInvoiceDiscount(InvoiceDiscount);

            sDeleteKey = InvoiceDiscount.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(sDeleteKey)) sDeleteKey = "NULL";
            Params = Params + ", @EntryID = '" + sDeleteKey;

            // For EntryID 5, Params is ", @EntryID = '5", which becomes "@EntryID = '5" after
            // Substring(2). That text is passed to Utils.M, and its int result is returned.
            return await Utils.M("InvoiceDiscount", Params.Substring(2).Replace(" = @", ", "));
        }



        /// <summary>
        /// Returns the single stored row after checking it exists, is unchanged and may be edited
        /// by UpdatedBy. Otherwise it throws.
        /// </summary>
        private static async Task<InvoiceDiscount> valInvoiceDiscount(InvoiceDiscount InvoiceDiscount)
        {
            List<InvoiceDiscount> InvoiceDiscountList = await CRUD.InvoiceDiscount(InvoiceDiscount.EntryID);
            // Zero rows or more than one row both count as not found.
            if (InvoiceDiscountList == null || InvoiceDiscountList.Count != 1) throw new Exception("InvoiceDiscount | Entry does not exist");

            InvoiceDiscount RecordSelected = InvoiceDiscountList[0];

            // Optimistic concurrency: the caller's SysRowVersion must equal the stored one.
            if (RecordSelected.SysRowVersion != InvoiceDiscount.SysRowVersion) throw new Exception("InvoiceDiscount | Entry has been updated by another user");

            // Ownership is checked only when both ids are set and differ. An edit by the creator,
            // or a missing id, goes through.
            if (InvoiceDiscount.UpdatedBy != null && RecordSelected.CreatedBy != null)
                if (RecordSelected.CreatedBy.Value != InvoiceDiscount.UpdatedBy.Value)
                {
                    List<Config> oCfg = await DTO.Config(@" and a.EntryID = " + InvoiceDiscount.UpdatedBy.Value.ToString() + @" ");
                    // If the Config lookup for the editor returns any row, the remaining checks
                    // are skipped.
                    if (oCfg == null || oCfg.Count == 0)
                    {
                        List<UserData> oU = await DTO.UserData(@"; exec spHasReadPrivs " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", '" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + @"', " + RecordSelected.CreatedBy.Value.ToString() + ", " + 1.ToString() + ", " + 1.ToString());
                        // Only an active, non-deleted creator leads to the update-privilege check.
                        // Otherwise the edit is allowed.
                        if (oU != null && oU.Count > 0 && oU[0].IsActive && !oU[0].IsDeleted)
                        {
                            DataTable dt = await Utils.GetDTAsync("exec spHasUpdatePrivs " + InvoiceDiscount.UpdatedBy.Value.ToString() + @", " + RecordSelected.CreatedBy.Value.ToString() + @""); //no need to prevent injection
                            // An empty result or a "0" from spHasUpdatePrivs for the editor and
                            // creator pair throws.
                            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("InvoiceDiscount record is not owned by the current user: contact your system administrator, please");
                            dt = null;
                        }
                        oU = null;
                    }
                    oCfg = null;
                }

            // Callers use this stored copy as the baseline for finding changed columns.
            return RecordSelected;
        }

        #endregion
    }
}
