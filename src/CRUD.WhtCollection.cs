/*
 * Edits, deletes and reads WhtCollection rows; Post and Delete are instance methods and the
 * readers are static. Post and Delete first pass BusinessLogic.ValidateBeforePost and then Get.
 * Get reloads the row, compares SysRowVersion and, when the updater differs from the creator,
 * checks the updater's configuration, the creator's user data and a shared company. Post compares
 * each field's formatted new and stored values and sends only the differences, while Delete sends
 * the id criterion alone. Both address kTALVOLIO_UpdWhtCollection, while reads go through
 * uvw_WhtCollection, a stored procedure or the paged ALL query.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null without sending any update when no field differs. Otherwise it returns the
        /// rows mapped from the update result.
        /// </summary>
        public async Task<List<WhtCollection>> Post(WhtCollection jC)
        {
            await BusinessLogic.ValidateBeforePost(jC, Utils.CrudAction.Edit);

            string sColumns = "", sFrom = "", sValue1 = "", sValue2 = "";
            // Throws before any SQL is built if the row is gone, has changed since it was read, or
            // the updater fails the rights check. The returned row is the baseline for every
            // comparison below.
            WhtCollection prevWhtCollection = await Get(jC);
            // prev and prevAmount are reused scratch variables for int and decimal fields. In each
            // step the new value is formatted into sValue1 and the stored one into sValue2.
            int prev = (jC.EntryID);
            sValue1 = Utils.valNull(prev.ToString(CultureInfo.InvariantCulture), true);
            sFrom = sFrom + (" AND EntryID = " + sValue1);
            prev = (jC.CollectedBy);
            sValue1 = Utils.valNull(prev.ToString(CultureInfo.InvariantCulture), true);
            prev = (prevWhtCollection.CollectedBy);
            sValue2 = Utils.valNull(prev.ToString(CultureInfo.InvariantCulture), true);
            // A column joins the SET list only when the formatted texts differ. CollectedBy 4 in
            // both request and row adds nothing, while 4 against 6 adds ', CollectedBy = ' plus
            // the new value.
            if (sValue1 != sValue2) sColumns = sColumns + (", CollectedBy = " + sValue1);
            prev = (jC.CollectedFrom);
            sValue1 = Utils.valNull(prev.ToString(CultureInfo.InvariantCulture), true);
            prev = (prevWhtCollection.CollectedFrom);
            sValue2 = Utils.valNull(prev.ToString(CultureInfo.InvariantCulture), true);
            if (sValue1 != sValue2) sColumns = sColumns + (", CollectedFrom = " + sValue1);
            sValue1 = Utils.valNull(Utils.ToDateString(jC.DateCollected));
            sValue2 = Utils.valNull(Utils.ToDateString(prevWhtCollection.DateCollected));
            if (sValue1 != sValue2) sColumns = sColumns + (", DateCollected = " + sValue1);
            sValue1 = Utils.valNull(jC.TransCount.ToString(), true);
            sValue2 = Utils.valNull(prevWhtCollection.TransCount.ToString(), true);
            if (sValue1 != sValue2) sColumns = sColumns + (", TransCount = " + sValue1);
            sValue1 = Utils.valNull(jC.CurrencyFK.ToString(), true);
            sValue2 = Utils.valNull(prevWhtCollection.CurrencyFK.ToString(), true);
            if (sValue1 != sValue2) sColumns = sColumns + (", CurrencyFK = " + sValue1);
            // Amounts are compared as invariant-culture text, so 10.5 and 10.50 give different
            // strings and count as a change.
            decimal prevAmount = (jC.WhtAmount);
            sValue1 = Utils.valNull(prevAmount.ToString(CultureInfo.InvariantCulture), true);
            prevAmount = (prevWhtCollection.WhtAmount);
            sValue2 = Utils.valNull(prevAmount.ToString(CultureInfo.InvariantCulture), true);
            if (sValue1 != sValue2) sColumns = sColumns + (", WhtAmount = " + sValue1);
            prevAmount = (jC.PrincipalAmount);
            sValue1 = Utils.valNull(prevAmount.ToString(CultureInfo.InvariantCulture), true);
            prevAmount = (prevWhtCollection.PrincipalAmount);
            sValue2 = Utils.valNull(prevAmount.ToString(CultureInfo.InvariantCulture), true);
            if (sValue1 != sValue2) sColumns = sColumns + (", PrincipalAmount = " + sValue1);
            // A null TransactionAmount on either side becomes an empty string before valNull.
            sValue1 = Utils.valNull(jC.TransactionAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            sValue2 = Utils.valNull(prevWhtCollection.TransactionAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (sValue1 != sValue2) sColumns = sColumns + (", TransactionAmount = " + sValue1);
            prev = (jC.TransactionSourceFK);
            sValue1 = Utils.valNull(prev.ToString(CultureInfo.InvariantCulture), true);
            prev = (prevWhtCollection.TransactionSourceFK);
            sValue2 = Utils.valNull(prev.ToString(CultureInfo.InvariantCulture), true);
            if (sValue1 != sValue2) sColumns = sColumns + (", TransactionSourceFK = " + sValue1);
            sValue1 = Utils.valNull(jC.WhtRemittanceFK.ToString(), true);
            sValue2 = Utils.valNull(prevWhtCollection.WhtRemittanceFK.ToString(), true);
            if (sValue1 != sValue2) sColumns = sColumns + (", WhtRemittanceFK = " + sValue1);
            sValue1 = Utils.valNull(jC.Notes);
            sValue2 = Utils.valNull(prevWhtCollection.Notes);
            if (sValue1 != sValue2) sColumns = sColumns + (", Notes = " + sValue1);
            // UpdatedBy, UpdatedOn and IsDeleted follow the same rule, so a request that repeats
            // the stored values leaves them out.
            sValue1 = Utils.valNull(jC.UpdatedBy.ToString(), true);
            sValue2 = Utils.valNull(prevWhtCollection.UpdatedBy.ToString(), true);
            if (sValue1 != sValue2) sColumns = sColumns + (", UpdatedBy = " + sValue1);
            sValue1 = Utils.valNull(Utils.ToDateString(jC.UpdatedOn));
            sValue2 = Utils.valNull(Utils.ToDateString(prevWhtCollection.UpdatedOn));
            if (sValue1 != sValue2) sColumns = sColumns + (", UpdatedOn = " + sValue1);
            sValue1 = Utils.valNull(jC.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sValue2 = Utils.valNull(prevWhtCollection.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sValue1 != sValue2) sColumns = sColumns + (", IsDeleted = " + sValue1);
            if (sColumns == "") return null;
            // sColumns.Substring(2) drops the first ', '. The criterion ' AND EntryID = 8' becomes
            // 'EntryID = 8' after Substring(5), and with one criterion Replace finds no 'AND ' to
            // remove.
            var rstData = await Utils.K("kTALVOLIO_UpdWhtCollection", sColumns.Substring(2), sFrom.Substring(5).Replace("AND ", ""));
            return DTO.WhtCollection(rstData);
        }

        public async Task<int> Delete(WhtCollection jC)
        {
            await BusinessLogic.ValidateBeforePost(jC, Utils.CrudAction.Delete);

            string sFrom = "";
            // Awaited for its checks: it throws on a missing row, a SysRowVersion mismatch or a
            // failed rights check, and in those cases no delete criteria are sent.
            WhtCollection prevWhtCollection = await Get(jC);
            sFrom = jC.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(sFrom)) sFrom = "0";
            sFrom = (" AND EntryID = " + sFrom);
            // For EntryID 8, Utils.M receives 'EntryID = 8' with the target name, and its integer
            // result is returned.
            int i = await Utils.M("kTALVOLIO_UpdWhtCollection", sFrom.Substring(5).Replace("AND ", ""));
            return i;       
        }

        /// <summary>
        /// Reloads the row for jC.EntryID and returns it only if the caller may change it. Because
        /// the lookup uses TOP 1, Count != 1 means no row was found. Error texts come from the
        /// InvalidValues and CommonTerms resources.
        /// </summary>
        public static async Task<WhtCollection> Get(WhtCollection jC)
        {
            var dtWhtCollection = await WhtCollection(jC.EntryID);
            if (dtWhtCollection == null || dtWhtCollection.Count != 1) throw new Exception(Utils.GetGlobalResource("InvalidValues.resx", "ERROR_RECORD_NOT_FOUND"));
            WhtCollection drwhtcollection = dtWhtCollection[0];
            if (drwhtcollection.SysRowVersion != jC.SysRowVersion) throw new Exception(Utils.GetGlobalResource("InvalidValues.resx", "ERROR_RECORD_CHANGED"));

            // The checks run only when UpdatedBy and CreatedBy are both set and differ.
            if (jC.UpdatedBy.HasValue && drwhtcollection.CreatedBy.HasValue && (drwhtcollection.CreatedBy.Value != jC.UpdatedBy.Value))
            {
                // An updater with a uvw_Config_Users row whose SecurityTeamFK is null ends the
                // checks and receives the row.
                var userModel = await DTO.Config("SELECT TOP 1 * FROM [uvw_Config_Users] WHERE EntryID = " + jC.UpdatedBy.Value.ToString()+ " AND SecurityTeamFK IS NULL") ;
                if (userModel != null && userModel.Count > 0) { return drwhtcollection; }
                // The session user id and session id are declared as INT variables and passed to
                // pTALVOLIO_GetUserData, together with the creator's id and DataSource and
                // DataAction set to 1.
                var createdUserData = await DTO.UserData("DECLARE @UserAccessFK INT = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + " DECLARE @SessionID INT = " + Utils.GetSessionValue(Sessions.SessionID, "") +"EXEC  [dbo].[pTALVOLIO_GetUserData] @UserEntryID = " + drwhtcollection.CreatedBy.Value.ToString() + " , @UserAccessFK = @UserAccessFK, @SessionID = @SessionID, @DataSource = 1, @DataAction = 1");
                if (createdUserData != null && createdUserData.Count > 0 && createdUserData[0].IsActive && createdUserData[0].IsDeleted == false)
                {
                    // Looks in uvw_EmployeeList for a company of the updater that the creator also
                    // belongs to.
                    DataTable dtComp = await Utils.GetDTAsync("SELECT H_CompanyFK FROM [uvw_EmployeeList] WHERE UserFK = " + jC.UpdatedBy.Value.ToString() +" AND H_CompanyFK IN (SELECT H_CompanyFK FROM [uvw_EmployeeList] WHERE UserFK = " + drwhtcollection.CreatedBy.Value.ToString() + ")", false, "", "");
                    // No table, no rows, or a first cell of "1" throws the unauthorized-access
                    // message.
                    if (dtComp == null || dtComp.Rows.Count == 0 || dtComp.Rows[0][0].ToString() == "1")
                    {
                        throw new Exception(Utils.GetGlobalResource("CommonTerms.resx", "WARNING_UNAUTHORIZED_ACCESS"));
                    }
                    dtComp = null;
                }
                createdUserData = null;
                userModel = null;
            }
            
            return drwhtcollection;


        }

        public static async Task<List<WhtCollection>> WhtCollection(int iIndex)
        {
            // TOP 1 caps the result at one row, so the list holds zero or one item.
            var rstData = await Utils.V("SELECT TOP 1 * FROM [uvw_WhtCollection] WHERE EntryID = " + iIndex.ToString(CultureInfo.InvariantCulture));
            return DTO.WhtCollection(rstData);
        }

        /// <summary>
        /// Each filter is either the text "undefined" in any case or must parse: int for criteria,
        /// principal, currency and transaction, and DateTime for the collection date. Otherwise a
        /// localized ERROR_NUMERIC or ERROR_DATE message is thrown, and arguments must not be null.
        /// </summary>
        public static async Task<List<WhtCollection>> WhtCollection(string sCriteria, string intPrincipalSource, string strCollDateSource, string intCurrencySource, string intTransactionSource)
        {
            int outInt = 0;
            DateTime outDate;
            if (sCriteria.ToLower() != "undefined" && !int.TryParse(sCriteria, out outInt)) throw new Exception(HttpContext.GetGlobalResourceObject("InvalidValues", "ERROR_NUMERIC").ToString());
            if (intPrincipalSource.ToLower() != "undefined" && !int.TryParse(intPrincipalSource, out outInt)) throw new Exception(HttpContext.GetGlobalResourceObject("InvalidValues", "ERROR_NUMERIC").ToString());
            if (strCollDateSource.ToLower() != "undefined" && !DateTime.TryParse(strCollDateSource, out outDate)) throw new Exception(HttpContext.GetGlobalResourceObject("InvalidValues", "ERROR_DATE").ToString());
            if (intCurrencySource.ToLower() != "undefined" && !int.TryParse(intCurrencySource, out outInt)) throw new Exception(HttpContext.GetGlobalResourceObject("InvalidValues", "ERROR_NUMERIC").ToString());
            if (intTransactionSource.ToLower() != "undefined" && !int.TryParse(intTransactionSource, out outInt)) throw new Exception(HttpContext.GetGlobalResourceObject("InvalidValues", "ERROR_NUMERIC").ToString());

            // Every filter, including "undefined", is passed as a quoted string parameter. For
            // example ("undefined","12",...) gives @Criteria = 'undefined', @PrincipalSource =
            // '12'.
            var rstData = await Utils.V("EXEC [dbo].[pTALVOLIO_GetWhtCollection] @Criteria = '" + sCriteria + "', @PrincipalSource = '" + intPrincipalSource + "', @CollDateSource = '" + strCollDateSource + "', @CurrencySource = '" + intCurrencySource + "', @TransactionSource = '" + intTransactionSource + "'");
            return DTO.WhtCollection(rstData);
        }

        /// <summary>
        /// sCriteria and the paging values go into WhtCollection.ALL, and the reader is mapped by
        /// DTO.WhtCollection.
        /// </summary>
        public static async Task<List<WhtCollection>> WhtCollection(string sCriteria, int intPageIndex, int intPageSize)
        {
            var rstData = await Utils.V(Models.WhtCollection.ALL(sCriteria, intPageIndex, intPageSize));
            return DTO.WhtCollection(rstData);
        }

        /// <summary>
        /// Same paged read with an empty criteria string.
        /// </summary>
        public static async Task<List<WhtCollection>> WhtCollection(int intPageIndex, int intPageSize)
        {
            var rstData = await Utils.V(Models.WhtCollection.ALL("", intPageIndex, intPageSize));
            return DTO.WhtCollection(rstData);
        }

    }
}
