using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>
        /// A DB value as a double rounded to the given number of decimals; DBNull (or null) gives 0.
        /// </summary>
        public static double DoubleToDouble(object value, int decimals)
        {
            if (IsDBNull(value))
                return 0;
            return Math.Round(Convert.ToDouble(value, CultureInfo.InvariantCulture), decimals);
        }

        /// <summary>
        /// A condition to add to a where clause: " AND (condition)", or "" when condition is empty.
        /// </summary>
        public static string GetSQLWhere(string condition)
        {
            if (string.IsNullOrWhiteSpace(condition))
                return "";
            return " AND (" + condition + ")";
        }

        // Numbered text pieces of Vacancylocation.cs (Utils._separator7 ...) whose texts no file holds: declared only so
        // that their callers compile; like A.OTWB, each throws when read.
        public static string _Empty { get { throw global::A.OTWB.Hidden(); } }
        public static string _separator1 { get { throw global::A.OTWB.Hidden(); } }
        public static string _separator2 { get { throw global::A.OTWB.Hidden(); } }
        public static string _separator3 { get { throw global::A.OTWB.Hidden(); } }
        public static string _separator4 { get { throw global::A.OTWB.Hidden(); } }
        public static string _separator5 { get { throw global::A.OTWB.Hidden(); } }
        public static string _separator6 { get { throw global::A.OTWB.Hidden(); } }
        public static string _separator7 { get { throw global::A.OTWB.Hidden(); } }
        public static string _separator9 { get { throw global::A.OTWB.Hidden(); } }
        public static string _EmptySysRef { get { throw global::A.OTWB.Hidden(); } }
        public static string _separator10 { get { throw global::A.OTWB.Hidden(); } }
        public static string _separator11 { get { throw global::A.OTWB.Hidden(); } }
        public static string _separator12 { get { throw global::A.OTWB.Hidden(); } }
        public static string _separator13 { get { throw global::A.OTWB.Hidden(); } }
        public static string _separator14 { get { throw global::A.OTWB.Hidden(); } }
        public static string _EmptyCreatedBy { get { throw global::A.OTWB.Hidden(); } }
        public static string _EmptyCreatedOn { get { throw global::A.OTWB.Hidden(); } }
        public static string _EmptyMinSalary { get { throw global::A.OTWB.Hidden(); } }
        public static string _EmptyUpdatedBy { get { throw global::A.OTWB.Hidden(); } }
        public static string _EmptyUpdatedOn { get { throw global::A.OTWB.Hidden(); } }

        // Text pieces of ErrorLogging.cs (Utils.qm, Utils.search1 ...) whose texts no file holds: declared only so that
        // their callers compile; like A.OTWB, each throws when read.
        public static string qm { get { throw global::A.OTWB.Hidden(); } }
        public static string qmAlt { get { throw global::A.OTWB.Hidden(); } }
        public static string search1 { get { throw global::A.OTWB.Hidden(); } }
        public static string search1Ctrl { get { throw global::A.OTWB.Hidden(); } }
        // The session default of GarvaliaQuery.cs (Utils.GetSessionValue(key, Utils.DefaultConn)), whose text no file holds.
        public static string DefaultConn { get { throw global::A.OTWB.Hidden(); } }
    }
}
