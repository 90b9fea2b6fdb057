using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// A row of tbJobRating, the parent that Maintenance.JobRatingFK points to.
    /// </summary>
    [Table("tbJobRating", Schema = "dbo")]
    public partial class JobRating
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
