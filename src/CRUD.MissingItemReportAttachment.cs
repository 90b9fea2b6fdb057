/*
 * Reads, inserts and updates report attachment rows and attachment type rows by building SQL text
 * from argument and property values, passing it to Utils helpers and turning each result into a
 * list through DTO. GetForUpdate and CheckMissingItemReportAttachmentType both load the stored row
 * by EntryID, reject a SysRowVersion mismatch, and run extra permission queries only when a
 * different user is editing. Update calls CheckMissingItemReportAttachmentType before building its
 * column list and writes only the columns whose text differs from the stored row. Insert and
 * Update collect each clause with a leading separator and strip it just before the call.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.UI;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Loads the stored report attachment and checks that the updating user may change it.
        /// </summary>
        private static async Task<MissingItemReportAttachment> GetForUpdate(MissingItemReportAttachment v)
        {
            // Uses the single-int overload below, so the stored row is found by EntryID alone;
            // exactly one row must come back, and zero or several rows both throw.
            List<MissingItemReportAttachment> MissingItemReportAttachments = await MissingItemReportAttachment(v.EntryID);

            if (MissingItemReportAttachments == null || MissingItemReportAttachments.Count != 1)
                throw new Exception("MissingItemReportAttachment is not found");
            MissingItemReportAttachment Existing = MissingItemReportAttachments[0];

            // The caller's SysRowVersion must equal the stored one exactly; any difference throws
            // before any permission query runs.
            if (Existing.SysRowVersion != v.SysRowVersion)
                throw new Exception("Someone has updated this data since you retrieved it. Please refresh your data!");

            // Permission queries run only when UpdatedBy and the stored CreatedBy are both set and
            // differ; editing one's own row, or a null id on either side, returns the stored row
            // at once.
            if (v.UpdatedBy != null && Existing.CreatedBy != null &&
                Existing.CreatedBy.Value != v.UpdatedBy.Value)
            {
                // The config name embeds the updater's id, e.g. updater 7 looks for
                // ManageOneUser_7_AllocatedData; any such row lets the update through without
                // further checks.
                List<Config> Configs = await DTO.Config(@"
                    SELECT * FROM erp.Config
                    WHERE Name = N'ManageOneUser_" + v.UpdatedBy.Value.ToString() + @"_AllocatedData'
                    ");

                if (Configs != null && Configs.Count > 0)
                    return Existing;

                // Looks for the session user's UserData row, tied to the current session id and
                // restricted to the creator's id with role 1, group 1 and a password other than
                // 'CHANGEIT'.
                List<UserData> users = await DTO.UserData(@"
                    SELECT * FROM erp.UserData
                    WHERE Entryid = " + Utils.GetSessionValue(Sessions.UserEntryID) + @" AND SessionID = " + 
                        Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @" AND NOT Password='CHANGEIT' 
                        AND UserEntryID=" + Existing.CreatedBy.Value.ToString() +
                        " AND RoleEntryID=" + 1.ToString() + " AND GroupEntryID=" + 1.ToString()
                    );

                // The AutoApprove check below runs only when that row exists, is active and is not
                // deleted; otherwise the method returns the stored row.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // Reads the AutoApprove value for permission 900 where the updater is RoleUser
                    // and the creator is RoleGrantedToUser.
                    DataTable dt = await Utils.GetDTAsync(@"
                        SELECT AutoApprove FROM erp.UserData_ManageOneUser
                        WHERE RoleUser = " + v.UpdatedBy.Value.ToString() + @"
                            AND RoleGrantedToUser = " + Existing.CreatedBy.Value.ToString() + @"
                            AND PermissionID = 900
                        ");

                    // A null table, no row, or a first value whose text is "0" all throw; any
                    // other value lets the update continue.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("There are data which are created by other people and you don't have permission!");

                    dt = null;
                }

                Configs = null;
                users = null;
            }

            // Callers compare their new values with this stored row to decide which columns
            // change.
            return Existing;
        }

        /// <summary>
        /// Get metadata of ItemReportAttachments.
        /// </summary>
        public static async Task<List<MissingItemReportAttachment>> MissingItemReportAttachment()
        {
            // Passes an empty filter with the default page number and page size to the model's ALL
            // query.
            SqlDataReader rows = await Utils.V(Models.MissingItemReportAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.MissingItemReportAttachment(rows);
        }

        /// <summary>
        /// Get metadata of an ItemReportAttachment identified by it's primary key.
        /// </summary>
        /// <param name="EntryID">EntryID of the row</param>
        public static async Task<List<MissingItemReportAttachment>> MissingItemReportAttachment(int EntryID)
        {
            // EntryID is formatted with the invariant culture, so the number enters the SQL text
            // in plain digits whatever the server culture.
            SqlDataReader rows = await Utils.V("SELECT * FROM  erp.MissingItemReportAttachment WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.MissingItemReportAttachment(rows);
        }

        /// <summary>
        /// Gets ItemReportAttachments by EntryID and file name, either of which may be "null".
        /// </summary>
        public static async Task<List<MissingItemReportAttachment>> MissingItemReportAttachment(
            string EntryID,
            string FileName
        )
        {
            int ID;
            // The literal "null", in any case, passes unchecked; any other EntryID must parse as
            // an int, so "NULL" and "12" pass while "12a" throws.
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out ID))
                throw new Exception("EntryID must be a number!");
            // FileName may hold at most 250 characters unless it is the literal "null".
            if (FileName.ToLower() != "null" && FileName.Length > 250)
                throw new Exception("FileName is too long!");

            // EntryID is put into the text unquoted, so a "null" argument reaches the procedure as
            // the SQL keyword NULL.
            SqlDataReader rows = await Utils.V("EXEC erp.MissingItemReportAttachmentFind @EntryID = " + EntryID + ", @FileName = " + Utils.SingleQuotesExceptNull(FileName));
            return DTO.MissingItemReportAttachment(rows);
        }

        /// <summary>
        /// Gets a page of ItemReportAttachments matching the filter.
        /// </summary>
        public static async Task<List<MissingItemReportAttachment>> MissingItemReportAttachment(
            string Filter,
            int PageNo, int PageSize
        )
        {
            // Filter, page number and page size go straight to the model's ALL query with no extra
            // condition.
            SqlDataReader rows = await Utils.V(Models.MissingItemReportAttachment.ALL(Filter, PageNo, PageSize));
            return DTO.MissingItemReportAttachment(rows);
        }

        /// <summary>
        /// Gets a page of ItemReportAttachments matching the filter whose given column has the given value.
        /// </summary>
        public static async Task<List<MissingItemReportAttachment>> MissingItemReportAttachment(
            string Filter,
            string FieldName, int FieldValue,
            int PageNo, int PageSize
        )
        {
            // FieldName becomes a column name in the SQL text, so it must pass IsColumnName first;
            // e.g. "CreatedBy" with 5 appends " AND CreatedBy = 5".
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader rows = await Utils.V(Models.MissingItemReportAttachment.ALL(Filter, PageNo, PageSize)
                 + " AND " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture));

            return DTO.MissingItemReportAttachment(rows);
        }

        /// <summary>
        /// Search for ItemReportAttachments :D
        /// </summary>
        public static async Task<List<MissingItemReportAttachment>> MissingItemReportAttachmentSearch(
            string Filter,
            int PageNo, int PageSize, string SearchPhrase
        )
        {
            // SearchPhrase is appended with no separator, so it must pass IsFilterCondition and
            // carry its own leading space and keyword.
            if (!IsFilterCondition(SearchPhrase)) throw new Exception("Invalid filter");
            SqlDataReader rows = await Utils.V(Models.MissingItemReportAttachment.ALL(Filter, PageNo, PageSize) + SearchPhrase);
            return DTO.MissingItemReportAttachment(rows);
        }

        /// <summary>
        /// Creates a new row in the database.
        /// </summary>
        public static async Task<List<MissingItemReportAttachmentType>> Insert(MissingItemReportAttachmentType v)
        {
            // Validation runs before any SQL text is built.
            await BusinessLogic.ValidateBeforePost(v, Utils.CrudAction.Create);

            // Fields, Values and Sets each gain a leading ", " per column and Keys a leading " AND
            // "; the Substring(2) and Substring(5) calls at the end strip these.
            string Fields = "", Keys = "", vC = "", Values = "", Sets = "";

            #region Set Values

            // The type name is the only column put into Keys, so the name alone forms the match
            // condition for the insert call.
            vC = Utils.valNull(v.MissingItemReportAttachmentTypeName);
            Keys += " AND MissingItemReportAttachmentTypeName = " + vC;
            Values += ", " + vC; Fields += ", MissingItemReportAttachmentTypeName"; Sets += ", MissingItemReportAttachmentTypeName = " + vC;
            vC = Utils.valNull(v.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            Values += ", " + vC; Fields += ", IsRequired"; Sets += ", IsRequired = " + vC;
            vC = Utils.valNull(v.CreatedBy.ToString(), true);
            Values += ", " + vC; Fields += ", CreatedBy"; Sets += ", CreatedBy = " + vC;
            vC = Utils.valNull(Utils.ToDateString(v.CreatedOn));
            Values += ", " + vC; Fields += ", CreatedOn"; Sets += ", CreatedOn = " + vC;
            // UpdatedBy and UpdatedOn are set to null and IsDeleted to 0 whatever the incoming
            // object holds.
            vC = "null";
            Values += ", " + vC; Fields += ", UpdatedBy"; Sets += ", UpdatedBy = " + vC;
            vC = "null";
            Values += ", " + vC; Fields += ", UpdatedOn"; Sets += ", UpdatedOn = " + vC;
            vC = "0";
            Values += ", " + vC; Fields += ", IsDeleted"; Sets += ", IsDeleted = " + vC;
            #endregion



            // After " AND " is stripped, any "= null" in the key becomes "IS NULL", because an SQL
            // comparison "= NULL" never matches a row.
            SqlDataReader rows = await Utils.I("erp.MissingItemReportAttachmentType",
                Fields.Substring(2), Values.Substring(2), Sets.Substring(2), Keys.Substring(5).Replace("= null", "IS NULL"));
            return DTO.MissingItemReportAttachmentType(rows);
        }

        /// <summary>
        /// Updates the row in the database.
        /// </summary>
        public static async Task<List<MissingItemReportAttachmentType>> Update(MissingItemReportAttachmentType v)
        {
            // Validation runs before the stored row is loaded or any SQL is built.
            await BusinessLogic.ValidateBeforePost(v, Utils.CrudAction.Edit);

            string Sets = "", WHERE = "", vC = "", oC = "";

            // Loads the stored row and applies the row-version and permission checks; any
            // exception stops the update before SQL is built.
            MissingItemReportAttachmentType Old = await CheckMissingItemReportAttachmentType(v); // همه ستون هایی که در زیر خواندی می شن باید اینجا خونده شوند
            //WHERE condition shall be the primary key field(s) of the table via which the Update happens
            vC = Utils.valNull(v.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID alone forms the WHERE condition.
            WHERE += " AND EntryID = " + vC;
            //As this is an update operation, the value of the primary key field(s) shall not be updated.

            #region Set Values

            vC = Utils.valNull(v.MissingItemReportAttachmentTypeName);
            oC = Utils.valNull(Old.MissingItemReportAttachmentTypeName);
            // Each column is added to Sets only when its new text differs from the stored text;
            // e.g. a changed name with everything else equal yields just ",
            // MissingItemReportAttachmentTypeName = ...".
            if (vC != oC) Sets += ", MissingItemReportAttachmentTypeName = " + vC;
            vC = Utils.valNull(v.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            oC = Utils.valNull(Old.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (vC != oC) Sets += ", IsRequired = " + vC;
            vC = Utils.valNull(v.UpdatedBy.ToString(), true);
            oC = Utils.valNull(Old.UpdatedBy.ToString(), true);
            if (vC != oC) Sets += ", UpdatedBy = " + vC;
            vC = Utils.valNull(Utils.ToDateString(v.UpdatedOn));
            oC = Utils.valNull(Utils.ToDateString(Old.UpdatedOn));
            if (vC != oC) Sets += ", UpdatedOn = " + vC;
            vC = Utils.valNull(v.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oC = Utils.valNull(Old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (vC != oC) Sets += ", IsDeleted = " + vC;
            #endregion

            // When no column differs, no SQL is sent and the method returns null rather than an
            // empty list.
            if (Sets == "") return null;


            // Sets.Substring(2) strips the first ", " and WHERE.Substring(5) strips the first "
            // AND ".
            SqlDataReader rows = await Utils.K("erp.MissingItemReportAttachmentType",
                Sets.Substring(2), WHERE.Substring(5).Replace("= null", "IS NULL"));
            return DTO.MissingItemReportAttachmentType(rows);
        }
    }
}
