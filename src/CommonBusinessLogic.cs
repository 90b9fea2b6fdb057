using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Linq.Expressions;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Net.Http;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using System.Security.Cryptography;
using ErpWeb.Services.ViewModels;

namespace ErpWeb.Services.Models
{
    public static partial class CommonBusinessLogic
    {
        static string cWorkspaceName = "CommonBusinessLogic";

        #region Validations

        public static async Task<bool> BeforeEditValidationCodeHere(BankPaymentBatch cc)
        {
            return false;
        }

        /// <summary>
        /// This returns as soon as the count passes the threshold, without scanning the rest. For
        /// example, threshold 1 with (true, false, true) gives true, and an empty array always
        /// gives false.
        /// </summary>
        public static bool IsTrueCountExceeds(int threshold, params bool[] bools)
        {
            int trueCount = 0;
            foreach (bool b in bools)
            {
                if (b)
                {
                    trueCount++;
                    if (trueCount > threshold)
                        return true;
                }
            }
            return false;
        }

        public static async Task<List<Customer>> CreateNewCustomerForLogin(int UserID)
        {
            return null;
        }

        #if REPEAT // built in CommonBusinessLogic.LoginUserData.cs
        public static async Task<List<Noncorporate>> CreateNewNoncorporateForLogin(int UserID)
        {
            return null;
        }
        #endif

        public static async Task<NfcCard> CreateNewNfcCardForLogin(int UserID)
        {
            return null;
        }

        #if REPEAT // built in CommonBusinessLogic.LoginUserData.cs
        public static async Task<string> GetUserEmail()
        {
            string currentUser = await MyCode.Utils.GetCurrentUser();
            return currentUser;
        }
        #endif

        public static async Task<UserData> GetUserFromId(int UserID)
        {
            return null;
        }

        

        public static async Task<UserData> GetLoginUser()
        {
            return null;
        }

        public static async Task ValidateCustomer(Corporate cc, bool AsCustomer = false, bool WithBankAccount = false)
        {
            return;
        }

        public static async Task ValidateUserDataForNoncorporate(int userId, string db, UserData usr, Noncorporate cc)
        {
            return;
        }

        public async static Task<UserData> GetSysUser()
        {
            return null;
        }

        public static async Task ValidateNoncorporate(Noncorporate cc, bool IsExistingEntry = false)
        {
            // IsNullOrWhiteSpace already treats blank names as missing. Names consisting only of
            // spaces are rejected here.
            if (string.IsNullOrWhiteSpace(cc.FirstName) || cc.FirstName.Trim() == "" ) throw new Exception("Noncorporate First Name is required. ( Entry ID:" + cc.EntryID.ToString() + ", Noncorporate Name:" + cc.NoncorporateFullName);
            if (MyCode.Utils.HasNumeric(cc.FirstName)) throw new Exception("First Name cannot contain a number.( Entry ID:" + cc.EntryID.ToString() + ") Name provided:" + cc.FirstName);
            if (string.IsNullOrWhiteSpace(cc.SurName) || cc.SurName.Trim() == "") throw new Exception("Noncorporate Last Name is required. ( Entry ID:" + cc.EntryID.ToString() + ", Noncorporate Name:" + cc.NoncorporateFullName);
            if (MyCode.Utils.HasNumeric(cc.SurName)) throw new Exception("Last Name cannot contain a number.( Entry ID:" + cc.EntryID.ToString() + ") Name provided:" + cc.SurName);

            if (MyCode.Utils.HasNumeric(cc.NoncorporateFullName)) throw new Exception("Noncorporate Name cannot contain a number. ( Entry ID:" + cc.EntryID.ToString() + ", Noncorporate Name:" + cc.NoncorporateFullName);


            // Child records are checked only for stored entries, because a new entry cannot have a
            // marital profile or attachments yet.
            if (IsExistingEntry)
            {
                var noncorporateMaritalProfile = await cc.NoncorporateMaritalProfileNoncorporateFKs(DBCBL.CompareOp);
                if (!noncorporateMaritalProfile.Any())
                {
                    noncorporateMaritalProfile = null;
                    throw new Exception("Marital profile must be added to noncorporate ( Entry ID:" + cc.EntryID.ToString() + ". " + cc.NoncorporateFullName);
                }

                var noncorporateAttachment = await cc.NoncorporateAttachmentNoncorporateFKs(DBCBL.CompareOp);
                // At least one attachment of type 2 is required. Other attachment types do not
                // satisfy this rule.
                if (!noncorporateAttachment.Any(x => x.AttachmentType == 2))
                {
                    noncorporateAttachment = null;
                    throw new Exception("Passport must be added to noncorporate ( Entry ID:" + cc.EntryID.ToString() + ". " + cc.NoncorporateFullName);
                }

            }

            // The second set of rules always runs after the required-name and numeric checks
            // above, so it can assume both names are non-blank.
            await ValidateNoncorporate2(cc);
        }

