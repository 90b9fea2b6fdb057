/*
 * Creates, edits, deletes and loads guarantor attachment rows by turning model properties into SQL
 * fragments for the Utils helpers. Every write first awaits BusinessLogic.ValidateBeforePost with
 * the matching action. Edit and Delete then call GetEmployeeGuarantorAttachment, which reloads the
 * row by EntryID and throws if the row is missing or its SysRowVersion differs. It also checks
 * whether a user other than the creator may change the row. Create builds four parallel strings:
 * column names, values, name=value pairs and a filter on EmployeeGuarantorFK and Filename. Edit
 * sends only the columns whose rendered value changed, and results are mapped by
 * DTO.EmployeeGuarantorAttachment.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Each property adds ", value" to the value list, ", Name" to the name list and ",
        /// Name=value" to the output list, so all three stay in the same column order.
        /// </summary>
        public static async Task<List<EmployeeGuarantorAttachment>> CreateEmployeeGuarantorAttachment(EmployeeGuarantorAttachment model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Create);

            string INSERT_COLUMN_NAME_LIST = "";
            string strColOldValue = "";
            string INSERT_COLUMN_VALUE_LIST = "";
            string COLUMN_INSERTED_OUTPUT = "";

            // The FK is rendered with the invariant culture. Only EmployeeGuarantorFK and Filename
            // also go into strColOldValue, which forms an " AND column = value" filter over those
            // two columns.
            string strValueCol = Utils.valNull(model.EmployeeGuarantorFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strColOldValue = strColOldValue + " AND EmployeeGuarantorFK = " + strValueCol;
            INSERT_COLUMN_VALUE_LIST = INSERT_COLUMN_VALUE_LIST + ", " + strValueCol;
            INSERT_COLUMN_NAME_LIST = INSERT_COLUMN_NAME_LIST + ", EmployeeGuarantorFK";
            COLUMN_INSERTED_OUTPUT = COLUMN_INSERTED_OUTPUT + ", EmployeeGuarantorFK=" + strValueCol;

            strValueCol = Utils.valNull(model.Filename);
            strColOldValue = strColOldValue + " AND Filename = " + strValueCol;
            INSERT_COLUMN_VALUE_LIST = INSERT_COLUMN_VALUE_LIST + ", " + strValueCol;
            INSERT_COLUMN_NAME_LIST = INSERT_COLUMN_NAME_LIST + ", Filename";
            COLUMN_INSERTED_OUTPUT = COLUMN_INSERTED_OUTPUT + ", Filename=" + strValueCol;

            // FileSize, MimeType, Notes and AttachmentType enter the three insert lists but not
            // the filter.
            strValueCol = Utils.valNull(model.FileSize.ToString(), true);
            INSERT_COLUMN_VALUE_LIST = INSERT_COLUMN_VALUE_LIST + ", " + strValueCol;
            INSERT_COLUMN_NAME_LIST = INSERT_COLUMN_NAME_LIST + ", FileSize";
            COLUMN_INSERTED_OUTPUT = COLUMN_INSERTED_OUTPUT + ", FileSize=" + strValueCol;

            strValueCol = Utils.valNull(model.MimeType);
            INSERT_COLUMN_VALUE_LIST = INSERT_COLUMN_VALUE_LIST + ", " + strValueCol;
            INSERT_COLUMN_NAME_LIST = INSERT_COLUMN_NAME_LIST + ", MimeType";
            COLUMN_INSERTED_OUTPUT = COLUMN_INSERTED_OUTPUT + ", MimeType=" + strValueCol;

            strValueCol = Utils.valNull(model.Notes);
            INSERT_COLUMN_VALUE_LIST = INSERT_COLUMN_VALUE_LIST + ", " + strValueCol;
            INSERT_COLUMN_NAME_LIST = INSERT_COLUMN_NAME_LIST + ", Notes";
            COLUMN_INSERTED_OUTPUT = COLUMN_INSERTED_OUTPUT + ", Notes=" + strValueCol;

            strValueCol = Utils.valNull(model.AttachmentType.ToString(), true);
            INSERT_COLUMN_VALUE_LIST = INSERT_COLUMN_VALUE_LIST + ", " + strValueCol;
            INSERT_COLUMN_NAME_LIST = INSERT_COLUMN_NAME_LIST + ", AttachmentType";
            COLUMN_INSERTED_OUTPUT = COLUMN_INSERTED_OUTPUT + ", AttachmentType=" + strValueCol;

            strValueCol = Utils.valNull(model.CreatedBy.ToString(), true);
            INSERT_COLUMN_VALUE_LIST = INSERT_COLUMN_VALUE_LIST + ", " + strValueCol;
            INSERT_COLUMN_NAME_LIST = INSERT_COLUMN_NAME_LIST + ", CreatedBy";
            COLUMN_INSERTED_OUTPUT = COLUMN_INSERTED_OUTPUT + ", CreatedBy=" + strValueCol;

            // CreatedOn is turned into a date string by ToDateString before valNull renders it.
            strValueCol = Utils.valNull(Utils.ToDateString(model.CreatedOn));
            INSERT_COLUMN_VALUE_LIST = INSERT_COLUMN_VALUE_LIST + ", " + strValueCol;
            INSERT_COLUMN_NAME_LIST = INSERT_COLUMN_NAME_LIST + ", CreatedOn";
            COLUMN_INSERTED_OUTPUT = COLUMN_INSERTED_OUTPUT + ", CreatedOn=" + strValueCol;

            // UpdatedBy and UpdatedOn are forced to NULL and IsDeleted to 0 whatever the model
            // holds, so a new attachment always starts unmodified and not deleted.
            strValueCol = "NULL";
            INSERT_COLUMN_VALUE_LIST = INSERT_COLUMN_VALUE_LIST + ", " + strValueCol;
            INSERT_COLUMN_NAME_LIST = INSERT_COLUMN_NAME_LIST + ", UpdatedBy";
            COLUMN_INSERTED_OUTPUT = COLUMN_INSERTED_OUTPUT + ", UpdatedBy=" + strValueCol;

            strValueCol = "NULL";
            INSERT_COLUMN_VALUE_LIST = INSERT_COLUMN_VALUE_LIST + ", " + strValueCol;
            INSERT_COLUMN_NAME_LIST = INSERT_COLUMN_NAME_LIST + ", UpdatedOn";
            COLUMN_INSERTED_OUTPUT = COLUMN_INSERTED_OUTPUT + ", UpdatedOn=" + strValueCol;

            strValueCol = "0";
            INSERT_COLUMN_VALUE_LIST = INSERT_COLUMN_VALUE_LIST + ", " + strValueCol;
            INSERT_COLUMN_NAME_LIST = INSERT_COLUMN_NAME_LIST + ", IsDeleted";
            COLUMN_INSERTED_OUTPUT = COLUMN_INSERTED_OUTPUT + ", IsDeleted=" + strValueCol;

            // strColOldValue begins with " AND ", which is five characters, so Substring(5) leaves
            // "EmployeeGuarantorFK = 7 AND Filename = ..." when the FK is 7. Replace then removes
            // every "NULL" text from that filter. The other three lists begin with ", ", which
            // Substring(2) removes.
            var _ENTRY_ID = await Utils.I("EmployeeGuarantorAttachment",
            INSERT_COLUMN_NAME_LIST.Substring(2), // remove the first ', '
            INSERT_COLUMN_VALUE_LIST.Substring(2), // remove the first ', '
            COLUMN_INSERTED_OUTPUT.Substring(2), // remove the first ', '
            strColOldValue.Substring(5).Replace(oldValue: "NULL", newValue: ""));

            return DTO.EmployeeGuarantorAttachment(_ENTRY_ID);
        }



        /// <summary>
        /// Validation for Delete runs first, then the stored-row checks, and only then is the key
        /// pair built.
        /// </summary>
        public static async Task<int> DeleteEmployeeGuarantorAttachment(EmployeeGuarantorAttachment model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Delete);

            string UPDATE_COLUMN_VALUE_LIST = "";

            // Loading the stored row enforces the existence, row-version and edit-permission
            // checks; any of them throwing stops the delete before Utils.M is called.
            var oldModel = await GetEmployeeGuarantorAttachment(model);

            // EntryID is rendered with the invariant culture, and an empty rendering becomes NULL
            // before the pair is built.
            string _FilterANDEntryIDIn = model.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(_FilterANDEntryIDIn))
            { _FilterANDEntryIDIn = "NULL"; }

            UPDATE_COLUMN_VALUE_LIST = UPDATE_COLUMN_VALUE_LIST + ", EntryID=" + _FilterANDEntryIDIn;

            // For EntryID 15 the text passed is "EntryID=15" once Substring(2) drops the first ",
            // ". The integer from Utils.M is returned unchanged.
            return await Utils.M("EmployeeGuarantorAttachment", UPDATE_COLUMN_VALUE_LIST.Substring(2).Replace(oldValue: "NULL", newValue: ""));
        }

        public static async Task<List<EmployeeGuarantorAttachment>> EditEmployeeGuarantorAttachment(EmployeeGuarantorAttachment model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Edit);

            string UPDATE_COLUMN_VALUE_LIST = "";
            string strColOldValue = "";
            string strValueCol = "";
            string strOldValueCol = "";

            // oldModel both enforces the existence, version and permission checks and supplies the
            // baseline values that each new value is compared with.
            var oldModel = await GetEmployeeGuarantorAttachment(model);

            // EntryID is placed only in the key list, so it picks the row but never appears among
            // the changed columns.
            strValueCol = Utils.valNull(model.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strColOldValue = strColOldValue + ", EntryID=" + strValueCol;

            strValueCol = Utils.valNull(model.EmployeeGuarantorFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strOldValueCol = Utils.valNull(oldModel.EmployeeGuarantorFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Each column is compared in rendered form. For example, an old FK of 3 and a new FK
            // of 5 append ", EmployeeGuarantorFK=5", while equal values append nothing.
            if (strValueCol != strOldValueCol) UPDATE_COLUMN_VALUE_LIST = UPDATE_COLUMN_VALUE_LIST + ", EmployeeGuarantorFK=" + strValueCol;

            strValueCol = Utils.valNull(model.Filename);
            strOldValueCol = Utils.valNull(oldModel.Filename);
            if (strValueCol != strOldValueCol) UPDATE_COLUMN_VALUE_LIST = UPDATE_COLUMN_VALUE_LIST + ", Filename=" + strValueCol;

            strValueCol = Utils.valNull(model.FileSize.ToString(), true);
            strOldValueCol = Utils.valNull(oldModel.FileSize.ToString(), true);
            if (strValueCol != strOldValueCol) UPDATE_COLUMN_VALUE_LIST = UPDATE_COLUMN_VALUE_LIST + ", FileSize=" + strValueCol;

            strValueCol = Utils.valNull(model.MimeType);
            strOldValueCol = Utils.valNull(oldModel.MimeType);
            if (strValueCol != strOldValueCol) UPDATE_COLUMN_VALUE_LIST = UPDATE_COLUMN_VALUE_LIST + ", MimeType=" + strValueCol;

            strValueCol = Utils.valNull(model.Notes);
            strOldValueCol = Utils.valNull(oldModel.Notes);
            if (strValueCol != strOldValueCol) UPDATE_COLUMN_VALUE_LIST = UPDATE_COLUMN_VALUE_LIST + ", Notes=" + strValueCol;

            strValueCol = Utils.valNull(model.AttachmentType.ToString(), true);
            strOldValueCol = Utils.valNull(oldModel.AttachmentType.ToString(), true);
            if (strValueCol != strOldValueCol) UPDATE_COLUMN_VALUE_LIST = UPDATE_COLUMN_VALUE_LIST + ", AttachmentType=" + strValueCol;

            // UpdatedBy and UpdatedOn are taken from the model, not set here, so the caller must
            // provide new values for them to be written.
            strValueCol = Utils.valNull(model.UpdatedBy.ToString(), true);
            strOldValueCol = Utils.valNull(oldModel.UpdatedBy.ToString(), true);
            if (strValueCol != strOldValueCol) UPDATE_COLUMN_VALUE_LIST = UPDATE_COLUMN_VALUE_LIST + ", UpdatedBy=" + strValueCol;

            strValueCol = Utils.valNull(Utils.ToDateString(model.UpdatedOn));
            strOldValueCol = Utils.valNull(Utils.ToDateString(oldModel.UpdatedOn));
            if (strValueCol != strOldValueCol) UPDATE_COLUMN_VALUE_LIST = UPDATE_COLUMN_VALUE_LIST + ", UpdatedOn=" + strValueCol;

            strValueCol = Utils.valNull(model.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strOldValueCol = Utils.valNull(oldModel.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (strValueCol != strOldValueCol) UPDATE_COLUMN_VALUE_LIST = UPDATE_COLUMN_VALUE_LIST + ", IsDeleted=" + strValueCol;

            // When no column changed, Utils.K is not called and the method returns null instead of
            // a list.
            if (UPDATE_COLUMN_VALUE_LIST == "")
            {
                return null;
            }
            // With only Filename changed, the set list becomes "Filename=..." and the key becomes
            // "EntryID=15" after each drops its first ", ".
            var _ENTRY_ID = await Utils.K("EmployeeGuarantorAttachment", UPDATE_COLUMN_VALUE_LIST.Substring(2), // Remove First ', '
            strColOldValue.Substring(2).Replace(oldValue: "NULL", newValue: ""));

            return DTO.EmployeeGuarantorAttachment(_ENTRY_ID);
        }


        /// <summary>
        /// Reloads the row by the model's EntryID, requires exactly one match and a SysRowVersion
        /// equal to the caller's, then applies a permission check when the updater is not the
        /// creator. The stored row is returned for use as the comparison baseline.
        /// </summary>
        public static async Task<EmployeeGuarantorAttachment> GetEmployeeGuarantorAttachment(
            EmployeeGuarantorAttachment model)
        {
            var oldModelCollection = await EmployeeGuarantorAttachment(model.EntryID);
            // Zero rows and more than one row both produce the not-found error.
            if (oldModelCollection == null || oldModelCollection.Count != 1)
            {
                throw (new Exception("The requested item could not be found"));
            }
            var oldModel = oldModelCollection[0];

            // The stored SysRowVersion must equal the caller's copy. If it differs, the method
            // throws and the calling edit or delete writes nothing.
            if (oldModel.SysRowVersion != model.SysRowVersion)
            {
                throw (new Exception("A more recent record was found or this item was deleted by another user" + "<br/>"));
            }

            // The permission checks run only when UpdatedBy and CreatedBy both have values and
            // differ. A creator editing their own row, or a row with no creator, skips them.
            if (model.UpdatedBy != null && oldModel.CreatedBy != null && oldModel.CreatedBy.Value != model.UpdatedBy.Value)
            {
                // A matching, non-deleted ISEmployeeCanEditDataInSam config row for the updater
                // exempts them from every further check.
                var configOveride = await DTO.Config("Configkey='ISEmployeeCanEditDataInSam' AND UserEntryID =  " + model.UpdatedBy.Value.ToString() + " AND IsDeleted = 0");
                if (configOveride == null || configOveride.Count == 0)
                {
                    // Without that config, user data is looked up with the session's user entry
                    // and session ID, each falling back to the text NULL, along with the row's
                    // creator.
                    var userData = await DTO.UserData("UserData.UserLoginSetup_FK = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " And UserData.SessionID =  " + Utils.GetSessionValue(Sessions.SessionID, "NULL") + " And UserData.EmployeeFK = " + oldModel.CreatedBy.Value.ToString() + " And UserData.IsOveride = " + 1.ToString() + " And Role_FK in ( " + 1.ToString());
                    // Only an active, non-deleted first user-data row leads to the control check;
                    // if none is found, the stored row is returned without an error.
                    if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                    {
                        // The scalar function receives the updater, the creator and the current
                        // date. A null table, no row or a result of "0" raises the
                        // not-added-by-this-user error.
                        var resultsIHaveControlOnEmployee = await Utils.GetDTAsync(
                            "SELECT TOP 1 dbo.IHaveControlOnEmployee(" + model.UpdatedBy.Value.ToString() + ", " + oldModel.CreatedBy.Value.ToString() + ", GetDate())",
                            false, "", "");

                        if (resultsIHaveControlOnEmployee == null || resultsIHaveControlOnEmployee.Rows.Count == 0 || resultsIHaveControlOnEmployee.Rows[0][0].ToString() == "0")
                        {
                            throw (new Exception("This item cannot be edited by the current user because it was not added by it" + "<br/>"));
                        }
                    }
                }
            }
            return oldModel;
        }




        /// <summary>
        /// Looks up one EntryID and skips rows whose IsDeleted is 1. An empty result is what
        /// GetEmployeeGuarantorAttachment reports as not found.
        /// </summary>
        public static async Task<List<EmployeeGuarantorAttachment>> EmployeeGuarantorAttachment(int EntryID)
        {

            var _DBCollection = await
                Utils.V("SELECT * FROM dbo.EmployeeGuarantorAttachment Where 1 = 1 AND EmployeeGuarantorAttachment.IsDeleted <> 1 AND EmployeeGuarantorAttachment.EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)
                        );
            {
                return DTO.EmployeeGuarantorAttachment(_DBCollection);
            }
        }

        /// <summary>
        /// Returns the first page of 25 rows from ALL with an empty sort field.
        /// </summary>
        public static async Task<List<EmployeeGuarantorAttachment>> EmployeeGuarantorAttachment()
        {
            var _DBCollection = await
                Utils.V(Models.EmployeeGuarantorAttachment.ALL(
                    "", 1, 25)
                        );
            {
                return DTO.EmployeeGuarantorAttachment(_DBCollection);
            }
        }
    }
}
