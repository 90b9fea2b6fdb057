/*
 * Reads, edits and deletes rows of the WsRmtDeactivateMerchantIn table for the partial CRUD class.
 * Edit and delete both run BusinessLogic.ValidateBeforePost first and then load the stored row
 * through RecordAsync. RecordAsync requires exactly one row for the EntryID and an unchanged
 * SysRowVersion, and runs a privilege check when someone other than the creator saves. Edit builds
 * a SET list holding only the columns whose formatted value changed, plus an EntryID condition,
 * and hands both to Utils.K; delete hands the condition alone to Utils.M. The read overloads build
 * SELECT text directly or through the model's ALL helper, and map the reader with
 * DTO.WsRmtDeactivateMerchantIn.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

using static ErpWeb.Services.MyCode.Utils;

using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null when no column differs from the stored row, so callers must read null as
        /// "nothing written" and not as a failure; otherwise returns what
        /// DTO.WsRmtDeactivateMerchantIn reads from the Utils.K reader.
        /// </summary>
        public static async Task<List<WsRmtDeactivateMerchantIn>> EditAsync(WsRmtDeactivateMerchantIn recordIn)
        {
            await BusinessLogic.ValidateBeforePost(recordIn, Utils.CrudAction.Edit);
                    string sqlSet = "";
                    string _dataAudit_ = "";
                    string value = "";
                    string oldValue = "";
                            // RecordAsync throws for a missing row, a changed SysRowVersion or a
                            // failed privilege check, so no SQL is built for a stale or forbidden
                            // edit.
                            var oldRecord = await RecordAsync(recordIn);
                            // EntryID goes only into the condition and never into the SET list, so
                            // this method cannot change the key itself.
                            value = Convert.ToString(recordIn.EntryID).valNull(true); 
                            // Each condition part starts with " AND ", which is five characters;
                            // Substring(5) below strips it, e.g. " AND EntryID=42" becomes
                            // "EntryID=42".
                            _dataAudit_ += " AND EntryID=" + value;
                            // The true argument to valNull is used for key, id and flag columns,
                            // and text and date columns omit it; new and old values always use the
                            // same form, so the comparison is between strings made the same way.
                            value = Convert.ToString(recordIn.WsRmtDeactivateMerchantHdrFK).valNull(true); 
                            oldValue = Convert.ToString(oldRecord.WsRmtDeactivateMerchantHdrFK).valNull(true); 
                            // A column is written only when its rendered text differs from the
                            // stored row's; each added part starts with ", ", which the
                            // Substring(2) below removes.
                            if (value != oldValue) 
                                sqlSet += ", [WsRmtDeactivateMerchantHdrFK]=" + value;
                            value = Convert.ToString(recordIn.merchantId).valNull(); 
                            oldValue = Convert.ToString(oldRecord.merchantId).valNull(); 
                            if (value != oldValue) 
                                sqlSet += ", [merchantId]=" + value;
                            // Dates are compared after ToDateString, so two values that render to
                            // the same string count as unchanged and are not sent.
                            value = Convert.ToString(recordIn.DatePosted.ToDateString()).valNull(); 
                            oldValue = Convert.ToString(oldRecord.DatePosted.ToDateString()).valNull(); 
                            if (value != oldValue) 
                                sqlSet += ", [DatePosted]=" + value;
                            value = Convert.ToString(recordIn.TransactionId).valNull(); 
                            oldValue = Convert.ToString(oldRecord.TransactionId).valNull(); 
                            if (value != oldValue) 
                                sqlSet += ", [TransactionId]=" + value;
                            value = Convert.ToString(recordIn.MerchantFK).valNull(true); 
                            oldValue = Convert.ToString(oldRecord.MerchantFK).valNull(true); 
                            if (value != oldValue) 
                                sqlSet += ", [MerchantFK]=" + value;
                            value = Convert.ToString(recordIn.UpdatedBy).valNull(true); 
                            oldValue = Convert.ToString(oldRecord.UpdatedBy).valNull(true); 
                            if (value != oldValue) 
                                sqlSet += ", [UpdatedBy]=" + value;
                            value = Convert.ToString(recordIn.UpdatedOn.ToDateString()).valNull(); 
                            oldValue = Convert.ToString(oldRecord.UpdatedOn.ToDateString()).valNull(); 
                            if (value != oldValue) 
                                sqlSet += ", [UpdatedOn]=" + value;
                            value = Convert.ToString(recordIn.IsDeleted).valNull(true); 
                            oldValue = Convert.ToString(oldRecord.IsDeleted).valNull(true); 
                            if (value != oldValue) 
                                sqlSet += ", [IsDeleted]=" + value;
                    // With no changed column there is nothing to SET, and Substring(2) on an empty
                    // string would throw, so the method stops here with null.
                    if (sqlSet == "") return null;
                    // Example: if only merchantId changed, ", [merchantId]=..." becomes
                    // "[merchantId]=..." and the condition becomes "EntryID=..."; the Replace
                    // strips any "@SegundaOpcion" text from the condition.
                    var reader = await Utils.K("[ErpDb].[dbo].[WsRmtDeactivateMerchantIn]", sqlSet.Substring(2), _dataAudit_.Substring(5).Replace("@SegundaOpcion", ""));
                    return DTO.WsRmtDeactivateMerchantIn(reader);
        }

        /// <summary>
        /// Returns the integer Utils.M produces for the EntryID condition.
        /// </summary>
        public static async Task<int> DeleteAsync(WsRmtDeactivateMerchantIn recordIn)
        {
            await BusinessLogic.ValidateBeforePost(recordIn, Utils.CrudAction.Delete);
                    string _dataAudit_ = "";
                        // Loading the row first means a missing row, a changed SysRowVersion or a
                        // failed privilege check throws before Utils.M is reached.
                        var oldRecord = await RecordAsync(recordIn);
                        var value = recordIn.EntryID.ToString(CultureInfo.InvariantCulture);
                        if (string.IsNullOrEmpty(value)) value = "null";
                        _dataAudit_ += " AND EntryID=" + value;
                    var rowIdentifier = await Utils.M("[ErpDb].[dbo].[WsRmtDeactivateMerchantIn]", _dataAudit_.Substring(5).Replace("@SegundaOpcion", ""));
                    return rowIdentifier;
        }

        /// <summary>
        /// Shared guard for EditAsync and DeleteAsync: it throws unless exactly one row matches
        /// EntryID, and throws when SysRowVersion differs, which is how a save made by another user
        /// in the meantime is detected.
        /// </summary>
        public static async Task<WsRmtDeactivateMerchantIn> RecordAsync(WsRmtDeactivateMerchantIn recordIn)
        {
            List<WsRmtDeactivateMerchantIn> records = await CRUD.WsRmtDeactivateMerchantIn(recordIn.EntryID);
            if (records == null || records.Count != 1) throw new Exception("Record not found.");
            WsRmtDeactivateMerchantIn firstRecord = records[0];
            if (firstRecord.SysRowVersion != recordIn.SysRowVersion) throw new Exception($"Another user modified [WsRmtDeactivateMerchantIn] record while trying to save.");
            // The privilege path runs only when UpdatedBy and the row's CreatedBy are both set and
            // differ; a user saving their own row, or a request without UpdatedBy, gets the row
            // back at once.
            if (recordIn.UpdatedBy.HasValue && firstRecord.CreatedBy.HasValue && firstRecord.CreatedBy.Value != recordIn.UpdatedBy.Value)
            {
                // Any Config row matching the updater's id returns the row with no further check.
                var users = await DTO.Config($"[EntryID] = '{recordIn.UpdatedBy.Value.ToString()}'");
                if (users != null && users.Count > 0) return firstRecord;
                var sessionRecords = await DTO.UserData($"[SessionId]='{Utils.GetSessionValue(Sessions.UserEntryID, "null")}' AND [SessionId]='{Utils.GetSessionValue(Sessions.SessionID, "null")}' AND [UserId]='{firstRecord.CreatedBy.Value.ToString()}' AND IsActive=1 AND IsDeleted=0");
                // If no active, non-deleted UserData row matches the session values and the
                // creator's id, the row is returned without consulting the database function.
                if (!(sessionRecords != null && sessionRecords.Count > 0 && sessionRecords[0].IsActive && !sessionRecords[0].IsDeleted)) return firstRecord;
                // Only after an active session row is found does WsSecurity_UpdatePowerAllowed
                // decide; a missing result or the text "False" throws, and any other value lets
                // the row through.
                var dt = await Utils.GetDTAsync(@"SELECT UpdateAllowed=dbo.WsSecurity_UpdatePowerAllowed('" + recordIn.UpdatedBy.Value.ToString() + "','" + firstRecord.CreatedBy.Value.ToString() + @"')");
                if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "False") throw new Exception("You don't have privilege to update record.");
            }
            return firstRecord;
        }

        /// <summary>
        /// Passes an empty filter with the default page number and size to the model's ALL helper.
        /// </summary>
        public static async Task<List<WsRmtDeactivateMerchantIn>> WsRmtDeactivateMerchantIn()
        {
            var reader = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.WsRmtDeactivateMerchantIn.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsRmtDeactivateMerchantIn(reader);
        }

        /// <summary>
        /// RecordAsync calls this overload; an EntryID with no row gives a result RecordAsync
        /// rejects because its count is not one.
        /// </summary>
        public static async Task<List<WsRmtDeactivateMerchantIn>> WsRmtDeactivateMerchantIn(int entryId)
        {
            var reader = await Utils.GetDataReaderAsync("SELECT * FROM [ErpDb].[dbo].[WsRmtDeactivateMerchantIn] WHERE [EntryID]=" + entryId.ToString(CultureInfo.InvariantCulture));
            return DTO.WsRmtDeactivateMerchantIn(reader);
        }

        /// <summary>
        /// The text "null" in any case turns either condition into IS NULL; otherwise the header
        /// key must parse as an int and merchantId may be at most 500 characters, or an exception
        /// is thrown before any query is built. A null argument throws NullReferenceException from
        /// ToLower. Example: ("NULL", "M1") filters on [WsRmtDeactivateMerchantHdrFK] IS NULL AND
        /// [merchantId] equal to the quoted M1.
        /// </summary>
        public static async Task<List<WsRmtDeactivateMerchantIn>> WsRmtDeactivateMerchantIn(string wsRmtDeactivateMerchantHdrFK, string merchantId)
        {
            if (wsRmtDeactivateMerchantHdrFK.ToLower() != "null" && !int.TryParse(wsRmtDeactivateMerchantHdrFK, out int hdrFKValue))
            {
                throw new Exception("Invalid value for [WsRmtDeactivateMerchantHdrFK].");
            }
            if (merchantId.ToLower() != "null" && merchantId.Length > 500)
            {
                throw new Exception("Value for [merchantId] is too long.");
            }
            var reader = await Utils.GetDataReaderAsync("SELECT * FROM [ErpDb].[dbo].[WsRmtDeactivateMerchantIn] WHERE [WsRmtDeactivateMerchantHdrFK]" + (wsRmtDeactivateMerchantHdrFK.ToLower() == "null" ? " IS NULL" : "=" + wsRmtDeactivateMerchantHdrFK) + " AND [merchantId]" + (merchantId.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(merchantId)));
            return DTO.WsRmtDeactivateMerchantIn(reader);
        }

        public static async Task<List<WsRmtDeactivateMerchantIn>> WsRmtDeactivateMerchantIn(string paramWhere, int paramPage, int paramSizePerPage)
        {
            var reader = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.WsRmtDeactivateMerchantIn.ALL(paramWhere, paramPage, paramSizePerPage));
            return DTO.WsRmtDeactivateMerchantIn(reader);
        }

        /// <summary>
        /// paramColumn must pass IsColumnName because it is placed in the query text as a column
        /// name; the condition is joined with " AND " after the text ALL returns.
        /// </summary>
        public static async Task<List<WsRmtDeactivateMerchantIn>> WsRmtDeactivateMerchantIn(string paramWhere, string paramColumn, int paramValue, int paramPage, int paramSizePerPage)
        {
            if (!IsColumnName(paramColumn)) throw new ArgumentException("Invalid column name.", nameof(paramColumn));
            var reader = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.WsRmtDeactivateMerchantIn.ALL(paramWhere, paramPage, paramSizePerPage) + " AND " + paramColumn + "=" + paramValue.ToString(CultureInfo.InvariantCulture));
            return DTO.WsRmtDeactivateMerchantIn(reader);
        }
    }
}
