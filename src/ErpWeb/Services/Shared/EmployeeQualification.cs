namespace ErpWeb.Services.Models.Lib.Code
{
    /// <summary>
    /// Education levels of an employee (EmployeeQualification column).
    /// </summary>
    public enum EmployeeQualification
    {
        Secondary
    }
}
