/*
 * Collects .NET format strings and one stored-procedure name under nested classes.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>Formats and procedure names of the ErpGen schema, as its callers use them (BusinessLogic.CsvTaxTrans-AllatiaBankTrans.cs, BusinessLogic.Customer.cs, TaxPaymentFromAudit_Search.cs).</summary>
    public static class ErpGen
    {
        public static class Conditions
        {
            public const string DecimalFormat4 = "N4";
            /// <summary>
            /// MMM prints the formatting culture's abbreviated month name, so the output differs by
            /// culture, whereas LocalDateFormat2 uses digits only.
            /// </summary>
            public const string LocalDateFormat = "dd-MMM-yyyy";
            public const string LocalDateFormat2 = "dd/MM/yyyy";
        }

        public static class Constant
        {
            public static class Common
            {
                /// <summary>
                /// N0 rounds to whole units and adds group separators: 1234.6 becomes 1,235 under
                /// en-US.
                /// </summary>
                public const string FormatNumber0 = "N0";
                public const string FormatDateTime = "dd-MMM-yyyy HH:mm";
            }
        }

        public static class Procedures
        {
            public const string TaxPaymentFromAudit_Search = "TaxPaymentFromAudit_Search";
        }
    }
}
