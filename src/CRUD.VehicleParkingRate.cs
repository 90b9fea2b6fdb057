/*
 * Provides the read, update and delete operations for VehicleParkingRate rows in the partial CRUD
 * class. Reads run a query through V and turn the result into a list with DTO.VehicleParkingRate.
 * The update first awaits BusinessLogic.ValidateBeforePost, then loads the stored row through
 * VehicleParkingRateFound, and builds an argument string holding only the fields whose posted text
 * differs from the stored text. VehicleParkingRateFound is the shared gate for update and delete.
 * It re-reads the row by EntryID, rejects a stale SysRowVersion, and for rows created by another
 * user runs administrator and scope checks before returning the stored row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        // Reads a page/row-window of VehicleParkingRate rows
        public static async Task<List<VehicleParkingRate>> VehicleParkingRate()
        {
            // Passes an empty first argument and the default page number and page size from Utils
            // to VehicleParkingRate.ALL, so callers get the default window and cannot pick a page.
            return DTO.VehicleParkingRate(await V(ErpWeb.Services.Models.VehicleParkingRate.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }

        // Reads VehicleParkingRate rows filtered by EntryID
        public static async Task<List<VehicleParkingRate>> VehicleParkingRate(int EntryID)
        {
            // Calls VehicleParkingRate_V12 stored procedure (GetList - read-only)
            return DTO.VehicleParkingRate(await V("exec VehicleParkingRate_V12 " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        // Post function
        public static async Task<List<VehicleParkingRate>> VehicleParkingRate(VehicleParkingRate PostedData)
        {
            // Custom Task to be run before posting data
            await BusinessLogic.ValidateBeforePost(PostedData, CrudAction.Edit);

            // SQLCommand collects ", @Field=value" pairs for changed columns, and SQLParam
            // collects the key. Every entry starts with ", ", so the first two characters are
            // trimmed with Substring(2) before either string is used.
            String SQLCommand = "";
            string SQLParam = "";

            string CurrentValue = "";
            string PostedValue = "";


            // Retrieve exiting unchanged old record
            VehicleParkingRate CurrentRec = await VehicleParkingRateFound(PostedData);
            // OldRec is the baseline for every comparison below. It holds the copy re-read from
            // the database, because VehicleParkingRateFound returns the stored row and not
            // PostedData. After CurrentRec is cleared, OldRec is the only reference in use.
            VehicleParkingRate OldRec = CurrentRec;
            CurrentRec = null;

            // PK
            PostedValue = valNull(PostedData.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The key goes only into SQLParam and is never compared, so EntryID selects the row
            // and is never sent as a changed field. SQLParam entries have no "@" prefix, unlike
            // the SQLCommand pairs.
            SQLParam += ", EntryID=" + PostedValue;
            // All FK
            PostedValue = valNull(PostedData.VehicleClassFK.ToString(CultureInfo.InvariantCulture), true);
            CurrentValue = valNull(OldRec.VehicleClassFK.ToString(CultureInfo.InvariantCulture), true);
            // Each field below follows the same pattern. The posted and stored values are
            // formatted the same way, and the pair is appended only when the two strings differ.
            // Equal values append nothing.
            if (PostedValue != CurrentValue) { SQLCommand += ", @VehicleClassFK=" + PostedValue; }
            // Dirty FK Field
            PostedValue = valNull(PostedData.ParkingLocationFK.ToString(CultureInfo.InvariantCulture), true);
            CurrentValue = valNull(OldRec.ParkingLocationFK.ToString(CultureInfo.InvariantCulture), true);
            if (PostedValue != CurrentValue) { SQLCommand += ", @ParkingLocationFK=" + PostedValue; }
            // Type: datetime2
            PostedValue = valNull(ToDateString(PostedData.EffectiveDate));
            // Dates are compared as the strings ToDateString produces, so two values that format
            // to the same string count as unchanged.
            CurrentValue = valNull(ToDateString(OldRec.EffectiveDate));
            if (PostedValue != CurrentValue) { SQLCommand += ", @EffectiveDate=" + PostedValue; }
            // Type: int
            PostedValue = valNull(PostedData.DaysOfWeekFK.ToString(), true);
            CurrentValue = valNull(OldRec.DaysOfWeekFK.ToString(), true);
            if (PostedValue != CurrentValue) { SQLCommand += ", @DaysOfWeekFK=" + PostedValue; }
            // Type: datetime2
            PostedValue = valNull(ToDateString(PostedData.SpecificDate));
            CurrentValue = valNull(ToDateString(OldRec.SpecificDate));
            if (PostedValue != CurrentValue) { SQLCommand += ", @SpecificDate=" + PostedValue; }
            // Type: int
            PostedValue = valNull(PostedData.StartHour.ToString(), true);
            CurrentValue = valNull(OldRec.StartHour.ToString(), true);
            if (PostedValue != CurrentValue) { SQLCommand += ", @StartHour=" + PostedValue; }
            // Type: int
            PostedValue = valNull(PostedData.EndHour.ToString(), true);
            CurrentValue = valNull(OldRec.EndHour.ToString(), true);
            // Example: stored EndHour 17 and posted EndHour 18 give different strings, so ",
            // @EndHour=" followed by the formatted 18 is appended.
            if (PostedValue != CurrentValue) { SQLCommand += ", @EndHour=" + PostedValue; }
            // Type: int
            PostedValue = valNull(PostedData.CurrencyFK.ToString(), true);
            CurrentValue = valNull(OldRec.CurrencyFK.ToString(), true);
            if (PostedValue != CurrentValue) { SQLCommand += ", @CurrencyFK=" + PostedValue; }
            // Type: decimal
            PostedValue = valNull(PostedData.ParkingRateHalfHour?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            // A nullable rate becomes "" when it is null, before valNull runs. Null on both sides
            // therefore compares equal, and a move between null and a number counts as a change.
            CurrentValue = valNull(OldRec.ParkingRateHalfHour?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (PostedValue != CurrentValue) { SQLCommand += ", @ParkingRateHalfHour=" + PostedValue; }
            // Type: decimal
            PostedValue = valNull(PostedData.ParkingRate1Hour.ToString(CultureInfo.InvariantCulture), true);
            // ParkingRate1Hour is formatted without the null-conditional, unlike the other rate
            // columns, so it is treated as a value that is always present.
            CurrentValue = valNull(OldRec.ParkingRate1Hour.ToString(CultureInfo.InvariantCulture), true);
            if (PostedValue != CurrentValue) { SQLCommand += ", @ParkingRate1Hour=" + PostedValue; }
            // Type: decimal
            PostedValue = valNull(PostedData.ParkingRate3Hours?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            CurrentValue = valNull(OldRec.ParkingRate3Hours?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (PostedValue != CurrentValue) { SQLCommand += ", @ParkingRate3Hours=" + PostedValue; }
            // Type: decimal
            PostedValue = valNull(PostedData.ParkingRate6Hours?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            CurrentValue = valNull(OldRec.ParkingRate6Hours?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (PostedValue != CurrentValue) { SQLCommand += ", @ParkingRate6Hours=" + PostedValue; }
            // Type: decimal
            PostedValue = valNull(PostedData.ParkingRate12Hours?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            CurrentValue = valNull(OldRec.ParkingRate12Hours?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (PostedValue != CurrentValue) { SQLCommand += ", @ParkingRate12Hours=" + PostedValue; }
            // Type: decimal
            PostedValue = valNull(PostedData.ParkingRate24Hours?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            CurrentValue = valNull(OldRec.ParkingRate24Hours?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (PostedValue != CurrentValue) { SQLCommand += ", @ParkingRate24Hours=" + PostedValue; }
            // Type: decimal
            PostedValue = valNull(PostedData.ParkingRate1Week?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            CurrentValue = valNull(OldRec.ParkingRate1Week?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (PostedValue != CurrentValue) { SQLCommand += ", @ParkingRate1Week=" + PostedValue; }
            // Type: decimal
            PostedValue = valNull(PostedData.ParkingRate2Weeks?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            CurrentValue = valNull(OldRec.ParkingRate2Weeks?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (PostedValue != CurrentValue) { SQLCommand += ", @ParkingRate2Weeks=" + PostedValue; }
            // Type: decimal
            PostedValue = valNull(PostedData.ParkingRate1Month?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            CurrentValue = valNull(OldRec.ParkingRate1Month?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (PostedValue != CurrentValue) { SQLCommand += ", @ParkingRate1Month=" + PostedValue; }
            // Type: decimal
            PostedValue = valNull(PostedData.ParkingRate3Months?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            CurrentValue = valNull(OldRec.ParkingRate3Months?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (PostedValue != CurrentValue) { SQLCommand += ", @ParkingRate3Months=" + PostedValue; }
            // Type: int
            PostedValue = valNull(PostedData.PostingChartFK.ToString(), true);
            CurrentValue = valNull(OldRec.PostingChartFK.ToString(), true);
            if (PostedValue != CurrentValue) { SQLCommand += ", @PostingChartFK=" + PostedValue; }
            // Type: int
            PostedValue = valNull(PostedData.UpdatedBy.ToString(), true);
            // UpdatedBy and UpdatedOn are compared like any other column, so they are sent only
            // when the posted values differ from the stored ones.
            CurrentValue = valNull(OldRec.UpdatedBy.ToString(), true);
            if (PostedValue != CurrentValue) { SQLCommand += ", @UpdatedBy=" + PostedValue; }
            // Type: datetime2
            PostedValue = valNull(ToDateString(PostedData.UpdatedOn));
            CurrentValue = valNull(ToDateString(OldRec.UpdatedOn));
            if (PostedValue != CurrentValue) { SQLCommand += ", @UpdatedOn=" + PostedValue; }
            // Type: bit
            PostedValue = valNull(PostedData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            CurrentValue = valNull(OldRec.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (PostedValue != CurrentValue) { SQLCommand += ", @IsDeleted=" + PostedValue; }
            // Type: bit
            PostedValue = valNull(PostedData.IsFreeParking.ToString(CultureInfo.InvariantCulture), true);
            CurrentValue = valNull(OldRec.IsFreeParking.ToString(CultureInfo.InvariantCulture), true);
            if (PostedValue != CurrentValue) { SQLCommand += ", @IsFreeParking=" + PostedValue; }
            // Type: int
            PostedValue = valNull(PostedData.FreeParkingMinutes.ToString(), true);
            CurrentValue = valNull(OldRec.FreeParkingMinutes.ToString(), true);
            if (PostedValue != CurrentValue) { SQLCommand += ", @FreeParkingMinutes=" + PostedValue; }
            // When no field differs, nothing is sent and the method returns null, not an empty
            // list, so callers must check for null. Otherwise the final call trims the leading ",
            // " from both strings and replaces each '' in the key string with NULL before calling
            // K.
            if (SQLCommand == "")
            {
                return null; // No changes to save
            }

            // Save the changed fields and return the updated rows
            return DTO.VehicleParkingRate(await K("VehicleParkingRate_V12", SQLCommand.Substring(2), SQLParam.Substring(2).Replace("''", "NULL")));
        }

        // Delete
        public static async Task<int> VehicleParkingRateDelete(VehicleParkingRate PostedData)
        {
            // Custom Task to be run before posting data
            await BusinessLogic.ValidateBeforePost(PostedData, CrudAction.Delete);

            // SQLCommand ends up holding only the key pair. For example, EntryID 5 gives ",
            // EntryID=5", which Substring(2) trims to "EntryID=5" before M is called.
            String SQLCommand = "";
            string SQLParam = "";

            // Retrieve exiting unchanged old record
            VehicleParkingRate OldRec = await VehicleParkingRateFound(PostedData);

            // PK
            SQLParam = PostedData.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(SQLParam))
            {
                SQLParam = "0";
            }
            // The delete is reached only if VehicleParkingRateFound returned without throwing.
            // Missing, stale or out-of-scope rows therefore never get to M, and the int that M
            // returns is passed back unchanged.
            SQLCommand = SQLCommand + ", EntryID=" + SQLParam;
            return await M("VehicleParkingRate_V12", SQLCommand.Substring(2).Replace("''", "NULL"));
        }

        // Check Related Records before delete
        internal static async Task<VehicleParkingRate> VehicleParkingRateFound(VehicleParkingRate PostedData)
        {
            // Retrieve Old Records
            List<VehicleParkingRate> CurrentRec = (await VehicleParkingRate(PostedData.EntryID));
            // Exactly one row must come back for the EntryID. A null list, zero rows or duplicate
            // rows all abort with an exception.
            if (CurrentRec == null || CurrentRec.Count != 1)
            {
                throw new Exception("Unable to retrieve current record.");
            }

            // Secutiry
            if (CurrentRec[0].SysRowVersion != PostedData.SysRowVersion)
            {
                // A differing SysRowVersion means the row changed after the caller read it, so
                // both update and delete stop here.
                throw new Exception("We found a newer version of this record in the database. Please fetch this record again to save your changes.");
            }

            // The current user's id comes from the session, and a missing or non-numeric value
            // becomes 0. That 0 differs from any CreatedBy other than 0, so the checks below then
            // run.
            int UserID;
            if (!int.TryParse(Convert.ToString(GetSessionValue(Sessions.UserEntryID, "0"), CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture, out UserID))
            {
                UserID = 0;
            }

            // The scope checks run only when the row has a creator who is not the current user.
            // Rows with no CreatedBy, or rows created by this user, pass straight through.
            if (CurrentRec[0].CreatedBy != null && (CurrentRec[0].CreatedBy.Value != UserID))
            {
                // Any row returned for IsAdministrator skips the remaining checks. Only a null or
                // empty result leads on to the creator lookup.
                List<Config> rsConfig = await DTO.Config("AS_AppID=1,Action=IsAdministrator,Param1=" + UserID.ToString(CultureInfo.InvariantCulture) + ",");
                if (rsConfig == null || rsConfig.Count == 0)
                {
                    // Looks up the creator's account, asking for one row, and sends the session
                    // user id and session id along with the request.
                    List<UserData> rsUser = await DTO.UserData("AS_UserEntryID=" + GetSessionValue(Sessions.UserEntryID, "0") + ",AS_LoginSession=" + GetSessionValue(Sessions.SessionID, "0") + ",AS_Module=2,Action=IsAccountNotFound,Param1=" + CurrentRec[0].CreatedBy.Value.ToString() + ",PageSize=" + 1.ToString() + ",PageNo=" + 1.ToString());
                    // The scope test runs only when that account comes back active and not
                    // deleted. Otherwise no exception is raised and the row is returned.
                    if (rsUser != null && rsUser.Count > 0 && (rsUser[0].IsActive && !rsUser[0].IsDeleted)) // Current User must be active active
                    {
                        System.Data.DataTable rsCheck = await GetDTAsync("exec ParentOnly_VehicleParkingRate @AssignedTo=" + UserID.ToString(CultureInfo.InvariantCulture) + ",@CreatedBy=" + CurrentRec[0].CreatedBy.Value.ToString() + "", false, "", "");
                        // ParentOnly_VehicleParkingRate judges scope from the current user and the
                        // creator. No rows, or "X" in the first cell, rejects access.
                        if (rsCheck == null || rsCheck.Rows.Count == 0 || rsCheck.Rows[0][0].ToString() == "X")
                        {
                            throw new Exception("This Record is Not Available in Your Assigned Scope");
                        }
                        rsCheck = null;
                    }
                    rsUser = null;
                }
                rsConfig = null;
            }
            // Returns the stored database row, which the update uses as its baseline for change
            // detection.
            return CurrentRec[0];
        }
    }

}
