namespace ErpWeb.Services.Models
{
    /// <summary>SQL that reads the rows of the entity classes through their procedures.</summary>
    public static class SqlReader
    {
        public static string F_SP_MembershipCorporateBilling_ALL()
        {
            return "EXEC F_SP_MembershipCorporateBilling_ALL";
        }

        public static string F_SP_MembershipCorporateBillingPayments_ALL()
        {
            return "EXEC F_SP_MembershipCorporateBillingPayments_ALL";
        }
    }
}
