// Hidden numbers of the program that the creator check of CRUD.EmployeeTerminatedProcessing.cs writes into its query (UIFeature.ProjectAssignment,
// the feature of its TabApplicationFeatureUI join; UserRole.ProjectUser, the role of its project users). No file
// declares them or shows their numbers; declared only so that their caller compiles, each throws when read (as A.OTWB
// does).
namespace ErpWeb.Services.Models
{
	internal static class @UIFeature
	{
		internal static int @ProjectAssignment { get { throw global::A.OTWB.Hidden(); } }
	}

	public partial class UserRole
	{
		internal static int @ProjectUser { get { throw global::A.OTWB.Hidden(); } }
	}
}
