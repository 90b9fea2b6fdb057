using System;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class Queue
    {
        public int EntryID { get; set; }

        public string QueueName { get; set; }

        public int OwnerFK { get; set; }

        public string SortOrder { get; set; }

        public bool IsInternal { get; set; }

        public string QueueRequirements { get; set; }

        public int? CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        public int? UpdatedBy { get; set; }

        public DateTime? UpdatedOn { get; set; }

        public bool IsDeleted { get; set; }

        public long SysRowVersion { get; set; }

        public string SysRef { get; set; }
    }
}
