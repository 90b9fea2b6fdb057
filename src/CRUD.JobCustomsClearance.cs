/*
 * Deletes, updates and reads JobCustomsClearance rows. Delete and Put first validate, then call
 * CheckBeforeUpdate. CheckBeforeUpdate fetches the stored row by EntryID and applies the same
 * existence, row-version and supervision chain as UpdateAsync, with the same message keys. Put
 * compares each incoming field with the stored one and sends only the changed ones, with the key,
 * to Utils.K; Delete sends only the key to Utils.M. Both use the table text B(2150100) and the
 * field prefixes that CreateAsync uses, so insert, update and delete share those fragments.
 */
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Web;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the int from Utils.M; CheckBeforeUpdate runs only for its checks, so a missing,
        /// stale or unpermitted record throws before any delete.
        /// </summary>
        public async static System.Threading.Tasks.Task<int> Delete(JobCustomsClearance objJobCustomsClearanceParam)
        {          
            await BusinessLogic.ValidateBeforePost(objJobCustomsClearanceParam, Utils.CrudAction.Delete);
            string strSqlCommand = "";
            string strFrom = "";
            await CheckBeforeUpdate(objJobCustomsClearanceParam);

            strFrom = objJobCustomsClearanceParam.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strFrom)) strFrom = global::A.OTWB.B(1525);
            // The key is one entry behind the B(1492638) prefix; Substring(5) then drops the start
            // of that prefix, and Replace rewrites the same fragment that CreateAsync rewrites in
            // InsertFieldsL.
            strSqlCommand = strSqlCommand + global::A.OTWB.B(1492638) + strFrom;
            return await Utils.M(global::A.OTWB.B(2150100), strSqlCommand.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

        }
        /// <summary>
        /// Returns null when no field differs, otherwise the rows mapped from Utils.K.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<JobCustomsClearance>> Put(JobCustomsClearance objJobCustomsClearanceParam)
        {
            await BusinessLogic.ValidateBeforePost(objJobCustomsClearanceParam, Utils.CrudAction.Edit);

            string strDiff = "";
            string strSqlCommand = "";
            string strFrom = "";
            string strTo = "";
            // The stored row is the baseline for every comparison below; CheckBeforeUpdate throws
            // first if the record is missing, stale or not permitted.
            JobCustomsClearance objJobCustomsClearance = await CheckBeforeUpdate(objJobCustomsClearanceParam);


            strFrom = objJobCustomsClearanceParam.EntryID.ToString(CultureInfo.InvariantCulture);
            strFrom = Utils.valNull(strFrom, true);
            // strSqlCommand holds only the key, built exactly as in Delete.
            strSqlCommand = strSqlCommand + global::A.OTWB.B(1492638) + strFrom;



            strFrom = objJobCustomsClearanceParam.JobFK.ToString(CultureInfo.InvariantCulture);
            strFrom = Utils.valNull(strFrom, true);
            strTo = Utils.valNull(objJobCustomsClearance.JobFK.ToString(CultureInfo.InvariantCulture), true);
            // When the texts differ, the incoming value, not the stored one, is appended after the
            // same prefix that CreateAsync uses for this field in InsertFieldsJSONR.
            if (strFrom != strTo) strDiff = strDiff + global::A.OTWB.B(1547140) + strFrom;


            strFrom = objJobCustomsClearanceParam.ClearancePortFK.ToString(CultureInfo.InvariantCulture);
            strFrom = Utils.valNull(strFrom, true);
            strTo = Utils.valNull(objJobCustomsClearance.ClearancePortFK.ToString(CultureInfo.InvariantCulture), true);
            if (strFrom != strTo) strDiff = strDiff + global::A.OTWB.B(2149799) + strFrom;


            // ClearingAgent is read with ?. here, so a null on either side reaches valNull as null
            // instead of throwing.
            strFrom = objJobCustomsClearanceParam.ClearingAgent?.ToString(CultureInfo.InvariantCulture);
            strFrom = Utils.valNull(strFrom, true);
            strTo = Utils.valNull(objJobCustomsClearance.ClearingAgent?.ToString(CultureInfo.InvariantCulture), true);
            if (strFrom != strTo) strDiff = strDiff + global::A.OTWB.B(1809462) + strFrom;


            strFrom = Utils.valNull(objJobCustomsClearanceParam.GoodsWeightKg.ToString(), true);
            strTo = Utils.valNull(objJobCustomsClearance.GoodsWeightKg.ToString(), true);
            if (strFrom != strTo) strDiff = strDiff + global::A.OTWB.B(2149871) + strFrom;


            // A missing GoodsValue becomes an empty string on both sides, so two nulls compare
            // equal and produce no entry.
            strFrom = Utils.valNull(objJobCustomsClearanceParam.GoodsValue?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            strTo = Utils.valNull(objJobCustomsClearance.GoodsValue?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (strFrom != strTo) strDiff = strDiff + global::A.OTWB.B(2149933) + strFrom;


            strFrom = Utils.valNull(objJobCustomsClearanceParam.GoodsCurrencyFK.ToString(), true);
            strTo = Utils.valNull(objJobCustomsClearance.GoodsCurrencyFK.ToString(), true);
            if (strFrom != strTo) strDiff = strDiff + global::A.OTWB.B(2149999) + strFrom;


            strFrom = objJobCustomsClearanceParam.ShippedFrom.ToString(CultureInfo.InvariantCulture);
            strFrom = Utils.valNull(strFrom, true);
            strTo = Utils.valNull(objJobCustomsClearance.ShippedFrom.ToString(CultureInfo.InvariantCulture), true);
            if (strFrom != strTo) strDiff = strDiff + global::A.OTWB.B(2150067) + strFrom;



            strFrom = objJobCustomsClearanceParam.Amount.ToString(CultureInfo.InvariantCulture);
            strFrom = Utils.valNull(strFrom, true);
            strTo = Utils.valNull(objJobCustomsClearance.Amount.ToString(CultureInfo.InvariantCulture), true);
            if (strFrom != strTo) strDiff = strDiff + global::A.OTWB.B(1501474) + strFrom;


            strFrom = Utils.valNull(objJobCustomsClearanceParam.CurrencyFK.ToString(), true);
            strTo = Utils.valNull(objJobCustomsClearance.CurrencyFK.ToString(), true);
            if (strFrom != strTo) strDiff = strDiff + global::A.OTWB.B(1506558) + strFrom;


            // Dates are compared as ToDateString text, so two values that format the same count as
            // unchanged.
            strFrom = Utils.valNull(Utils.ToDateString(objJobCustomsClearanceParam.TransDate));
            strTo = Utils.valNull(Utils.ToDateString(objJobCustomsClearance.TransDate));
            if (strFrom != strTo) strDiff = strDiff + global::A.OTWB.B(1499653) + strFrom;


            strFrom = Utils.valNull(objJobCustomsClearanceParam.Reference);
            strTo = Utils.valNull(objJobCustomsClearance.Reference);
            if (strFrom != strTo) strDiff = strDiff + global::A.OTWB.B(1962734) + strFrom;


            strFrom = Utils.valNull(objJobCustomsClearanceParam.Notes);
            strTo = Utils.valNull(objJobCustomsClearance.Notes);
            if (strFrom != strTo) strDiff = strDiff + global::A.OTWB.B(1493964) + strFrom;


            strFrom = Utils.valNull(objJobCustomsClearanceParam.GoodsReceivedNotesFK.ToString(), true);
            strTo = Utils.valNull(objJobCustomsClearance.GoodsReceivedNotesFK.ToString(), true);
            if (strFrom != strTo) strDiff = strDiff + global::A.OTWB.B(1781513) + strFrom;


            // UpdatedBy, UpdatedOn and IsDeleted reuse the prefixes under which CreateAsync always
            // sends its fixed obj16, obj17 and obj18; here they carry the caller's values when
            // those differ.
            strFrom = Utils.valNull(objJobCustomsClearanceParam.UpdatedBy.ToString(), true);
            strTo = Utils.valNull(objJobCustomsClearance.UpdatedBy.ToString(), true);
            if (strFrom != strTo) strDiff = strDiff + global::A.OTWB.B(1492412) + strFrom;


            strFrom = Utils.valNull(Utils.ToDateString(objJobCustomsClearanceParam.UpdatedOn));
            strTo = Utils.valNull(Utils.ToDateString(objJobCustomsClearance.UpdatedOn));
            if (strFrom != strTo) strDiff = strDiff + global::A.OTWB.B(1492464) + strFrom;


            strFrom = objJobCustomsClearanceParam.IsDeleted.ToString(CultureInfo.InvariantCulture);
            strFrom = Utils.valNull(strFrom, true);
            strTo = Utils.valNull(objJobCustomsClearance.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strFrom != strTo) strDiff = strDiff + global::A.OTWB.B(1492516) + strFrom;


            // CreatedBy and CreatedOn have no comparison, so they never appear in strDiff.
            strFrom = Utils.valNull(objJobCustomsClearanceParam.CostAllocation.ToString(), true);
            strTo = Utils.valNull(objJobCustomsClearance.CostAllocation.ToString(), true);
            if (strFrom != strTo) strDiff = strDiff + global::A.OTWB.B(2127643) + strFrom;


            strFrom = Utils.valNull(objJobCustomsClearanceParam.ItemCount.ToString(), true);
            strTo = Utils.valNull(objJobCustomsClearance.ItemCount.ToString(), true);
            if (strFrom != strTo) strDiff = strDiff + global::A.OTWB.B(2127740) + strFrom;


            // An unchanged record produces no write and a null result, not an empty list.
            if (strDiff == "") return null;

            // Substring(2) removes the leading separator from the first diff entry, and the key
            // gets the same five-character trim and Replace as in Delete.
            SqlDataReader objSqlDataReader = await Utils.K(global::A.OTWB.B(2150100), strDiff.Substring(2),
                strSqlCommand.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.JobCustomsClearance(objSqlDataReader);

        }
        /// <summary>
        /// Returns the stored row or throws; the checks run in order and stop at the first failure.
        /// </summary>
        private async static System.Threading.Tasks.Task<JobCustomsClearance> CheckBeforeUpdate(JobCustomsClearance objJobCustomsClearanceParam)
        {
            List<JobCustomsClearance> ListOfJobCustomsClearance = await JobCustomsClearance(objJobCustomsClearanceParam.EntryID);
            // Zero or several rows give the same not-found message, so EntryID must match exactly
            // one record.
            if (ListOfJobCustomsClearance == null || ListOfJobCustomsClearance.Count != 1)
            {
                throw new Exception(global::A.OTWB.B(1492669));
            }

            JobCustomsClearance objJobCustomsClearance = ListOfJobCustomsClearance[0];
            // The stored SysRowVersion must equal the caller's; a save by anyone since the caller
            // loaded the record makes this throw.
            if (!(objJobCustomsClearance.SysRowVersion == objJobCustomsClearanceParam.SysRowVersion)) throw new Exception(global::A.OTWB.B(1492740));

            // The supervision chain applies only when UpdatedBy and CreatedBy both have values and
            // differ; a creator editing their own record skips it.
            if (objJobCustomsClearanceParam.UpdatedBy.HasValue && objJobCustomsClearance.CreatedBy.HasValue && objJobCustomsClearance.CreatedBy.Value != objJobCustomsClearanceParam.UpdatedBy.Value)
            {
                List<Config> ListOfConfig = await DTO.Config(global::A.OTWB.B(14533) + objJobCustomsClearanceParam.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // A matching Config row accepts the edit and skips the user and table checks.
                if (ListOfConfig != null && ListOfConfig.Count > 0) return objJobCustomsClearance;

                List<UserData> ListOfUserData = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + objJobCustomsClearance.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                if (ListOfUserData != null && ListOfUserData.Count > 0 && ListOfUserData[0].IsActive && !ListOfUserData[0].IsDeleted)
                {
                    DataTable objDataTable = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + objJobCustomsClearanceParam.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + objJobCustomsClearance.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // Throws when the query returns no row or its first cell reads as B(1534), the
                    // same rule as in UpdateAsync.
                    if (objDataTable == null || objDataTable.Rows.Count == 0 || objDataTable.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }

            return objJobCustomsClearance;
        }
        public async static System.Threading.Tasks.Task<List<JobCustomsClearance>> JobCustomsClearance(int intEntryID)
        {
            // Reads by id formatted invariantly; CheckBeforeUpdate depends on this returning
            // exactly one row for an existing EntryID.
            SqlDataReader objSqlDataReader = await Utils.V(global::A.OTWB.B(2150151) + intEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.JobCustomsClearance(objSqlDataReader);
        }
        public async static System.Threading.Tasks.Task<List<JobCustomsClearance>> JobCustomsClearance()
        {
            // Empty condition with the default page number and size.
            SqlDataReader objSqlDataReader = await Utils.V(ErpWeb.Services.Models.JobCustomsClearance.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.JobCustomsClearance(objSqlDataReader);
        }
        public async static System.Threading.Tasks.Task<List<JobCustomsClearance>> JobCustomsClearance(string strCondition, int intPageNumber, int intRowsPerPage)
        {
            // strCondition goes into ALL together with the page number and rows per page.
            SqlDataReader objSqlDataReader = await Utils.V(ErpWeb.Services.Models.JobCustomsClearance.ALL(strCondition, intPageNumber, intRowsPerPage));
            return DTO.JobCustomsClearance(objSqlDataReader);
        }
        public async static System.Threading.Tasks.Task<List<JobCustomsClearance>> JobCustomsClearance(string strEntryID, string strJobFK, string strClearancePortFK, string strTransDate, string strGoodsCurrencyFK, string strShippedFrom)
        {

            int intTryInt;
            DateTime datTryDate;

            // Each filter is either the B(1525) text in any letter case or must parse:
            // strTransDate as a DateTime, the other five as ints. The first failure throws, and a
            // null argument throws from ToLower.
            if (strEntryID.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(strEntryID, out intTryInt))
            {
                throw new Exception(global::A.OTWB.B(2127917));
            }
            if (strJobFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(strJobFK, out intTryInt))
            {
                throw new Exception(global::A.OTWB.B(2150276));
            }
            if (strClearancePortFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(strClearancePortFK, out intTryInt))
            {
                throw new Exception(global::A.OTWB.B(1853001));
            }
            if (strTransDate.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(strTransDate, out datTryDate))
            {
                throw new Exception(global::A.OTWB.B(2128186));
            }
            if (strGoodsCurrencyFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(strGoodsCurrencyFK, out intTryInt))
            {
                throw new Exception(global::A.OTWB.B(2128269));
            }
            if (strShippedFrom.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(strShippedFrom, out intTryInt))
            {
                throw new Exception(global::A.OTWB.B(2128368));
            }

            // The six strings are spliced verbatim, in parameter order, between fixed fragments;
            // only the checks above bound their content.
            SqlDataReader objSqlDataReader = await Utils.V(global::A.OTWB.B(2150367) + strEntryID + global::A.OTWB.B(2149717) + strJobFK + global::A.OTWB.B(1854488) + strClearancePortFK + global::A.OTWB.B(2128823) + strTransDate + global::A.OTWB.B(2128866) + strGoodsCurrencyFK + global::A.OTWB.B(2128947) + strShippedFrom + global::A.OTWB.B(1508159));

            return DTO.JobCustomsClearance(objSqlDataReader);
        }
    }
}
