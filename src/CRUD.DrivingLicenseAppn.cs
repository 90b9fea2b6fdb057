/*
 * Reads driving licence applications, creates application attachments and verifies an application
 * before an update. Lookups turn their arguments into SQL text for Utils.V and map the reader
 * through DTO. The string-key overload accepts the word null to produce an IS NULL test.
 * Create(DrivingLicenseAppnAttachment) builds four parallel lists for Utils.I. Update reloads the
 * stored row and checks its SysRowVersion. When the updater is not the creator, Update also runs
 * configuration, session and privilege lookups that can throw before the stored row is returned.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public static async Task<List<DrivingLicenseAppn>> DrivingLicenseAppn()
        {
            var r = await Utils.V(Models.DrivingLicenseAppn.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.DrivingLicenseAppn(r);
        }

        public static async Task<List<DrivingLicenseAppn>> DrivingLicenseAppn(int EntryID)
        {
            var r = await Utils.V("SELECT * FROM DrivingLicenseAppn where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.DrivingLicenseAppn(r);
        }

        public static async Task<List<DrivingLicenseAppn>> DrivingLicenseAppn(string EntryID, string CompanyID)
        {
            // Each key must be the word null, in any letter case, or an int; "NULL" and "Null"
            // both count as null.
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out int _)) { throw new Exception("invalid type EntryID input. Must be an integer. Or use 'NULL' to set Null value."); }
            if (CompanyID.ToLower() != "null" && !int.TryParse(CompanyID, out int _)) { throw new Exception("invalid type CompanyID input. Must be an integer. Or use 'NULL' to set Null value."); }

            // For example, EntryID "12" and CompanyID "null" give "... where EntryID = 12 and
            // CompanyID IS NULL", while CompanyID "7" gives "CompanyID=7".
            var r = await Utils.V("SELECT * FROM DrivingLicenseAppn where EntryID" + (EntryID.ToLower() == "null" ? " IS NULL" : " = " + EntryID) + " and CompanyID" + (CompanyID.ToLower() == "null" ? " IS NULL" : "=" + CompanyID) + "");
            return DTO.DrivingLicenseAppn(r);
        }

    

        public static async Task<List<DrivingLicenseAppn>> DrivingLicenseAppn(string And__Where, int MinEntryID, int MaxEntryID, string OrderBy)
        {
            // OrderBy is appended verbatim to the ALL query, so IsFilterCondition must accept it
            // first.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            // MinEntryID and MaxEntryID fill the two int slots of ALL that the other overloads use
            // for page number and page size.
            var r = await Utils.V(Models.DrivingLicenseAppn.ALL(And__Where, MinEntryID, MaxEntryID) + OrderBy);

            return DTO.DrivingLicenseAppn(r);
        }

        /// <summary>
        /// All parameters are optional, but a call with no arguments binds to the parameterless
        /// overload, because C# prefers a candidate that needs no default values. This one is
        /// reached only when at least one argument is passed.
        /// </summary>
        public static async Task<List<DrivingLicenseAppn>> DrivingLicenseAppn(string And__Where = "", int MinEntryID = 0, int MaxEntryID = 0)
        {
            var r = await Utils.V(Models.DrivingLicenseAppn.ALL(And__Where, MinEntryID, MaxEntryID));

            return DTO.DrivingLicenseAppn(r);
        }

        public static async Task<List<DrivingLicenseAppn>> DrivingLicenseAppn(string And__Where, string FieldName, int FieldValue, int MinEntryID, int MaxEntryID)
        {
            // FieldName becomes an identifier in the SQL text, so it must pass IsColumnName; for
            // example, "CompanyID" with 3 appends " and CompanyID = 3".
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            var r = await Utils.V(Models.DrivingLicenseAppn.ALL(And__Where, MinEntryID, MaxEntryID) + " and " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture));

            return DTO.DrivingLicenseAppn(r);
        }

    
        public static async Task<List<DrivingLicenseAppnAttachment>> Create(DrivingLicenseAppnAttachment myData)
        {
            // Validation comes first, so a rejected attachment builds no SQL text.
            await BusinessLogic.ValidateBeforePost(myData, Utils.CrudAction.Create);

            // r1 collects column names, r4 values and r5 column assignments. r2 is the match
            // condition and holds only DrivingLicenseAppnFK.
            var r1 = "";
            var r2 = "";
            var r4 = "";
            var r5 = "";

            // EntryID is reused as the scratch variable for each field's formatted value; here it
            // holds the parent application key.
            var EntryID = Utils.valNull(myData.DrivingLicenseAppnFK.ToString(CultureInfo.InvariantCulture), true);
            r2 += " and DrivingLicenseAppnFK=" + EntryID;
            r1 += ", DrivingLicenseAppnFK";
            r4 += ", " + EntryID;
            r5 += ", DrivingLicenseAppnFK=" + EntryID;

            EntryID = Utils.valNull(myData.Filename);
            r1 += ", Filename";
            r4 += ", " + EntryID;
            r5 += ", Filename=" + EntryID;

            EntryID = Utils.valNull(myData.FileSize.ToString(), true);
            r1 +=  ", FileSize";
            r4 += ", " + EntryID;
            r5 += ", FileSize=" + EntryID;

            EntryID = Utils.valNull(myData.MimeType);
            r1 +=  ", MimeType";
            r4 += ", " + EntryID;
            r5 += ", MimeType=" + EntryID;

            EntryID = Utils.valNull(myData.Notes);
            r1 += ", Notes";
            r4 += ", " + EntryID;
            r5 += ", Notes=" + EntryID;

            EntryID = Utils.valNull(myData.AttachmentType.ToString(), true);
            r1 +=  ", AttachmentType";
            r4 += ", " + EntryID;
            r5 += ", AttachmentType=" + EntryID;

            EntryID = Utils.valNull(myData.CreatedBy.ToString(), true);
            r1 += ", CreatedBy";
            r4 += ", " + EntryID;
            r5 += ", CreatedBy=" + EntryID;

            EntryID = Utils.valNull(Utils.ToDateString(myData.CreatedOn));
            r1 += ", CreatedOn";
            r4 += ", " + EntryID;
            r5 += ", CreatedOn=" + EntryID;

            // UpdatedBy and UpdatedOn are written as the literal null and IsDeleted as 0, ignoring
            // whatever the caller set.
            EntryID = "null";
            r1 +=  ", UpdatedBy";
            r4 += ", " + EntryID;
            r5 += ", UpdatedBy=" + EntryID;

            EntryID = "null";
            r1 +=  ", UpdatedOn";
            r4 += ", " + EntryID;
            r5 += ", UpdatedOn=" + EntryID;

            EntryID = "0";
            r1 +=  ", IsDeleted";
            r4 += ", " + EntryID;
            r5 += ", IsDeleted=" + EntryID;

            // Substring(2) strips the leading ", " from each list, and Substring(5) strips the
            // leading " and " from the condition.
            var r = await Utils.I("DrivingLicenseAppnAttachment", r1.Substring(2), r4.Substring(2), r5.Substring(2), r2.Substring(5).Replace(", ", "='+str("));

            return DTO.DrivingLicenseAppnAttachment(r);
        }

        public static async Task<DrivingLicenseAppn> Update(DrivingLicenseAppn drivingLicenseAppn)
        {
            // Reloads by EntryID; a null result or any count other than one throws.
            var dbRecords = await CRUD.DrivingLicenseAppn(drivingLicenseAppn.EntryID);
            if (dbRecords == null || dbRecords.Count != 1) throw new Exception("Record not found while trying to Update Id=");

            var dbRow = dbRecords[0];
            //2021-09-02 Concurrency check to ensure another user did not update the same record while we had this row loaded
            if (dbRow.SysRowVersion != drivingLicenseAppn.SysRowVersion)
                throw new Exception("Concurrency issues, another user already updated this record while you had it open on your computer. Refresh the page and try again.");

            //2023-06-18 restrict access to same-company records
            if (drivingLicenseAppn.UpdatedBy.HasValue && dbRow.CreatedBy.HasValue && dbRecords[0].CreatedBy.Value != drivingLicenseAppn.UpdatedBy.Value)
            {
                // Any row from this config lookup for the updater returns the stored row at once,
                // skipping the session and privilege checks.
                var  config = await DTO.Config("select CompanyID from UserData where EntryID  = " + drivingLicenseAppn.UpdatedBy.Value.ToString() + "");
                if (config != null && config.Count > 0) return dbRow;

                // Missing session values fall back to the text null. The privilege query below
                // runs only if the first matching user row is active and not deleted.
                var r = await DTO.UserData("SELECT * FROM [UserData] where UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and Session=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + " AND  CompanyID= " + dbRow.CreatedBy.Value.ToString()+ " and IsActive = " + 1.ToString() + " and IsDeleted=" + 0.ToString() + "");
                if (r != null && r.Count > 0 && r[0].IsActive && !r[0].IsDeleted) {
                    // ISNULL makes the query yield 0 when no privilege row exists, so a missing
                    // privilege and a disabled one both lead to the exception below.
                    var dt = await Utils.GetDTAsync("SELECT Top 1 Isnull((select Isnull(enable,0) from privileges where usertype=U.usertype and privilegeid like '%PaylocityDataReplacementFeature%' ),0) as enable FROM [UserData] U where UserEntryID = " + drivingLicenseAppn.UpdatedBy.Value.ToString() + " and CompanyID= " + dbRow.CreatedBy.Value.ToString () + "", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString () == "0" ) { 
                        throw new Exception("You don't have rights to Update");
                    }
                }
            }

            // Returns the stored row rather than the argument, so callers get database values.
            return dbRow;
        }


    }
}
