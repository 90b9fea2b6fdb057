using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Data.Common;
using System.IO;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<System.Collections.Generic.List<InvoiceSettlementWht>> InvoiceSettlementWhtAsync()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.InvoiceSettlementWht.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.InvoiceSettlementWht(dr);
        }

        public static async Task<System.Collections.Generic.List<InvoiceSettlementWht>> InvoiceSettlementWht(int EntryID)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.InvoiceSettlementWht.ALL("InvoiceSettlementWhtID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
            List<InvoiceSettlementWht> Items = DTO.InvoiceSettlementWht(dr);
            return Items;
        }

        public static async Task<System.Collections.Generic.List<InvoiceSettlementWht>> InvoiceSettlementWhtAsync(string colName, string direction)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.InvoiceSettlementWht.ALL("") + " ORDER BY " + SafeSortColumn(colName) + " " + SafeSortDirection(direction));
            return DTO.InvoiceSettlementWht(dr);
        }

        public static async Task<System.Collections.Generic.List<InvoiceSettlementWht>> InvoiceSettlementWhtAsync(string strWhere, int pageNo, int pageSize)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.InvoiceSettlementWht.ALL(strWhere, pageNo, pageSize));
            return DTO.InvoiceSettlementWht(dr);
        }

        public static async Task<System.Collections.Generic.List<InvoiceSettlementWht>> InvoiceSettlementWhtAsync(string strWhere, string colName, int direction, int pageNo, int pageSize)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.InvoiceSettlementWht.ALL(strWhere, pageNo, pageSize) + " ORDER BY " + SafeSortColumn(colName) + " " + ((System.ComponentModel.ListSortDirection)direction == System.ComponentModel.ListSortDirection.Descending ? "DESC" : "ASC"));
            return DTO.InvoiceSettlementWht(dr);
        }

        public static async Task<System.Collections.Generic.List<InvoiceSettlementWht>> InvoiceSettlementWhtAsync(string strWhere, int pageNo, int pageSize, string orderBy)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.InvoiceSettlementWht.ALL(strWhere, pageNo, pageSize) + SafeOrderBy(orderBy));
            return DTO.InvoiceSettlementWht(dr);
        }

        public static async Task<InvoiceSettlementWht> InvoiceSettlementWhtPutAsync(InvoiceSettlementWht item)
        {
            System.Collections.Generic.List<InvoiceSettlementWht> results = await InvoiceSettlementWht(item.EntryID);
            InvoiceSettlementWht original_item;
            if (results != null && results.Count == 1)
                original_item = results[0];
            else
                throw new Exception(Resources.Errors.ItemNotFound);
            if (original_item.SysRowVersion != item.SysRowVersion)
            {
				throw new Exception(Resources.Errors.ItemModifiedAfterRetreival);
            }

            if (item.UpdatedBy != null && original_item.CreatedBy != null)
                if (original_item.CreatedBy.Value != item.UpdatedBy.Value)
                {
                    List<UserData> users = await DTO.UserData($"select *from usersdata where EntryID={Utils.GetSessionValue(Sessions.UserEntryID)} and SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))} and GID in (select GID from UsersRoles where EntryID={original_item.CreatedBy.Value} and IsActive=1 and IsDeleted=0) and IsActive=1");
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        System.Data.DataTable dt = await Utils.GetDTAsync("select Name from usersdata where EntryID=" + item.UpdatedBy + " and GetUsersdataVisibility(GID,(select GID from usersdata where EntryID=" + original_item.CreatedBy + ")) > 1");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1")
                        {
                            throw new Exception(Resources.Errors.ActionForbidden);
                        }
                        dt = null;
                    }
                    users = null;
                }

            return original_item;
        }

        public static async Task<List<AddressLocationUsage>> AddressLocationUsagePost(AddressLocationUsage item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
            string columns = "", filter = "", _rw = "", values = "", assignments = "";
            _rw = Utils.valNull(item.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            filter = filter + " AND [AddressLocationFK]=" + _rw;
            values = values + ", " + _rw;
            columns = columns + ", [AddressLocationFK]";
            assignments = assignments + ", [AddressLocationFK]=" + _rw;
            _rw = Utils.valNull(item.PropertyUsageFK.ToString(CultureInfo.InvariantCulture), true);
            filter = filter + " AND [PropertyUsageFK]=" + _rw;
            values = values + ", " + _rw;
            columns = columns + ", [PropertyUsageFK]";
            assignments = assignments + ", [PropertyUsageFK]=" + _rw;
            _rw = Utils.valNull(item.UsageBy.ToString(CultureInfo.InvariantCulture), true);
            filter = filter + " AND [UsageBy]=" + _rw;
            values = values + ", " + _rw;
            columns = columns + ", [UsageBy]";
            assignments = assignments + ", [UsageBy]=" + _rw;
            _rw = Utils.valNull(Utils.ToDateString(item.DateStarted));
            filter = filter + " AND [DateStarted]=" + _rw;
            values = values + ", " + _rw;
            columns = columns + ", [DateStarted]";
            assignments = assignments + ", [DateStarted]=" + _rw;
            _rw = Utils.valNull(Utils.ToDateString(item.DateStopped));
            values = values + ", " + _rw;
            columns = columns + ", [DateStopped]";
            assignments = assignments + ", [DateStopped]=" + _rw;
            _rw = Utils.valNull(item.BillDetailsFK.ToString(), true);
            values = values + ", " + _rw;
            columns = columns + ", [BillDetailsFK]";
            assignments = assignments + ", [BillDetailsFK]=" + _rw;
            _rw = Utils.valNull(item.Notes);
            values = values + ", " + _rw;
            columns = columns + ", [Notes]";
            assignments = assignments + ", [Notes]=" + _rw;
            _rw = Utils.valNull(item.CreatedBy.ToString(), true);
            values = values + ", " + _rw;
            columns = columns + ", [CreatedBy]";
            assignments = assignments + ", [CreatedBy]=" + _rw;
            _rw = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            values = values + ", " + _rw;
            columns = columns + ", [CreatedOn]";
            assignments = assignments + ", [CreatedOn]=" + _rw;
            _rw = Utils.valNull(Convert.ToString(Utils.GetSessionValue(Sessions.UserEntryID), CultureInfo.InvariantCulture), true);
            values = values + ", " + _rw;
            columns = columns + ", [EntryUserID]";
            assignments = assignments + ", [EntryUserID]=" + _rw;
            _rw = Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID));
            values = values + ", " + _rw;
            columns = columns + ", [SessionID]";
            assignments = assignments + ", [SessionID]=" + _rw;
            _rw = "0";
            values = values + ", " + _rw;
            columns = columns + ", [IsDeleted]";
            assignments = assignments + ", [IsDeleted]=" + _rw;
            System.Threading.Tasks.Task<SqlDataReader> _rdr = Utils.I("AddressLocationUsage", columns.Substring(2), values.Substring(2), assignments.Substring(2), filter.Substring(5).Replace("=NULL", " IS NULL"));
            return DTO.AddressLocationUsage(await _rdr);
        }

        #if REPEAT // built in CRUD.ApplicationSubmittedAttachment.cs
        private static string SafeSortColumn(string colName)
        {
            return new string((colName ?? "").Where(ch => char.IsLetterOrDigit(ch) || ch == '_' || ch == '.' || ch == '[' || ch == ']').ToArray());
        }
        #endif

        private static string SafeSortDirection(string direction)
        {
            return string.Equals((direction ?? "").Trim(), "DESC", StringComparison.OrdinalIgnoreCase) ? "DESC" : "ASC";
        }

        private static string SafeOrderBy(string orderBy)
        {
            string text = (orderBy ?? "").Trim();
            if (text.StartsWith("ORDER BY", StringComparison.OrdinalIgnoreCase))
                text = text.Substring(8);
            List<string> parts = text.Split(',')
                .Select(p => p.Trim().Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                .Where(t => t.Length > 0 && SafeSortColumn(t[0]).Length > 0)
                .Select(t => SafeSortColumn(t[0]) + (t.Length > 1 ? " " + SafeSortDirection(t[1]) : ""))
                .ToList();
            return parts.Count == 0 ? "" : " ORDER BY " + string.Join(", ", parts);
        }
    }
}
