/*
 * Edits, deletes and reads NoncorporateLocation rows. Edit and Delete both run
 * BusinessLogic.ValidateBeforePost and then NewPost, which re-reads the row by EntryID, rejects a
 * stale SysRowVersion, and applies an approver check when someone other than the creator makes the
 * change. Edit compares each field with the stored copy and passes only the differing ones to K.
 * Delete passes only the EntryID filter to M. The read overloads build SELECT text for V and map
 * the rows with DTO.NoncorporateLocation. NewPost and the EntryID read are also called from
 * UpdateMethod in the NoncorporateLink file.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;
using static ErpWeb.Services.MyCode.Utils;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Returns the edited row, or null when no field differs from the stored copy; in that case
        /// K is never called. nameof ties each column name in the text to the property name, so
        /// renaming a property also renames the column written.
        /// </summary>
        public static async Task<List<NoncorporateLocation>> Edit(NoncorporateLocation NoncorporateLocation)
        {
            await BusinessLogic.ValidateBeforePost(NoncorporateLocation, CrudAction.Edit);

            string FieldName = "";
            string FieldValues = "";
            string FieldValuesNew = "";
            string FieldValuesPre = "";

            // This must run before the comparison. The stored row is the baseline for every
            // difference, and its checks stop a stale or unauthorised edit before any text is
            // built.
            NoncorporateLocation NoncorporateLocationPre = await NewPost(NoncorporateLocation);

            FieldValuesNew = valNull(NoncorporateLocation.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The filter holds only the key. Its leading " AND " is removed by Substring(5) when K
            // is called.
            FieldValues = FieldValues + " AND EntryID=" + FieldValuesNew;
            
            FieldValuesNew = valNull(NoncorporateLocation.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            FieldValuesPre = valNull(NoncorporateLocationPre.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            // Example: if the stored NoncorporateFK is 7 and the incoming one is 9, FieldName
            // gains ", NoncorporateFK=9". Equal values add nothing.
            if (FieldValuesNew != FieldValuesPre) FieldName = FieldName + ", " + nameof(NoncorporateLocation.NoncorporateFK) + "=" + FieldValuesNew;
            FieldValuesNew = valNull(NoncorporateLocation.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            FieldValuesPre = valNull(NoncorporateLocationPre.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            if (FieldValuesNew != FieldValuesPre) FieldName = FieldName + ", " + nameof(NoncorporateLocation.AddressLocationFK) + "=" + FieldValuesNew;
            
            FieldValuesNew = valNull(ToDateString(NoncorporateLocation.DateOccupied));
            FieldValuesPre = valNull(ToDateString(NoncorporateLocationPre.DateOccupied));
            if (FieldValuesNew != FieldValuesPre) FieldName = FieldName + ", " + nameof(NoncorporateLocation.DateOccupied) + "=" + FieldValuesNew;
            FieldValuesNew = valNull(ToDateString(NoncorporateLocation.DateVacated));
            FieldValuesPre = valNull(ToDateString(NoncorporateLocationPre.DateVacated));
            if (FieldValuesNew != FieldValuesPre) FieldName = FieldName + ", " + nameof(NoncorporateLocation.DateVacated) + "=" + FieldValuesNew;
            

            FieldValuesNew = valNull(NoncorporateLocation.IsOffice.ToString(CultureInfo.InvariantCulture), true);
            FieldValuesPre = valNull(NoncorporateLocationPre.IsOffice.ToString(CultureInfo.InvariantCulture), true);
            if (FieldValuesNew != FieldValuesPre) FieldName = FieldName + ", " + nameof(NoncorporateLocation.IsOffice) + "=" + FieldValuesNew;
            FieldValuesNew = valNull(NoncorporateLocation.IsResidence.ToString(CultureInfo.InvariantCulture), true);
            FieldValuesPre = valNull(NoncorporateLocationPre.IsResidence.ToString(CultureInfo.InvariantCulture), true);
            if (FieldValuesNew != FieldValuesPre) FieldName = FieldName + ", " + nameof(NoncorporateLocation.IsResidence) + "=" + FieldValuesNew;
            FieldValuesNew = valNull(NoncorporateLocation.IsGuestHouse.ToString(CultureInfo.InvariantCulture), true);
            FieldValuesPre = valNull(NoncorporateLocationPre.IsGuestHouse.ToString(CultureInfo.InvariantCulture), true);
            if (FieldValuesNew != FieldValuesPre) FieldName = FieldName + ", " + nameof(NoncorporateLocation.IsGuestHouse) + "=" + FieldValuesNew;
            FieldValuesNew = valNull(NoncorporateLocation.IsHotel.ToString(CultureInfo.InvariantCulture), true);
            FieldValuesPre = valNull(NoncorporateLocationPre.IsHotel.ToString(CultureInfo.InvariantCulture), true);
            if (FieldValuesNew != FieldValuesPre) FieldName = FieldName + ", " + nameof(NoncorporateLocation.IsHotel) + "=" + FieldValuesNew;
            
            FieldValuesNew = valNull(NoncorporateLocation.CostPaidBy.ToString(), true);
            FieldValuesPre = valNull(NoncorporateLocationPre.CostPaidBy.ToString(), true);
            if (FieldValuesNew != FieldValuesPre) FieldName = FieldName + ", " + nameof(NoncorporateLocation.CostPaidBy) + "=" + FieldValuesNew;
            FieldValuesNew = valNull(NoncorporateLocation.LandlordFK.ToString(), true);
            FieldValuesPre = valNull(NoncorporateLocationPre.LandlordFK.ToString(), true);
            if (FieldValuesNew != FieldValuesPre) FieldName = FieldName + ", " + nameof(NoncorporateLocation.LandlordFK) + "=" + FieldValuesNew;
            FieldValuesNew = valNull(NoncorporateLocation.LastInspectionFK.ToString(), true);
            FieldValuesPre = valNull(NoncorporateLocationPre.LastInspectionFK.ToString(), true);
            if (FieldValuesNew != FieldValuesPre) FieldName = FieldName + ", " + nameof(NoncorporateLocation.LastInspectionFK) + "=" + FieldValuesNew;

            FieldValuesNew = valNull(NoncorporateLocation.Notes);
            FieldValuesPre = valNull(NoncorporateLocationPre.Notes);
            if (FieldValuesNew != FieldValuesPre) FieldName = FieldName + ", " + nameof(NoncorporateLocation.Notes) + "=" + FieldValuesNew;
            
            // CreatedBy and CreatedOn are never compared, so Edit cannot change them. UpdatedBy
            // and UpdatedOn are sent only when they differ from the stored values.
            FieldValuesNew = valNull(NoncorporateLocation.UpdatedBy.ToString(), true);
            FieldValuesPre = valNull(NoncorporateLocationPre.UpdatedBy.ToString(), true);
            if (FieldValuesNew != FieldValuesPre) FieldName = FieldName + ", " + nameof(NoncorporateLocation.UpdatedBy) + "=" + FieldValuesNew;
            FieldValuesNew = valNull(ToDateString(NoncorporateLocation.UpdatedOn));
            FieldValuesPre = valNull(ToDateString(NoncorporateLocationPre.UpdatedOn));
            if (FieldValuesNew != FieldValuesPre) FieldName = FieldName + ", " + nameof(NoncorporateLocation.UpdatedOn) + "=" + FieldValuesNew;

            FieldValuesNew = valNull(NoncorporateLocation.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            FieldValuesPre = valNull(NoncorporateLocationPre.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (FieldValuesNew != FieldValuesPre) FieldName = FieldName + ", " + nameof(NoncorporateLocation.IsDeleted) + "=" + FieldValuesNew;

            FieldValuesNew = valNull(NoncorporateLocation.LocationName);
            FieldValuesPre = valNull(NoncorporateLocationPre.LocationName);
            if (FieldValuesNew != FieldValuesPre) FieldName = FieldName + ", " + nameof(NoncorporateLocation.LocationName) + "=" + FieldValuesNew;

            FieldValuesNew = valNull(NoncorporateLocation.AddressVerified.ToString(CultureInfo.InvariantCulture), true);
            FieldValuesPre = valNull(NoncorporateLocationPre.AddressVerified.ToString(CultureInfo.InvariantCulture), true);
            if (FieldValuesNew != FieldValuesPre) FieldName = FieldName + ", " + nameof(NoncorporateLocation.AddressVerified) + "=" + FieldValuesNew;
            FieldValuesNew = valNull(NoncorporateLocation.VerifiedBy.ToString(), true);
            FieldValuesPre = valNull(NoncorporateLocationPre.VerifiedBy.ToString(), true);
            if (FieldValuesNew != FieldValuesPre) FieldName = FieldName + ", " + nameof(NoncorporateLocation.VerifiedBy) + "=" + FieldValuesNew;
            FieldValuesNew = valNull(NoncorporateLocation.AdjoiningStreets);
            FieldValuesPre = valNull(NoncorporateLocationPre.AdjoiningStreets);
            if (FieldValuesNew != FieldValuesPre) FieldName = FieldName + ", " + nameof(NoncorporateLocation.AdjoiningStreets) + "=" + FieldValuesNew;

            // An empty FieldName means every compared field matched the stored row. Returning null
            // lets the caller tell "nothing to save" apart from a result list.
            if (FieldName == "") return null;
            // Substring(2) removes the first ", " from the change list. Every "<?>" in the filter
            // text is replaced with a comma before the call.
            SqlDataReader DR = await K("NoncorporateLocation_Edit", FieldName.Substring(2), FieldValues.Substring(5).Replace("<?>", ","));
            return DTO.NoncorporateLocation(DR);
        }

        /// <summary>
        /// Deletes by EntryID alone. The NewPost call still matters: it throws on a stale version
        /// or a failed approver check, so nothing reaches M unless the caller's copy is current.
        /// </summary>
        public static async Task<int> Delete(NoncorporateLocation NoncorporateLocation)
        {
            await BusinessLogic.ValidateBeforePost(NoncorporateLocation, CrudAction.Delete);

            string FieldName = "";
            string ID;

            NoncorporateLocation NoncorporateLocationPre = await NewPost(NoncorporateLocation);

            ID = NoncorporateLocation.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(ID)) ID = "null";

            FieldName = FieldName + " AND EntryID=" + ID;

            unchecked
            {
                return await M("NoncorporateLocation_Edit", FieldName.Substring(5).Replace("<?>", ","));
            }
        }



        /// <summary>
        /// Returns the stored row for a pending change after three gates: the row exists as exactly
        /// one row, its SysRowVersion equals the caller's, and an editor who is not the creator
        /// passes the approver check.
        /// </summary>
        public static async Task<NoncorporateLocation> NewPost(NoncorporateLocation NoncorporateLocation)
        {
            List<NoncorporateLocation> NoncorporateLocationList;

            NoncorporateLocationList = await CRUD.NoncorporateLocation(NoncorporateLocation.EntryID);
            // A null list and a count other than one both give the same error, so a missing row
            // and a duplicate key cannot be told apart here.
            if (NoncorporateLocationList == null) throw new Exception("Cannot fetch NoncorporateLocation to update");
            if (NoncorporateLocationList.Count != 1) throw new Exception("Cannot fetch NoncorporateLocation to update");

            NoncorporateLocation NoncorporateLocationPre = NoncorporateLocationList[0];
            // Rejects a caller whose copy is older than the stored row, so that an edit cannot
            // overwrite newer data.
            if (NoncorporateLocationPre.SysRowVersion != NoncorporateLocation.SysRowVersion)
                throw new Exception("Record data mismatched. Refresh the data and restart the process");
            //if there is no Update By then only allow to proceed
            if (NoncorporateLocation.UpdatedBy != null && NoncorporateLocationPre.CreatedBy != null
                && NoncorporateLocationPre.CreatedBy != NoncorporateLocation.UpdatedBy.Value)
            {
                // If any _AppState row marks the editor as ApproverFor, the change is allowed with
                // no further checks.
                List<Config> _DBAppState = await DTO.Config("SELECT * FROM _AppState WHERE _EntryID=" + NoncorporateLocation.UpdatedBy.Value + " AND _Key='ApproverFor'");
                if (_DBAppState == null || _DBAppState.Count == 0)
                {
                    List<UserData> UserApproverRequest;
                    DataTable dt;
                    // Looks for a tier 1 of 1 approver request raised by the current session user
                    // against the creator. Session values default to "null" when they are absent.
                    UserApproverRequest = await DTO.UserData("SELECT * FROM UserApproverRequest WHERE " +
                                    "ResourceKey='" + GetSessionValue(Sessions.UserEntryID, "null") + "' AND _SessionID = " +
                                    SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "null")) + "AND ActualApproverFK="
                                    + NoncorporateLocationPre.CreatedBy.Value + " AND Tier="+1+" AND TierCount="+1);

                    // The approval query runs only for an active, undeleted request. With no such
                    // request, control falls through and the stored row is returned.
                    if (UserApproverRequest != null && UserApproverRequest.Count > 0 && UserApproverRequest[0].IsActive 
                        && !UserApproverRequest[0].IsDeleted)
                    {
                        dt = await GetDTAsync(@"SELECT  '__UnAthorised__' = 
                            CASE WHEN UserApproverRequest.ResourceKey IS NULL THEN '"+"__UnAthorised__"+ @"' ELSE NULL END 
                            FROM _Approval 
                            LEFT JOIN UserApproverRequest ON _Approval._EntryID = UserApproverRequest._ApprovalFK
                            WHERE " +
                        @"UserApproverRequest.ResourceKey = " + NoncorporateLocation.UpdatedBy.Value + 
                        @" AND _Approval._ApprovedBy IS NULL AND UserApproverRequest.ActualApproverFK =" + NoncorporateLocationPre.CreatedBy.Value
                                    + " AND UserApproverRequest.Tier=" + 1 + " AND UserApproverRequest.TierCount=" + 1 + "", false);

                        // The update is refused when the query returns a null table, no rows, or
                        // the '__UnAthorised__' marker in the first cell.
                        if (dt == null || dt.Rows.Count == 0 ||
                            dt.Rows[0][0].ToString() == "__UnAthorised__")
                        {
                            throw new Exception("Unauthorised update");
                        }
                    }
                }
            }

            return NoncorporateLocationPre;
        }

        /// <summary>
        /// Unfiltered read using the default page number and page size.
        /// </summary>
        public static async Task<List<NoncorporateLocation>> NoncorporateLocation()
        {
            SqlDataReader DR = await V(Models.NoncorporateLocation.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.NoncorporateLocation(DR);
        }
        
        /// <summary>
        /// Key read used by NewPost, which requires exactly one row back.
        /// </summary>
        public static async Task<List<NoncorporateLocation>>NoncorporateLocation(int Entry)
        {
            SqlDataReader DR = await V("SELECT * FROM NoncorporateLocation WHERE EntryID=" + Entry.ToString(CultureInfo.InvariantCulture));
            return DTO.NoncorporateLocation(DR);
        }

        /// <summary>
        /// Finds undeleted rows that match on the four columns AddMethod uses as its duplicate key.
        /// Each argument may be "null", in any case, to match IS NULL. Otherwise the two keys must
        /// parse as ints, DateOccupied must parse as a date, and LocationName may be at most 150
        /// characters.
        /// </summary>
        public static async Task<List<NoncorporateLocation>> NoncorporateLocation(string NoncorporateFK, string AddressLocationFK,
            string DateOccupied, string LocationName)
        {
            int IntValue;
            DateTime DateValue;

            if (NoncorporateFK.ToLower() != "null" && !int.TryParse(NoncorporateFK, out IntValue))
                throw new Exception("Invalid NoncorporateFK");
            if (AddressLocationFK.ToLower() != "null" && !int.TryParse(AddressLocationFK, out IntValue))
                throw new Exception("Invalid AddressLocationFK");
            if (DateOccupied.ToLower() != "null" && !DateTime.TryParse(DateOccupied, out DateValue))
                throw new Exception("Invalid DateOccupied");
            if (LocationName.ToLower() != "null" && LocationName.Length > 150)
                throw new Exception("LocationName is too long");

            // Example: the arguments ("7", "NULL", "null", "Main") give "NoncorporateFK=7 AND
            // AddressLocationFK IS NULL AND DateOccupied IS NULL AND LocationName=" followed by
            // the SingleQuotesExceptNull form of "Main", and then " AND IsDeleted=0".
            SqlDataReader DR = await V("SELECT * FROM NoncorporateLocation WHERE NoncorporateFK" + (NoncorporateFK.ToLower() == "null" ? " IS NULL" : "=" + NoncorporateFK)
                + " AND AddressLocationFK" + (AddressLocationFK.ToLower() == "null" ? " IS NULL" : "=" + AddressLocationFK) + " AND DateOccupied" + (DateOccupied.ToLower() == "null" ? " IS NULL" : "='" + DateOccupied + "'")
                + " AND LocationName" + (LocationName.ToLower() == "null" ? " IS NULL" : "=" + SingleQuotesExceptNull(LocationName)) + " AND IsDeleted=0");
            return DTO.NoncorporateLocation(DR);
        }



    }
}
