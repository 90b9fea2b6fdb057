using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// A row of the DirectLoanPayment set that BusinessLogic.ValidateBeforePost looks up by direct_loan_payment_name (AppState.Shop.DirectLoanPayments).
    /// </summary>
    public class DirectLoanPayment
    {
        [Key]
        public int direct_loan_payment_id { get; set; }

        public string direct_loan_payment_name { get; set; }
    }
}
