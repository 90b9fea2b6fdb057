/*
 * Edits, deletes and reads SmsPayment rows using SQL text built from the object's fields. Edit and
 * Delete both validate through BusinessLogic.ValidateBeforePost and then call GetOriginalItem.
 * That method reloads the stored row, requires the row version to match, runs a cross-user
 * permission check and returns the stored copy. Edit compares that copy with the new values so
 * only changed columns are sent, while Delete uses the call only for its checks. The read
 * overloads either leave out soft-deleted rows or use the paged SmsPayment.ALL query, and
 * DTO.SmsPayment maps each reader.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Edit, Insert & Delete
        /// <summary>
        /// Fifteen columns are compared. CreatedBy and CreatedOn are left out, so this method never
        /// changes them.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<SmsPayment>> Edit(SmsPayment smsPayment)
        {
            await BusinessLogic.ValidateBeforePost(smsPayment, CrudAction.Edit);
            
            // -- get original value so we can only update fields that were changed ------
            string strChanged = "", strOriginalValue = "", strNewvalue = "", strOriginalValueQuote = "";
            SmsPayment objOriginalItem;
            objOriginalItem = await CRUD.GetOriginalItem(smsPayment);

            // The EntryID line builds the row key rather than a change. It is always included and
            // becomes the filter passed below.
            strNewvalue = Utils.valNull(smsPayment.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strOriginalValueQuote += ", EntryID = " + strNewvalue;
            strNewvalue = Utils.valNull(smsPayment.SenderPhoneNumber.ToString(CultureInfo.InvariantCulture), true);
            strOriginalValue = Utils.valNull(objOriginalItem.SenderPhoneNumber.ToString(CultureInfo.InvariantCulture), true);
            if (strNewvalue != strOriginalValue) strChanged += ", SenderPhoneNumber = " + strNewvalue;
            strNewvalue = Utils.valNull(smsPayment.ReceiverPhoneNumber.ToString(CultureInfo.InvariantCulture), true);
            strOriginalValue = Utils.valNull(objOriginalItem.ReceiverPhoneNumber.ToString(CultureInfo.InvariantCulture), true);
            if (strNewvalue != strOriginalValue) strChanged += ", ReceiverPhoneNumber = " + strNewvalue;
            strNewvalue = Utils.valNull(smsPayment.Amount.ToString(CultureInfo.InvariantCulture), true);
            strOriginalValue = Utils.valNull(objOriginalItem.Amount.ToString(CultureInfo.InvariantCulture), true);
            // Both sides go through the same valNull formatting, so the comparison is on text. For
            // Amount stored as 100 and sent as 150 the texts differ, so the Amount assignment is
            // added; sending 100 again adds nothing.
            if (strNewvalue != strOriginalValue) strChanged += ", Amount = " + strNewvalue;
            strNewvalue = Utils.valNull(smsPayment.SenderReference);
            strOriginalValue = Utils.valNull(objOriginalItem.SenderReference);
            if (strNewvalue != strOriginalValue) strChanged += ", SenderReference = " + strNewvalue;
            strNewvalue = Utils.valNull(smsPayment.ValidationReference);
            strOriginalValue = Utils.valNull(objOriginalItem.ValidationReference);
            if (strNewvalue != strOriginalValue) strChanged += ", ValidationReference = " + strNewvalue;
            strNewvalue = Utils.valNull(smsPayment.EncryptedPasswordPIN);
            strOriginalValue = Utils.valNull(objOriginalItem.EncryptedPasswordPIN);
            if (strNewvalue != strOriginalValue) strChanged += ", EncryptedPasswordPIN = " + strNewvalue;
            strNewvalue = Utils.valNull(Utils.ToDateString(smsPayment.ReplySmsDate));
            strOriginalValue = Utils.valNull(Utils.ToDateString(objOriginalItem.ReplySmsDate));
            if (strNewvalue != strOriginalValue) strChanged += ", ReplySmsDate = " + strNewvalue;
            strNewvalue = Utils.valNull(smsPayment.PinCount.ToString(), true);
            strOriginalValue = Utils.valNull(objOriginalItem.PinCount.ToString(), true);
            if (strNewvalue != strOriginalValue) strChanged += ", PinCount = " + strNewvalue;
            strNewvalue = Utils.valNull(Utils.ToDateString(smsPayment.LastPinAttempt));
            strOriginalValue = Utils.valNull(Utils.ToDateString(objOriginalItem.LastPinAttempt));
            if (strNewvalue != strOriginalValue) strChanged += ", LastPinAttempt = " + strNewvalue;
            strNewvalue = Utils.valNull(smsPayment.SenderFK.ToString(), true);
            strOriginalValue = Utils.valNull(objOriginalItem.SenderFK.ToString(), true);
            if (strNewvalue != strOriginalValue) strChanged += ", SenderFK = " + strNewvalue;
            strNewvalue = Utils.valNull(smsPayment.ReceiverFK.ToString(), true);
            strOriginalValue = Utils.valNull(objOriginalItem.ReceiverFK.ToString(), true);
            if (strNewvalue != strOriginalValue) strChanged += ", ReceiverFK = " + strNewvalue;
            strNewvalue = Utils.valNull(Utils.ToDateString(smsPayment.ProcessedDate));
            strOriginalValue = Utils.valNull(Utils.ToDateString(objOriginalItem.ProcessedDate));
            if (strNewvalue != strOriginalValue) strChanged += ", ProcessedDate = " + strNewvalue;
            strNewvalue = Utils.valNull(smsPayment.NfcPaymentFK.ToString(), true);
            strOriginalValue = Utils.valNull(objOriginalItem.NfcPaymentFK.ToString(), true);
            if (strNewvalue != strOriginalValue) strChanged += ", NfcPaymentFK = " + strNewvalue;
            strNewvalue = Utils.valNull(smsPayment.UpdatedBy.ToString(), true);
            strOriginalValue = Utils.valNull(objOriginalItem.UpdatedBy.ToString(), true);
            if (strNewvalue != strOriginalValue) strChanged += ", UpdatedBy = " + strNewvalue;
            strNewvalue = Utils.valNull(Utils.ToDateString(smsPayment.UpdatedOn));
            strOriginalValue = Utils.valNull(Utils.ToDateString(objOriginalItem.UpdatedOn));
            if (strNewvalue != strOriginalValue) strChanged += ", UpdatedOn = " + strNewvalue;
            strNewvalue = Utils.valNull(smsPayment.IsDeleted.ToString(), true);
            strOriginalValue = Utils.valNull(objOriginalItem.IsDeleted.ToString(), true);
            if (strNewvalue != strOriginalValue) strChanged += ", IsDeleted = " + strNewvalue;

            // If no column changed, nothing is sent and null is returned. Otherwise Substring(2)
            // strips the leading ', ' from both strings before the call.
            if (strChanged != "")
            {
                var dt = await Utils.K(@"AZX", strChanged.Substring(2),
                             (strOriginalValueQuote.Substring(2)).Replace(@"const string p2217 = 'webcit_S4';", @"const string p2217 = 'webcit_S5';")
                );
                return DTO.SmsPayment(dt);
            }
            else
            { return null; }
        }
        #endregion
        #region Edit, Insert & Delete
        public static async System.Threading.Tasks.Task<int> Delete(SmsPayment smsPayment)
        {
            await BusinessLogic.ValidateBeforePost(smsPayment, CrudAction.Delete);
            
            string strIDQuery = "", strID = "";
            SmsPayment objOriginalItem;
            // The stored copy is not used afterwards. The call throws on a missing or soft-deleted
            // row, a stale row version or a refused permission check, so Utils.M runs only when
            // all of those checks pass.
            objOriginalItem = await CRUD.GetOriginalItem(smsPayment);
            strID = smsPayment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strID)) strID = "NULL";
            strIDQuery = strIDQuery + ", EntryID = " + strID;
            
            return await Utils.M(@"AZX", strIDQuery.Substring(2).Replace(@"const string p2217 = 'webcit_S4';", @"const string p2217 = 'webcit_S5';"));
        }

        /// <summary>
        /// Loads through SmsPayment(int), which skips rows with IsDeleted set, so a soft-deleted
        /// record ends in 'Record not found.' here.
        /// </summary>
        private static async System.Threading.Tasks.Task<SmsPayment> GetOriginalItem(SmsPayment smsPayment)
        {
            List<SmsPayment> lstItems = await CRUD.SmsPayment(smsPayment.EntryID);
            if (lstItems == null || lstItems.Count != 1) throw new Exception("Record not found.");
            SmsPayment objOriginalItem = lstItems[0];
            // The caller's SysRowVersion must match the stored one, so a row saved by someone else
            // since it was loaded is refused.
            if (!(objOriginalItem.SysRowVersion == smsPayment.SysRowVersion)) throw new Exception("Record was changed by another user.");

            // The permission branch applies only when UpdatedBy and the stored CreatedBy are both
            // set and differ, so a user editing a record they created passes.
            if (smsPayment.UpdatedBy.HasValue && objOriginalItem.CreatedBy.HasValue && objOriginalItem.CreatedBy.Value != smsPayment.UpdatedBy.Value)
            {
                List<Config> lstConfig = await DTO.Config("SELECT * FROM Config WHERE IsDeleted = 0 AND UserFK = " + smsPayment.UpdatedBy.Value.ToString() + " AND ConfigValue = '1'");
                // A not-deleted Config row for the updater with ConfigValue '1' returns the stored
                // record at once and skips the remaining checks.
                if (lstConfig != null && lstConfig.Count > 0) return objOriginalItem;

                List<UserData> lstUsers = await DTO.UserData("EXEC UserData_Select @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                    + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                    + ", @EntryID = " + objOriginalItem.CreatedBy.Value.ToString()
                    + ", @PageIndex = " + 1.ToString() + ", @PageSize = " + 1.ToString());
                // CanEditRecord is consulted only when the creator's user data comes back active
                // and not deleted. Otherwise the stored record is returned without that check.
                if (lstUsers != null && lstUsers.Count > 0 && lstUsers[0].IsActive && !lstUsers[0].IsDeleted)
                {
                    DataTable dtAccess = await Utils.GetDTAsync("SELECT dbo.CanEditRecord(" + smsPayment.UpdatedBy.Value.ToString() + ", " + objOriginalItem.CreatedBy.Value.ToString() + ")", false, "", "");
                    // No result row, or a first value of 0, refuses the change.
                    if (dtAccess == null || dtAccess.Rows.Count == 0 || dtAccess.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this record.");
                }
            }
            return objOriginalItem;
        }
        #endregion
        #region Select
        public static async System.Threading.Tasks.Task<List<SmsPayment>> SmsPayment(int intEntryID)
        { return DTO.SmsPayment(await V("SELECT * FROM SmsPayment WHERE IsDeleted = 0 AND EntryID = " + intEntryID.ToString(CultureInfo.InvariantCulture))); }
        /// <summary>
        /// strValue must be the word null (in any case) or at most 50 characters. A non-empty field
        /// name may hold only letters, digits and underscores, because it goes into the query
        /// unquoted.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<SmsPayment>> SmsPayment(string strField, string strValue)
        {
            if (strValue.ToLower() != "null" && strValue.Length > 50) throw new Exception("Value is too long.");
            if (!string.IsNullOrEmpty(strField) && !strField.All(ch => char.IsLetterOrDigit(ch) || ch == '_'))
                throw new ArgumentException("Invalid field name.");
            return DTO.SmsPayment(await V("SELECT * FROM SmsPayment WHERE IsDeleted = 0 AND " + strField + " = " + SingleQuotesExceptNull(strValue)));
        }
        /// <summary>
        /// Uses the default page number and page size.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<SmsPayment>> SmsPayment() { return DTO.SmsPayment(await V(ErpWeb.Services.Models.SmsPayment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))); }
        public static async System.Threading.Tasks.Task<List<SmsPayment>> SmsPayment(string strName,int intPageIndex, int intPageSize) { return DTO.SmsPayment(await V(ErpWeb.Services.Models.SmsPayment.ALL(strName,intPageIndex,intPageSize))); }
        /// <summary>
        /// The sort field may hold letters, digits, underscores and dots, which allows a dotted
        /// name. It is appended after a space to the ALL query text, followed by the numeric sort
        /// order.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<SmsPayment>> SmsPayment(string strName, string strSortField, int intSortOrder, int intPageIndex, int intPageSize)
        {
            if (!string.IsNullOrEmpty(strSortField) && !strSortField.All(ch => char.IsLetterOrDigit(ch) || ch == '_' || ch == '.'))
                throw new ArgumentException("Invalid sort field.");
            return DTO.SmsPayment(await V(ErpWeb.Services.Models.SmsPayment.ALL(strName,intPageIndex,intPageSize) + " " + strSortField + " " + intSortOrder.ToString(CultureInfo.InvariantCulture)));
        }
        #endregion
    }
}
