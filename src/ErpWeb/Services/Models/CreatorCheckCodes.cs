// Hidden numbers of the program that the creator checks of some CRUD files cast to int and write into their UserData
// queries: Employment.Permanent and Staff.Admin (CRUD.Urgency.cs), DBTable.User and dtoUserData.Columns.EntryID
// (CRUD.LicensedActivityAttachmentType.cs), _GridEnum and _SecurityLevelEnum (CRUD.ChangeOfNameCorporate.cs), UserManager.UserLevelExpansionType (CRUD.CorrespondenceAttachmentType.cs),
// ScreenUtils.ModulePrivilege and ScreenUtils.MenuPrivilege (CRUD.Objects-OfficerDesignation.cs). No file declares them or shows their
// numbers; they are declared only so that their callers compile, and each throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @Employment
	{
		internal static int @Permanent { get { throw global::A.OTWB.Hidden(); } }
	}

	internal static class @Staff
	{
		internal static int @Admin { get { throw global::A.OTWB.Hidden(); } }
	}

	internal static class @DBTable
	{
		internal static int @User { get { throw global::A.OTWB.Hidden(); } }
	}

	internal static class @dtoUserData
	{
		internal static class @Columns
		{
			internal static int @EntryID { get { throw global::A.OTWB.Hidden(); } }
		}
	}

	internal static class @_GridEnum
	{
		internal static int @ActionOfAllUserRolesForRoleIn { get { throw global::A.OTWB.Hidden(); } }
	}

	internal static class @_SecurityLevelEnum
	{
		internal static int @EMail { get { throw global::A.OTWB.Hidden(); } }
	}

	internal static class @UserManager
	{
		internal static class @UserLevelExpansionType
		{
			internal static int @All { get { throw global::A.OTWB.Hidden(); } }
			internal static int @Individual { get { throw global::A.OTWB.Hidden(); } }
		}
	}

	internal static class @ScreenUtils
	{
		internal static class @ModulePrivilege
		{
			internal static int @SemiAuthorized { get { throw global::A.OTWB.Hidden(); } }
		}

		internal static class @MenuPrivilege
		{
			internal static int @Edit { get { throw global::A.OTWB.Hidden(); } }
		}
	}
}

// Hidden numbers of the program that the creator check of CRUD.QuestionBank.cs casts to byte (AccessCode.DownloadCSV,
// AccessLevel.User). No file declares them or shows their numbers; each throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @AccessCode
	{
		internal static int @DownloadCSV { get { throw global::A.OTWB.Hidden(); } }
	}

	internal static class @AccessLevel
	{
		internal static int @User { get { throw global::A.OTWB.Hidden(); } }
	}
}

// Hidden numbers of the program whose messages CRUD.StaffReportByCustomer-TreatmentProgram.cs throws (Utils.V(RID.MustQueryByPK), RID.ExpiredFromLost,
// RID.EnsureUsersRights). No file declares them or shows their numbers; each throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @RID
	{
		internal static int @MustQueryByPK { get { throw global::A.OTWB.Hidden(); } }
		internal static int @ExpiredFromLost { get { throw global::A.OTWB.Hidden(); } }
		internal static int @EnsureUsersRights { get { throw global::A.OTWB.Hidden(); } }
	}
}
