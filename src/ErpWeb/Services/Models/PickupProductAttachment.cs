namespace ErpWeb.Services.Models
{
    /// <summary>
    /// A file attached to a pickup product (table tbPickupProductAttachment, beside tbPickupProduct), with the members
    /// BusinessLogic.CrudPickupProductAttachment (BusinessLogic.CacCapitalChangeDiscount-PickupProduct.cs) reads.
    /// </summary>
    public partial class PickupProductAttachment
    {
        public int EntryID { get; set; }
        public int? CreatedBy { get; set; }
        public int? UpdatedBy { get; set; }

        public string _TableName
        {
            get
            {
                return "tbPickupProductAttachment";
            }
        }
    }
}
