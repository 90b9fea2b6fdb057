//Base File//
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Web;
using System.Threading.Tasks;
//End Of Base File//

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
		//---VesselRegisterAppnProcessingAction CRUD Start---
        public static async Task<List<VesselRegisterAppnProcessingAction>> VesselRegisterAppnProcessingAction()
        {
            // Default read: an empty key with the default page number and size from Utils; the
            // reader is turned into the list by DTO.VesselRegisterAppnProcessingAction.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.VesselRegisterAppnProcessingAction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VesselRegisterAppnProcessingAction(dr);
        }
        public static async Task<List<VesselRegisterAppnProcessingAction>> VesselRegisterAppnProcessingAction(int ID)
        {
            // Reads the action table directly by EntryID; Update uses this overload to fetch the
            // stored row.
            SqlDataReader dr = await Utils.V("SELECT * FROM MAR_VESSEL_REGISTER_APPN_PROCESSING_ACTIONS WHERE EntryID=" + ID.ToString(CultureInfo.InvariantCulture));
            return DTO.VesselRegisterAppnProcessingAction(dr);
        }
        public static async Task<List<VesselRegisterAppnProcessingAction>> VesselRegisterAppnProcessingAction(string KeyName, string KeyNameFK, string GUID)
        {
            // Each of the three arguments must be the text "null" in any letter case or an
            // integer, or the request is rejected before any SQL is built; the parsed numbers are
            // not used, only the original strings.
            if (KeyName.ToLower() != "null" && !int.TryParse(KeyName, out int ID)) throw new Exception("Unable to Execute Request for: Invalid KeyName value!");
            if (KeyNameFK.ToLower() != "null" && !int.TryParse(KeyNameFK, out int ID2)) throw new Exception("Unable to Execute Request for: Invalid KeyNameFK value!");
            if (GUID.ToLower() != "null" && !int.TryParse(GUID, out int ID3)) throw new Exception("Unable to Execute Request for: Invalid GUID value!");
            // A KeyNameFK or GUID of "null" becomes an IS NULL test, any other value "=" followed
            // by that value; KeyNameFK "12" with GUID "null" makes the clause end in "=12 AND GUID
            // IS NULL".
            SqlDataReader dr = await Utils.V("SELECT * FROM MAR_VESSEL_REGISTER_APPN_PROCESSING_ACTIONS WHERE " + KeyName + (KeyNameFK.ToLower() == "null" ? " IS NULL" : "=" + KeyNameFK) + " AND GUID" + (GUID.ToLower() == "null" ? " IS NULL" : "=" + GUID));
            return DTO.VesselRegisterAppnProcessingAction(dr);
        }
        public static async Task<List<VesselRegisterAppnProcessingAction>> VesselRegisterAppnProcessingAction(string key, int PageNo, int RecordsPerPage)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.VesselRegisterAppnProcessingAction.ALL(key, PageNo, RecordsPerPage));
            return DTO.VesselRegisterAppnProcessingAction(dr);
        }
        public static async Task<List<VesselRegisterAppnProcessingAction>> VesselRegisterAppnProcessingAction(string key, string FieldName, int FieldValue, int PageNo, int RecordsPerPage)
        {
            // Only a non-empty FieldName is checked; it must start with a letter or underscore and
            // hold only letters, digits and underscores before it is joined as " AND
            // FieldName=value".
            if (!string.IsNullOrEmpty(FieldName) && !Regex.IsMatch(FieldName, @"^[A-Za-z_][A-Za-z0-9_]*$")) throw new Exception("Unable to Execute Request for: Invalid FieldName value!");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.VesselRegisterAppnProcessingAction.ALL(key, PageNo, RecordsPerPage) + " AND " + FieldName + "=" + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.VesselRegisterAppnProcessingAction(dr);
        }
        public static async Task<List<VesselRegisterAppnProcessingAction>> VesselRegisterAppnProcessingAction(string key, int PageNo, int RecordsPerPage, string Filter)
        {
            // Filter must pass IsFilterCondition and is then appended unchanged after the paged
            // ALL query.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.VesselRegisterAppnProcessingAction.ALL(key, PageNo, RecordsPerPage) + Filter);
            return DTO.VesselRegisterAppnProcessingAction(dr);
        }

        // Concurrency-aware update using SysRowVersion
        public static async Task<VesselRegisterAppnProcessingAction> Update(VesselRegisterAppnProcessingAction x)
        {
            // Writes nothing: the stored row is reloaded so the caller's copy can be compared with
            // it, and anything other than exactly one row throws.
            List<VesselRegisterAppnProcessingAction> Result = await CRUD.VesselRegisterAppnProcessingAction(x.EntryID);

            if (Result == null || Result.Count != 1) throw new Exception("Update failure");

            var existing = Result[0];

            // Optimistic concurrency
            if (existing.SysRowVersion != x.SysRowVersion)
                throw new Exception("Record has been modified by another user. Please refresh and retry.");

            // The creator/updater rule applies only when both ids are present and differ. An
            // updater whose name is listed under the SUPERUSER_UNIQUE_ID config subsystem returns
            // early with the stored row.
            if (x.UpdatedBy.HasValue && existing.CreatedBy.HasValue &&
                existing.CreatedBy.Value != x.UpdatedBy.Value)
            {
                var usr = await DTO.Config(@"SELECT Value From CONFIG WHERE SubSystem='SUPERUSER_UNIQUE_ID'
                    AND Name IN(SELECT Name FROM SEC_USERS WHERE EntryID=" +
                    x.UpdatedBy.Value.ToString() + ") AND IsActive=1 AND IsDeleted=0");
                if (usr != null && usr.Count > 0)
                {
                    return existing;
                }
                else
                {
                    // Looks for the session user with an active account for the current SessionID,
                    // excluding the creator; with no such user nothing else is checked and the
                    // stored row is returned.
                    var users = await DTO.UserData(
                        @"SELECT CONCAT(a.Name, '') as Name, c.[Name] as DepartmentName, a.IsActive, a.IsDeleted 
                      FROM SEC_USERS a 
                      INNER JOIN SEC_USER_ACCOUNTS b ON a.EntryID=b.UserFK 
                      INNER JOIN HR_DEPARTMENTS c ON a.DepartmentFK=c.EntryID WHERE a.EntryID=" +
                          Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                          @" AND b.SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") +
                          @"' AND a.EntryID<>" + existing.CreatedBy.Value.ToString() +
                          @" AND a.IsActive=" + 1.ToString() +
                          @" AND b.IsActive=" + 1.ToString());

                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        // Yields one row holding 'True' when either the updater or the creator is
                        // listed under SUPERUSERS_ID; 'False', no row or a null table refuses the
                        // change.
                        var Resultds = await Utils.GetDTAsync(@"SELECT CASE WHEN COUNT(*)=0 THEN 'False' ELSE 'True' END 
                            FROM CONFIG WHERE SubSystem='SUPERUSERS_ID' AND 
                            Name IN(SELECT Name From SEC_USERS WHERE EntryID IN(" + x.UpdatedBy.Value.ToString() +
                            ", " +
                            existing.CreatedBy.Value.ToString() + @")) AND IsActive=1 AND IsDeleted=0", false, "", "");

                        if (Resultds == null || Resultds.Rows.Count == 0 || Resultds.Rows[0][0].ToString() == "False")
                        {
                            throw new Exception(@"The User you are trying to modify has been added by you! Contact Super User.");
                        }
                    }
                }
            }
            return existing;
        }

        public static async Task<List<VesselRegisterAppnProcessingException>> Insert(VesselRegisterAppnProcessingException x)
        {
            // Validation runs before any SQL text is assembled, so a rejected record never reaches
            // Utils.I.
            await BusinessLogic.ValidateBeforePost(x, Utils.CrudAction.Create);

            // Four strings grow in step, one fragment per field: Columns holds names, Values the
            // formatted values, Updates name=value pairs and Criteria the key comparisons. Each
            // fragment starts with a separator that is trimmed off once all fields are added.
            var Columns = ""; var Criteria = ""; var Values = ""; var Updates = "";
            string tn = "";
            tn = Utils.valNull(x.VesselRegisterAppnFK.ToString(CultureInfo.InvariantCulture), true);
            // Only VesselRegisterAppnFK, ExceptionTypeFK and DateRaised go into Criteria; every
            // other field appears in the column, value and update lists only.
            Criteria += @" AND VesselRegisterAppnFK=" + tn;
            Values += @", " + tn;
            Columns += @", VesselRegisterAppnFK";
            Updates += @", VesselRegisterAppnFK=" + tn;
            tn = Utils.valNull(x.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            Criteria += @" AND ExceptionTypeFK=" + tn;
            Values += @", " + tn;
            Columns += @", ExceptionTypeFK";
            Updates += @", ExceptionTypeFK=" + tn;
            // Dates are turned into text by Utils.ToDateString before valNull, while the numeric
            // fields pass true as valNull's second argument.
            tn = Utils.valNull(Utils.ToDateString(x.DateRaised));
            Criteria += @" AND DateRaised=" + tn;
            Values += @", " + tn;
            Columns += @", DateRaised";
            Updates += @", DateRaised=" + tn;
            tn = Utils.valNull(Utils.ToDateString(x.DateResolved));
            Values += @", " + tn;
            Columns += @", DateResolved";
            Updates += @", DateResolved=" + tn;
            tn = Utils.valNull(x.ExceptionNotes);
            Values += @", " + tn;
            Columns += @", ExceptionNotes";
            Updates += @", ExceptionNotes=" + tn;
            tn = Utils.valNull(x.ResolutionNotes);
            Values += @", " + tn;
            Columns += @", ResolutionNotes";
            Updates += @", ResolutionNotes=" + tn;
            tn = Utils.valNull(x.CreatedBy.ToString(), true);
            Values += @", " + tn;
            Columns += @", CreatedBy";
            Updates += @", CreatedBy=" + tn;
            tn = Utils.valNull(Utils.ToDateString(x.CreatedOn));
            Values += @", " + tn;
            Columns += @", CreatedOn";
            Updates += @", CreatedOn=" + tn;
            // A new exception row never takes UpdatedBy or UpdatedOn from the caller: both are
            // written as null and IsDeleted as 0, whatever the object holds.
            tn = "null";
            Values += @", " + tn;
            Columns += @", UpdatedBy";
            Updates += @", UpdatedBy=" + tn;
            tn = "null";
            Values += @", " + tn;
            Columns += @", UpdatedOn";
            Updates += @", UpdatedOn=" + tn;
            tn = "0";
            Values += @", " + tn;
            Columns += @", IsDeleted";
            Updates += @", IsDeleted=" + tn;
            // Substring(2) drops the leading ", " of the three lists and Substring(5) the leading
            // " AND " of Criteria, so the criteria begin with "VesselRegisterAppnFK=" and its
            // value; the resulting reader becomes the returned list through DTO.
            SqlDataReader dr = await Utils.I(
                "MAR_VESSEL_REGISTER_APPN_PROCESSING_ACTION_EXCEPTIONS",
                Columns.Substring(2), Values.Substring(2), Updates.Substring(2),
                Criteria.Substring(5).Replace(@",,", @", NULL,")
            );
            return DTO.VesselRegisterAppnProcessingException(dr);
        }
		//---VesselRegisterAppnProcessingAction CRUD End---
	}
}
