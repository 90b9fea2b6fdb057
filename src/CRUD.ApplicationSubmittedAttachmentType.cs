/*
 * Creates, edits and deletes rows of the ApplicationSubmittedAttachmentType table, and reads them
 * by ID, by name or as a default page. Each write first passes BusinessLogic.ValidateBeforePost.
 * It then builds SQL fragments as text, each item prefixed with a comma or AND, and trims the
 * leading separator before handing them to a Utils helper. Returned rows go through
 * DTO.ApplicationSubmittedAttachmentType into a list. Edit and Delete also call the local
 * ValidateBeforePost, which reloads the stored row by EntryID, enforces a row-version match and an
 * ownership rule, and returns the stored row so Edit can send only the changed columns.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Builds four parallel texts from the new record: the column list, the value list, a
        /// column = value list, and a match condition on the name column only. New rows always
        /// start with UpdatedBy and UpdatedOn as NULL and IsDeleted as 0, whatever the caller sent.
        /// </summary>
        public static async Task<List<ApplicationSubmittedAttachmentType>> Create(ApplicationSubmittedAttachmentType ApplicationSubmittedAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(ApplicationSubmittedAttachmentType, Utils.CrudAction.Create);

            string Columns = "", Comparator = "", Values = "", Updates = "", ApplicationSubmittedAttachmentTypeName = "", IsRequired = "", CreatedBy = "", CreatedOn = "", UpdatedBy = "", UpdatedOn = "", IsDeleted = "";

            ApplicationSubmittedAttachmentTypeName = Utils.valNull(ApplicationSubmittedAttachmentType.ApplicationSubmittedAttachmentTypeName);
            // The name is the only column added to Comparator, so the condition passed as the last
            // argument is just the name equality.
            Comparator = Comparator + " AND ApplicationSubmittedAttachmentTypeName = " + ApplicationSubmittedAttachmentTypeName;
            Values = Values + ", " + ApplicationSubmittedAttachmentTypeName;
            Columns = Columns + ", ApplicationSubmittedAttachmentTypeName";
            Updates = Updates + ", ApplicationSubmittedAttachmentTypeName = " + ApplicationSubmittedAttachmentTypeName;

            IsRequired = Utils.valNull(ApplicationSubmittedAttachmentType.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Values = Values + ", " + IsRequired;
            Columns = Columns + ", IsRequired";
            Updates = Updates + ", IsRequired = " + IsRequired;

            CreatedBy = Utils.valNull(ApplicationSubmittedAttachmentType.CreatedBy.ToString(), true);
            Values = Values + ", " + CreatedBy;
            Columns = Columns + ", CreatedBy";
            Updates = Updates + ", CreatedBy = " + CreatedBy;

            CreatedOn = Utils.valNull(Utils.ToDateString(ApplicationSubmittedAttachmentType.CreatedOn));
            Values = Values + ", " + CreatedOn;
            Columns = Columns + ", CreatedOn";
            Updates = Updates + ", CreatedOn = " + CreatedOn;

            UpdatedBy = "NULL";
            Values = Values + ", " + UpdatedBy;
            Columns = Columns + ", UpdatedBy";
            Updates = Updates + ", UpdatedBy = " + UpdatedBy;

            UpdatedOn = "NULL";
            Values = Values + ", " + UpdatedOn;
            Columns = Columns + ", UpdatedOn";
            Updates = Updates + ", UpdatedOn = " + UpdatedOn;

            IsDeleted = "0";
            Values = Values + ", " + IsDeleted;
            Columns = Columns + ", IsDeleted";
            Updates = Updates + ", IsDeleted = " + IsDeleted;

            // Substring(2) drops the leading ", " of each list and Substring(5) drops the leading
            // " AND ". For example, " AND ApplicationSubmittedAttachmentTypeName = X" becomes
            // "ApplicationSubmittedAttachmentTypeName = X".
            return DTO.ApplicationSubmittedAttachmentType(await Utils.I("ApplicationSubmittedAttachmentType", Columns.Substring(2), Values.Substring(2), Updates.Substring(2), Comparator.Substring(5).Replace("+", "")));
        }

        /// <summary>
        /// Compares each editable column of the posted record with the stored one, both in valNull
        /// text form, and adds a SET item only when they differ. CreatedBy and CreatedOn are never
        /// part of this update.
        /// </summary>
        public static async Task<List<ApplicationSubmittedAttachmentType>> Edit(ApplicationSubmittedAttachmentType ApplicationSubmittedAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(ApplicationSubmittedAttachmentType, Utils.CrudAction.Edit);

            string Updates = "", Comparator = "", ApplicationSubmittedAttachmentTypeName = "", IsRequired = "", UpdatedBy = "", UpdatedOn = "", IsDeleted = "";

            // Must run before the comparisons. It throws when the row is missing, the row version
            // is stale or the ownership rule fails, and it supplies the stored values that decide
            // which columns change.
            ApplicationSubmittedAttachmentType ApplicationSubmittedAttachmentTypeOld = await ValidateBeforePost(ApplicationSubmittedAttachmentType);

            // The update is limited to the row with the posted EntryID.
            Comparator = Comparator + " AND EntryID = " + Utils.valNull(ApplicationSubmittedAttachmentType.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

            ApplicationSubmittedAttachmentTypeName = Utils.valNull(ApplicationSubmittedAttachmentType.ApplicationSubmittedAttachmentTypeName);
            if (ApplicationSubmittedAttachmentTypeName != Utils.valNull(ApplicationSubmittedAttachmentTypeOld.ApplicationSubmittedAttachmentTypeName)) Updates = Updates + ", ApplicationSubmittedAttachmentTypeName = " + ApplicationSubmittedAttachmentTypeName;

            IsRequired = Utils.valNull(ApplicationSubmittedAttachmentType.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (IsRequired != Utils.valNull(ApplicationSubmittedAttachmentTypeOld.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true)) Updates = Updates + ", IsRequired = " + IsRequired;

            UpdatedBy = Utils.valNull(ApplicationSubmittedAttachmentType.UpdatedBy.ToString(), true);
            if (UpdatedBy != Utils.valNull(ApplicationSubmittedAttachmentTypeOld.UpdatedBy.ToString(), true)) Updates = Updates + ", UpdatedBy = " + UpdatedBy;

            UpdatedOn = Utils.valNull(Utils.ToDateString(ApplicationSubmittedAttachmentType.UpdatedOn));
            if (UpdatedOn != Utils.valNull(Utils.ToDateString(ApplicationSubmittedAttachmentTypeOld.UpdatedOn))) Updates = Updates + ", UpdatedOn = " + UpdatedOn;

            IsDeleted = Utils.valNull(ApplicationSubmittedAttachmentType.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (IsDeleted != Utils.valNull(ApplicationSubmittedAttachmentTypeOld.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true)) Updates = Updates + ", IsDeleted = " + IsDeleted;

            // When nothing differs, no SQL runs and the caller gets null rather than an empty
            // list; posting the stored record back unchanged returns null.
            if (Updates == "") return null; //no changes to make

            return DTO.ApplicationSubmittedAttachmentType(await Utils.K("ApplicationSubmittedAttachmentType", Updates.Substring(2), Comparator.Substring(5).Replace("+", "")));
        }

        /// <summary>
        /// Returns the integer from Utils.M, which is called with the table name and a condition on
        /// EntryID alone.
        /// </summary>
        public static async Task<int> Delete(ApplicationSubmittedAttachmentType ApplicationSubmittedAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(ApplicationSubmittedAttachmentType, Utils.CrudAction.Delete);

            string Updates = "", Comparator = "";

            // Called only for its checks: a missing row, a stale row version or a failed ownership
            // rule throws before Utils.M is reached. The stored row it returns is not used here.
            ApplicationSubmittedAttachmentType ApplicationSubmittedAttachmentTypeOld = await ValidateBeforePost(ApplicationSubmittedAttachmentType);

            Comparator = ApplicationSubmittedAttachmentType.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Comparator)) Comparator = "NULL";
            Updates = Updates + " AND EntryID = " + Comparator;

            // Substring(5) trims the leading " AND ", so for EntryID 7 the condition passed is
            // "EntryID = 7".
            return await Utils.M("ApplicationSubmittedAttachmentType", Updates.Substring(5).Replace("+", ""));
        }

        /// <summary>
        /// Reloads the stored row by EntryID, applies the checks shared by Edit and Delete, and
        /// returns that stored row.
        /// </summary>
        public static async Task<ApplicationSubmittedAttachmentType> ValidateBeforePost(ApplicationSubmittedAttachmentType ApplicationSubmittedAttachmentType)
        {
            List<ApplicationSubmittedAttachmentType> ApplicationSubmittedAttachmentTypes = await CRUD.ApplicationSubmittedAttachmentType(ApplicationSubmittedAttachmentType.EntryID);
            // Zero rows and more than one row both count as not found.
            if (ApplicationSubmittedAttachmentTypes == null || ApplicationSubmittedAttachmentTypes.Count != 1) throw new Exception("ApplicationSubmittedAttachmentType not found with given ID");
            ApplicationSubmittedAttachmentType ApplicationSubmittedAttachmentTypeOld = ApplicationSubmittedAttachmentTypes[0];
            // Optimistic concurrency: the posted SysRowVersion must equal the stored one, so a
            // record loaded before another save is rejected until it is reloaded.
            if (ApplicationSubmittedAttachmentTypeOld.SysRowVersion != ApplicationSubmittedAttachmentType.SysRowVersion) throw new Exception("Error: Reload data and try again");
            // The ownership rule applies only when UpdatedBy and the stored CreatedBy are both set
            // and differ; a user editing their own record skips it.
            if (ApplicationSubmittedAttachmentType.UpdatedBy != null && ApplicationSubmittedAttachmentTypeOld.CreatedBy != null && ApplicationSubmittedAttachmentTypeOld.CreatedBy.Value != ApplicationSubmittedAttachmentType.UpdatedBy.Value)
            {
                // An IsEditByAdmin config entry for the updater bypasses the rest of the ownership
                // check.
                List<Config> Configs = await DTO.Config("EntryId = " + ApplicationSubmittedAttachmentType.UpdatedBy.Value + " AND Name = 'IsEditByAdmin'");
                if (Configs == null || Configs.Count == 0)
                //User must Update only the Records Created by Him
                {
                    List<UserData> UserData = await DTO.UserData("user_id = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " AND session_id = " + Utils.GetSessionValue(Sessions.SessionID, "NULL") + " AND user_name = " + ApplicationSubmittedAttachmentTypeOld.CreatedBy.Value + " AND is_active = " + "1" + " AND is_deleted = " + "0");

                    if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                    {
                        // dbo.IsSubAdmin receives the updater and the creator IDs; a first-column
                        // value of 0, or no row at all, throws.
                        DataTable dt = await Utils.GetDTAsync("SELECT dbo.IsSubAdmin(" + ApplicationSubmittedAttachmentType.UpdatedBy.Value + ", " + ApplicationSubmittedAttachmentTypeOld.CreatedBy.Value + ")", false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("User can Update Only Record Created by Him!!/Admin can Update Records created by him or his Sub Admins");
                        dt = null;
                    }
                    Configs = null; UserData = null;
                }
            }
            return ApplicationSubmittedAttachmentTypeOld;
        }

        /// <summary>
        /// Reads the default page with no filter, using Utils.PageNumberDefault and
        /// Utils.PageSizeDefault.
        /// </summary>
        public static async Task<List<ApplicationSubmittedAttachmentType>> ApplicationSubmittedAttachmentType()
        {
            return DTO.ApplicationSubmittedAttachmentType(await Utils.V(ErpWeb.Services.Models.ApplicationSubmittedAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<ApplicationSubmittedAttachmentType>> ApplicationSubmittedAttachmentType(int EntryID)
        {
            return DTO.ApplicationSubmittedAttachmentType(await Utils.V("SELECT * FROM ApplicationSubmittedAttachmentType WHERE EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Finds rows by exact name. Names over 150 characters throw, and the text "null" in any
        /// letter case searches with IS NULL instead, so "NULL" produces "...TypeName IS NULL".
        /// </summary>
        public static async Task<List<ApplicationSubmittedAttachmentType>> ApplicationSubmittedAttachmentType(string ApplicationSubmittedAttachmentTypeName)
        {
            if (ApplicationSubmittedAttachmentTypeName.ToLower() != "NULL" && ApplicationSubmittedAttachmentTypeName.Length > 150) throw new Exception("ApplicationSubmittedAttachmentTypeName cannot be longer than 150 characters");
            return DTO.ApplicationSubmittedAttachmentType(await Utils.V("SELECT * FROM ApplicationSubmittedAttachmentType WHERE ApplicationSubmittedAttachmentTypeName" + (ApplicationSubmittedAttachmentTypeName.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(ApplicationSubmittedAttachmentTypeName))));
        }
    }
}
