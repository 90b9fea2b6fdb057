namespace ErpWeb.Services.Models
{
    /// <summary>
    /// A pay period, as BusinessLogic.PayPeriod.cs writes its notice (InformPayPeriod): its id, who created and changed
    /// it, the period and the organisation code (SysRef). Its table's name is a hidden string of the program, declared only
    /// so that its callers compile; it throws when read (as A.OTWB does).
    /// </summary>
    public class PayPeriod
    {
        public int EntryID { get; set; }
        public int? CreatedBy { get; set; }
        public int? UpdatedBy { get; set; }
        public string Period { get; set; }
        public string SysRef { get; set; }
        public string _TableName { get { throw global::A.OTWB.Hidden(); } }
    }
}