        public static async Task ValidateLoginUser(Noncorporate cc, string userEmail_varchar_50)
        {
            return;
        }

        public static async Task ValidateNoncorporate2(Noncorporate cc)
        {
            // Nationality is enforced only for records that already have an ID, so unsaved entries
            // with ID zero or below skip this rule.
            if (cc.Nationality == null && cc.EntryID > 0) throw new Exception("Nationality is required. ( Entry ID:" + cc.EntryID.ToString() + ", Noncorporate Name:" + cc.EntryID.ToString() + ". " + cc.NoncorporateFullName);
            // After trimming, the name must be one word of at least two characters. A null name is
            // rejected here before Trim is called.
            if (cc.FirstName == null || cc.FirstName.Trim().Contains(" ") || cc.FirstName.Trim().Length < 2 ) throw new Exception("Noncorporate First Name is required and must cner a single existng name. ( Entry ID:" + cc.EntryID.ToString() + ", Noncorporate Name:" + cc.FirstName);
            if (cc.SurName  == null || cc.SurName.Trim().Contains(" ") || cc.SurName.Trim().Length < 2) throw new Exception("Noncorporate Last Name is required and must cner a single existng name. ( Entry ID:" + cc.EntryID.ToString() + ", Noncorporate Name:" + cc.SurName);
            // The full name must contain an inner space after trimming, so a single word such as
            // "Smith" fails.
            if (!cc.NoncorporateFullName.Trim().Contains(" ")) throw new Exception("Noncorporate name must be two names separated by a space at least. ( Entry ID:" + cc.EntryID.ToString() + ", Noncorporate Name:" + cc.NoncorporateFullName);
            if (!cc.BirthDate.HasValue) throw new Exception("Birthdate is required for a noncorporate ( Entry ID:" + cc.EntryID.ToString() + ", Noncorporate Name:" + cc.NoncorporateFullName);
            // Age is the difference in calendar years only, so someone born late in a year counts
            // as 18 for most of the year before their birthday. Either parent alone satisfies this
            // rule.
            if ((DateTime.Now.Year - cc.BirthDate.Value.Year < 18) && (cc.MotherFK == null && cc.FatherFK == null)) throw new Exception("Mother and Father Information for Noncorporates under 18 years must be defined");
            // The comparison runs only when both parents are set, so two null references never
            // count as the same person.
            if (cc.MotherFK != null && cc.FatherFK != null && cc.MotherFK == cc.FatherFK) throw new Exception("Mother must not be Father At The Same Time ");

            if (cc.MotherFK != null)
            {
                await CommonBusinessLogic.ValidateCustomer(cc.NoncorporateMotherFK);
            }

            if (cc.FatherFK != null)
            {
                await CommonBusinessLogic.ValidateCustomer(cc.NoncorporateFatherFK);
            }

            // Both strings are padded with spaces so that only a whole-word surname is removed,
            // and only its first occurrence. For example, full name "John Paul Smith" with surname
            // "Smith" gives " john paul smith ", which becomes " john paul" and then "john paul".
            // The first name is then searched within what is left.
            if (string.IsNullOrWhiteSpace( cc.FirstName) || !CommonBusinessLogic.ReplaceFirst((" " + cc.NoncorporateFullName + " ").ToLower(), (" " + cc.SurName.Trim() + " ").ToLower(), "").Trim().Contains( cc.FirstName.ToLower().Trim()))
                throw new Exception("First name defined is not part of the full name available. ( Entry ID:" + cc.EntryID.ToString() + ", Noncorporate Name:" + cc.NoncorporateFullName + ", Name provided: " + cc.FirstName);
            
            // This is the mirror of the check above. The first name is removed as a whole word,
            // and the surname must appear in the rest. A name such as "Ann Ann" still passes
            // because only one copy is removed.
            if (string.IsNullOrWhiteSpace( cc.SurName) ||  !CommonBusinessLogic.ReplaceFirst((" " + cc.NoncorporateFullName + " ").ToLower(), (" " + cc.FirstName.Trim() + " ").ToLower(), "").Trim().Contains( cc.SurName.ToLower().Trim()))
                throw new Exception("Sur name defined is not part of the full name available. ( Entry ID:" + cc.EntryID.ToString() + ", Noncorporate Name:" + cc.NoncorporateFullName + ", Name provided: " + cc.SurName);
        }

