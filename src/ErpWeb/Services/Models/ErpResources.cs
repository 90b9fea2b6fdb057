// A hidden-string table of the program: callers take its strings by coded name or number (ErpResources.Areas.Gpna.EmailRes.affidavit_made, ErpResources.Areas.Gpna.EmailRes.missing_sms ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// The nested static classes turn each member into a dotted path such as
	/// ErpResources.Areas.Incident.EmailRes.sms_message. The classes hold no fields or
	/// initializers, and every leaf getter throws NotSupportedException when read, so naming a path
	/// compiles while evaluating it fails.
	/// </summary>
	internal static class @ErpResources
	{
		internal static class @Areas
		{
			internal static class @Gpna
			{
				/// <summary>
				/// missing_sms and missing_subject exist both here and under Incident.EmailRes.
				/// They are distinct properties, and only the full path decides which getter a
				/// caller reaches.
				/// </summary>
				internal static class @EmailRes
				{
					internal static string @affidavit_made { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
					internal static string @missing_sms { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
					internal static string @missing_subject { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
				}
			}
			internal static class @Incident
			{
				internal static class @EmailRes
				{
					/// <summary>
					/// created_by_user_id, deleted_by_user_id and updated_by_user_id are three
					/// separate getters. A caller reading them one after another stops at the
					/// first, because its exception ends the sequence.
					/// </summary>
					internal static string @created_by_user_id { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
					internal static string @deleted_by_user_id { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
					internal static string @missing_sms { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
					internal static string @missing_subject { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
					internal static string @sms_message { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
					internal static string @updated_by_user_id { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
				}
			}
		}
		/// <summary>
		/// Resource sits under GenericProperties, outside Areas, so its members are reached without
		/// naming an area. lost_date, lost_place and police_visit_date still throw just like the
		/// area members.
		/// </summary>
		internal static class @GenericProperties
		{
			internal static class @Resource
			{
				internal static string @email_subject_record { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
				internal static string @lost_date { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
				internal static string @lost_place { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
				internal static string @police_visit_date { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
				internal static string @record_number { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
				internal static string @reported_by { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
				internal static string @system_reference { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
				/// <summary>
				/// The underscores in names such as vehicle_details_license_plate are ordinary
				/// identifier characters; they do not split the path.
				/// </summary>
				internal static string @vehicle_details_license_plate { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			}
		}
		internal static class @Services
		{
			internal static class @IncidentRes
			{
				internal static class @Incident
				{
					/// <summary>
					/// found_date is the only member under Services.IncidentRes.Incident. That
					/// class is different from Areas.Incident, so the two Incident classes are told
					/// apart only by their enclosing path.
					/// </summary>
					internal static string @found_date { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
				}
			}
		}
	}
}
