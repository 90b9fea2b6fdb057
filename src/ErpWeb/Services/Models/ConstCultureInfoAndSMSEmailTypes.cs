using System.Globalization;

namespace ErpWeb.Services.Models
{
    /// <summary>The culture BusinessLogic.WhtOnDividendBeneficiaries-WhtOnRentRemittance.cs formats amounts with: one fixed culture, the invariant one.</summary>
    public static class ConstCultureInfo
    {
        public static readonly CultureInfo Instance = CultureInfo.InvariantCulture;
    }

    /// <summary>The kinds of SMS and mail whose number BusinessLogic.SchoolClass-StudentExitMode.cs sends with its SMS.</summary>
    public enum SMSEmailTypesEnum
    {
        SuccessMsg
    }
}