        public static bool UnknownAddress(this AddressLocation cc)
        {
            // The order matters here. The building check must come before any access through the
            // building navigation property, which would otherwise be null. The address is treated
            // as unknown if any level's name contains "unknown" in any letter case.
            if (cc.EntryID == 92734) return true;
            else if (cc.AddressCountryAddressCountryFK.CountryName.ToLower().Contains("unknown")) return true;
            else if (!cc.AddressBuildingFK.HasValue) return true;
            else if (cc.AddressBuildingAddressBuildingFK.BuildingNameOrNumber.ToLower().Contains("unknown")) return true;
            else if (cc.AddressBuildingAddressBuildingFK.AddressStreetAddressStreetFK.StreetAreaName.ToLower().Contains("unknown")) return true;
            else if (cc.AddressBuildingAddressBuildingFK.AddressStreetAddressStreetFK.AddressTownAddressTownFK.TownName.ToLower().Contains("unknown")) return true;
            else if (cc.AddressBuildingAddressBuildingFK.AddressStreetAddressStreetFK.AddressTownAddressTownFK.AddressStateAddressStateFK.StateName.ToLower().Contains("unknown")) return true;
            else if (cc.AddressBuildingAddressBuildingFK.AddressStreetAddressStreetFK.AddressTownAddressTownFK.AddressStateAddressStateFK.AddressCountryAddressCountryFK.CountryName.ToLower().Contains("unknown")) return true;
            else return false;
        }

        #if REPEAT // built in CommonBusinessLogic.CustomerChecks.cs
        public static async Task ValidateCorporate(Corporate cc)
        {
        }
        #endif

        public static async Task ValidateCustomer(Noncorporate cc, bool AsCustomer = false, bool WithBankAccount = false)
        {
        }

        public static async Task ValidateLocation(Corporate cc)
        {
        }

        public static async Task ValidateLocation(Noncorporate cc)
        {
        }

