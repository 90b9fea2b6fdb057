using System.Data;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The addresses BusinessLogic.LicensedActivityRate-TaxRegistrationProcessing.cs sends a record's notices to, as a table: the mail address (column EmailAddress)
    /// or the mobile number (column CRMCellularNumber) kept for the record's table and id (Utils.GetEmailSmsAddress); no
    /// row when there is none.
    /// </summary>
    public static class CommonModel
    {
        public static async Task<DataTable> GetEmailSmsAddress(int? partnerFK, string tableName, int entryID, string kind)
        {
            var (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(tableName, entryID, "", "");
            var sms = kind == "SMS";
            var table = new DataTable();
            table.Columns.Add(sms ? "CRMCellularNumber" : "EmailAddress", typeof(string));
            var address = sms ? smsAddress : emailAddress;
            if (!string.IsNullOrEmpty(address))
            {
                table.Rows.Add(address);
            }
            return table;
        }
    }
}
