/*
 * Groups by record type the labels written in front of each value in notices. Each nested class
 * name ends in O, and its lower_snake constants hold PascalCase labels. The audit labels
 * created_by, deleted_by, entry_id, sysref and updated_by repeat in every group, so each record
 * type's notice draws on its own class alone.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>The field names that the notices of BusinessLogic.CorporateTaxClassification-Correspondence.cs write before each value, per record type.</summary>
    public static class ErpControllerLink
    {
        public static class CorporateTaxClassificationO
        {
            public const string corporate_fk = "CorporateFK";
            public const string created_by = "CreatedBy";
            public const string deleted_by = "DeletedBy";
            /// <summary>
            /// The label is EntryId with a lowercase d, unlike the EntryID column constants in
            /// Database and Databases, so labels and column names are not interchangeable.
            /// </summary>
            public const string entry_id = "EntryId";
            public const string sysref = "SysRef";
            public const string tax_authority_fk = "TaxAuthorityFK";
            public const string tax_classification_fk = "TaxClassificationFK";
            public const string updated_by = "UpdatedBy";
        }
        public static class CorporateTypeO
        {
            public const string acct_officer = "AcctOfficer";
            public const string corporate_type_name = "CorporateTypeName";
            public const string created_by = "CreatedBy";
            public const string deleted_by = "DeletedBy";
            public const string entry_id = "EntryId";
            public const string parent_fk = "ParentFK";
            public const string sysref = "SysRef";
            public const string updated_by = "UpdatedBy";
        }
        /// <summary>
        /// CorrespondenceO carries the most labels. sent_by and sent_to are separate labels, as are
        /// correspondence_date and date_received.
        /// </summary>
        public static class CorrespondenceO
        {
            public const string content = "Content";
            public const string correspondence_date = "CorrespondenceDate";
            public const string correspondence_mode_fk = "CorrespondenceModeFK";
            public const string created_by = "CreatedBy";
            public const string date_received = "DateReceived";
            public const string deleted_by = "DeletedBy";
            public const string entry_id = "EntryId";
            public const string is_response_required = "IsResponseRequired";
            public const string parent_fk = "ParentFK";
            public const string project_fk = "ProjectFK";
            public const string reference = "Reference";
            public const string sent_by = "SentBy";
            public const string sent_to = "SentTo";
            public const string subject = "Subject";
            public const string sysref = "SysRef";
            public const string updated_by = "UpdatedBy";
        }
    }
}
