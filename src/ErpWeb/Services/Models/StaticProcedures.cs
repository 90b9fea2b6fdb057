namespace ErpWeb.Services.Models
{
    /// <summary>Names of the stored procedures of the searches (SmsPayment_Search.cs).</summary>
    public static class StaticProcedures
    {
        public const string SP_SmsPayment_Search = "SP_SmsPayment_Search";
    }
}