        public static string GetAddressTownFromStreet(this AddressStreet cc)
        {
            try
            {
                var town = cc.AddressTownAddressTownFK;
                var state = town.AddressStateAddressStateFK;
                var cnty = state.AddressCountryAddressCountryFK;
                string lga = "";
                // The local government area suffix appears only when LGA is set. Otherwise nothing
                // is added between the town and the country.
                if (town.LGA != null) lga = " (" + town.LGA + " Local Gov't Area)";

                var x = town.EntryID + ". " + town.TownName + lga + ", " + cnty.CountryName;
                return x;
            }
            catch (Exception err)
            {
                // This rethrows with the street ID appended so the failing record can be found.
                // Only the message is kept, not the original exception type.
                throw new Exception(err.Message + " with StreetID of " + cc.EntryID.ToString());
            }
        }
        public static string GetAddressBuilding(this AddressBuilding cc)
        {
            try
            {
                var street = cc.AddressStreetAddressStreetFK;
                var town = street.AddressTownAddressTownFK;
                var state = town.AddressStateAddressStateFK;
                var cnty = state.AddressCountryAddressCountryFK;
                string bldngName = "";
                // The building name part is added only when it is set. It includes a trailing
                // space so it sits before the street name.
                if (cc.BuildingNameOrNumber != null) bldngName = "(Building name " + cc.BuildingNameOrNumber + ") ";
                string lga = "";
                if (town.LGA != null) lga = " (" + town.LGA + " Local Gov't Area)";

                var x = cc.EntryID + ". " + cc.StreetNumber.ToString() + ", " + bldngName + street.StreetAreaName + ", " + town.TownName + lga + ", " + cnty.CountryName;
                return x;
            }
            catch (Exception err)
            {
                throw new Exception(err.Message + " with BuildingID of " + cc.EntryID.ToString());
            }
        }
        public static string GetAddressLocation(this AddressLocation cc)
        {
            try
            {
                if (cc.AddressBuildingFK.HasValue)
                {
                    string asStr = GetAddressBuilding(cc.AddressBuildingAddressBuildingFK);
                    // The building label always starts with "<buildingId>. ", so cutting at the
                    // first ". " keeps the leading ". " and drops the building ID. The location's
                    // own ID and name take its place. For example, "12. 5, Main St, Town, Country"
                    // becomes "40. Office. 5, Main St, Town, Country".
                    return cc.EntryID + ". " + cc.LocationName + asStr.Substring(asStr.IndexOf(". "));
                }
                else
                {
                    var street = cc.AddressStreetAddressStreetFK;
                    var town = street.AddressTownAddressTownFK;
                    var state = town.AddressStateAddressStateFK;
                    var cnty = state.AddressCountryAddressCountryFK;
                    string bldngName = "";
                    string lga = "";
                    if (town.LGA != null) lga = " (" + town.LGA + " Local Gov't Area)";

                    // With no building, bldngName stays empty, so this label has the same shape as
                    // the building form but uses the location's own street number.
                    var x = cc.EntryID + ". " + cc.LocationName + ". " + cc.StreetNumber.ToString() + ", " + bldngName + street.StreetAreaName + ", " + town.TownName + lga + ", " + cnty.CountryName;
                    return x;
                }
            }
            catch (Exception err)
            {
                throw new Exception(err.Message + " with LocationID of " + cc.EntryID.ToString());
            }
        }
        public static string GetAddressStreet(this AddressStreet cc)
        {
            try
            {
                var town = cc.AddressTownAddressTownFK;
                var state = town.AddressStateAddressStateFK;
                var cnty = state.AddressCountryAddressCountryFK;
                string lga = "";
                if (town.LGA != null) lga = " (" + town.LGA + " Local Gov't Area)";

                var x = cc.EntryID + ". " + cc.StreetAreaName + ", " + town.TownName + lga + ", " + cnty.CountryName;
                return x;
            }
            catch (Exception err)
            {
                throw new Exception(err.Message + " with StreetID of " + cc.EntryID.ToString());
            }
        }

        public static async void ValidateAdjoiningStreet(this AddressStreet cc)
        {
        }

        #if REPEAT // built in CommonBusinessLogic.CustomerChecks.cs
        public static async Task ValidateCustomer(Customer cc, bool WithBankAccount)
        {
        }
        #endif

        public static string CustomerFullName(this Corporate cc)
        {
            var x = cc.EntryID + ". " + cc.CorporateFullName;
            return x;
        }

