/*
 * Reads ComplianceVisitAttachment rows and writes ComplianceVisitAttachmentType rows by building
 * SQL text as strings. Each SqlDataReader returned by a Utils helper is turned into a typed list
 * by the matching DTO method. The read overloads differ only in how the query text is put
 * together: the paged base from ComplianceVisitAttachment.ALL, that base with an appended clause,
 * or a hand-written SELECT. Update and Insert first run BusinessLogic.ValidateBeforePost, then
 * gather comma-led fragments and strip the leading separator before the final call. Update gets
 * the stored row from PutComplianceVisitAttachmentType, whose row-version check must pass before
 * any field is compared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Compliance Visit Attachment
        /// <summary>
        /// Reloads the stored row and rejects the edit if its SysRowVersion differs from the
        /// caller's. When a user edits a row they did not create, it runs a chain of user lookups
        /// that can end in "Not allowed.". On success it returns the stored row.
        /// </summary>
        private static async Task<ComplianceVisitAttachment> ValidateConcurrency(ComplianceVisitAttachment Data)
        {
            ComplianceVisitAttachment R_Old;
            // Loads by the entity's own EntryID through the int overload below. A null list, or
            // any count other than exactly one row, is treated as a concurrency failure.
            List<ComplianceVisitAttachment> R_OldList = await CRUD.ComplianceVisitAttachment(Data.EntryID);
            if (R_OldList == null || R_OldList.Count != 1) throw new Exception("Concurrency error.The entity has been recently changed.");
            R_Old = R_OldList[0];
            // SysRowVersion must equal the value the caller read; a different value means the row
            // was saved again in between.
            if ((R_Old.SysRowVersion != Data.SysRowVersion)) throw new Exception("Concurrency error,please re-edit your changes and save again");
            // The permission checks run only when UpdatedBy and CreatedBy both have values and
            // differ. An edit by the creator, or one with either id missing, goes straight to the
            // return.
            if (Data.UpdatedBy.HasValue && R_Old.CreatedBy.HasValue && (R_Old.CreatedBy.Value == Data.UpdatedBy.Value) == false)
            {
                // If this query for the editor as an active user yields any rows, no further check
                // is made and the stored row is returned.
                List<Config> R_ConfigList = await DTO.Config("SELECT * FROM [Users] WHERE EntryID = " + Data.UpdatedBy.Value + " and IsActive = 1");
                if (R_ConfigList == null || R_ConfigList.Count == 0)
                {
                    // Looks up the creator as an active authorizer, filtered also by the user and
                    // company values read from the session through GetSessionValue.
                    List<UserData> Users = await DTO.UserData(@"SELECT * FROM [Users] inner join [UserProfiles] on [Users].ProfileEntryID =UserProfiles.EntryID WHERE 
                                            [Users].EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + @"
                                            AND [UserProfiles].CompanyID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + @"
                                            AND [Users].EntryID = " + R_Old.CreatedBy.Value + @"
                                            AND [Users].IsAuthorizer = " + 1.ToString() + @"
                                            AND [Users].IsActive = " + 1.ToString());
                    // The date-range check runs only when that creator is found, active and not
                    // deleted; otherwise the edit is allowed.
                    if (Users != null && Users.Count > 0 && Users[0].IsActive == true && Users[0].IsDeleted == false)
                    {
                        // Selects ID for both the editor and the creator, keeping only profiles
                        // whose DateFrom to DateTo range covers the current time or whose DateTo
                        // is null.
                        DataTable DT = await ErpWeb.Services.MyCode.Utils.GetDTAsync(@"select ID  from Users Inner Join UserProfiles on Users.ProfileEntryID =UserProfiles.EntryID where Users.EntryID in(" + Data.UpdatedBy.Value + ", " + R_Old.CreatedBy.Value +
                                                               ") and ((GETDATE() between DateFrom and DateTo) or DateTo is null) ", false, "", "");
                        // Rejects when nothing comes back or when the first cell of the first row
                        // reads "0"; no other row or column is inspected.
                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0") throw new Exception("Not allowed.");
                        DT = null;
                    }
                }
            }
            // Returns the stored row, not the caller's copy, so callers can compare against the
            // persisted values.
            return R_Old;
        }

        /// <summary>
        /// Uses an empty sort expression with the default page number and page size.
        /// </summary>
        public static async Task<List<ComplianceVisitAttachment>> ComplianceVisitAttachment()
        {
            SqlDataReader _sqlDataReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ComplianceVisitAttachment.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.ComplianceVisitAttachment(_sqlDataReader);
        }

        /// <summary>
        /// Passes the three arguments straight to ALL in the same order.
        /// </summary>
        public static async Task<List<ComplianceVisitAttachment>> ComplianceVisitAttachment(string SortExpression, int startRowIndex, int maximumRows)
        {
            SqlDataReader _sqlDataReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ComplianceVisitAttachment.ALL(SortExpression, startRowIndex, maximumRows));
            return DTO.ComplianceVisitAttachment(_sqlDataReader);
        }

        public static async Task<List<ComplianceVisitAttachment>> ComplianceVisitAttachment(string SortExpression, int startRowIndex, int maximumRows, string SQLWhere)
        {
            // SQLWhere is appended after the ALL text only once IsFilterCondition accepts it. A
            // rejected value throws before any query is built.
            if (!IsFilterCondition(SQLWhere)) throw new Exception("Invalid filter");
            SqlDataReader _sqlDataReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ComplianceVisitAttachment.ALL(SortExpression, startRowIndex, maximumRows) + SQLWhere);
            return DTO.ComplianceVisitAttachment(_sqlDataReader);
        }

        public static async Task<List<ComplianceVisitAttachment>> ComplianceVisitAttachment(int complianceVisitEntryId)
        {
            // The argument is matched against EntryID, the attachment's own key, and is formatted
            // in invariant culture. ValidateConcurrency passes Data.EntryID here.
            SqlDataReader _sqlDataReader = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [ComplianceVisitAttachment] WHERE [ComplianceVisitAttachment].EntryID = " + complianceVisitEntryId.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.ComplianceVisitAttachment(_sqlDataReader);
        }

        public static async Task<List<ComplianceVisitAttachment>> ComplianceVisitAttachment(string complianceVisitName, string complianceVisitAttachmentTypeName)
        {
            // complianceVisitName goes into the SQL without quotes, so it must be the word null in
            // any letter case or parse as an int, such as "17". A null reference throws
            // NullReferenceException from ToLower.
            if (complianceVisitName.ToLower() != "null" && !int.TryParse(complianceVisitName, out _))
            {
                throw new Exception("Compliance Visit Bad Value");
            }
            // The type name may be the word null or any text of up to 250 characters. It then
            // passes through SingleQuotesExceptNull before reaching the LIKE.
            if (complianceVisitAttachmentTypeName.ToLower() != "null" && complianceVisitAttachmentTypeName.Length > 250)
            {
                throw new Exception("Compliance Visit Attachment Type Name Bad Value");
            }
            SqlDataReader _sqlDataReader = await ErpWeb.Services.MyCode.Utils.V(@"
SELECT ComplianceVisitAttachment.*
FROM  ComplianceVisitAttachment 
WHERE (ComplianceVisitAttachmentType.ComplianceVisitName LIKE " + complianceVisitName + @") AND 
ComplianceVisitAttachmentType.ComplianceVisitAttachmentTypeName LIKE " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(complianceVisitAttachmentTypeName));
            return DTO.ComplianceVisitAttachment(_sqlDataReader);
        }

        public static async Task<List<ComplianceVisitAttachment>> GetFiles(string SortExpression, string complianceVisitName, int complianceVisitEntryId, int startRowIndex, int maximumRows)
        {
            // Appends a WHERE that matches the visit name with LIKE and the parent visit id
            // exactly. Single quotes in the name are doubled and a null name becomes an empty
            // pattern: a'b becomes 'a''b' and null becomes ''.
            SqlDataReader _sqlDataReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ComplianceVisitAttachment.ALL(SortExpression, startRowIndex, maximumRows) +
                " WHERE [ComplianceVisitAttachmentType].ComplianceVisitName LIKE '" + (complianceVisitName ?? "").Replace("'", "''") + "' AND [ComplianceVisitAttachment].ComplianceVisitEntryID = " + complianceVisitEntryId.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.ComplianceVisitAttachment(_sqlDataReader);
        }
        #endregion Compliance Visit Attachment

        #region Compliance Visit Attachment Type
        /// <summary>
        /// Builds the assignment list only from fields whose valNull text differs from the stored
        /// row. When nothing differs the method returns null before Utils.K is reached.
        /// </summary>
        public static async Task<List<ComplianceVisitAttachmentType>> Update(ComplianceVisitAttachmentType Data)
        {
            await BusinessLogic.ValidateBeforePost(Data, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string R_Values = "";
            string R_Dump = "";
            string R_Ref = "";
            string R_OldRef = "";
            // Runs the concurrency and permission checks and returns the stored row used as the
            // before image; any exception here stops the update.
            ComplianceVisitAttachmentType R_Old_ComplianceVisitAttachmentType = await CRUD.PutComplianceVisitAttachmentType(Data);
            R_Ref = ErpWeb.Services.MyCode.Utils.valNull(Data.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // R_Dump holds the key condition. It starts with " AND ", so Substring(5) later leaves
            // "EntryID=" followed by the key value.
            R_Dump = R_Dump + " AND EntryID=" + R_Ref;
            R_Ref = ErpWeb.Services.MyCode.Utils.valNull(Data.ComplianceVisitAttachmentTypeName);
            R_OldRef = ErpWeb.Services.MyCode.Utils.valNull(R_Old_ComplianceVisitAttachmentType.ComplianceVisitAttachmentTypeName);
            // Every field follows one pattern: format the new and old values with valNull and
            // append ", column=value" only when they differ. If only IsRequired changes, R_Values
            // is ", IsRequired=" plus the new value, and Substring(2) removes the leading comma
            // and space.
            if (R_Ref != R_OldRef) R_Values = R_Values + ", ComplianceVisitAttachmentTypeName=" + R_Ref;
            R_Ref = ErpWeb.Services.MyCode.Utils.valNull(Data.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            R_OldRef = ErpWeb.Services.MyCode.Utils.valNull(R_Old_ComplianceVisitAttachmentType.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (R_Ref != R_OldRef) R_Values = R_Values + ", IsRequired=" + R_Ref;
            // UpdatedBy is compared as text; for a nullable without a value, ToString gives an
            // empty string, and that is what valNull receives.
            R_Ref = ErpWeb.Services.MyCode.Utils.valNull(Data.UpdatedBy.ToString(), true);
            R_OldRef = ErpWeb.Services.MyCode.Utils.valNull(R_Old_ComplianceVisitAttachmentType.UpdatedBy.ToString(), true);
            if (R_Ref != R_OldRef) R_Values = R_Values + ", UpdatedBy=" + R_Ref;
            R_Ref = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Data.UpdatedOn));
            R_OldRef = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(R_Old_ComplianceVisitAttachmentType.UpdatedOn));
            if (R_Ref != R_OldRef) R_Values = R_Values + ", UpdatedOn=" + R_Ref;
            R_Ref = ErpWeb.Services.MyCode.Utils.valNull(Data.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            R_OldRef = ErpWeb.Services.MyCode.Utils.valNull(R_Old_ComplianceVisitAttachmentType.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (R_Ref != R_OldRef) R_Values = R_Values + ", IsDeleted=" + R_Ref;
            if (R_Values == "")
            {
                return null;
            }
            else
            {
                SqlDataReader _sqlDataReader = await ErpWeb.Services.MyCode.Utils.K("ComplianceVisitAttachmentType", R_Values.Substring(2), R_Dump.Substring(5).Replace(", (", " ("));
                return DTO.ComplianceVisitAttachmentType(_sqlDataReader);
            }
        }

        /// <summary>
        /// Builds four parallel strings in one pass: column names, values, column=value pairs and a
        /// criteria string. Columns and values are appended in the same order so that the nth value
        /// belongs to the nth column.
        /// </summary>
        public static async Task<List<ComplianceVisitAttachmentType>> Insert(ComplianceVisitAttachmentType Data)
        {
            await BusinessLogic.ValidateBeforePost(Data, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string R_Columns = "";
            string R_Values = "";
            string R_Audit = "";
            string R_Dump = "";
            string R_Ref = "";
            R_Ref = ErpWeb.Services.MyCode.Utils.valNull(Data.ComplianceVisitAttachmentTypeName);
            // Only the type name goes into R_Audit, with an N prefix before the formatted value,
            // so the criteria come down to one condition on the name.
            R_Audit = R_Audit + " AND ComplianceVisitAttachmentTypeName = N" + R_Ref;
            R_Values = R_Values + ", " + R_Ref;
            R_Columns = R_Columns + ", ComplianceVisitAttachmentTypeName";
            R_Dump = R_Dump + ", ComplianceVisitAttachmentTypeName=" + R_Ref;
            R_Ref = ErpWeb.Services.MyCode.Utils.valNull(Data.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            R_Values = R_Values + ", " + R_Ref;
            R_Columns = R_Columns + ", IsRequired";
            R_Dump = R_Dump + ", IsRequired=" + R_Ref;
            R_Ref = ErpWeb.Services.MyCode.Utils.valNull(Data.CreatedBy.ToString(), true);
            R_Values = R_Values + ", " + R_Ref;
            R_Columns = R_Columns + ", CreatedBy";
            R_Dump = R_Dump + ", CreatedBy=" + R_Ref;
            R_Ref = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Data.CreatedOn));
            R_Values = R_Values + ", " + R_Ref;
            R_Columns = R_Columns + ", CreatedOn";
            R_Dump = R_Dump + ", CreatedOn=" + R_Ref;
            // On insert, UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0,
            // whatever the incoming object holds.
            R_Ref = "null";
            R_Values = R_Values + ", " + R_Ref;
            R_Columns = R_Columns + ", UpdatedBy";
            R_Dump = R_Dump + ", UpdatedBy=" + R_Ref;
            R_Ref = "null";
            R_Values = R_Values + ", " + R_Ref;
            R_Columns = R_Columns + ", UpdatedOn";
            R_Dump = R_Dump + ", UpdatedOn=" + R_Ref;
            R_Ref = "0";
            R_Values = R_Values + ", " + R_Ref;
            R_Columns = R_Columns + ", IsDeleted";
            R_Dump = R_Dump + ", IsDeleted=" + R_Ref;
            // Every accumulator starts with a separator. Substring(2) removes the leading ", "
            // from columns, values and pairs, and Substring(5) removes the leading " AND " from
            // the criteria.
            SqlDataReader _sqlDataReader = await ErpWeb.Services.MyCode.Utils.I("ComplianceVisitAttachmentType",
                        R_Columns.Substring(2), R_Values.Substring(2), R_Dump.Substring(2), R_Audit.Substring(5).Replace(", (", " ("));
            return DTO.ComplianceVisitAttachmentType(_sqlDataReader);
        }
        #endregion Compliance Visit Attachment Type
    }
}
