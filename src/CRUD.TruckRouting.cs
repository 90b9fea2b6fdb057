/*
 * Create, update, delete and read operations for TruckRouting rows. Each operation turns a
 * TruckRouting object into SQL-ready text strings, hands them to the Utils helpers, and maps the
 * returned reader back to a list through DTO.TruckRouting. Every write first awaits
 * BusinessLogic.ValidateBeforePost. Update and Delete then call GetCurrentRecord, which loads the
 * stored row by EntryID and enforces the row-version and cross-user checks before anything is
 * written. Values on both sides go through the same valNull and invariant-culture formatting, so
 * stored and incoming values compare as identical strings.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Builds four parallel accumulators one column at a time, in a fixed column order. Each
        /// column adds a segment that starts with its separator, and the Substring calls at the end
        /// only cut a prefix from the start of each string before they reach Utils.I.
        /// </summary>
        async static public Task<List<TruckRouting>> Create(TruckRouting Changes)
        {
            // Validation is awaited before any value is formatted, so nothing reaches Utils.I
            // unless this call completes.
            await BusinessLogic.ValidateBeforePost(Changes, Utils.CrudAction.Create);
            
            string SqlLogFldNames = ""; string SqlLogNewVal = ""; string tempValue = ""; string SqlLogOldValue = ""; 
            string SqlLogCQ = ""; 

            // Numeric keys are formatted with the invariant culture, so the text is the same
            // digits whatever the server's regional settings are. Every non-string, non-date
            // column passes true as the second valNull argument.
            tempValue = Utils.valNull(Changes.WasteTruckFK.ToString(CultureInfo.InvariantCulture), true); 
            SqlLogNewVal +=  @"','" + tempValue ; 
            SqlLogOldValue += @"','" + tempValue ; 
            SqlLogFldNames += @",""WasteTruckFK""" ; 
            SqlLogCQ += @",""WasteTruckFK""" + tempValue ; 

            tempValue = Utils.valNull(Changes.AddressStreetFK.ToString(CultureInfo.InvariantCulture), true); 
            SqlLogNewVal +=  @"','" + tempValue ; 
            SqlLogOldValue += @"','" + tempValue ; 
            SqlLogFldNames += @",""AddressStreetFK""" ; 
            SqlLogCQ += @",""AddressStreetFK""" + tempValue ; 

            // Dates go through Utils.ToDateString before valNull, the same pairing Update uses, so
            // a date formats identically in both methods.
            tempValue = Utils.valNull(Utils.ToDateString(Changes.ArrivalDateTime)); 
            SqlLogNewVal +=  @"','" + tempValue ; 
            SqlLogOldValue += @"','" + tempValue ; 
            SqlLogFldNames += @",""ArrivalDateTime""" ; 
            SqlLogCQ += @",""ArrivalDateTime""" + tempValue ; 

            tempValue = Utils.valNull(Utils.ToDateString(Changes.DepartureDateTime)); 
            SqlLogOldValue += @"','" + tempValue ; 
            SqlLogFldNames += @",""DepartureDateTime""" ; 
            SqlLogCQ += @",""DepartureDateTime""" + tempValue ; 

            tempValue = Utils.valNull(Changes.DriverFK.ToString(), true); 
            SqlLogNewVal +=  @"','" + tempValue ; 
            SqlLogOldValue += @"','" + tempValue ; 
            SqlLogFldNames += @",""DriverFK""" ; 
            SqlLogCQ += @",""DriverFK""" + tempValue ; 

            tempValue = Utils.valNull(Changes.CreatedBy.ToString(), true); 
            SqlLogOldValue += @"','" + tempValue ; 
            SqlLogFldNames += @",""CreatedBy""" ; 
            SqlLogCQ += @",""CreatedBy""" + tempValue ; 

            tempValue = Utils.valNull(Utils.ToDateString(Changes.CreatedOn)); 
            SqlLogOldValue += @"','" + tempValue ; 
            SqlLogFldNames += @",""CreatedOn""" ; 
            SqlLogCQ += @",""CreatedOn""" + tempValue ; 

            // A new row never takes update data from Changes: UpdatedBy, UpdatedOn and IsDeleted
            // are written as the literal NULL.
            tempValue = @"NULL"; 
            SqlLogOldValue += @"','" + tempValue ; 
            SqlLogFldNames += @",""UpdatedBy""" ; 
            SqlLogCQ += @",""UpdatedBy""" + tempValue ; 

            tempValue = @"NULL"; 
            SqlLogOldValue += @"','" + tempValue ; 
            SqlLogFldNames += @",""UpdatedOn""" ; 
            SqlLogCQ += @",""UpdatedOn""" + tempValue ; 

            tempValue = @"NULL"; 
            SqlLogOldValue += @"','" + tempValue ; 
            SqlLogFldNames += @",""IsDeleted""" ; 
            SqlLogCQ += @",""IsDeleted""" + tempValue ; 

            // The Substring offsets trim only the front of each string, so later segments keep
            // their separators. In the new-value string each remaining ',' separator is then
            // rewritten by Replace.
            var dr = await Utils.I("dbo.[TruckRouting]", SqlLogFldNames.Substring(1), SqlLogOldValue.Substring(2), SqlLogCQ.Substring(1), SqlLogNewVal.Substring(5).Replace(@"','", @""",""" ));
            // The reader returned by Utils.I is mapped into a list of TruckRouting by
            // DTO.TruckRouting.
            return DTO.TruckRouting(dr); 
            
        }

        /// <summary>
        /// Sends only the columns whose formatted value differs from the stored row, keyed by
        /// EntryID. When nothing differs it returns null without calling Utils.K.
        /// </summary>
        async static public Task<List<TruckRouting>> Update(TruckRouting Changes)
        {
            await BusinessLogic.ValidateBeforePost(Changes, Utils.CrudAction.Edit);
            
            string SqlLogFldNames = ""; string SqlLogOldValue = ""; string tempValue = ""; string rowValue = ""; 
            // GetCurrentRecord throws when the row is missing, its SysRowVersion no longer matches
            // Changes, or the cross-user check fails, so no change text is built for a stale or
            // blocked edit.
            TruckRouting row = await GetCurrentRecord(Changes); 

            // EntryID goes into the key string, not the change list, so it is never compared or
            // rewritten.
            tempValue = Utils.valNull(Changes.EntryID.ToString(CultureInfo.InvariantCulture), true); 
            SqlLogOldValue += @",""EntryID""" + tempValue ; 

            tempValue = Utils.valNull(Changes.WasteTruckFK.ToString(CultureInfo.InvariantCulture), true); 
            rowValue = Utils.valNull(row.WasteTruckFK.ToString(CultureInfo.InvariantCulture), true); 
            // Both sides pass through identical formatting, so WasteTruckFK 12 on both yields
            // equal strings and no segment. Changing it to 15 appends the quoted column name
            // followed directly by 15.
            if (tempValue != rowValue) SqlLogFldNames += @",""WasteTruckFK""" + tempValue ; 

            tempValue = Utils.valNull(Changes.AddressStreetFK.ToString(CultureInfo.InvariantCulture), true); 
            rowValue = Utils.valNull(row.AddressStreetFK.ToString(CultureInfo.InvariantCulture), true); 
            if (tempValue != rowValue) SqlLogFldNames += @",""AddressStreetFK""" + tempValue ; 

            tempValue = Utils.valNull(Utils.ToDateString(Changes.ArrivalDateTime)); 
            rowValue = Utils.valNull(Utils.ToDateString(row.ArrivalDateTime)); 
            if (tempValue != rowValue) SqlLogFldNames += @",""ArrivalDateTime""" + tempValue ; 

            tempValue = Utils.valNull(Utils.ToDateString(Changes.DepartureDateTime)); 
            rowValue = Utils.valNull(Utils.ToDateString(row.DepartureDateTime)); 
            if (tempValue != rowValue) SqlLogFldNames += @",""DepartureDateTime""" + tempValue ; 

            tempValue = Utils.valNull(Changes.DriverFK.ToString(), true); 
            rowValue = Utils.valNull(row.DriverFK.ToString(), true); 
            if (tempValue != rowValue) SqlLogFldNames += @",""DriverFK""" + tempValue ; 

            // CreatedBy and CreatedOn are never compared here, so an update cannot change them.
            tempValue = Utils.valNull(Changes.UpdatedBy.ToString(), true); 
            rowValue = Utils.valNull(row.UpdatedBy.ToString(), true); 
            if (tempValue != rowValue) SqlLogFldNames += @",""UpdatedBy""" + tempValue ; 

            tempValue = Utils.valNull(Utils.ToDateString(Changes.UpdatedOn)); 
            rowValue = Utils.valNull(Utils.ToDateString(row.UpdatedOn)); 
            if (tempValue != rowValue) SqlLogFldNames += @",""UpdatedOn""" + tempValue ; 

            tempValue = Utils.valNull(Changes.IsDeleted.ToString(CultureInfo.InvariantCulture), true); 
            rowValue = Utils.valNull(row.IsDeleted.ToString(CultureInfo.InvariantCulture), true); 
            if (tempValue != rowValue) SqlLogFldNames += @",""IsDeleted""" + tempValue ; 

            // An edit that changes nothing returns null rather than an empty list, and callers
            // must handle that case.
            if (SqlLogFldNames == "") return null;

            var dr = await Utils.K("dbo.[TruckRouting]", SqlLogFldNames.Substring(1), SqlLogOldValue.Substring(5).Replace(@"','", @""",""" ));
            return DTO.TruckRouting(dr);
        }

        /// <summary>
        /// Returns the integer produced by Utils.M for the key built from EntryID.
        /// </summary>
        async static public Task<int> Delete(TruckRouting Changes)
        {
            await BusinessLogic.ValidateBeforePost(Changes, Utils.CrudAction.Delete);
            
            string SqlLogFldNames = ""; string sqlLogEntryID = "";
            // This call is made for its checks, which throw before the delete if the row is gone,
            // was saved by someone else, or fails the cross-user rule.
            TruckRouting row = await GetCurrentRecord(Changes); 

            sqlLogEntryID = Changes.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(sqlLogEntryID)) sqlLogEntryID = "NULL" ;
            // EntryID is the sole key of the delete.
            SqlLogFldNames += @",""EntryID""" + sqlLogEntryID ;

            return await Utils.M("dbo.[TruckRouting]", SqlLogFldNames.Substring(5).Replace(@"','", @""",""" ));
        }

        /// <summary>
        /// Loads the stored row for Changes.EntryID and applies the concurrency and ownership
        /// rules. It returns the stored row, not Changes, so callers compare against database
        /// values.
        /// </summary>
        async static public Task<TruckRouting> GetCurrentRecord(TruckRouting Changes)
        {
            List<TruckRouting> R = await TruckRouting(Changes.EntryID);

            // Zero rows and more than one row both count as not found.
            if (R == null || R.Count != 1) throw new Exception("Sysmsg_EntryNotFound");

            var NewRecord = R[0];

            // SysRowVersion acts as an optimistic-concurrency token. If the stored value differs
            // from the one the client loaded, someone saved in between and the write is refused.
            if (NewRecord.SysRowVersion != Changes.SysRowVersion)
                throw new Exception("Sysmsg_AnotherUserChangedRecord");

            // The ownership checks run only when both UpdatedBy and CreatedBy are set and differ.
            // For example, UpdatedBy 7 on a row created by 3 triggers them, while UpdatedBy 3 or a
            // null UpdatedBy skips straight to returning the row.
            if (Changes.UpdatedBy.HasValue && NewRecord.CreatedBy.HasValue && NewRecord.CreatedBy.Value != Changes.UpdatedBy.Value)
            {
                var configs = await DTO.Config("AND ROWID IN (SELECT OBJECT_ID FROM dbo.[Config] WHERE ADMINFLAG IN (0,1) AND (USERFK = " + Changes.UpdatedBy.Value.ToString() + ") AND ISDELETED = 0)");
                // Any Config row returned for the updating user lets the edit through immediately.
                if (configs != null && configs.Count > 0)
                    return NewRecord;

                var users = await DTO.UserData("AND ((SELECT CREATEDBY FROM dbo.[UserData] WHERE ENTRYID = 1) = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + @" OR ROWID = " + Utils.GetSessionValue(Sessions.SessionID, "NULL") + @") AND ROWID IN (SELECT OBJECT_ID FROM dbo.[Config] WHERE USERFK = " + NewRecord.CreatedBy.Value.ToString() + @" AND ADMINFLAG IN (0,1) AND ISDELETED = 0) AND ISACTIVE = " + 1.ToString() + @" AND ISDELETED = 0 ORDER BY NAME, " + 1.ToString());
                // The session query runs only when the first returned user is active and not
                // deleted. With no such user the block is skipped and the record is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted) 
                {
                    var dt = await Utils.GetDTAsync(@" SELECT TOP 1 1 FROM dbo.[Session] A LEFT JOIN dbo.[UserData] B ON B.USERID = A.USERID WHERE A.CLOSED = 0 AND A.ROWID = " + Changes.UpdatedBy.Value.ToString() + " AND (A.USERID = " + NewRecord.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A missing result or a first cell reading NULL refuses the edit.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "NULL") 
                        throw new Exception("Sysmsg_UserDoesntHaveConfigAndCreatedByNotLoggedIn");
                }
            }

            return NewRecord;
        }

        /// <summary>
        /// Reads the first page of all rows with the default page number and size and an empty
        /// search.
        /// </summary>
        async static public Task<List<TruckRouting>> TruckRoutingAll()
        { var dr = await Utils.V(ErpWeb.Services.Models.TruckRouting.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
                return DTO.TruckRouting(dr); }

        /// <summary>
        /// Looks up one row by EntryID, formatted with the invariant culture so the SQL receives
        /// plain digits.
        /// </summary>
        async static public Task<List<TruckRouting>> TruckRouting(int EntryID)
        { var dr = await Utils.V(@"SELECT * FROM dbo.TruckRouting WHERE 1=1 AND EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
                return DTO.TruckRouting(dr); }

    }
}
