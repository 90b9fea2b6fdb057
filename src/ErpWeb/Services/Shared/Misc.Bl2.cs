using System.Globalization;

namespace ErpWeb.Services.Models
{
    /// <summary>The culture BusinessLogic.772.cs formats amounts with: one fixed culture, the invariant one.</summary>
    public static class ConstCultureInfo
    {
        public static readonly CultureInfo Instance = CultureInfo.InvariantCulture;
    }

    /// <summary>The kinds of SMS and mail whose number BusinessLogic.546.cs sends with its SMS.</summary>
    public enum SMSEmailTypesEnum
    {
        SuccessMsg
    }
}
