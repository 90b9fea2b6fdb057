/*
 * Loads the child rows of one Noncorporate record from many tables. Each method builds a select
 * that matches the table's EntryID column to this object's EntryID, can narrow it with a condition
 * from the caller, and hands the text to a DTO method that returns a typed collection. Every
 * method uses the same steps to prepare the condition and differs only in the table and the DTO
 * method it calls. EntryID must be set before any call because every query reads it. The calls are
 * independent: each one changes only its own local Parameter, never shared state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class Noncorporate
    {

        /// <summary>
        /// Parameter is an optional extra condition, given with or without a leading "where". If it
        /// is null, empty or whitespace, the base query runs unfiltered. C# joins a null string as
        /// empty text, and whitespace only adds trailing spaces.
        /// </summary>
        public async Task<ICollection<AnniversaryProfile>> GetAnniv(string Parameter = null)
        {
            // Blank input skips the step below and is joined to the query as it is.
            if (!string.IsNullOrWhiteSpace(Parameter))
            {
                // Worked example: "where Active = 1" is trimmed and starts with "where" in any
                // letter case. Substring(5) cuts those five letters to leave " Active = 1", and
                // the " and " prefix gives " and  Active = 1". Text that does not start with
                // "where", such as "Active = 1 ", keeps its original spacing and becomes " and
                // Active = 1 ".
                if (Parameter.Trim() != "") { Parameter = " and " + (Parameter.Trim().ToLower().StartsWith("where") ? Parameter.Trim().Substring(5) : Parameter); }
            }
            // With EntryID 42 and the example above, the text sent is "select * from
            // AnniversaryProfile where EntryID = 42 and  Active = 1".
            var _AP = await DTO.AnniversaryProfile("select * from AnniversaryProfile where EntryID = " + this.EntryID.ToString() + Parameter + "");
            // The awaited value is already the collection. Task.FromResult wraps it in a completed
            // task that is awaited at once, so the caller gets the same collection that
            // DTO.AnniversaryProfile returned.
            return await Task.FromResult(_AP);
        }

        /// <summary>
        /// The caller's text always comes after " and ", so it must be a boolean condition on
        /// AllegedCriminals columns. A clause such as "order by" would end up after the "and" and
        /// break the query.
        /// </summary>
        public async Task<ICollection<AllegedCriminals>> GetCriminals(string Parameter = null)
        {
            if (!string.IsNullOrWhiteSpace(Parameter))
            {
                if (Parameter.Trim() != "") { Parameter = " and " + (Parameter.Trim().ToLower().StartsWith("where") ? Parameter.Trim().Substring(5) : Parameter); }
            }
            var _AC = await DTO.AllegedCriminals("select * from AllegedCriminals where EntryID = " + this.EntryID.ToString() + Parameter + "");
            return await Task.FromResult(_AC);
        }


        /// <summary>
        /// Reads AppointmentRequest rows, even though the method name refers to a letter.
        /// </summary>
        public async Task<ICollection<AppointmentRequest>> GetApptLetter(string Parameter = null)
        {
            if (!string.IsNullOrWhiteSpace(Parameter))
            {
                if (Parameter.Trim() != "") { Parameter = " and " + (Parameter.Trim().ToLower().StartsWith("where") ? Parameter.Trim().Substring(5) : Parameter); }
            }
            var _ApptL = await DTO.AppointmentRequest("select * from AppointmentRequest where EntryID = " + this.EntryID.ToString() + Parameter + "");
            return await Task.FromResult(_ApptL);
        }


        /// <summary>
        /// GetAppraisal and GetAppraisals build exactly the same query text, so for the same
        /// Parameter both return the same Appraisal rows. Keep them in step if either one changes.
        /// </summary>
        public async Task<ICollection<Appraisal>> GetAppraisal(string Parameter = null)
        {
            if (!string.IsNullOrWhiteSpace(Parameter))
            {
                if (Parameter.Trim() != "") { Parameter = " and " + (Parameter.Trim().ToLower().StartsWith("where") ? Parameter.Trim().Substring(5) : Parameter); }
            }
            var _AP = await DTO.Appraisal("select * from Appraisal where EntryID = " + this.EntryID.ToString() + Parameter + "");
            return await Task.FromResult(_AP);
        }


        public async Task<ICollection<Appraisal>> GetAppraisals(string Parameter = null)
        {
            if (!string.IsNullOrWhiteSpace(Parameter))
            {
                if (Parameter.Trim() != "") { Parameter = " and " + (Parameter.Trim().ToLower().StartsWith("where") ? Parameter.Trim().Substring(5) : Parameter); }
            }
            var _AP = await DTO.Appraisal("select * from Appraisal where EntryID = " + this.EntryID.ToString() + Parameter + "");
            return await Task.FromResult(_AP);
        }


        /// <summary>
        /// Reads BailSurety rows. Anything beyond the EntryID match, such as only bonds still held,
        /// has to come from Parameter.
        /// </summary>
        public async Task<ICollection<BailSurety>> GetBailSuretyBondHeld(string Parameter = null)
        {
            if (!string.IsNullOrWhiteSpace(Parameter))
            {
                if (Parameter.Trim() != "") { Parameter = " and " + (Parameter.Trim().ToLower().StartsWith("where") ? Parameter.Trim().Substring(5) : Parameter); }
            }
            var _BS = await DTO.BailSurety("select * from BailSurety where EntryID = " + this.EntryID.ToString() + Parameter + "");
            return await Task.FromResult(_BS);
        }


        /// <summary>
        /// Reads BankAccountSignatory rows, not an accounts table. The rows come back as signatory
        /// entries tied to this record's EntryID.
        /// </summary>
        public async Task<ICollection<BankAccountSignatory>> GetUserAccounts(string Parameter = null)
        {
            if (!string.IsNullOrWhiteSpace(Parameter))
            {
                if (Parameter.Trim() != "") { Parameter = " and " + (Parameter.Trim().ToLower().StartsWith("where") ? Parameter.Trim().Substring(5) : Parameter); }
            }
            var _BS = await DTO.BankAccountSignatory("select * from BankAccountSignatory where EntryID = " + this.EntryID.ToString() + Parameter + "");
            return await Task.FromResult(_BS);
        }


        /// <summary>
        /// Reads BenefitInKind rows that match this record's EntryID.
        /// </summary>
        public async Task<ICollection<BenefitInKind>> GetBenefits(string Parameter = null)
        {
            if (!string.IsNullOrWhiteSpace(Parameter))
            {
                if (Parameter.Trim() != "") { Parameter = " and " + (Parameter.Trim().ToLower().StartsWith("where") ? Parameter.Trim().Substring(5) : Parameter); }
            }
            var _BS = await DTO.BenefitInKind("select * from BenefitInKind where EntryID = " + this.EntryID.ToString() + Parameter + "");
            return await Task.FromResult(_BS);
        }


        /// <summary>
        /// Reads BillGroup rows by this record's EntryID.
        /// </summary>
        public async Task<ICollection<BillGroup>> GetBillings(string Parameter = null)
        {
            if (!string.IsNullOrWhiteSpace(Parameter))
            {
                if (Parameter.Trim() != "") { Parameter = " and " + (Parameter.Trim().ToLower().StartsWith("where") ? Parameter.Trim().Substring(5) : Parameter); }
            }
            var _BS = await DTO.BillGroup("select * from BillGroup where EntryID = " + this.EntryID.ToString() + Parameter + "");
            return await Task.FromResult(_BS);
        }


        /// <summary>
        /// BillItem rows are filtered only by this record's EntryID, not by a bill group. To limit
        /// them to one group from GetBillings, the caller must add that condition through
        /// Parameter.
        /// </summary>
        public async Task<ICollection<BillItem>> GetBillItems(string Parameter = null)
        {
            if (!string.IsNullOrWhiteSpace(Parameter))
            {
                if (Parameter.Trim() != "") { Parameter = " and " + (Parameter.Trim().ToLower().StartsWith("where") ? Parameter.Trim().Substring(5) : Parameter); }
            }
            var _BS = await DTO.BillItem("select * from BillItem where EntryID = " + this.EntryID.ToString() + Parameter + "");
            return await Task.FromResult(_BS);
        }


        /// <summary>
        /// The four biometric methods each read one table by itself. Face rows and their
        /// verification rows are not joined here.
        /// </summary>
        public async Task<ICollection<BiometricFace>> GetBiometricFace(string Parameter = null)
        {
            if (!string.IsNullOrWhiteSpace(Parameter))
            {
                if (Parameter.Trim() != "") { Parameter = " and " + (Parameter.Trim().ToLower().StartsWith("where") ? Parameter.Trim().Substring(5) : Parameter); }
            }
            var _BS = await DTO.BiometricFace("select * from BiometricFace where EntryID = " + this.EntryID.ToString() + Parameter + "");
            return await Task.FromResult(_BS);
        }


        /// <summary>
        /// Returns BiometricFaceVerification rows matched on EntryID alone, with no link to the
        /// rows GetBiometricFace returns.
        /// </summary>
        public async Task<ICollection<BiometricFaceVerification>> GetBiometricFaceVerification(string Parameter = null)
        {
            if (!string.IsNullOrWhiteSpace(Parameter))
            {
                if (Parameter.Trim() != "") { Parameter = " and " + (Parameter.Trim().ToLower().StartsWith("where") ? Parameter.Trim().Substring(5) : Parameter); }
            }
            var _BS = await DTO.BiometricFaceVerification("select * from BiometricFaceVerification where EntryID = " + this.EntryID.ToString() + Parameter + "");
            return await Task.FromResult(_BS);
        }


        /// <summary>
        /// Reads BiometricFinger rows that match this record's EntryID.
        /// </summary>
        public async Task<ICollection<BiometricFinger>> GetBiometricFinger(string Parameter = null)
        {
            if (!string.IsNullOrWhiteSpace(Parameter))
            {
                if (Parameter.Trim() != "") { Parameter = " and " + (Parameter.Trim().ToLower().StartsWith("where") ? Parameter.Trim().Substring(5) : Parameter); }
            }
            var _BS = await DTO.BiometricFinger("select * from BiometricFinger where EntryID = " + this.EntryID.ToString() + Parameter + "");
            return await Task.FromResult(_BS);
        }


        /// <summary>
        /// Reads BiometricIris rows that match this record's EntryID.
        /// </summary>
        public async Task<ICollection<BiometricIris>> GetBiometricIris(string Parameter = null)
        {
            if (!string.IsNullOrWhiteSpace(Parameter))
            {
                if (Parameter.Trim() != "") { Parameter = " and " + (Parameter.Trim().ToLower().StartsWith("where") ? Parameter.Trim().Substring(5) : Parameter); }
            }
            var _BS = await DTO.BiometricIris("select * from BiometricIris where EntryID = " + this.EntryID.ToString() + Parameter + "");
            return await Task.FromResult(_BS);
        }


        /// <summary>
        /// NcBirths and GetBirths send the same query to DTO.Births, so they return the same rows.
        /// </summary>
        public async Task<ICollection<Births>> NcBirths(string Parameter = null)
        {
            if (!string.IsNullOrWhiteSpace(Parameter))
            {
                if (Parameter.Trim() != "") { Parameter = " and " + (Parameter.Trim().ToLower().StartsWith("where") ? Parameter.Trim().Substring(5) : Parameter); }
            }
            var _Births = await DTO.Births("select * from Births where EntryID = " + this.EntryID.ToString() + Parameter + "");
            return await Task.FromResult(_Births);
        }


        public async Task<ICollection<Births>> GetBirths(string Parameter = null)
        {
            if (!string.IsNullOrWhiteSpace(Parameter))
            {
                if (Parameter.Trim() != "") { Parameter = " and " + (Parameter.Trim().ToLower().StartsWith("where") ? Parameter.Trim().Substring(5) : Parameter); }
            }
            var _Births = await DTO.Births("select * from Births where EntryID = " + this.EntryID.ToString() + Parameter + "");
            return await Task.FromResult(_Births);
        }


        /// <summary>
        /// Returns only CacAffiliates rows. It does not merge in the CacAffiliatesAdded or
        /// CacAffiliatesRemoved tables, which the next two methods read separately.
        /// </summary>
        public async Task<ICollection<CacAffiliates>> GetAffiliates(string Parameter = null)
        {
            if (!string.IsNullOrWhiteSpace(Parameter))
            {
                if (Parameter.Trim() != "") { Parameter = " and " + (Parameter.Trim().ToLower().StartsWith("where") ? Parameter.Trim().Substring(5) : Parameter); }
            }
            var _CacAffiliates = await DTO.CacAffiliates("select * from CacAffiliates where EntryID = " + this.EntryID.ToString() + Parameter + "");
            return await Task.FromResult(_CacAffiliates);
        }


        /// <summary>
        /// Reads CacAffiliatesAdded rows by this record's EntryID.
        /// </summary>
        public async Task<ICollection<CacAffiliatesAdded>> GetAddedAffiliates(string Parameter = null)
        {
            if (!string.IsNullOrWhiteSpace(Parameter))
            {
                if (Parameter.Trim() != "") { Parameter = " and " + (Parameter.Trim().ToLower().StartsWith("where") ? Parameter.Trim().Substring(5) : Parameter); }
            }
            var _AA = await DTO.CacAffiliatesAdded("select * from CacAffiliatesAdded where EntryID = " + this.EntryID.ToString() + Parameter + "");
            return await Task.FromResult(_AA);
        }


        /// <summary>
        /// Reads CacAffiliatesRemoved rows by this record's EntryID. As in every method here, a
        /// leading "where" in Parameter is replaced with " and ".
        /// </summary>
        public async Task<ICollection<CacAffiliatesRemoved>> GetRemovedAffiliates(string Parameter = null)
        {
            if (!string.IsNullOrWhiteSpace(Parameter))
            {
                if (Parameter.Trim() != "") { Parameter = " and " + (Parameter.Trim().ToLower().StartsWith("where") ? Parameter.Trim().Substring(5) : Parameter); }
            }
            var _AA = await DTO.CacAffiliatesRemoved("select * from CacAffiliatesRemoved where EntryID = " + this.EntryID.ToString() + Parameter + "");
            return await Task.FromResult(_AA);
        }



    }


}
