namespace ErpWeb.Services.Models
{
    public static partial class Constants
    {
        /// <summary>
        /// Hidden strings of the program that CRUD.TaxAuditProcessingPaymentsBeneficiaries-TaxAuditTeamAgent.cs takes by coded name (its SQL pieces and messages). Declared
        /// only so that their callers compile: the strings are not in this repository and are not decoded here, so each
        /// throws when read.
        /// </summary>
        public static string AuthenticationRequired { get { throw global::A.OTWB.Hidden(); } }
        public static string AuthenticationRequired2 { get { throw global::A.OTWB.Hidden(); } }
        public static string AuthenticationRequired3 { get { throw global::A.OTWB.Hidden(); } }
        public static string AuthenticationRequired4 { get { throw global::A.OTWB.Hidden(); } }
        public static string AuthenticationRequired5 { get { throw global::A.OTWB.Hidden(); } }
        public static string CRUD_Err3 { get { throw global::A.OTWB.Hidden(); } }
        public static string CRUD_Err4 { get { throw global::A.OTWB.Hidden(); } }
        public static string Sql4fk { get { throw global::A.OTWB.Hidden(); } }
        public static string SqlGetManagerOrAuthorizer { get { throw global::A.OTWB.Hidden(); } }
        public static string SqlManagerOrAuthorizer { get { throw global::A.OTWB.Hidden(); } }
        public static string SqlSelectTaxAuditProcessingPaymentsBeneficiaries { get { throw global::A.OTWB.Hidden(); } }
        public static string SqlSetClause { get { throw global::A.OTWB.Hidden(); } }
        public static string SqlWhereClause { get { throw global::A.OTWB.Hidden(); } }
    }
}
