using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;


namespace ErpWeb.Services.Models
{
    public partial class CRUD 
    {
        //------------------------------------ EVENTTYPE: write
        public static async Task<List<EventType>> EventType(int EntryID)
        {
            // EntryID is formatted with the invariant culture and passed as the @EntryID argument
            // of EventType_QRY.
            return DTO.EventType(await V("exec EventType_QRY @EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<EventType>> EventType()
        {
            // Uses no search text and the default page number and size.
            return DTO.EventType(await V(Models.EventType.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }
        public static async Task<List<EventType>> EventType(string Text)
        {
            // The text "null", in any case, skips the 250-character limit; a null Text throws at
            // ToLower before any query.
            if (Text.ToLower() != "null" && Text.Length > 250)
                throw new Exception("Length of unique text identifier is too long");

            // Text reaches the procedure as @TextValueSQL after passing through
            // SingleQuotesExceptNull.
            return DTO.EventType(await V("exec EventType_QRY @TextValueSQL = " + SingleQuotesExceptNull(Text)));
        }

        public static async Task<List<EventType>> EventType(string SearchText, int filterCategory, int filterRecordInactive)
        {
            // filterCategory and filterRecordInactive go into the two int positions that the other
            // overloads use for row bounds.
            return DTO.EventType(await V(Models.EventType.ALL(SearchText, filterCategory, filterRecordInactive)));
        }

        public static async Task<List<EventType>> EventType(string filterSearchtext, string filterCode, int filterEntryID, int firstrow, int lastrow)
        {
            // filterCode is treated as empty when null, has each single quote doubled, is wrapped
            // in quotes and is followed by filterEntryID. Example: code O'Hara with EntryID 5
            // appends ", 'O''Hara', 5".
            return DTO.EventType(await V(Models.EventType.ALL(filterSearchtext, firstrow, lastrow) + ", '" + (filterCode ?? "").Replace("'", "''") + "', " + filterEntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<EventType>> EventType(string SearchText, int firstrow, int lastrow, string extraParameters)
        {
            // extraParameters is appended directly after the ALL text, so it must carry its own
            // leading space and must pass IsFilterCondition.
            if (!IsFilterCondition(extraParameters)) throw new Exception("Invalid filter");
            return DTO.EventType(await V(Models.EventType.ALL(SearchText, firstrow, lastrow) + extraParameters));
        }

        /// <summary>
        /// This overload, taking a record and returning an int, is the delete path; validation is
        /// asked for CrudAction.Delete.
        /// </summary>
        public static async Task<int> EventType(EventType data)
        {
            //Bizlogic validation
            await BusinessLogic.ValidateBeforePost(data, CrudAction.Delete);
            string SQL = string.Empty;
            string PK = string.Empty;
            //------------------------------------------------------------------------------------------------------------
            //Check if someone changed the record and if the user may change it
            EventType oldrecord = await VerifyRecordAccess(data);

            PK = data.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(PK))
                PK = "null";
            SQL = SQL + " AND EntryID=" + PK;
            // Substring(5) removes the leading " AND ", leaving for example "EntryID=12" for
            // EntryID 12.
            return await M("EventType_DEL", SQL.Substring(5).Replace("NULL|", "NULL"));
        }

        /// <summary>
        /// Returns the stored row only when every check passes; any failure is an exception, so
        /// callers need no null test.
        /// </summary>
        private static async Task<EventType> VerifyRecordAccess(EventType data)
        {
            //Check if someone changed the record (Compare Record Version Created on client)
            List<EventType> oldrecord = await EventType(data.EntryID);

            // switch (true) with when guards tests the cases from top to bottom and takes the
            // first that holds; if none holds, control falls through to the return below.
            switch (true)
            {
                // Zero rows and more than one row both count as changed. This case must come first
                // because the later guards index oldrecord[0].
                case var case1 when oldrecord == null || oldrecord.Count != 1:
                    throw new Exception(@"Record seems to be already changed somewhere else!    Action: Please ""Refresh"" icon to update the Grid Datasource and then try again");

                // A different SysRowVersion means the row was written after the caller loaded it;
                // the same message is shown as for a missing row.
                case var case2 when oldrecord[0].SysRowVersion != data.SysRowVersion:
                    throw new Exception(@"Record seems to be already changed somewhere else!    Action: Please ""Refresh"" icon to update the Grid Datasource and then try again");

                // Reached only when UpdatedBy and the stored CreatedBy are both set and differ; a
                // user editing their own record passes straight through.
                case var case3 when data.UpdatedBy.HasValue && oldrecord[0].CreatedBy.HasValue && oldrecord[0].CreatedBy.Value != data.UpdatedBy.Value:
                    //1. Check if person changing the record is on the same Role Group as the person who created the record
                    List<Config> cfgdata = await DTO.Config("_key='ViewOtherFriendRecords_RoleGroupBased' AND _value like '%" + data.UpdatedBy + "%'");
                    List<UserData> Creator = null;

                    // A matching config entry lets the editor through without the user and role
                    // checks.
                    if (cfgdata == null || cfgdata.Count == 0)
                    {
                        //2. Check if Person is Active and Working
                        Creator = await DTO.UserData("EntryID=" + GetSessionValue(Sessions.UserEntryID, "") + " and SessionID='" + GetSessionValue(Sessions.SessionID, "") + "' AND UserEntryID=" + oldrecord[0].CreatedBy.Value + " AND isActive=1 and isWorking=1");

                        // When no creator row comes back, or it is inactive or deleted, the role
                        // check is skipped and the record is returned.
                        if (Creator != null && Creator.Count > 0 && Creator[0].IsActive && Creator[0].IsDeleted == false)

                        {
                            // Groups the two users' active memberships by role group, and the top
                            // group scores 'OK' only when it holds both users. Example: if editor
                            // and creator are both in group 4, the count is 2 and the result is
                            // 'OK'; with no shared group it is '0'.
                            DataTable creatorRole = await GetDTAsync(@"Select TOP 1 CASE WHEN COUNT(DISTINCT UserEntryID) = 2 THEN 'OK' ELSE '0' END AS AccessGranted" +
                                    @" From dbo.[RoleGroupUserHD] WHERE isActive=1 AND isDeleted=0 AND UserEntryID IN (" + data.UpdatedBy.Value.ToString() + "," + oldrecord[0].CreatedBy.Value.ToString() + @")" +
                                    @" Group By RoleGroupEntryID ORDER BY COUNT(DISTINCT UserEntryID) DESC");

                            // No rows, which happens when neither user has an active membership,
                            // or a '0' refuses access.
                            if (creatorRole == null || creatorRole.Rows.Count == 0 || creatorRole.Rows[0][0].ToString() == "0")
                            {
                                throw new Exception("User Not Authorized. You are not allowed to view/update other users' records. ");
                            }
                            creatorRole = null;
                        };
                    }
                    cfgdata = null;
                    Creator = null;
                    break;
            };
            return oldrecord[0];
        }

        //------------------------------------ ------------------------------------ HOTELAMENITYMTCE: write
        //------------------------------------ ------------------------------------ HOTELAMENITYMTCE: write
        public static async Task<List<HotelAmenityMtce>> HotelAmenityMtce(HotelAmenityMtce data)
        {
            //Bizlogic validation
            await BusinessLogic.ValidateBeforePost(data, CrudAction.Create);
            // sql collects the match condition, GValRemoveQuote the plain values, Fld the column
            // names and FldVal the "@Column,value" pairs. Each starts or ends with a separator
            // that is trimmed in the final call.
            string sql = string.Empty;
            var Fld = string.Empty;
            var Val = string.Empty;
            var FldVal = string.Empty;
            var GValRemoveQuote = string.Empty;
            Val = valNull(data.HotelAmenityFK.ToString(), true);
            // Only HotelAmenityFK and MaintenanceDate enter the match condition.
            sql = sql + " AND HotelAmenityFK = " + Val;
            GValRemoveQuote = GValRemoveQuote + "," + Val;
            Fld += " HotelAmenityFK,";
            FldVal = FldVal + " ,@HotelAmenityFK," + Val;
            Val = valNull(ToDateString(data.MaintenanceDate));
            sql = sql + " AND MaintenanceDate = " + Val;
            GValRemoveQuote = GValRemoveQuote + "," + Val;
            Fld += " MaintenanceDate,";
            FldVal = FldVal + " ,@MaintenanceDate," + Val;
            Val = valNull(data.MaintainedBy.ToString(), true);
            GValRemoveQuote = GValRemoveQuote + "," + Val;
            Fld += " MaintainedBy,";
            FldVal += " ,@MaintainedBy," + Val;
            Val = valNull(data.Notes);
            GValRemoveQuote = GValRemoveQuote + "," + Val;
            Fld += " Notes,";
            FldVal = FldVal + " ,@Notes," + Val;
            Val = valNull(data.CreatedBy.ToString(), true);
            GValRemoveQuote = GValRemoveQuote + "," + Val;
            Fld += " CreatedBy,";
            FldVal += " ,@CreatedBy," + Val;
            Val = valNull(ToDateString(data.CreatedOn));
            GValRemoveQuote = GValRemoveQuote + "," + Val;
            Fld += " CreatedOn,";
            FldVal += " ,@CreatedOn," + Val;
            // On insert, UpdatedBy and UpdatedOn are written as null and IsDeleted as 0, whatever
            // the record holds.
            Val = "null";
            GValRemoveQuote = GValRemoveQuote + "," + Val;
            Fld += " UpdatedBy,";
            FldVal += " ,@UpdatedBy," + Val;
            Val = "null";
            GValRemoveQuote = GValRemoveQuote + "," + Val;
            Fld += " UpdatedOn,";
            FldVal += " ,@UpdatedOn," + Val;
            Val = "0";
            GValRemoveQuote = GValRemoveQuote + "," + Val;
            Fld += " IsDeleted,";
            FldVal += " ,@IsDeleted," + Val;
            // TrimEnd strips the trailing comma and space from Fld, Substring(1) the leading comma
            // of the values, Substring(2) the leading " ," of FldVal and Substring(5) the leading
            // " AND " of sql. Example: " HotelAmenityFK, MaintenanceDate," becomes "
            // HotelAmenityFK, MaintenanceDate".
            return DTO.HotelAmenityMtce(await I("tbHotelAmenityMtce", Fld.TrimEnd(',', ' '), GValRemoveQuote.Substring(1), FldVal.Substring(2), sql.Substring(5).Replace("NULL|", "NULL")));
        }

    }
}
