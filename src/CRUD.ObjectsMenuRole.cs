/*
 * Changes and reads ObjectsMenuRole rows. Edit and Delete both call GetForChange, which reloads
 * the stored row by EntryID, requires exactly one row with the same SysRowVersion, and runs extra
 * checks when the editor differs from the creator. Edit then writes only the fields whose text
 * differs from the stored row, while Delete passes an EntryID condition to M. The ObjectsMenuRole
 * overloads read rows by EntryID, by EntryID range, or by paging and filter text, mapping each
 * reader through DTO.ObjectsMenuRole.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Globalization;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System.Data.SqlClient;
    using ErpWeb.Services.MyCode;
    using static ErpWeb.Services.MyCode.Utils;


    public partial class CRUD
    {
	    public async static Task<List<ObjectsMenuRole>> Edit(ObjectsMenuRole v)
        {
            await BusinessLogic.ValidateBeforePost(v, CrudAction.Edit);

            var s = ""; var qt = ""; var a = ""; var b = "";

            // vb is the stored row, the baseline each field is compared against.
            var vb = await GetForChange(v);

            a = valNull(v.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // qt starts with "  and", which Substring(5) removes, so EntryID 7 ends as "    (
            // e.EntryID = 7 )".
            qt += "  and    ( e.EntryID = " + a + " )";
            a = valNull(v.ObjectsMenuFK.ToString(CultureInfo.InvariantCulture), true); b = valNull(vb.ObjectsMenuFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides go through the same valNull formatting, so a field is written only when
            // its text changed. ObjectsMenuFK 5 stored as 4 adds " , ObjectsMenuFK = 5", and
            // Substring(2) later drops the leading " ,".
            if (a != b) s += " , ObjectsMenuFK = " + a;
            a = valNull(v.ACLRoleFK.ToString(CultureInfo.InvariantCulture), true); b = valNull(vb.ACLRoleFK.ToString(CultureInfo.InvariantCulture), true);
            if (a != b) s += " , ACLRoleFK = " + a;

            a = valNull(v.UpdatedBy.ToString(), true); b = valNull(vb.UpdatedBy.ToString(), true);
            if (a != b) s += " , UpdatedBy = " + a;
            a = valNull(Utils.ToDateString(v.UpdatedOn)); b = valNull(Utils.ToDateString(vb.UpdatedOn));
            if (a != b) s += " , UpdatedOn = " + a;
            a = valNull(v.IsDeleted.ToString(CultureInfo.InvariantCulture), true); b = valNull(vb.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (a != b) s += " , IsDeleted = " + a;

            // When no field changed, the method returns null instead of a list, so callers must
            // handle null.
            if (s == "") return null;
            SqlDataReader rd = await K("rr>7000002", s.Substring(2), qt.Substring(5).Replace("[$$]", "''"));
            return DTO.ObjectsMenuRole(rd);

        }


	    public async static Task<int> Delete(ObjectsMenuRole v)
        {
            await BusinessLogic.ValidateBeforePost(v, CrudAction.Delete);
            var s = ""; var qt = ""; var a = "";

            // Only the exceptions matter here; the reloaded row is not used.
            await GetForChange(v);

            a = v.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(a))
                a = "null";


            qt += "  and    ( e.EntryID = " + a + " )";

            return await M("rr>7000002", qt.Substring(5).Replace("[$$]", "''"));

        }


        private async static Task<ObjectsMenuRole> GetForChange(ObjectsMenuRole v)
        {
            var rp = await ObjectsMenuRole(v.EntryID);

            // Zero rows or more than one row throws NOT_EXIST_IN_DB; a differing SysRowVersion
            // throws SysRowVersion_INCORRECT.
            if (rp == null || rp.Count != 1) throw new Exception(ResourcesCode.NOT_EXIST_IN_DB);

            var vb = rp[0];
            if (vb.SysRowVersion != v.SysRowVersion)
                throw new Exception(ResourcesCode.SysRowVersion_INCORRECT);

            if (v.UpdatedBy.HasValue && vb.CreatedBy.HasValue && vb.CreatedBy.Value != v.UpdatedBy.Value)
            {
                var configs = await DTO.Config("" + v.UpdatedBy.Value.ToString() + "");
                // Any Config row for the editor ends the check and returns the stored row at once.
                if (configs != null && configs.Count > 0) return vb;

                var users = await DTO.UserData("" + GetSessionValue(Sessions.UserEntryID, "null") + "" + GetSessionValue(Sessions.SessionID, "null") + "" + vb.CreatedBy.Value.ToString() + "" + 1 + "" + 1);
                // The final table check runs only when the first user row is active and not
                // deleted.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var dt = await GetDTAsync("" + v.UpdatedBy.Value.ToString() + "" + vb.CreatedBy.Value.ToString() + "", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "")
                        throw new Exception("");
                }
            }

            return vb;
        }


        public async static Task<List<ObjectsMenuRole>> ObjectsMenuRole()
        {
            var rd = await V(Models.ObjectsMenuRole.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ObjectsMenuRole(rd);
        }


	    public async static Task<List<ObjectsMenuRole>> ObjectsMenuRole(int EntryID)
        {
            var rd = await V(@"SELECT * FROM dbo.tbObjectsMenuRole e where e.EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ObjectsMenuRole(rd);
        }


	    public async static Task<List<ObjectsMenuRole>> ObjectsMenuRole(string x1, string x2)
        {
            int y;
            // x1 and x2 must each be an integer or match ResourcesCode.NULL_STRING after
            // lowercasing; the error message names the failing argument.
            if (x1.ToLower() != ResourcesCode.NULL_STRING && !int.TryParse(x1, out y)) throw new Exception(string.Format(ResourcesCode.Invalid_value, "x1"));
            if (x2.ToLower() != ResourcesCode.NULL_STRING && !int.TryParse(x2, out y)) throw new Exception(string.Format(ResourcesCode.Invalid_value, "x2"));

            // Both bounds are inclusive, as SQL BETWEEN is.
            var rd = await V(@"SELECT * FROM dbo.tbObjectsMenuRole e where (whr_cls) and  e.EntryID between " + x1 + @" and " + x2);
            return DTO.ObjectsMenuRole(rd);
        }


        public async static Task<List<ObjectsMenuRole>> ObjectsMenuRole(string options, int pagenumber, int recorpage)
        {
            var rd = await V(Models.ObjectsMenuRole.ALL(options, pagenumber, recorpage));
            return DTO.ObjectsMenuRole(rd);
        }


        public async static Task<List<ObjectsMenuRole>> ObjectsMenuRole(string options, string field, int value, int pagenumber, int recorpage)
        {
            var rd = await V(Models.ObjectsMenuRole.ALL(options, pagenumber, recorpage) + "" + field + "" + value.ToString(CultureInfo.InvariantCulture));
            return DTO.ObjectsMenuRole(rd);
        }


	    public async static Task<List<ObjectsMenuRole>> ObjectsMenuRole(string options, int pagenumber, int recorpage, string suffix)
        {
            // suffix is appended unchanged after the ALL text, so it must pass IsFilterCondition.
            if (!IsFilterCondition(suffix)) throw new System.Exception("Invalid filter");
            var rd = await V(Models.ObjectsMenuRole.ALL(options, pagenumber, recorpage) + suffix);
            return DTO.ObjectsMenuRole(rd);
        }
    }
}
