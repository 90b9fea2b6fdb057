/*
 * Handles filtered reads of WsRmtGetMerchantsHdr and full create, read, update and delete for
 * WsRmtGetMerchantsIn. Insert, update and delete each first await BusinessLogic.ValidateBeforePost
 * with the matching CrudAction. Update and delete then call CheckConcurrency, which re-reads by
 * EntryID, compares SysRowVersion and checks ownership, throwing to stop the write. Writes collect
 * separator-prefixed fragments, trim the first separator with Substring, and pass them to Utils.I,
 * K or M. Reads map each reader through the DTO method for its type. Update sends only changed
 * columns and returns null when nothing differs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class CRUD {

        public async static Task<List<WsRmtGetMerchantsHdr>> WsRmtGetMerchantsHdr(string SearchValue, int intOffSet, int intFetch, string ValueFilter)
        {
            // ValueFilter is appended verbatim after the ALL text, so it must pass
            // IsFilterCondition. intOffSet and intFetch take ALL's page and size positions.
            if (!IsFilterCondition(ValueFilter)) throw new Exception("Invalid filter");
            var objsda = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsRmtGetMerchantsHdr.ALL(SearchValue, intOffSet, intFetch) + ValueFilter);
            return DTO.WsRmtGetMerchantsHdr(objsda);
        }

        /// <summary>
        /// Insert. strCol holds the column list, strVal the values, and strColVal the col = val
        /// pairs. strSQL holds " AND col=val" conditions.
        /// </summary>
        public async static Task<List<WsRmtGetMerchantsIn>> WsRmtGetMerchantsIn(WsRmtGetMerchantsIn objWsRmtGetMerchantsIn)
        {
            string strCol = "";
            string strVal = "";
            string strSQL = "";
            string strColVal = "";
            string MyLongVariable;
            // Validation runs before any string is built, so a rejected object never reaches
            // Utils.I.
            await BusinessLogic.ValidateBeforePost(objWsRmtGetMerchantsIn, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            strCol = "";
            strVal = "";
            strSQL = "";
            MyLongVariable = "";
            strColVal = "";
            // Numeric and key fields pass true to valNull; text and dates do not.
            MyLongVariable = ErpWeb.Services.MyCode.Utils.valNull(objWsRmtGetMerchantsIn.WsRmtGetMerchantsHdrFK.ToString(CultureInfo.InvariantCulture), true);
            // Only the header FK adds to strSQL, so the condition text holds exactly one
            // comparison.
            strSQL = strSQL + " AND " + "WsRmtGetMerchantsHdrFK=" + MyLongVariable;
            strVal = strVal + ", " + MyLongVariable;
            strCol = strCol + ", " + "WsRmtGetMerchantsHdrFK";
            strColVal = strColVal + ", " + "WsRmtGetMerchantsHdrFK" + " = " + MyLongVariable;
            // Dates pass through Utils.ToDateString before valNull, as in the update comparison
            // below.
            MyLongVariable = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(objWsRmtGetMerchantsIn.DatePosted));
            strVal = strVal + ", " + MyLongVariable;
            strCol = strCol + ", " + "DatePosted";
            strColVal = strColVal + ", " + "DatePosted" + " = " + MyLongVariable;
            MyLongVariable = ErpWeb.Services.MyCode.Utils.valNull(objWsRmtGetMerchantsIn.TransactionId);
            strVal = strVal + ", " + MyLongVariable;
            strCol = strCol + ", " + "TransactionId";
            strColVal = strColVal + ", " + "TransactionId" + " = " + MyLongVariable;
            MyLongVariable = ErpWeb.Services.MyCode.Utils.valNull(objWsRmtGetMerchantsIn.MerchantFK.ToString(CultureInfo.InvariantCulture), true);
            strVal = strVal + ", " + MyLongVariable;
            strCol = strCol + ", " + "MerchantFK";
            strColVal = strColVal + ", " + "MerchantFK" + " = " + MyLongVariable;
            MyLongVariable = ErpWeb.Services.MyCode.Utils.valNull(objWsRmtGetMerchantsIn.CreatedBy.ToString(), true);
            strVal = strVal + ", " + MyLongVariable;
            strCol = strCol + ", " + "CreatedBy";
            strColVal = strColVal + ", " + "CreatedBy" + " = " + MyLongVariable;
            MyLongVariable = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(objWsRmtGetMerchantsIn.CreatedOn));
            strVal = strVal + ", " + MyLongVariable;
            strCol = strCol + ", " + "CreatedOn";
            strColVal = strColVal + ", " + "CreatedOn" + " = " + MyLongVariable;
            // UpdatedBy and UpdatedOn are always NULL and IsDeleted is always 0 on insert,
            // whatever the object holds.
            MyLongVariable = "NULL";
            strVal = strVal + ", " + MyLongVariable;
            strCol = strCol + ", " + "UpdatedBy";
            strColVal = strColVal + ", " + "UpdatedBy" + " = " + MyLongVariable;
            MyLongVariable = "NULL";
            strVal = strVal + ", " + MyLongVariable;
            strCol = strCol + ", " + "UpdatedOn";
            strColVal = strColVal + ", " + "UpdatedOn" + " = " + MyLongVariable;
            MyLongVariable = "0";
            strVal = strVal + ", " + MyLongVariable;
            strCol = strCol + ", " + "IsDeleted";
            strColVal = strColVal + ", " + "IsDeleted" + " = " + MyLongVariable;
            // Substring(2) removes the leading ", ", and Substring(5) removes the leading " AND ".
            // For example, " AND WsRmtGetMerchantsHdrFK=3" becomes "WsRmtGetMerchantsHdrFK=3".
            // Replace then puts "@EntryIDOut," before every "@" in that text.
            SqlDataReader objsda = await ErpWeb.Services.MyCode.Utils.I("WsRmtGetMerchantsIn", strCol.Substring(2), strVal.Substring(2), strColVal.Substring(2), strSQL.Substring(5).Replace("@", "@EntryIDOut,@"));
            return DTO.WsRmtGetMerchantsIn(objsda);
        }

        public async static Task<List<WsRmtGetMerchantsIn>> WsRmtGetMerchantsIn(int EntryID)
        {
            // The id is formatted as an invariant-culture integer. The NOLOCK hint reads without
            // waiting on locks, so the row may include uncommitted changes.
            SqlDataReader objsda = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM WsRmtGetMerchantsIn(NOLOCK) WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsRmtGetMerchantsIn(objsda);
        }

        /// <summary>
        /// Gate for update and delete. It throws when the row is missing or duplicated, its version
        /// differs, or rights are denied; otherwise it returns the stored row. Update uses that row
        /// as the baseline for change detection.
        /// </summary>
        public async static Task<WsRmtGetMerchantsIn> CheckConcurrency(WsRmtGetMerchantsIn objWsRmtGetMerchantsIn)
        {
            List<WsRmtGetMerchantsIn> objT;
            objT = await CRUD.WsRmtGetMerchantsIn(objWsRmtGetMerchantsIn.EntryID);
            // Zero rows and more than one row both count as deleted.
            if ((objT == null) || !(objT.Count == 1)) throw new Exception("Concurrency Error: Record was deleted!");
            WsRmtGetMerchantsIn currWsRmtGetMerchantsIn = objT[0];
            // Any SysRowVersion difference rejects the write, even when the two objects hold the
            // same field values.
            if (!(currWsRmtGetMerchantsIn.SysRowVersion == objWsRmtGetMerchantsIn.SysRowVersion)) throw new Exception("Concurrency Error: Record was updated by another user!");
            // Ownership is checked only when UpdatedBy and CreatedBy are both set and differ. For
            // example, creator 5 updating as user 5 returns immediately below.
            if (objWsRmtGetMerchantsIn.UpdatedBy != null && currWsRmtGetMerchantsIn.CreatedBy != null && currWsRmtGetMerchantsIn.CreatedBy.Value != objWsRmtGetMerchantsIn.UpdatedBy.Value)
            {
                List<Config> lstConfig;
                // Any Config row matched on the updater's id ends the checks with success.
                lstConfig = await DTO.Config("ErpUsers_In.UsrEntryID=" + objWsRmtGetMerchantsIn.UpdatedBy.Value.ToString() + "");
                if (lstConfig != null && lstConfig.Count > 0) return currWsRmtGetMerchantsIn;
                List<UserData> lstUserData;
                // The creator's row must have RoleFK 1 and be active and not deleted before the
                // DataTable check runs. Otherwise the checks end and the stored row is returned.
                lstUserData = await DTO.UserData("SELECT * FROM ErpUsers_In WHERE UsrEntryID = " + currWsRmtGetMerchantsIn.CreatedBy.Value.ToString() + " AND RoleFK = " + 1.ToString());
                if ((lstUserData != null) && (lstUserData.Count > 0) && lstUserData[0].IsActive && !lstUserData[0].IsDeleted)
                {
                    DataTable objDT = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT TOP 1 CASE WHEN CHARINDEX('EntryInsertAccount_" + objWsRmtGetMerchantsIn.UpdatedBy.Value.ToString() + ", " + currWsRmtGetMerchantsIn.CreatedBy.Value.ToString() + "%') AND T.type='U' AND T.name = 'tblErpSession_In'", false, "", "");
                    // No row, or a first cell reading "False", throws. Any other value lets the
                    // change through.
                    if ((objDT == null) || (objDT.Rows.Count == 0) || (objDT.Rows[0][0].ToString() == "False")) throw new Exception(@"Record was inserted by another admin, you cannot update this record!\r\nIf you want to update the record select create copy, change data and submit create.!");
                    objDT = null;
                }
                lstConfig = null;
                lstUserData = null;
            }
            return currWsRmtGetMerchantsIn;
        }

        /// <summary>
        /// Update. Each field of the incoming object and of the stored copy is formatted the same
        /// way, and only fields whose text differs are added to the SET list. For example, stored
        /// MerchantFK 4 and incoming 6 add ", MerchantFK = 6".
        /// </summary>
        public async static Task<List<WsRmtGetMerchantsIn>> WsRmtGetMerchantsInUpdate(WsRmtGetMerchantsIn objWsRmtGetMerchantsIn)
        {
            string strUpdateChanged = "";
            string strCol = "";
            string strVal = "";
            string strSQL = "";
            await BusinessLogic.ValidateBeforePost(objWsRmtGetMerchantsIn, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            strUpdateChanged = "";
            strCol = "";
            strVal = "";
            strSQL = "";
            WsRmtGetMerchantsIn objWsRmtGetMerchantsInCurr;
            // Must run before the comparisons, because every strVal below is read from the stored
            // copy it returns. Its exceptions also stop the update.
            objWsRmtGetMerchantsInCurr = await CRUD.CheckConcurrency(objWsRmtGetMerchantsIn);
            // strCol briefly holds the EntryID so the condition keys on EntryIDOut.
            strCol = ErpWeb.Services.MyCode.Utils.valNull(objWsRmtGetMerchantsIn.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strSQL = strSQL + " AND EntryIDOut = " + strCol + "";
            strCol = ErpWeb.Services.MyCode.Utils.valNull(objWsRmtGetMerchantsIn.WsRmtGetMerchantsHdrFK.ToString(CultureInfo.InvariantCulture), true);
            strVal = ErpWeb.Services.MyCode.Utils.valNull(objWsRmtGetMerchantsInCurr.WsRmtGetMerchantsHdrFK.ToString(CultureInfo.InvariantCulture), true);
            if ((strCol != strVal)) strUpdateChanged = strUpdateChanged + ", " + "WsRmtGetMerchantsHdrFK" + " = " + strCol;
            strCol = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(objWsRmtGetMerchantsIn.DatePosted));
            strVal = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(objWsRmtGetMerchantsInCurr.DatePosted));
            if ((strCol != strVal)) strUpdateChanged = strUpdateChanged + ", " + "DatePosted" + " = " + strCol;
            strCol = ErpWeb.Services.MyCode.Utils.valNull(objWsRmtGetMerchantsIn.TransactionId);
            strVal = ErpWeb.Services.MyCode.Utils.valNull(objWsRmtGetMerchantsInCurr.TransactionId);
            if ((strCol != strVal)) strUpdateChanged = strUpdateChanged + ", " + "TransactionId" + " = " + strCol;
            strCol = ErpWeb.Services.MyCode.Utils.valNull(objWsRmtGetMerchantsIn.MerchantFK.ToString(CultureInfo.InvariantCulture), true);
            strVal = ErpWeb.Services.MyCode.Utils.valNull(objWsRmtGetMerchantsInCurr.MerchantFK.ToString(CultureInfo.InvariantCulture), true);
            if ((strCol != strVal)) strUpdateChanged = strUpdateChanged + ", " + "MerchantFK" + " = " + strCol;
            strCol = ErpWeb.Services.MyCode.Utils.valNull(objWsRmtGetMerchantsIn.UpdatedBy.ToString(), true);
            strVal = ErpWeb.Services.MyCode.Utils.valNull(objWsRmtGetMerchantsInCurr.UpdatedBy.ToString(), true);
            if ((strCol != strVal)) strUpdateChanged = strUpdateChanged + ", " + "UpdatedBy" + " = " + strCol;
            strCol = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(objWsRmtGetMerchantsIn.UpdatedOn));
            strVal = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(objWsRmtGetMerchantsInCurr.UpdatedOn));
            if ((strCol != strVal)) strUpdateChanged = strUpdateChanged + ", " + "UpdatedOn" + " = " + strCol;
            strCol = ErpWeb.Services.MyCode.Utils.valNull(objWsRmtGetMerchantsIn.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strVal = ErpWeb.Services.MyCode.Utils.valNull(objWsRmtGetMerchantsInCurr.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if ((strCol != strVal)) strUpdateChanged = strUpdateChanged + ", " + "IsDeleted" + " = " + strCol;
            // When no field differs, null is returned and nothing is written, so callers must
            // handle a null list.
            if ((strUpdateChanged == ""))
            {
                return null;
            }
            else
            {
                // K receives the trimmed SET list and the condition text, which gets the same
                // "@EntryIDOut," rewrite as the insert.
                SqlDataReader objsda = await ErpWeb.Services.MyCode.Utils.K("WsRmtGetMerchantsIn", strUpdateChanged.Substring(2), strSQL.Substring(5).Replace("@", "@EntryIDOut,@"));
                return DTO.WsRmtGetMerchantsIn(objsda);
            }
        }

        /// <summary>
        /// Delete. It returns the int that Utils.M gives for the row's condition.
        /// </summary>
        public async static Task<int> WsRmtGetMerchantsInDelete(WsRmtGetMerchantsIn objWsRmtGetMerchantsIn)
        {
            string strEntryID = "";
            string strSQL = "";
            WsRmtGetMerchantsIn objWsRmtGetMerchantsInCurr;
            int intReturned;
            await BusinessLogic.ValidateBeforePost(objWsRmtGetMerchantsIn, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            strEntryID = "";
            strSQL = "";
            // Called so that a missing row, a changed version or denied rights stop the delete
            // before Utils.M runs.
            objWsRmtGetMerchantsInCurr = await CRUD.CheckConcurrency(objWsRmtGetMerchantsIn);
            strEntryID = objWsRmtGetMerchantsIn.EntryID.ToString(CultureInfo.InvariantCulture);
            if ((string.IsNullOrEmpty(strEntryID))) strEntryID = "NULL";
            // The leading " AND " is removed by Substring(5) below, leaving "EntryIDOut = "
            // followed by the id.
            strSQL = strSQL + " AND EntryIDOut = " + strEntryID + "";
            intReturned = await ErpWeb.Services.MyCode.Utils.M("WsRmtGetMerchantsIn", strSQL.Substring(5).Replace("@", "@EntryIDOut,@"));
            return intReturned;
        }

        public async static Task<List<WsRmtGetMerchantsIn>> WsRmtGetMerchantsIn()
        {
            // Unfiltered listing with empty search text and the default paging values.
            SqlDataReader objsda = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsRmtGetMerchantsIn.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsRmtGetMerchantsIn(objsda);
        }

    }
}
