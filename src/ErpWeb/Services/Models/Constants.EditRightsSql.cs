namespace ErpWeb.Services.Models
{
    public static partial class Constants
    {
        // SQL of the edit-rights check of CrudDB.cs: the Config entries of the editing user ...
        public const string Select_SYSTEM_CONFIG_WHERE_NAME = "SELECT TOP 50 * FROM [dbo].[vwConfig] WHERE ConfigName = 'SYSTEM' AND ConfigValue = '";
        public const string Select_SYSTEM_CONFIG_WHERE_Limit50 = "'";
        // ... the logged-in user (EntryID, SessionID) and the creator of the row ...
        public const string SQL_SELECT_ASPNET_USERS = "SELECT * FROM AspNetUsers WHERE EntryID = ";
        public const string SQL_and_ASPNET_Users_UserEntryId = " = SessionID AND UserEntryId = ";
        public const string SQL_and_ASPNET_Users_IsActive = " AND IsActive = ";
        public const string SQL_and_ASPNET_Users_IsDeleted = " AND IsDeleted <> ";
        // ... and whether the two users (editor, creator) are marked incompatible.
        public const string SQL_SELECT_SYSTEM_INCOMPATIBLE_USERS = "SELECT COUNT(*) FROM SystemIncompatibleUsers WHERE UserFK IN (";
        public const string Select_SYSTEM_CONFIG_WHERE_Limit50_END = ")";

        // CRUD of ComplianceVisitAttachmentType and ComplianceVisitingTeam (CRUD.ComplianceVisitAttachmentType-ComplianceVisitingTeam.cs): tables saved to ...
        public const string SPHRC50020DeleteComplianceVisitAttachmentType = "[dbo].[tbComplianceVisitAttachmentType]";
        public const string SPHRC50010ProcessComplianceVisitingTeam = "tbComplianceVisitingTeam";
        // ... the null comparisons of their where clauses made SQL ones ...
        public const string ParamValueSeparator = "=null";
        public const string ParamListSeparator = " IS NULL";
        // ... the rows of an EntryID or a name ...
        public const string SPHRC50018GetComplianceVisitAttachmentTypeByID = "SELECT * FROM [dbo].[tbComplianceVisitAttachmentType] WHERE EntryID = ";
        public const string SPHRC50018GetComplianceVisitAttachmentTypeByCode = "SELECT * FROM [dbo].[tbComplianceVisitAttachmentType] WHERE ComplianceVisitAttachmentTypeName = ";
        public const string ComplianceVisitAttachmentTypeFilterTooLong = "The filter is too long (at most 150 characters).";
        // ... the order and user of a list (parameters after ALL's) ...
        public const string ParamOrderBy = ",@OrderBy='";
        public const string ParamUserEntryID = "',@UserEntryID=";
        // ... and the edit-rights check: Config entries of the editing user, the logged-in user, and whether the
        // editor is above the creator.
        public const string SPHRC10090GetConfig = "SELECT * FROM [dbo].[vwConfig] WHERE EntryID = ";
        public const string SPHRC10090GetConfigParameters = " AND IsDeleted = 0";
        public const string SPHRC10040GetUserData = "EXEC UserData_Get @UserEntryID = ";
        public const string ParamSessionID = ", @SessionID = ";
        public const string ParamUserDataEntryID = ", @EntryID = ";
        public const string ParamPageNumber = ", @Page = ";
        public const string ParamPageSize = ", @PageSize = ";
        public const string SQLUserAccessCheck = "SELECT COUNT(*) FROM UserHierarchy h INNER JOIN (VALUES (";
        public const string SQLUserAccessCheckEnd = ")) v (ParentUserID, ChildUserID) ON h.ParentUserID = v.ParentUserID AND h.ChildUserID = v.ChildUserID";
    }
}
