using System.Linq;
using System;
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class Queue
    {

        #if REPEAT // built in Queue.cs
        public string _ModelName { get { return "Queue"; } }
        #endif

        #if REPEAT // built in Queue.cs
        public string _TableName { get { return "tbQueue"; } }
        #endif

        #if REPEAT // built in Queue.cs
        public string _SelectSQL { get { return "exec dx_v10 'All'"; } }
        #endif

        #if REPEAT // built in Queue.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("'", "\\'").Replace("\"", "\\\"").Replace("&", "/");
        }
        #endif

        #if REPEAT // built in Queue.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("'", "\\'").Replace("\"", "\\\"").Replace("&", "/").Replace("{", "{{").Replace("}", "}}");
        }
        #endif

        #if REPEAT // built in Queue.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" +
            "&EntryID=" + (EntryID == null|| EntryID < 1 ? "null" : EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)) + "&" +
            "&QueueName=" + (string.IsNullOrEmpty(QueueName) ? "null" : "" + QueueName) + "&" +
            (OwnerFK < 1 ? "" : "&OwnerFK=" + (withParents ? CustomerOwnerFK.ToStringUrlParameters(withParents) : OwnerFK.ToString(System.Globalization.CultureInfo.InvariantCulture)) + "&") +
            "&SortOrder=" + (string.IsNullOrEmpty(SortOrder) ? "null" : "" + SortOrder) + "&" +
            "&IsInternal=" + IsInternal + "&" +
            "&QueueRequirements=" + (string.IsNullOrEmpty(QueueRequirements) ? "null" : "" + QueueRequirements) + "&" +
            "&CreatedBy=" + (CreatedBy == null ? "null" : CreatedBy.ToString()) + "&" +
            "&CreatedOn=" + (CreatedOn == null ? "null" : CreatedOn.ToString()) + "&" +
            "&UpdatedBy=" + (UpdatedBy == null ? "null" : UpdatedBy.ToString()) + "&" +
            "&UpdatedOn=" + (UpdatedOn == null ? "null" : UpdatedOn.ToString()) + "&" +
            "&IsDeleted=" + IsDeleted + "&" +
            "&SysRowVersion=" + SysRowVersion + "&" +
            "&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "null" : "" + SysRef) + "&" + "}";
        }
        #endif

        #if REPEAT // built in Queue.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
        }
        #endif

        private Customer q_CustomerOwnerFK;
        [ForeignKey("OwnerFK")]
        [InverseProperty("QueueOwnerFKs")]
        public virtual Customer CustomerOwnerFK
        {
            get
            {
                return OwnerFK == null|| OwnerFK < 1 ? null : q_CustomerOwnerFK ?? (q_CustomerOwnerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + OwnerFK.ToString(System.Globalization.CultureInfo.InvariantCulture)).FirstOrDefault());
            }
        }

        #if REPEAT // built in Queue.cs
        public virtual async Task<System.Collections.Generic.ICollection<QueueLocation>> QueueLocationQueueFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.QueueLocation_Search1Async("QueueFK=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture) + (sqlFilter != "" ? " and " + sqlFilter:""));
        }
        #endif

    }


}
