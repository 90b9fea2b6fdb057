namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Names the models take from Lib: Lib.Code holds the codes of their columns (BusinessLogic.LinkBook-LicensedCustomerRating.cs:
    /// Lib.Code.EmployeeQualification.Secondary); CRUD.CustomsDuty-VerifyResource.cs reads Lib's other members as values, so Lib is a class.
    /// </summary>
    public static partial class Lib
    {
        public static class Code
        {
            /// <summary>
            /// Education levels of an employee (EmployeeQualification column).
            /// </summary>
            public enum EmployeeQualification
            {
                Secondary
            }
        }
    }
}
