/*
 * Holds the FormqAttachment check used by update and delete, plus readers and one
 * FormqAttachmentType insert. FormqAttachment(row) reloads the record through FormqAttachment(int)
 * and then applies the row version and authority checks; the readers build SQL text, pass it to V
 * and map the reader with DTO.FormqAttachment or DTO.FormqAttachmentType. Text parameters that may
 * be null accept the literal word null in any case and turn it into an IS NULL test.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //FormqAttachment
        /// <summary>
        /// Returns the stored record after checking its row version and, for a different editor, the peer permission.
        /// </summary>
        public static async Task<FormqAttachment> FormqAttachment(FormqAttachment row)
        {
            // Reloads by EntryID through the int overload, which has no IsDeleted filter.
            List<FormqAttachment> records = await FormqAttachment(row.EntryID);
            // Null, empty or duplicate results are all treated as not found.
            if (records == null || records.Count != 1)
            {
                throw new Exception("Invalid Record: Record was not found");
            }
            FormqAttachment record = records[0];
            // Differing SysRowVersion values mean the row changed since the caller read it.
            if (record.SysRowVersion != row.SysRowVersion)
            {
                throw new Exception("Invalid Record: Record was LOCKED (Deleted, or updated) by other user(s) between the time of your READ and your UPDATE");
            }
            // Checks run only when both ids exist and the editor is not the creator; otherwise the
            // record is returned directly.
            if (row.UpdatedBy.HasValue && record.CreatedBy.HasValue && record.CreatedBy.Value != row.UpdatedBy.Value)
            {
                // A Config row whose ConfigName equals the editor id text, for example '42' for
                // UpdatedBy 42, skips the rest of the check.
                List<Config> configs = await DTO.Config("select * from Config where ConfigName ='" + row.UpdatedBy.Value.ToString() + "'");

                if (configs == null || configs.Count == 0)
                {
                    // Passes the session user id, the session id and the creator id as quoted
                    // text, and 1 for both skip flags.
                    List<UserData> iC = await DTO.UserData("EXEC [CreateUserData_Random] @SessionUserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") + "', @AccessToFormsCreatedByID ='" + record.CreatedBy.Value.ToString() + "', @SkipAuditing=" + 1.ToString() + ", @SkipSessionKeyCheck=" + 1.ToString());

                    // Only an active, not deleted first user leads to the peer query; any other
                    // result lets the record through.
                    if (iC != null && iC.Count > 0 && iC[0].IsActive && !iC[0].IsDeleted)
                    {
                        DataTable peerUserEntryIDsT = await Utils.GetDTAsync("select dbo.GetPeerUserEntryIDs(" + (row.UpdatedBy.Value.ToString()) + ", " + record.CreatedBy.Value.ToString() + ")");
                        // GetPeerUserEntryIDs is given editor then creator; no rows or a first
                        // cell of 0 refuses the change.
                        if (peerUserEntryIDsT == null || peerUserEntryIDsT.Rows.Count == 0 || peerUserEntryIDsT.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("User does not have permission to modify this record");
                        }
                    }
                }
            }

            return record;
        }

        //Simple
        public static async Task<List<FormqAttachment>> RFormqAttachment()
        {
            // Default page of attachments with an empty keyword.
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.FormqAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.FormqAttachment(reader);
        }

        public static async Task<List<FormqAttachment>> FormqAttachment(int ID)
        {
            SqlDataReader reader = await Utils.V("SELECT * FROM FormqAttachment WHERE EntryID = " + ID.ToString(CultureInfo.InvariantCulture));
            return DTO.FormqAttachment(reader);
        }

        // Note: Developers, alter join statements to select records from the LINKED table only.
        //If no joins select the primary table records only
        public static async Task<List<FormqAttachment>> FormqAttachmentTypeEntryID(string FormqAttachmentTypeID, string EntryID)
        {
            // The word null in any case becomes IS NULL; any other type id must parse as int but
            // is inserted as the caller's text.
            if (FormqAttachmentTypeID.ToLower() != "null" && !int.TryParse(FormqAttachmentTypeID, out int parsedTypeID))
            {
                throw new Exception("Incorrect Parameter: FormqAttachmentTypeID");
            }

            // EntryID is limited to 250 characters and quoted with SingleQuotesExceptNull, so
            // ("NULL", "15") yields "AttachmentType IS NULL AND EntryID = " followed by the quoted
            // 15.
            if (EntryID.ToLower() != "null" && EntryID.Length > 250)
            {
                throw new Exception("Incorrect Parameter: EntryID");
            }
            SqlDataReader reader = await Utils.V("SELECT ParentTable.* FROM FormqAttachment AS ParentTable WHERE AttachmentType" + (FormqAttachmentTypeID.ToLower() == "null" ? " IS NULL" : " = " + FormqAttachmentTypeID) + " AND EntryID" + (EntryID.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(EntryID)));
            return DTO.FormqAttachment(reader);
        }

        //Keyword Search from the List

        //A search in FormqAttachment, keyword fields are FormqAttachmentID
        public static async Task<List<FormqAttachment>> QFormqAttachment_Keyword(string Keywords, int PageNumber, int PageLimit)
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.FormqAttachment.ALL(Keywords, PageNumber, PageLimit));
            return DTO.FormqAttachment(reader);
        }

        public static async Task<List<FormqAttachment>> QFormqAttachmentFormqTypeID(string Keywords, string FormqTypeID, int FormqAttachmentID, int PageNumber, int PageLimit)
        {
            // An empty, null or null-word FormqTypeID becomes IS NULL; IsNullOrEmpty runs first,
            // so a null reference never reaches ToLower.
            if (!string.IsNullOrEmpty(FormqTypeID) && FormqTypeID.ToLower() != "null" && !int.TryParse(FormqTypeID, out int parsedFormqTypeID))
            {
                throw new Exception("Invalid Parameter: FormqTypeID");
            }
            // The row whose FormqAttachmentID equals the given id is excluded, so passing 7
            // appends "ParentTable.FormqAttachmentID != 7".
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.FormqAttachment.ALL(Keywords, PageNumber, PageLimit) + " AND ParentTable.FormqTypeID" + (string.IsNullOrEmpty(FormqTypeID) || FormqTypeID.ToLower() == "null" ? " IS NULL" : " = " + FormqTypeID) + " AND ParentTable.FormqAttachmentID != " + FormqAttachmentID.ToString(CultureInfo.InvariantCulture));
            return DTO.FormqAttachment(reader);
        }

        //A search in FormqAttachment, keyword fields are FormqAttachmentID
        public static async Task<List<FormqAttachment>> QFormqAttachmentKeyword(string Keywords, int PageNumber, int PageLimit, string KeywordIdentifier)
        {
            // KeywordIdentifier must pass IsFilterCondition and is then appended with no
            // separator.
            if (!IsFilterCondition(KeywordIdentifier)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.FormqAttachment.ALL(Keywords, PageNumber, PageLimit) + KeywordIdentifier);
            return DTO.FormqAttachment(reader);
        }

        //FormqAttachmentType
        public static async Task<List<FormqAttachmentType>> FormqAttachmentType(FormqAttachmentType row)
        {
            // Despite its reader-style name this method inserts: it validates as a Create and
            // builds column, value and assignment lists.
            await BusinessLogic.ValidateBeforePost(row, Utils.CrudAction.Create);

            string Fields = "", Where = "", F = "", Vals = "", Set = "";
            F = Utils.valNull(row.FormqAttachmentTypeName);
            // Only FormqAttachmentTypeName goes into the WHERE text.
            Where = Where + " AND [FormqAttachmentTypeName] = " + F;
            Vals = Vals + ", " + F;
            Fields = Fields + ", [FormqAttachmentTypeName]";
            Set = Set + ", [FormqAttachmentTypeName] = " + F;
            F = Utils.valNull(row.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            Vals = Vals + ", " + F;
            Fields = Fields + ", [IsRequired]";
            Set = Set + ", [IsRequired] = " + F;
            F = Utils.valNull(row.CreatedBy.ToString(), true);
            Vals = Vals + ", " + F;
            Fields = Fields + ", [CreatedBy]";
            Set = Set + ", [CreatedBy] = " + F;
            F = Utils.valNull(Utils.ToDateString(row.CreatedOn));
            Vals = Vals + ", " + F;
            Fields = Fields + ", [CreatedOn]";
            Set = Set + ", [CreatedOn] = " + F;
            // UpdatedBy and UpdatedOn are always NULL and IsDeleted 0 for a new type.
            F = "NULL";
            Vals = Vals + ", " + F;
            Fields = Fields + ", [UpdatedBy]";
            Set = Set + ", [UpdatedBy] = " + F;
            F = "NULL";
            Vals = Vals + ", " + F;
            Fields = Fields + ", [UpdatedOn]";
            Set = Set + ", [UpdatedOn] = " + F;
            F = "0";
            Vals = Vals + ", " + F;
            Fields = Fields + ", [IsDeleted]";
            Set = Set + ", [IsDeleted] = " + F;
            // Any "= NULL" in the WHERE becomes "IS NULL", since an SQL equality against NULL
            // matches no row; Substring(2) and Substring(5) strip the leading separators.
            SqlDataReader reader = await Utils.I("CreateFormqAttachmentType", Fields.Substring(2), Vals.Substring(2), Set.Substring(2), Where.Substring(5).Replace("= NULL", "IS NULL"));
            return DTO.FormqAttachmentType(reader);
        }
    }
}
