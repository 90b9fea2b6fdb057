using System;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class Queue
    {
        #if REPEAT // built in Queue.cs
        public int EntryID { get; set; }
        #endif

        #if REPEAT // built in Queue.cs
        public string QueueName { get; set; }
        #endif

        #if REPEAT // built in Queue.cs
        public int OwnerFK { get; set; }
        #endif

        #if REPEAT // built in Queue.cs
        public string SortOrder { get; set; }
        #endif

        #if REPEAT // built in Queue.cs
        public bool IsInternal { get; set; }
        #endif

        #if REPEAT // built in Queue.cs
        public string QueueRequirements { get; set; }
        #endif

        #if REPEAT // built in Queue.cs
        public int? CreatedBy { get; set; }
        #endif

        #if REPEAT // built in Queue.cs
        public DateTime? CreatedOn { get; set; }
        #endif

        #if REPEAT // built in Queue.cs
        public int? UpdatedBy { get; set; }
        #endif

        #if REPEAT // built in Queue.cs
        public DateTime? UpdatedOn { get; set; }
        #endif

        #if REPEAT // built in Queue.cs
        public bool IsDeleted { get; set; }
        #endif

        #if REPEAT // built in Queue.cs
        public long SysRowVersion { get; set; }
        #endif

        #if REPEAT // built in Queue.cs
        public string SysRef { get; set; }
        #endif
    }
}
