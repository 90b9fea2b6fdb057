// A hidden-string table of the program: callers take its strings by coded name (SelectSQL.Amenity, SelectSQL.tbAmenity ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @SelectSQL
	{
		internal static string @AddressLocationAmenityFksToAmenity { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Amenity { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @HotelAmenityFksToAmenity { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @InvoiceItem { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @mdlAmenity { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SchoolActivityFksToActivity { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @tbAmenity { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
