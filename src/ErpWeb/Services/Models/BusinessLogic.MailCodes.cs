// Hidden strings of the program, taken by name: the mail subject prefix and the SMS sender of the change notices in
// BusinessLogic.QuestionBankOption-SchoolActivity.cs (ID6, ID4) and the message head of the address checks in BusinessLogic.AddressStreet-AffidavitRecipient.cs
// (InvalidAdjoiningStreets). No file holds their text; they are declared only so that their callers compile, and each
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		internal static string @ID4 { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ID6 { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @InvalidAdjoiningStreets { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
