/*
 * Supplies the AlertType reads, an AlertType update check and the BankAccountBalanceAttachment
 * create for the partial CRUD class. Each AlertType read builds one string argument, passes it to
 * Utils.V and converts the result with DTO.AlertType. The update check reloads the stored
 * AlertType by EntryID and compares row versions. When the updater differs from the creator, it
 * also consults Config, UserData and a table query. The create runs
 * BusinessLogic.ValidateBeforePost, then builds a column list, a value list, update assignments
 * and match conditions as strings for Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<AlertType> AlertTypeValidateUpdate(AlertType obj)
        {
            // Reloads through the AlertType(int) overload; a null result, no rows or more than one
            // row all throw.
            List<AlertType> existingList = await AlertType(obj.EntryID);
            if (existingList == null || existingList.Count != 1) throw new Exception("");

            AlertType existing = existingList[0];
            // A different SysRowVersion means the stored row is not the one the caller loaded, so
            // the update is refused.
            if (existing.SysRowVersion != obj.SysRowVersion) throw new Exception("");

            // These checks run only when UpdatedBy and CreatedBy both have values and differ;
            // otherwise the stored record is returned at once.
            if (obj.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config("" + obj.UpdatedBy.Value.ToString() + "");
                // Any Config row found for the updater accepts the update without the user checks
                // below.
                if (configs != null && configs.Count > 0) return existing;

                // The argument joins the session's user entry id and session id ("null" when
                // unset), the creator id and two 1s.
                List<UserData> users = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "" + Utils.GetSessionValue(Sessions.SessionID, "null") + "" + existing.CreatedBy.Value.ToString() + "" + 1 + "" + 1);
                // The table query runs only when the first user row is active and not deleted;
                // otherwise the update is accepted.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var table = await Utils.GetDTAsync("" + obj.UpdatedBy.Value.ToString() + " , " + existing.CreatedBy.Value.ToString() + "", false, "", "");
                    // Updater 5 and creator 9 send "5 , 9"; a null or empty table or a first cell
                    // of "0" rejects the update.
                    if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == "0") throw new Exception("");
                }
            }

            // Returns the stored copy, not the caller's obj.
            return existing;
        }

        /// <summary>
        /// Unfiltered, using the default page number and page size.
        /// </summary>
        public static async Task<List<AlertType>> AlertType() => DTO.AlertType(await Utils.V(Models.AlertType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));

        public static async Task<List<AlertType>> AlertType(int EntryID) => DTO.AlertType(await Utils.V("" + EntryID.ToString(CultureInfo.InvariantCulture)));

        public static async Task<List<AlertType>> AlertType(string FilterExpression)
        {
            // The "null" exemption covers only four characters, so in effect any filter longer
            // than 250 throws.
            if (FilterExpression.ToLower() != "null" && FilterExpression.Length > 250) throw new Exception("");
            return DTO.AlertType(await Utils.V("" + Utils.SingleQuotesExceptNull(FilterExpression)));
        }

        public static async Task<List<AlertType>> AlertType(string FilterExpression, int PageIndex, int RowPerPage) => DTO.AlertType(await Utils.V(Models.AlertType.ALL(FilterExpression, PageIndex, RowPerPage)));

        /// <summary>
        /// Invariant culture keeps the direction's digits unaffected by the current culture.
        /// </summary>
        public static async Task<List<AlertType>> AlertType(string FilterExpression, string SortColumn, int SortDirection, int PageIndex, int RowPerPage) => DTO.AlertType(await Utils.V(Models.AlertType.ALL(FilterExpression, PageIndex, RowPerPage) + "" + SortColumn + "" + SortDirection.ToString(CultureInfo.InvariantCulture)));

        /// <summary>
        /// The sort text is appended only when IsFilterCondition accepts it; otherwise "Invalid
        /// filter" is thrown before any query.
        /// </summary>
        public static async Task<List<AlertType>> AlertType(string FilterExpression, int PageIndex, int RowPerPage, string SortColumnAndDir) => DTO.AlertType(await Utils.V(Models.AlertType.ALL(FilterExpression, PageIndex, RowPerPage) + (IsFilterCondition(SortColumnAndDir) ? SortColumnAndDir : throw new Exception("Invalid filter"))));

        public static async Task<List<BankAccountBalanceAttachment>> BankAccountBalanceAttachment(BankAccountBalanceAttachment obj)
        {
            // Validation runs before any string is built, so a throw here leaves nothing to
            // execute.
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);
            string FieldNameWithNoBrackets = string.Empty;
            string UpdatedValues = string.Empty;
            string CreatedValues = string.Empty;
            string FilterExpression = string.Empty;
            string values = string.Empty;

            #region "columns to be created," 
            // Each of the eleven columns carries a leading comma, and the first is dropped when
            // the list is passed on.
            FilterExpression += @",[BankAccountBalanceFK]";
            FilterExpression += @",[Filename]";
            FilterExpression += @",[FileSize]";
            FilterExpression += @",[MimeType]";
            FilterExpression += @",[Notes]";
            FilterExpression += @",[AttachmentType]";
            FilterExpression += @",[CreatedBy]";
            FilterExpression += @",[CreatedOn]";
            FilterExpression += @",[UpdatedBy]";
            FilterExpression += @",[UpdatedOn]";
            FilterExpression += @",[IsDeleted]";
            #endregion

            #region "parameters and values"
            // Each value goes into values, prefixed " , ", and into UpdatedValues as " , [column]
            // = value".
            FieldNameWithNoBrackets = Utils.valNull(obj.BankAccountBalanceFK.ToString(CultureInfo.InvariantCulture), true);
            // Only BankAccountBalanceFK and Filename go into CreatedValues, joined by " AND ".
            CreatedValues = CreatedValues + " AND [BankAccountBalanceFK] = " + FieldNameWithNoBrackets;
            values = values + " , " + FieldNameWithNoBrackets;
            UpdatedValues = UpdatedValues + " , [BankAccountBalanceFK] = " + FieldNameWithNoBrackets;

            FieldNameWithNoBrackets = Utils.valNull(obj.Filename);
            CreatedValues = CreatedValues + " AND [Filename] = " + FieldNameWithNoBrackets;
            values = values + " , " + FieldNameWithNoBrackets;
            UpdatedValues = UpdatedValues + " , [Filename] = " + FieldNameWithNoBrackets;

            FieldNameWithNoBrackets = Utils.valNull(obj.FileSize.ToString(), true);
            values = values + " , " + FieldNameWithNoBrackets;
            UpdatedValues = UpdatedValues + " , [FileSize] = " + FieldNameWithNoBrackets;

            FieldNameWithNoBrackets = Utils.valNull(obj.MimeType);
            values = values + " , " + FieldNameWithNoBrackets;
            UpdatedValues = UpdatedValues + " , [MimeType] = " + FieldNameWithNoBrackets;

            FieldNameWithNoBrackets = Utils.valNull(obj.Notes);
            values = values + " , " + FieldNameWithNoBrackets;
            UpdatedValues = UpdatedValues + " , [Notes] = " + FieldNameWithNoBrackets;

            FieldNameWithNoBrackets = Utils.valNull(obj.AttachmentType.ToString(), true);
            values = values + " , " + FieldNameWithNoBrackets;
            UpdatedValues = UpdatedValues + " , [AttachmentType] = " + FieldNameWithNoBrackets;

            FieldNameWithNoBrackets = Utils.valNull(obj.CreatedBy.ToString(), true);
            values = values + " , " + FieldNameWithNoBrackets;
            UpdatedValues = UpdatedValues + " , [CreatedBy] = " + FieldNameWithNoBrackets;

            FieldNameWithNoBrackets = Utils.valNull(Utils.ToDateString(obj.CreatedOn));
            values = values + " , " + FieldNameWithNoBrackets;
            UpdatedValues = UpdatedValues + " , [CreatedOn] = " + FieldNameWithNoBrackets;

            // UpdatedBy and UpdatedOn are always null and IsDeleted always 0 on create, whatever
            // obj holds.
            FieldNameWithNoBrackets = "null";
            values = values + " , " + FieldNameWithNoBrackets;
            UpdatedValues = UpdatedValues + " , [UpdatedBy] = " + FieldNameWithNoBrackets;

            FieldNameWithNoBrackets = "null";
            values = values + " , " + FieldNameWithNoBrackets;
            UpdatedValues = UpdatedValues + " , [UpdatedOn] = " + FieldNameWithNoBrackets;

            FieldNameWithNoBrackets = "0";
            values = values + " , " + FieldNameWithNoBrackets;
            UpdatedValues = UpdatedValues + " , [IsDeleted] = " + FieldNameWithNoBrackets;

            #endregion

            #region "execute command of type CREATE"
            // Substring(1), (3) and (5) remove the leading ",", " , " and " AND ", so " , X , Y"
            // becomes "X , Y". SYSDATETIME() in the match conditions is replaced by GETDATE().
            return DTO.BankAccountBalanceAttachment(await Utils.I("BankAccountBalanceAttachment", FilterExpression.Substring(1), values.Substring(3), UpdatedValues.Substring(3), CreatedValues.Substring(5).Replace("SYSDATETIME()", "GETDATE()")));
            #endregion
        }
    }
}
