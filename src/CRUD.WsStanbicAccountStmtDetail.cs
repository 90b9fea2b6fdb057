/*
 * Loads WsStanbicAccountStmtDetail rows in several ways, searches through a stored procedure, and
 * deletes by EntryID, using the statically imported Utils helpers V and M with DTO for mapping.
 * Delete first runs BusinessLogic.ValidateBeforePost, then WsStanbicAccountStmtDetailReference.
 * That method reloads the row, compares SysRowVersion so a stale copy throws before M runs, and
 * applies a second-sign check when the updater is not the creator. The second-sign check consults
 * Config, then UserData, then a direct Config query, and it can either return early or throw.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Load All

        public static async Task<List<WsStanbicAccountStmtDetail>> WsStanbicAccountStmtDetail()
        {
            // Empty filter with the default page number and page size.
            var sdr = await V(ErpWeb.Services.Models.WsStanbicAccountStmtDetail.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsStanbicAccountStmtDetail(sdr);
        }

        #endregion


        #region Load By ID

        public static async Task<List<WsStanbicAccountStmtDetail>> WsStanbicAccountStmtDetail(int EntryID)
        {
            // WITH(NOLOCK) reads without shared locks, so the result can include uncommitted
            // changes.
            var sdr = await V("SELECT * FROM [WsStanbicAccountStmtDetail] WITH(NOLOCK) WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsStanbicAccountStmtDetail(sdr);
        }

        #endregion

        #region Load By Params

        public static async Task<List<WsStanbicAccountStmtDetail>> WsStanbicAccountStmtDetail(string whereClause, int skip, int take)
        {
            var sdr = await V(ErpWeb.Services.Models.WsStanbicAccountStmtDetail.ALL(whereClause, skip, take));
            return DTO.WsStanbicAccountStmtDetail(sdr);
        }
        public static async Task<List<WsStanbicAccountStmtDetail>> WsStanbicAccountStmtDetail(string whereClause, string sortColumn, int sortDirection, int skip, int take)
        {
            // The sort column, quoted by SingleQuotesExceptNull, and the integer direction are
            // appended after a comma to the ALL output.
            var sdr = await V(ErpWeb.Services.Models.WsStanbicAccountStmtDetail.ALL(whereClause, skip, take) + "," + SingleQuotesExceptNull(sortColumn) + ", " + sortDirection.ToString(CultureInfo.InvariantCulture));
            return DTO.WsStanbicAccountStmtDetail(sdr);
        }
        public static async Task<List<WsStanbicAccountStmtDetail>> WsStanbicAccountStmtDetail(string whereClause, int skip, int take, string orderBy)
        {
            // orderBy is appended as raw text after the ALL query, so it must pass
            // IsFilterCondition first.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            var sdr = await V(ErpWeb.Services.Models.WsStanbicAccountStmtDetail.ALL(whereClause, skip, take) + orderBy);
            return DTO.WsStanbicAccountStmtDetail(sdr);
        }
        public static async Task<List<WsStanbicAccountStmtDetail>> WsStanbicAccountStmtDetailWithSearch(string entryID, string searchDate, string searchText, string searchNumber, string column, string oper)
        {
            // Each argument may be the literal "null" in any case. Otherwise entryID and
            // searchNumber must parse as int, searchDate as a DateTime, and searchText may be at
            // most 100 characters.
            if (entryID.ToLower() != "null" && !int.TryParse(entryID, out int intValue))
            {
                throw new Exception("value for EntryID is required");
            }
            if (searchDate.ToLower() != "null" && !DateTime.TryParse(searchDate, out DateTime date))
            {
                throw new Exception("Search Value for date must be a date as string!");
            }
            if (searchText.ToLower() != "null" && searchText.Length > 100)
            {
                throw new Exception("Search Value for text must not be longer than 100 characters!");
            }
            if (searchNumber.ToLower() != "null" && !int.TryParse(searchNumber, out intValue))
            {
                throw new Exception("Search Value for number must be a number!");
            }
            // entryID and searchNumber are inserted unquoted, which is why they are checked as
            // integers above. The other four values go through SingleQuotesExceptNull; column and
            // oper have no checks of their own.
            SqlDataReader sdr = await V("EXEC [dbo].[Spu_TablePreferences_WithSearch] " +
                entryID + "," + SingleQuotesExceptNull(searchDate) + "," + SingleQuotesExceptNull(searchText) + "," + searchNumber + "," + SingleQuotesExceptNull(column) + "," + SingleQuotesExceptNull(oper));

            return DTO.WsStanbicAccountStmtDetail(sdr);
        }


        #endregion

        #region Delete

        /// <summary>
        /// The overload that takes an item is the delete. It returns the count produced by M for
        /// Spu_WsStanbicAccountStmtDetail_Delete.
        /// </summary>
        public static async Task<int> WsStanbicAccountStmtDetail(WsStanbicAccountStmtDetail WsStanbicAccountStmtDetail)
        {
            await BusinessLogic.ValidateBeforePost(WsStanbicAccountStmtDetail, Utils.CrudAction.Delete);

            string AuditR, EntryID;
            AuditR = "";
            EntryID = "";
            #region Audit Start
            // Runs the existence, version and second-sign checks; any failure throws before the
            // delete is sent.
            var refWsStanbicAccountStmtDetail = await WsStanbicAccountStmtDetailReference(WsStanbicAccountStmtDetail);
            #endregion

            EntryID = WsStanbicAccountStmtDetail.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID))
                EntryID = "NULL";
            // For EntryID 42 this gives "WHERE EntryID = 42". Substring(5) then cuts "WHERE",
            // leaving " EntryID = 42", and Replace removes any "AND".
            AuditR += "WHERE EntryID = " + EntryID ;
            return await Utils.M("Spu_WsStanbicAccountStmtDetail_Delete", AuditR.Substring(5).Replace("AND", ""));

        }

        #endregion

        #region SAVE
        /// <summary>
        /// Reloads the row by EntryID and requires exactly one match with the same SysRowVersion.
        /// It returns the stored row, or throws when a check fails.
        /// </summary>
        private static async Task<WsStanbicAccountStmtDetail> WsStanbicAccountStmtDetailReference(WsStanbicAccountStmtDetail WsStanbicAccountStmtDetail)
        {
            List<WsStanbicAccountStmtDetail> list;
            WsStanbicAccountStmtDetail reference;
            list = await CRUD.WsStanbicAccountStmtDetail(WsStanbicAccountStmtDetail.EntryID);
            if (list == null || list.Count != 1)
                throw new Exception("The Record does not exist to update or delete!");
            reference = list[0];

            if (reference.SysRowVersion != WsStanbicAccountStmtDetail.SysRowVersion)
                throw new Exception("This record has been changed by another user. Please reload!");

            // The second-sign checks apply only when both ids are present and the updater is not
            // the creator.
            if (WsStanbicAccountStmtDetail.UpdatedBy.HasValue && reference.CreatedBy.HasValue && reference.CreatedBy.Value != WsStanbicAccountStmtDetail.UpdatedBy.Value)
            {
                //Second Approval
                var recConfig = await DTO.Config("AND ChartDefinitionID In(17) AND UserEntryID = " + WsStanbicAccountStmtDetail.UpdatedBy.Value.ToString() + " AND IsRightToSecondSign = 1");
                // A Config row for this updater with ChartDefinitionID 17 and IsRightToSecondSign
                // = 1 returns the stored row at once, skipping the remaining checks.
                if (recConfig != null && recConfig.Count > 0)
                {
                    return (reference);
                }

                var recUserData = await DTO.UserData("AND UserEntryID = unsvw_Users.EntryID AND unsvw_Users.USERENTRYID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + " AND UserSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "") + "' AND unsvw_Users.RecordEntryID = " + reference.CreatedBy.Value.ToString() + " AND unsvw_Users.ChartDefinitionID = " + 1 + " AND ActionID = " + 1);
                // Only an active, non-deleted first UserData row leads to the direct Config query;
                // otherwise the stored row is returned unchecked.
                if (recUserData != null && recUserData.Count > 0 && recUserData[0].IsActive && !recUserData[0].IsDeleted)
                {
                    var dv = await GetDTAsync("Select IsRightToSecondSign from [Config] WITH(NOLOCK) WHERE UserEntryID = " + WsStanbicAccountStmtDetail.UpdatedBy.Value.ToString() + " AND IsRightToSecondSign = 1" + " AND UserEntryID <> " + reference.CreatedBy.Value.ToString() + " AND ChartDefinitionID = 17");
                    // A null table, no rows, or a first value of "False" all count as no
                    // second-sign right, so the method throws.
                    if ((dv == null) || dv.Rows.Count == 0 || dv.Rows[0][0].ToString() == "False")
                    {
                        throw new Exception("Can not " + "Second sign" + " a record that you created!");
                    }
                    dv = null;
                }
            }
            return reference;
        }

        #endregion
    }
}
