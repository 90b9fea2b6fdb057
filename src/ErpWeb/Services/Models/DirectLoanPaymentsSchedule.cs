using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// A row of the DirectLoanPaymentsSchedule set that BusinessLogic.ValidateBeforePost looks up by direct_loan_payment_schedule_name (AppState.Shop.DirectLoanPaymentsSchedules).
    /// </summary>
    public class DirectLoanPaymentsSchedule
    {
        [Key]
        public int direct_loan_payment_schedule_id { get; set; }

        public string direct_loan_payment_schedule_name { get; set; }
    }
}
