using System;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class CommonBusinessLogic
    {
        /// <summary>
        /// Checks a bank account before its customer's account is saved (BusinessLogic.Customer.cs, after ValidateCustomer): the
        /// account gets the program's BankAccount check, BusinessLogic.ValidateBeforePost, as an edit; no account is not
        /// checked. The two flags stand as in ValidateCustomer(Corporate, AsCustomer, WithBankAccount), which reads neither.
        /// </summary>
        public static async Task ValidateBankAccount(BankAccount account, bool asCustomer, bool withCustomer)
        {
            if (account != null)
                await BusinessLogic.ValidateBeforePost(account, MyCode.Utils.CrudAction.Edit);
        }

        /// <summary>The messages of the exceptions inside ex, innermost last; "" when it has none (BusinessLogic.Customer.cs).</summary>
        public static string ExceptionText(Exception ex)
        {
            string text = "";
            for (Exception inner = ex.InnerException; inner != null; inner = inner.InnerException)
                text += (text == "" ? "" : " / ") + inner.Message;
            return text;
        }
    }
}
