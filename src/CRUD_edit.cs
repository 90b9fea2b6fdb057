/*
 * Loads the stored ProbateLiabilitiesDistribution row that an incoming edit targets and checks
 * whether the edit may proceed. The row is fetched through the single-EntryID overload of
 * CRUD.ProbateLiabilitiesDistribution. Its row version must match the incoming one. When the
 * updater is not the creator, and no DataSecurity config applies, the database
 * DataSecurityPermission function decides. On success the stored row is returned.
 */
using System;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<ProbateLiabilitiesDistribution> Edit(ProbateLiabilitiesDistribution ProbateLiabilitiesDistribution)
        {
            try
            {
                var r = await CRUD.ProbateLiabilitiesDistribution(ProbateLiabilitiesDistribution.EntryID);
                // The EntryID lookup returns a list, so both a missing row and more than one row
                // count as not found.
                if (r == null || r.Count != 1) throw new Exception("عنصر غير موجود");
                var ProbateLiabilitiesDistribution_tmp = r[0];
                // Optimistic concurrency: the caller's SysRowVersion must still equal the stored
                // one, or someone saved the record since the caller loaded it.
                if (ProbateLiabilitiesDistribution_tmp.SysRowVersion != ProbateLiabilitiesDistribution.SysRowVersion) throw new Exception("لقد تم تعديل السجل بواسطة مستخدم اخر نرجاء اعادة تحميل البيانات");
                // The permission checks run only when both ids are known and differ, so a creator
                // editing their own row skips them.
                if ((ProbateLiabilitiesDistribution.UpdatedBy.HasValue && ProbateLiabilitiesDistribution_tmp.CreatedBy.HasValue && ProbateLiabilitiesDistribution_tmp.CreatedBy.Value != ProbateLiabilitiesDistribution.UpdatedBy.Value))
                {
                    //validate secuirty 
                    var Configs = await DTO.Config("select * from [Config] where key_ = 'DataSecurity' and (UserFK = " + ProbateLiabilitiesDistribution.UpdatedBy.Value.ToString() + " or UserFK is null)");
                    // Any DataSecurity config row for this user or for all users (UserFK null)
                    // skips the permission function entirely.
                    if (Configs == null || Configs.Count == 0)
                    {
                        var OwnershipUsers = await DTO.UserData("select *  from Users where EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + " and (dbo.GetHeadUserHierarchy(isnull(HierarchyID,0),'') like '%/' + cast(" + Utils.GetSessionValue(Sessions.SessionID) + " as varchar(100))+'/%' or " + ProbateLiabilitiesDistribution_tmp.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                        // The permission function is consulted only for an existing, active,
                        // non-deleted session user. With no such user the method falls through
                        // without throwing.
                        if (OwnershipUsers != null && OwnershipUsers.Count > 0 && OwnershipUsers[0].IsActive==true && OwnershipUsers[0].IsDeleted==false)
                        {
                            var tmp = await Utils.GetDTAsync("select [dbo].[DataSecurityPermission](" + ProbateLiabilitiesDistribution.UpdatedBy.Value.ToString() + "," + ProbateLiabilitiesDistribution_tmp.CreatedBy.Value.ToString() + ",'Distribution_Edit') ");
                            // An empty result or a first cell whose text is "False" rejects the
                            // edit.
                            if (tmp == null || tmp.Rows.Count == 0 || tmp.Rows[0][0].ToString() == "False") throw new Exception("حدث خطأ اثناء تنفيذ العمليه الحقق من المسئوليه");
                            tmp = null;
                        }
                        OwnershipUsers = null;
                    }
                    Configs = null;
                }
                return ProbateLiabilitiesDistribution_tmp;
            }
            catch (Exception ex)
            {
                // A bare throw rethrows with the original stack trace intact.
                throw;
            }
        }

    }
}
