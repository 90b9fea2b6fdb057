using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The VehicleRoadWorthiness row as stored, checked against the one changed (VehicleRoadWorthiness.CRUD.cs reads it
        /// before writing): the same as update(VehicleRoadWorthiness), to which it hands on.
        /// </summary>
        public static Task<VehicleRoadWorthiness> VehicleRoadWorthiness(VehicleRoadWorthiness row)
        {
            return update(row);
        }

        /// <summary>SQL values named by their text: zero, one and the joiner of conditions (VehicleRoadWorthiness.CRUD.cs).</summary>
        internal const string _zero = "0";
        internal const string _one = "1";
        internal const string _and = "AND";

        /// <summary>
        /// The separators of the statements of VehicleRoadWorthiness.CRUD.cs. Hidden strings of the program: declared only
        /// so that their callers compile; they are not in this repository, so each throws when read.
        /// </summary>
        internal static string _c { get { throw global::A.OTWB.Hidden(); } }
        internal static string _cma { get { throw global::A.OTWB.Hidden(); } }
    }
}
