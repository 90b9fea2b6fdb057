using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class CommonBusinessLogic
    {
        /// <summary>
        /// ValidateCustomer by the customer's EntryID (BusinessLogic.DrivingLicenseClass-HotelRoomAmenityMtce.cs): the stored customer is read and checked as
        /// ValidateCustomer(Customer) checks it; an id no customer has is not checked.
        /// </summary>
        public static async Task ValidateCustomer(int customerId)
        {
            var customer = DTO.Customer(await Utils.V(new Customer()._SelectSQL + " WHERE EntryID = @EntryID", new SqlParameter("@EntryID", customerId))).FirstOrDefault();
            if (customer != null)
            {
                await ValidateCustomer(customer);
            }
        }
    

        /// <summary>
        /// CustomerFullName of the customer with this EntryID (BusinessLogic.BillingServiceRecurringMembers-PayrollServicePaymentInstruction.cs, BusinessLogic.PatientTreatment-BiometricFaceProcessing.cs pass a customer
        /// column): the stored customer named as CustomerFullName(Customer) names it; no id or no such customer gives "".
        /// </summary>
        public static string CustomerFullName(int? customerId)
        {
            if (customerId == null) return "";
            using (var con = Utils.NewConnection())
            using (var cmd = new SqlCommand(new Customer()._SelectSQL + " WHERE EntryID = @EntryID", con))
            {
                cmd.Parameters.Add(new SqlParameter("@EntryID", customerId.Value));
                con.Open();
                var customer = DTO.Customer(cmd.ExecuteReader()).FirstOrDefault();
                return customer == null ? "" : CustomerFullName(customer);
            }
        }
    
        /// <summary>The e-mail address of the user with this EntryID (BusinessLogic.BoreHoleUsageType-Meeting.cs), as GetUserEmail() reads the current user's.</summary>
        public static async Task<string> GetUserEmail(int? userEntryID)
        {
            UserData user = (await CRUD.UserData(userEntryID ?? 0)).FirstOrDefault();
            return user == null ? null : user.Email;
        }

        /// <summary>
        /// Checks a personal phone number (BusinessLogic.EmployeePreviousWorkHistoryAttachmentType-EmployeeRelatives.cs, an employee's relative's contact): only digits, spaces and
        /// + - ( ) are allowed, with at least seven digits.
        /// </summary>
        public static async Task ValidatePersonalPhone(string phone)
        {
            var digits = phone.Count(char.IsDigit);
            if (phone.Any(c => !char.IsDigit(c) && " +-()".IndexOf(c) < 0) || digits < 7)
                throw new System.Exception("Invalid phone number: " + phone);
        }

        /// <summary>The attachments of a form (BusinessLogic.EmployeeAttendance-Formq.cs): the FormqAttachment rows whose FormqFK is the form's EntryID.</summary>
        public static async Task<List<FormqAttachment>> GetFormqAttachmentsByFormqFK(Formq formq)
        {
            return DTO.FormqAttachment(await Utils.V("SELECT * FROM " + new FormqAttachment()._TableName + " WHERE FormqFK = @FormqFK", new SqlParameter("@FormqFK", formq.EntryID)));
        }
    }
}
