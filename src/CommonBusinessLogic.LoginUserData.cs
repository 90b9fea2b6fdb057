/*
 * Login-related business rules: checking a bank payment batch reviewer, creating NFC cards,
 * creating the customer and noncorporate records that a login user needs, reading the current
 * user's data, and validating corporate customers. Each lookup calls the data-access API with a
 * URL built from the configured base address, a UrlStrings path and an entry ID. Each insert goes
 * through CRUD. CreateCustomerForLogin calls CreateNewNoncorporateForLogin when the user has no
 * noncorporate record yet. Several methods take the user's ID from the session instead of a
 * parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public static partial class CommonBusinessLogic
    {
        /// <summary>
        /// Start of the data-access addresses (appSettings key ApiDataAccessBaseUrl in Web.config).
        /// </summary>
        private static string ApiDataAccessBaseUrl
        {
            // The config value is read again on every access, so each URL built below uses
            // whatever the setting holds at that moment.
            get { return MyCode.Utils.GetConfigValue("ApiDataAccessBaseUrl"); }
        }

        /// <summary>
        /// Returns true or throws. The batch is changed only when its ReviewedBy differs from the
        /// stored batch: the value is then looked up as an employee and replaced with that
        /// employee's EntryID.
        /// </summary>
        public static async Task<bool> ValidateBankPaymentBatchReviewer(BankPaymentBatch bankPaymentBatch)
        {
            List<BankPaymentBatch> BankPaymentBatchList = await DTO.BankPaymentBatch(ApiDataAccessBaseUrl + UrlStrings.BankPaymentBatch + bankPaymentBatch.EntryID.ToString());
            if (bankPaymentBatch.ReviewedBy != BankPaymentBatchList.FirstOrDefault().ReviewedBy)
            {
                List<Employee> EmployeeList = await DTO.Employee(ApiDataAccessBaseUrl + UrlStrings.Employee + bankPaymentBatch.ReviewedBy.ToString());
                if (EmployeeList.Count > 0)
                {
                    int? employeeEntryID = EmployeeList.FirstOrDefault().EntryID;
                    // A null EntryID also fails this test, because comparing a null int? with 0
                    // gives false, so it throws the same way as 0.
                    if (employeeEntryID > 0)
                    {
                        bankPaymentBatch.ReviewedBy = employeeEntryID;
                    }
                    else
                    {
                        throw new Exception(ex10);
                    }
                }
                else
                {
                    throw new Exception(ex10);
                }
            }
            return true;
        }

        public static async Task<NfcCard> InitNfcCard(int nfcCardCreated)
        {
            // Only the creator and the local creation time are set; any other fields come from
            // what PostNfcCard stores and returns.
            NfcCard nfcCard = new NfcCard() { CreatedBy = nfcCardCreated, CreatedOn = DateTime.Now };
            List<NfcCard> NfcCardList = await CRUD.PostNfcCard(nfcCard);
            // Returns null when the post returns an empty list.
            return NfcCardList.FirstOrDefault();
        }

        /// <summary>
        /// Inserts a customer linked to the user and to the user's first noncorporate record,
        /// creating that record first if none exists. CorporateFK is left null.
        /// </summary>
        public static async Task<List<Customer>> CreateCustomerForLogin(int userDataEntryID)
        {
            List<Noncorporate> NoncorporateList = new List<Noncorporate>();
            try
            {
                try
                {
                    NoncorporateList = await DTO.Noncorporate(ApiDataAccessBaseUrl + UrlStrings.Noncorporate + userDataEntryID.ToString());
                }
                catch (Exception ex)
                {
                    // A failed lookup is wrapped here and wrapped again by the outer catch, so its
                    // message ends with ex9 followed by ex3.
                    throw new Exception(ex.Message + ex9);
                }
                if (NoncorporateList == null || NoncorporateList.Count == 0)
                {
                    // When a noncorporate record has to be created, errors from that step reach
                    // the caller with the ex3 suffix added after their own suffixes.
                    NoncorporateList = await CreateNewNoncorporateForLogin(userDataEntryID);
                }
                Customer customer = new Customer()
                {
                    NoncorporateFK = NoncorporateList[0].EntryID,
                    UserDataFK = userDataEntryID,
                    CreatedBy = userDataEntryID,
                    CreatedOn = DateTime.Now,
                    CorporateFK = null
                };
                List<Customer> customerList = await CRUD.Insert(customer);
                return customerList;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message + ex3);
            }
        }

        /// <summary>
        /// Builds a noncorporate record from the user's UserData and inserts it. A missing user
        /// ends with only the outer ex6 suffix. An insert failure carries ex8 and then ex6, each
        /// followed by the user ID.
        /// </summary>
        public static async Task<List<Noncorporate>> CreateNewNoncorporateForLogin(int userDataEntryID)
        {
            try
            {
                List<UserData> UserDataList = await DTO.UserData(ApiDataAccessBaseUrl + UrlStrings.UserData + userDataEntryID.ToString());
                if (UserDataList == null || UserDataList.Count == 0) { throw new Exception(ex4 + userDataEntryID.ToString()); }
                Noncorporate noncorporate = new Noncorporate()
                {
                    FirstName = UserDataList[0].FirstName,
                    SurName = UserDataList[0].LastName,
                    BirthDate = UserDataList[0].BirthDate,
                    CreatedBy = MyCode.Utils.GetDBInt32Null(MyCode.Utils.GetSessionValue(Sessions.UserEntryID, ex1)),
                    CreatedOn = DateTime.Now,
                    NoncorporateFullName = UserDataList[0].FirstName + ex2 + UserDataList[0].LastName,
                    IsFemale = false,
                    TitleFK = UserDataList[0].TitleFK,
                    UserDataFK = userDataEntryID

                };
                try
                {
                    List<Noncorporate> NoncorporateList = await CRUD.Insert(noncorporate);
                    if (NoncorporateList == null || NoncorporateList.Count == 0)
                    {
                         // CheckNoncorporate(0) is awaited before the exception is thrown.
                         await CommonBusinessLogic.CheckNoncorporate(0);
                        throw new Exception(ex5);
                    }
                    return NoncorporateList;
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message + ex8 + userDataEntryID.ToString());
                }

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message + ex6 + userDataEntryID.ToString());
            }
        }

        public static async Task<string> GetUserEmail()
        {
            // Convert.ToInt32 is applied to the session value, so this lookup needs a numeric user
            // ID in the session.
            List<UserData> UserDataList = await CRUD.UserData(Convert.ToInt32(MyCode.Utils.GetSessionValue(Sessions.UserEntryID, ex7)));
            UserData UserData = UserDataList.FirstOrDefault();
            return UserData.Email;
        }

        public static async Task<UserData> GetUserData(int userEntryID)
        {
            // IDs below 1 are rejected before any data call. For example, 0 throws a message built
            // from ex11, "0" and ex12.
            if (userEntryID < 1) throw new Exception(ex11 + userEntryID.ToString() + ex12);
            List<UserData> UserDataList = await CRUD.UserData(userEntryID);
            // Returns null when no user is found for the ID.
            UserData UserData = UserDataList.FirstOrDefault();
            return UserData;
        }

        public static async Task<UserData> GetUserData()
        {
            List<UserData> UserDataList = await CRUD.UserData(Convert.ToInt32(MyCode.Utils.GetSessionValue(Sessions.UserEntryID, ex7)));
            UserData UserData = UserDataList.FirstOrDefault();
            return UserData;
        }

        /// <summary>
        /// ValidateCorporate always runs first. If either flag is set, the linked customer and
        /// every corporate location are checked. If neither is set, only ValidateLocation runs.
        /// </summary>
        public static async Task ValidateCorporateCustomer(Corporate corporate, bool validateCustomer, bool validateCustomerDetails)
        {
            await ValidateCorporate(corporate);
            if (validateCustomer || validateCustomerDetails)
            {
                try
                {
                    List<Customer> CustomerList = await DTO.Customer(ApiDataAccessBaseUrl + UrlStrings.CustomerByCorporate + corporate.EntryID.ToString());
                    Customer customer = CustomerList.FirstOrDefault();
                    if (customer == null)
                    {
                        throw new Exception(ex13 + CustomerFullName(corporate));
                    }
                    await ValidateCustomer(customer, validateCustomerDetails);
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message + ex14 + corporate.EntryID.ToString());
                }
                ICollection<CorporateLocation> CorporateLocationList = await corporate.CorporateLocationCorporateFKs(ex15);
                foreach (CorporateLocation corporateLocation in CorporateLocationList)
                {
                    // Each location needs a building before its coordinates can be checked, and it
                    // needs a landlord. The first location that fails stops the whole validation.
                    if (!corporateLocation.AddressLocationAddressLocationFK.AddressBuildingFK.HasValue)
                    {
                        throw new Exception(ex16 + corporateLocation.EntryID.ToString() + ex17 + CustomerFullName(corporate));
                    }
                    ValidateLatLng(corporateLocation.AddressLocationAddressLocationFK.AddressBuildingAddressBuildingFK);
                    if (!corporateLocation.LandlordFK.HasValue)
                    {
                        throw new Exception(ex18 + GetAddressLocation(corporateLocation.AddressLocationAddressLocationFK) + ex19 + CustomerFullName(corporate));
                    }
                }
            }
            else
            {
                await ValidateLocation(corporate);
            }
        }

    }
}
