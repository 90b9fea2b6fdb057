/*
 * Instance read methods for ServiceMenu rows: a default page, by ServiceID, by exact ServiceName,
 * a search page, a page filtered on one column equal to an int, and a page with an appended
 * filter. Each builds SQL text, awaits it through Utils.V and maps the reader with
 * DTO.ServiceMenu.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

using System.Net.Http;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async Task<List<ServiceMenu>> ServiceMenu()
        {

            SqlDataReader reader = await Utils.V(Models.ServiceMenu.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ServiceMenu(reader);
        }
        public async Task<List<ServiceMenu>> View(int id)
        {
            SqlDataReader reader = await Utils.V("SELECT * FROM ServiceMenu WHERE ServiceID = " + id.ToString(CultureInfo.InvariantCulture));
            return DTO.ServiceMenu(reader);
        }
        public async Task<List<ServiceMenu>> View(string search)
        {
            // The 150-character limit is skipped when the lower-cased search equals
            // Constants.DoubleDash; a longer search throws with Consts.QueryIsLong.
            if (search.ToLower() != Constants.DoubleDash)
            {
                if (search.Length > 150)
                { throw new Exception(Consts.QueryIsLong); }
            }
            SqlDataReader reader = await Utils.V("SELECT * FROM ServiceMenu t1 WHERE t1.ServiceName = " + Utils.SingleQuotesExceptNull(search));
            return DTO.ServiceMenu(reader);
        }
        public async Task<List<ServiceMenu>> ServiceMenu(string search, int page, int pageSize)
        {
            SqlDataReader reader = await Utils.V(Models.ServiceMenu.ALL(search, page, pageSize));
            return DTO.ServiceMenu(reader);
        }
        public async Task<List<ServiceMenu>> ServiceMenu(string search, string field, int value, int page, int pageSize)
        {
            // The field name must start with a letter or underscore, followed only by letters,
            // digits or underscores. "Col_1" passes, "Name;" fails, and a null field is treated as
            // empty and rejected.
            if (!Regex.IsMatch(field ?? "", @"^[A-Za-z_][A-Za-z0-9_]*$"))
            { throw new ArgumentException("Invalid field name."); }
            SqlDataReader reader = await Utils.V(Models.ServiceMenu.ALL(search, page, pageSize) + " AND " + field + " = " + value.ToString(CultureInfo.InvariantCulture));
            return DTO.ServiceMenu(reader);
        }
        public async Task<List<ServiceMenu>> View(string search, int page, int pageSize, string searchKeyword)
        {
            // The keyword text is appended raw after the ALL text, so it must pass
            // IsFilterCondition first.
            if (!IsFilterCondition(searchKeyword)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(Models.ServiceMenu.ALL(search, page, pageSize) + searchKeyword);
            return DTO.ServiceMenu(reader);
        }
    }
}
