/*
 * Reads DrivingLicenseClass rows and creates or updates EventType rows by assembling SQL text.
 * Each read overload builds a query string, awaits Utils.V on it and hands the result to
 * DTO.DrivingLicenseClass, whose list it returns. GetForUpdate reloads a row by EntryID, compares
 * SysRowVersion and, when the updater is not the creator, runs permission lookups before returning
 * the stored row. C joins every EventType column into parallel name and value strings for I. U
 * compares each field with the stored row and sends only the changed assignments to K, returning
 * null when nothing changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using System.Globalization;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Reads the default page: an empty condition plus Utils.PageNumberDefault and
        /// Utils.PageSizeDefault.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<DrivingLicenseClass>> DrivingLicenseClass()
        {
            return DTO.DrivingLicenseClass(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DrivingLicenseClass.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }

        public async static System.Threading.Tasks.Task<List<DrivingLicenseClass>> DrivingLicenseClass(string CondSQL, int FromRecord, int ToRecord)
        {
            return DTO.DrivingLicenseClass(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DrivingLicenseClass.ALL(CondSQL, FromRecord, ToRecord)));
        }

        /// <summary>
        /// Adds two trailing arguments after the ALL text, with quotes doubled and null treated as
        /// empty; ExtraText "O'Neil" and ExtraID 7 add ", 'O''Neil', 7".
        /// </summary>
        public async static System.Threading.Tasks.Task<List<DrivingLicenseClass>> DrivingLicenseClass(string CondSQL, string ExtraText, int ExtraID, int FromRecord, int ToRecord)
        {
            return DTO.DrivingLicenseClass(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DrivingLicenseClass.ALL(CondSQL, FromRecord, ToRecord) + ", '" + (ExtraText ?? "").Replace("'", "''") + "', " + ExtraID.ToString(CultureInfo.InvariantCulture)));
        }

        public async static System.Threading.Tasks.Task<List<DrivingLicenseClass>> DrivingLicenseClass(string CondSQL, int FromRecord, int ToRecord, string SQLSuffix)
        {
            // The suffix is appended only after IsFilterCondition accepts it; a rejected suffix
            // throws before any query runs.
            if (!IsFilterCondition(SQLSuffix)) throw new Exception("Invalid filter");
            return DTO.DrivingLicenseClass(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DrivingLicenseClass.ALL(CondSQL, FromRecord, ToRecord) + SQLSuffix));
        }


        //Return entry
        public async static System.Threading.Tasks.Task<List<DrivingLicenseClass>> DrivingLicenseClass(int EntryID)
        {
            // EntryID is an int written with the invariant culture, so the WHERE clause holds only
            // digits and a possible minus sign.
            return DTO.DrivingLicenseClass(await ErpWeb.Services.MyCode.Utils.V("select * from vw_DrivingLicenseClass where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        //Return entry
        public async static System.Threading.Tasks.Task<List<DrivingLicenseClass>> DrivingLicenseClass(string EventTypeName)
        {
            // EventTypeName must not be null, since ToLower is called on it. The literal "null" in
            // any case selects rows whose name IS NULL, and any other name longer than 150
            // characters is rejected.
            if (EventTypeName.ToLower() != "null" && EventTypeName.Length > 150) throw new Exception("Invalid event type name");
            // For "NULL" the query ends "where EventTypeName IS NULL"; otherwise it ends "= " plus
            // the SingleQuotesExceptNull form of the name.
            return DTO.DrivingLicenseClass(await ErpWeb.Services.MyCode.Utils.V("select * from vw_DrivingLicenseClass where EventTypeName" + (EventTypeName.ToLower() == "null" ? " IS NULL" : " = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(EventTypeName))));
        }

        /// <summary>
        /// Returns the stored row for rec.EntryID once every check passes, and throws at the first
        /// check that fails.
        /// </summary>
        public async static System.Threading.Tasks.Task<DrivingLicenseClass> GetForUpdate(DrivingLicenseClass rec)
        {
            var rt = await DrivingLicenseClass(rec.EntryID);
            // Exactly one row must match; zero rows or several both give "Entry not found.". A
            // SysRowVersion that differs from rec's then means the row was saved after rec was
            // read.
            if (rt == null || rt.Count != 1) throw new Exception("Entry not found.");
            var ent = rt[0];

            //Validations
            if (ent.SysRowVersion != rec.SysRowVersion) throw new Exception("The record was updated by another user. Access the record again.");

            // The cross-user checks run only when both UpdatedBy and CreatedBy have values and
            // differ; otherwise the row is returned at once.
            if (rec.UpdatedBy.HasValue && ent.CreatedBy.HasValue && ent.CreatedBy.Value != rec.UpdatedBy.Value)
            {
                //Only users with adequate permissions can edit records created by other users
                var UserOperationsPermissions = await DTO.Config(" and entryid = " + rec.UpdatedBy.Value.ToString());
                // Any Config row for the updater's entry ID skips the remaining checks and lets
                // the stored row through.
                if (UserOperationsPermissions == null || UserOperationsPermissions.Count == 0)
                {
                    // The session user ID and session ID default to the text "null" when absent;
                    // only the session ID is quoted.
                    var usupFullData = await DTO.UserData(" and userentryid = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and superuser = 1 and sessionid = '" +
                        ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "' and childentryid = " + ent.CreatedBy.Value.ToString() + " and fromrecord = 1 and torecord = 1");
                    // Only an active, non-deleted first UserData row leads to the IsAdminRole
                    // lookup; with no such row the stored row is returned without denial.
                    if (usupFullData != null && usupFullData.Count > 0 && usupFullData[0].IsActive && !usupFullData[0].IsDeleted)
                    {
                        var userHH = await ErpWeb.Services.MyCode.Utils.GetDTAsync("select IsAdminRole from config where entryid = " + rec.UpdatedBy.Value.ToString() + " and childentryid = " + ent.CreatedBy.Value.ToString() + " and fromrecord = 1 and torecord = 1", false, "", "");
                        // Access is denied when the lookup yields no row or its first cell reads
                        // "0".
                        if (userHH == null || userHH.Rows.Count == 0 || userHH.Rows[0][0].ToString() == "0")
                            throw new Exception("Access denied by user admin role for this concept.");
                    }
                }
            }
            return ent;
        }

        //Create
        public async static System.Threading.Tasks.Task<List<EventType>> C(EventType rec)
        {
            // Validation runs before any SQL is built, so an exception there stops the insert.
            await BusinessLogic.ValidateBeforePost(rec, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string fv = "";
            string strFS = "";
            string val = "";
            string strFV = "";
            string fs = "";
            // 'EventTypeName'
            val = ErpWeb.Services.MyCode.Utils.valNull(rec.EventTypeName);
            strFS = strFS + " and EventTypeName = " + val;
            strFV = strFV + ", " + val;
            fv += ", EventTypeName";
            fs = fs + ", EventTypeName: " + val;
            // 'CreatedBy'
            val = ErpWeb.Services.MyCode.Utils.valNull(rec.CreatedBy.ToString(), true);
            strFV = strFV + ", " + val;
            fv += ", CreatedBy";
            fs = fs + ", CreatedBy: " + val;
            // 'CreatedOn'
            val = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(rec.CreatedOn));
            strFV = strFV + ", " + val;
            fv += ", CreatedOn";
            fs = fs + ", CreatedOn: " + val;
            // 'UpdatedBy'
            val = "null";
            strFV = strFV + ", " + val;
            fv += ", UpdatedBy";
            fs = fs + ", UpdatedBy: " + val;
            // 'UpdatedOn'
            val = "null";
            strFV = strFV + ", " + val;
            fv += ", UpdatedOn";
            fs = fs + ", updatedon: " + val;
            // 'IsDeleted'
            val = "0";
            strFV = strFV + ", " + val;
            fv += ", IsDeleted";
            fs = fs + ", isdeleted: " + val;

            // Substring(2) strips the leading ", " and Substring(5) the leading " and ". For
            // example, ", EventTypeName, CreatedBy" becomes "EventTypeName, CreatedBy". Each
            // string got at least one entry above, so neither call runs short.
            var res1 = await ErpWeb.Services.MyCode.Utils.I("EventType", fv.Substring(2), strFV.Substring(2), fs.Substring(2), strFS.Substring(5).Replace("IsActive, ", ""));
            var res2 = DTO.EventType(res1);
            return res2;
        }

        //Edit
        public async static System.Threading.Tasks.Task<List<EventType>> U(EventType rec)
        {
            // Validation precedes the stored-row lookup, so an invalid record never reaches the
            // database.
            await BusinessLogic.ValidateBeforePost(rec, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string fv = "";
            string strFV = "";
            string fs = "";
            string strFS = "";

            // ent is the stored row; its values are the baseline for every comparison below.
            EventType ent = await VerifyRecordAccess(rec);
            // Here fs holds each new value and strFS the stored one, while strFV holds the " and
            // EntryID = id" condition and fv the SET list.
            fs = ErpWeb.Services.MyCode.Utils.valNull(rec.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strFV = strFV + " and EntryID = " + fs;
            // 'EventTypeName'
            fs = ErpWeb.Services.MyCode.Utils.valNull(rec.EventTypeName);
            strFS = ErpWeb.Services.MyCode.Utils.valNull(ent.EventTypeName);
            // A column is added only when its normalised text differs. Renaming alone gives fv ",
            // EventTypeName = " plus the new value.
            if (fs != strFS) fv = fv + ", EventTypeName = " + fs;
            // 'UpdatedBy'
            fs = ErpWeb.Services.MyCode.Utils.valNull(rec.UpdatedBy.ToString(), true);
            strFS = ErpWeb.Services.MyCode.Utils.valNull(ent.UpdatedBy.ToString(), true);
            if (fs != strFS) fv = fv + ", UpdatedBy = " + fs;
            // 'UpdatedOn'
            fs = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(rec.UpdatedOn));
            strFS = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ent.UpdatedOn));
            if (fs != strFS) fv = fv + ", updatedon = " + fs;
            // 'IsDeleted'
            fs = ErpWeb.Services.MyCode.Utils.valNull(rec.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strFS = ErpWeb.Services.MyCode.Utils.valNull(ent.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (fs != strFS) fv = fv + ", isdeleted = " + fs;
            // With no changed column nothing is written and null is returned, so callers must
            // handle a null list.
            if (fv == "") return null;

            // The leading ", " and " and " are stripped before K receives the SET list and the
            // condition.
            var res = await ErpWeb.Services.MyCode.Utils.K("EventType", fv.Substring(2), strFV.Substring(5).Replace("IsActive, ", ""));
            var recResult = DTO.EventType(res);
            return recResult;
        }
    }
}
