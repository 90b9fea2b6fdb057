namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The queries, conditions and message of CRUD.VehicleHackneyAttachment.cs (VehicleHackneyAttachment). Hidden strings of the program:
        /// declared only so that their callers compile; they are not in this repository, so each throws when read.
        /// </summary>
        internal static string sConfig { get { throw global::A.OTWB.Hidden(); } }
        internal static string sConfig2 { get { throw global::A.OTWB.Hidden(); } }
        internal static string sQ { get { throw global::A.OTWB.Hidden(); } }
        internal static string sSameDept { get { throw global::A.OTWB.Hidden(); } }
        internal static string sUserData { get { throw global::A.OTWB.Hidden(); } }
        internal static string sUserData3 { get { throw global::A.OTWB.Hidden(); } }
        internal static string sUserData4 { get { throw global::A.OTWB.Hidden(); } }
        internal static string sUserData_AnotherID { get { throw global::A.OTWB.Hidden(); } }
        internal static string sUserData_AnotherID2 { get { throw global::A.OTWB.Hidden(); } }
        internal static string sUserHrisComp { get { throw global::A.OTWB.Hidden(); } }
        internal static string sUserHrisComp_AnotherID { get { throw global::A.OTWB.Hidden(); } }
        internal static string sUserHrisComp_AnotherID2 { get { throw global::A.OTWB.Hidden(); } }
        internal static string sVehicleHackneyAttachment { get { throw global::A.OTWB.Hidden(); } }
        internal static string sVehicleHackneyAttachmentTopWhere { get { throw global::A.OTWB.Hidden(); } }
        internal static string sWhere { get { throw global::A.OTWB.Hidden(); } }
    }
}
