/*
 * Reads InvoiceProcessingException records and creates, updates, reads and deletes
 * InvoiceRequestProcessingException records for the partial CRUD class. Create and Update run
 * BusinessLogic.ValidateBeforePost first. They then render each field as SQL text with
 * Utils.valNull and Utils.ToDateString and pass the table name and lists to Utils.I or Utils.K,
 * converting results with DTO.InvoiceRequestProcessingException. Update and Delete call
 * GetCurrentForUpdate first. It reloads the stored row with the parameterized EntryID query at the
 * end and compares row versions. For an updater other than the creator, it decides through config,
 * session-user and country security queries whether the change may go ahead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        // Gets all specified InvoiceProcessingException records (paged)
        public async static Task<List<InvoiceProcessingException>> InvoiceProcessingException(string strWhere, int pageNumber, int pageSize, string strSuffix)
        {
            // strSuffix is appended bare after the ALL text, so it is refused unless
            // IsFilterCondition accepts it.
            if (!IsFilterCondition(strSuffix)) throw new Exception("Invalid filter");
            return DTO.InvoiceProcessingException(await Utils.GetDataReaderAsync(Models.InvoiceProcessingException.ALL(strWhere, pageNumber, pageSize) + strSuffix));
        }


        // Gets all InvoiceRequestProcessingException records
        public async static Task<List<InvoiceRequestProcessingException>> InvoiceRequestProcessingException()
        {
            // Uses an empty condition with the default page number and size from Utils.
            return DTO.InvoiceRequestProcessingException(await Utils.GetDataReaderAsync(Models.InvoiceRequestProcessingException.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }


        // Creates a new InvoiceRequestProcessingException record
        public async static Task<List<InvoiceRequestProcessingException>> Create(InvoiceRequestProcessingException oInvoiceRequestProcessingException)
        {
            // Business validation runs before any SQL text is built, so its failure stops the
            // insert.
            await BusinessLogic.ValidateBeforePost(oInvoiceRequestProcessingException, Utils.CrudAction.Create);

            // Four lists grow in step: column names, values, 'column = value' pairs and match
            // conditions. Each entry starts with ', ' or ' AND ' so the prefix can be stripped
            // once at the end. Columns and values must stay in the same order.
            string strColumns = "";
            string strWhere = "";
            string strValue;
            string strValues = "";
            string strUpdates = "";

            // Numeric fields are formatted in invariant culture and passed to valNull with a
            // second argument of true. Text and date fields are passed without it.
            strValue = Utils.valNull(Convert.ToString(oInvoiceRequestProcessingException.InvoiceRequestFK, CultureInfo.InvariantCulture), true);
            // Only InvoiceRequestFK, ExceptionTypeFK and DateRaised go into the match conditions;
            // the other fields are written but not matched on.
            strWhere = strWhere + " AND InvoiceRequestFK = " + strValue;
            strValues = strValues + ", " + strValue;
            strColumns += ", InvoiceRequestFK";
            strUpdates = strUpdates + ", InvoiceRequestFK = " + strValue;

            strValue = Utils.valNull(Convert.ToString(oInvoiceRequestProcessingException.ExceptionTypeFK, CultureInfo.InvariantCulture), true);
            strWhere = strWhere + " AND ExceptionTypeFK = " + strValue;
            strValues = strValues + ", " + strValue;
            strColumns += ", ExceptionTypeFK";
            strUpdates = strUpdates + ", ExceptionTypeFK = " + strValue;

            strValue = Utils.valNull(Utils.ToDateString(oInvoiceRequestProcessingException.DateRaised));
            strWhere = strWhere + " AND DateRaised = " + strValue;
            strValues = strValues + ", " + strValue;
            strColumns += ", DateRaised";
            strUpdates = strUpdates + ", DateRaised = " + strValue;

            strValue = Utils.valNull(Utils.ToDateString(oInvoiceRequestProcessingException.DateResolved));
            strValues = strValues + ", " + strValue;
            strColumns += ", DateResolved";
            strUpdates = strUpdates + ", DateResolved = " + strValue;

            strValue = Utils.valNull(oInvoiceRequestProcessingException.ExceptionNotes);
            strValues = strValues + ", " + strValue;
            strColumns += ", ExceptionNotes";
            strUpdates = strUpdates + ", ExceptionNotes = " + strValue;

            strValue = Utils.valNull(oInvoiceRequestProcessingException.ResolutionNotes);
            strValues = strValues + ", " + strValue;
            strColumns += ", ResolutionNotes";
            strUpdates = strUpdates + ", ResolutionNotes = " + strValue;

            strValue = Utils.valNull(oInvoiceRequestProcessingException.CreatedBy.ToString(), true);
            strValues = strValues + ", " + strValue;
            strColumns += ", CreatedBy";
            strUpdates = strUpdates + ", CreatedBy = " + strValue;

            strValue = Utils.valNull(Utils.ToDateString(oInvoiceRequestProcessingException.CreatedOn));
            strValues = strValues + ", " + strValue;
            strColumns += ", CreatedOn";
            strUpdates = strUpdates + ", CreatedOn = " + strValue;

            // A new record always starts with UpdatedBy and UpdatedOn as NULL and IsDeleted as 0,
            // whatever the caller's object holds.
            strValue = "NULL";
            strValues = strValues + ", " + strValue;
            strColumns += ", UpdatedBy";
            strUpdates = strUpdates + ", UpdatedBy = " + strValue;

            strValue = "NULL";
            strValues = strValues + ", " + strValue;
            strColumns += ", UpdatedOn";
            strUpdates = strUpdates + ", UpdatedOn = " + strValue;

            strValue = "0";
            strValues = strValues + ", " + strValue;
            strColumns += ", IsDeleted";
            strUpdates = strUpdates + ", IsDeleted = " + strValue;

            // Substring(2) strips the leading ', ' from the comma lists and Substring(5) strips
            // the leading ' AND '. Replace turns every NULL in the conditions into 0, so
            // 'InvoiceRequestFK = NULL' is matched as 'InvoiceRequestFK = 0'.
            return DTO.InvoiceRequestProcessingException(await Utils.I("InvoiceRequestProcessingException", strColumns.Substring(2), strValues.Substring(2), strUpdates.Substring(2), strWhere.Substring(5).Replace("NULL", "0")));
        }


        // Updates a specific InvoiceRequestProcessingException record
        public async static Task<List<InvoiceRequestProcessingException>> Update(InvoiceRequestProcessingException oInvoiceRequestProcessingException)
        {
            await BusinessLogic.ValidateBeforePost(oInvoiceRequestProcessingException, Utils.CrudAction.Edit);

            string strValue;
            string strValues = "";
            string strWhere = "";
            // Throws before anything is built if the row is gone, changed since it was read, or
            // not editable by this user. The stored copy is what new values are compared against.
            var oInvoiceRequestProcessingExceptionRead = await GetCurrentForUpdate(oInvoiceRequestProcessingException);
            var oInvoiceRequestProcessingExceptionOld = oInvoiceRequestProcessingExceptionRead;
            oInvoiceRequestProcessingExceptionRead = null;

            strWhere = strWhere + " AND EntryID = " + Utils.valNull(Convert.ToString(oInvoiceRequestProcessingException.EntryID, CultureInfo.InvariantCulture), true);
            // New and stored values are formatted the same way, and a field enters the SET list
            // only when the two texts differ. CreatedBy and CreatedOn are never updated here. If
            // only ResolutionNotes changed, strValues becomes ', ResolutionNotes = ' plus its
            // value.
            strValue = Utils.valNull(Convert.ToString(oInvoiceRequestProcessingException.InvoiceRequestFK, CultureInfo.InvariantCulture), true);
            if (strValue != Utils.valNull(Convert.ToString(oInvoiceRequestProcessingExceptionOld.InvoiceRequestFK, CultureInfo.InvariantCulture), true)) strValues += ", InvoiceRequestFK = " + strValue;
            strValue = Utils.valNull(Convert.ToString(oInvoiceRequestProcessingException.ExceptionTypeFK, CultureInfo.InvariantCulture), true);
            if (strValue != Utils.valNull(Convert.ToString(oInvoiceRequestProcessingExceptionOld.ExceptionTypeFK, CultureInfo.InvariantCulture), true)) strValues = strValues + ", ExceptionTypeFK = " + strValue;
            strValue = Utils.valNull(Utils.ToDateString(oInvoiceRequestProcessingException.DateRaised));
            if (strValue != Utils.valNull(Utils.ToDateString(oInvoiceRequestProcessingExceptionOld.DateRaised))) strValues = strValues + ", DateRaised = " + strValue;
            strValue = Utils.valNull(Utils.ToDateString(oInvoiceRequestProcessingException.DateResolved));
            if (strValue != Utils.valNull(Utils.ToDateString(oInvoiceRequestProcessingExceptionOld.DateResolved))) strValues = strValues + ", DateResolved = " + strValue;
            strValue = Utils.valNull(oInvoiceRequestProcessingException.ExceptionNotes);
            if (strValue != Utils.valNull(oInvoiceRequestProcessingExceptionOld.ExceptionNotes)) strValues = strValues + ", ExceptionNotes = " + strValue;
            strValue = Utils.valNull(oInvoiceRequestProcessingException.ResolutionNotes);
            if (strValue != Utils.valNull(oInvoiceRequestProcessingExceptionOld.ResolutionNotes)) strValues = strValues + ", ResolutionNotes = " + strValue;
            strValue = Utils.valNull(oInvoiceRequestProcessingException.UpdatedBy.ToString(), true);
            if (strValue != Utils.valNull(oInvoiceRequestProcessingExceptionOld.UpdatedBy.ToString(), true)) strValues = strValues + ", UpdatedBy = " + strValue;
            strValue = Utils.valNull(Utils.ToDateString(oInvoiceRequestProcessingException.UpdatedOn));
            if (strValue != Utils.valNull(Utils.ToDateString(oInvoiceRequestProcessingExceptionOld.UpdatedOn))) strValues = strValues + ", UpdatedOn = " + strValue;
            strValue = Utils.valNull(oInvoiceRequestProcessingException.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strValue != Utils.valNull(oInvoiceRequestProcessingExceptionOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true)) strValues = strValues + ", IsDeleted = " + strValue;

            // With nothing changed, no command is issued and null rather than an empty list is
            // returned, so callers must check for null.
            if (strValues != "")
                return DTO.InvoiceRequestProcessingException(await Utils.K("InvoiceRequestProcessingException", strValues.Substring(2), strWhere.Substring(5).Replace("NULL","0")));
            else
                return null;
        }


        // Reads the current InvoiceRequestProcessingException record and checks that it may be changed
        private async static Task<InvoiceRequestProcessingException> GetCurrentForUpdate(InvoiceRequestProcessingException oInvoiceRequestProcessingException)
        {
            // Uses the EntryID overload at the end of this file, which has no IsDeleted condition,
            // so deleted rows are still found.
            var oInvoiceRequestProcessingExceptionList = await InvoiceRequestProcessingException(oInvoiceRequestProcessingException.EntryID);

            if (oInvoiceRequestProcessingExceptionList == null || oInvoiceRequestProcessingExceptionList.Count != 1)
                { throw new Exception("Database record was not found. Please retrieve record again."); }

            InvoiceRequestProcessingException oInvoiceRequestProcessingExceptionRead = oInvoiceRequestProcessingExceptionList[0];

            // The caller must hold the same SysRowVersion as the stored row.
            if (oInvoiceRequestProcessingExceptionRead.SysRowVersion != oInvoiceRequestProcessingException.SysRowVersion)
                { throw new Exception("Database record was changed by another user. Please retrieve record again."); }

            // The checks below run only when the updater and the stored creator are both known and
            // differ.
            if (oInvoiceRequestProcessingException.UpdatedBy != null && oInvoiceRequestProcessingExceptionRead.CreatedBy != null && (oInvoiceRequestProcessingExceptionRead.CreatedBy.Value != oInvoiceRequestProcessingException.UpdatedBy.Value))
            {
                // An active Config row named UserDataSecuritry whose value equals the updater's ID
                // allows the change at once.
                var UserDataSecurity = await DTO.Config("SELECT ConfigValue FROM Config WHERE IsActive = 1 AND IsDeleted = 0 AND ConfigName = 'UserDataSecuritry' AND ConfigValue = '" + oInvoiceRequestProcessingException.UpdatedBy.Value.ToString() + "'");

                if (UserDataSecurity != null && UserDataSecurity.Count > 0)
                    return oInvoiceRequestProcessingExceptionRead;

                // Looks up the session user with an active token, excluding the creator. If no
                // active, undeleted user is found, the change is allowed without the country
                // check.
                var oUserData = await DTO.UserData("SELECT TD.EntryID, TD.Name, TD.LoginID, TD.Email, TD.DefaultCountryFK, TD.IsActive, TD.IsDeleted FROM UserData TD" +
                                                        " INNER JOIN UserToken TK ON TD.EntryID = TK.UserDataFK" +
                                                        " WHERE TD.EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " AND SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "' AND TD.EntryID <> " + oInvoiceRequestProcessingExceptionRead.CreatedBy.Value.ToString() + " AND TD.IsActive = " + 1.ToString() + " AND TK.IsActive = " + 1.ToString());

                if (oUserData == null || oUserData.Count <= 0 || !oUserData[0].IsActive || oUserData[0].IsDeleted)
                    return oInvoiceRequestProcessingExceptionRead;

                // CASE EXISTS returns a single value. It is 1 when an active, undeleted
                // CountryDataSecuritry row with Entity2FalseEntity1True = 0 links a Country to the
                // updater or the creator, else 0. A 0, an empty table or null refuses the change.
                var CreatedByCountryList = await Utils.GetDTAsync(
                            "SELECT (CASE WHEN EXISTS(SELECT T1.EntryID FROM CountryDataSecuritry T1 INNER JOIN Country T2 ON T1.Entity1FK=T2.EntryID INNER JOIN UserData T3 ON T1.Entity2FK=T3.EntryID WHERE T1.Entity2FalseEntity1True = 0 AND T1.IsActive = 1 AND T1.IsDeleted = 0 AND T3.EntryID IN (" + oInvoiceRequestProcessingException.UpdatedBy.Value.ToString() + ", " + oInvoiceRequestProcessingExceptionRead.CreatedBy.Value.ToString() + ")) THEN 1 ELSE 0 END)"
                            , false, "", "");

                if (CreatedByCountryList == null || CreatedByCountryList.Rows.Count == 0 || CreatedByCountryList.Rows[0][0].ToString() == "0")
                {
                    throw new Exception("You are not allowed to change this database record.");
                }
            }

            return oInvoiceRequestProcessingExceptionRead;
        }


        // Deletes a specific InvoiceRequestProcessingException record
        public async static Task<int> Delete(InvoiceRequestProcessingException oInvoiceRequestProcessingException)
        {
            // Business validation for the delete runs before the stored row is read.
            await BusinessLogic.ValidateBeforePost(oInvoiceRequestProcessingException, Utils.CrudAction.Delete);

            string strWhere = "";
            // Called only for its checks; the returned row is not needed.
            await GetCurrentForUpdate(oInvoiceRequestProcessingException);
            var intEntryID = (oInvoiceRequestProcessingException.EntryID).ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(intEntryID)) { intEntryID = "NULL"; }
            strWhere = strWhere + " AND EntryID = " + intEntryID;
            // EntryID 15 leaves 'EntryID = 15' after the ' AND ' is stripped. Replace maps any
            // NULL to 0, as in Create and Update.
            return await Utils.M("InvoiceRequestProcessingException", strWhere.Substring(5).Replace("NULL", "0"));
        }


        public static async Task<List<InvoiceRequestProcessingException>> InvoiceRequestProcessingException(int EntryID)
        {
            // EntryID is passed as the SqlParameter @EntryID rather than written into the text,
            // and the table read is dbo.tbInvoiceRequestProcessingException.
            return DTO.InvoiceRequestProcessingException(await Utils.V("SELECT * FROM [dbo].[tbInvoiceRequestProcessingException] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }

}
