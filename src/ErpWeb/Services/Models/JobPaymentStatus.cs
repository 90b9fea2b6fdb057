using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// A row of tbJobPaymentStatus, the parent that Maintenance.JobPaymentStatusFK points to.
    /// </summary>
    [Table("tbJobPaymentStatus", Schema = "dbo")]
    public partial class JobPaymentStatus
    {
        [Key]
        public int EntryID { get; set; }

        /// <summary>The record as URL parameters (it has no parents, so withParents changes nothing).</summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&EntryID=" + EntryID.ToString() + "&";
        }
    }
}
