/*
 * Reads termination types by id, by page, by filter, by name or by one field value, deletes a
 * termination type, and builds the create text for a ticket tenor, taking its fixed query pieces
 * from StringTable. Reads hand composed text to Utils.V and map the reader through
 * DTO.TerminationType. TerminationTypeVerify is the shared guard used by the delete here and by
 * UpdateQueryV2. It fetches the stored row by EntryID, demands exactly one match and an equal
 * SysRowVersion, and applies config and user checks when the editor is not the creator. Writes
 * first await BusinessLogic.ValidateBeforePost.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Selects

        #region TerminationType
        public static async Task<List<TerminationType>> TerminationType(int EntryID)
        {
            // EntryID follows StrTerminationTypeByID with invariant-culture formatting.
            SqlDataReader sqlDTO = await Utils.V(StringTable.StrTerminationTypeByID + EntryID.ToString(CultureInfo.InvariantCulture));
            List<TerminationType> oRet = DTO.TerminationType(sqlDTO);
            return oRet;
        }
        public static async Task<List<TerminationType>> TerminationType()
        {
            SqlDataReader sqlDTO = await Utils.V(ErpWeb.Services.Models.TerminationType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<TerminationType> oRet = DTO.TerminationType(sqlDTO);
            return oRet;
        }
        public static async Task<List<TerminationType>> TerminationType(string sWhereClause, int PageNumber, int RowspPage)
        {
            SqlDataReader sqlDTO = await Utils.V(ErpWeb.Services.Models.TerminationType.ALL(sWhereClause, PageNumber, RowspPage));
            List<TerminationType> oRet = DTO.TerminationType(sqlDTO);
            return oRet;
        }
        public static async Task<List<TerminationType>> TerminationType(string sWhereClause, int PageNumber, int RowspPage, string sExtraClause)
        {
            // A rejected sExtraClause throws "Invalid filter" before any query text is built.
            if (!IsFilterCondition(sExtraClause)) throw new Exception("Invalid filter");
            SqlDataReader sqlDTO = await Utils.V(ErpWeb.Services.Models.TerminationType.ALL(sWhereClause, PageNumber, RowspPage) + sExtraClause);
            List<TerminationType> oRet = DTO.TerminationType(sqlDTO);
            return oRet;
        }
        public static async Task<List<TerminationType>> TerminationType(string sWhereClause)
        {
            // A name longer than 50 characters throws StrNameTooLong unless its lower-cased form
            // equals StrActionFailed, so 51 characters fail and 50 pass. A null name throws
            // NullReferenceException from ToLower.
            if (sWhereClause.ToLower() != StringTable.StrActionFailed && sWhereClause.Length > 50)
                throw new Exception(StringTable.StrNameTooLong);
            SqlDataReader sqlDTO = await Utils.V(StringTable.StrTerminationTypeByName + Utils.SingleQuotesExceptNull(sWhereClause));
            List<TerminationType> oRet = DTO.TerminationType(sqlDTO);
            return oRet;
        }
        #endregion

        #endregion

        #region Delete

        #region TerminationType
        /// <summary>
        /// Awaits TerminationTypeVerify for its checks. It then builds StrTerminationTypeTable
        /// followed by the invariant-culture EntryID, cuts five characters from its head and
        /// replaces strComma with strSpace before Utils.M receives it under StringTable.DBName.
        /// </summary>
        public static async Task<int> TerminationTypeDelete(TerminationType item) 
        { 
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

            string sQuery = "";
            string strWhereClause = "";
            TerminationType RawItem = await TerminationTypeVerify(item);
            strWhereClause = item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strWhereClause))
                strWhereClause = StringTable.StrActionFailed;
            sQuery = sQuery + StringTable.StrTerminationTypeTable + strWhereClause;

            int iRetVal = await Utils.M(StringTable.DBName, sQuery.Substring(5).Replace(StringTablesERP.strComma, StringTablesERP.strSpace));
            return iRetVal; 
        }

        private static async Task<TerminationType> TerminationTypeVerify(TerminationType item)
        {
            // Reuses the by-id read, so zero or several rows throw StrRecordNotFound and a version
            // mismatch throws StrRecordModified.
            List<TerminationType> lstItems = await TerminationType(item.EntryID);
            if (lstItems == null || lstItems.Count != 1)
                throw new Exception(StringTable.StrRecordNotFound);
            TerminationType oItem = lstItems[0];
            if (oItem.SysRowVersion != item.SysRowVersion)
                throw new Exception(StringTable.StrRecordModified);

            // The editor and creator checks run only when both ids are known and differ.
            if (item.UpdatedBy.HasValue && oItem.CreatedBy.HasValue && oItem.CreatedBy.Value != item.UpdatedBy.Value)
            {
                // A config match for the editor's id returns the stored row at once, skipping the
                // user lookup and the access query.
                List<Config> lstConfig = await DTO.Config(StringTable.StrConfigByUser + item.UpdatedBy.Value.ToString() + StringTable.StrConfigByUserEnd);
                if (lstConfig != null && lstConfig.Count > 0)
                    return oItem;

                // The creator lookup combines the session user and session id, with
                // StrActionFailed as their fallback, the creator id and two literal 1 values.
                List<UserData> lstUsers = await DTO.UserData(StringTable.StrUserDataStart + Utils.GetSessionValue(Sessions.UserEntryID, StringTable.StrActionFailed)
                    + StringTable.StrUserDataSession + Utils.GetSessionValue(Sessions.SessionID, StringTable.StrActionFailed)
                    + StringTable.StrUserDataUser + oItem.CreatedBy.Value.ToString()
                    + StringTable.StrUserDataPage + 1.ToString()
                    + StringTable.StrUserDataRows + 1.ToString());
                // An active, undeleted first row triggers the access query over the editor and the
                // creator. No rows, or a first cell equal to StrFlagOff, throws StrAccessDenied. A
                // lookup with no active creator lets the row through.
                if (lstUsers != null && lstUsers.Count > 0 && lstUsers[0].IsActive && !lstUsers[0].IsDeleted)
                {
                    DataTable dtAccess = await Utils.GetDTAsync(StringTable.StrUserAccessStart + item.UpdatedBy.Value.ToString() + StringTable.StrSeparator + oItem.CreatedBy.Value.ToString() + StringTable.StrUserAccessEnd, false, "", "");
                    if (dtAccess == null || dtAccess.Rows.Count == 0 || dtAccess.Rows[0][0].ToString() == StringTable.StrFlagOff)
                        throw new Exception(StringTable.StrAccessDenied);
                }
            }
            return oItem;
        }
        #endregion

        #endregion

        #region ChangeLog

        #region TerminationType
        public async static Task<List<TerminationType>> TerminationType(string sWhereClause, string sFieldName, int iFieldValue, int PageNumber, int RowspPage)
        {
            // Adds one equality on sFieldName, inserted as given, with iFieldValue in
            // invariant-culture form.
            SqlDataReader sqlDTO = await Utils.V(ErpWeb.Services.Models.TerminationType.ALL(sWhereClause, PageNumber, RowspPage) + StringTable.StrFieldClause + sFieldName + StringTable.StrFieldEquals + iFieldValue.ToString(CultureInfo.InvariantCulture));
            List<TerminationType> oRet = DTO.TerminationType(sqlDTO);
            return oRet;
        }
        #endregion
        #endregion

        #region Post

        #region TicketTenor
        /// <summary>
        /// TenorName is the only field placed in the condition. UpdatedBy and UpdatedOn are both
        /// set to StrActionFailed and IsDeleted to StrFlagOff, whatever the item carries.
        /// </summary>
        public static async Task<List<TicketTenor>> TicketTenorPost(TicketTenor item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            string sFields = "";
            string strWhereClause = "";
            string sValue = "";
            string sValues = "";
            string sPairs = "";

            sValue = Utils.valNull(item.TenorName);
            strWhereClause = strWhereClause + StringTable.StrTenorNameClause + sValue;
            sValues = sValues + StringTable.StrSeparator + sValue;
            sFields += StringTable.StrTenorNameField;
            sPairs = sPairs + StringTable.StrTenorNamePair + sValue;

            sValue = Utils.valNull(item.CreatedBy.ToString(), true);
            sValues = sValues + StringTable.StrSeparator + sValue;
            sFields += StringTable.StrCreatedByField;
            sPairs = sPairs + StringTable.StrCreatedByPair + sValue;

            sValue = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            sValues = sValues + StringTable.StrSeparator + sValue;
            sFields += StringTable.StrCreatedOnField;
            sPairs = sPairs + StringTable.StrCreatedOnPair + sValue;

            sValue = StringTable.StrActionFailed;
            sValues = sValues + StringTable.StrSeparator + sValue;
            sFields += StringTable.StrUpdatedByField;
            sPairs = sPairs + StringTable.StrUpdatedByPair + sValue;

            sValue = StringTable.StrActionFailed;
            sValues = sValues + StringTable.StrSeparator + sValue;
            sFields += StringTable.StrUpdatedOnField;
            sPairs = sPairs + StringTable.StrUpdatedOnPair + sValue;

            sValue = StringTable.StrFlagOff;
            sValues = sValues + StringTable.StrSeparator + sValue;
            sFields += StringTable.StrIsDeletedField;
            sPairs = sPairs + StringTable.StrIsDeletedPair + sValue;

            // Substring(2) drops a two-character head from the field, value and pair lists, and
            // Substring(5) drops five characters from the condition, which also has strComma
            // replaced by strSpace.
            SqlDataReader sqlDTO = await Utils.I(StringTable.StrTicketTenorTable, sFields.Substring(2), sValues.Substring(2), sPairs.Substring(2), strWhereClause.Substring(5).Replace(StringTablesERP.strComma, StringTablesERP.strSpace));
            List<TicketTenor> oRet = DTO.TicketTenor(sqlDTO);
            return oRet;
        }
        #endregion

        #endregion

    }
}
