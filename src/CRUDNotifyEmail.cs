using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region CRUD GridView
        /// <summary>
        /// Loads the first page of all NotifyEmail rows, using the default page number and page
        /// size and an empty grid id. DTO.NotifyEmail turns the reader returned by Utils.V into the
        /// list.
        /// </summary>
        public static async Task<List<NotifyEmail>> NotifyEmail()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.NotifyEmail.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.NotifyEmail(dr);
        }

        /// <summary>
        /// Selects the rows whose EntryID matches. The integer is formatted with the invariant
        /// culture so the SQL literal does not depend on locale settings. The
        /// NotifyEmail(NotifyEmail) overload below treats any result other than exactly one row as
        /// an error.
        /// </summary>
        public static async Task<List<NotifyEmail>> NotifyEmail(int EntryID)
        {
            SqlDataReader dr = await Utils.V("SELECT * FROM NotifyEmail WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.NotifyEmail(dr);
        }

        /// <summary>
        /// Callers pass perPage before pageNumber, but ALL receives pageNumber first, so the swap
        /// happens here.
        /// </summary>
        public static async Task<List<NotifyEmail>> NotifyEmail(string gridId, int perPage, int pageNumber)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.NotifyEmail.ALL(gridId, pageNumber, perPage));
            return DTO.NotifyEmail(dr);
        }

        public static async Task<List<NotifyEmail>> NotifyEmail(string searchBy, string db, string value)
        {
            // Each argument is checked only when it is non-empty. If it fails to parse as the
            // expected type, an exception carrying a code string is thrown.
            if (searchBy.ToLower() != "" && !int.TryParse(searchBy, out int kritik)) throw new Exception("1534.Integer");
            if (db.ToLower() != "" && !int.TryParse(db, out kritik)) throw new Exception("1535.Integer");
            if (value.ToLower() != "" && !DateTime.TryParse(value, out DateTime kritikDate)) throw new Exception("2480.DateTime");

            SqlDataReader dr = await Utils.V("SELECT * FROM NotifyEmail WHERE " + searchBy +
                " = " + db + " AND = '" + value + "' ORDER BY EntryID DESC");
            return DTO.NotifyEmail(dr);
        }

        public static async Task<List<NotifyEmail>> NotifyEmail(string gridId, string fieldName, int fieldValue, int perPage, int pageNumber)
        {
            // A non-empty fieldName may contain only letters, digits, underscores, square brackets
            // and dots; otherwise an ArgumentException is thrown. A null or empty name passes this
            // check.
            if (!string.IsNullOrEmpty(fieldName) && !Regex.IsMatch(fieldName, @"^[A-Za-z0-9_\[\]\.]+$"))
                throw new ArgumentException("Invalid field name.", nameof(fieldName));

            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.NotifyEmail.ALL(gridId, pageNumber, perPage) +
                " WHERE " + fieldName + " = " + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.NotifyEmail(dr);
        }

        public static async Task<List<NotifyEmail>> NotifyEmailForPost(string gridId, int perPage, int pageNumber, string addSql)
        {
            // The extra SQL is appended to the paged query only when IsFilterCondition accepts it;
            // otherwise an exception is thrown.
            if (!IsFilterCondition(addSql)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.NotifyEmail.ALL(gridId, pageNumber, perPage) + addSql);
            return DTO.NotifyEmail(dr);
        }

        #endregion

        #region CRUD Edit/Delete/NotifyEmail
        /// <summary>
        /// Runs validation first, then loads the stored row through NotifyEmail(s), which also
        /// checks the row version and the caller's rights. It then builds a SET list from only
        /// those columns whose formatted new value differs from the stored one. For example, if
        /// only ReceiverFK changes from 5 to 7, fields ends up as ", [ReceiverFK]= " followed by
        /// the formatted 7.
        /// </summary>
        public static async Task<List<NotifyEmail>> Edit(NotifyEmail s)
        {
            // intercept to check input beforehand
            await BusinessLogic.ValidateBeforePost(s, Utils.CrudAction.Edit);

            string fields = "";
            string keys = "";
            string val = "";
            string oldVal = "";

            // The stored row is needed so that unchanged columns can be left out of the update.
            NotifyEmail old = await NotifyEmail(s);

            // EntryID always goes into the key list and never into the SET list, so the key cannot
            // be changed through this method.
            val = Utils.valNull(s.EntryID.ToString(CultureInfo.InvariantCulture), true);
            keys += ", [EntryID]= " + val;

            val = Utils.valNull(s.SenderFK.ToString(CultureInfo.InvariantCulture), true);
            oldVal = Utils.valNull(old.SenderFK.ToString(CultureInfo.InvariantCulture), true);
            if (val != oldVal) fields += ", [SenderFK]= " + val;

            val = Utils.valNull(s.ReceiverFK.ToString(CultureInfo.InvariantCulture), true);
            oldVal = Utils.valNull(old.ReceiverFK.ToString(CultureInfo.InvariantCulture), true);
            if (val != oldVal) fields += ", [ReceiverFK]= " + val;

            // Dates are compared as the strings ToDateString produces, not as DateTime values.
            val = Utils.valNull(Utils.ToDateString(s.DateSent));
            oldVal = Utils.valNull(Utils.ToDateString(old.DateSent));
            if (val != oldVal) fields += ", [DateSent]= " + val;

            val = Utils.valNull(Utils.ToDateString(s.NextSendDate));
            oldVal = Utils.valNull(Utils.ToDateString(old.NextSendDate));
            if (val != oldVal) fields += ", [NextSendDate]= " + val;

            val = Utils.valNull(s.UpdatedBy.ToString(), true);
            oldVal = Utils.valNull(old.UpdatedBy.ToString(), true);
            if (val != oldVal) fields += ", [UpdatedBy]= " + val;

            val = Utils.valNull(Utils.ToDateString(s.UpdatedOn));
            oldVal = Utils.valNull(Utils.ToDateString(old.UpdatedOn));
            if (val != oldVal) fields += ", [UpdatedOn]= " + val;

            val = Utils.valNull(s.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldVal = Utils.valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != oldVal) fields += ", [IsDeleted]= " + val;

            // When no column differs, null is returned instead of a list, so callers must handle
            // null.
            if (fields == "") return null;

            // Substring(2) removes the leading ", ". Replace would turn any remaining separators
            // in the key list into AND; with EntryID as the only key, there are none.
            SqlDataReader dr = await Utils.K("NotifyEmail", fields.Substring(2), keys.Substring(2).Replace(", ", " AND "));
            return DTO.NotifyEmail(dr);
        }

        /// <summary>
        /// Validates the request, then runs the same version and permission checks through
        /// NotifyEmail(s) before deleting. The row is matched on EntryID, and the method returns
        /// the integer Utils.M reports.
        /// </summary>
        public static async Task<int> Delete(NotifyEmail s)
        {
            string fields = "";
            string val = "";

            // intercept to check input beforehand
            await BusinessLogic.ValidateBeforePost(s, Utils.CrudAction.Delete);

            NotifyEmail old = await NotifyEmail(s);
            val = s.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(val)) val = "NULL";
            fields += ", [EntryID]= " + val;

            return await Utils.M("NotifyEmail", fields.Substring(2).Replace(", ", " AND "));
        }

        /// <summary>
        /// Provides the shared concurrency and permission gate for Edit and Delete. It throws if
        /// EntryID does not match exactly one row, or if the caller's SysRowVersion differs from
        /// the stored one. On success it returns the stored row, not s, so callers compare against
        /// the database values.
        /// </summary>
        public static async Task<NotifyEmail> NotifyEmail(NotifyEmail s)
        {
            List<NotifyEmail> dt = await NotifyEmail(s.EntryID);

            if (dt == null || dt.Count != 1)
                throw new Exception("1509.NoOrMoreRecord");

            NotifyEmail old = dt[0];

            if (old.SysRowVersion != s.SysRowVersion)
                throw new Exception("1510.RecordChanged");

            // The extra check runs only when both UpdatedBy and CreatedBy have values and they
            // differ. A config row with variable admin_user and Int01 equal to the updater skips
            // all further checks.
            if (s.UpdatedBy.HasValue && old.CreatedBy.HasValue && old.CreatedBy.Value != s.UpdatedBy.Value)
            {
                List<Config> cfgl = await DTO.Config("select * from config where [Int01] = " + s.UpdatedBy.Value.ToString() + " and variable='admin_user'");
                if (cfgl == null || cfgl.Count == 0)
                {
                    List<UserData> l = await DTO.UserData("SELECT IsActive,IsDeleted FROM aspnet_Users WHERE UserEntryID=" +
                    Utils.GetSessionValue(Sessions.UserEntryID, "") +
                    " AND SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "") + "'" +
                    " AND (UserEntryID=" + old.CreatedBy.Value.ToString() + " OR Role LIKE '%" + 1.ToString() + "%' OR Role LIKE '%" + 1.ToString());
                    bool isDtActive = false;
                    // isDtActive stays false when the lookup returns null or no rows. In that case
                    // the role query is skipped and no exception is thrown here.
                    if (l != null) { if (l.Count > 0) { isDtActive = l[0].IsActive && !l[0].IsDeleted; } }
                    if (isDtActive)
                    {
                        DataTable dtSec = await Utils.GetDTAsync("select isnull((select aspnet_Roles.RoleName from aspnet_UsersInRoles INNER JOIN aspnet_Roles ON aspnet_UsersInRoles.RoleEntryID=aspnet_Roles.RoleEntryID where UserEntryID = " + s.UpdatedBy.Value.ToString() + " AND (aspnet_Roles.RoleName like '%Muhasebe%' OR aspnet_Roles.RoleName like '%Admin%')  AND aspnet_Roles.IsActive=1 AND aspnet_Roles.IsDeleted=0 AND aspnet_UsersInRoles.UserEntryID = " + old.CreatedBy.Value.ToString() + ").. RoleName), '')", false);
                        // Access is refused when the role query returns no table, no rows, or a
                        // role name equal to UserRoles.Muhasebe.
                        if (dtSec == null || dtSec.Rows.Count == 0 || dtSec.Rows[0][0].ToString() == UserRoles.Muhasebe.ToString())
                        {
                            throw new Exception("2473.ExceptionNoAuth");
                        }
                        dtSec = null;
                    }
                    l = null;
                }
                cfgl = null;
            }

            return old;
        }
        #endregion
    }
}
