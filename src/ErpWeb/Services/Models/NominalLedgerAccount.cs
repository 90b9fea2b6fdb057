using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// A row of the NominalLedgerAccount set that BusinessLogic.ValidateBeforePost looks up by nominal_ledger_account_name (AppState.Shop.NominalLedgerAccounts).
    /// </summary>
    public class NominalLedgerAccount
    {
        [Key]
        public int nominal_ledger_account_id { get; set; }

        public string nominal_ledger_account_name { get; set; }
    }
}
