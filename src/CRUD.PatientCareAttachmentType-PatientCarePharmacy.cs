/*
 * Holds two groups of CRUD members. The first is PatientCareAttachmentType reads that extend the
 * type's ALL query text with a single field test or a caller filter. The second is create, update,
 * delete and key lookup for PatientCarePharmacy. The writes build SQL fragments as strings, hand
 * them to Utils.I, Utils.K or Utils.M with the table name "PatientCarePharmacy", and map any
 * returned reader through DTO.PatientCarePharmacy. Update and Delete first call VerifyRowVersion,
 * which reloads the stored row through the parameterised lookup at the end of the file, rejects
 * missing or stale rows, and applies the rule on editing another user's records. Create skips that
 * step and goes straight from ValidateBeforePost to Utils.I.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using Newtonsoft.Json;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region PatientCareAttachmentType BY Field

        /// <summary>
        /// Appends one equality test to the ALL text. FieldName is wrapped in square brackets with
        /// every ']' doubled, the SQL Server quoting rule, so a name like Kind]X becomes [Kind]]X].
        /// FieldValue is an int formatted with the invariant culture, giving text such as " AND
        /// [Kind]=3".
        /// </summary>
        public static async Task<List<PatientCareAttachmentType>> PatientCareAttachmentType(string SearchText, string FieldName, int FieldValue, int PageNumber, int PageSize)
        {
            System.Data.SqlClient.SqlDataReader DR = null;
            DR = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PatientCareAttachmentType.ALL(SearchText, PageNumber, PageSize) + " AND [" + FieldName.Replace("]", "]]") + "]=" + FieldValue.ToString(CultureInfo.InvariantCulture));
            List<PatientCareAttachmentType> data = DTO.PatientCareAttachmentType(DR);
            return data;
        }

        #endregion

        #region PatientCareAttachmentType BY Filter

        /// <summary>
        /// Filter is appended after the ALL text unchanged, so it must pass IsFilterCondition or an
        /// exception is thrown.
        /// </summary>
        public static async Task<List<PatientCareAttachmentType>> PatientCareAttachmentType(string SearchText, int PageNumber, int PageSize, string Filter)
        {
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader DR = null;
            DR = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PatientCareAttachmentType.ALL(SearchText, PageNumber, PageSize) + Filter);
            List<PatientCareAttachmentType> data = DTO.PatientCareAttachmentType(DR);
            return data;
        }

        #endregion

        #region CREATE

        /// <summary>
        /// Builds four strings in one pass. Fields lists the columns, Values holds the matching
        /// values in the same order, ZZ holds column=value pairs, and Condition holds tests on
        /// PatientFK and DrugFK only. Each piece starts with ", " or " AND ", which Substring(2)
        /// and Substring(5) strip later. Returns the rows DTO.PatientCarePharmacy maps from the
        /// reader that Utils.I gives back.
        /// </summary>
        public static async Task<List<PatientCarePharmacy>> Create(PatientCarePharmacy obj)
        {
            System.Data.SqlClient.SqlDataReader DR = null;
            await BusinessLogic.ValidateBeforePost(obj, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string Fields = "";
            string Condition = "";
            string Values = "";
            string ZZ = "";

            string Val;

            // Take V1 and V2 as the texts valNull returns for PatientFK and DrugFK. Condition
            // becomes " AND [PatientFK]=V1 AND [DrugFK]=V2", and Substring(5) later removes the
            // leading " AND ". Quantity and the later columns go into Fields, Values and ZZ but
            // never into Condition.
            Val = ErpWeb.Services.MyCode.Utils.valNull(obj.PatientFK.ToString(CultureInfo.InvariantCulture), true); Condition += " AND [PatientFK]=" + Val; Values += ", " + Val; Fields += ", [PatientFK]"; ZZ += ", [PatientFK]=" + Val;
            Val = ErpWeb.Services.MyCode.Utils.valNull(obj.DrugFK.ToString(), true); Condition += " AND [DrugFK]=" + Val; Values += ", " + Val; Fields += ", [DrugFK]"; ZZ += ", [DrugFK]=" + Val;
            Val = ErpWeb.Services.MyCode.Utils.valNull(obj.Quantity.ToString(), true); Values += ", " + Val; Fields += ", [Quantity]"; ZZ += ", [Quantity]=" + Val;
            Val = ErpWeb.Services.MyCode.Utils.valNull(obj.BillingServiceItemFK.ToString(), true); Values += ", " + Val; Fields += ", [BillingServiceItemFK]"; ZZ += ", [BillingServiceItemFK]=" + Val;
            Val = ErpWeb.Services.MyCode.Utils.valNull(obj.CreatedBy.ToString(), true); Values += ", " + Val; Fields += ", [CreatedBy]"; ZZ += ", [CreatedBy]=" + Val;
            Val = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(obj.CreatedOn)); Values += ", " + Val; Fields += ", [CreatedOn]"; ZZ += ", [CreatedOn]=" + Val;
            // On create, UpdatedBy and UpdatedOn are always written as NULL and IsDeleted as 0,
            // whatever obj holds.
            Val = "NULL"; Values += ", " + Val; Fields += ", [UpdatedBy]"; ZZ += ", [UpdatedBy]=" + Val;
            Val = "NULL"; Values += ", " + Val; Fields += ", [UpdatedOn]"; ZZ += ", [UpdatedOn]=" + Val;
            Val = "0"; Values += ", " + Val; Fields += ", [IsDeleted]"; ZZ += ", [IsDeleted]=" + Val;

            // Substring(2) drops the leading ", " from the three comma lists. Condition also has
            // HTML-encoded apostrophes (&#39;) turned back into plain ones before Utils.I receives
            // it.
            DR = await ErpWeb.Services.MyCode.Utils.I("PatientCarePharmacy", Fields.Substring(2), Values.Substring(2), ZZ.Substring(2), Condition.Substring(5).Replace("&#39;", "'"));
            List<PatientCarePharmacy> data = DTO.PatientCarePharmacy(DR);
            return data;
        }

        #endregion

        #region UPDATE

        /// <summary>
        /// Validates the object as an edit, then gets the stored row objOld from VerifyRowVersion,
        /// which throws if the row is missing, stale or the edit is not permitted. EntryID only
        /// forms Condition. Each other column is compared as text and written only when it differs,
        /// so Fields holds ", [Col]=value" pieces for changed columns only. CreatedBy and CreatedOn
        /// are not compared, so an update never changes them.
        /// </summary>
        public static async Task<List<PatientCarePharmacy>> Update(PatientCarePharmacy objNew)
        {
            System.Data.SqlClient.SqlDataReader DR = null;
            await BusinessLogic.ValidateBeforePost(objNew, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string Fields = "";
            string Condition = "";

            var objOld = await VerifyRowVersion(objNew);

            string Val;
            Val = ErpWeb.Services.MyCode.Utils.valNull(objNew.EntryID.ToString(CultureInfo.InvariantCulture), true); Condition += " AND [EntryID]=" + Val;
            // Skip primary key

            string StrNew;
            string StrOld;

            StrNew = ErpWeb.Services.MyCode.Utils.valNull(objNew.PatientFK.ToString(CultureInfo.InvariantCulture), true);
            StrOld = ErpWeb.Services.MyCode.Utils.valNull(objOld.PatientFK.ToString(CultureInfo.InvariantCulture), true);
            if (StrNew != StrOld) Fields = Fields + ", [PatientFK]=" + StrNew;
            StrNew = ErpWeb.Services.MyCode.Utils.valNull(objNew.DrugFK.ToString(), true);
            StrOld = ErpWeb.Services.MyCode.Utils.valNull(objOld.DrugFK.ToString(), true);
            if (StrNew != StrOld) Fields = Fields + ", [DrugFK]=" + StrNew;
            // For example, Quantity stored as 2 and sent as 3 gives differing texts and adds ",
            // [Quantity]=" followed by the new text. The same value on both sides adds nothing.
            StrNew = ErpWeb.Services.MyCode.Utils.valNull(objNew.Quantity.ToString(), true);
            StrOld = ErpWeb.Services.MyCode.Utils.valNull(objOld.Quantity.ToString(), true);
            if (StrNew != StrOld) Fields = Fields + ", [Quantity]=" + StrNew;
            StrNew = ErpWeb.Services.MyCode.Utils.valNull(objNew.BillingServiceItemFK.ToString(), true);
            StrOld = ErpWeb.Services.MyCode.Utils.valNull(objOld.BillingServiceItemFK.ToString(), true);
            if (StrNew != StrOld) Fields = Fields + ", [BillingServiceItemFK]=" + StrNew;
            StrNew = ErpWeb.Services.MyCode.Utils.valNull(objNew.UpdatedBy.ToString(), true);
            StrOld = ErpWeb.Services.MyCode.Utils.valNull(objOld.UpdatedBy.ToString(), true);
            if (StrNew != StrOld) Fields = Fields + ", [UpdatedBy]=" + StrNew;
            StrNew = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(objNew.UpdatedOn));
            StrOld = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(objOld.UpdatedOn));
            if (StrNew != StrOld) Fields = Fields + ", [UpdatedOn]=" + StrNew;
            StrNew = ErpWeb.Services.MyCode.Utils.valNull(objNew.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            StrOld = ErpWeb.Services.MyCode.Utils.valNull(objOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (StrNew != StrOld) Fields = Fields + ", [IsDeleted]=" + StrNew;

            // No changed column means no write at all. Null is returned instead of an empty list,
            // so callers must handle null.
            if (Fields == "")
            {
                return null;
            }

            // Substring(2) strips the leading ", " from Fields and Substring(5) strips the leading
            // " AND " from Condition before Utils.K receives them.
            DR = await ErpWeb.Services.MyCode.Utils.K("PatientCarePharmacy", Fields.Substring(2), Condition.Substring(5).Replace("&#39;", "'"));
            List<PatientCarePharmacy> data = DTO.PatientCarePharmacy(DR);
            return data;
        }

        #endregion

        #region DELETE
        /// <summary>
        /// Validates the object as a delete, then awaits VerifyRowVersion, so a missing row, a
        /// SysRowVersion mismatch or a refused permission check throws before anything is removed.
        /// The delete condition uses EntryID alone, and the method returns the int that Utils.M
        /// gives back.
        /// </summary>
        public static async Task<int> Delete(PatientCarePharmacy obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string Condition = "";
            var OldObject = await VerifyRowVersion(obj);

            string Val;
            Val = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            // When the key text is empty, the condition compares EntryID with NULL.
            if (string.IsNullOrEmpty(Val))
            {
                Val = "NULL";
            }
            Condition = Condition + " AND [EntryID]=" + Val;

            return await ErpWeb.Services.MyCode.Utils.M("PatientCarePharmacy", Condition.Substring(5).Replace("&#39;", "'"));
        }

        #endregion

        #region VerifyRowVersion

        /// <summary>
        /// Loads the stored row by EntryID and returns it as the old values. Zero or several rows
        /// throw the "does not exist" message. A SysRowVersion that differs from obj's throws the
        /// reload message, which blocks a write based on an outdated read.
        /// </summary>
        public static async Task<PatientCarePharmacy> VerifyRowVersion(PatientCarePharmacy obj)
        {
            List<PatientCarePharmacy> current = await CRUD.PatientCarePharmacy(obj.EntryID);
            if (current == null || current.Count != 1)
            {
                throw new Exception("The record does not exist.");
            }

            PatientCarePharmacy objOld = current[0];
            if (objOld.SysRowVersion != obj.SysRowVersion)
            {
                throw new Exception("The record was changed by another user. Please reload it and try again.");
            }

            // The ownership rule applies only when obj.UpdatedBy and the stored CreatedBy are both
            // set and differ. Editing one's own record, or a record with no creator, skips it.
            if (obj.UpdatedBy.HasValue && objOld.CreatedBy.HasValue && objOld.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                // Any Config row for the updating user with key EditOthersRecords grants the edit
                // immediately.
                List<Config> configs = await DTO.Config(" WHERE [UserFK]=" + obj.UpdatedBy.Value.ToString() + " AND [ConfigKey]='EditOthersRecords'");
                if (configs != null && configs.Count > 0)
                {
                    return objOld;
                }

                // Looks up the creator through the UserData_ByEntryID procedure. It passes the
                // session's user id and quoted session id (NULL when the session lacks them) and
                // asks for page 1 of size 1.
                List<UserData> creators = await DTO.UserData("EXEC [UserData_ByEntryID] @CurrentUserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @EntryID=" + objOld.CreatedBy.Value.ToString() + ", @PageNumber=" + 1.ToString() + ", @PageSize=" + 1.ToString());
                // The CanEditRecordOf check runs only for an active, undeleted creator. An
                // unknown, inactive or deleted creator lets the edit through.
                if (creators != null && creators.Count > 0 && creators[0].IsActive && !creators[0].IsDeleted)
                {
                    DataTable permission = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT [dbo].[CanEditRecordOf](" + obj.UpdatedBy.Value.ToString() + ", " + objOld.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A missing table, no rows, or a first cell of "0" all count as refusal.
                    if (permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change a record created by another user.");
                    }
                }
            }

            return objOld;
        }

        #endregion

        #region PatientCarePharmacy First Page

        /// <summary>
        /// Returns the first page, with an empty search text and the Utils defaults for page number
        /// and size.
        /// </summary>
        public static async Task<List<PatientCarePharmacy>> PatientCarePharmacy()
        {
            System.Data.SqlClient.SqlDataReader DR = null;
            DR = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PatientCarePharmacy.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<PatientCarePharmacy> data = DTO.PatientCarePharmacy(DR);
            return data;
        }

        #endregion


        /// <summary>
        /// Unlike the other reads, this one passes the key as a SqlParameter rather than joining it
        /// into the SQL text. VerifyRowVersion depends on it returning exactly one row for a valid
        /// key.
        /// </summary>
        public static async Task<List<PatientCarePharmacy>> PatientCarePharmacy(int EntryID)
        {
            return DTO.PatientCarePharmacy(await Utils.V("SELECT * FROM [dbo].[tbPatientCarePharmacy] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }

}
