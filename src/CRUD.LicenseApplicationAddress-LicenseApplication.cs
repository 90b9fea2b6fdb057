/*
 * Builds the create, edit and delete calls for LicenseApplicationAddress rows, plus read helpers
 * for LicenseApplicationAddress and LicenseApplication. Create, Edit and Delete each first await
 * BusinessLogic.ValidateBeforePost with the matching CrudAction, so a throw there stops the write
 * before any text is built. Edit and Delete then load the stored row through DB, which reloads it
 * by EntryID and compares SysRowVersion, so callers must pass back the SysRowVersion they read.
 * Edit sends only columns whose formatted value differs from the stored one, and returns null when
 * nothing changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;
using static ErpWeb.Services.Models.Config;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Create
        /// <summary>
        /// Builds four comma-prefixed strings in step (ColumnList, ValueList, jn and tr) and hands
        /// them to Utils.I with the table name. The rows that call yields are mapped by
        /// DTO.LicenseApplicationAddress.
        /// </summary>
        public static async Task<List<LicenseApplicationAddress>> Create(LicenseApplicationAddress q)
        {
            await BusinessLogic.ValidateBeforePost(q, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string ColumnList = "";
            string ValueList = "";
            string Value = "";
            string jn = "";
            string tr = "";

            // Only LicenseApplicationFK and AddressLocationFK are added to ValueList, so ValueList
            // carries just these two pairs while ColumnList, jn and tr carry every column.
            Value = q.LicenseApplicationFK.ToString(CultureInfo.InvariantCulture).valNull(true); ValueList += ", LicenseApplicationFK = @" + Value; ColumnList += ", LicenseApplicationFK"; jn += ", @" + Value; tr += ", LicenseApplicationFK = @" + Value;
            Value = q.AddressLocationFK.ToString(CultureInfo.InvariantCulture).valNull(true); ValueList += ", AddressLocationFK = @" + Value; ColumnList += ", AddressLocationFK"; jn += ", @" + Value; tr += ", AddressLocationFK = @" + Value;
            Value = q.IsActive.ToString(CultureInfo.InvariantCulture).valNull(true); ColumnList += ", IsActive"; jn += ", @" + Value; tr += ", IsActive = @" + Value;
            // CreatedBy is nullable (DB tests HasValue on it), so the parameterless ToString is
            // used; a null CreatedBy gives an empty string before valNull.
            Value = q.CreatedBy.ToString().valNull(true); ColumnList += ", CreatedBy"; jn += ", @" + Value; tr += ", CreatedBy = @" + Value;
            Value = q.CreatedOn.ToDateString().valNull(); ColumnList += ", CreatedOn"; jn += ", @" + Value; tr += ", CreatedOn = @" + Value;
            // UpdatedBy, UpdatedOn and IsDeleted are not read from q: a new row is always sent
            // with these fixed values, whatever the caller set on the model.
            Value = 0.ToString(CultureInfo.InvariantCulture).valNull(true); ColumnList += ", UpdatedBy"; jn += ", @" + Value; tr += ", UpdatedBy = @" + Value;
            Value = 0.ToString(CultureInfo.InvariantCulture).valNull(true); ColumnList += ", UpdatedOn"; jn += ", @" + Value; tr += ", UpdatedOn = @" + Value;
            Value = (false).ToString(CultureInfo.InvariantCulture).valNull(true); ColumnList += ", IsDeleted"; jn += ", @" + Value; tr += ", IsDeleted = @" + Value;
            Value = q.StaffCount.ToString().valNull(true); ColumnList += ", StaffCount"; jn += ", @" + Value; tr += ", StaffCount = @" + Value;
            // Substring(2) removes the leading ", " that every append adds. Each of the four
            // strings has at least one append before this point, so none is empty here.
            return DTO.LicenseApplicationAddress(await MyCode.Utils.I(@"LicenseApplicationAddress", ColumnList.Substring(2), jn.Substring(2), tr.Substring(2), ValueList.Substring(2).Replace(@", ", @", ")));
        }
        #endregion

        #region Edit
        /// <summary>
        /// Compares each editable column of q against the stored row p, using the same formatting
        /// on both sides, and appends only the ones that differ to ValueList. EntryID always goes
        /// into KeyList as the row key. CreatedBy and CreatedOn are never compared, so an edit
        /// cannot change them.
        /// </summary>
        public static async Task<List<LicenseApplicationAddress>> Edit(LicenseApplicationAddress q)
        {
            await BusinessLogic.ValidateBeforePost(q, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string ValueList = "";
            string KeyList = "";
            string GValue;
            string OValue;
            // DB throws if the row is missing or duplicated, if its SysRowVersion differs, or if
            // the cross-user check fails, so nothing below runs on a stale copy.
            LicenseApplicationAddress vx = await DB(q);
            var p = vx;
            vx = null;
            int Column_EntryID;
            int Column_LicenseApplicationFK;
            int Column_AddressLocationFK;
            bool Column_IsActive;
            int? Column_UpdatedBy;
            DateTime? Column_UpdatedOn;
            bool Column_IsDeleted;
            int? Column_StaffCount;
            Column_EntryID = q.EntryID; OValue = Column_EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            KeyList += ", EntryID = @" + OValue;
            // Example: if the stored LicenseApplicationFK is 12 and q holds 15, GValue and OValue
            // differ and the pair for 15 is appended; if both are 12, nothing is added for this
            // column.
            Column_LicenseApplicationFK = q.LicenseApplicationFK; OValue = Column_LicenseApplicationFK.ToString(CultureInfo.InvariantCulture).valNull(true); GValue = p.LicenseApplicationFK.ToString(CultureInfo.InvariantCulture).valNull(true); if (GValue != OValue) ValueList += ", LicenseApplicationFK = @" + OValue;
            Column_AddressLocationFK = q.AddressLocationFK; OValue = Column_AddressLocationFK.ToString(CultureInfo.InvariantCulture).valNull(true); GValue = p.AddressLocationFK.ToString(CultureInfo.InvariantCulture).valNull(true); if (GValue != OValue) ValueList += ", AddressLocationFK = @" + OValue;
            Column_IsActive = q.IsActive; OValue = Column_IsActive.ToString(CultureInfo.InvariantCulture).valNull(true); GValue = p.IsActive.ToString(CultureInfo.InvariantCulture).valNull(true); if (GValue != OValue) ValueList += ", IsActive = @" + OValue;
            Column_UpdatedBy = q.UpdatedBy; OValue = Column_UpdatedBy.ToString().valNull(true); GValue = p.UpdatedBy.ToString().valNull(true); if (GValue != OValue) ValueList += ", UpdatedBy = @" + OValue;
            Column_UpdatedOn = q.UpdatedOn; OValue = Column_UpdatedOn.ToDateString().valNull(); GValue = p.UpdatedOn.ToDateString().valNull(); if (GValue != OValue) ValueList += ", UpdatedOn = @" + OValue;
            Column_IsDeleted = q.IsDeleted; OValue = Column_IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true); GValue = p.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true); if (GValue != OValue) ValueList += ", IsDeleted = @" + OValue;
            Column_StaffCount = q.StaffCount; OValue = Column_StaffCount.ToString().valNull(true); GValue = p.StaffCount.ToString().valNull(true); if (GValue != OValue) ValueList += ", StaffCount = @" + OValue;
            // When no column changed, the method returns null rather than an empty list and
            // Utils.K is not called, so callers must check for null.
            if (ValueList == "") return null;
            return DTO.LicenseApplicationAddress(await MyCode.Utils.K(@"LicenseApplicationAddress", ValueList.Substring(2), KeyList.Substring(2).Replace(@", ", @", ")));
        }
        #endregion


        #region Delete
        /// <summary>
        /// Validates the delete, then awaits DB so that a missing row, a version mismatch or a
        /// refused cross-user change throws before Utils.M is called. Returns the int result of
        /// that call.
        /// </summary>
        public static async Task<int> Delete(LicenseApplicationAddress q)
        {
            await BusinessLogic.ValidateBeforePost(q, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string ValueList = "";
            string OValue;
            LicenseApplicationAddress vx = await DB(q);
            var p = vx;
            vx = null;
            OValue = q.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(OValue)) OValue = 0.ToString(CultureInfo.InvariantCulture).valNull(true);
            ValueList += ", EntryID = @" + OValue;
            return await MyCode.Utils.M(@"LicenseApplicationAddress", ValueList.Substring(2).Replace(@", ", @", "));
        }
        #endregion


        #region DB
        /// <summary>
        /// Reloads the row by EntryID through the LicenseApplicationAddress(int) reader, requires
        /// exactly one match and an equal SysRowVersion, then applies a rule for an editor who is
        /// not the creator. A non-empty Config result lets such an edit through at once. Otherwise,
        /// if the UserData lookup returns an active, non-deleted first row, a GetDTAsync query must
        /// return a first cell different from the formatted false value, or the method throws. An
        /// empty or inactive user result returns the stored row unchecked.
        /// </summary>
        private static async Task<LicenseApplicationAddress> DB(LicenseApplicationAddress q)
        {
            List<LicenseApplicationAddress> rows = await LicenseApplicationAddress(q.EntryID);
            // Zero rows and several rows both throw, so EntryID must identify exactly one row that
            // is not soft-deleted.
            if (rows == null || rows.Count != 1) throw new Exception("");
            LicenseApplicationAddress current = rows[0];
            // A different SysRowVersion means the row changed after the caller read it. The
            // exception stops the write.
            if (!(current.SysRowVersion == q.SysRowVersion)) throw new Exception("");

            // The ownership check is skipped when either id is missing or when the editor is the
            // creator; for example, UpdatedBy 7 on a row with CreatedBy 7 returns at once.
            if (q.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != q.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config("" + q.UpdatedBy.Value.ToString() + "");
                if (config != null && config.Count > 0) return current;

                List<UserData> users = await DTO.UserData("" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, 0.ToString(CultureInfo.InvariantCulture).valNull(true)) + "" + MyCode.Utils.GetSessionValue(Sessions.SessionID, 0.ToString(CultureInfo.InvariantCulture).valNull(true)) + "" + current.CreatedBy.Value.ToString() + "" + 1.ToString() + "" + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable table = await MyCode.Utils.GetDTAsync("" + q.UpdatedBy.Value.ToString() + ", @" + current.CreatedBy.Value.ToString() + "", false, "", "");
                    if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == (false).ToString(CultureInfo.InvariantCulture).valNull(true))
                        throw new Exception("");
                }
            }
            return current;
        }
        #endregion


        #region LicenseApplication
        /// <summary>
        /// Appends Column and the invariant-formatted Value to the text built by
        /// LicenseApplication.ALL for the given page and limit.
        /// </summary>
        public static async Task<List<LicenseApplication>> LicenseApplication(string _ID, string Column, int Value, int Page, int Limit)
        {
            return DTO.LicenseApplication(await MyCode.Utils.V(ErpWeb.Services.Models.LicenseApplication.ALL(_ID, Page, Limit) + "" + Column + "" + Value.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Condition is appended verbatim after the ALL text, so it must pass IsFilterCondition
        /// first.
        /// </summary>
        public static async Task<List<LicenseApplication>> LicenseApplication(string _ID, int Page, int Limit, string Condition)
        {
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            return DTO.LicenseApplication(await MyCode.Utils.V(ErpWeb.Services.Models.LicenseApplication.ALL(_ID, Page, Limit) + Condition));
        }
        #endregion

        #region LicenseApplicationAddress
        /// <summary>
        /// Returns the default page at the default page size, with an empty first argument to ALL.
        /// </summary>
        public static async Task<List<LicenseApplicationAddress>> LicenseApplicationAddress()
        {
            return DTO.LicenseApplicationAddress(await MyCode.Utils.V(ErpWeb.Services.Models.LicenseApplicationAddress.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Rows with IsDeleted other than 0 are excluded, and the table's Orderby from ConfigValue
        /// is appended. DB relies on this reader when it counts matches for one EntryID.
        /// </summary>
        public static async Task<List<LicenseApplicationAddress>> LicenseApplicationAddress(int EntryID)
        {
            return DTO.LicenseApplicationAddress(await GetDataDrAsync(@"SELECT * FROM LicenseApplicationAddress WHERE IsDeleted = 0 AND (EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture) + ")" + ConfigValue(@"LicenseApplicationAddress").Orderby));
        }
        #endregion

    }
}
