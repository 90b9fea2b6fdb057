namespace ErpWeb.Services.Models
{
    /// <summary>
    /// A user of a customer app (riders, merchants and others; AccountType tells which).
    /// </summary>
    public class tbl_users
    {
        public string Username { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string CustomerAppCode { get; set; }
        public int? Workid { get; set; }
        public int? AccountType { get; set; }
        public bool? Deleted { get; set; }
        /// <summary>
        /// Custom field 1: the account state (e.g. Active).
        /// </summary>
        public string Cus1 { get; set; }
    }
}
