/*
 * Holds string constants that name database tables and their columns, so SQL text can be built
 * from one shared set of names. Top-level constants give table names, and nested static classes
 * group each table's column names. Some groups also carry their own table name (ThisTable) or a
 * column already qualified by a query alias.
 */
namespace ErpWeb.Services.MyCode
{
    /// <summary>Names of the database tables (CRUD.PgLinks-PgPayment.cs, CRUD.TravelHistory-IceCheckMandate.cs, CRUD.FormqDutyPayment-FormqDutyAssessment.cs, CRUD.AuditPlanWorkAttachmentType.cs).</summary>
    public static partial class Tables
    {
        public const string PgPayment = "tbPgPayment";
        /// <summary>
        /// The T_ prefix keeps this constant apart from the nested class IceCheckMandate, because
        /// C# does not allow a field and a nested type with the same name in one class.
        /// </summary>
        public const string T_IceCheckMandate = "tbIceCheckMandate";
        public const string FormqDutyPayment = "tbFormqDutyPayment";
        public const string FormqDutyAssessment = "tbFormqDutyAssessment";

        /// <summary>The SQL value of a false (no) bit column, written into IsDeleted (CRUD.FormqDutyPayment-FormqDutyAssessment.cs, CRUD.AuditPlanWorkAttachmentType.cs).</summary>
        public const string N = "0";

        // Names of the columns of the tables, by table (CRUD.TravelHistory-IceCheckMandate.cs).

        public static class IceCheckMandate
        {
            /// <summary>
            /// These are bare column names with no table alias, unlike LucBuilding.EntryID, which
            /// carries its alias prefix.
            /// </summary>
            public const string EntryID = "EntryID";
            public const string IceCheckFK = "IceCheckFK";
            public const string CustomerMandateFK = "CustomerMandateFK";
            public const string RequestedAmount = "RequestedAmount";
            public const string DateConfirmed = "DateConfirmed";
            public const string IcePaymentLastEid = "IcePaymentLastEid";
            public const string CreatedBy = "CreatedBy";
            public const string CreatedOn = "CreatedOn";
            public const string UpdatedBy = "UpdatedBy";
            public const string UpdatedOn = "UpdatedOn";
            public const string IsDeleted = "IsDeleted";
        }

        public static partial class UserData
        {
            /// <summary>
            /// UserData is partial, so other partial declarations of it can add more column names
            /// to this group.
            /// </summary>
            public const string EntryID = "EntryID";
            public const string UserName = "UserName";
            public const string SessionHashCode = "SessionHashCode";
            public const string IsActive = "IsActive";
            public const string IsDeleted = "IsDeleted";
            public const string IsEnabled = "IsEnabled";
            public const string ShowInComboBox = "ShowInComboBox";
        }

        /// <summary>The columns of tbLucBuilding in the select of LucBuilding._SelectSQL, whose alias is A (CRUD.LucBuilding.Read.cs).</summary>
        public static class LucBuilding
        {
            /// <summary>
            /// The value already includes the alias prefix, so it only resolves in SQL where
            /// tbLucBuilding is aliased as A.
            /// </summary>
            public const string EntryID = "A.EntryID";
        }

        /// <summary>The table and columns of tbAuditPlanWorkAttachmentType (CRUD.AuditPlanWorkAttachmentType.cs).</summary>
        public static class AuditPlanWorkAttachmentType
        {
            /// <summary>
            /// ThisTable keeps the table name in the same class as its columns, so callers can
            /// reach both through one name.
            /// </summary>
            public const string ThisTable = "tbAuditPlanWorkAttachmentType";
            public const string EntryID = "EntryID";
            public const string AuditPlanWorkAttachmentTypeName = "AuditPlanWorkAttachmentTypeName";
            public const string IsRequired = "IsRequired";
            public const string CreatedBy = "CreatedBy";
            public const string CreatedOn = "CreatedOn";
            public const string UpdatedBy = "UpdatedBy";
            public const string UpdatedOn = "UpdatedOn";
            public const string IsDeleted = "IsDeleted";
        }

        public static partial class Config
        {
            /// <summary>
            /// Config is partial like UserData, so further column names can join this group from
            /// other declarations.
            /// </summary>
            public const string EntryID = "EntryID";
            public const string ConfigCatFK = "ConfigCatFK";
            public const string Num1 = "Num1";
        }
    }
}
