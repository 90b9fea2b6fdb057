/*
 * Holds fixed SQL pieces and messages that callers join into commands for the WsCalrariaApi table
 * and the MembershipCorporateBilling table. A command is built by putting a prefix, a value and a
 * suffix end to end, so each piece carries its own leading comma, keyword or space and the caller
 * adds only the values. Because these are const, their text is copied into each caller when it is
 * compiled, so a changed value reaches another assembly only after that assembly is rebuilt.
 */
namespace ErpWeb.Services.Models
{
    public partial class Config
    {
        /// <summary>
        /// The table the MembershipCorporateBilling commands act on (CRUD.MembershipCorporate.cs), and a null comparison of their
        /// where clauses with its SQL form.
        /// </summary>
        public const string CnnString = "tbMembershipCorporateBilling";
        /// <summary>
        /// Replacing UPDATExFIELDS with UPDATExFIELDSx turns Notes=null into Notes IS NULL. Under
        /// SQL Server's default ANSI_NULLS setting, a comparison with = null is unknown and so
        /// matches no row.
        /// </summary>
        public const string UPDATExFIELDS = "=null";
        public const string UPDATExFIELDSx = " IS NULL";

        /// <summary>The schema before the table names of the EmployeeVehicleAttachmentType queries (CRUD.EmployeeVehicleAttachmentType-EmploymentApplication.cs).</summary>
        public const string TBenv = "dbo.";

        /// <summary>
        /// Texts of the WsCalrariaApi commands (CRUD.WsCalrariaApi.cs): its table, the pieces of its column, value, set and
        /// where lists, the queries of the edit-rights check, and the messages of the checks.
        /// </summary>
        public static class Set
        {
            public const string sqlTableSCmCalrariaDoSoap = "tbWsCalrariaApi";
            /// <summary>
            /// Null and Zero are unquoted SQL literals, written into a value list or set list where
            /// a quoted value would otherwise go.
            /// </summary>
            public const string Null = "null";
            public const string Zero = "0";
            public const string sqlKommaDelimiter = ", ";
            public const string sqlNewLineDelimiter = "\n";
            public const string sqlSpaceDelimiter = " ";
            public const string sqlFilterFunctionName = " AND FunctionName = ";
            public const string sqlFieldEntryID = " AND EntryID = ";
            /// <summary>
            /// Column pieces and set pieces each start with ", ", so they must follow an earlier
            /// item. For example, appending sqlColumnFunctionName and then sqlColumnHttpEndPoint
            /// gives ", FunctionName, HttpEndPoint".
            /// </summary>
            public const string sqlColumnFunctionName = ", FunctionName";
            public const string sqlColumnHttpEndPoint = ", HttpEndPoint";
            public const string sqlColumnHttpMethod = ", HttpMethod";
            public const string sqlColumnXmlRoot = ", XmlRoot";
            public const string sqlColumnXmlRootHdr = ", XmlRootHdr";
            public const string sqlColumnXmlRootIn = ", XmlRootIn";
            public const string sqlColumnXmlRootOut = ", XmlRootOut";
            public const string sqlColumnNotes = ", Notes";
            public const string sqlColumnHttpResponseEndPoint = ", HttpResponseEndPoint";
            public const string sqlColumnCreatedBy = ", CreatedBy";
            public const string sqlColumnCreatedOn = ", CreatedOn";
            public const string sqlColumnUpdatedBy = ", UpdatedBy";
            public const string sqlColumnUpdatedOn = ", UpdatedOn";
            public const string sqlColumnIsDeleted = ", IsDeleted";
            public const string sqlFieldFunctionName = ", FunctionName = ";
            public const string sqlFieldHttpEndPoint = ", HttpEndPoint = ";
            public const string sqlFieldHttpMethod = ", HttpMethod = ";
            public const string sqlFieldXmlRoot = ", XmlRoot = ";
            public const string sqlFieldXmlRootHdr = ", XmlRootHdr = ";
            public const string sqlFieldXmlRootIn = ", XmlRootIn = ";
            public const string sqlFieldXmlRootOut = ", XmlRootOut = ";
            public const string sqlFieldNotes = ", Notes = ";
            public const string sqlFieldHttpResponseEndPoint = ", HttpResponseEndPoint = ";
            public const string sqlFieldCreatedBy = ", CreatedBy = ";
            public const string sqlFieldCreatedOn = ", CreatedOn = ";
            public const string sqlFieldUpdatedBy = ", UpdatedBy = ";
            public const string sqlFieldUpdatedOn = ", UpdatedOn = ";
            public const string sqlFieldIsDeleted = ", IsDeleted = ";
            /// <summary>
            /// With EntryID 5, the two halves give SELECT * FROM [dbo].[vwConfig] WHERE EntryID = 5
            /// AND IsDeleted = 0, so rows marked deleted are left out.
            /// </summary>
            public const string sqlConfigByUserPrefix = "SELECT * FROM [dbo].[vwConfig] WHERE EntryID = ";
            public const string sqlConfigByUserSuffix = " AND IsDeleted = 0";
            public const string sqlUserDataSessionUser = "EXEC UserData_Get @UserEntryID = ";
            public const string sqlUserDataSessionID = ", @SessionID = ";
            public const string sqlUserDataEntryID = ", @EntryID = ";
            public const string sqlPageNumber = ", @Page = ";
            public const string sqlPageSize = ", @PageSize = ";
            /// <summary>
            /// One parent and child pair of user IDs goes between the two halves. With 1, 2 the
            /// query counts UserHierarchy rows whose ParentUserID is 1 and ChildUserID is 2, so a
            /// count of zero means no such link. The two values must be given in the order of
            /// (ParentUserID, ChildUserID).
            /// </summary>
            public const string sqlEditRightPrefix = "SELECT COUNT(*) FROM UserHierarchy h INNER JOIN (VALUES (";
            public const string sqlEditRightSuffix = ")) v (ParentUserID, ChildUserID) ON h.ParentUserID = v.ParentUserID AND h.ChildUserID = v.ChildUserID";
            public const string xerrgRecordNotFound = "The record was not found.";
            public const string xerrgRecordChanged = "The record was changed by another user. Please reload it.";
            public const string xerrgNoEditRight = "You are not allowed to change this record.";
            /// <summary>
            /// The field name goes after the trailing space: with Notes, the message reads The text
            /// is too long for the field Notes.
            /// </summary>
            public const string xerrgTextExceedFieldLength = "The text is too long for the field ";
        }
    }
}
