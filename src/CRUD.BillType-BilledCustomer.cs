/*
 * Deletes BillType records, checks that a caller may change a stored BillType, reads BillTypes in
 * several ways, and creates BilledCustomer records. Delete first calls CheckUpdatePermission,
 * which reloads the row, compares SysRowVersion and, when another user is updating, consults
 * Config, the current session's UserData and the UserData_IndependentUpdaters function. The
 * BillType readers pass SQL text to Utils.V and map the reader through DTO.BillType. Create
 * accumulates parallel field, value, update and condition strings and hands them to Utils.I for
 * tbBilledCustomer.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// This method will delete a record from the BillType table in the database.
        /// </summary>
        /// <param name="deletedRecord"></param>
        /// <returns></returns>
        public async static Task<int> Delete(BillType deletedRecord)
        {

            // Validation runs before the permission check and the delete.
            await BusinessLogic.ValidateBeforePost(deletedRecord, Utils.CrudAction.Delete);

            string strWhereList = "";
            string strValue = "";

            // The returned record is discarded; the call matters only for the exceptions it can
            // throw.
            await CRUD.CheckUpdatePermission(deletedRecord);

            strValue = deletedRecord.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strValue)) { strValue = "null"; }

            strWhereList += " And EntryID=" + strValue;

            // Example: EntryID 5 gives " And EntryID=5", Substring(5) removes " And " to leave
            // "EntryID=5", and Replace turns it into "ScopeID=5" for Utils.M.
            int deleteResult = await Utils.M("CRUD-E1014", strWhereList.Substring(5).Replace("EntryID", "ScopeID"));

            return deleteResult;

        }


        /// <summary>
        /// This method will check that a record on the BillType table may be changed and returns the stored record.
        /// </summary>
        /// <param name="updatedRecord"></param>
        /// <returns></returns>
        private async static Task<BillType> CheckUpdatePermission(BillType updatedRecord)
        {
            // Loads the stored row by EntryID, because all later checks compare the caller's copy
            // against it.
            List<BillType> currentRecords = await CRUD.BillType(updatedRecord.EntryID);

            // Any count other than exactly one, including duplicates, is reported as "Record not
            // found."
            if (currentRecords == null || currentRecords.Count != 1) { throw new Exception("Record not found."); }

            BillType rst = currentRecords[0];

            // A mismatched SysRowVersion means someone else saved the row after the caller read
            // it.
            if (rst.SysRowVersion != updatedRecord.SysRowVersion) { throw new Exception(Errors.ErrSysRowVersion); }

            // The checks below apply only when both ids are present and the updater is not the
            // creator.
            if (updatedRecord.UpdatedBy.HasValue && rst.CreatedBy.HasValue && rst.CreatedBy.Value != updatedRecord.UpdatedBy.Value)
            {
                // Any Config row named PermitIndependentUpdaters whose value equals the updater's
                // id lets the update through.
                List<Config> cl = await DTO.Config("SELECT * From Config Where ConfigName='PermitIndependentUpdaters' And ConfigValue='" + updatedRecord.UpdatedBy.Value.ToString() + "'");

                if (cl == null || cl.Count == 0)
                {
                    // Looks for an active, non-deleted UserData row for the current session's user
                    // and session id and the record's creator; missing session values become the
                    // text null.
                    List<UserData> ud = await DTO.UserData("SELECT * From UserData Where UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " And SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "'" + " And CreatorUserID=" + rst.CreatedBy.Value.ToString() + " And IsActive=" + 1.ToString() + " And IsDeleted=" + 0.ToString());

                    // The database function is consulted only when such a row exists. If there is
                    // none, no exception is raised and the stored record is returned.
                    if (ud != null && ud.Count > 0 && ud[0].IsActive && !ud[0].IsDeleted)
                    {
                        // The update is refused with ErrNoUpdatePermission when the function
                        // returns no row or returns Utils.No.
                        DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT UserData_IndependentUpdaters(" + updatedRecord.UpdatedBy.Value.ToString() + ", " + rst.CreatedBy.Value.ToString() + ",0,NULL,'')", false, "", ""); if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == Utils.No) { throw new Exception(Errors.ErrNoUpdatePermission); }
                    }
                }
            }

            return rst;
        }


        /// <summary>
        /// This method will return all records form the BillTypes table.
        /// </summary>
        /// <returns></returns>
        public async static Task<List<BillType>> BillType()
        {
            // Uses an empty filter with PageNumberDefault and PageSizeDefault, so the result is
            // limited to that default page.
            SqlDataReader rst = await Utils.V(ErpWeb.Services.Models.BillType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.BillType(rst);
        }


        /// <summary>
        /// This method will return all records form the BillTypes table that match the criteria you set.
        /// </summary>
        /// <param name="EntryID"></param>
        /// <returns></returns>
        public async static Task<List<BillType>> BillType(int EntryID)
        {
            // The integer id is formatted with the invariant culture, so the query text does not
            // depend on the server's locale.
            SqlDataReader rst = await Utils.V("SELECT * From BillTypes Where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.BillType(rst);

        }


        /// <summary>
        /// This method will return all records form the BillTypes table that match the criteria you set.
        /// </summary>
        /// <param name="BillTypeName"></param>
        /// <returns></returns>
        public async static Task<List<BillType>> BillType(string BillTypeName)
        {
            // Names longer than 150 characters are rejected unless the argument is the literal
            // text null, in any case.
            if (BillTypeName != null && BillTypeName.ToLower() != "null" && BillTypeName.Length > 150)
            {
                throw new Exception(Errors.ErrInvalidInput);
            }


            // Example: "NULL" produces "Where BillTypeName IS NULL"; any other value is compared
            // with = after Utils.SingleQuotesExceptNull.
            SqlDataReader rst = await Utils.V("SELECT * From BillTypes Where BillTypeName" + (BillTypeName.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(BillTypeName)));

            return DTO.BillType(rst);

        }


        /// <summary>
        /// This method will return all records form the BillTypes table that match the criteria you set.
        /// </summary>
        /// <param name="Filter"></param>
        /// <param name="pageNumber"></param>
        /// <param name="nRecords"></param>
        /// <returns></returns>
        public async static Task<List<BillType>> BillType(string Filter, int pageNumber, int nRecords)
        {
            // Filter and paging go straight to BillType.ALL, which builds the query.
            SqlDataReader rst = await Utils.V(ErpWeb.Services.Models.BillType.ALL(Filter, pageNumber, nRecords));

            return DTO.BillType(rst);
        }


        /// <summary>
        /// This method will return all records form the BillTypes table that match the criteria you set.
        /// </summary>
        /// <param name="Filter"></param>
        /// <param name="whereField"></param>
        /// <param name="whereData"></param>
        /// <param name="pageNumber"></param>
        /// <param name="nRecords"></param>
        /// <returns></returns>
        public async static Task<List<BillType>> BillType(string Filter, string whereField, int whereData, int pageNumber, int nRecords)
        {
            // whereField must pass IsColumnName. For example, BillGroupFK with 3 appends " And
            // BillGroupFK=3" to the query from ALL.
            if (!IsColumnName(whereField)) throw new ArgumentException("Invalid column name.", nameof(whereField));
            SqlDataReader rst = await Utils.V(ErpWeb.Services.Models.BillType.ALL(Filter, pageNumber, nRecords) + " And " + whereField + "=" + whereData.ToString(CultureInfo.InvariantCulture));

            return DTO.BillType(rst);
        }


        /// <summary>
        /// This method will return all records form the BillTypes table that match the criteria you set.
        /// </summary>
        /// <param name="Filter"></param>
        /// <param name="firstRowToSelect"></param>
        /// <param name="nRows"></param>
        /// <param name="OrderBy"></param>
        /// <returns></returns>
        public async static Task<List<BillType>> BillType(string Filter, int firstRowToSelect, int nRows, string OrderBy)
        {
            // firstRowToSelect and nRows fill the page-number and page-size positions of ALL.
            // OrderBy is appended as raw text after passing IsFilterCondition.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            SqlDataReader rst = await Utils.V(ErpWeb.Services.Models.BillType.ALL(Filter, firstRowToSelect, nRows) + OrderBy);

            return DTO.BillType(rst);
        }


        /// <summary>
        /// This method will insert a new record into the BilledCustomer table in the database.
        /// </summary>
        /// <param name="newRecord"></param>
        /// <returns></returns>
        public async static Task<List<BilledCustomer>> Create(BilledCustomer newRecord)
        {

            // Validation runs before any SQL text is built.
            await BusinessLogic.ValidateBeforePost(newRecord, Utils.CrudAction.Create);

            string strFieldList = "";
            string strWhereList = "";
            string strValue = "";
            string strValueList = "";
            string strUpdateList = "";


            // CustomerFK, BilledCustomerClassFK, BillGroupFK and DateStarted are the only fields
            // also added to strWhereList, so the condition Utils.I receives matches on these four.
            strValue = Utils.valNull(newRecord.CustomerFK.ToString(), true);
            strWhereList += " And CustomerFK=" + strValue;
            strValueList += ", " + strValue;
            strFieldList += ", [CustomerFK]";
            strUpdateList += ", [CustomerFK]=" + strValue;

            strValue = Utils.valNull(newRecord.BilledCustomerClassFK.ToString(), true);
            strWhereList += " And BilledCustomerClassFK=" + strValue;
            strValueList += ", " + strValue;
            strFieldList += ", [BilledCustomerClassFK]";
            strUpdateList += ", [BilledCustomerClassFK]=" + strValue;

            strValue = Utils.valNull(newRecord.BillGroupFK.ToString(CultureInfo.InvariantCulture), true);
            strWhereList += " And BillGroupFK=" + strValue;
            strValueList += ", " + strValue;
            strFieldList += ", [BillGroupFK]";
            strUpdateList += ", [BillGroupFK]=" + strValue;

            strValue = Utils.valNull(Utils.ToDateString(newRecord.DateStarted));
            strWhereList += " And DateStarted=" + strValue;
            strValueList += ", " + strValue;
            strFieldList += ", [DateStarted]";
            strUpdateList += ", [DateStarted]=" + strValue;

            // From here on, fields go only into the value, field and update lists.
            strValue = Utils.valNull(Utils.ToDateString(newRecord.DateStopped));
            strValueList += ", " + strValue;
            strFieldList += ", [DateStopped]";
            strUpdateList += ", [DateStopped]=" + strValue;

            strValue = Utils.valNull(newRecord.Notes);
            strValueList += ", " + strValue;
            strFieldList += ", [Notes]";
            strUpdateList += ", [Notes]=" + strValue;

            strValue = Utils.valNull(newRecord.CreatedBy.ToString(), true);
            strValueList += ", " + strValue;
            strFieldList += ", [CreatedBy]";
            strUpdateList += ", [CreatedBy]=" + strValue;

            strValue = Utils.valNull(Utils.ToDateString(newRecord.CreatedOn));
            strValueList += ", " + strValue;
            strFieldList += ", [CreatedOn]";
            strUpdateList += ", [CreatedOn]=" + strValue;

            // UpdatedBy and UpdatedOn are always written as null, whatever newRecord holds.
            strValue = "null";
            strValueList += ", " + strValue;
            strFieldList += ", [UpdatedBy]";
            strUpdateList += ", [UpdatedBy]=" + strValue;

            strValue = "null";
            strValueList += ", " + strValue;
            strFieldList += ", [UpdatedOn]";
            strUpdateList += ", [UpdatedOn]=" + strValue;

            // IsActive is always set to Utils.No on creation.
            strValue = Utils.No;
            strValueList += ", " + strValue;
            strFieldList += ", [IsActive]";
            strUpdateList += ", [IsActive]=" + strValue;

            strValue = Utils.valNull(newRecord.CustomerId);
            strValueList += ", " + strValue;
            strFieldList += ", [CustomerId]";
            strUpdateList += ", [CustomerId]=" + strValue;


            // Substring(2) drops the leading ", " from each list, and Substring(5) drops the
            // leading " And " from the condition. For example, ", [CustomerFK],
            // [BilledCustomerClassFK]" becomes "[CustomerFK], [BilledCustomerClassFK]".
            SqlDataReader rst = await Utils.I("tbBilledCustomer", strFieldList.Substring(2), strValueList.Substring(2), strUpdateList.Substring(2), strWhereList.Substring(5).Replace("EntryID", "ScopeID"));

            return DTO.BilledCustomer(rst);

        }
    }
}
