using System;
using System.Linq;
using System.Linq.Expressions;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Retrieve(predicate) on a set: the rows that match the predicate.
    /// </summary>
    public static class QueryableRetrieve
    {
        public static IQueryable<T> Retrieve<T>(this IQueryable<T> source, Expression<Func<T, bool>> predicate)
        {
            return source.Where(predicate);
        }
    }
}
