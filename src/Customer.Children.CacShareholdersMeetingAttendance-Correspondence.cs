/*
 * Loads collections of records tied to this customer, one method per record type. Each method
 * builds a string from values returned by A.OTWB.B, the customer's EntryID and an optional
 * caller-supplied param, then awaits the matching DTO method with it. All methods apply the same
 * param rule. EntryID is the only instance state they read, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    public partial class Customer
    {
        #region Source
        /// <summary>
        /// An empty or whitespace-only param adds no extra text beyond the fixed parts. A null
        /// param fails, because Trim is called on it.
        /// </summary>
        public async Task<ICollection<CacShareholdersMeetingAttendance>> GetCacShareholdersMeetingAttendanceAsync(string param = "")
        {
            // The prefix test trims and lower-cases param, so a param that already begins with the
            // A.OTWB.B(1490789) value is left alone whatever its case or leading spaces; any other
            // non-blank param is changed on the next line.
            if (param.Trim() != "" && !(param.Trim().ToLower().StartsWith(A.OTWB.B(1490789))))
            {
                // The untrimmed param is kept here, so its own leading or trailing spaces stay in
                // the final string.
                param = A.OTWB.B(1479106) + param;
            }
            // The parts are joined in a fixed order: the leading value, EntryID, the possibly
            // prefixed param, then the closing A.OTWB.B(1490921) value. For an empty param and
            // EntryID 42, only the leading value, "42" and the closing value are joined.
            return await DTO.CacShareholdersMeetingAttendance(A.OTWB.B(3941226) + EntryID.ToString() + param + A.OTWB.B(1490921));
        }
        /// <summary>
        /// Follows the same param rule as the method above, with its own leading value.
        /// </summary>
        public async Task<ICollection<CacSharesTransfer>> GetCacSharesTransferAsync(string param = "")
        {
            if (param.Trim() != "" && !(param.Trim().ToLower().StartsWith(A.OTWB.B(1490789))))
            {
                param = A.OTWB.B(1479106) + param;
            }
            return await DTO.CacSharesTransfer(A.OTWB.B(3941394) + EntryID.ToString() + param + A.OTWB.B(1490921));
        }
        public async Task<ICollection<CaseDefendant>> GetCaseDefendantAsync(string param = "")
        {
            if (param.Trim() != "" && !(param.Trim().ToLower().StartsWith(A.OTWB.B(1490789))))
            {
                param = A.OTWB.B(1479106) + param;
            }
            return await DTO.CaseDefendant(A.OTWB.B(3941983) + EntryID.ToString() + param + A.OTWB.B(1490921));
        }
        public async Task<ICollection<CmsClient>> GetCmsClientAsync(string param = "")
        {
            if (param.Trim() != "" && !(param.Trim().ToLower().StartsWith(A.OTWB.B(1490789))))
            {
                param = A.OTWB.B(1479106) + param;
            }
            return await DTO.CmsClient(A.OTWB.B(3942447) + EntryID.ToString() + param + A.OTWB.B(1490921));
        }
        public async Task<ICollection<ContractAward>> GetContractAwardAsync(string param = "")
        {
            if (param.Trim() != "" && !(param.Trim().ToLower().StartsWith(A.OTWB.B(1490789))))
            {
                param = A.OTWB.B(1479106) + param;
            }
            return await DTO.ContractAward(A.OTWB.B(3942574) + EntryID.ToString() + param + A.OTWB.B(1490921));
        }
        /// <summary>
        /// Shares DTO.ContractParty with GetContractPartyC and differs only in the leading value
        /// passed, so the two can return different sets of ContractParty records.
        /// </summary>
        public async Task<ICollection<ContractParty>> GetContractPartyA(string param = "")
        {
            if (param.Trim() != "" && !(param.Trim().ToLower().StartsWith(A.OTWB.B(1490789))))
            {
                param = A.OTWB.B(1479106) + param;
            }
            return await DTO.ContractParty(A.OTWB.B(3942800) + EntryID.ToString() + param + A.OTWB.B(1490921));
        }
        /// <summary>
        /// Identical to GetContractPartyA except for the leading A.OTWB.B(3943014) value.
        /// </summary>
        public async Task<ICollection<ContractParty>> GetContractPartyC(string param = "")
        {
            if (param.Trim() != "" && !(param.Trim().ToLower().StartsWith(A.OTWB.B(1490789))))
            {
                param = A.OTWB.B(1479106) + param;
            }
            return await DTO.ContractParty(A.OTWB.B(3943014) + EntryID.ToString() + param + A.OTWB.B(1490921));
        }
        public async Task<ICollection<CorporateLocation>> GetCorporateLocationAsync(string param = "")
        {
            if (param.Trim() != "" && !(param.Trim().ToLower().StartsWith(A.OTWB.B(1490789))))
            {
                param = A.OTWB.B(1479106) + param;
            }
            return await DTO.CorporateLocation(A.OTWB.B(3943121) + EntryID.ToString() + param + A.OTWB.B(1490921));
        }
        public async Task<ICollection<CorporateOfficers>> GetCorporateOfficersAsync(string param = "")
        {
            if (param.Trim() != "" && !(param.Trim().ToLower().StartsWith(A.OTWB.B(1490789))))
            {
                param = A.OTWB.B(1479106) + param;
            }
            return await DTO.CorporateOfficers(A.OTWB.B(3943265) + EntryID.ToString() + param + A.OTWB.B(1490921));
        }
        public async Task<ICollection<CorporateShareholders>> GetCorporateShareholdersAsync(string param = "")
        {
            if (param.Trim() != "" && !(param.Trim().ToLower().StartsWith(A.OTWB.B(1490789))))
            {
                param = A.OTWB.B(1479106) + param;
            }
            return await DTO.CorporateShareholders(A.OTWB.B(3943403) + EntryID.ToString() + param + A.OTWB.B(1490921));
        }
        /// <summary>
        /// Last method in the group; it uses the same closing value as every other method.
        /// </summary>
        public async Task<ICollection<Correspondence>> GetCorrespondenceAsync(string param = "")
        {
            if (param.Trim() != "" && !(param.Trim().ToLower().StartsWith(A.OTWB.B(1490789))))
            {
                param = A.OTWB.B(1479106) + param;
            }
            return await DTO.Correspondence(A.OTWB.B(3943557) + EntryID.ToString() + param + A.OTWB.B(1490921));
        }
        #endregion
    }
}
