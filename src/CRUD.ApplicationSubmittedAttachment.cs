using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #if REPEAT // built in CRUD_ApplicationSubmittedAttachment.cs
        public static async Task<List<ApplicationSubmittedAttachment>> ApplicationSubmittedAttachment()
        {
            return DTO.ApplicationSubmittedAttachment(await Utils.V(ErpWeb.Services.Models.ApplicationSubmittedAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        #endif

        public static async Task<List<ApplicationSubmittedAttachment>> ApplicationSubmittedAttachment(int EntryID)
        {
            return DTO.ApplicationSubmittedAttachment(await Utils.V("SELECT * FROM ApplicationSubmittedAttachment WHERE IsDeleted = 0 AND ApplicationSubmittedAttachment.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<ApplicationSubmittedAttachment>> ApplicationSubmittedAttachment(string searchKey, string searchText)
        {
            if (searchKey.ToLower() != "null" && !int.TryParse(searchKey, out int searchKeyValue)) throw new Exception("Invalid value provided for searching at the backend.");
            if (searchText.ToLower() != "null" && searchText.Length > 250) throw new Exception("Error while searching at the backend.");
            return DTO.ApplicationSubmittedAttachment(await Utils.V("SELECT * FROM ApplicationSubmittedAttachment WHERE IsDeleted = 0 AND ApplicationSubmittedAttachment.ApplicationSubmittedFK" + (searchKey.ToLower() == "null" ? " IS NULL" : " = " + searchKey) + " AND ApplicationSubmittedAttachment.Filename" + (searchText.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(searchText))));
        }

        public static async Task<List<ApplicationSubmittedAttachment>> ApplicationSubmittedAttachment(string extraFilter, int start, int limit)
        {
            return DTO.ApplicationSubmittedAttachment(await Utils.V(ErpWeb.Services.Models.ApplicationSubmittedAttachment.ALL(extraFilter, start, limit)));
        }

        public static async Task<List<ApplicationSubmittedAttachment>> ApplicationSubmittedAttachment(string extraFilter, string sortColName, int sortColDirection, int start, int limit)
        {
            return DTO.ApplicationSubmittedAttachment(await Utils.V(ErpWeb.Services.Models.ApplicationSubmittedAttachment.ALL(extraFilter, start, limit) + " ORDER BY " + SafeSortColumn(sortColName) + " " + sortColDirection.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<ApplicationSubmittedAttachment>> ApplicationSubmittedAttachment(string extraFilter, int start, int limit, string sortClause)
        {
            if (!IsFilterCondition(sortClause)) throw new Exception("Invalid filter");
            return DTO.ApplicationSubmittedAttachment(await Utils.V(ErpWeb.Services.Models.ApplicationSubmittedAttachment.ALL(extraFilter, start, limit) + sortClause));
        }

        private static string SafeSortColumn(string sortColName)
        {
            if (string.IsNullOrEmpty(sortColName)) return sortColName;
            return new string(sortColName.Where(ch => char.IsLetterOrDigit(ch) || ch == '_' || ch == '.' || ch == '[' || ch == ']').ToArray());
        }

        private static async Task<ApplicationSubmittedAttachment> ValidateAndGetOldValue(ApplicationSubmittedAttachment record)
        {
            //Get list of all rows for the current record to validate only server side value.
            List<ApplicationSubmittedAttachment> rows = await CRUD.ApplicationSubmittedAttachment(record.EntryID);

            if (rows == null || rows.Count != 1) throw new Exception("More than one entries or no entries found with same keys");

            ApplicationSubmittedAttachment oldValue = rows[0];

            //Validate Row version
            if (oldValue.SysRowVersion != record.SysRowVersion) throw new Exception("The record has been updated and unable to save this time.");

            //Does user has permission to switch name - No one can set/ change created by -- restricting FE to do
            if (record.UpdatedBy.HasValue && oldValue.CreatedBy.HasValue)
            {
                if (record.UpdatedBy.Value != oldValue.CreatedBy.Value)
                {
                    List<Config> canUpdateConfig = await DTO.Config("SELECT CanUserUpdate" + record.UpdatedBy.Value.ToString() + " FROM Config");
                    if (canUpdateConfig == null || canUpdateConfig.Count == 0)
                    {
                        List<UserData> isActiveUser = await DTO.UserData("SELECT * FROM UserData WHERE EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                                + " AND " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + " LIKE '%1%' AND " + oldValue.CreatedBy.Value.ToString() + " LIKE '%" + 1.ToString() + "%' AND 1 = " + 1.ToString());
                        if (isActiveUser != null && isActiveUser.Count > 0 && isActiveUser[0].IsActive && !isActiveUser[0].IsDeleted)
                        {
                            DataTable dtUserChange = await Utils.GetDTAsync("SELECT COUNT(1) AS TestValue FROM UserRoleMapping WHERE UserDataFK = " + record.UpdatedBy.Value.ToString()
                                + " AND UserRoleFK IN (SELECT UserRoleFK FROM UserRoleMapping WHERE UserDataFK = "
                                + oldValue.CreatedBy.Value.ToString() + ")");
                            if (dtUserChange == null || dtUserChange.Rows.Count == 0 || dtUserChange.Rows[0][0].ToString() == "0") throw new Exception("You do not have the permission to make the changes");
                            dtUserChange = null;
                        }
                    }
                    canUpdateConfig = null;

                }
            }

            return oldValue;
        }

        public static async Task<List<ApplicationSubmittedAttachment>> Edit(ApplicationSubmittedAttachment record)
        {
            await BusinessLogic.ValidateBeforePost(record, Utils.CrudAction.Edit);

            #region Logging Code - Generic

            //FE will send all the fields with updated value which can be utilized to log changes if required


            string updateString = "";
            string updateStringVal = "";
            string tempA = "";
            string tempC = "";

            //Old Value of the row
            ApplicationSubmittedAttachment oldValue = await ValidateAndGetOldValue(record);

            tempA = ErpWeb.Services.MyCode.Utils.valNull(record.EntryID.ToString(CultureInfo.InvariantCulture), true);
            updateStringVal = updateStringVal + ", " + "EntryID = " + tempA;
            tempA = ErpWeb.Services.MyCode.Utils.valNull(oldValue.ApplicationSubmittedFK.ToString(CultureInfo.InvariantCulture), true);
            tempC = ErpWeb.Services.MyCode.Utils.valNull(record.ApplicationSubmittedFK.ToString(CultureInfo.InvariantCulture), true);
            if (tempA != tempC) updateString = updateString + ", " + "ApplicationSubmittedFK = " + tempC;
            tempA = ErpWeb.Services.MyCode.Utils.valNull(oldValue.Filename);
            tempC = ErpWeb.Services.MyCode.Utils.valNull(record.Filename);
            if (tempA != tempC) updateString = updateString + ", " + "Filename = " + tempC;
            tempA = ErpWeb.Services.MyCode.Utils.valNull(oldValue.FileSize.ToString(), true);
            tempC = ErpWeb.Services.MyCode.Utils.valNull(record.FileSize.ToString(), true);
            if (tempA != tempC) updateString = updateString + ", " + "FileSize = " + tempC;
            tempA = ErpWeb.Services.MyCode.Utils.valNull(oldValue.MimeType);
            tempC = ErpWeb.Services.MyCode.Utils.valNull(record.MimeType);
            if (tempA != tempC) updateString = updateString + ", " + "MimeType = " + tempC;
            tempA = ErpWeb.Services.MyCode.Utils.valNull(oldValue.Notes);
            tempC = ErpWeb.Services.MyCode.Utils.valNull(record.Notes);
            if (tempA != tempC) updateString = updateString + ", " + "Notes = " + tempC;
            tempA = ErpWeb.Services.MyCode.Utils.valNull(oldValue.AttachmentType.ToString(), true);
            tempC = ErpWeb.Services.MyCode.Utils.valNull(record.AttachmentType.ToString(), true);
            if (tempA != tempC) updateString = updateString + ", " + "AttachmentType = " + tempC;
            tempA = ErpWeb.Services.MyCode.Utils.valNull(oldValue.UpdatedBy.ToString(), true);
            tempC = ErpWeb.Services.MyCode.Utils.valNull(record.UpdatedBy.ToString(), true);
            if (tempA != tempC) updateString = updateString + ", " + "UpdatedBy = " + tempC;
            tempA = ErpWeb.Services.MyCode.Utils.valNull(Utils.ToDateString(oldValue.UpdatedOn));
            tempC = ErpWeb.Services.MyCode.Utils.valNull(Utils.ToDateString(record.UpdatedOn));
            if (tempA != tempC) updateString = updateString + ", " + "UpdatedOn = " + tempC;
            tempA = ErpWeb.Services.MyCode.Utils.valNull(oldValue.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            tempC = ErpWeb.Services.MyCode.Utils.valNull(record.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (tempA != tempC) updateString = updateString + ", " + "IsDeleted = " + tempC;

            // Nothing changed but post back
            if (updateString == "")
            {
                return null;
            }

            List<ApplicationSubmittedAttachment> Updated = DTO.ApplicationSubmittedAttachment(await Utils.K("ApplicationSubmittedAttachment", updateString.Substring(2),
                updateStringVal.Substring(2).Replace("= NULL", "IS NULL")));
            #endregion

            return Updated;
        }
        
        public static async Task<int> Delete(ApplicationSubmittedAttachment record)
        {
            await BusinessLogic.ValidateBeforePost(record, Utils.CrudAction.Delete);

            string updateString = "";
            string updateStringVal = "";

            //Old Value of the row
            ApplicationSubmittedAttachment oldValue = await ValidateAndGetOldValue(record);

            updateStringVal = record.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(updateStringVal)) updateStringVal = "null";

            updateString = updateString + ", " + "EntryID = " + updateStringVal;
            return await Utils.M("ApplicationSubmittedAttachment", updateString.Substring(2).Replace("= NULL", "IS NULL"));
        }
    }
}
