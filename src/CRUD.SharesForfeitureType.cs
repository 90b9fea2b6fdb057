/*
 * Reads, creates, updates and deletes SharesForfeitureType rows by building SQL text and mapping
 * each returned reader through DTO.SharesForfeitureType. Reads pass a SELECT to Utils.V, either by
 * EntryID, by exact name, or through the paging text from SharesForfeitureType.ALL. Every write
 * first awaits BusinessLogic.ValidateBeforePost, so a failed check stops it before any SQL is
 * built. Put and Delete then call GetCurrentModel, which reloads the stored row, compares
 * SysRowVersion and, when someone other than the creator is updating, checks that user's rights.
 * Put uses the reloaded row to send only the columns that changed.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // Service
        public static async Task<List<SharesForfeitureType>> SharesForfeitureType(int EntryID)
        {
            SqlDataReader Reader = default(SqlDataReader);
            try
            {
                // The int is formatted with the invariant culture, so 42 becomes "... WHERE
                // [EntryID] = 42" with no culture-specific characters. This lookup does not filter
                // on IsDeleted, so GetCurrentModel can still load a row that has been
                // soft-deleted.
                Reader = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [SharesForfeitureType] WHERE [EntryID] = " +
                    EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
                var DT = DTO.SharesForfeitureType(Reader);

                return DT;
            }
            catch (Exception ex)
            {
                // A bare throw rethrows the caught exception unchanged and keeps its stack trace,
                // so callers see the original failure.
                throw;
            }
        }

        // Service
        public static async Task<List<ErpWeb.Services.Models.SharesForfeitureType>> SharesForfeitureType(string Search)
        {
            SqlDataReader Reader = default(SqlDataReader);
            try
            {
                // A null Search throws NullReferenceException at ToLower. An empty string skips
                // the length check.
                if (Search.ToLower() != "")
                {
                    // The limit is 150 characters, so a 151-character name throws before any query
                    // is built.
                    if (Search.Length > 150)
                        throw new Exception("Search string is too long.");
                }

                // The name must match exactly, with no wildcards. Rows whose IsDeleted is 1 are
                // skipped, and a NULL IsDeleted counts as 0 because of ISNULL. The search text
                // passes through Utils.SingleQuotesExceptNull before it is appended.
                Reader = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [SharesForfeitureType] WHERE " +
                    "((ISNULL(IsDeleted, 0)=0)) AND [SharesForfeitureTypeName] = " + Utils.SingleQuotesExceptNull(Search));
                var DT = DTO.SharesForfeitureType(Reader);

                return DT;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        // Service
        public static async Task<List<ErpWeb.Services.Models.SharesForfeitureType>> SharesForfeitureType
            (string Search, int pageNumber, int pageSize)
        {
            SqlDataReader Reader = default(SqlDataReader);
            try
            {
                // The filter, paging and column text all come from SharesForfeitureType.ALL, and
                // this overload adds nothing to that text.
                Reader = await Utils.V(ErpWeb.Services.Models.SharesForfeitureType.ALL(Search, pageNumber, pageSize));
                var DT = DTO.SharesForfeitureType(Reader);

                return DT;
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        // Service
        public static async Task<List<SharesForfeitureType>> SharesForfeitureType()
        {
            SqlDataReader Reader = default(SqlDataReader);
            try
            {
                // This works like the paged overload with an empty filter and Utils' default page
                // number and page size, so the size of the result is bounded by those defaults.
                Reader = await Utils.V(ErpWeb.Services.Models.SharesForfeitureType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
                var DT = DTO.SharesForfeitureType(Reader);

                return DT;
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        // Service
        public static async Task<List<SharesForfeitureType>> Post(SharesForfeitureType CurrentModel)
        {
            SqlDataReader Reader = default(SqlDataReader);
            try
            {
                await BusinessLogic.ValidateBeforePost(CurrentModel, Utils.CrudAction.Create);

                // Each column appends to up to four strings, and each piece starts with a leading
                // separator. FldList and ValList become the column and value lists, SetClause
                // becomes the assignments, and ValueAssignStr becomes an AND-joined match
                // condition. The leading ", " or " AND " is cut off at the end.
                string SetClause = "", FldList = "", ValList = "", ValueAssignStr = "", str = "";

                // Only the name goes into ValueAssignStr, so the match condition passed to Utils.I
                // holds just "[SharesForfeitureTypeName] = <value>".
                str = ErpWeb.Services.MyCode.Utils.valNull(CurrentModel.SharesForfeitureTypeName);
                ValueAssignStr = ValueAssignStr + " AND [SharesForfeitureTypeName] = " + str;
                ValList = ValList + ", " + str;
                FldList = FldList + ", [SharesForfeitureTypeName]";
                SetClause = SetClause + ", [SharesForfeitureTypeName] = " + str;

                // The numeric-style columns (CreatedBy, EntryID, IsDeleted) pass true as the
                // second argument to valNull, and string columns omit it.
                str = ErpWeb.Services.MyCode.Utils.valNull(CurrentModel.CreatedBy.ToString(), true);
                ValList = ValList + ", " + str;
                FldList = FldList + ", [CreatedBy]";
                SetClause = SetClause + ", [CreatedBy] = " + str;

                str = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(CurrentModel.CreatedOn));
                ValList = ValList + ", " + str;
                FldList = FldList + ", [CreatedOn]";
                SetClause = SetClause + ", [CreatedOn] = " + str;

                // A new row always gets NULL for UpdatedBy and UpdatedOn and 0 for IsDeleted,
                // whatever the model holds.
                str = "NULL";
                ValList = ValList + ", " + str;
                FldList = FldList + ", [UpdatedBy]";
                SetClause = SetClause + ", [UpdatedBy] = " + str;

                str = "NULL";
                ValList = ValList + ", " + str;
                FldList = FldList + ", [UpdatedOn]";
                SetClause = SetClause + ", [UpdatedOn] = " + str;

                str = "0";
                ValList = ValList + ", " + str;
                FldList = FldList + ", [IsDeleted]";
                SetClause = SetClause + ", [IsDeleted] = " + str;

                // Every branch above appends to each string it uses, so Substring(2) (drops ", ")
                // and Substring(5) (drops " AND ") stay in range. For example, " AND
                // [SharesForfeitureTypeName] = x" becomes "[SharesForfeitureTypeName] = x". The
                // Replace turns a quoted 'NULL' into the keyword NULL, in the match condition
                // only.
                Reader = await ErpWeb.Services.MyCode.Utils.I("Push_SharesForfeitureType", FldList.Substring(2), ValList.Substring(2), SetClause.Substring(2), ValueAssignStr.Substring(5).Replace("'NULL'", "NULL"));
                var DT = DTO.SharesForfeitureType(Reader);

                return DT;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        // Service
        public static async Task<List<SharesForfeitureType>> Put(SharesForfeitureType CurrentModel)
        {
            SqlDataReader Reader = default(SqlDataReader);
            try
            {
                await BusinessLogic.ValidateBeforePost(CurrentModel, Utils.CrudAction.Edit);

                string SetClause = "", str, EntryID;
                SharesForfeitureType OriginalModel;

                EntryID = "";
                SetClause = "";

                // GetCurrentModel throws if the row is missing, if SysRowVersion differs, or if
                // the rights check fails. The comparisons below therefore always run against the
                // stored row.
                OriginalModel = await GetCurrentModel(CurrentModel);

                str = ErpWeb.Services.MyCode.Utils.valNull(CurrentModel.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                // EntryID holds " WHERE [EntryID] = n". Substring(7) later strips the seven
                // characters of " WHERE ", leaving "[EntryID] = n".
                EntryID = EntryID + " WHERE [EntryID] = " + str;

                str = ErpWeb.Services.MyCode.Utils.valNull(CurrentModel.SharesForfeitureTypeName);
                // Old and new values are compared as formatted SQL text, and only differing
                // columns join SetClause. CreatedBy and CreatedOn are never part of an update.
                if (str != ErpWeb.Services.MyCode.Utils.valNull(OriginalModel.SharesForfeitureTypeName))
                    SetClause = SetClause + ", [SharesForfeitureTypeName] = " + str;

                str = ErpWeb.Services.MyCode.Utils.valNull(CurrentModel.UpdatedBy.ToString(), true);
                if (str != ErpWeb.Services.MyCode.Utils.valNull(OriginalModel.UpdatedBy.ToString(), true))
                    SetClause = SetClause + ", [UpdatedBy] = " + str;

                str = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(CurrentModel.UpdatedOn));
                if (str != ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(OriginalModel.UpdatedOn)))
                    SetClause = SetClause + ", [UpdatedOn] = " + str;

                str = ErpWeb.Services.MyCode.Utils.valNull(CurrentModel.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                if (str != ErpWeb.Services.MyCode.Utils.valNull(OriginalModel.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true))
                    SetClause = SetClause + ", [IsDeleted] = " + str;

                // When nothing changed, no SQL is sent and the method returns null rather than an
                // empty list, so callers must handle null.
                if (SetClause == "")
                    return null;

                Reader = await ErpWeb.Services.MyCode.Utils.K("Push_SharesForfeitureType", SetClause.Substring(2), EntryID.Substring(7).Replace("'NULL'", "NULL"));
                var DT = DTO.SharesForfeitureType(Reader);

                return DT;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        // Service
        public static async Task<int> Delete(SharesForfeitureType CurrentModel)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(CurrentModel, Utils.CrudAction.Delete);

                string EntryID;
                SharesForfeitureType OriginalModel;

                EntryID = "";

                OriginalModel = await GetCurrentModel(CurrentModel);

                EntryID = CurrentModel.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(EntryID))
                    EntryID = "NULL";

                // Substring(5) trims " AND ", so Utils.M receives "[EntryID] = 7" for EntryID 7.
                // Its int result is returned unchanged.
                EntryID = " AND [EntryID] = " + EntryID;

                int Result = await ErpWeb.Services.MyCode.Utils.M("Push_SharesForfeitureType", EntryID.Substring(5).Replace("'NULL'", "NULL"));

                return Result;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Put and Delete use this to reload the stored row and apply three gates. Exactly one row
        /// must come back, its SysRowVersion must equal the caller's, and a cross-user change needs
        /// rights. The stored row it returns is Put's baseline for change detection.
        /// </summary>
        private static async Task<SharesForfeitureType> GetCurrentModel(SharesForfeitureType CurrentModel)
        {
            var OriginalModel = await CRUD.SharesForfeitureType(CurrentModel.EntryID);

            // Both zero rows and more than one row fail here.
            if (OriginalModel == null || OriginalModel.Count != 1)
                throw new Exception("Failed to load current object for concurrency integrity check.");

            var DatabaseModel = OriginalModel[0];

            // A caller holding an older SysRowVersion is rejected before anything is written,
            // which stops a second user's save from overwriting the first.
            if (DatabaseModel.SysRowVersion != CurrentModel.SysRowVersion)
                throw new Exception("A newer version of this record was written to the database by another user.");

            // The rights check runs only when both IDs are present and differ. An edit by the
            // creator, or one with either ID null, returns the stored row directly.
            if (CurrentModel.UpdatedBy.HasValue && DatabaseModel.CreatedBy.HasValue)
            {
                if (DatabaseModel.CreatedBy.Value != CurrentModel.UpdatedBy.Value)
                {
                    // If DTO.Config returns any row for the updating user, the else branch returns
                    // at once and skips the group check.
                    var CurrentUserEntryID = await DTO.Config("UserEntryID = " +
                        CurrentModel.UpdatedBy.Value.ToString() + " ");
                    if (CurrentUserEntryID == null || CurrentUserEntryID.Count == 0)
                    {
                        // This looks up the creator under the current session's user ID and
                        // session ID, and requires the approve-for-others flag on both the group
                        // and the group map. Missing session values fall back to the text NULL.
                        var OtherUsers = await DTO.UserData("WHERE 1=1 " +
                        " AND SecurityGroupMaps.UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
                        " AND UserLog.SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "NULL") +
                        "' AND UserEntryID = " + DatabaseModel.CreatedBy.Value.ToString() +
                        " AND ISNULL(SecurityGroup.CanApproveForOthersInSameGroup, 0) = " + 1.ToString() +
                        " AND ISNULL(SecurityGroupMaps.CanApproveForOthersInSameGroup, 0) = " + 1.ToString());

                        // If the lookup is empty, or the user is inactive or deleted, no limit
                        // check runs and the stored row is returned.
                        if (OtherUsers != null && OtherUsers.Count > 0 && OtherUsers[0].IsActive && !OtherUsers[0].IsDeleted)
                        {
                            var Data = await Utils.GetDTAsync("EXECUTE [web].[sp_SecurityGroup_ApprovalLimit_Select] " +
                                CurrentModel.UpdatedBy.Value.ToString() +
                                ", " + DatabaseModel.CreatedBy.Value.ToString() + ";", false, "", "");
                            // The check fails on a null table, on no rows, or when the first cell
                            // reads "false". Any other first value lets the change through.
                            if (Data == null || Data.Rows.Count == 0 || Data.Rows[0][0].ToString() == "false")
                                throw new Exception("Failed to load current object for approval limit check.");
                            Data = null;
                        }
                    }
                    else
                        return DatabaseModel;
                }
            }

            return DatabaseModel;
        }
    }
}