        public static string CustomerFullName(this Noncorporate cc)
        {
            var x = cc.EntryID + ". " + cc.NoncorporateFullName;
            return x;
        }

        public static string CustomerFullName(this Employee cc)
        {
            // Collapsing a double space tidies the case where the middle name is empty. A null
            // middle name still leaves a trailing space.
            var x = cc.EntryID + ". " + (cc.FirstName + " " + cc.MiddleName ).Replace("  " ," ");
            return x;
        }

        public static string ReplaceFirst(this string text, string search, string replace)
        {
            // The match is case-insensitive and ordinal, and only the first occurrence is
            // replaced. An empty search matches at position 0, so the replacement is prepended to
            // the text.
            int pos = text.IndexOf(search, 0, StringComparison.OrdinalIgnoreCase);
            if (pos < 0)
            {
                return text;
            }
            return text.Substring(0, pos) + replace + text.Substring(pos + search.Length);
        }

        public static string CustomerFullName(this Customer cc)
        {
            // A customer is labelled through its corporate record when one is linked, and through
            // its noncorporate record otherwise.
            if (cc.CorporateFK.HasValue)
                return "Customer (Id:" + cc.EntryID + "). " + CustomerFullName(cc.CorporateCorporateFK);
            else
                return "Customer (Id:" + cc.EntryID + "). " + CustomerFullName(cc.NoncorporateNoncorporateFK);
        }

        public static async Task ValidatePhone(this Noncorporate cc)
        {
        }

        #if REPEAT // built in CommonBusinessLogic.ContactAndEmployeeChecks.cs
        public static async Task ValidateCustomer(this Customer cc)
        {
        }
        #endif

        public static async Task ValidateEmployee()
        {
        }

        public static async Task ValidateEmployee(Employee cc)
        {
            // The rest of the method reads names from the linked noncorporate, so the link must
            // exist first.
            if (!cc.NoncorporateFK.HasValue) throw new Exception("Employee must be linked to a noncorporate. ( Entry ID:" + cc.EntryID.ToString() + ". " + cc.FirstName + " " + cc.LastName);

            var noncorporate = cc.NoncorporateNoncorporateFK;
            // Names are compared case-insensitively. First and last names must match exactly, but
            // the middle name only has to appear somewhere in the full name.
            if (noncorporate.FirstName.ToLower() != cc.FirstName.ToLower())
                throw new Exception("Employee first name " + cc.FirstName + " does not match the noncorporate first name " + noncorporate.FirstName + ". ( Employee: " + cc.EntryID.ToString() + ". " + cc.FirstName + " " + cc.LastName + ", Noncorporate: " + noncorporate.EntryID.ToString() + ". " + noncorporate.NoncorporateFullName);
            if (noncorporate.SurName.ToLower() != cc.LastName.ToLower())
                throw new Exception("Employee last name " + cc.LastName + " does not match the noncorporate last name " + noncorporate.SurName + ". ( Employee: " + cc.EntryID.ToString() + ". " + cc.FirstName + " " + cc.LastName + ", Noncorporate: " + noncorporate.EntryID.ToString() + ". " + noncorporate.NoncorporateFullName);
            if (cc.MiddleName != null && !noncorporate.NoncorporateFullName.ToLower().Contains(cc.MiddleName.ToLower()))
                throw new Exception("Employee middle name " + cc.MiddleName + " is not part of the noncorporate name " + noncorporate.NoncorporateFullName + " ( Employee: " + cc.EntryID.ToString() + ". " + cc.FirstName + " " + cc.LastName + ", Noncorporate: " + noncorporate.EntryID.ToString() + ". " + noncorporate.NoncorporateFullName);

            // At least one customer record must exist, or the per-customer checks below would pass
            // trivially.
            var customers = await noncorporate.CustomerNoncorporateFKs(DBCBL.CompareOp);
            if (!customers.Any())
            {
                customers = null;
                throw new Exception("Noncorporate must be registered as a customer: " + noncorporate.NoncorporateFullName);
            }

            // Every customer of the person must have a phone. If the employee has bank accounts,
            // each customer must also have at least one bank account.
            foreach (var customer in await noncorporate.CustomerNoncorporateFKs(DBCBL.CompareOp))
            {
                var phones = await customer.CustomerPhoneCustomerFKs(DBCBL.CompareOp);
                if (!phones.Any())
                {
                    phones = null;
                    throw new Exception("Phone number is required for employee. ( Entry ID:" + cc.EntryID.ToString() + ". " + cc.FirstName + " " + cc.LastName);
                }

                var employeeBankAccounts = await cc.EmployeeBankAccountEmployeeFKs(DBCBL.CompareOp);
                if (employeeBankAccounts.Any() && !(await customer.CustomerBankAccountCustomerFKs(DBCBL.CompareOp)).Any())
                {
                    employeeBankAccounts = null;
                    throw new Exception("Bank account of the employee must also be added to the customer.");
                }
            }

            // The client name is lower-cased for a case-insensitive match.
            var currCountry = MyCode.Utils.GetClientName().ToLower();
            var anyBioFace = await noncorporate.BiometricFaceNoncorporateFKs(DBCBL.CompareOp);
            // A face photo is required unless the client name contains "afri".
            if (!anyBioFace.Any() && !currCountry.ToLower().Contains("afri"))
            {
                anyBioFace = null;
                throw new Exception("Bio metric face photo is required for employee. ( Entry ID:" + cc.EntryID.ToString() + ". " + cc.FirstName + " " + cc.LastName + ") Your country is: " + currCountry);
            }
        }

