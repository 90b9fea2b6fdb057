// Hidden strings of the program that CRUD.SubscriptionPayment.cs takes by coded name from SubscriptionPayment (the filters
// filterMyGeography, filterMyUsedMaterial, filterMyLocation, filterMyCustomer and their UserParameter mark). They are
// declared only so that their callers compile; the strings are not decoded or written here, so each throws when read
// (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public partial class SubscriptionPayment
	{
		internal static string @filterMyGeography { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @filterMyUsedMaterial { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @filterMyLocation { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @filterMyCustomer { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UserParameter { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
