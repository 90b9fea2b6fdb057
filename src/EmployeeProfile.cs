/*
 * Gathers what is shown for one employee: the user and Employee records, plus fields such as
 * display name, job title, contact details, office, department and a count of reports.
 */
namespace ErpWeb.Services.Models
{
    public partial class EmployeeProfile
    {
        public EmployeeProfile() { }

        public int employeeID { get; set; }
        public UserData user { get; set; }
        public Employee profile { get; set; }
        public string photoUrl { get; set; }
        public string displayName { get; set; }
        public string jobTitle { get; set; }
        public string email { get; set; }
        public string mobile { get; set; }
        public string officeLocation { get; set; }
        public Department department { get; set; }
        public int reportsCount { get; set; }

    }
}
