/*
 * Lists TalviniaApplicationProcessingAction rows with a filter suffix, and reads, creates, updates
 * and deletes TalviniaApplicationProcessingException rows. Create builds parallel column, value,
 * assignment and key-condition strings for MyCode.Utils.I. Update and delete first call
 * GetCurrentEntry, which reloads the stored row through the private EntryID overload and demands a
 * matching SysRowVersion. When the editor differs from the creator, it also checks configuration,
 * user data and a permission query before allowing the change. Update sends only the fields whose
 * formatted values differ from the stored ones and returns null when none do. Every write awaits
 * BusinessLogic.ValidateBeforePost first.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// _suffix is appended unchanged to the ALL paging text, so it must pass IsFilterCondition
        /// first; _where is passed to ALL as its first argument.
        /// </summary>
        public async static Task<List<TalviniaApplicationProcessingAction>> TalviniaApplicationProcessingAction(string _where, int _page, int _pageSize, string _suffix)
        {
            if (!IsFilterCondition(_suffix)) throw new Exception("Invalid filter");
            return Models.DTO.TalviniaApplicationProcessingAction(await Utils.V(Models.TalviniaApplicationProcessingAction.ALL(_where, _page, _pageSize) + _suffix));
        }

        public async static Task<List<TalviniaApplicationProcessingException>> TalviniaApplicationProcessingException()
        {
            // Unfiltered listing with an empty first argument and the default page number and page
            // size.
            return Models.DTO.TalviniaApplicationProcessingException(await Utils.V(Models.TalviniaApplicationProcessingException.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public async static Task<List<TalviniaApplicationProcessingException>> CreateTalviniaApplicationProcessingException(TalviniaApplicationProcessingException entry)
        {
            // Validation with CrudAction.Create runs before any string is built.
            await BusinessLogic.ValidateBeforePost(entry, MyCode.Utils.CrudAction.Create);
            string DBfields_send = "";
            string FormVar_send = "";
            string FormVal_send = "";
            string WhereId = "";
            string DBpairs_send = "";
            // -----------------------
            FormVal_send = MyCode.Utils.valNull(entry.TalviniaApplicationFK.ToString(CultureInfo.InvariantCulture), true); FormVar_send += ", " + FormVal_send; WhereId += " AND TalviniaApplicationFK = " + FormVal_send; DBfields_send += ", TalviniaApplicationFK"; DBpairs_send += ", TalviniaApplicationFK = " + FormVal_send;
            FormVal_send = MyCode.Utils.valNull(entry.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true); FormVar_send += ", " + FormVal_send; WhereId += " AND ExceptionTypeFK = " + FormVal_send; DBfields_send += ", ExceptionTypeFK"; DBpairs_send += ", ExceptionTypeFK = " + FormVal_send;
            FormVal_send = MyCode.Utils.valNull(MyCode.Utils.ToDateString(entry.DateRaised)); FormVar_send += ", " + FormVal_send; WhereId += " AND DateRaised = " + FormVal_send; DBfields_send += ", DateRaised"; DBpairs_send += ", DateRaised = " + FormVal_send;
            // DateResolved, the two notes fields and the audit columns are stored but left out of
            // the key condition.
            FormVal_send = MyCode.Utils.valNull(MyCode.Utils.ToDateString(entry.DateResolved)); FormVar_send += ", " + FormVal_send; DBfields_send += ", DateResolved"; DBpairs_send += ", DateResolved = " + FormVal_send;
            FormVal_send = MyCode.Utils.valNull(entry.ExceptionNotes); FormVar_send += ", " + FormVal_send; DBfields_send += ", ExceptionNotes"; DBpairs_send += ", ExceptionNotes = " + FormVal_send;
            FormVal_send = MyCode.Utils.valNull(entry.ResolutionNotes); FormVar_send += ", " + FormVal_send; DBfields_send += ", ResolutionNotes"; DBpairs_send += ", ResolutionNotes = " + FormVal_send;
            FormVal_send = MyCode.Utils.valNull(entry.CreatedBy.ToString(), true); FormVar_send += ", " + FormVal_send + ""; DBfields_send += ", CreatedBy"; DBpairs_send += ", CreatedBy = " + FormVal_send;
            FormVal_send = MyCode.Utils.valNull(MyCode.Utils.ToDateString(entry.CreatedOn)); FormVar_send += ", " + FormVal_send + ""; DBfields_send += ", CreatedOn"; DBpairs_send += ", CreatedOn = " + FormVal_send;
            // UpdatedBy and UpdatedOn are written as NULL and IsDeleted as 0 on insert, regardless
            // of the entry's values.
            FormVal_send = "NULL"; FormVar_send += ", " + FormVal_send + ""; DBfields_send += ", UpdatedBy"; DBpairs_send += ", UpdatedBy = " + FormVal_send;
            FormVal_send = "NULL"; FormVar_send += ", " + FormVal_send + ""; DBfields_send += ", UpdatedOn"; DBpairs_send += ", UpdatedOn = " + FormVal_send;
            FormVal_send = "0"; FormVar_send += ", " + FormVal_send + ""; DBfields_send += ", IsDeleted"; DBpairs_send += ", IsDeleted = " + FormVal_send;

            // Substring(2) removes the leading ", " from each list and Substring(5) the leading "
            // AND " from the condition, so " AND TalviniaApplicationFK = 4 AND ..." becomes
            // "TalviniaApplicationFK = 4 AND ...".
            return Models.DTO.TalviniaApplicationProcessingException(await MyCode.Utils.I("TalviniaApplicationProcessingException", DBfields_send.Substring(2), FormVar_send.Substring(2), DBpairs_send.Substring(2), WhereId.Substring(5).Replace("SysVersion,", "")));
        }

        public async static Task<List<TalviniaApplicationProcessingException>> UpdateTalviniaApplicationProcessingException(TalviniaApplicationProcessingException entry)
        {
            // Edit validation comes first; GetCurrentEntry then throws if the row is missing, has
            // a different row version, or belongs to another user and the permission checks refuse
            // the change.
            await BusinessLogic.ValidateBeforePost(entry, MyCode.Utils.CrudAction.Edit);
            string DBdata = "";
            string FormVal_received = "";
            string FormVal_current = "";
            string PairVal = "";
            // ----------
            TalviniaApplicationProcessingException entry_current = await CRUD.GetCurrentEntry(entry);
            // ALWAYS PROTECT [Id] FIELD
            FormVal_received = MyCode.Utils.valNull(entry.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID forms only the condition and is never placed in the SET list, so the update
            // cannot change a row's ID.
            PairVal += " AND EntryID = " + FormVal_received;

            // Both sides go through the same valNull and ToDateString formatting, so the
            // comparison is between the SQL texts that would be written; a field is added only
            // when these differ.
            FormVal_received = MyCode.Utils.valNull(entry.TalviniaApplicationFK.ToString(CultureInfo.InvariantCulture), true);
            FormVal_current = MyCode.Utils.valNull(entry_current.TalviniaApplicationFK.ToString(CultureInfo.InvariantCulture), true);
            if (FormVal_received != FormVal_current) DBdata += ", TalviniaApplicationFK = " + FormVal_received;
            FormVal_received = MyCode.Utils.valNull(entry.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            FormVal_current = MyCode.Utils.valNull(entry_current.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (FormVal_received != FormVal_current) DBdata += ", ExceptionTypeFK = " + FormVal_received;
            FormVal_received = MyCode.Utils.valNull(MyCode.Utils.ToDateString(entry.DateRaised));
            FormVal_current = MyCode.Utils.valNull(MyCode.Utils.ToDateString(entry_current.DateRaised));
            if (FormVal_received != FormVal_current) DBdata += ", DateRaised = " + FormVal_received;
            FormVal_received = MyCode.Utils.valNull(MyCode.Utils.ToDateString(entry.DateResolved));
            FormVal_current = MyCode.Utils.valNull(MyCode.Utils.ToDateString(entry_current.DateResolved));
            if (FormVal_received != FormVal_current) DBdata += ", DateResolved = " + FormVal_received;
            FormVal_received = MyCode.Utils.valNull(entry.ExceptionNotes);
            FormVal_current = MyCode.Utils.valNull(entry_current.ExceptionNotes);
            if (FormVal_received != FormVal_current) DBdata += ", ExceptionNotes = " + FormVal_received;
            FormVal_received = MyCode.Utils.valNull(entry.ResolutionNotes);
            FormVal_current = MyCode.Utils.valNull(entry_current.ResolutionNotes);
            if (FormVal_received != FormVal_current) DBdata += ", ResolutionNotes = " + FormVal_received;
            // UpdatedBy and UpdatedOn are compared like the other fields, so sending the stored
            // values leaves them untouched; CreatedBy and CreatedOn are never updated here.
            FormVal_received = MyCode.Utils.valNull(entry.UpdatedBy.ToString(), true);
            FormVal_current = MyCode.Utils.valNull(entry_current.UpdatedBy.ToString(), true);
            if (FormVal_received != FormVal_current) DBdata += ", UpdatedBy = " + FormVal_received;
            FormVal_received = MyCode.Utils.valNull(MyCode.Utils.ToDateString(entry.UpdatedOn));
            FormVal_current = MyCode.Utils.valNull(MyCode.Utils.ToDateString(entry_current.UpdatedOn));
            if (FormVal_received != FormVal_current) DBdata += ", UpdatedOn = " + FormVal_received;
            FormVal_received = MyCode.Utils.valNull(entry.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            FormVal_current = MyCode.Utils.valNull(entry_current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (FormVal_received != FormVal_current) DBdata += ", IsDeleted = " + FormVal_received;

            // Example: if only ResolutionNotes changed, DBdata is ", ResolutionNotes = ..." and
            // Substring(2) strips the comma. With no differences, callers receive null instead of
            // a list.
            if (DBdata == "")
            {
                return null; // no changes, skip database call
            }

            return Models.DTO.TalviniaApplicationProcessingException(await MyCode.Utils.K("TalviniaApplicationProcessingException", DBdata.Substring(2), PairVal.Substring(5).Replace("SysVersion,", "")));
        }

        public async static Task<int> DeleteTalviniaApplicationProcessingException(TalviniaApplicationProcessingException entry)
        {
            // Delete validation runs first, then GetCurrentEntry applies the same existence,
            // version and ownership checks as an edit.
            await BusinessLogic.ValidateBeforePost(entry, MyCode.Utils.CrudAction.Delete);

            string DBdata = "";
            string ID_val = "";

            // ALWAYS PROTECT [Id] FIELD
            TalviniaApplicationProcessingException entry_current = await CRUD.GetCurrentEntry(entry);
            // The reloaded entry itself is not used; the delete condition comes only from the
            // caller's EntryID.
            ID_val = entry.EntryID.ToString(CultureInfo.InvariantCulture); ;
            if (String.IsNullOrEmpty(ID_val))
            {
                ID_val = "NULL";
            }
            DBdata = DBdata + " AND EntryID = " + ID_val;

            // Substring(5) strips the leading " AND ", leaving "EntryID = n"; the returned int
            // comes straight from MyCode.Utils.M.
            return await MyCode.Utils.M("TalviniaApplicationProcessingException", DBdata.Substring(5).Replace("SysVersion,", ""));
        }

        /// <summary>
        /// Shared pre-write guard for update and delete, returning the stored row so that update
        /// can compare against it.
        /// </summary>
        private async static Task<TalviniaApplicationProcessingException> GetCurrentEntry(TalviniaApplicationProcessingException entry)
        {
            List<TalviniaApplicationProcessingException> entries = await CRUD.TalviniaApplicationProcessingException(entry.EntryID);
            // Zero rows and several rows for the ID are both treated as a missing entry.
            if (entries == null || entries.Count != 1)
            {
                throw new Exception("The selected entry could not be found. It may have been deleted, please refresh and try again.");
            }
            TalviniaApplicationProcessingException entry_current = entries[0];
            // A row-version mismatch means another save happened after the caller loaded the
            // entry.
            if (!(entry_current.SysRowVersion == entry.SysRowVersion))
            {
                throw new Exception("The selected entry has been changed since it was loaded, please refresh and try again.");
            }
            // The ownership checks apply only when both IDs are present and differ.
            if (entry.UpdatedBy.HasValue && entry_current.CreatedBy.HasValue && entry_current.CreatedBy.Value != entry.UpdatedBy.Value)
            {
                List<Config> configs = await Models.DTO.Config("CONFIG_FILTER_START" + entry.UpdatedBy.Value.ToString() + "CONFIG_FILTER_END");
                // Any configuration row found for the editor ends the checks and allows the
                // change.
                if (configs != null && configs.Count > 0)
                {
                    return entry_current;
                }
                List<UserData> users = await Models.DTO.UserData("USERDATA_FILTER_START" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                    + "USERDATA_FILTER_SESSION" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")
                    + "USERDATA_FILTER_CREATOR" + entry_current.CreatedBy.Value.ToString()
                    + "USERDATA_FILTER_PAGE" + 1.ToString()
                    + "USERDATA_FILTER_PAGESIZE" + 1.ToString());
                // The permission query runs only for an active, non-deleted user match; otherwise
                // the change goes ahead.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var dataTable = await MyCode.Utils.GetDTAsync("PERMISSION_CHECK_START" + entry.UpdatedBy.Value.ToString() + ", " + entry_current.CreatedBy.Value.ToString() + "PERMISSION_CHECK_END"
                                                                      , false, "", "");
                    // A null or empty result, or a first cell of "0", refuses the change.
                    if (dataTable == null || dataTable.Rows.Count == 0 || (dataTable.Rows[0][0].ToString() == "0"))
                    {
                        throw new Exception("You are not authorised to edit an entry created by another user.");
                    }
                    dataTable = null;
                }
                configs = null;
                users = null;
            }
            return entry_current;
        }

        private async static Task<List<TalviniaApplicationProcessingException>> TalviniaApplicationProcessingException(int entryId)
        {
            try {
                // Fetches by ID with page 1 and page size 25; the catch rethrows with a bare
                // throw, so the original exception and stack trace reach the caller.
                return Models.DTO.TalviniaApplicationProcessingException(await Utils.V(Models.TalviniaApplicationProcessingException.ONE(entryId, "", 1, 25)));
            }
            catch(Exception ex)
            {
                throw;
            }
        }
    }
}
