/*
 * Builds paged Course query text from Course.ALL, hands it to V, and converts the awaited result
 * with DTO.Course. The overloads differ only in what they append to that text: nothing, a checked
 * sort list with an ordinal, or a checked condition.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;
using static ErpWeb.Services.Models.CRUD;
using ErpWeb.Services;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<Course>> Page(string filter, int page, int itemsPerPage)
        {
            var x = DTO.Course(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.Course.ALL(filter, page, itemsPerPage)));
            return x;
        }

        public static async Task<List<Course>> Page(string filter, string orderBy, int orderIndex, int page, int itemsPerPage)
        {
            // Null counts as empty, which passes. Otherwise it must be a comma list of names made
            // of word characters, dots or brackets, each optionally followed by asc or desc. For
            // example, "Name desc, [c].Id" passes and "Name;x" throws.
            if (!Regex.IsMatch(orderBy ?? "", @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase))
                throw new ArgumentException("Invalid sort column.", nameof(orderBy));

            // InvariantCulture keeps the ordinal as plain digits, so 3 is appended as ", 3"
            // whatever the thread culture.
            var x = DTO.Course(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.Course.ALL(filter, page, itemsPerPage) + " ORDER BY " + orderBy + ", " + orderIndex.ToString(CultureInfo.InvariantCulture)));
            return x;
        }

        public static async Task<List<Course>> Page(string filter, int page, int itemsPerPage, string condition)
        {
            // The condition is appended verbatim, so it must pass IsFilterCondition before
            // concatenation.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            var x = DTO.Course(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.Course.ALL(filter, page, itemsPerPage) + condition));
            return x;
        }

    }
}
