/*
 * Updates, deletes and reads attachment-type rows, and Update and Delete share Upsert as their
 * existence, concurrency and permission gate. Upsert must run before any statement is built,
 * because it throws when the row is missing, stale or not editable by the caller, and Update diffs
 * against the row it returns. Most SQL fragments and messages come from OTWB.B lookups by number
 * and are joined with caller values before going to Utils.K, Utils.M or Utils.V. The read
 * overloads wrap the ALL query, and caller-supplied fragments pass IsFilterCondition first.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null when nothing differs from the stored row; otherwise returns the rows that
        /// Utils.K yields for the update.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<TodoChatAttachmentType>> Update(TodoChatAttachmentType obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);

            string updateClause = "";
            string whereClauseForUniqueness = "";
            string valueNew = "";
            string valueOld = "";

            // Upsert is called before any comparison; it throws on a missing, stale or forbidden
            // row, so the diff below always has a stored row to read.
            TodoChatAttachmentType objExisting = await Upsert(obj);

            valueNew = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The where clause holds only EntryID; its OTWB.B prefix is cut off later by
            // Substring(5), so that prefix must be at least five characters long.
            whereClauseForUniqueness = whereClauseForUniqueness + OTWB.B(1492638) + valueNew;

            valueNew = Utils.valNull(obj.TodoChatAttachmentTypeName);
            valueOld = Utils.valNull(objExisting.TodoChatAttachmentTypeName);
            // Each field is added only when its valNull-rendered text differs from the stored one,
            // so unchanged columns are never rewritten. If only IsRequired changes, updateClause
            // ends up with a single assignment.
            if (valueNew != valueOld) updateClause = updateClause + OTWB.B(1511055) + valueNew;

            valueNew = Utils.valNull(obj.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            valueOld = Utils.valNull(objExisting.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (valueNew != valueOld) updateClause = updateClause + OTWB.B(1511143) + valueNew;

            valueNew = Utils.valNull(obj.UpdatedBy.ToString(), true);
            valueOld = Utils.valNull(objExisting.UpdatedBy.ToString(), true);
            if (valueNew != valueOld) updateClause = updateClause + OTWB.B(1492412) + valueNew;

            valueNew = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
            valueOld = Utils.valNull(Utils.ToDateString(objExisting.UpdatedOn));
            if (valueNew != valueOld) updateClause = updateClause + OTWB.B(1492464) + valueNew;

            valueNew = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valueOld = Utils.valNull(objExisting.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (valueNew != valueOld) updateClause = updateClause + OTWB.B(1492516) + valueNew;

            // Returning null here means no statement is sent when the caller changed nothing.
            if (updateClause == "")
                return null;

            // Substring(2) removes the separator that every assignment fragment starts with, and
            // the Replace swaps one OTWB.B string for another inside the where clause.
            return DTO.TodoChatAttachmentType(await Utils.K(OTWB.B(1511174), updateClause.Substring(2), whereClauseForUniqueness.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
        }

        public static async System.Threading.Tasks.Task<int> Delete(TodoChatAttachmentType obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);

            string whereClauseForUniqueness = "";
            string actionMethodLog = "";
            // The returned row is not used further; the call is there for its checks, which throw
            // before anything is deleted.
            TodoChatAttachmentType objExisting = await Upsert(obj);
            actionMethodLog = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            // The OTWB.B(1525) value is used as the EntryID text if the formatted ID comes back
            // empty.
            if (string.IsNullOrEmpty(actionMethodLog))
                actionMethodLog = OTWB.B(1525);
            whereClauseForUniqueness = whereClauseForUniqueness + OTWB.B(1492638) + actionMethodLog;
            // Returns the count that Utils.M reports for the delete.
            return await Utils.M(OTWB.B(1511174), whereClauseForUniqueness.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
        }
        /// <summary>
        /// Despite the name, nothing is written here: it loads the row by EntryID, rejects a
        /// missing or stale copy, and may check edit permission before returning the stored row.
        /// </summary>
        public static async System.Threading.Tasks.Task<TodoChatAttachmentType> Upsert(TodoChatAttachmentType obj)
        {
            List<TodoChatAttachmentType> objExisting = await TodoChatAttachmentType(obj.EntryID);

            if (objExisting == null || objExisting.Count != 1)
                throw new Exception(OTWB.B(1492669));

            TodoChatAttachmentType objExistingSingle = objExisting[0];
            if (objExistingSingle.SysRowVersion != obj.SysRowVersion)
                throw new Exception(OTWB.B(1492740));

            // The permission path runs only when both IDs are set and the updater is not the
            // creator.
            if ((obj.UpdatedBy != null) && (objExistingSingle.CreatedBy != null))
                if (objExistingSingle.CreatedBy.Value != obj.UpdatedBy.Value)
                {
                    List<Config> ownerDetails = await DTO.Config(OTWB.B(14533) + obj.UpdatedBy.Value.ToString() + OTWB.B(14705));
                    // A matching Config row ends the check early and allows the update.
                    if (ownerDetails != null && ownerDetails.Count > 0)
                    {
                        return objExistingSingle;
                    }
                    else
                    {

                        List<UserData> userDetails = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + objExistingSingle.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                        // A missing, inactive or deleted user also returns the row without a
                        // permission query.
                        if (userDetails == null || userDetails.Count <= 0 || !userDetails[0].IsActive || userDetails[0].IsDeleted)
                        {
                            return objExistingSingle;
                        }
                        else
                        {
                            DataTable dt = await Utils.GetDTAsync(OTWB.B(1492892) + obj.UpdatedBy.Value.ToString() + OTWB.B(2226) + objExistingSingle.CreatedBy.Value.ToString() + OTWB.B(1492969));
                            // Only here can a permission failure throw: when the table is empty or
                            // its first cell equals the OTWB.B(1534) string.
                            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534))
                                throw new Exception(OTWB.B(1492988));
                        }
                    }
                }


            return objExistingSingle;
        }
        public static async System.Threading.Tasks.Task<List<TodoChatAttachmentType>> TodoChatAttachmentType()
        {
            return DTO.TodoChatAttachmentType(await Utils.V(ErpWeb.Services.Models.TodoChatAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async System.Threading.Tasks.Task<List<TodoChatAttachmentType>> TodoChatAttachmentType(int entryId)
        {
            // Single-row read by EntryID; Upsert relies on it returning exactly one row.
            return DTO.TodoChatAttachmentType(await Utils.V(OTWB.B(1511231) + entryId.ToString(CultureInfo.InvariantCulture)));
        }


        public static async System.Threading.Tasks.Task<List<TodoChatAttachmentType>> TodoChatAttachmentTypeSearch(string search)
        {
            // The OTWB.B(1525) value bypasses the 150-character limit; a null search throws
            // NullReferenceException at ToLower.
            if (search.ToLower() != OTWB.B(1525) && search.Length > 150)
            {
                throw new Exception(OTWB.B(1511316));
            }
            return DTO.TodoChatAttachmentType(await Utils.V(OTWB.B(1511464) + Utils.SingleQuotesExceptNull(search)));
        }
        /// <summary>
        /// With the default arguments, offset 0 and next 25 are passed to ALL.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<TodoChatAttachmentType>> TodoChatAttachmentType(string search, int offset = 0, int next = 25)
        {
            return DTO.TodoChatAttachmentType(await Utils.V(ErpWeb.Services.Models.TodoChatAttachmentType.ALL(search, offset, next)));
        }

        public static async System.Threading.Tasks.Task<List<TodoChatAttachmentType>> TodoChatAttachmentType(string search, string orderAndDirection, int number, int offset, int next)
        {
            if (!IsFilterCondition(orderAndDirection)) throw new Exception("Invalid filter");
            // orderAndDirection must pass IsFilterCondition before it is concatenated; number is
            // appended after the second OTWB.B fragment, formatted with the invariant culture.
            return DTO.TodoChatAttachmentType(await Utils.V(ErpWeb.Services.Models.TodoChatAttachmentType.ALL(search, offset, next) + OTWB.B(1493668) + orderAndDirection + OTWB.B(1493675) + number.ToString(CultureInfo.InvariantCulture)));
        }

        public static async System.Threading.Tasks.Task<List<TodoChatAttachmentType>> TodoChatAttachmentType(string search, int offset, int next, string code)
        {
            if (!IsFilterCondition(code)) throw new Exception("Invalid filter");
            // code is appended to the ALL query unchanged once IsFilterCondition accepts it.
            return DTO.TodoChatAttachmentType(await Utils.V(ErpWeb.Services.Models.TodoChatAttachmentType.ALL(search, offset, next) + code));
        }
    }}
