/*
 * Builds SQL text for inserting, updating and deleting XSysCategoryMenu rows, hands it to the
 * Utils helpers, and maps the returned reader into model lists through DTO.XSysCategoryMenu. Every
 * write first awaits BusinessLogic.ValidateBeforePost with the matching CrudAction. Edit and
 * delete then call CheckUserAccessAsync, which reloads the stored row by EntryID through the
 * private single-row query. That call must succeed before any SQL is sent, and the row it returns
 * is what Edit compares against. Values are formatted with Utils.valNull and joined into the
 * statement text.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Configuration;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Four strings grow in step: c is the column list, v the value list, v3 the column = value
        /// text, and p the ' and '-joined conditions. p covers only CategoryFK, ObjectMenuFK,
        /// ControllerName, ActionName and MenuName; role and audit columns are left out of it.
        /// </summary>
        public async static Task<List<XSysCategoryMenu>> CreateAsync(XSysCategoryMenu obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);
            string c = "";
            string p = "";
            string v2 = "";
            string v = "";
            string v3 = "";
            // Key and numeric fields pass true as the second argument to valNull, while text and
            // date fields leave it out.
            v2 = Utils.valNull(obj.CategoryFK.ToString(CultureInfo.InvariantCulture), true);
            p += @" and CategoryFK " + @"=" + @"" + v2;
            v += @"," + v2;
            c += @" CategoryFK,";
            v3 += @" CategoryFK " + @"=" + @"" + v2;
            v2 = Utils.valNull(obj.ObjectMenuFK.ToString(), true);
            p += @" and ObjectMenuFK " + @"=" + @"" + v2;
            v += @"," + v2;
            c += @" ObjectMenuFK,";
            v3 += @" ObjectMenuFK " + @"=" + @"" + v2;
            v2 = Utils.valNull(obj.ACLRoleFK.ToString(), true);
            v += @"," + v2;
            c += @" ACLRoleFK,";
            v3 += @" ACLRoleFK " + @"=" + @"" + v2;
            v2 = Utils.valNull(obj.CreatedBy.ToString(), true);
            v += @"," + v2;
            c += @" CreatedBy,";
            v3 += @" CreatedBy " + @"=" + @"" + v2;
            v2 = Utils.valNull(Utils.ToDateString(obj.CreatedOn));
            v += @"," + v2;
            c += @" CreatedOn,";
            v3 += @" CreatedOn " + @"=" + @"" + v2;
            // On create, UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0,
            // whatever the object holds.
            v2 = @"null";
            v += @"," + v2;
            c += @" UpdatedBy,";
            v3 += @" UpdatedBy " + @"=" + @"" + v2;
            v2 = @"null";
            v += @"," + v2;
            c += @" UpdatedOn,";
            v3 += @" UpdatedOn " + @"=" + @"" + v2;
            v2 = @"0";
            v += @"," + v2;
            c += @" IsDeleted,";
            v3 += @" IsDeleted " + @"=" + @"" + v2;
            v2 = Utils.valNull(obj.ControllerName);
            p += @" and ControllerName " + @"=" + @"" + v2;
            v += @"," + v2;
            c += @" ControllerName,";
            v3 += @" ControllerName " + @"=" + @"" + v2;
            v2 = Utils.valNull(obj.ActionName);
            p += @" and ActionName " + @"=" + @"" + v2;
            v += @"," + v2;
            c += @" ActionName,";
            v3 += @" ActionName " + @"=" + @"" + v2;
            v2 = Utils.valNull(obj.MenuName);
            p += @" and MenuName " + @"=" + @"" + v2;
            v += @"," + v2;
            c += @" MenuName,";
            v3 += @" MenuName " + @"=" + @"" + v2;
            // The trim drops the final comma and space from c, Substring(1) drops the leading
            // comma from v, and Substring(5) drops the leading ' and ' from p. Quoted 'null' then
            // becomes bare null in p. Example: values formatted as 4 and 9 give ' and CategoryFK
            // =4 and ObjectMenuFK =9...', which becomes 'CategoryFK =4 and ObjectMenuFK =9...'.
            SqlDataReader dr = await Utils.I("XSysCategoryMenu", c.TrimEnd(',', ' '), v.Substring(1), v3.Substring(1), p.Substring(5).Replace(@"'null'", @"null"));
            return DTO.XSysCategoryMenu(dr);
        }
        /// <summary>
        /// Sends only the columns whose formatted new value differs from the stored row returned by
        /// CheckUserAccessAsync, so unchanged fields are not part of the update.
        /// </summary>
        public async static Task<List<XSysCategoryMenu>> EditAsync(XSysCategoryMenu obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);
            string v = "";
            string v2 = "";
            string v3 = "";
            string s = "";
            XSysCategoryMenu _old;
            // This must run before the comparison. It throws on a missing row, a row-version
            // mismatch or a denied cross-user edit, and its result is the baseline for every
            // column check below.
            _old = await CheckUserAccessAsync(obj);
            v2 = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            v3 += @" EntryID " + @"=" + @"" + v2;
            v2 = Utils.valNull(obj.CategoryFK.ToString(CultureInfo.InvariantCulture), true);
            v = Utils.valNull(_old.CategoryFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides go through the same valNull formatting, so the SQL text is compared.
            // Example: 4 against 4 adds nothing, while a new 5 against a stored 4 adds ',
            // CategoryFK =5'.
            if (v2 != v)
                s += @", CategoryFK " + @"=" + @"" + v2;
            v2 = Utils.valNull(obj.ObjectMenuFK.ToString(), true);
            v = Utils.valNull(_old.ObjectMenuFK.ToString(), true);
            if (v2 != v)
                s += @", ObjectMenuFK " + @"=" + @"" + v2;
            v2 = Utils.valNull(obj.ACLRoleFK.ToString(), true);
            v = Utils.valNull(_old.ACLRoleFK.ToString(), true);
            if (v2 != v)
                s += @", ACLRoleFK " + @"=" + @"" + v2;
            // CreatedBy and CreatedOn are never compared, so an edit cannot change them.
            v2 = Utils.valNull(obj.UpdatedBy.ToString(), true);
            v = Utils.valNull(_old.UpdatedBy.ToString(), true);
            if (v2 != v)
                s += @", UpdatedBy " + @"=" + @"" + v2;
            v2 = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
            v = Utils.valNull(Utils.ToDateString(_old.UpdatedOn));
            if (v2 != v)
                s += @", UpdatedOn " + @"=" + @"" + v2;
            v2 = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            v = Utils.valNull(_old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (v2 != v)
                s += @", IsDeleted " + @"=" + @"" + v2;
            v2 = Utils.valNull(obj.ControllerName);
            v = Utils.valNull(_old.ControllerName);
            if (v2 != v)
                s += @", ControllerName " + @"=" + @"" + v2;
            v2 = Utils.valNull(obj.ActionName);
            v = Utils.valNull(_old.ActionName);
            if (v2 != v)
                s += @", ActionName " + @"=" + @"" + v2;
            v2 = Utils.valNull(obj.MenuName);
            v = Utils.valNull(_old.MenuName);
            if (v2 != v)
                s += @", MenuName " + @"=" + @"" + v2;
            // When no column changed, the method returns null instead of a list and sends no
            // update, so callers must handle null.
            if (s == "") return null;
            // Substring(2) removes the leading ', ' from the SET list, and Substring(1) removes
            // the leading space of the EntryID condition.
            SqlDataReader dr = await Utils.K("XSysCategoryMenu", s.Substring(2), v3.Substring(1).Replace(@"'null'", @"null"));
            return DTO.XSysCategoryMenu(dr);
        }
        /// <summary>
        /// Deletes by EntryID only, after the same validation and access check as Edit. The stored
        /// row is loaded only so that CheckUserAccessAsync can throw, and the count from Utils.M is
        /// returned unchanged.
        /// </summary>
        public async static Task<int> DeleteAsync(XSysCategoryMenu obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);
            string v = "";
            string v2;
            XSysCategoryMenu _old;
            _old = await CheckUserAccessAsync(obj);
            v2 = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(v2))
            {
                v2 = @"null";
            }
            v += @" EntryID " + @"=" + @"" + v2;

            // Substring(1) drops the leading space, so EntryID 12 gives 'EntryID =12'.
            return await Utils.M("XSysCategoryMenu", v.Substring(1).Replace(@"'null'", @"null"));
        }
        /// <summary>
        /// Returns the stored row when the caller's row version matches and the cross-user rules
        /// allow the edit; otherwise it throws. EditAsync and DeleteAsync both depend on it.
        /// </summary>
        public async static Task<XSysCategoryMenu> CheckUserAccessAsync(XSysCategoryMenu obj)
        {
            List<ErpWeb.Services.Models.XSysCategoryMenu> l;
            XSysCategoryMenu lRecord;
            l = await XSysCategoryMenu(obj.EntryID);
            // Exactly one row must match the EntryID; zero rows and several rows both throw YZ12F.
            if (l == null || l.Count != 1)
                throw new Exception(@"Invalid data or concurrency violation- YZ12F");
            lRecord = l[0];
            // The caller's SysRowVersion must equal the stored one, so a row saved by someone else
            // since it was loaded is rejected with YZ123.
            if (lRecord.SysRowVersion != obj.SysRowVersion)
                throw new Exception(@"Invalid data or concurrency violation.Data has been updated by someone else. Please reload the record and edit it, or contact administrator. - YZ123");
            // The extra checks run only when both ids are present and the editor is not the
            // creator. A null UpdatedBy, or a creator editing their own row, goes straight to the
            // return.
            if (obj.UpdatedBy != null && lRecord.CreatedBy != null && lRecord.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                List < Config> lConfig;
                List<UserData> lUserData;
                // Any Config row whose name fits the Configurable_..._XSysCategoryMenu_EntryID
                // pattern and whose Value equals the editor id exempts the editor from the checks
                // below.
                lConfig = await DTO.Config(@"select * from config where name like 'Configurable_%_XSysCategoryMenu_EntryID' and Value='" + obj.UpdatedBy.Value.ToString() + @"'");
                if (lConfig == null || lConfig.Count == 0)
                {
                    // Unions the session user, matched through ParentUserDataFK and the session id
                    // as level 0, with the record's creator as level 1, capped at 100 rows. Only
                    // the first row's IsActive and IsDeleted decide whether the parent check runs.
                    lUserData = await DTO.UserData(@"select top 100 * from (select  0 [Level],a.Email, isnull(a.FirstName,'') +' '+ isnull(a.LastName,'') [FullName], 
a.*, 'UN' [Action] from UserData a, UserData b where a.ParentUserDataFK=b.EntryID and a.EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, @"null") + @" and b.SessionID=N'" + Utils.GetSessionValue(Sessions.SessionID, @"null") + @"'
" + @" union
select 1 [Level],a.Email, isnull(a.FirstName,'') +' '+ isnull(a.LastName,'') [FullName], 
a.*, 'UN' [Action] from UserData a where a.EntryID=" + lRecord.CreatedBy.Value.ToString() + @")
 a  where a.Level in (0," + 1.ToString() + @") and [Action] ='UN' and 1=" + 1.ToString());
                    // An empty result, or an inactive or deleted first row, skips the parent check
                    // and returns the record.
                    if (lUserData != null && lUserData.Count > 0 && lUserData[0].IsActive && !lUserData[0].IsDeleted)
                    {
                        DataTable dt;
                        // Example: UpdatedBy 7 on a row created by 3 needs a UserData row with
                        // EntryID 7 and ParentUserDataFK 3. If there is no such row, or its Active
                        // reads 0, E770 is thrown.
                        dt=await Utils.GetDTAsync(@"select Active from UserData where EntryID=" + obj.UpdatedBy.Value.ToString() + @" and ParentUserDataFK=" + lRecord.CreatedBy.Value.ToString() + @"
" + @"", false);
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("Invalid access- Change Request Finsihed: Manager Can Not Edit Resource's Record- /*CustomCode*/E770");
                        }
                        dt = null;
                    }
                    lUserData = null;
                }
                lConfig = null;
            }
            return lRecord;
        }
        /// <summary>
        /// Single-row lookup by EntryID, used by CheckUserAccessAsync, which requires exactly one
        /// result.
        /// </summary>
        private async static Task<List<XSysCategoryMenu>> XSysCategoryMenu(int pID)
        {
            SqlDataReader dr = await Utils.V(@" select * from XSysCategoryMenu where EntryID=" + pID.ToString(CultureInfo.InvariantCulture));
            return DTO.XSysCategoryMenu(dr);
        }
        /// <summary>
        /// Returns the first page at the default page size, built by XSysCategoryMenu.ALL with an
        /// empty filter.
        /// </summary>
        async static public Task<List<XSysCategoryMenu>> XSysCategoryMenu()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.XSysCategoryMenu.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.XSysCategoryMenu(dr);
        }
    }
}
