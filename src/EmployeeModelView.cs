/*
 * Gives an Employee a set of asynchronous lookups, each fetching one kind of record tied to that
 * employee. Every method takes the same path. It makes sure a non-empty filter fragment begins
 * with Strings.And, then joins Strings.AddressedToByRefID1, the employee's EntryID, the filter and
 * Strings.TblCloser into one criteria string. It passes that string to the DTO method of the same
 * record type and returns the awaited list. Only EntryID is read and no state is written, so the
 * methods can be called in any order once EntryID is set, and failures reach the caller unchanged.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;    
    using System.Linq;
    using System.Threading.Tasks;
    using ErpWeb.Services.MyCode;

    public partial class Employee
    {
        /// <param name="myFilterCriteria">Filter criteria from other screen</param>
       
        public async Task<ICollection<StaffLoanRequestProcessing>> GetStaffLoansRequestedByOtherStaff(string myFilterCriteria)
        {
            // The try block only rethrows, so every exception reaches the caller as the same
            // object. That includes the NullReferenceException raised when myFilterCriteria is
            // null and Trim is called on it.
            try
            {                
                
                // An empty or whitespace-only filter skips the prefix step but is still appended
                // as given: "   " trims to "", so no prefix is added, yet the three spaces still
                // go into the criteria string.
                if (myFilterCriteria.Trim() != "")
                {
                    // The test uses a trimmed, lowercased copy, but the prefix goes onto the
                    // untrimmed original, so leading spaces stay after Strings.And. A filter like
                    // "Status = 1" becomes Strings.And + "Status = 1". One whose lowercased,
                    // trimmed text already starts with Strings.And is left as is, so the prefix is
                    // not doubled.
                    if (!myFilterCriteria.Trim().ToLower().StartsWith(Strings.And)) { myFilterCriteria = Strings.And + myFilterCriteria; }
                }

                // The pieces are joined in a fixed order: opener, EntryID, optional filter,
                // closer. With an empty filter only the opener, the id and the closer remain. The
                // await means this task completes only after the DTO call has produced its list.
                List<StaffLoanRequestProcessing> eExp = (await DTO.StaffLoanRequestProcessing(Strings.AddressedToByRefID1 +
                                                                                            this.EntryID.ToString() + myFilterCriteria + Strings.TblCloser));
                // The List from the DTO call is handed back as the ICollection itself, not copied,
                // so changes a caller makes to it affect that same list object.
                return eExp;
            }
            catch (Exception errorObj)
            {
                // Rethrowing the caught object means callers see exactly the exception type that
                // Trim or DTO.StaffLoanRequestProcessing raised.
                throw errorObj; }
        }
        /// <param name="myFilterCriteria">Filter criteria from other screen</param>

        public async Task<ICollection<SupplierRating>> GetSuppliersRatedByOtherStaff(string myFilterCriteria)
        {
            // The flow is the same as the staff loan lookup, except that the criteria string goes
            // to DTO.SupplierRating.
            try
            {

                if (myFilterCriteria.Trim() != "")
                {
                    // Text that starts with Strings.And once trimmed and lowercased passes through
                    // unchanged. Anything else gets the prefix in front of its original, untrimmed
                    // form.
                    if (!myFilterCriteria.Trim().ToLower().StartsWith(Strings.And))
                    { myFilterCriteria = Strings.And + myFilterCriteria; }
                }

                // For an EntryID of 42 and an empty filter, the string passed is
                // Strings.AddressedToByRefID1 + "42" + Strings.TblCloser.
                List<SupplierRating> eExp = (await DTO.SupplierRating(Strings.AddressedToByRefID1 +
                                                                                            this.EntryID.ToString() 
                                                                                            + myFilterCriteria + Strings.TblCloser));
                return eExp;
            }
            catch (Exception errorObj)
            {
                // Any failure, including a null filter, leaves here as the original exception
                // object.
                throw errorObj;
            }
        }
        /// <param name="myFilterCriteria">Filter criteria from other screen</param>

        public async Task<ICollection<TaxAgentRating>> GetTaxAgentRatedByOtherStaff(string myFilterCriteria)
        {
            // The tax agent rating lookup repeats the shared pattern, with DTO.TaxAgentRating as
            // the only target that changes.
            try
            {

                // Only a filter with visible characters can be prefixed. An empty string adds
                // nothing between EntryID and Strings.TblCloser.
                if (myFilterCriteria.Trim() != "")
                {
                    if (!myFilterCriteria.Trim().ToLower().StartsWith(Strings.And))
                    { myFilterCriteria = Strings.And + myFilterCriteria; }
                }

                // EntryID.ToString() puts the id into the string with no quoting or padding,
                // immediately after Strings.AddressedToByRefID1.
                List<TaxAgentRating> eExp = (await DTO.TaxAgentRating(Strings.AddressedToByRefID1 +
                                                                                            this.EntryID.ToString()
                                                                                            + myFilterCriteria + Strings.TblCloser));
                return eExp;
            }
            catch (Exception errorObj)
            {
                // Errors from DTO.TaxAgentRating reach the caller with their original type.
                throw errorObj;
            }
        }
        /// <param name="myFilterCriteria">Filter criteria from other screen</param>

        public async Task<ICollection<TaxAudit>> GetTaxAuditAddressedToStaff(string myFilterCriteria)
        {
            // Tax audits use the same criteria layout and return whatever list DTO.TaxAudit yields
            // for that string.
            try
            {

                if (myFilterCriteria.Trim() != "")
                {
                    // A filter that already carries the prefix is not changed, so passing the same
                    // fragment twice gives the same criteria string.
                    if (!myFilterCriteria.Trim().ToLower().StartsWith(Strings.And))
                    { myFilterCriteria = Strings.And + myFilterCriteria; }
                }

                // The joined criteria string is the only argument DTO.TaxAudit receives. Each call
                // reads EntryID anew, so a changed EntryID shows up on the next call.
                List<TaxAudit> eExp = (await DTO.TaxAudit(Strings.AddressedToByRefID1 +
                                                                                            this.EntryID.ToString()
                                                                                            + myFilterCriteria + Strings.TblCloser));
                return eExp;
            }
            catch (Exception errorObj)
            {
                throw errorObj;
            }
        }
        /// <param name="myFilterCriteria">Filter criteria from other screen</param>

        public async Task<ICollection<TaxAuditComplaints>> GetTaxAuditComplaints(string myFilterCriteria)
        {
            // The complaints lookup follows the shared pattern, with its result coming from
            // DTO.TaxAuditComplaints.
            try
            {

                if (myFilterCriteria.Trim() != "")
                {
                    // Since the check works on a lowercased copy, the caller's filter keeps its
                    // original case when it is appended.
                    if (!myFilterCriteria.Trim().ToLower().StartsWith(Strings.And))
                    { myFilterCriteria = Strings.And + myFilterCriteria; }
                }

                // With filter "X = 1" and EntryID 7, the string is Strings.AddressedToByRefID1 +
                // "7" + Strings.And + "X = 1" + Strings.TblCloser.
                List<TaxAuditComplaints> eExp = (await DTO.TaxAuditComplaints(Strings.AddressedToByRefID1 +
                                                                                            this.EntryID.ToString()
                                                                                            + myFilterCriteria + Strings.TblCloser));
                return eExp;
            }
            catch (Exception errorObj)
            {
                throw errorObj;
            }
        }
        /// <param name="myFilterCriteria">Filter criteria from other screen</param>

        public async Task<ICollection<TaxAuditProcessing>> GetTaxAuditProcessingByStaff(string myFilterCriteria)
        {
            // The tax audit processing records are fetched in the same way through
            // DTO.TaxAuditProcessing.
            try
            {

                if (myFilterCriteria.Trim() != "")
                {
                    if (!myFilterCriteria.Trim().ToLower().StartsWith(Strings.And))
                    { myFilterCriteria = Strings.And + myFilterCriteria; }
                }

                // Only the DTO target differs from the lookups above. The order of the four joined
                // pieces is the same.
                List<TaxAuditProcessing> eExp = (await DTO.TaxAuditProcessing(Strings.AddressedToByRefID1 +
                                                                                            this.EntryID.ToString()
                                                                                            + myFilterCriteria + Strings.TblCloser));
                return eExp;
            }
            catch (Exception errorObj)
            {
                // The exception is passed through untouched, with no logging or wrapping.
                throw errorObj;
            }
        }
        /// <param name="myFilterCriteria">Filter criteria from other screen</param>

        public async Task<ICollection<TaxAuditTeamStaff>> GetTaxAuditTeamStaff(string myFilterCriteria)
        {
            // The audit team staff lookup uses the same normalise, join and fetch steps.
            try
            {

                if (myFilterCriteria.Trim() != "")
                {
                    if (!myFilterCriteria.Trim().ToLower().StartsWith(Strings.And))
                    { myFilterCriteria = Strings.And + myFilterCriteria; }
                }

                // DTO.TaxAuditTeamStaff receives the criteria built from this employee's EntryID.
                List<TaxAuditTeamStaff> eExp = (await DTO.TaxAuditTeamStaff(Strings.AddressedToByRefID1 +
                                                                                            this.EntryID.ToString()
                                                                                            + myFilterCriteria + Strings.TblCloser));
                return eExp;
            }
            catch (Exception errorObj)
            {
                throw errorObj;
            }
        }
        /// <param name="myFilterCriteria">Filter criteria from other screen</param>

        public async Task<ICollection<TaxClearanceProcessing>> GetTaxClearanceProcessingByStaff(string myFilterCriteria)
        {
            // The tax clearance processing lookup follows the shared pattern against
            // DTO.TaxClearanceProcessing.
            try
            {

                if (myFilterCriteria.Trim() != "")
                {
                    // A whitespace-only filter is not prefixed, but its spaces are appended as
                    // they are.
                    if (!myFilterCriteria.Trim().ToLower().StartsWith(Strings.And))
                    { myFilterCriteria = Strings.And + myFilterCriteria; }
                }

                // The result list comes straight from DTO.TaxClearanceProcessing, with no
                // filtering or sorting after the call.
                List<TaxClearanceProcessing> eExp = (await DTO.TaxClearanceProcessing(Strings.AddressedToByRefID1 +
                                                                                            this.EntryID.ToString()
                                                                                            + myFilterCriteria + Strings.TblCloser));
                return eExp;
            }
            catch (Exception errorObj)
            {
                throw errorObj;
            }
        }
        /// <param name="myFilterCriteria">Filter criteria from other screen</param>

        public async Task<ICollection<TaxFilingProcessing>> GetTaxFilingProcessingByStaff(string myFilterCriteria)
        {
            // The tax filing processing lookup follows the shared pattern against
            // DTO.TaxFilingProcessing.
            try
            {

                if (myFilterCriteria.Trim() != "")
                {
                    if (!myFilterCriteria.Trim().ToLower().StartsWith(Strings.And))
                    { myFilterCriteria = Strings.And + myFilterCriteria; }
                }

                // The criteria string is joined in the order opener, EntryID, filter, closer
                // before the awaited call.
                List<TaxFilingProcessing> eExp = (await DTO.TaxFilingProcessing(Strings.AddressedToByRefID1 +
                                                                                            this.EntryID.ToString()
                                                                                            + myFilterCriteria + Strings.TblCloser));
                return eExp;
            }
            catch (Exception errorObj)
            {
                throw errorObj;
            }
        }
        /// <param name="myFilterCriteria">Filter criteria from other screen</param>

        public async Task<ICollection<TaxRegistrationProcessing>> GetTaxRegistrationProcessingByStaff(string myFilterCriteria)
        {
            // The tax registration processing records are loaded through
            // DTO.TaxRegistrationProcessing with the same criteria layout.
            try
            {

                if (myFilterCriteria.Trim() != "")
                {
                    if (!myFilterCriteria.Trim().ToLower().StartsWith(Strings.And))
                    { myFilterCriteria = Strings.And + myFilterCriteria; }
                }

                // The awaited List is returned unchanged as the ICollection result.
                List<TaxRegistrationProcessing> eExp = (await DTO.TaxRegistrationProcessing(Strings.AddressedToByRefID1 +
                                                                                            this.EntryID.ToString()
                                                                                            + myFilterCriteria + Strings.TblCloser));
                return eExp;
            }
            catch (Exception errorObj)
            {
                throw errorObj;
            }
        }
        /// <param name="myFilterCriteria">Filter criteria from other screen</param>

        public async Task<ICollection<TitleDocValidationAppnProcessing>> GetTitleDocProcessingByStaff(string myFilterCriteria)
        {
            // The title document processing lookup targets DTO.TitleDocValidationAppnProcessing
            // and otherwise matches the other methods.
            try
            {

                if (myFilterCriteria.Trim() != "")
                {
                    if (!myFilterCriteria.Trim().ToLower().StartsWith(Strings.And))
                    { myFilterCriteria = Strings.And + myFilterCriteria; }
                }

                // The same four-part criteria string is used here, keyed on this employee's
                // EntryID.
                List<TitleDocValidationAppnProcessing> eExp = (await DTO.TitleDocValidationAppnProcessing(Strings.AddressedToByRefID1 +
                                                                                            this.EntryID.ToString()
                                                                                            + myFilterCriteria + Strings.TblCloser));
                return eExp;
            }
            catch (Exception errorObj)
            {
                throw errorObj;
            }
        }
        /// <param name="myFilterCriteria">Filter criteria from other screen</param>

        public async Task<ICollection<TrafficViolation>> GetTrafficViolationByStaff(string myFilterCriteria)
        {
            // The traffic violation lookup follows the shared pattern against
            // DTO.TrafficViolation.
            try
            {

                if (myFilterCriteria.Trim() != "")
                {
                    if (!myFilterCriteria.Trim().ToLower().StartsWith(Strings.And))
                    { myFilterCriteria = Strings.And + myFilterCriteria; }
                }

                // An empty filter leaves only the opener, EntryID and closer in the string passed
                // to DTO.TrafficViolation.
                List<TrafficViolation> eExp = (await DTO.TrafficViolation(Strings.AddressedToByRefID1 +
                                                                                            this.EntryID.ToString()
                                                                                            + myFilterCriteria + Strings.TblCloser));
                return eExp;
            }
            catch (Exception errorObj)
            {
                throw errorObj;
            }
        }
        /// <param name="myFilterCriteria">Filter criteria from other screen</param>

        public async Task<ICollection<VacancyProcessing>> GetVacancyProcessingByStaff(string myFilterCriteria)
        {
            // The vacancy processing records come from DTO.VacancyProcessing, using the same
            // filter handling.
            try
            {

                if (myFilterCriteria.Trim() != "")
                {
                    if (!myFilterCriteria.Trim().ToLower().StartsWith(Strings.And))
                    { myFilterCriteria = Strings.And + myFilterCriteria; }
                }

                // The filter, after any prefixing, sits between EntryID and Strings.TblCloser.
                List<VacancyProcessing> eExp = (await DTO.VacancyProcessing(Strings.AddressedToByRefID1 +
                                                                                            this.EntryID.ToString()
                                                                                            + myFilterCriteria + Strings.TblCloser));
                return eExp;
            }
            catch (Exception errorObj)
            {
                throw errorObj;
            }
        }
        /// <param name="myFilterCriteria">Filter criteria from other screen</param>

        public async Task<ICollection<VacancyRecruited>> GetVacancyRecruited(string myFilterCriteria)
        {
            // The recruited vacancy lookup repeats the shared pattern against
            // DTO.VacancyRecruited.
            try
            {

                if (myFilterCriteria.Trim() != "")
                {
                    if (!myFilterCriteria.Trim().ToLower().StartsWith(Strings.And))
                    { myFilterCriteria = Strings.And + myFilterCriteria; }
                }

                // DTO.VacancyRecruited gets the joined criteria, and its list is returned as is.
                List<VacancyRecruited> eExp = (await DTO.VacancyRecruited(Strings.AddressedToByRefID1 +
                                                                                            this.EntryID.ToString()
                                                                                            + myFilterCriteria + Strings.TblCloser));
                return eExp;
            }
            catch (Exception errorObj)
            {
                throw errorObj;
            }
        }
        /// <param name="myFilterCriteria">Filter criteria from other screen</param>

        public async Task<ICollection<VehicleAllocation>> GetVehicleAllocation(string myFilterCriteria)
        {
            // The vehicle allocation lookup follows the same steps, with DTO.VehicleAllocation as
            // the target.
            try
            {

                if (myFilterCriteria.Trim() != "")
                {
                    if (!myFilterCriteria.Trim().ToLower().StartsWith(Strings.And))
                    { myFilterCriteria = Strings.And + myFilterCriteria; }
                }

                // The criteria string uses this employee's EntryID exactly as the other lookups
                // do.
                List<VehicleAllocation> eExp = (await DTO.VehicleAllocation(Strings.AddressedToByRefID1 +
                                                                                            this.EntryID.ToString()
                                                                                            + myFilterCriteria + Strings.TblCloser));
                return eExp;
            }
            catch (Exception errorObj)
            {
                throw errorObj;
            }
        }
        /// <param name="myFilterCriteria">Filter criteria from other screen</param>

        public async Task<ICollection<VehicleOwnershipChangeProcessing>> GetVehicleOwnershipChangeProcessingByStaff(string myFilterCriteria)
        {
            // The ownership change processing lookup targets DTO.VehicleOwnershipChangeProcessing
            // with the shared filter handling.
            try
            {

                if (myFilterCriteria.Trim() != "")
                {
                    if (!myFilterCriteria.Trim().ToLower().StartsWith(Strings.And))
                    { myFilterCriteria = Strings.And + myFilterCriteria; }
                }

                // The same opener, EntryID, filter and closer order feeds this DTO call.
                List<VehicleOwnershipChangeProcessing> eExp = (await DTO.VehicleOwnershipChangeProcessing(Strings.AddressedToByRefID1 +
                                                                                            this.EntryID.ToString()
                                                                                            + myFilterCriteria + Strings.TblCloser));
                return eExp;
            }
            catch (Exception errorObj)
            {
                throw errorObj;
            }
        }
        /// <param name="myFilterCriteria">Filter criteria from other screen</param>

        public async Task<ICollection<VehiclePlateNumberAppnProcessing>> GetVehiclePlateNumberAppnProcessingByStaff(string myFilterCriteria)
        {
            // The plate number application lookup is the last of these lookups and follows the
            // same normalise, join and fetch steps.
            try
            {

                if (myFilterCriteria.Trim() != "")
                {
                    if (!myFilterCriteria.Trim().ToLower().StartsWith(Strings.And))
                    { myFilterCriteria = Strings.And + myFilterCriteria; }
                }

                // DTO.VehiclePlateNumberAppnProcessing receives the joined criteria, and its
                // awaited list becomes the result.
                List<VehiclePlateNumberAppnProcessing> eExp = (await DTO.VehiclePlateNumberAppnProcessing(Strings.AddressedToByRefID1 +
                                                                                            this.EntryID.ToString()
                                                                                            + myFilterCriteria + Strings.TblCloser));
                return eExp;
            }
            catch (Exception errorObj)
            {
                // As in every method here, the caught exception is rethrown as the same object.
                throw errorObj;
            }
        }
    }
}
