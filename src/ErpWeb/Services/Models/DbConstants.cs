namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Names of the columns of the tables and views that the CRUD methods write into their SQL (CRUD.EmployeeRelatives.CreateEdit.cs: the view
    /// Hris_MV_EmployeeRelatives; CRUD.EmployeeQueries.cs: Config_UserParameter).
    /// </summary>
    public static class DbConstants
    {
        public const string C_Config_UserParameter_ACCESS_STRING = "ACCESS_STRING";
        public const string C_Hris_MV_EmployeeRelatives_FieldCreatedBy = "CreatedBy";
        public const string C_Hris_MV_EmployeeRelatives_FieldCreatedOn = "CreatedOn";
        public const string C_Hris_MV_EmployeeRelatives_FieldEmployeeFK = "EmployeeFK";
        public const string C_Hris_MV_EmployeeRelatives_FieldIsActive = "IsActive";
        public const string C_Hris_MV_EmployeeRelatives_FieldIsDependentRelative = "IsDependentRelative";
        public const string C_Hris_MV_EmployeeRelatives_FieldIsNextOfKin = "IsNextOfKin";
        public const string C_Hris_MV_EmployeeRelatives_FieldNoncorporateFK = "NoncorporateFK";
        public const string C_Hris_MV_EmployeeRelatives_FieldRelationTypeFK = "RelationTypeFK";
        public const string C_Hris_MV_EmployeeRelatives_FieldUpdatedBy = "UpdatedBy";
        public const string C_Hris_MV_EmployeeRelatives_FieldUpdatedOn = "UpdatedOn";
    }
}
