using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// A row of the MoinAccountNumber set that BusinessLogic.ValidateBeforePost looks up by moin_account_number_name (AppState.Shop.MoinAccountNumbers).
    /// </summary>
    public class MoinAccountNumber
    {
        [Key]
        public int moin_account_number_id { get; set; }

        public string moin_account_number_name { get; set; }
    }
}