        public static async Task CheckCorporate( int CorporateFK)
        {
        }

        public static async Task CheckNoncorporate( int NoncorporateFK)
        {
        }

        public static async Task<int> GetEmployeeIdForLoginUser()
        {
            return -1;
        }

        public static async Task<int> GetLoginUserIdFromEmployeeId(int empId)
        {
            return -1;
        }

        #endregion Validations
        #region Helpers

        public static async Task<List<Customer>> CreateNewCustomerForRegister(UserData userdata)
        {
            return null;
        }

        public static async Task<List<Employee>> CreateNewEmployeeForRegister(UserData userdata)
        {
            return null;

        }

        /// <summary>
        /// Weekend days are skipped and do not count. Friday plus 1 gives Monday, and Monday minus
        /// 1 gives Friday. A count of zero returns the date unchanged, even when it falls on a
        /// weekend.
        /// </summary>
        public static DateTime AddBusinessDays(this DateTime current, int days)
        {
            var sign = Math.Sign(days);
            var unsignedDays = Math.Abs(days);
            for (var i = 0; i < unsignedDays; i++)
            {
                // The date always moves at least one day per counted business day, then keeps
                // moving in the same direction until it leaves Saturday or Sunday.
                do
                {
                    current = current.AddDays(sign);
                }
                while (current.DayOfWeek == DayOfWeek.Saturday ||
                    current.DayOfWeek == DayOfWeek.Sunday);
            }
            return current;
        }

        public static async Task<Customer> GetCustomerForUserdata(int UserDataFK)
        {
            return null;
        }

        public static async Task<List<CustomerEmail>> GetAllEmailForUser(string userEmail)
        {
            return null;
        }

        public static async Task<List<Noncorporate>> GetNoncorporateFromEmail(UserData userEmail)
        {
            return null;
        }

        #if REPEAT // built in CommonBusinessLogic.EmployeeProfile.cs
        public static async Task<Employee> GetEmployeeForUser(int userId = -1)
        {

            return null;
        }
        #endif

        public static async Task<EmployeeProfile> GetProfileForEmployee(int userId = -1)
        {
            return null;
        }


        #endregion Helpers

    }
}
