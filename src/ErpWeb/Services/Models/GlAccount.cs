using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// A row of the GlAccount set that BusinessLogic.ValidateBeforePost looks up by gl_account_name (AppState.Shop.GlAccounts).
    /// </summary>
    public class GlAccount
    {
        [Key]
        public int gl_account_id { get; set; }

        public string gl_account_name { get; set; }
    }
}
