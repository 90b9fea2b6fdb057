/*
 * Reads, edits and deletes WhtDeductionAttachment rows. EDIT and Delete both validate first and
 * then call CheckConcurrency. CheckConcurrency reloads the row by EntryID, requires a matching
 * SysRowVersion and applies an ownership rule when the updater is not the creator. EDIT compares
 * the incoming object with that stored row field by field and sends only the changed columns.
 * Delete sends only the key. The lookup overloads build SQL by id, by default page, through the
 * [_HR.WhtDeductionAttachment_Find] procedure or with extra filter text. Every lookup converts its
 * result through DTO.WhtDeductionAttachment.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;

using System.Globalization;
using System.Data;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region WhtDeductionAttachment

        /// <summary>
        /// The order matters: validation, then CheckConcurrency, which can throw, then the
        /// comparison. Returns null, without calling Utils.K, when no field differs.
        /// </summary>
        public static async Task<List<WhtDeductionAttachment>> EDIT(WhtDeductionAttachment M_WhtDeductionAttachment)
        {
            await BusinessLogic.ValidateBeforePost(M_WhtDeductionAttachment, Utils.CrudAction.Edit);

            string QueryString = "", KeyString = "", CurrentValue = "", RowValue = "";
            // The stored row returned here is the baseline that every field below is compared
            // against.
            WhtDeductionAttachment OldWhtDeductionAttachment = await CheckConcurrency(M_WhtDeductionAttachment);

            //Identifying dirty fields (UI5 > DATABASE)

            KeyString += "|2300>>[WhtDeductionAttachment Identifier]=" + Utils.valNull(M_WhtDeductionAttachment.EntryID.ToString(CultureInfo.InvariantCulture), true);

            // Both sides go through the same Utils.valNull call, so the comparison is between the
            // SQL literal forms. Each differing field adds ", [Column]=value" to QueryString.
            CurrentValue = Utils.valNull(M_WhtDeductionAttachment.WhtDeductionFK.ToString(CultureInfo.InvariantCulture), true);
            RowValue = Utils.valNull(OldWhtDeductionAttachment.WhtDeductionFK.ToString(CultureInfo.InvariantCulture), true);
            if (CurrentValue != RowValue) QueryString += ", [WhtDeductionFK]=" + CurrentValue;

            CurrentValue = Utils.valNull(M_WhtDeductionAttachment.Filename);
            RowValue = Utils.valNull(OldWhtDeductionAttachment.Filename);
            if (CurrentValue != RowValue) QueryString += ", [Filename]=" + CurrentValue;

            // FileSize, AttachmentType and UpdatedBy use plain ToString with no culture argument,
            // unlike the invariant formatting of WhtDeductionFK and IsDeleted.
            CurrentValue = Utils.valNull(M_WhtDeductionAttachment.FileSize.ToString(), true);
            RowValue = Utils.valNull(OldWhtDeductionAttachment.FileSize.ToString(), true);
            if (CurrentValue != RowValue) QueryString += ", [FileSize]=" + CurrentValue;

            CurrentValue = Utils.valNull(M_WhtDeductionAttachment.MimeType);
            RowValue = Utils.valNull(OldWhtDeductionAttachment.MimeType);
            if (CurrentValue != RowValue) QueryString += ", [MimeType]=" + CurrentValue;

            CurrentValue = Utils.valNull(M_WhtDeductionAttachment.Notes);
            RowValue = Utils.valNull(OldWhtDeductionAttachment.Notes);
            if (CurrentValue != RowValue) QueryString += ", [Notes]=" + CurrentValue;

            //AttachmentType
            CurrentValue = Utils.valNull(M_WhtDeductionAttachment.AttachmentType.ToString(), true);
            RowValue = Utils.valNull(OldWhtDeductionAttachment.AttachmentType.ToString(), true);
            if (CurrentValue != RowValue) QueryString += ", [AttachmentType]=" + CurrentValue;

            //UpdatedBy
            CurrentValue = Utils.valNull(M_WhtDeductionAttachment.UpdatedBy.ToString(), true);
            // UpdatedBy and UpdatedOn are diffed like data fields, so they are written only when
            // they differ from the stored row. CreatedBy, CreatedOn and SysRowVersion are not in
            // the list, so EDIT never writes them.
            RowValue = Utils.valNull(OldWhtDeductionAttachment.UpdatedBy.ToString(), true);
            if (CurrentValue != RowValue) QueryString += ", [UpdatedBy]=" + CurrentValue;

            //UpdatedOn
            CurrentValue = Utils.valNull(Utils.ToDateString(M_WhtDeductionAttachment.UpdatedOn));
            // Dates are compared in their Utils.ToDateString form rather than as DateTime values.
            RowValue = Utils.valNull(Utils.ToDateString(OldWhtDeductionAttachment.UpdatedOn));
            if (CurrentValue != RowValue) QueryString += ", [UpdatedOn]=" + CurrentValue;

            CurrentValue = Utils.valNull(M_WhtDeductionAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            RowValue = Utils.valNull(OldWhtDeductionAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (CurrentValue != RowValue) QueryString += ", [IsDeleted]=" + CurrentValue;

            // No changed field means no update is issued, and the caller receives null instead of
            // a list.
            if (QueryString == "") return null;

            //Building up SQL statement and executing it
            SqlDataReader reader = await Utils.K("[_HR.WhtDeductionAttachment_Update]", QueryString.Substring(2), KeyString.Substring(5).Replace("[", "[OLD."));
            return DTO.WhtDeductionAttachment(reader);
        }

        /// <summary>
        /// Uses the same procedure name and key transformation as EDIT but passes no field
        /// assignments, and it calls Utils.M instead of Utils.K. Returns the integer from Utils.M.
        /// </summary>
        public static async Task<int> Delete(WhtDeductionAttachment M_WhtDeductionAttachment)
        {
            await BusinessLogic.ValidateBeforePost(M_WhtDeductionAttachment, Utils.CrudAction.Delete);

            string KeyString = ""; WhtDeductionAttachment OldWhtDeductionAttachment = await CheckConcurrency(M_WhtDeductionAttachment);

            //Identifying dirty fields (UI5 > DATABASE)
            string V;

            V = M_WhtDeductionAttachment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(V)) V = "null";
            KeyString += "|2300>>[WhtDeductionAttachment Identifier]=" + V;

            //Building up SQL statement and executing it
            int R = await Utils.M("[_HR.WhtDeductionAttachment_Update]", KeyString.Substring(5).Replace("[", "[OLD."));
            return R;
        }


        /// <summary>
        /// Besides the table's columns, the query adds two empty-string columns,
        /// TableFieldsPipeSeperated and FormTitle.
        /// </summary>
        public static async Task<List<WhtDeductionAttachment>> WhtDeductionAttachment(int ID)
        {
            SqlDataReader Reader = await Utils.V("SELECT *, '' TableFieldsPipeSeperated, '' FormTitle FROM [_HR.WhtDeductionAttachment] WHERE EntryID = " + ID.ToString(CultureInfo.InvariantCulture));
            return DTO.WhtDeductionAttachment(Reader);
        }
        /// <summary>
        /// Returns the first page, using an empty search string and the default page number and
        /// size from Utils.
        /// </summary>
        public static async Task<List<WhtDeductionAttachment>> WhtDeductionAttachment()
        {
            string SQL = ErpWeb.Services.Models.WhtDeductionAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);
            SqlDataReader Reader = await Utils.V(SQL);

            return DTO.WhtDeductionAttachment(Reader);
        }

        /// <summary>
        /// Returns the stored row or throws. Any count other than one throws "could not be found".
        /// A different SysRowVersion throws the "changed by another user" message. The remaining
        /// checks apply only when UpdatedBy and CreatedBy are both set and differ.
        /// </summary>
        private static async Task<WhtDeductionAttachment> CheckConcurrency(WhtDeductionAttachment M_WhtDeductionAttachment)
        {
            List<WhtDeductionAttachment> Rows = await WhtDeductionAttachment(M_WhtDeductionAttachment.EntryID);
            if (Rows == null || Rows.Count != 1) throw new Exception("The WhtDeductionAttachment record could not be found.");

            WhtDeductionAttachment Row = Rows[0];
            if (Row.SysRowVersion != M_WhtDeductionAttachment.SysRowVersion) throw new Exception("The record has been changed by another user. Please reload it and try again.");

            if (M_WhtDeductionAttachment.UpdatedBy.HasValue && Row.CreatedBy.HasValue && Row.CreatedBy.Value != M_WhtDeductionAttachment.UpdatedBy.Value)
            {
                // Any 'EditOthersRecords' Config row for the updater returns the row at once,
                // skipping the user and function checks.
                List<Config> Configs = await DTO.Config("SELECT * FROM [_SYS.Config] WHERE [ConfigKey] = 'EditOthersRecords' AND [UserEntryID] = " + M_WhtDeductionAttachment.UpdatedBy.Value.ToString() + "");
                if (Configs != null && Configs.Count > 0) return Row;

                // Looks up the creator through [_SYS.UserData_Select] with page 1 and size 1.
                // Missing session values become the text null, and SessionID is passed through
                // SingleQuotesExceptNull.
                List<UserData> Users = await DTO.UserData("EXEC [_SYS.UserData_Select] @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @EntryID=" + Row.CreatedBy.Value.ToString() + ", @PageNumber=" + 1.ToString() + ", @PageSize=" + 1.ToString());
                // If the creator is not found, or is inactive or deleted, the method falls through
                // and returns the row without consulting CanEditUserRecords.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    DataTable DT = await Utils.GetDTAsync("SELECT [dbo].[CanEditUserRecords](" + M_WhtDeductionAttachment.UpdatedBy.Value.ToString() + ", " + Row.CreatedBy.Value.ToString() + ")", false, "", "");
                    // Only a missing result or a first cell of "0" denies, so any other value such
                    // as "1" allows. WhtDeductionCheck works the other way round: there, anything
                    // but "1" denies.
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0") throw new Exception("You are not allowed to change records created by another user.");
                }
            }

            return Row;
        }


        /// <summary>
        /// WhtDeductionFK must be "null" in any case or integer text. Filename must be "null" or at
        /// most 250 characters, so a 251-character name throws. Both go into the EXEC as positional
        /// arguments, and only Filename passes through SingleQuotesExceptNull.
        /// </summary>
        public static async Task<List<WhtDeductionAttachment>> WhtDeductionAttachment(string WhtDeductionFK, string Filename)
        {
            int ParsedWhtDeductionFK;
            // ParsedWhtDeductionFK only receives the TryParse output; the original string is what
            // goes into the SQL.
            if (WhtDeductionFK.ToLower() != "null" && !int.TryParse(WhtDeductionFK, out ParsedWhtDeductionFK)) throw new Exception("WhtDeductionFK must be a whole number.");
            if (Filename.ToLower() != "null" && Filename.Length > 250) throw new Exception("Filename must not be longer than 250 characters.");

            SqlDataReader Reader = await Utils.V("EXEC [_HR.WhtDeductionAttachment_Find] " + WhtDeductionFK + ", " + Utils.SingleQuotesExceptNull(Filename));
            return DTO.WhtDeductionAttachment(Reader);
        }

        public static async Task<List<WhtDeductionAttachment>> WhtDeductionAttachment(string SearchString, int PageNumber, int PageSize)
        {
            SqlDataReader Reader = await Utils.V(ErpWeb.Services.Models.WhtDeductionAttachment.ALL(SearchString, PageNumber, PageSize));
            return DTO.WhtDeductionAttachment(Reader);
        }

        public static async Task<List<WhtDeductionAttachment>> WhtDeductionAttachment(string SearchString, string FilterText, int FilterID, int PageNumber, int PageSize)
        {
            // FilterText is quoted with embedded single quotes doubled, and null becomes ''.
            // FilterID is formatted with the invariant culture. Both are appended after the ALL
            // text, separated by commas.
            SqlDataReader Reader = await Utils.V(ErpWeb.Services.Models.WhtDeductionAttachment.ALL(SearchString, PageNumber, PageSize) + ", '" + (FilterText ?? "").Replace("'", "''") + "', " + FilterID.ToString(CultureInfo.InvariantCulture));
            return DTO.WhtDeductionAttachment(Reader);
        }

        public static async Task<List<WhtDeductionAttachment>> WhtDeductionAttachment(string SearchString, int PageNumber, int PageSize, string ExtraSQL)
        {
            // ExtraSQL is appended raw, but only after IsFilterCondition accepts it; otherwise
            // "Invalid filter" is thrown before any query.
            if (!IsFilterCondition(ExtraSQL)) throw new Exception("Invalid filter");
            SqlDataReader Reader = await Utils.V(ErpWeb.Services.Models.WhtDeductionAttachment.ALL(SearchString, PageNumber, PageSize) + ExtraSQL);
            return DTO.WhtDeductionAttachment(Reader);
        }
        #endregion
    }
}
