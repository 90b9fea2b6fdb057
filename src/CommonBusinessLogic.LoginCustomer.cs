using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Net.Http;
namespace ErpWeb.Services.Models
{
    public static partial class CommonBusinessLogic
    {
        /// <summary>
        /// EntryID of logged in User
        /// </summary>
        public async static Task<int> GetEntryIDForLoginUser()
        {
            var userEntryId = Convert.ToInt32(MyCode.Utils.GetSessionValue(Sessions.UserEntryID));
            // A user id below 1 from the session is returned unchanged, with no employee lookup.
            if (userEntryId < 1) return userEntryId;
            var user = await CommonBusinessLogic.GetEmployeeForUser(userEntryId );
            if (user == null) return 0;
            // This returns the employee's own EntryID, not the user id read from the session.
            return user.EntryID;
        }

        /// <summary>
        /// UserDataFK of the employee for the given user
        /// </summary>
        public async static Task<int> GetIDOfCurrentUserFromSession(int userEntryId)
        {
            var employees = await CRUD.Employee(userEntryId);
            var user = employees.FirstOrDefault();
            // This throws instead of returning a default, so the caller never gets an id without a
            // linked user.
            if (user == null) throw new Exception("User not found for user-id: " + userEntryId.ToString());
            if (!user.UserDataFK.HasValue) throw new Exception("User does not have UserDataFK assigned for user-id: " + userEntryId.ToString());
            return user.UserDataFK.Value;
        }

        public async static Task<List<Customer>> CreateNewCustomerWhenLogin(UserData userData)
        {
            try
            {
                // The filter goes through the customer link to reach the user, so an existing
                // noncorporate record for this user is reused.
                List<Noncorporate> qs = await DTO.Noncorporate(MyCode.Utils.ODataServiceUrl + "Noncorporate/?$filter=NoncorporateCustomerFK / UserDataFK eq " + userData.EntryID.ToString());
                if (qs == null|| qs.Count==0)
                {
                    qs = await CreateNewNoncorporateForLogin(userData.EntryID);
                }
                Customer q = new Customer();
                // The first entry is used, whether it was found or just created.
                q.NoncorporateFK = qs[0].EntryID;
                q.UserDataFK = userData.EntryID;
                q.CreatedBy = userData.EntryID;
                q.CreatedOn = DateTime.Now;
                q.CorporateFK = default(int?);
                var customer = await CRUD.Insert(q);
                return customer;
            }
            catch (Exception)
            {
                throw;
            }

        }

        public async static Task<List<Employee>> CreateNewEmployeeWhenLogin(UserData userData)
        {
            Employee e = new Employee();
            e.FirstName = userData.FirstName;
            e.MiddleName = userData.MiddleName;
            e.LastName = userData.LastName;
            e.BirthDate = userData.BirthDate;
            e.DateEmployed = DateTime.Now;
            e.LastName = userData.LastName;
            e.UserDataFK = userData.EntryID;
            e.CreatedOn = DateTime.Now;
            // The new employee is recorded as created by the user the record is for.
            e.CreatedBy = userData.EntryID;
            var employee = await CRUD.Insert(e);
            return employee;
        }

        public async static Task<Customer> GetCustomerForUser(int userEntryID)
        {
            var userData = await CRUD.UserData(userEntryID);
            UserData ud = userData.FirstOrDefault();
            var customers = await DTO.Customer(MyCode.Utils.ODataServiceUrl + "Customer/?$filter=UserDataFK eq " + userEntryID.ToString() + "&$expand=NoncorporateCustomerFK");
            // This is null when the user has no customer.
            Customer c = customers.FirstOrDefault();
            return c;
        }


        /// <summary>
        /// Looks up the customer email that matches the given login name.
        /// </summary>
        /// <exception cref="Exception"></exception>
        public async static Task<List<CustomerEmail>> GetCustomerEmailForLogin(string username)
        {
            if (String.IsNullOrEmpty(username)) throw new Exception("Login-Name is required");
            // A name that is blank, or is only an empty quoted pair (''), counts as missing.
            if (username.Trim() == "" || username.Trim() == "''") throw new Exception("Login-Name is required");
            username = username.Trim();
            // Only a pair of outer quotes is stripped. The length check keeps a lone "'" from
            // reaching Substring with a negative length. For example, "'o'neil'" becomes "o'neil".
            if (username.Length >= 2 && username.StartsWith("'") && username.EndsWith("'")) username = username.Substring(1, username.Length - 2);
            // Inner quotes are doubled because an OData string literal escapes a quote that way.
            // For example, "o'neil" becomes "o''neil" before it goes into the filter.
            username = MyCode.Utils.SingleQuotes(username.Replace("'", "''"));
            var customerEmails = await DTO.CustomerEmail(MyCode.Utils.ODataServiceUrl + "CustomerEmail/?$filter=Email eq " + username);
            // Exactly one matching e-mail must exist. Zero matches and more than one match both
            // throw.
            if (customerEmails == null || customerEmails.Count == 0) throw new Exception("Login Credentials do not match with any in-record email for any customer; username: " + username + " was checked and not found");
            if (customerEmails.Count > 1) throw new Exception("Multiple customers were found for the entered login email: " + username + ", this is not possible as email should be unique");
            return customerEmails;
        }

        public async static Task<Customer> GetCustomer(Customer c)
        {
            try
            {
                if (c == null) throw new Exception("Customer cannot be null");
                var customer = await GetCustomer(c.EntryID);
                var user = await CRUD.UserData(customer.UserDataFK.Value);
                return customer;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async static Task<Customer> GetCustomer(int CustomerEntryID)
        {
            try
            {
                var customer = await DTO.Customer(MyCode.Utils.ODataServiceUrl + "Customer/?$filter=EntryID eq " + CustomerEntryID.ToString() + "&$expand=NoncorporateFK,UserDataFK");
                if (customer == null) throw new Exception("No Customer was found with EntryID: " + CustomerEntryID.ToString());
                return customer.FirstOrDefault();
            }
            catch (Exception)
            {
                throw;
            }
        }

        #if REPEAT // built in CommonBusinessLogic.EmployeeProfile.cs
        public async static Task<Employee> GetEmployeeForUser(int userEntryID)
        {
            var employees = await CRUD.Employee(userEntryID);
            var employee = employees.FirstOrDefault();
            // A missing employee, or one with no UserDataFK, throws rather than returning null.
            if (employee == null) throw new Exception("Employee could not found for UserEntryId: " + userEntryID.ToString());
            if (!employee.UserDataFK.HasValue) throw new Exception("No user data fk is assigned for employee: " + employee.EntryID.ToString());
            return employee;
        }
        #endif

        /// <summary>
        /// Text made fit for an HTML mail body: encoded, its line breaks written as &lt;br&gt; (BusinessLogic.CourseAssignment.cs).
        /// </summary>
        public static string ConvertHtml(string text)
        {
            if (text == null)
                return null;
            return System.Web.HttpUtility.HtmlEncode(text).Replace("\r\n", "<br>").Replace("\n", "<br>");
        }

    }
}
