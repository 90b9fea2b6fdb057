using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class CommonBusinessLogic
    {
        /// <summary>
        /// The e-mail addresses and SMS numbers to notify of a change to entry entryID of tableName
        /// (Utils.GetEmailSmsAddress), synchronously into the two ref strings (BusinessLogic.GoodsIssuance-BankTransactionBeneficiaries.cs).
        /// </summary>
        public static void GetAdminEmailSmsAddress(string tableName, int entryID, ref string emailAddress, ref string smsAddress)
        {
            string email = emailAddress, sms = smsAddress;
            var addresses = Task.Run(() => Utils.GetEmailSmsAddress(tableName, entryID, email, sms)).GetAwaiter().GetResult();
            emailAddress = addresses.emailAddress;
            smsAddress = addresses.smsAddress;
        }
    }
}
