// Utils members that brought-in files use and no file held.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>The text SQL Server gives for a true bit read as text (CRUD.Support-SupportAttachment.cs compares and stores it).</summary>
        public const string TrueString = ErpWeb.Services.Models.Constants.TrueString;

        /// <summary>The messages CRUD.Support-SupportAttachment.cs throws.</summary>
        public static class ConstErrorMsg
        {
            public const string SupportDoesntExists = "Support doesn't exist.";
            public const string RecordUpdatedByAnotherUser = "The record was updated by another user.";
            public const string NotAllowedToViewThisRecord = "You are not allowed to view this record.";
            public const string NoSuchRecordFound = "No such record found.";
            public const string InvalidBrand = "Invalid brand.";
            public const string InvalidCallCenterCallID = "Invalid call center call ID.";
            public const string InvalidCreatedBy = "Invalid created by.";
            public const string InvalidSalesOrderID = "Invalid sales order ID.";
            public const string InvalidSysRowVersion = "Invalid SysRowVersion.";
        }

        /// <summary>The SalespeopleAR flag of a user (CRUD.Support-SupportAttachment.cs filters on it as a number).</summary>
        public enum SalespeopleAR { No = 0, Yes = 1 }

        /// <summary>The Disabled flag of a user (CRUD.Support-SupportAttachment.cs filters on it as a number).</summary>
        public enum Disabled { No = 0, Yes = 1 }

        /// <summary>
        /// The start of a search's WHERE clause (CRUD.TaxFilingAttachmentType-TaxFilingDetails.cs): " WHERE key=value" with the value of the entity's property of
        /// that name when it is set (above 0), else " WHERE 1=1", so that the ParseWhere pieces can follow with AND.
        /// </summary>
        public static string ParseWhereKeys(string keyColumn, object entity)
        {
            var prop = entity == null ? null : entity.GetType().GetProperty(keyColumn);
            var value = prop == null ? null : prop.GetValue(entity, null);
            long id;
            if (value != null && long.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), out id) && id > 0)
                return " WHERE " + keyColumn + "=" + id.ToString(CultureInfo.InvariantCulture);
            return " WHERE 1=1";
        }

        /// <summary>" AND column = 'value'" (partial: LIKE '%value%'), or "" when the value is empty or "null" (CRUD.TaxFilingAttachmentType-TaxFilingDetails.cs).</summary>
        public static string ParseWhereString(string value, bool partial, string column)
        {
            if (string.IsNullOrEmpty(value) || string.Equals(value, "null", StringComparison.OrdinalIgnoreCase)) return "";
            var text = value.Replace("'", "''");
            return partial ? " AND " + column + " LIKE '%" + text + "%'" : " AND " + column + " = '" + text + "'";
        }

        /// <summary>ParseWhereString for a date: the day of the value given (partial: that day, else that moment) (CRUD.TaxFilingAttachmentType-TaxFilingDetails.cs).</summary>
        public static string ParseWhereDateString(string value, bool partial, string column)
        {
            DateTime date;
            if (string.IsNullOrEmpty(value) || !DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)) return "";
            return partial
                ? " AND CONVERT(date, " + column + ") = '" + date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "'"
                : " AND " + column + " = '" + date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
        }

        /// <summary>The text with only letters, digits, spaces, '-' and '_' kept, for a file name (BusinessLogic_Job_*.cs).</summary>
        public static string CleanString(string text)
        {
            if (string.IsNullOrEmpty(text)) return "";
            var kept = new System.Text.StringBuilder(text.Length);
            foreach (var c in text)
                if (char.IsLetterOrDigit(c) || c == ' ' || c == '-' || c == '_') kept.Append(c);
            return kept.ToString();
        }

        /// <summary>The UserData row of the signed-in user, or null (BusinessLogic.DepartmentKpi-Deployment.cs).</summary>
        public static async Task<ErpWeb.Services.Models.UserData> GetCurrentUserInfo()
        {
            int userID;
            int.TryParse(GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0"), out userID);
            var users = await ErpWeb.Services.Models.CRUD.UserData(userID);
            return users == null ? null : System.Linq.Enumerable.FirstOrDefault(users);
        }
    }
}
