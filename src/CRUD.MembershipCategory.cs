/*
 * Loads membership category records by building query text with MembershipCategory.ALL, running it
 * through Utils.V and mapping the rows with DTO.MembershipCategory. The overloads differ only in
 * how the filter, paging and extra conditions are put together. GetCurrent reloads one record by
 * id and rejects it if its row version differs from the caller's copy. When the updater is not the
 * creator, it also checks a config setting, the creator's user row and shared roles before
 * returning the stored record.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<MembershipCategory> GetCurrent(MembershipCategory category)
        {
            // Exactly one row is required, so a missing id and a duplicate id both end in the same
            // exception.
            List<MembershipCategory> C = await CRUD.MembershipCategory(category.EntryID);
            if (C == null || C.Count != 1) throw new Exception("Category id not found");
            MembershipCategory current = C[0];
            // A differing SysRowVersion means the stored row changed after the caller read it, so
            // the stale copy is refused.
            if (current.SysRowVersion != category.SysRowVersion)
                throw new Exception("SysRowVersion not match, Data source was changed.");
            // The rights checks run only when both ids have values and differ, so a creator
            // editing their own record skips them.
            if (category.UpdatedBy != null && current.CreatedBy != null)
                if (current.CreatedBy.Value != category.UpdatedBy.Value)
                {
                    // Any returned row means the setting is enabled for a role the updater holds,
                    // and the edit is then allowed with no further checks.
                    List<Config> config = await DTO.Config("select top 1 SettingValue from [Config] where SettingName = 'EnableToAccessNOnOwnData' and SettingValue = '1' and UserEntryID in (select RoleEntryID from [UserRole] where RoleName in (select RoleName from [UserRole] where UserEntryID=" + category.UpdatedBy.Value.ToString() + "))");
                    if (config == null || config.Count == 0)
                    {

                        List<UserData> U = await DTO.UserData("select Mast.*, UR.RoleName from [User] Mast left outer join [UserRole] UR on Mast.EntryID=UR.UserEntryID and UR.SessionID='"
                            + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "' and UR.SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + @"'
                            where Mast.EntryID = '" + current.CreatedBy.Value.ToString() + @"' and Mast.IsActive = " + 1.ToString() + @"
                                and Mast.IsDeleted = " + 0.ToString());
                        // If the creator is not found, inactive or deleted, no exception is raised
                        // and the stored record is returned.
                        if (U != null && U.Count > 0 && U[0].IsActive && !U[0].IsDeleted)
                        {
                            // Selects the updater's UserRole rows whose role name the creator also
                            // holds, leaving out names listed in Role or in RolePermission for
                            // 'AccessNonOwnData' with IsActive = 1 and IsDeleted = 1.
                            DataTable AM = await ErpWeb.Services.MyCode.Utils.GetDTAsync(@"select * from [UserRole] where UserEntryID = '" + category.UpdatedBy.Value.ToString()
                                + @"' and RoleName in (Select RoleName from [UserRole] where UserEntryID = '"
                                + current.CreatedBy.Value.ToString() + @"') and RoleName not in (select RoleName from Role where IsActive = 1 and IsDeleted = 1)
                            and RoleName not in (select RoleName from RolePermission where Permission = 'AccessNonOwnData'
                                and IsActive = 1 and IsDeleted = 1)", false, "", "");
                            // No shared role row, or a first column reading "0", refuses the edit.
                            if (AM == null || AM.Rows.Count == 0 || AM.Rows[0][0].ToString() == "0")
                            {
                                throw new Exception("You have no rights to this document to edit.");
                            }
                        }
                    }
                }
            return current;
        }

        public static async Task<List<MembershipCategory>> MembershipCategory()
        {
            // Uses an empty filter with the default page number and page size.
            return DTO.MembershipCategory(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.MembershipCategory.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }

        public static async Task<List<MembershipCategory>> MembershipCategory(int EntryID)
        {
            // Invariant culture keeps the id as plain digits in the query text.
            return DTO.MembershipCategory(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.MembershipCategory.ALL(EntryID.ToString(CultureInfo.InvariantCulture))));
        }

        public static async Task<List<MembershipCategory>> MembershipCategory(string EntryIDOping, string SysRowVersionOping)
        {
            int EntryID;
            DateTime SysRowVersion;
            // A value of "undefined", in any case, means no condition on that column. Any other
            // value must parse or an exception is thrown. The parsed values are not used, and the
            // raw text goes into the condition.
            if (EntryIDOping.ToLower() != "undefined" && !Int32.TryParse(EntryIDOping, out EntryID))
                throw new Exception("Invalid Parameter 'EntryID'");
            if (SysRowVersionOping.ToLower() != "undefined" && !DateTime.TryParse(SysRowVersionOping, out SysRowVersion))
                throw new Exception("Invalid Parameter 'SysRowVersion'");

            // For example, "5" and "undefined" give "(T1.[EntryID] = 5) AND (1=1)". Apostrophes in
            // the row version text are doubled.
            return DTO.MembershipCategory(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.MembershipCategory.ALL("(" + (EntryIDOping.ToLower() == "undefined" ? "1=1" : "T1.[EntryID] = " +
                        EntryIDOping) + ") AND (" + (SysRowVersionOping.ToLower() == "undefined" ? "1=1" : "T1.[SysRowVersion] = '" + SysRowVersionOping.Replace("'", "''") + "'") + ")")));
        }

        public static async Task<List<MembershipCategory>> MembershipCategory(string Name, int Start, int length)
        {
            return DTO.MembershipCategory(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.MembershipCategory.ALL(Name, Start, length)));
        }

        public static async Task<List<MembershipCategory>> MembershipCategory(string filter, string MembershipCategoryTypeEntryIDOping, int MembershipCategoryTypeEntryID, int Start, int length)
        {
            // The operator text goes between the column and the number, so "=" with 3 appends "
            // AND T1.[MembershipCategoryTypeEntryID] = 3" after ALL's text.
            return DTO.MembershipCategory(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.MembershipCategory.ALL(filter, Start, length) +
                        " AND T1.[MembershipCategoryTypeEntryID] " + MembershipCategoryTypeEntryIDOping + " " + MembershipCategoryTypeEntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<MembershipCategory>> MembershipCategory(string filter, int Start, int length, string additionalSql)
        {
            // additionalSql must pass IsFilterCondition. It is then appended unchanged after ALL's
            // text.
            if (!IsFilterCondition(additionalSql)) throw new Exception("Invalid filter");
            return DTO.MembershipCategory(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.MembershipCategory.ALL(filter, Start, length) + additionalSql));
        }
    }
}
