namespace ErpWeb.Services.Models
{
    /// <summary>
    /// A merchant of a customer app.
    /// </summary>
    public class tbl_merchant
    {
        public string Email { get; set; }
        public string Phone { get; set; }
        public string CustomerAppCode { get; set; }
    }
}
