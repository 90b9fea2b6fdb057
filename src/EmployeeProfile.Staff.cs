/*
 * Holds the data that GetEmployeeProfile assembles for one employee: identifiers, the linked user
 * and employee records, display strings, email lists and the department, each exposed through a
 * plain get/set property over a private field with no validation.
 */
namespace ErpWeb.Services.Models
{
    public partial class EmployeeProfile
    {
        private int _employeeId;
        private UserData _user;
        private Employee _employee;
        private string _fullName;
        private string _rank;
        private string _depLocation;
        private string _email;
        private string _supEmail;
        private string _hodEmail;
        private Department _Dep;
        private int _Seniority;

        public int EmployeeID
        {
            get { return _employeeId; }
            set { _employeeId = value; }
        }
        public UserData User
        {
            get { return _user; }
            set { _user = value; }
        }

        public Employee Employee
        {
            get { return _employee; }
            set { _employee = value; }
        }

        public string FullName
        {
            get { return _fullName; }
            set { _fullName = value; }

        }

        public string Rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        public string DeploymentLocation
        {
            get { return _depLocation; }
            set { _depLocation = value; }
        }

        /// <summary>
        /// SupervisorEmail is stored in _email while ActivityReportEmails uses _supEmail; both hold
        /// comma-terminated address lists.
        /// </summary>
        public string SupervisorEmail
        {
            get { return _email; }
            set { _email = value; }
        }
        public string ActivityReportEmails
        {
            get { return _supEmail; }
            set { _supEmail = value; }
        }

        /// <summary>
        /// Set by GetEmployeeProfile to the addresses of the employee's own user records.
        /// </summary>
        public string HodEmail
        {
            get { return _hodEmail; }
            set { _hodEmail = value; }
        }
        public Department Department
        {
            get { return _Dep; }
            set { _Dep = value; }
        }
        /// <summary>
        /// Stays 0 when the active deployment has no seniority position.
        /// </summary>
        public int SeniorityPosition
        {
            get { return _Seniority; }
            set { _Seniority = value; }
        }
    }
}
