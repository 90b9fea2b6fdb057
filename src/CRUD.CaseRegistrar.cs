/*
 * Edits, deletes and queries CaseRegistrar rows. Edit and Delete both run business validation and
 * then GetOriginal. GetOriginal loads the stored row, requires one match and an equal
 * SysRowVersion, and runs config, user and registrar lookups when the editor differs from the
 * creator. Edit compares each posted field with the stored one as formatted text and passes only
 * the changed ones to K; it returns null when none differ. Delete passes an EntryID condition to
 * M. The query overloads check their string or column inputs before they build text for V, and the
 * results are mapped by DTO.CaseRegistrar.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<CaseRegistrar>> Edit(CaseRegistrar r)
        {
            string Sql = "";
            string Update = "";
            string V = "";
            string N = "";

            await BusinessLogic.ValidateBeforePost(r, CrudAction.Edit);

            // GetOriginal throws on a missing, stale or forbidden row, so nothing is built in that
            // case.
            CaseRegistrar _original = await GetOriginal(r);

            // EntryID goes only into the condition and is never in the SET list.
            V = r.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            Sql = Sql + " AND EntryID = " + V;

            // Posted and stored values are compared after the same formatting; only differences
            // are added to Update.
            V = r.JudicialCaseFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            N = _original.JudicialCaseFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (V != N) Update = Update + ", JudicialCaseFK = " + V;

            V = r.RegistrarFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            N = _original.RegistrarFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (V != N) Update = Update + ", RegistrarFK = " + V;

            V = r.DateStarted.ToDateString().valNull();
            N = _original.DateStarted.ToDateString().valNull();
            if (V != N) Update = Update + ", DateStarted = " + V;

            V = r.DateStopped.ToDateString().valNull();
            N = _original.DateStopped.ToDateString().valNull();
            if (V != N) Update = Update + ", DateStopped = " + V;

            // CreatedBy and CreatedOn are not compared here, so Edit never writes them.
            V = r.UpdatedBy.ToString().valNull(true);
            N = _original.UpdatedBy.ToString().valNull(true);
            if (V != N) Update = Update + ", UpdatedBy = " + V;

            V = r.UpdatedOn.ToDateString().valNull();
            N = _original.UpdatedOn.ToDateString().valNull();
            if (V != N) Update = Update + ", UpdatedOn = " + V;

            V = r.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            N = _original.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (V != N) Update = Update + ", IsDeleted = " + V;

            // Returns null without any update call when no field changed.
            if (Update == "") return null;

            // Substring(2) removes the leading ", " and Substring(5) removes " AND ", so EntryID
            // 42 gives "EntryID = 42".
            SqlDataReader _ = await K("CaseRegistrar", Update.Substring(2), Sql.Substring(5).Replace("EntryID,", " "));
            return DTO.CaseRegistrar(_);
        }

        public static async Task<int> Delete(CaseRegistrar r)
        {
            string Sql = "";
            string EntryID = "";

            await BusinessLogic.ValidateBeforePost(r, CrudAction.Delete);

            // Called only for its checks; a missing, stale or forbidden row throws before M is
            // reached.
            CaseRegistrar _original = await GetOriginal(r);

            EntryID = r.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) EntryID = "null";

            Sql = Sql + " AND EntryID = " + EntryID;

            // EntryID 42 yields the condition "EntryID = 42".
            return await M("CaseRegistrar", Sql.Substring(5).Replace("EntryID,", " "));
        }

        /// <summary>
        /// Used by Edit and Delete; returns the stored row after the count, version and permission
        /// checks.
        /// </summary>
        private static async Task<CaseRegistrar> GetOriginal(CaseRegistrar r)
        {
            List<CaseRegistrar> _CaseRegistrar = await CaseRegistrar(r.EntryID);
            if (_CaseRegistrar == null || _CaseRegistrar.Count != 1) throw new Exception("Unable to get CaseRegistrar by id.");
            CaseRegistrar __CaseRegistrar = _CaseRegistrar[0];

            // A differing SysRowVersion means another save came first, and the user must reload.
            if (__CaseRegistrar.SysRowVersion != r.SysRowVersion)
                throw new Exception("Data changed by another user while you're making changes, please refresh your page and make changes again. SysRowVersion error.");

            // The checks run only when both ids are set and differ.
            if (r.UpdatedBy.HasValue && __CaseRegistrar.CreatedBy.HasValue && __CaseRegistrar.CreatedBy.Value != r.UpdatedBy.Value)
            {
                // A matching config row ends the checks and allows the change.
                List<Config> _Config = await DTO.Config("Config WHERE IsActive = 1 AND IsDeleted = 0 AND EntryID = " + r.UpdatedBy.Value.ToString() + " AND Max_NoOfCaseRegistrations = 0");
                if (_Config == null || _Config.Count == 0)
                {
                    List<UserData> _data = await DTO.UserData("Users " +
                        "JOIN UsersAuthGroups ON Users.ID = UsersAuthGroups.UserFK " +
                        "JOIN AuthGroups ON UsersAuthGroups.AuthGroupFK = AuthGroups.ID " +
                        "WHERE Users.ID = " + GetSessionValue(Sessions.UserEntryID, "null") +
                        " AND Users.SessionID = '" + GetSessionValue(Sessions.SessionID, "null").Replace("'", "''") +
                        "' AND AuthGroups.OwnerFK = " + __CaseRegistrar.CreatedBy.Value.ToString() +
                        " AND Users.IsActive = " + 1.ToString() +
                        " AND AuthGroups.IsActive = " + 1.ToString());
                    // The registrar lookup below is enforced only for a found, active and
                    // non-deleted session user.
                    if (_data != null && _data.Count > 0 && _data[0].IsActive && !_data[0].IsDeleted)
                    {
                        // The query returns 'OK' when the inner select finds an EntryID and 'NO'
                        // otherwise, as one column named AllowUpdate.
                        DataTable _dt = await GetDTAsync(
                            "SELECT CASE WHEN (" +
                            "select EntryID from CaseRegistrar " +
                            "where CaseRegistrar.UpdatedBy = " + r.UpdatedBy.Value.ToString() +
                            " and CaseRegistrar.EntryID = " + __CaseRegistrar.CreatedBy.Value.ToString() +
                            ") IS NOT NULL then 'OK' else 'NO' end as AllowUpdate", false, "", "");
                        // A null table, no rows, or "NO" all deny the change.
                        if (_dt == null || _dt.Rows.Count == 0 || _dt.Rows[0][0].ToString() == "NO")
                            throw new Exception("Access denied, you are not allowed to change this case entry.");
                    }
                }
            }
            return __CaseRegistrar;
        }

        public static async Task<List<CaseRegistrar>> CaseRegistrar()
        {
            SqlDataReader _ = await V(ErpWeb.Services.Models.CaseRegistrar.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CaseRegistrar(_);
        }

        /// <summary>
        /// Private single-row lookup used by GetOriginal.
        /// </summary>
        private static async Task<List<CaseRegistrar>> CaseRegistrar(int EntryID)
        {
            SqlDataReader _ = await V("SELECT * FROM CaseRegistrar WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.CaseRegistrar(_);
        }

        public static async Task<List<CaseRegistrar>> CaseRegistrar(string JudicialCaseFK, string RegistrarFK, string DateStarted)
        {
            int _int;
            DateTime _date;
            // Each argument may be "null" in any letter case; otherwise it must parse as int or
            // DateTime, or the method throws before querying.
            if (JudicialCaseFK.ToLower() != "null" && !int.TryParse(JudicialCaseFK, out _int))
                throw new Exception("Invalid JudicialCaseFK value.");
            if (RegistrarFK.ToLower() != "null" && !int.TryParse(RegistrarFK, out _int))
                throw new Exception("Invalid RegistrarFK value.");
            if (DateStarted.ToLower() != "null" && !DateTime.TryParse(DateStarted, out _date))
                throw new Exception("Invalid DateStarted value.");

            // "null", "3" and "null" give "WHERE JudicialCaseFK IS NULL AND RegistrarFK = 3 AND
            // DateStarted IS NULL".
            SqlDataReader _ = await V("SELECT * FROM CaseRegistrar WHERE JudicialCaseFK" + (JudicialCaseFK.ToLower() == "null" ? " IS NULL" : " = " + JudicialCaseFK) +
                " AND RegistrarFK" + (RegistrarFK.ToLower() == "null" ? " IS NULL" : " = " + RegistrarFK) +
                " AND DateStarted" + (DateStarted.ToLower() == "null" ? " IS NULL" : " = " + SingleQuotesExceptNull(DateStarted)));
            return DTO.CaseRegistrar(_);
        }

        public static async Task<List<CaseRegistrar>> CaseRegistrar(string Condition, int PageNum, int PageSize)
        {
            SqlDataReader _ = await V(ErpWeb.Services.Models.CaseRegistrar.ALL(Condition, PageNum, PageSize));
            return DTO.CaseRegistrar(_);
        }

        public static async Task<List<CaseRegistrar>> CaseRegistrar(string Condition, string Column, int Value, int PageNum, int PageSize)
        {
            // Column is appended only after IsColumnName accepts it.
            if (!IsColumnName(Column)) throw new Exception("Invalid Column value.");
            // Appends " AND Column = Value", with Value formatted by InvariantCulture as plain
            // digits.
            SqlDataReader _ = await V(ErpWeb.Services.Models.CaseRegistrar.ALL(Condition, PageNum, PageSize) +
                " AND " + Column +
                " = " + Value.ToString(CultureInfo.InvariantCulture));
            return DTO.CaseRegistrar(_);
        }

        public static async Task<List<CaseRegistrar>> CaseRegistrar(string Condition, int PageNum, int PageSize, string Suffix)
        {
            // The suffix is appended only after IsFilterCondition accepts it.
            if (!IsFilterCondition(Suffix)) throw new Exception("Invalid filter");
            SqlDataReader _ = await V(ErpWeb.Services.Models.CaseRegistrar.ALL(Condition, PageNum, PageSize) + Suffix);
            return DTO.CaseRegistrar(_);
        }
    }
}
