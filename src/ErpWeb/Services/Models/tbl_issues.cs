namespace ErpWeb.Services.Models
{
    /// <summary>
    /// A support ticket raised about an order.
    /// </summary>
    public class tbl_issues
    {
        public string TicketNo { get; set; }
        public int? OrderID { get; set; }
    }
}
