/*
 * Reads AccountChartBankAccount lists by AccountID, through the AccountChartBankAccountReport
 * procedure, or through Models.AccountChartBankAccount.ALL with optional extra conditions. Every
 * method builds command text, awaits Utils.V on it and maps the reader with
 * DTO.AccountChartBankAccount. Inputs joined into the text are checked first: ids and dates must
 * parse or equal "null", field names must match an identifier pattern, and free conditions must
 * pass IsFilterCondition.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// MainModule Class
    /// </summary>
	public partial class CRUD
    {
        public static async Task<List<AccountChartBankAccount>> GetAccountChartBankAccount(int ID)
        {
            // The int id is formatted invariantly, so the comparison value is a plain integer
            // literal.
            SqlDataReader CrudReader = await Utils.V("select * from Account where AccountID = " + ID.ToString(CultureInfo.InvariantCulture));
            return DTO.AccountChartBankAccount( CrudReader );
        }

        public static async Task<List<AccountChartBankAccount>> GetAccountChartBankAccount(string firstID, string secondID, string fromDate, string toDate)
        {
            int parsedID;
            DateTime parsedDate;
            // The text "null", in any letter case, skips parsing; otherwise the text must parse,
            // so "12" passes and "12a" throws. A null argument throws NullReferenceException from
            // ToLower, and parsedID and parsedDate are needed only as out targets for TryParse.
            if (firstID.ToLower() != "null" && !int.TryParse(firstID, out parsedID))
                throw new Exception("The first id is not a number.");
            if (secondID.ToLower() != "null" && !int.TryParse(secondID, out parsedID))
                throw new Exception("The second id is not a number.");
            if (fromDate.ToLower() != "null" && !DateTime.TryParse(fromDate, out parsedDate))
                throw new Exception("The start date is not a date.");
            if (toDate.ToLower() != "null" && !DateTime.TryParse(toDate, out parsedDate))
                throw new Exception("The end date is not a date.");

            // The ids are placed unquoted as the caller's text, while the dates go through
            // Utils.SingleQuotesExceptNull. DateTime.TryParse above uses the current culture, so
            // which date texts pass depends on it.
            SqlDataReader CrudReader = await Utils.V("exec AccountChartBankAccountReport @FirstID = " + firstID + ", @SecondID = " + secondID + ", @FromDate = " + Utils.SingleQuotesExceptNull(fromDate) + ", @ToDate = " + Utils.SingleQuotesExceptNull(toDate) + ";");
            return DTO.AccountChartBankAccount( CrudReader );
        }

        public static async Task<List<AccountChartBankAccount>> GetAccountChartBankAccounts(string schema, int entityType, int accountChartTypeID)
        {
            SqlDataReader CrudReader = await Utils.V(Models.AccountChartBankAccount.ALL( schema, entityType, accountChartTypeID ));
            return DTO.AccountChartBankAccount( CrudReader );
        }

        public static async Task<List<AccountChartBankAccount>> GetAccountChartBankAccounts(string schema, string fieldName, int fieldValue, int entityType, int accountChartTypeID)
        {
            // The name must start with a letter or underscore, followed by letters, digits,
            // underscores, dots or square brackets. So dbo.[Name] passes, while a space or a quote
            // throws ArgumentException.
            if (fieldName == null || !Regex.IsMatch(fieldName, @"^[A-Za-z_][A-Za-z0-9_\.\[\]]*$"))
                throw new ArgumentException("Invalid field name.", nameof(fieldName));

            // The condition is joined with " and ", and the int fieldValue is formatted
            // invariantly.
            SqlDataReader CrudReader = await Utils.V(Models.AccountChartBankAccount.ALL( schema, entityType, accountChartTypeID ) + " and " + fieldName + " = " + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.AccountChartBankAccount( CrudReader );
        }

        public static async Task<List<AccountChartBankAccount>> GetAccountChartBankAccounts(string schema, int entityType, int accountChartTypeID, string SQLWhereString)
        {
            // SQLWhereString is appended with no separator, so it must pass IsFilterCondition or
            // an Invalid filter exception is thrown.
            if (!IsFilterCondition(SQLWhereString)) throw new Exception("Invalid filter");
            SqlDataReader CrudReader = await Utils.V(Models.AccountChartBankAccount.ALL( schema, entityType, accountChartTypeID ) + SQLWhereString);
            return DTO.AccountChartBankAccount( CrudReader );
        }

    }
}
