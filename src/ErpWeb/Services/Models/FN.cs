/*
 * Holds column names as compile-time string constants, each equal to its own identifier, so a
 * reader lookup written as FN.X asks for a column named exactly X. Because they are const, the
 * values are copied into calling code when it compiles, so another assembly sees a change here
 * only after it is rebuilt. The class keeps no state and runs no code.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>Column names read by DTO.CustomerIndustryClassification-PpcaCashBalance.cs.</summary>
    public static class FN
    {
        /// <summary>
        /// A name that matches no column in the result set makes a name-based reader lookup fail at
        /// run time. Any value edited here must still match the column that the query returns.
        /// </summary>
        public const string AddressStreetFK = "AddressStreetFK";
        public const string AddressTownFK = "AddressTownFK";
        public const string Adjoin0 = "Adjoin0";
        public const string Adjoin1 = "Adjoin1";
        public const string Adjoin2 = "Adjoin2";
        public const string AdjoinCount = "AdjoinCount";
        public const string AssessedBy = "AssessedBy";
        public const string AssessmentBasisFK = "AssessmentBasisFK";
        public const string AssessmentBasisName = "AssessmentBasisName";
        public const string AttachmentType = "AttachmentType";
        public const string CreatedBy = "CreatedBy";
        public const string CreatedOn = "CreatedOn";
        public const string CurrencyFK = "CurrencyFK";
        public const string CustomerFK = "CustomerFK";
        public const string DateRecruited = "DateRecruited";
        public const string DateStarted = "DateStarted";
        public const string DateStopped = "DateStopped";
        public const string EmployeeFK = "EmployeeFK";
        public const string EmploymentApplicationFK = "EmploymentApplicationFK";
        /// <summary>
        /// EntryID, CreatedBy, UpdatedOn, SysRef and several other names here hold the same string
        /// as the constant of that name in Fields, so code reading either class asks for the same
        /// column.
        /// </summary>
        public const string EntryID = "EntryID";
        public const string ExpertiseAreaFK = "ExpertiseAreaFK";
        public const string ExpertiseFK = "ExpertiseFK";
        public const string ExpertiseLevelFK = "ExpertiseLevelFK";
        public const string ExpertiseType = "ExpertiseType";
        public const string FieldOfStudyFK = "FieldOfStudyFK";
        public const string FileSize = "FileSize";
        public const string Filename = "Filename";
        public const string FrequencyFK = "FrequencyFK";
        public const string GoogleStreetName = "GoogleStreetName";
        public const string IndustryClassificationFK = "IndustryClassificationFK";
        public const string IsDeleted = "IsDeleted";
        public const string IsOnlineWork = "IsOnlineWork";
        public const string IsRequired = "IsRequired";
        /// <summary>
        /// The string value is all a caller receives. Renaming an identifier leaves queries
        /// unchanged as long as the value stays the same, but changing a value changes the column
        /// for every caller at once.
        /// </summary>
        public const string Lat = "Lat";
        public const string Lng = "Lng";
        public const string Location = "Location";
        public const string MimeType = "MimeType";
        public const string MinClassAwardedFK = "MinClassAwardedFK";
        public const string MinSalary = "MinSalary";
        public const string Notes = "Notes";
        public const string QualificationTypeFK = "QualificationTypeFK";
        public const string StreetAreaName = "StreetAreaName";
        public const string SysRef = "SysRef";
        public const string SysRowVersion = "SysRowVersion";
        public const string UpdatedBy = "UpdatedBy";
        public const string UpdatedOn = "UpdatedOn";
        public const string VacancyAttachmentTypeName = "VacancyAttachmentTypeName";
        public const string VacancyFK = "VacancyFK";
    }
}
