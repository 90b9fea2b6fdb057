// The key delimiter of CRUD.HealthInsuranceHospital-InsuranceBenefits.cs: it writes Cnn.KeyDelimiter before each parameter name and, as its own comment
// says, cuts "the first 'par8@'" off with Substring(5) (then Replace("par8@", "par8 @")), so it is "par8@".
namespace ErpWeb.Services.Models
{
	internal static class @Cnn
	{
		internal static string @KeyDelimiter { get { return "par8@"; } }
	}
}
