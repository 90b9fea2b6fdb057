/*
 * Gathers named SQL pieces, table names and column names for several CRUD classes into one static
 * class with two nested name groups. The texts fixed here are const and are copied into each
 * caller at compile time. The remaining members are getter properties that throw the exception
 * from A.OTWB.Hidden() on each read, so only the code paths that read them fail; using Const alone
 * does not.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Named texts of the CRUD classes: SQL pieces, table and column names (CRUD.CorporateLocationAttachmentType.cs, CRUD.AddressLocationLease.cs, CRUD.CacCompanyLienAttachment-CacCompanyLien.cs, CRUD.QualificationType.cs,
    /// BusinessLogic.NoncorporateGroup-PatientAccommodation.cs). Those whose text no file shows are hidden strings of the program: declared so that their callers
    /// compile, they throw when read (as A.OTWB does).
    /// </summary>
    public static class Const
    {
        /// <summary>
        /// Equal has a space on each side, so a caller can join a column and a value directly:
        /// UpdatedBy + Equal + 4 gives UpdatedBy = 4.
        /// </summary>
        public const string Equal = " = ";
        /// <summary>
        /// SqlNull and NullString hold the same unquoted text, and False holds the text 0. Each is
        /// pasted into SQL as it is, without quotes.
        /// </summary>
        public const string SqlNull = "null";
        public const string NullString = "null";
        public const string False = "0";
        public const string CacCompanyLienAttachment = "CacCompanyLienAttachment";
        public const string QualificationType = "QualificationType";
        /// <summary>The key condition of the AddressLocationLease commands; the caller cuts the leading " AND ".</summary>
        public const string sqlAddParam = " AND EntryID = ";
        /// <summary>
        /// sqlUpdateBy and sqlUpdateOn are bare column names with no comma or operator, so the
        /// caller adds Equal and the value after them.
        /// </summary>
        public const string sqlUpdateBy = "UpdatedBy";
        public const string sqlUpdateOn = "UpdatedOn";

        /// <summary>
        /// From here on, each member is a getter with no stored value. Every read throws again, so
        /// catching the exception and reading once more does not succeed.
        /// </summary>
        public static string @isAllowedToUpdateOtherUserDepartment { get { throw global::A.OTWB.Hidden(); } }
        public static string @Constant1 { get { throw global::A.OTWB.Hidden(); } }
        public static string @Constant2 { get { throw global::A.OTWB.Hidden(); } }
        public static string @SpecialDelimiter { get { throw global::A.OTWB.Hidden(); } }
        public static string @TransactionModifiedByAntherUser { get { throw global::A.OTWB.Hidden(); } }
        public static string @TransactionDeletedByAntherUser { get { throw global::A.OTWB.Hidden(); } }
        public static string @NotAuthorizedToChange { get { throw global::A.OTWB.Hidden(); } }
        public static string @S10 { get { throw global::A.OTWB.Hidden(); } }
        public static string @S25 { get { throw global::A.OTWB.Hidden(); } }
        public static string @S26 { get { throw global::A.OTWB.Hidden(); } }
        public static string @S27 { get { throw global::A.OTWB.Hidden(); } }
        public static string @S78 { get { throw global::A.OTWB.Hidden(); } }
        public static string @S79 { get { throw global::A.OTWB.Hidden(); } }
        public static string @S80 { get { throw global::A.OTWB.Hidden(); } }
        public static string @S81 { get { throw global::A.OTWB.Hidden(); } }
        public static string @S82 { get { throw global::A.OTWB.Hidden(); } }
        public static string @S83 { get { throw global::A.OTWB.Hidden(); } }
        public static string @S84 { get { throw global::A.OTWB.Hidden(); } }
        public static string @S85 { get { throw global::A.OTWB.Hidden(); } }

        /// <summary>Column names of tbl_AddressLocationLease.</summary>
        public static class tbl_AddressLocationLease
        {
            /// <summary>
            /// These are bare column names with no table prefix or brackets, so a caller puts them
            /// straight into a column list, set list or where list.
            /// </summary>
            public const string AddressLocationFK = "AddressLocationFK";
            public const string AgencyFees = "AgencyFees";
            public const string AgencyFeesIcePaymentFK = "AgencyFeesIcePaymentFK";
            public const string BillDetailsFK = "BillDetailsFK";
            public const string IsDeleted = "IsDeleted";
            public const string LandlordFK = "LandlordFK";
            public const string LeaseAgentFK = "LeaseAgentFK";
            public const string LeaseLawyerFK = "LeaseLawyerFK";
            public const string LegalFees = "LegalFees";
            public const string LegalFeesIcePaymentFK = "LegalFeesIcePaymentFK";
            public const string StampDuty = "StampDuty";
            public const string TenantFK = "TenantFK";
            public const string TotalRentalAmount = "TotalRentalAmount";
            public const string TotalRentalAmountIceCheckFK = "TotalRentalAmountIceCheckFK";
            public const string Wht = "Wht";
            public const string WhtIcePaymentFK = "WhtIcePaymentFK";
        }

        public static class Services
        {
            /// <summary>
            /// Services is nested inside Const, so callers write Const.Services.TermTable; both of
            /// its members throw when read, like the ones above.
            /// </summary>
            public static string @TermCrudForm { get { throw global::A.OTWB.Hidden(); } }
            public static string @TermTable { get { throw global::A.OTWB.Hidden(); } }
        }
    }
}
