/*
 * Reads PatientProfile rows, deletes a PatientProfile after an access check, and builds insert
 * text for PatientRegistration. The read overloads validate any raw text they append, by integer
 * or date parsing, IsColumnName or IsFilterCondition, before calling Utils.V and mapping through
 * DTO.PatientProfile. DeletePatientProfile runs ValidateBeforePost and then
 * CheckPatientProfileAccess, which repeats the load, row-version and ownership pattern using
 * Config_UserAccess and a role query. PatientRegistration builds four parallel strings field by
 * field and passes them to Utils.I.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;



using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
        /*********************Patient Profile*******************/
		public static async Task<List<PatientProfile>> PatientProfile()
		{
            // Uses the default page number and page size with an empty PatientID.
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.PatientProfile.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.PatientProfile(reader);
		}

        public static async Task<List<PatientProfile>> PatientProfile(int EntryID)
        {
            // The invariant culture keeps the id digits free of locale formatting.
            SqlDataReader reader = await Utils.V(string.Format(CultureInfo.InvariantCulture, "select * from vwPatientProfile where EntryID= {0}", EntryID));
            return DTO.PatientProfile(reader);
        }

        public static async Task<List<PatientProfile>> PatientProfile(string PatientID, string LastName, string DOB)
        {
            // "all", in any letter case, turns a filter off. Otherwise PatientID must parse as an
            // int, yet it is matched with LIKE, so "12" matches any PatientID containing 12.
            if (PatientID.ToLower() != "all" && !Int32.TryParse(PatientID, out int result))
            {
                throw new Exception($@"Invalid {PatientID} Entered");
            }

            // DOB must parse as a DateTime unless it is "all". The original text, not the parsed
            // value, goes into the query.
            if (DOB.ToLower() != "all" && !DateTime.TryParse(DOB, out DateTime dob))
            {
                throw new Exception($@"Invalid {DOB} Entered");
            }

            // "where 1 = 1" lets every optional filter begin with " and ". For PatientID "12",
            // LastName "all" and DOB "all", the query becomes "Select * from vwPatientProfile
            // where 1 = 1 and PatientID like '%12%'". Single quotes in LastName are doubled.
            string result2 = "Select * from vwPatientProfile where 1 = 1" + (PatientID.ToLower() != "all" ? " and PatientID like '%" + PatientID + "%'" : "") + (LastName.ToLower() != "all" ? " and LastName + FirstName like'%" + LastName.Replace("'", "''") + "%'" : "") + (DOB.ToLower() != "all" ? " and DOB = '" + DOB + "'" : "");
            SqlDataReader reader = await Utils.V(result2);
            return DTO.PatientProfile(reader);
        }

        public static async Task<List<PatientProfile>> PatientProfile(string PatientID, int PageNumber, int PageSize)
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.PatientProfile.ALL(PatientID, PageNumber, PageSize));
            return DTO.PatientProfile(reader);
        }

        public static async Task<List<PatientProfile>> PatientProfile(string PatientID, string FieldName, int FieldValue, int PageNumber, int PageSize)
        {
            // A rejected name throws ArgumentException naming the parameter, before any query
            // runs.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.PatientProfile.ALL(PatientID, PageNumber, PageSize) + " and " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.PatientProfile(reader);
        }

        public static async Task<List<PatientProfile>> PatientProfile(string PatientID, int PageNumber, int PageSize, string Filter)
        {
            // Filter is appended unchanged, so IsFilterCondition must accept it first.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.PatientProfile.ALL(PatientID, PageNumber, PageSize) + Filter);
            return DTO.PatientProfile(reader);
        }

        public static async Task<int> DeletePatientProfile(PatientProfile item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

            string values = "";
            string strTemp = "";

            // The access check throws on a missing row, a version conflict or a failed role test,
            // so nothing below runs in those cases.
            await CheckPatientProfileAccess(item);

            strTemp = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strTemp)) { strTemp = "0"; }
            values += " and EntryID = " + strTemp;

            // For EntryID 7, values is " and EntryID = 7". Substring(5) drops " and " to give
            // "EntryID = 7", and with one condition the Replace to " or " changes nothing.
            return await Utils.M("PatientProfile", values.Substring(5).Replace(" and ", " or "));
        }

        private static async Task<PatientProfile> CheckPatientProfileAccess(PatientProfile item)
        {
            var existing = await CRUD.PatientProfile(item.EntryID);
            if (existing == null || existing.Count != 1) { throw new Exception(@"Invalid Patient Registration Selected "); }
            var existing1 = existing[0];
            // Differing SysRowVersion values mean another user saved the row first.
            if (existing1.SysRowVersion != item.SysRowVersion) throw new Exception("Write Conflict! This Records was modified by another user");

            if (item.UpdatedBy.HasValue && existing1.CreatedBy.HasValue && existing1.CreatedBy.Value != item.UpdatedBy.Value)
            {
                // A Config_UserAccess row with IsAdmin=1 for the updater ends the check, and the
                // stored row is returned.
                var user = await DTO.Config("select * from Config_UserAccess where EntryID=" + item.UpdatedBy.Value.ToString() + " and IsAdmin=1");
                if (user != null && user.Count > 0) { return existing1; }
                var g = await DTO.UserData("Select * from UserData Where SessionID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " and SessionToken=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + " and AccessID=" + existing1.CreatedBy.Value.ToString() + " and DomainFK=" + 1.ToString() + " and ProgramFK=" + 1.ToString());
                // Only an active, non-deleted user row leads to the role query. Otherwise access
                // is granted.
                if (g != null && g.Count > 0 && g[0].IsActive && !g[0].IsDeleted)
                {
                    // The CASE yields 1 or 0. A 0, a null table or no rows throws.
                    var result = await Utils.GetDTAsync("Select case when Exists(Select 'true' from Config_UserAccess A Inner Join Config_User_Role B on A.RoleFK = B.RoleFK Where A.EntryID = " + item.UpdatedBy.Value.ToString() + " and B.LSC_Code<>EntryID=" + existing1.CreatedBy.Value.ToString() + " and right(B.LSC_Flag,3) IN('002','003')) then 1 else 0 end", false, "", "");
                    if (result == null || result.Rows.Count == 0 || result.Rows[0][0].ToString() == "0") { throw new Exception("Sorry! You can only Delete a Building Area Authored by another user in your Senior Role"); }
                }
            }

            return existing1;
        }

        /*******************Patient Registration ********************/
        public static async Task<List<PatientRegistration>> PatientRegistration(PatientRegistration item)
        {
            // Validation runs under the Create action before any text is built.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            string columns = "";
            string conditions = "";
            string strTemp = "";
            string values = "";
            string updates = "";

            strTemp = Utils.valNull(item.PatientFK.ToString(CultureInfo.InvariantCulture), true);
            // Only PatientFK, AddressLocationFK and MedicalHospitalFK add to conditions. The other
            // fields go only into columns, values and updates.
            conditions += " and PatientFK = " + strTemp;
            columns += ", PatientFK";
            values += ", " + strTemp;
            updates += ", PatientFK = " + strTemp;

            strTemp = Utils.valNull(item.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            conditions += " and AddressLocationFK = " + strTemp;
            columns += ", AddressLocationFK";
            values += ", " + strTemp;
            updates += ", AddressLocationFK = " + strTemp;

            strTemp = Utils.valNull(item.MedicalHospitalFK.ToString(CultureInfo.InvariantCulture), true);
            conditions += " and MedicalHospitalFK = " + strTemp;
            columns += ", MedicalHospitalFK";
            values += ", " + strTemp;
            updates += ", MedicalHospitalFK = " + strTemp;

            strTemp = Utils.valNull(Utils.ToDateString(item.DateRegistered));
            columns += ", DateRegistered";
            values += ", " + strTemp;
            updates += ", DateRegistered = " + strTemp;

            strTemp = Utils.valNull(item.BillingServiceItemFK.ToString(), true);
            columns += ", BillingServiceItemFK";
            values += ", " + strTemp;
            updates += ", BillingServiceItemFK = " + strTemp;

            strTemp = Utils.valNull(item.CreatedBy.ToString(), true);
            columns += ", CreatedBy";
            values += ", " + strTemp;
            updates += ", CreatedBy = " + strTemp;

            strTemp = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            columns += ", CreatedOn";
            values += ", " + strTemp;
            updates += ", CreatedOn = " + strTemp;

            // IsActive, IsDeleted and IsLocked are always inserted as 0, whatever the item holds.
            strTemp = "0";
            columns += ", IsActive";
            values += ", " + strTemp;
            updates += ", IsActive = " + strTemp;

            strTemp = "0";
            columns += ", IsDeleted";
            values += ", " + strTemp;
            updates += ", IsDeleted = " + strTemp;

            strTemp = "0";
            columns += ", IsLocked";
            values += ", " + strTemp;
            updates += ", IsLocked = " + strTemp;
            // Each string loses its leading ", " through Substring(2). For key texts p, a and m,
            // conditions becomes "PatientFK = p or AddressLocationFK = a or MedicalHospitalFK = m"
            // after Substring(5) and the " and " to " or " swap.
            SqlDataReader reader = await Utils.I("PatientRegistration",
                     columns.Substring(2),
                     values.Substring(2),
                     updates.Substring(2),
                     conditions.Substring(5).Replace(" and ", " or "));
            return DTO.PatientRegistration(reader);
        }
    }
}
