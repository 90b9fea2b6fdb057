/*
 * Runs consistency checks on customers, noncorporates, employees and corporates. Each method
 * throws an Exception, mostly with a Spanish message, at the first rule that is broken, and
 * returns nothing when all rules pass. Related rows are read either through navigation methods on
 * the entities or by passing SQL text to the DTO query helpers. ValidateCustomer calls
 * ValidateLocation and ValidateNoncorporate and wraps any failure with the customer's EntryID. The
 * two constants are query prefixes that the code completes by appending a table name or a number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.UI;
using ErpWeb.Services.MyCode;
using Parameters = ErpWeb.Services.MyCode.Parameters;
using Utils = ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.Models;
using System.Data.SqlClient;
using System.Drawing.Imaging;

namespace ErpWeb.Services.Models
{
  public static partial class CommonBusinessLogic
  {
    /// <summary>Start of the queries that read whole rows of a table.</summary>
    public const string SelectAllFrom = "SELECT * FROM ";
    /// <summary>Query of the Corporates row of a corporate code (the code follows).</summary>
    public const string SelectForCorporateCodeCorporatesTable = "SELECT * FROM Corporates WHERE CorporateCode = ";

    /// <summary>
    /// Checks in a fixed order, and the first failure throws. The noncorporate must have an email,
    /// a phone number and at least one linked customer. Unless the email is a placeholder, the
    /// first linked customer must also have a CustomerPhones row with that same email.
    /// </summary>
    public static async Task ValidateCustomerTelephoneEmail(Noncorporate noncorporate)
    {
      const string ModuleName = "CommonBusinessLogic.ValidateCustomerTelephoneEmail(Noncorporate noncorporate)";

      string strSingleQuotesExceptNull = null;

      if (noncorporate == null) throw new Exception("Noncorporate is null");

      if (noncorporate.EmailAddress == null) throw new Exception("Cliente no tiene Email: " + CustomerFullName(noncorporate));

      if (! noncorporate.PhoneNumber.HasValue) throw new Exception("Cliente no tiene Telefono: " + CustomerFullName(noncorporate));

      // The email is quoted once here and reused in both the phone query and its error text below.
      strSingleQuotesExceptNull = ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(noncorporate.EmailAddress);

      ICollection<Customer> customersCheck1List =
        await noncorporate.CustomerNoncorporateFKs(ModuleName + ".CustomersCheck1List");

      // An empty list means the noncorporate has no linked customer. The FirstOrDefault lookup
      // further down relies on this check having passed first.
      if (customersCheck1List.Any() == false)
      {
        customersCheck1List = null;
        throw new Exception("Email no localizado en Customers: " + CustomerFullName(noncorporate));
      }

      // The linked customers are read a second time. Only the first one's EntryID is used, so with
      // several customers the phone check covers just that one.
      ICollection<Customer> customersCheck2List =
        await noncorporate.CustomerNoncorporateFKs(ModuleName + ".CustomersCheck2List");

      int customerEntryID = customersCheck2List.FirstOrDefault().EntryID;
      customersCheck2List = null;
      // Hyphens are stripped and both sides are lowercased before the suffix test, so "Ana-B@X"
      // compares as "anab@x". Addresses ending in Parameters.NonExistingEmailPostfix skip the
      // phone lookup entirely.
      if (!noncorporate.EmailAddress.Replace("-", "").ToLower()
        .EndsWith(Parameters.NonExistingEmailPostfix.ToLower()))
      {
        // TOP(1) is enough because only the existence of a matching row matters.
        List<CustomerPhone> customerPhonesList = 
          await DTO.CustomerPhone(
            "SELECT TOP(1) * FROM CustomerPhones WHERE CustomerEntryID = " + customerEntryID.ToString() +
            " AND EmailAddress = " + strSingleQuotesExceptNull);

        // A null result and an empty result both count as no match.
        if (customerPhonesList == null || customerPhonesList.Count == 0)
          throw new Exception(
            "Cliente no esta registrado con este Email y/o Telefono: " + CustomerFullName(noncorporate) +
            " AND EmailAddress = " + strSingleQuotesExceptNull);

        customerPhonesList = null;
      }
    }

    /// <summary>
    /// Checks the customer's phones and the noncorporate's contact data before any location check,
    /// so contact errors are reported first. Any failure, including one from ValidateLocation or
    /// ValidateNoncorporate, is rethrown as a new Exception with " in Customer &lt;EntryID&gt;"
    /// appended, e.g. "...No tiene Telefono in Customer 42".
    /// </summary>
    public static async Task ValidateCustomer(Customer customer)
    {
      const string ModuleName = "CommonBusinessLogic.ValidateCustomer(Customer customer)";

      Exception exc = null;

      try
      {
        ICollection<CustomerPhone> customerPhoneList = await customer.CustomerPhoneCustomerFKs(
          ModuleName + ".customerPhoneList");

        // A customer with no CustomerPhones rows is still accepted if it has no noncorporate, or
        // if its noncorporate has its own PhoneNumber. Only no rows together with no PhoneNumber
        // fails.
        if (customerPhoneList.Any() == false)
        {
          customerPhoneList = null;
          if (customer.NoncorporateFK.HasValue)
            if (! customer.NoncorporateNoncorporateFK.PhoneNumber.HasValue)
            {
              throw new Exception("Noncorporate " +
                CustomerFullName(customer.NoncorporateNoncorporateFK) +
                ICode.ResumedMessageOnMiddle + "No tiene Telefono");
            }
        }

        string emailAddress1 = "";

        // An email is required only for customers linked to a noncorporate.
        if (customer.NoncorporateFK.HasValue)
        {
          if (customer.NoncorporateNoncorporateFK.EmailAddress == null)
            throw new Exception("Noncorporate " +
              CustomerFullName(customer.NoncorporateNoncorporateFK) +
              ICode.ResumedMessageOnMiddle + "No tiene EmailAddress: " + customer.NoncorporateFK.ToString());
          emailAddress1 = ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(customer.NoncorporateNoncorporateFK.EmailAddress);
        }

        // The corporate and noncorporate links are checked independently, so a customer with both
        // links gets both location checks.
        if (customer.CorporateFK.HasValue)
        {
          await ValidateLocation(customer.CorporateCorporateFK);
        }

        if (customer.NoncorporateFK.HasValue)
        {
          // The noncorporate's own validation runs before its location check, so its errors come
          // first.
          await ValidateNoncorporate(customer.NoncorporateNoncorporateFK, true);

          await ValidateLocation(customer.NoncorporateNoncorporateFK);
        }

        emailAddress1 = null;
      }
      catch (Exception exc1)
      {
        // Only the Message of the caught exception is carried into the new one.
        exc = exc1;
        throw new Exception(exc.Message + " in Customer " + customer.EntryID.ToString());

      }

    }

    /// <summary>
    /// Looks up the employee of the logged-in user and fails if none is found. It then loads the
    /// deployments reached through departments and areas whose CorporateFK equals that employee id.
    /// Only a null result is treated as an error; an empty list passes.
    /// </summary>
    public static async Task CreateAllEmployeesWorkPeriodEntrys()
    {
      int employeeEntryID = await GetEmployeeIdForLoginUser();

      // An id of zero is treated as not found. The message shows the session user id, read with
      // "0" as its default.
      if (employeeEntryID == 0)
      {
        throw new Exception("Usuario no encontrado en tabla empleados : " +
          ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0"));
      }

      List<Deployment> deployments =
        await DTO.Deployment(
          SelectAllFrom + "Deployments WHERE AdjustmentAssignmenPointDepartmentFK IN " +
          "(SELECT EntryID FROM AdjustmentAssignmenPointDepartments WHERE AdjustmentAssignpointAreaFK IN" +
          "(SELECT EntryID FROM AdjustmentAssignmenPointAreas WHERE CorporateFK = " + employeeEntryID.ToString() + "))");

      if (deployments == null)
      {
        throw new Exception("deployments readed null from AllEmployeesWorkPeriodEntrysAddedUpdated");
      }
    }

    /// <summary>
    /// Checks in order and throws at the first failure. The employee must be linked to a
    /// noncorporate whose names match, and that noncorporate must be a customer. Every such
    /// customer must have phones and, if the employee has bank accounts, a bank account of its own.
    /// Last, the noncorporate needs a biometric face record unless the client name contains a fixed
    /// fragment.
    /// </summary>
    public static async Task ValidateEmployeeAndCustomer(Employee employee, bool theEmploeeIsSingular,
      bool theCustomerExistsForSure, bool theEmployeeExistsForSure)
    {
      const string ModuleName = "CommonBusinessLogic.ValidateEmployeeAndCustomer(Employee employee, bool theEmploeeIsSingular)";

      if (employee.NoncorporateFK.HasValue == false)
      {
        throw new Exception("Empleado no es hijo(Noncorporate), y deberia serlo: " + employee.EntryID.ToString() + " " + employee.FirstName + " " + employee.LastName);
      }

      // Names are compared case-insensitively through ToLower, so "ANA" matches "ana". FirstName
      // is paired with FirstName, and LastName with SurName.
      if (employee.NoncorporateNoncorporateFK.FirstName.ToLower() != employee.FirstName.ToLower())
      {
        throw new Exception("Employee FirstName: " + employee.FirstName + " no concuerda con Noncorporate: "
          + employee.NoncorporateNoncorporateFK.FirstName + " online Empleado: " + employee.EntryID.ToString()
          + " " + employee.FirstName + " " + employee.LastName + " y Noncorporate "
          + employee.NoncorporateNoncorporateFK.EntryID.ToString() + " " + employee.NoncorporateNoncorporateFK.NoncorporateFullName
        );
      }

      if (employee.NoncorporateNoncorporateFK.SurName.ToLower() != employee.LastName.ToLower())
      {
        throw new Exception("Employee LastName: " + employee.LastName + " no concuerda con Noncorporate: "
          + employee.NoncorporateNoncorporateFK.SurName + " online Empleado: " + employee.EntryID.ToString()
          + " " + employee.FirstName + " " + employee.LastName + " y Noncorporate "
          + employee.NoncorporateNoncorporateFK.EntryID.ToString() + " " + employee.NoncorporateNoncorporateFK.NoncorporateFullName
        );
      }

      // MiddleName is optional and only has to appear somewhere in the full name, e.g. "luis"
      // passes against "Ana Luis Perez".
      if (employee.MiddleName != null &&
        employee.NoncorporateNoncorporateFK.NoncorporateFullName.ToLower().Contains(employee.MiddleName.ToLower()) == false)
      {
        throw new Exception("Employee MiddleName: " + employee.MiddleName + " no concuerda con Noncorporate: "
          + employee.NoncorporateNoncorporateFK.NoncorporateFullName + " online Empleado: " + employee.EntryID.ToString()
          + " " + employee.FirstName + " " + employee.LastName + " y Noncorporate "
          + employee.NoncorporateNoncorporateFK.EntryID.ToString() + " " + employee.NoncorporateNoncorporateFK.NoncorporateFullName
        );
      }


      ICollection<Customer> customersCheckList = new List<Customer>(
        await employee.NoncorporateNoncorporateFK.CustomerNoncorporateFKs(ModuleName + ".customersCheckList"));

      if (customersCheckList.Any() == false)
      {
        customersCheckList = null;
        throw new Exception("Noncorporate of Employee is not a Customer: " + employee.NoncorporateNoncorporateFK.NoncorporateFullName);
      }

      // The customers are loaded again for the loop; the first list served only the emptiness
      // check.
      ICollection<Customer> customerList = new List<Customer>(
        await employee.NoncorporateNoncorporateFK.CustomerNoncorporateFKs(ModuleName + ".customerList"));

      customersCheckList = null;

      foreach (var theCustomer in customerList)
      {
        ICollection<CustomerPhone> customerPhonesCheckList =
          await theCustomer.CustomerPhoneCustomerFKs(ModuleName + ".customerPhonesCheckList");

        if (customerPhonesCheckList.Any() == false)
        {
          customerPhonesCheckList = null;
          throw new Exception("Cliente no tiene Telefonos: " + employee.EntryID.ToString() + " " + employee.FirstName + " " + employee.LastName);
        }

        // The employee's bank accounts do not depend on the customer, but they are read again on
        // every pass of the loop.
        ICollection<EmployeeBankAccount> employeeBankAccountList =
          await employee.EmployeeBankAccountEmployeeFKs(ModuleName + ".employeeBankAccountList");

        bool hasEmployeeBankAccounts = employeeBankAccountList.Any();

        // throwException starts true only when the employee has bank accounts, and stays true if
        // the customer then has none. So an employee without bank accounts never requires customer
        // accounts.
        bool throwException = hasEmployeeBankAccounts;

        if (throwException)
        {
          ICollection<CustomerBankAccount> customerBankAccountList =
            await theCustomer.CustomerBankAccountCustomerFKs(ModuleName + ".customerBankAccountList");

          throwException = customerBankAccountList.Any() == false;

          customerBankAccountList = null;
        }

        if (throwException)
        {
          employeeBankAccountList = null;
          throw new Exception("Cliente con EmployeeBankAccounts pero no tiene Cuenta Bancaria");
        }
      }

      string clientName = ErpWeb.Services.MyCode.Utils.GetClientName().ToLower();

      ICollection<BiometricFace> employeeBiometricFaceList =
        await employee.NoncorporateNoncorporateFK.BiometricFaceNoncorporateFKs(ModuleName + ".employeeBiometricFaceList");

      // The photo rule is waived for clients whose lowercased name contains the fixed fragment.
      if (employeeBiometricFaceList.Any() == false && clientName.ToLower().Contains("solnenix") == false)
      {
        employeeBiometricFaceList = null;
        throw new Exception("Empleado " + employee.EntryID.ToString() + " " + employee.FirstName + " " + employee.LastName
        + " no tiene Foto, y deberia tenerla clientName = " + clientName);
      }
    }

    /// <summary>
    /// Looks up the corporate by EntryID, and if nothing is found, by CorporateCode using the same
    /// number. The result is discarded either way, so only exceptions raised by the queries reach
    /// the caller, and they are rethrown unchanged.
    /// </summary>
    public static async Task ValidateCorporate(int corporateEntryID)
    {
      try 
      {

        List<Corporate> corporateList = await DTO.Corporate(CommonBusinessLogic.SelectAllFrom + "Corporates WHERE EntryID = " + corporateEntryID.ToString());

        if (corporateList == null || corporateList.Count == 0)
        {
          corporateList = await DTO.Corporate(CommonBusinessLogic.SelectForCorporateCodeCorporatesTable + corporateEntryID.ToString());
        }

        corporateList = null;
      }
      catch (Exception)
      {
        throw;
      }
    }
  }
}
