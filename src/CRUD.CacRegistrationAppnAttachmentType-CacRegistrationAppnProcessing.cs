/*
 * Loads and guards CacRegistrationAppnAttachmentType rows and prepares new
 * CacRegistrationAppnProcessing rows, building SQL text for Utils.V and Utils.I and mapping
 * readers through DTO. CacRegistrationAppnAttachmentTypeCU links these reads to the writes
 * elsewhere in CRUD: it reloads a row by EntryID and requires the SysRowVersion to match. When the
 * updater is not the creator, it also walks a Config, UserData and count check before returning
 * the stored row as the baseline. The read overloads differ in how they select rows: by integer
 * key, by string key or the word null, by one named column, or by an appended filter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region CacRegistrationAppnAttachmentType

        public static async Task<CacRegistrationAppnAttachmentType> CacRegistrationAppnAttachmentTypeCU(CacRegistrationAppnAttachmentType oCacRegistrationAppnAttachmentType)
        {
            // Loads by integer EntryID. A null list or any count other than one throws, so a
            // duplicate key is refused the same way as a missing one.
            List<CacRegistrationAppnAttachmentType> lwill = await CacRegistrationAppnAttachmentType(oCacRegistrationAppnAttachmentType.EntryID);
            if (lwill == null || lwill.Count != 1)
                throw new Exception("The record could not be found.");

            var dtFeatureData = lwill[0];
            // Posted and stored SysRowVersion must match; a mismatch means another save has
            // happened since the caller read the row.
            if (oCacRegistrationAppnAttachmentType.SysRowVersion != dtFeatureData.SysRowVersion) throw new Exception("The record has been changed by another user. Please reload it and try again.");

            // The permission chain runs only when UpdatedBy and the stored CreatedBy are both set
            // and differ.
            if (oCacRegistrationAppnAttachmentType.UpdatedBy != null && dtFeatureData.CreatedBy != null &&
                dtFeatureData.CreatedBy.Value != oCacRegistrationAppnAttachmentType.UpdatedBy.Value)
            {
                // A Config row whose Entryid equals the updater and whose DisplayName is
                // "CarryUser" lets the change through with no further checks.
                var lcwill = await DTO.Config(" select * from Config where Entryid=" + oCacRegistrationAppnAttachmentType.UpdatedBy.Value.ToString() + " and DisplayName='CarryUser'");
                if (lcwill == null || lcwill.Count == 0)
                {
                    // Otherwise the session user must be an active, non-super-admin UserData row
                    // matching the session values whose EmployeeFK is the ReportsToEmployeeFK of
                    // the active creator. If no such row comes back, the stored row is returned
                    // without further checks.
                    var ldwill = await DTO.UserData("select * from UserData where IsSuperAdmin=0 and Entryid=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "' and EmployeeFK in(select ReportsToEmployeeFK from UserData where Entryid=" + dtFeatureData.CreatedBy.Value.ToString() + " and IsActive=" + 1.ToString() + ") and IsActive=" + 1.ToString());
                    if (ldwill != null && ldwill.Count > 0 && ldwill[0].IsActive && !ldwill[0].IsDeleted)
                    {
                        // When that user is found, counts the non-deleted UserData rows among the
                        // updater and creator ids. A missing result or a count of "0" throws.
                        var dts = await MyCode.Utils.GetDTAsync("select count(*) from UserData where Entryid in(" + oCacRegistrationAppnAttachmentType.UpdatedBy.Value.ToString() + ", " + dtFeatureData.CreatedBy.Value.ToString() + ") and IsDeleted=0");
                        if (dts == null || dts.Rows.Count == 0 || dts.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("You are not allowed to modify this record.");
                        }
                        else
                            dts = null;
                    }
                    ldwill = null;
                }
                lcwill = null;
            }

            return dtFeatureData;
        }

        #endregion CacRegistrationAppnAttachmentType


        #region CacRegistrationAppnAttachmentType

        public static async Task<List<CacRegistrationAppnAttachmentType>> CacRegistrationAppnAttachmentType(MyCode.IDal oDB)
        {
            // Returns the first default page of the ALL query with an empty key.
            var dr = await MyCode.Utils.V(Models.CacRegistrationAppnAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CacRegistrationAppnAttachmentType(dr);
        }
        #endregion CacRegistrationAppnAttachmentType


        #region CacRegistrationAppnAttachmentType

        public static async Task<List<CacRegistrationAppnAttachmentType>> CacRegistrationAppnAttachmentType(int intEntryID)
        {
            // The integer key is formatted with InvariantCulture, so 5 gives "where EntryID=5".
            // CacRegistrationAppnAttachmentTypeCU depends on this overload.
            var dr = await MyCode.Utils.V("select * from CacRegistrationAppnAttachmentType where EntryID=" + intEntryID.ToString(CultureInfo.InvariantCulture));
           return DTO.CacRegistrationAppnAttachmentType(dr);
        }
        #endregion CacRegistrationAppnAttachmentType


        #region CacRegistrationAppnAttachmentType

        public static async Task<List<CacRegistrationAppnAttachmentType>> CacRegistrationAppnAttachmentType(string strEntryid)
        {
            // The word null in any case selects rows with no EntryID; other values over 150
            // characters are refused. strEntryid must not be null because ToLower is called on it.
            if (strEntryid.ToLower() != "null" && strEntryid.Length > 150) throw new Exception("The entry id is not valid.");
            // Example: "Null" gives "where EntryID IS NULL", while "7" goes through
            // SingleQuotesExceptNull and is compared with "=".
            var dr = await MyCode.Utils.V("select * from CacRegistrationAppnAttachmentType where EntryID" + (strEntryid.ToLower() == "null" ? " IS NULL" : "=" + MyCode.Utils.SingleQuotesExceptNull(strEntryid)));
          return DTO.CacRegistrationAppnAttachmentType( dr);
        }
        #endregion CacRegistrationAppnAttachmentType


        #region CacRegistrationAppnAttachmentType

        public static async Task<List<CacRegistrationAppnAttachmentType>> CacRegistrationAppnAttachmentTypeA(string strEntryid, int intPageNumber, int intSize)
        {
            // Reads one page of the ALL query for the given key, page number and page size.
            var dr = await MyCode.Utils.V(Models.CacRegistrationAppnAttachmentType.ALL(strEntryid, intPageNumber, intSize));
           return DTO.CacRegistrationAppnAttachmentType(dr);
        }
        #endregion CacRegistrationAppnAttachmentType


        #region CacRegistrationAppnAttachmentType

        public static async Task<List<CacRegistrationAppnAttachmentType>> CacRegistrationAppnAttachmentType(string strEntryid, string strFieldName, int intFieldValue, int intPageNumber, int intSize)
        {
            // strFieldName is placed in the SQL text as a column name, so IsColumnName must accept
            // it or an ArgumentException is thrown. The value is always an integer, so
            // "IsRequired" and 1 append " and IsRequired=1".
            if (!IsColumnName(strFieldName)) throw new ArgumentException("Invalid column name.", nameof(strFieldName));
            var dr = await MyCode.Utils.V(Models.CacRegistrationAppnAttachmentType.ALL(strEntryid, intPageNumber, intSize) + " and " + strFieldName + "=" + intFieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.CacRegistrationAppnAttachmentType(dr);
        }
        #endregion CacRegistrationAppnAttachmentType


        #region CacRegistrationAppnAttachmentType

        public static async Task<List<CacRegistrationAppnAttachmentType>> CacRegistrationAppnAttachmentType(string strEntryid, int intPageNumber, int intSize, string strSearchSQL)
        {
            // strSearchSQL is appended as raw text after the ALL query, so IsFilterCondition must
            // accept it first.
            if (!IsFilterCondition(strSearchSQL)) throw new Exception("Invalid filter");
            var dr = await MyCode.Utils.V(Models.CacRegistrationAppnAttachmentType.ALL(strEntryid, intPageNumber, intSize) + strSearchSQL);
           return DTO.CacRegistrationAppnAttachmentType(dr);
        }
        #endregion CacRegistrationAppnAttachmentType


        #region CacRegistrationAppnProcessing

        public static async Task<List<CacRegistrationAppnProcessing>> CacRegistrationAppnProcessingC(CacRegistrationAppnProcessing oCacRegistrationAppnProcessing)
        {
            await BusinessLogic.ValidateBeforePost(oCacRegistrationAppnProcessing, MyCode.Utils.CrudAction.Create);

            // strCondition collects " and Column=value" terms for the first four fields only, and
            // Substring(5) later strips the leading " and ". The other three lists collect
            // columns, values and "Column=value" pairs, each with a leading ", ".
            string strInsertColumns = "";
            string strCondition = "";
            string strFieldValue = "";
            string strInsertValues = "";
            string strUpdateValues = "";


            strFieldValue = MyCode.Utils.valNull(oCacRegistrationAppnProcessing.CacRegistrationAppnFK.ToString(CultureInfo.InvariantCulture), true);
            strCondition = strCondition + " and CacRegistrationAppnFK=" + strFieldValue;
            strInsertValues = strInsertValues + ", " + strFieldValue;
            strInsertColumns += ", CacRegistrationAppnFK";
            strUpdateValues = strUpdateValues + ", CacRegistrationAppnFK=" + strFieldValue;

            strFieldValue = MyCode.Utils.valNull(oCacRegistrationAppnProcessing.CacRegistrationAppnProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            strCondition = strCondition + " and CacRegistrationAppnProcessingActionFK=" + strFieldValue;
            strInsertValues = strInsertValues + ", " + strFieldValue;
            strInsertColumns += ", CacRegistrationAppnProcessingActionFK";
            strUpdateValues = strUpdateValues + ", CacRegistrationAppnProcessingActionFK=" + strFieldValue;

            strFieldValue = MyCode.Utils.valNull(oCacRegistrationAppnProcessing.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            strCondition = strCondition + " and ActionBy=" + strFieldValue;
            strInsertValues = strInsertValues + ", " + strFieldValue;
            strInsertColumns += ", ActionBy";
            strUpdateValues = strUpdateValues + ", ActionBy=" + strFieldValue;


            strFieldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oCacRegistrationAppnProcessing.DateStarted));
            strCondition = strCondition + " and DateStarted=" + strFieldValue;
            strInsertValues = strInsertValues + ", " + strFieldValue;
            strInsertColumns += ", DateStarted";
            strUpdateValues = strUpdateValues + ", DateStarted=" + strFieldValue;

            // From DateCompleted on, fields are inserted and assigned but are not part of the
            // condition.
            strFieldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oCacRegistrationAppnProcessing.DateCompleted));
            strInsertValues = strInsertValues + ", " + strFieldValue;
            strInsertColumns += ", DateCompleted";
            strUpdateValues = strUpdateValues + ", DateCompleted=" + strFieldValue;

            strFieldValue = MyCode.Utils.valNull(oCacRegistrationAppnProcessing.Notes);
            strInsertValues = strInsertValues + ", " + strFieldValue;
            strInsertColumns += ", Notes";
            strUpdateValues = strUpdateValues + ", Notes=" + strFieldValue;
            
            
            strFieldValue = MyCode.Utils.valNull(oCacRegistrationAppnProcessing.CreatedBy.ToString(),true);
            strInsertValues = strInsertValues + ", " + strFieldValue;
            strInsertColumns += ", CreatedBy";
            strUpdateValues = strUpdateValues + ", CreatedBy=" + strFieldValue;

            strFieldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oCacRegistrationAppnProcessing.CreatedOn));
            strInsertValues = strInsertValues + ", " + strFieldValue;
            strInsertColumns += ", CreatedOn";
            strUpdateValues = strUpdateValues + ", CreatedOn=" + strFieldValue;

            // New rows always get null UpdatedBy and UpdatedOn and an IsDeleted of 0.
            strFieldValue = "null";
            strInsertValues = strInsertValues + ", " + strFieldValue;
            strInsertColumns += ", UpdatedBy";
            strUpdateValues = strUpdateValues + ", UpdatedBy=" + strFieldValue;

            strFieldValue = "null";
            strInsertValues = strInsertValues + ", " + strFieldValue;
            strInsertColumns += ", UpdatedOn";
            strUpdateValues = strUpdateValues + ", UpdatedOn=" + strFieldValue;

            strFieldValue = "0";
            strInsertValues = strInsertValues + ", " + strFieldValue;
            strInsertColumns += ", IsDeleted";
            strUpdateValues = strUpdateValues + ", IsDeleted=" + strFieldValue;

            // Example: " and CacRegistrationAppnFK=3 and CacRegistrationAppnProcessingActionFK=2
            // and ActionBy=null and DateStarted=..." loses its first five characters, and "=null"
            // becomes " is null". The result is "CacRegistrationAppnFK=3 ... and ActionBy is null
            // ...", so a value that formats as null matches SQL NULL. Replace is case-sensitive,
            // so only the lowercase text is rewritten.
            var dr = await MyCode.Utils.I("CacRegistrationAppnProcessing", strInsertColumns.Substring(2), strInsertValues.Substring(2), strUpdateValues.Substring(2), strCondition.Substring(5).Replace("=null", " is null"));

            return DTO.CacRegistrationAppnProcessing(dr);
        }
        #endregion CacRegistrationAppnProcessing
    }
}
