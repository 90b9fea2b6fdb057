/*
 * Creates courier service type rows, and deletes and reads courier agent attachment type rows. The
 * create method assembles column, value and assignment lists plus a match condition from the
 * input, then passes them to Utils.I. The delete method checks the stored row through
 * CheckCourierAgentAttachmentType and then passes an EntryID condition to Utils.M. The check
 * method reloads the row, requires a matching SysRowVersion and, when the updater is not the
 * creator, applies an admin and access check. The read overloads build query text and map the
 * reader through DTO.CourierAgentAttachmentType.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Builds the lists in step: f holds bracketed column names, vs the values, fv the
        /// name=value pairs and v an AND-joined condition. Each piece starts with a separator that
        /// is cut off before the call.
        /// </summary>
        public static async Task<List<CourierServiceType>> CourierServiceType(CourierServiceType c)
        {
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Create);
            string f = "", v = "", fs = "", vs = "", fv = "";

            fs = Utils.valNull(c.ServiceTypeName);
            vs = vs + ", " + fs;
            f += ", [ServiceTypeName]";
            fv = fv + ", [ServiceTypeName]=" + fs;

            // Only DurationHours, DurationDays, IsUrgent and PremiumFeatureFK add to v, so the
            // condition passed to Utils.I ignores the name and audit columns.
            fs = Utils.valNull(c.DurationHours.ToString(), true);
            v = v + " AND [DurationHours]=" + fs;
            vs = vs + ", " + fs;
            f += ", [DurationHours]";
            fv = fv + ", [DurationHours]=" + fs;

            fs = Utils.valNull(c.DurationDays.ToString(), true);
            v = v + " AND [DurationDays]=" + fs;
            vs = vs + ", " + fs;
            f += ", [DurationDays]";
            fv = fv + ", [DurationDays]=" + fs;

            fs = Utils.valNull(c.CreatedBy.ToString(), true);
            vs = vs + ", " + fs;
            f += ", [CreatedBy]";
            fv = fv + ", [CreatedBy]=" + fs;

            fs = Utils.valNull(Utils.ToDateString(c.CreatedOn));
            vs = vs + ", " + fs;
            f += ", [CreatedOn]";
            fv = fv + ", [CreatedOn]=" + fs;

            // Every new row gets null for UpdatedBy and UpdatedOn and 0 for IsDeleted, whatever
            // the input object holds.
            fs = "null";
            vs = vs + ", " + fs;
            f += ", [UpdatedBy]";
            fv = fv + ", [UpdatedBy]=" + fs;

            fs = "null";
            vs = vs + ", " + fs;
            f += ", [UpdatedOn]";
            fv = fv + ", [UpdatedOn]=" + fs;

            fs = "0";
            vs = vs + ", " + fs;
            f += ", [IsDeleted]";
            fv = fv + ", [IsDeleted]=" + fs;

            fs = Utils.valNull(c.IsUrgent.ToString(CultureInfo.InvariantCulture), true);
            v = v + " AND [IsUrgent]=" + fs;
            vs = vs + ", " + fs;
            f += ", [IsUrgent]";
            fv = fv + ", [IsUrgent]=" + fs;

            fs = Utils.valNull(c.PremiumFeatureFK.ToString(), true);
            v = v + " AND [PremiumFeatureFK]=" + fs;
            vs = vs + ", " + fs;
            f += ", [PremiumFeatureFK]";
            fv = fv + ", [PremiumFeatureFK]=" + fs;

            // Substring(2) drops the leading ", " of f, vs and fv, and Substring(5) drops " AND "
            // from v. In the condition, "''" is replaced with NULL. The table name is passed with
            // a trailing space.
            SqlDataReader ret = await Utils.I("Courier_ServiceType ", f.Substring(2), vs.Substring(2), fv.Substring(2), v.Substring(5).Replace("''", "NULL"));
            return (DTO.CourierServiceType(ret));
        }

        public static async Task<int> DeleteCourierAgentAttachmentType(CourierAgentAttachmentType c)
        {
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Delete);
            string v = "", fs = "";

            // The check throws on a missing row, a version mismatch or denied rights, so deletion
            // stops there.
            await CheckCourierAgentAttachmentType(c);

            fs = c.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(fs)) fs = "";
            v = v + " AND [EntryID]=" + fs;

            // The int from Utils.M is returned as is.
            int x = await Utils.M("Courier_AgentAttachmentType", v.Substring(5).Replace("''", "NULL"));

            return x;
        }

        /// <summary>
        /// Public guard that returns the stored row when the caller may change it and throws
        /// otherwise. It is used before deletion.
        /// </summary>
        public static async Task<CourierAgentAttachmentType> CheckCourierAgentAttachmentType(CourierAgentAttachmentType c)
        {
            List<CourierAgentAttachmentType> rows;
            CourierAgentAttachmentType currentRow;

            //check row_version
            rows = await CourierAgentAttachmentType(c.EntryID);

            // Exactly one row must come back for EntryID; none or several both throw.
            if (rows == null || rows.Count != 1) throw new Exception("Cannot find this row");

            currentRow = rows[0];

            if (currentRow.SysRowVersion != c.SysRowVersion) throw new Exception("Record has been updated by another user already, please refresh and try again");

            if (c.UpdatedBy.HasValue && currentRow.CreatedBy.HasValue && currentRow.CreatedBy.Value != c.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config("where c.UserID=" + c.UpdatedBy.Value.ToString() + " AND c.IsAdmin=1");

                // An admin Config entry for the updater returns the stored row at once and skips
                // the access queries.
                if (config != null && config.Count > 0)
                    return currentRow;

                List<UserData> u = await DTO.UserData("where u.EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + " AND u.SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "") + " AND ReferleId=" + currentRow.CreatedBy.Value.ToString() + " AND AccessType=" + "1" + " AND AccessLevel=" + "1");

                // The AccessType query runs only if the session user lookup yields an active,
                // non-deleted first row. Otherwise the method falls through and returns the row.
                if (u != null && u.Count > 0 && u[0].IsActive && !u[0].IsDeleted)
                {
                    DataTable ret = await Utils.GetDTAsync("SELECT AccessType FROM vCourier_AgentAttachmentTypeAccessPrivileges_Admin WHERE UpdatedBy=" + c.UpdatedBy.Value.ToString() + " AND CreatedBy=" + currentRow.CreatedBy.Value.ToString() + " AND TransType=1", false, "", "");
                    // No table, no rows, or an AccessType of "0" all count as no access and throw.
                    if (ret == null || ret.Rows.Count == 0 || ret.Rows[0][0].ToString() == "0")
                        throw new Exception("Cannot update other user's data");
                }
            }

            return currentRow;
        }

        public static async Task<List<CourierAgentAttachmentType>> CourierAgentAttachmentType()
        {
            SqlDataReader ret = await Utils.V(ErpWeb.Services.Models.CourierAgentAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CourierAgentAttachmentType(ret);
        }

        public static async Task<List<CourierAgentAttachmentType>> CourierAgentAttachmentType(int ID)
        {
            SqlDataReader ret = await Utils.V("SELECT * FROM Courier_AgentAttachmentType WHERE EntryID=" + ID.ToString(CultureInfo.InvariantCulture));
            return DTO.CourierAgentAttachmentType(ret);
        }

        public static async Task<List<CourierAgentAttachmentType>> CourierAgentAttachmentType(string name)
        {
            // A null name throws at ToLower. A name longer than 150 characters throws before the
            // query is built.
            if (name.ToLower() != "" && name.Length > 150)
                throw new Exception("Value is too long");

            SqlDataReader ret = await Utils.V("SELECT * FROM Courier_AgentAttachmentType WHERE TypeNameEn=" + Utils.SingleQuotesExceptNull(name));
            return DTO.CourierAgentAttachmentType(ret);
        }

        public static async Task<List<CourierAgentAttachmentType>> CourierAgentAttachmentType(string filter, int page, int pageSize)
        {
            SqlDataReader ret = await Utils.V(ErpWeb.Services.Models.CourierAgentAttachmentType.ALL(filter, page, pageSize));
            return DTO.CourierAgentAttachmentType(ret);
        }

        public static async Task<List<CourierAgentAttachmentType>> CourierAgentAttachmentType(string filter, string field, int value, int page, int pageSize)
        {
            // field is placed as a bare column name, so it must pass IsColumnName. For example,
            // field CreatedBy and value 3 append " AND CreatedBy=3".
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            SqlDataReader ret = await Utils.V(ErpWeb.Services.Models.CourierAgentAttachmentType.ALL(filter, page, pageSize) + " AND " + field + "=" + value.ToString(CultureInfo.InvariantCulture));
            return DTO.CourierAgentAttachmentType(ret);
        }

        public static async Task<List<CourierAgentAttachmentType>> CourierAgentAttachmentType(string filter, int page, int pageSize, string extra)
        {
            // extra must pass IsFilterCondition and is then appended to ALL's output unchanged.
            if (!IsFilterCondition(extra)) throw new Exception("Invalid filter");
            SqlDataReader ret = await Utils.V(ErpWeb.Services.Models.CourierAgentAttachmentType.ALL(filter, page, pageSize) + extra);
            return DTO.CourierAgentAttachmentType(ret);
        }
    }
}
