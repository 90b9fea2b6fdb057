using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class Common
    {
        /// <summary>
        /// The items as a finished task of a collection (for the child-list methods that return Task&lt;ICollection&lt;T&gt;&gt;).
        /// </summary>
        public static Task<ICollection<T>> CreateList<T>(IEnumerable<T> items)
        {
            return Task.FromResult<ICollection<T>>(items == null ? null : items.ToList());
        }
    }
}
