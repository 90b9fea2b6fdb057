/*
 * Holds CRUD helpers for WsRmtReqLinkAccountIn rows, plus a filtered dataset read for
 * WsRmtReqLinkAccountHdr. Reads build SQL text, run it through Utils.V, and map the reader with
 * DTO. UpdateRecord reloads a row by EntryID and checks its version and the caller's access; Edit
 * and Delete call it after ValidateBeforePost and before writing. Create hands parallel field,
 * value, pair and condition lists to Utils.I. Edit passes only the changed columns to Utils.K, and
 * Delete passes a key condition to Utils.M. SQL fragments come from A.OTWB.B by number, and each
 * column uses the same number in Create and Edit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using A;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using Utils = ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {



        #region Dataset
        /// <summary>
        /// Gets the Entire Dataset
        /// </summary>
        /// <returns></returns>
        public static async Task<List<WsRmtReqLinkAccountHdr>> WsRmtReqLinkAccountHdr(string ExtraConditions = "", int CurrentPage = 1, int ItemsPerPage = 0, string AdditionalSQL = "")
        {
            // AdditionalSQL must pass IsFilterCondition and is appended after the generated query
            // with no separator. ItemsPerPage defaults to 0 when not given.
            if (!IsFilterCondition(AdditionalSQL)) throw new Exception("Invalid filter");
            SqlDataReader rd = await Utils.V(ErpWeb.Services.Models.WsRmtReqLinkAccountHdr.ALL(ExtraConditions, CurrentPage, ItemsPerPage) + AdditionalSQL);
            return DTO.WsRmtReqLinkAccountHdr(rd);
        }
        #endregion

        #region GetRecords

        /// <summary>
        /// Get Record by PrimaryKey
        /// </summary>
        /// <param name="EntryID"></param>
        /// <returns></returns>
        public static async Task<List<WsRmtReqLinkAccountIn>> WsRmtReqLinkAccountIn(int EntryID)
        {
            // The key lookup text from A.OTWB.B(1934720) is followed directly by EntryID,
            // formatted with the invariant culture.
            SqlDataReader rd = await Utils.V(A.OTWB.B(1934720) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsRmtReqLinkAccountIn(rd);
        }
        /// <summary>
        /// Get the first page of the Dataset (for Edit View)
        /// </summary>
        /// <returns></returns>
        public static async Task<List<WsRmtReqLinkAccountIn>> WsRmtReqLinkAccountIn()
        {
            // Returns the first page with default paging and no extra condition.
            SqlDataReader rd = await Utils.V(ErpWeb.Services.Models.WsRmtReqLinkAccountIn.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsRmtReqLinkAccountIn(rd);
        }

        #endregion

        #region Validation
        /// <summary>
        /// Get the Existing Record and check its Version and the User's Rights
        /// </summary>
        /// <param name="WsRmtReqLinkAccountIn"></param>
        /// <returns></returns>
        public static async Task<WsRmtReqLinkAccountIn> UpdateRecord(WsRmtReqLinkAccountIn WsRmtReqLinkAccountIn)
        {
            //Get Existing Record from Database
            List<WsRmtReqLinkAccountIn> oRec = await CRUD.WsRmtReqLinkAccountIn(WsRmtReqLinkAccountIn.EntryID);
            // Throws unless exactly one stored row matches the EntryID; a duplicate is rejected
            // the same way as a missing row.
            if (oRec == null || oRec.Count != 1)
                throw new Exception(A.OTWB.B(1492669));
            WsRmtReqLinkAccountIn oData = oRec[0];

            // A SysRowVersion that differs from the stored one stops the operation before anything
            // is written.
            if (oData.SysRowVersion != WsRmtReqLinkAccountIn.SysRowVersion)
                throw new Exception(A.OTWB.B(1492740));

            // The access checks apply only when both IDs are present and the updater is not the
            // creator.
            if (WsRmtReqLinkAccountIn.UpdatedBy != null && oData.CreatedBy != null && oData.CreatedBy.Value != WsRmtReqLinkAccountIn.UpdatedBy.Value)
            {
                var Config = await DTO.Config(A.OTWB.B(14533) + WsRmtReqLinkAccountIn.UpdatedBy.Value.ToString() + A.OTWB.B(14705));
                // A non-empty Config result for the updater skips the user and row-access lookups
                // entirely.
                if (Config == null || Config.Count == 0)
                {
                    // Session values fall back to the A.OTWB.B(1525) fragment when missing, and
                    // the creator ID plus two fixed values of 1 complete the user filter.
                    List<UserData> oUser = await DTO.UserData(A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + oData.CreatedBy.Value.ToString() + A.OTWB.B(16452) + 1.ToString() + A.OTWB.B(16477) + 1.ToString());
                    if (oUser != null && oUser.Count > 0 && oUser[0].IsActive && !oUser[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync(A.OTWB.B(1492892) + WsRmtReqLinkAccountIn.UpdatedBy.Value.ToString() + A.OTWB.B(2226) + oData.CreatedBy.Value.ToString() + A.OTWB.B(1492969));

                        // With an active, non-deleted user, a missing access row or a first cell
                        // equal to A.OTWB.B(1534) throws. If the user lookup finds no such record,
                        // no exception is raised.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == A.OTWB.B(1534))
                            throw new Exception(A.OTWB.B(1492988));
                        dt = null;
                    }
                }
            }
            // Returns the stored row; Edit compares each column of the incoming object against it.
            return oData;
        }
        #endregion

        #region Add, Edit, Delete
        /// <summary>
        /// Save the New Record
        /// </summary>
        /// <param name="WsRmtReqLinkAccountIn"></param>
        /// <returns></returns>
        public static async Task<List<WsRmtReqLinkAccountIn>> Create(WsRmtReqLinkAccountIn WsRmtReqLinkAccountIn)
        {
            //Check if new Record is Valid
            await BusinessLogic.ValidateBeforePost(WsRmtReqLinkAccountIn, Utils.CrudAction.Create);



            //Prepare SQL Statement
            string FieldList = "", ValueList = "", myValue = "", FieldAndValues = "", X = "";
            // Each field extends up to four strings, each entry starting with a separator.
            // FieldList, FieldAndValues and X fill the same roles as COLS, VALUS and UPD in the
            // header Create, and ValueList holds the condition. Only the header key, accountNo and
            // bankCode go into ValueList.
            myValue = Utils.valNull(WsRmtReqLinkAccountIn.WsRmtReqLinkAccountHdrFK.ToString(CultureInfo.InvariantCulture), true);
            ValueList = ValueList + A.OTWB.B(1934488) + myValue;
            FieldAndValues = FieldAndValues + A.OTWB.B(2226) + myValue;
            FieldList += A.OTWB.B(1934553);;
            X = X + A.OTWB.B(1934606) + myValue;
            myValue = Utils.valNull(WsRmtReqLinkAccountIn.accountNo);
            ValueList = ValueList + A.OTWB.B(1918791) + myValue;
            FieldAndValues = FieldAndValues + A.OTWB.B(2226) + myValue;
            FieldList += A.OTWB.B(1918826);;
            X = X + A.OTWB.B(1918849) + myValue;
            myValue = Utils.valNull(WsRmtReqLinkAccountIn.bankCode);
            ValueList = ValueList + A.OTWB.B(1918878) + myValue;
            FieldAndValues = FieldAndValues + A.OTWB.B(2226) + myValue;
            FieldList += A.OTWB.B(1918911);;
            X = X + A.OTWB.B(1918932) + myValue;
            // From DatePosted onward, fields go only into the value, column and pair lists, not
            // into the condition.
            myValue = Utils.valNull(Utils.ToDateString(WsRmtReqLinkAccountIn.DatePosted));
            FieldAndValues = FieldAndValues + A.OTWB.B(2226) + myValue;
            FieldList += A.OTWB.B(1887260);;
            X = X + A.OTWB.B(1887285) + myValue;
            myValue = Utils.valNull(WsRmtReqLinkAccountIn.CreatedBy.ToString(), true);
            FieldAndValues = FieldAndValues + A.OTWB.B(2226) + myValue;
            FieldList += A.OTWB.B(1492285);;
            X = X + A.OTWB.B(1492308) + myValue;
            myValue = Utils.valNull(Utils.ToDateString(WsRmtReqLinkAccountIn.CreatedOn));
            FieldAndValues = FieldAndValues + A.OTWB.B(2226) + myValue;
            FieldList += A.OTWB.B(1492337);;
            X = X + A.OTWB.B(1492360) + myValue;
            // These three columns get fixed fragments (1525, 1525, 1534) rather than values from
            // the incoming object.
            myValue = A.OTWB.B(1525);
            FieldAndValues = FieldAndValues + A.OTWB.B(2226) + myValue;
            FieldList += A.OTWB.B(1492389);;
            X = X + A.OTWB.B(1492412) + myValue;
            myValue = A.OTWB.B(1525);
            FieldAndValues = FieldAndValues + A.OTWB.B(2226) + myValue;
            FieldList += A.OTWB.B(1492441);;
            X = X + A.OTWB.B(1492464) + myValue;
            myValue = A.OTWB.B(1534);
            FieldAndValues = FieldAndValues + A.OTWB.B(2226) + myValue;
            FieldList += A.OTWB.B(1492493);;
            X = X + A.OTWB.B(1492516) + myValue;
            myValue = Utils.valNull(WsRmtReqLinkAccountIn.TransactionId);
            FieldAndValues = FieldAndValues + A.OTWB.B(2226) + myValue;
            FieldList += A.OTWB.B(1918959);;
            // TransactionId is the last field. The Utils.I call below trims the two-character lead
            // off the three lists with Substring(2) and the five-character lead off the condition
            // with Substring(5), then swaps fragment 1492606 for 1492621.
            X = X + A.OTWB.B(1918990) + myValue;
            //Execute SQL
            SqlDataReader rd = await Utils.I(A.OTWB.B(1934665),
                FieldList.Substring(2),
                FieldAndValues.Substring(2),
                X.Substring(2),
                ValueList.Substring(5).Replace(A.OTWB.B(1492606),A.OTWB.B(1492621)));
            return DTO.WsRmtReqLinkAccountIn(rd);
        }
        /// <summary>
        /// Saves the Edited Record
        /// </summary>
        /// <param name="WsRmtReqLinkAccountIn"></param>
        /// <returns></returns>
        public static async Task<List<WsRmtReqLinkAccountIn>> Edit(WsRmtReqLinkAccountIn WsRmtReqLinkAccountIn)
        {
            //Check if Edited is Valid
            await BusinessLogic.ValidateBeforePost(WsRmtReqLinkAccountIn, Utils.CrudAction.Edit);

            //Get Existing Record from Database
            string XChange = "", Original = "",xNew = "", xOld = "";
            // UpdateRecord throws on a missing row, a version mismatch or failed access before any
            // comparison is made.
            WsRmtReqLinkAccountIn oldData = await CRUD.UpdateRecord(WsRmtReqLinkAccountIn);

            //Prepare SQL Statement
            xNew = Utils.valNull(WsRmtReqLinkAccountIn.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Original += A.OTWB.B(1492638) + xNew;

            // Each column is formatted the same way for the new and stored values, and the
            // formatted strings are compared. Only differing columns are added to XChange; for
            // example, if only bankCode changed, XChange holds just that one pair.
            xNew = Utils.valNull(WsRmtReqLinkAccountIn.WsRmtReqLinkAccountHdrFK.ToString(CultureInfo.InvariantCulture), true);
            xOld = Utils.valNull(oldData.WsRmtReqLinkAccountHdrFK.ToString(CultureInfo.InvariantCulture), true);
            if (xNew != xOld) XChange = XChange + A.OTWB.B(1934606) + xNew;
            xNew = Utils.valNull(WsRmtReqLinkAccountIn.accountNo);
            xOld = Utils.valNull(oldData.accountNo);
            if (xNew != xOld) XChange = XChange + A.OTWB.B(1918849) + xNew;
            xNew = Utils.valNull(WsRmtReqLinkAccountIn.bankCode);
            xOld = Utils.valNull(oldData.bankCode);
            if (xNew != xOld) XChange = XChange + A.OTWB.B(1918932) + xNew;
            xNew = Utils.valNull(Utils.ToDateString(WsRmtReqLinkAccountIn.DatePosted));
            xOld = Utils.valNull(Utils.ToDateString(oldData.DatePosted));
            if (xNew != xOld) XChange = XChange + A.OTWB.B(1887285) + xNew;
            // UpdatedBy and UpdatedOn are compared like data columns, so a new update timestamp
            // alone counts as a change.
            xNew = Utils.valNull(WsRmtReqLinkAccountIn.UpdatedBy.ToString(), true);
            xOld = Utils.valNull(oldData.UpdatedBy.ToString(), true);
            if (xNew != xOld) XChange = XChange + A.OTWB.B(1492412) + xNew;
            xNew = Utils.valNull(Utils.ToDateString(WsRmtReqLinkAccountIn.UpdatedOn));
            xOld = Utils.valNull(Utils.ToDateString(oldData.UpdatedOn));
            if (xNew != xOld) XChange = XChange + A.OTWB.B(1492464) + xNew;
            // IsDeleted is compared too, so a soft-delete flag set through Edit is written as an
            // ordinary change.
            xNew = Utils.valNull(WsRmtReqLinkAccountIn.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            xOld = Utils.valNull(oldData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (xNew != xOld) XChange = XChange + A.OTWB.B(1492516) + xNew;
            xNew = Utils.valNull(WsRmtReqLinkAccountIn.TransactionId);
            xOld = Utils.valNull(oldData.TransactionId);
            if (xNew != xOld) XChange = XChange + A.OTWB.B(1918990) + xNew;

            //Execute SQL only if there are Changes
            if (XChange == "")
                return null;

            // This runs only when at least one column differed. With no differences the method has
            // already returned null, not an empty list, so callers must handle null.
            SqlDataReader rd = await Utils.K(A.OTWB.B(1934665), XChange.Substring(2),
                Original.Substring(5).Replace(A.OTWB.B(1492606),A.OTWB.B(1492621)));
            return DTO.WsRmtReqLinkAccountIn(rd);
        }
        /// <summary>
        /// Changes Record to Deleted
        /// </summary>
        /// <param name="WsRmtReqLinkAccountIn"></param>
        /// <returns></returns>
        public static async Task<int> Delete(WsRmtReqLinkAccountIn WsRmtReqLinkAccountIn)
        {
            // Validation runs with the Delete action before the existing row is reloaded.
            await BusinessLogic.ValidateBeforePost(WsRmtReqLinkAccountIn, Utils.CrudAction.Delete);

            //Get Existing Record from Database
            string XChange = "", Original = "";
            // UpdateRecord is called for its version and access checks; if any check fails it
            // throws, and the delete never runs.
            WsRmtReqLinkAccountIn oldData = await CRUD.UpdateRecord(WsRmtReqLinkAccountIn);

            Original = WsRmtReqLinkAccountIn.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Original))
                Original = A.OTWB.B(1525);
            // The key condition uses the same fragment as Edit's Original, so Substring(5) strips
            // the same five-character lead.
            XChange += A.OTWB.B(1492638) + Original;


            // Utils.M receives the table fragment and the key condition and returns an int.
            return await Utils.M(A.OTWB.B(1934665),
                XChange.Substring(5).Replace(A.OTWB.B(1492606),A.OTWB.B(1492621)));
        }
        #endregion
    }

}
