/*
 * Validates edits of CacBodMeetingAttachmentType, reads attachment-type rows through several
 * overloads, and inserts CacBodMeetingAttendance rows. The Update method writes nothing: it
 * reloads the stored type by EntryID, rejects a stale SysRowVersion, runs a permission chain when
 * a different user edits, and returns the stored record. The read overloads build query text,
 * optionally add a condition that must pass IsFilterCondition, and map the reader through DTO.
 * Create builds column, value, SET and match fragments in one pass and hands them to Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The permission chain runs only when UpdatedBy and the stored CreatedBy are both set and
        /// differ. A Config entry for the updating user ends the checks. Otherwise, if the UserData
        /// query returns an active, undeleted first row, the Upload permission count for the roles
        /// of both users must be above zero. An empty UserData result lets the edit through.
        /// </summary>
        public static async Task<CacBodMeetingAttachmentType>Update(CacBodMeetingAttachmentType c)
        {
                var l=await CacBodMeetingAttachmentType(c.EntryID);
                if(l==null||l.Count!=1)throw new Exception("Not Found here 2608");
                var m=l[0];
                if(m.SysRowVersion!=c.SysRowVersion)
                    throw new Exception("Concurrency Error Detected, Please refetch the latest copy and make changes and post to save your work.");
                if(c.UpdatedBy != null &&
                    m.CreatedBy != null &&
                    (
                    m.CreatedBy.Value!=c.UpdatedBy.Value))
                {
                    var Pm= await DTO.Config("select * from config where category='PageLevelUpdatePermision' and code='"+c.UpdatedBy.Value.ToString()+"'");
                    if(Pm==null || Pm.Count == 0)
                    {
                        var UserLst=await DTO.UserData("select RoleFk from UserData inner join cacgroupjobs on ToJobFK= UserEntryID and cacgroupjobs.IsDeleted=0 and CacGroupFK in (SelectCacGroupFKs) where UserEntryID = "+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")+"  and SessionFK = "+ MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")+ "  AND ToJobFK ="+ m.CreatedBy.Value.ToString()+ "  union union select roleFK from UserData inner join userroles on ToJobFK = UserEntryID and UserRoles.IsDeleted = 0 and RoleFK in (selectroleFKs) where UserEntryID = "+ 1.ToString() + " and SessionFK = "+1.ToString());
                        if(UserLst!=null&&UserLst.Count>0&&UserLst[0].IsActive&&!UserLst[0].IsDeleted)
                        {
                            // The CASE yields 1 when at least one matching permission row exists
                            // and 0 otherwise. A "0", an empty table or a null table all lead to
                            // the exception.
                            var dt=await GetDTAsync("select case when (select COUNT(*) from UserPermissions where IsDeleted=0 and permissionName='Upload' and RoleFk in (select RoleFK from UserRoles where IsDeleted=0 and ToJobFK in ("+c.UpdatedBy.Value.ToString()+", "+m.CreatedBy.Value.ToString()+"))) > 0 then 1 else 0 end as result", false, "", "");
                            if(dt==null||dt.Rows.Count==0||dt.Rows[0][0].ToString()=="0")
                            {
                                throw new Exception("Record can only be edited by super user or original creator");
                            }
                        }
                    }
                }
                return m;
        }
        /// <summary>
        /// Empty search with the shared default page number and size.
        /// </summary>
        public static async Task<List<CacBodMeetingAttachmentType>> CacBodMeetingAttachmentType() =>
            DTO.CacBodMeetingAttachmentType(await V(ErpWeb.Services.Models.CacBodMeetingAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        /// <summary>
        /// Invariant-culture formatting keeps the id free of locale characters. Update expects
        /// exactly one row back from this call.
        /// </summary>
        public static async Task<List<CacBodMeetingAttachmentType>> CacBodMeetingAttachmentType(Int32 EntryID) => 
            DTO.CacBodMeetingAttachmentType(await V("SELECT * FROM CacBodMeetingAttachmentType WHERE EntryId = " + EntryID.ToString(CultureInfo.InvariantCulture)));


        /// <summary>
        /// A string longer than 150 characters throws before any query runs, and a null xpr throws
        /// NullReferenceException at ToLower. The text then reaches the
        /// CacBodMeetingAttachmentTypeGet procedure through SingleQuotesExceptNull.
        /// </summary>
        public static async Task<List<CacBodMeetingAttachmentType>> CacBodMeetingAttachmentType(String xpr)
        {
            if (xpr.ToLower() != "null" && xpr.Length > 150)
                throw new Exception("Exception; Invalid Request....contact system admin");
            return DTO.CacBodMeetingAttachmentType(await V("EXEC CacBodMeetingAttachmentTypeGet " + SingleQuotesExceptNull(xpr)));
        }

        public static async Task<List<CacBodMeetingAttachmentType>> CacBodMeetingAttachmentType(String e, Int32 f, Int32 l) =>
            DTO.CacBodMeetingAttachmentType(await V(ErpWeb.Services.Models.CacBodMeetingAttachmentType.ALL(e, f, l)));

        /// <summary>
        /// The throw expression inside the conditional rejects g, before any query is sent,
        /// whenever IsFilterCondition fails.
        /// </summary>
        public static async Task<List<CacBodMeetingAttachmentType>> CacBodMeetingAttachmentType(String e, Int32 f, Int32 l, String g) =>
            DTO.CacBodMeetingAttachmentType(await V(ErpWeb.Services.Models.CacBodMeetingAttachmentType.ALL(e, f, l)+(IsFilterCondition(g) ? g : throw new Exception("Invalid filter"))));
        /// <summary>
        /// Appends " AND ", the checked condition and a limit clause. Example: s "x=1" and d 10 add
        /// " AND x=1 limit 10" to the ALL text.
        /// </summary>
        public static async Task<List<CacBodMeetingAttachmentType>> CacBodMeetingAttachmentType(String e, String s, Int32 d, Int32 f, Int32 l) =>
            DTO.CacBodMeetingAttachmentType(await V(ErpWeb.Services.Models.CacBodMeetingAttachmentType.ALL(e, f, l) + " AND " + (IsFilterCondition(s) ? s : throw new Exception("Invalid filter"))+" limit "+ d.ToString(CultureInfo.InvariantCulture)));

        /// <summary>
        /// Only CacBodMeetingFK and CacAffiliatesFK enter the match clause vq. Statement and
        /// Pattern are inserted as null and IsDeleted as 0, whatever c holds.
        /// </summary>
        public static async Task<List<CacBodMeetingAttendance>> Create(CacBodMeetingAttendance c)
        {
                await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Create);
                string vl = "";
                string vq = "";
                string vr = "";
                string vs = "";
                string Field = c.CacBodMeetingFK.ToString(CultureInfo.InvariantCulture).valNull(true);
                vq = vq + " AND CacBodMeetingFK = " + Field;
                vs = vs + ", " + Field;
                vl = vl + ", CacBodMeetingFK";
                vr = vr + ", CacBodMeetingFK = " + Field;
                Field = c.CacAffiliatesFK.ToString(CultureInfo.InvariantCulture).valNull(true);
                vq = vq + " AND CacAffiliatesFK = " + Field;
                vs = vs + ", " + Field;
                vl = vl + ", CacAffiliatesFK";
                vr = vr + ", CacAffiliatesFK = " + Field;
                Field = c.AlternateFK.ToString().valNull(true);
                vs = vs + ", " + Field;
                vl = vl + ", AlternateFK";
                vr = vr + ", AlternateFK = " + Field;
                Field =c.CreatedBy.ToString().valNull(true);
                vs = vs + ", " + Field;
                vl = vl + ", CreatedBy";
                vr = vr + ", CreatedBy = " + Field;
                Field = c.CreatedOn.ToDateString().valNull();
                vs = vs + ", " + Field;
                vl = vl + ", CreatedOn";
                vr = vr + ", CreatedOn = " + Field;
                Field = "null";
                vs = vs + ", " + Field;
                vl = vl + ", Statement";
                vr = vr + ", Statement = " + Field;
                Field = "null";
                vs = vs + ", " + Field;
                vl = vl + ", Pattern";
                vr = vr + ", Pattern = " + Field;
                Field = "0";
                vs = vs + ", " + Field;
                vl = vl + ", IsDeleted";
                vr = vr + ", IsDeleted = " + Field;
                // Substring(2) and Substring(5) strip the leading separators, and &#39; in the
                // match clause becomes a doubled single quote. The reader is disposed when the
                // using block ends, so DTO has to read every row before it returns.
                using (var dataReader = await Utils.I("CacBodMeetingAttendance", vl.Substring(2), vs.Substring(2), vr.Substring(2), vq.Substring(5).Replace("&#39;", "''")))
                    return DTO.CacBodMeetingAttendance(dataReader);                
        }
    }
}
