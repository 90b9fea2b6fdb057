/*
 * Reads, deletes and audits ApplicationTemplate rows by building SQL strings for Utils helpers and
 * mapping the readers through DTO.ApplicationTemplate. The delete and audit methods each call
 * BusinessLogic.ValidateBeforePost and then VerifyApplicationTemplate. VerifyApplicationTemplate
 * reloads the stored row by EntryID and compares SysRowVersion. When the editor is not the
 * creator, it also runs a chain of config, user-data and contact-access queries that can throw.
 * The audit compares the posted object with that stored row field by field and calls Utils.K only
 * when at least one field differs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using System.Data;
using Newtonsoft.Json;
using System.Data.SqlClient;
using Newtonsoft.Json.Linq;
using System.Transactions;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<ApplicationTemplate>> ApplicationTemplate()
        {
            // Returns the first page using the default page number and size, with an empty filter.
            SqlDataReader drDB = await Utils.V(Models.ApplicationTemplate.ALL(@"", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ApplicationTemplate(drDB);
        }
        public static async Task<List<ApplicationTemplate>> ApplicationTemplate(int entryid)
        {
            // The list is empty when no row has this EntryID.
            SqlDataReader drDB = await Utils.V(@"select t.* from ApplicationTemplate t where t.EntryID=" + entryid.ToString(CultureInfo.InvariantCulture));
            return DTO.ApplicationTemplate(drDB);
        }
        public static async Task<List<ApplicationTemplate>> ApplicationTemplate(string applicationtypefk, string applicationitemfk)
        {
            int parsed;
            // Each key must be "0" or parse as an int, otherwise the call throws; for ("3","7")
            // the query ends "t.applicationitemfk=7" after "t.applicationtypefk=3". A null
            // argument throws a NullReferenceException at ToLower.
            if (applicationtypefk.ToLower() != @"0" && !int.TryParse(applicationtypefk, out parsed)) throw new Exception(@"Invalid application type !!");
            if (applicationitemfk.ToLower() != @"0" && !int.TryParse(applicationitemfk, out parsed)) throw new Exception(@"Invalid application item !!");
            SqlDataReader drDB = await Utils.V(@"select t.* from ApplicationTemplate t where t.applicationtypefk=" + applicationtypefk + @" and t.applicationitemfk=" + applicationitemfk);
            return DTO.ApplicationTemplate(drDB);
        }
        public static async Task<List<ApplicationTemplate>> ApplicationTemplate(string wComp, int pageNo, int pageSize)
        {
            SqlDataReader drDB = await Utils.V(Models.ApplicationTemplate.ALL(wComp, pageNo, pageSize));
            return DTO.ApplicationTemplate(drDB);
        }
        public static async Task<List<ApplicationTemplate>> ApplicationTemplate(string wComp, string orderBy, int isSass, int pageNo, int pageSize)
        {
            // orderBy is wrapped in single quotes with embedded quotes doubled, so O'Brien becomes
            // 'O''Brien'; it and isSass are appended after the ALL text as ", 'O''Brien', 1".
            SqlDataReader drDB = await Utils.V(Models.ApplicationTemplate.ALL(wComp, pageNo, pageSize) + @", '" + (orderBy ?? string.Empty).Replace(@"'", @"''") + @"', " + isSass.ToString(CultureInfo.InvariantCulture));
            return DTO.ApplicationTemplate(drDB);
        }
        /// <summary>
        /// Returns the stored row for postData.EntryID after the checks pass. It throws when the
        /// row count is not exactly one, when SysRowVersion differs, or when the owner chain fails.
        /// </summary>
        private static async Task<ApplicationTemplate> VerifyApplicationTemplate(ApplicationTemplate postData)
        {
            List<ApplicationTemplate> _inM;
            _inM = await Models.CRUD.ApplicationTemplate(postData.EntryID);
            if (_inM == null || _inM.Count != 1) throw new Exception(@"Your record not found !!");
            ApplicationTemplate _i = _inM[0];
            if (_i.SysRowVersion != postData.SysRowVersion) throw new Exception(@"Your record is depricated !!");
            // Only runs when both ids are set and differ; the same editor, or a missing id, skips
            // straight to the return.
            if (postData.UpdatedBy != null && _i.CreatedBy != null && _i.CreatedBy != postData.UpdatedBy)
            {
                // An IsSuperAdmin config for the editor skips the remaining checks.
                List<Config> listOfConfig = await DTO.Config(@" and userentryid=" + postData.UpdatedBy.ToString() + @" and code='IsSuperAdmin'");
                if (listOfConfig == null || listOfConfig.Count == 0)
                {
                    // The creator's user data must be found active and not deleted before the
                    // contact-access check applies; when it is not found, the update is allowed.
                    List<UserData> _userData = await DTO.UserData(@" and UserData.UserID " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @" and UserData.SessionID " + Utils.GetSessionValue(Sessions.SessionID, "0") + @" and userdata.EntryID=" + _i.CreatedBy.ToString() + @" and userdata.IsActive=" + 1.ToString() + @" and userdata.IsAdmin=" + 1.ToString());
                    if (_userData != null && _userData.Count > 0 && _userData[0].IsActive == true && _userData[0].IsDeleted != true)
                    {
                        DataTable dtCA = await Utils.GetDTAsync(@"select usercontactaccess.createdby as rtnfalse from usercontactaccess where usercontactaccess.isdeleted=0 and usercontactaccess.userfk=" + postData.UpdatedBy.ToString() + @" and usercontactaccess.contactfk=" + _i.CreatedBy.ToString() + @"", false, "", "");
                        // A usercontactaccess row must link the editor to the creator; a null
                        // table, an empty table or a "0" in the first cell throws "Invalid update
                        // operation".
                        if (dtCA == null || dtCA.Rows.Count == 0 || dtCA.Rows[0][0].ToString() == "0") throw new Exception(@"Invalid update operation");
                        dtCA = null;
                    }
                    _userData = null;
                }
                listOfConfig = null;
            }
            return _i;
        }
        /// <summary>
        /// Validates with CrudAction.Delete and verifies the row, then passes the table name and
        /// EntryID condition to Utils.M and returns its int.
        /// </summary>
        public static async Task<int> ApplicationTemplate(ApplicationTemplate postData)
        {
            await BusinessLogic.ValidateBeforePost(postData, Utils.CrudAction.Delete);
            string q = @"";
            string w = @"";
            await VerifyApplicationTemplate(postData);
            w = postData.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(w)) w = @"0";
            q += @" and t.EntryID=" + w;
            // Substring(5) drops " and " and Replace removes the "t." alias, so " and t.EntryID=9"
            // becomes "EntryID=9".
            return await Utils.M(Models.ApplicationTemplate.TABLE, q.Substring(5).Replace(@"t.", @""));
        }
        /// <summary>
        /// Collects "Name:value" in cTCmH for each field whose valNull form differs between the
        /// posted object and the stored row.
        /// </summary>
        public static async Task<List<ApplicationTemplate>> AuditApplicationTemplate(ApplicationTemplate postData)
        {
            await BusinessLogic.ValidateBeforePost(postData, Utils.CrudAction.Edit);
            string cTCmH = @"", cTVal = @"", cTCmHFR = @"", cTCmHTO = @"";
            ApplicationTemplate _i = await VerifyApplicationTemplate(postData);
            ApplicationTemplate _d = _i;
            _i = null;
            // cTCmHFR first holds EntryID for the WHERE clause, then is reused for each posted
            // value, while cTCmHTO holds the matching stored value.
            cTCmHFR = Utils.valNull(postData.EntryID.ToString(CultureInfo.InvariantCulture), true);
            cTVal += @" and t.EntryID=" + cTCmHFR;
            cTCmHFR = Utils.valNull(postData.ApplicationTypeFK.ToString(CultureInfo.InvariantCulture), true);
            cTCmHTO = Utils.valNull(_d.ApplicationTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (cTCmHFR != cTCmHTO) cTCmH += @"ApplicationTypeFK:" + cTCmHFR;
            cTCmHFR = Utils.valNull(postData.ApplicationItemFK.ToString(CultureInfo.InvariantCulture), true);
            cTCmHTO = Utils.valNull(_d.ApplicationItemFK.ToString(CultureInfo.InvariantCulture), true);
            if (cTCmHFR != cTCmHTO) cTCmH += @"ApplicationItemFK:" + cTCmHFR;
            cTCmHFR = Utils.valNull(postData.SortOrder);
            cTCmHTO = Utils.valNull(_d.SortOrder);
            if (cTCmHFR != cTCmHTO) cTCmH += @"SortOrder:" + cTCmHFR;
            cTCmHFR = Utils.valNull(postData.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            cTCmHTO = Utils.valNull(_d.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (cTCmHFR != cTCmHTO) cTCmH += @"IsRequired:" + cTCmHFR;
            cTCmHFR = Utils.valNull(postData.UpdatedBy.ToString(), true);
            cTCmHTO = Utils.valNull(_d.UpdatedBy.ToString(), true);
            if (cTCmHFR != cTCmHTO) cTCmH += @"UpdatedBy:" + cTCmHFR;
            cTCmHFR = Utils.valNull(Utils.ToDateString(postData.UpdatedOn));
            cTCmHTO = Utils.valNull(Utils.ToDateString(_d.UpdatedOn));
            if (cTCmHFR != cTCmHTO) cTCmH += @"UpdatedOn:" + cTCmHFR;
            cTCmHFR = Utils.valNull(postData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            cTCmHTO = Utils.valNull(_d.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (cTCmHFR != cTCmHTO) cTCmH += @"IsDeleted:" + cTCmHFR;
            _d = null;
            // Returns null rather than an empty list when nothing changed, so Utils.K is not
            // called.
            if (cTCmH == "") return null;
            // The WHERE text is stripped of " and " and of the "t." alias, as in the delete,
            // before it is passed to Utils.K with the change list.
            SqlDataReader dr = await Utils.K(Models.ApplicationTemplate.TABLE, cTCmH.Substring(2), cTVal.Substring(5).Replace(@"t.", @""));
            return DTO.ApplicationTemplate(dr);
        }
        public static async Task<List<ApplicationTemplate>> ApplicationTemplate(string wComp, int pageNo, int pageSize, string orderBy)
        {
            // orderBy is appended unchanged after the ALL text, so IsFilterCondition must accept
            // it first, otherwise the call throws.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            SqlDataReader drDB = await Utils.V(Models.ApplicationTemplate.ALL(wComp, pageNo, pageSize) + orderBy);
            return DTO.ApplicationTemplate(drDB);
        }
    }
}
