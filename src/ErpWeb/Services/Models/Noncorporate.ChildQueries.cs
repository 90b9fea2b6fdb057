// The pieces of the child-row queries of Noncorporate.Children.NoncorporateGroup-PayrollFilingDetail.cs (NoncorporateGroup(d), NoncorporateIdentification(d) ...:
// each is XQuery + EntryID + d + QuerySuffix, where the method puts WHERE before a condition that lacks it). WHERE, the
// queries and QuerySuffix are hidden strings of the program whose text no file shows: declared only so that their
// callers compile, each throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public partial class Noncorporate
	{
		private static string @WHERE { get { throw global::A.OTWB.Hidden(); } }
		private static string @GroupMembersQuery { get { throw global::A.OTWB.Hidden(); } }
		private static string @GroupQuery { get { throw global::A.OTWB.Hidden(); } }
		private static string @IdentificationQuery { get { throw global::A.OTWB.Hidden(); } }
		private static string @LinkQuery { get { throw global::A.OTWB.Hidden(); } }
		private static string @LinksQuery { get { throw global::A.OTWB.Hidden(); } }
		private static string @LocationQuery { get { throw global::A.OTWB.Hidden(); } }
		private static string @LocationsQuery { get { throw global::A.OTWB.Hidden(); } }
		private static string @MaritalProfileQuery { get { throw global::A.OTWB.Hidden(); } }
		private static string @MaritalProfilesQuery { get { throw global::A.OTWB.Hidden(); } }
		private static string @OccupationQuery { get { throw global::A.OTWB.Hidden(); } }
		private static string @PassportQuery { get { throw global::A.OTWB.Hidden(); } }
		private static string @PassportsQuery { get { throw global::A.OTWB.Hidden(); } }
		private static string @PatientRegistrationQuery { get { throw global::A.OTWB.Hidden(); } }
		private static string @PayerPayeeQuery { get { throw global::A.OTWB.Hidden(); } }
		private static string @PayerPayeeTransQuery { get { throw global::A.OTWB.Hidden(); } }
		private static string @PayrollFilingDetailQuery { get { throw global::A.OTWB.Hidden(); } }
		private static string @QualificationQuery { get { throw global::A.OTWB.Hidden(); } }
		private static string @QuerySuffix { get { throw global::A.OTWB.Hidden(); } }
		private static string @RelationshipsQuery { get { throw global::A.OTWB.Hidden(); } }
		private static string @RelativeQuery { get { throw global::A.OTWB.Hidden(); } }
		private static string @SocialPreferenceQuery { get { throw global::A.OTWB.Hidden(); } }
		private static string @TagsQuery { get { throw global::A.OTWB.Hidden(); } }
		private static string @TaxClassificationQuery { get { throw global::A.OTWB.Hidden(); } }
		private static string @WorkHistoryQuery { get { throw global::A.OTWB.Hidden(); } }
	}
}
