/*
 * Reads, searches, updates and deletes UserDeviceNotice rows by building SQL text and passing it
 * to the Utils helpers, then mapping each returned reader through DTO.UserDeviceNotice. The read
 * overloads either use the model's ALL query or a direct lookup by EntryID. Update and Delete
 * share one sequence: BusinessLogic.ValidateBeforePost first, then CheckBeforeChange, which
 * reloads the stored row and throws on a missing row, a row-version mismatch or a failed ownership
 * check. Only after both pass is the change statement built. Find validates its text arguments
 * before any SQL is built.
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
        /// <summary>
        /// Returns the first page at the default page size, with an empty search string given to
        /// UserDeviceNotice.ALL.
        /// </summary>
        public static async Task<List<UserDeviceNotice>> UserDeviceNotice()
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.UserDeviceNotice.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.UserDeviceNotice(dr);
        }

        /// <summary>
        /// Search, PageNo and TotalRows go to UserDeviceNotice.ALL unchanged, so any paging or
        /// filtering rules are whatever that method applies.
        /// </summary>
        public static async Task<List<UserDeviceNotice>> UserDeviceNotice(string Search, int PageNo, int TotalRows)
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.UserDeviceNotice.ALL(Search, PageNo, TotalRows));
            return DTO.UserDeviceNotice(dr);
        }

        /// <summary>
        /// EntryID is formatted with the invariant culture so the number in the SQL never picks up
        /// culture-specific characters. The list holds the matching row, if there is one, and
        /// CheckBeforeChange relies on it holding exactly one.
        /// </summary>
        public static async Task<List<UserDeviceNotice>> UserDeviceNotice(int EntryID)
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("select * from [dbo].[UserDeviceNotice] WHERE [EntryID] = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.UserDeviceNotice(dr);
        }

        /// <summary>
        /// Each argument is either a value or the word null in any letter case, which asks for an
        /// IS NULL match on that column; ActualDeliveryDate, ResponseDate and the other columns are
        /// not filtered.
        /// </summary>
        public static async Task<List<UserDeviceNotice>> Find(string UserDeviceTokenFK, string MessageToDevice, string ScheduledDeliveryDate, string ResponseCount, string MobileAppFK)
        {
            int number;
            DateTime date;
            // All checks run before any SQL is built, and the first failing argument throws. For
            // example, "abc" for UserDeviceTokenFK throws at once, while "NULL" passes because
            // only the lowercased text is compared.
            if (UserDeviceTokenFK.ToLower() != "null" && !int.TryParse(UserDeviceTokenFK, out number))
            {
                throw new Exception("Invalid (UserDeviceTokenFK) value");
            }
            // A MessageToDevice of exactly 500 characters passes, and 501 characters throws.
            if (MessageToDevice.ToLower() != "null" && MessageToDevice.Length > 500)
            {
                throw new Exception("There are 500 characters limit on (SenderNotes) value");
            }
            if (ScheduledDeliveryDate.ToLower() != "null" && !DateTime.TryParse(ScheduledDeliveryDate, out date))
            {
                throw new Exception("Invalid (ScheduledDeliveryDate) value");
            }
            if (ResponseCount.ToLower() != "null" && !int.TryParse(ResponseCount, out number))
            {
                throw new Exception("Invalid (ResponseCount) value");
            }
            if (MobileAppFK.ToLower() != "null" && !int.TryParse(MobileAppFK, out number))
            {
                throw new Exception("Invalid (MobileAppFK) value");
            }
            // ToSqlInt can call int.Parse without risk here, because each of these three values
            // was already either proven to be an integer or was null text. For example, "007"
            // becomes "7".
            UserDeviceTokenFK = ToSqlInt(UserDeviceTokenFK);
            ResponseCount = ToSqlInt(ResponseCount);
            MobileAppFK = ToSqlInt(MobileAppFK);
            // A date that parsed is rewritten as a quoted string in the invariant
            // yyyy-MM-ddTHH:mm:ss.fff form, so the text in the query does not depend on the server
            // culture. Any other value is normalised to lowercase null so the later IS NULL test
            // sees it.
            if (ScheduledDeliveryDate.ToLower() != "null")
            {
                ScheduledDeliveryDate = "'" + DateTime.Parse(ScheduledDeliveryDate).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
            }
            else
            {
                ScheduledDeliveryDate = "null";
            }
            // Every column is joined with AND, so a row must match all five values. A null
            // argument becomes IS NULL rather than = null, because in SQL a comparison with null
            // never matches a row.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("select * from [dbo].[UserDeviceNotice] WHERE [UserDeviceTokenFK]" + (UserDeviceTokenFK.ToLower() == "null" ? " IS NULL" : "  = " + UserDeviceTokenFK) + " AND [MessageToDevice]" + (MessageToDevice.ToLower() == "null" ? " IS NULL" : "  = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(MessageToDevice)) + " AND [ScheduledDeliveryDate]" + (ScheduledDeliveryDate.ToLower() == "null" ? " IS NULL" : "  = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ScheduledDeliveryDate)) + " AND [ResponseCount]" + (ResponseCount.ToLower() == "null" ? " IS NULL" : "  = " + ResponseCount) + " AND [MobileAppFK]" + (MobileAppFK.ToLower() == "null" ? " IS NULL" : "  = " + MobileAppFK));
            return DTO.UserDeviceNotice(dr);
        }

        /// <summary>
        /// Returns null when no column differs from the stored row, so callers must handle a null
        /// result as well as a list.
        /// </summary>
        public static async Task<List<UserDeviceNotice>> Update(UserDeviceNotice UserDeviceNotice)
        {
            // Validation runs before the database read, so a rejected object never costs a lookup
            // or reaches the concurrency check.
            await BusinessLogic.ValidateBeforePost(UserDeviceNotice, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string UpdatedMember = "",
                q = "",
                NewValue = "",
                OldValue = "";
            // The stored copy returned here is the baseline for every comparison below. The call
            // also throws if the row is gone, if its SysRowVersion no longer matches, or if the
            // ownership check fails.
            UserDeviceNotice DBUserDeviceNotice = await CheckBeforeChange(UserDeviceNotice);
            // EntryID only forms the key condition and is never compared, so it can't be changed
            // through Update.
            NewValue = ErpWeb.Services.MyCode.Utils.valNull(UserDeviceNotice.EntryID.ToString(CultureInfo.InvariantCulture), true);
            q += " AND [EntryID] = " + NewValue;
            // Both sides pass through the same conversion, so an unchanged value gives identical
            // text and is left out of the SET list. Only columns that really changed are written.
            NewValue = ErpWeb.Services.MyCode.Utils.valNull(UserDeviceNotice.UserDeviceTokenFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(DBUserDeviceNotice.UserDeviceTokenFK.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue)
                UpdatedMember += ", [UserDeviceTokenFK] = " + NewValue;
            NewValue = ErpWeb.Services.MyCode.Utils.valNull(UserDeviceNotice.MessageToDevice);
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(DBUserDeviceNotice.MessageToDevice);
            if (NewValue != OldValue)
                UpdatedMember += ", [MessageToDevice] = N" + NewValue;
            // Dates are compared after ToDateString on both sides, so two values that format alike
            // count as unchanged even if they differ below that precision.
            NewValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(UserDeviceNotice.ScheduledDeliveryDate));
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DBUserDeviceNotice.ScheduledDeliveryDate));
            if (NewValue != OldValue)
                UpdatedMember += ", [ScheduledDeliveryDate] = " + NewValue;
            NewValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(UserDeviceNotice.ActualDeliveryDate));
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DBUserDeviceNotice.ActualDeliveryDate));
            if (NewValue != OldValue)
                UpdatedMember += ", [ActualDeliveryDate] = " + NewValue;
            NewValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(UserDeviceNotice.ResponseDate));
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DBUserDeviceNotice.ResponseDate));
            if (NewValue != OldValue)
                UpdatedMember += ", [ResponseDate] = " + NewValue;
            NewValue = ErpWeb.Services.MyCode.Utils.valNull(UserDeviceNotice.ResponseFromDevice);
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(DBUserDeviceNotice.ResponseFromDevice);
            if (NewValue != OldValue)
                UpdatedMember += ", [ResponseFromDevice] = N" + NewValue;
            NewValue = ErpWeb.Services.MyCode.Utils.valNull(UserDeviceNotice.ResponseCount.ToString(), true);
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(DBUserDeviceNotice.ResponseCount.ToString(), true);
            if (NewValue != OldValue)
                UpdatedMember += ", [ResponseCount] = " + NewValue;
            NewValue = ErpWeb.Services.MyCode.Utils.valNull(UserDeviceNotice.MobileAppFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(DBUserDeviceNotice.MobileAppFK.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue)
                UpdatedMember += ", [MobileAppFK] = " + NewValue;
            NewValue = ErpWeb.Services.MyCode.Utils.valNull(UserDeviceNotice.SenderDeviceFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(DBUserDeviceNotice.SenderDeviceFK.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue)
                UpdatedMember += ", [SenderDeviceFK] = " + NewValue;
            NewValue = ErpWeb.Services.MyCode.Utils.valNull(UserDeviceNotice.SenderNotes);
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(DBUserDeviceNotice.SenderNotes);
            if (NewValue != OldValue)
                UpdatedMember += ", [SenderNotes] = N" + NewValue;
            NewValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(UserDeviceNotice.SenderProcessedDate));
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DBUserDeviceNotice.SenderProcessedDate));
            if (NewValue != OldValue)
                UpdatedMember += ", [SenderProcessedDate] = " + NewValue;
            // UpdatedBy and UpdatedOn go through the same diff, so a change to them alone is
            // enough to produce an update.
            NewValue = ErpWeb.Services.MyCode.Utils.valNull(UserDeviceNotice.UpdatedBy.ToString(), true);
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(DBUserDeviceNotice.UpdatedBy.ToString(), true);
            if (NewValue != OldValue)
                UpdatedMember += ", [UpdatedBy] = " + NewValue;
            NewValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(UserDeviceNotice.UpdatedOn));
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DBUserDeviceNotice.UpdatedOn));
            if (NewValue != OldValue)
                UpdatedMember += ", [UpdatedOn] = " + NewValue;
            NewValue = ErpWeb.Services.MyCode.Utils.valNull(UserDeviceNotice.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(DBUserDeviceNotice.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue)
                UpdatedMember += ", [IsDeleted] = " + NewValue;
            // With nothing changed, no statement is sent and the caller gets null.
            if (UpdatedMember == "")
            {
                return null;
            }

            // Substring(2) drops the leading ", " of the first SET item, and Substring(5) drops
            // the leading " AND " of the key. For example, ", [ResponseCount] = x" becomes
            // "[ResponseCount] = x".
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.K("UserDeviceNotice", UpdatedMember.Substring(2), q.Substring(5).Replace("AND [SysRowVersion] = ", "AND [SysRowVersion]="));
            return DTO.UserDeviceNotice(dr);
        }

        /// <summary>
        /// The returned int comes straight from Utils.M.
        /// </summary>
        public static async Task<int> Delete(UserDeviceNotice UserDeviceNotice)
        {
            await BusinessLogic.ValidateBeforePost(UserDeviceNotice, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string q = "";
            string RowMember = "";

            // The stored row is discarded; the call is there only for its exceptions, so a stale
            // or unauthorised delete stops here.
            await CheckBeforeChange(UserDeviceNotice);
            RowMember = UserDeviceNotice.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(RowMember))
                RowMember = "null";
            q += " AND [EntryID] = " + RowMember;

            return await ErpWeb.Services.MyCode.Utils.M("UserDeviceNotice", q.Substring(5).Replace("AND [SysRowVersion] = ", "AND [SysRowVersion]="));
        }

        /// <summary>
        /// Lowercase null is passed through as is, and anything else is re-rendered through
        /// int.Parse. For example, " 42" becomes "42". Text that is not an integer throws, so
        /// callers must validate first.
        /// </summary>
        private static string ToSqlInt(string value)
        {
            if (value.ToLower() == "null")
                return "null";
            return int.Parse(value).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns the stored row for the object's EntryID after the concurrency and ownership
        /// checks, so callers can diff against it or simply rely on the throws.
        /// </summary>
        private static async Task<UserDeviceNotice> CheckBeforeChange(UserDeviceNotice UserDeviceNotice)
        {
            List<UserDeviceNotice> DB = await CRUD.UserDeviceNotice(UserDeviceNotice.EntryID);
            // Zero or several rows for one EntryID both count as not found.
            if (DB == null || DB.Count != 1)
                throw new Exception("Cant Find Entity");
            UserDeviceNotice DBUserDeviceNotice = DB[0];
            // Comparing SysRowVersion gives optimistic concurrency: if another save changed the
            // row after this object was loaded, the versions differ and the change is refused.
            if (DBUserDeviceNotice.SysRowVersion != UserDeviceNotice.SysRowVersion)
                throw new Exception("Entity Updated by Another User!!");
            // The ownership check runs only when both UpdatedBy and CreatedBy are set and they
            // differ. An editor who created the row, or a row with no creator, skips it.
            if (UserDeviceNotice.UpdatedBy.HasValue && DBUserDeviceNotice.CreatedBy.HasValue && DBUserDeviceNotice.CreatedBy.Value != UserDeviceNotice.UpdatedBy.Value)
            {
                // A Config row with Code isAdmin for the editor ends the check with no further
                // queries.
                List<Config> ConfigList = await DTO.Config("where Code='isAdmin' And ConfigLevel1FK = " + UserDeviceNotice.UpdatedBy.Value.ToString() + "");
                if (ConfigList == null || ConfigList.Count == 0)
                {
                    // This looks up the session's user, matched on both the user id and the
                    // session id, joined to group membership for the row's creator. The group
                    // procedure below runs only when the first row found is active and not
                    // deleted.
                    List<UserData> LU_UserData = await DTO.UserData("UD inner join PriGroupMember PG on UD.EntryID=PG.UserDataFK Where UD.IsActive = 1  AND  UD.EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND UD.SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + " AND PG.UserDataFK=" + DBUserDeviceNotice.CreatedBy.Value.ToString() + " AND PG.IsActive=" + 1.ToString() + " AND PG.IsDeleted<>" + 1.ToString());
                    if (
                        LU_UserData != null &&
                        LU_UserData.Count > 0 &&
                        LU_UserData[0].IsActive && !LU_UserData[0].IsDeleted)
                    {
                        System.Data.DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("EXEC mCheckUserGroups " + UserDeviceNotice.UpdatedBy.Value.ToString() + "," + DBUserDeviceNotice.CreatedBy.Value.ToString() + "", false, "", "");
                        // A missing result, no rows, or a first cell of "0" from mCheckUserGroups
                        // refuses the change.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("I can not allow to change data");
                        }
                        dt = null;
                    }
                    LU_UserData = null;
                }
                ConfigList = null;
            }
            return DBUserDeviceNotice;
        }
    }
}
