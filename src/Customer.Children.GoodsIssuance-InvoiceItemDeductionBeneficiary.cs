/*
 * Gives a customer object async lookups of its child records. Each lookup builds a condition
 * string that ties BusinessID to this customer's EntryID and passes it to the DTO reader of the
 * same name. Every method follows the same path: CRUD.IsFilterCondition checks the caller's
 * filter, the filter gets a leading " and " if it lacks one, and it is appended after the
 * BusinessID match. Nothing is stored between calls, so each result depends only on EntryID, the
 * filter and what the DTO method returns.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Threading.Tasks;

    public partial class Customer
    {
		/// <summary>
		/// Worked example with EntryID 42 and filter "Status = 1": the check passes, the filter
		/// becomes " and Status = 1", and DTO.GoodsIssuance receives " BusinessID = 42 and Status =
		/// 1".
		/// </summary>
		public async Task<ICollection<GoodsIssuance>> GetGoodsIssuance(string filter)
        {
            // The check runs before anything else touches the filter, so a rejected filter throws
            // before any DTO reader is reached. If IsFilterCondition accepts null, the Trim calls
            // below throw NullReferenceException.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            // Trim and ToLower are used only for this test; the filter keeps its own spacing and
            // case. An empty or whitespace-only filter passes through unchanged, leaving the
            // BusinessID match as the whole condition. A filter that already starts with "and", in
            // any case, gets no second one.
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and"))
            {
                // The spaces on both sides keep the joined text apart from the EntryID digits, so
                // "x = 1" yields " BusinessID = 42 and x = 1".
                filter = " and " + filter;
            }
            // EntryID is written straight into the text by Append, so the condition always opens
            // with this customer's BusinessID match and any filter text follows it.
            return await DTO.GoodsIssuance(new StringBuilder().Append(" BusinessID = ").Append(EntryID).Append(filter).Append("").ToString());
        }
		public async Task<ICollection<GoodsIssuanceAuthorisation>> GetGoodsIssuanceAuthorisation(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and"))
            {
                filter = " and " + filter;
            }
            return await DTO.GoodsIssuanceAuthorisation(new StringBuilder().Append(" BusinessID = ").Append(EntryID).Append(filter).Append("").ToString());
        }
		/// <summary>
		/// Like every Get method here, this repeats the filter steps inline instead of sharing
		/// them, so any change to the filter handling has to be made in each method separately.
		/// </summary>
		public async Task<ICollection<GuestRegistration>> GetGuestRegistration(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and"))
            {
                filter = " and " + filter;
            }
            return await DTO.GuestRegistration(new StringBuilder().Append(" BusinessID = ").Append(EntryID).Append(filter).Append("").ToString());
        }
		public async Task<ICollection<GuestStay>> GetGuestStay(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and"))
            {
                filter = " and " + filter;
            }
            return await DTO.GuestStay(new StringBuilder().Append(" BusinessID = ").Append(EntryID).Append(filter).Append("").ToString());
        }
		public async Task<ICollection<HealthInsurance>> GetHealthInsurance(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and"))
            {
                filter = " and " + filter;
            }
            return await DTO.HealthInsurance(new StringBuilder().Append(" BusinessID = ").Append(EntryID).Append(filter).Append("").ToString());
        }
		/// <summary>
		/// Builds the same condition as GetHealthInsurance and calls the same DTO.HealthInsurance,
		/// so both methods return the same rows for the same filter.
		/// </summary>
		public async Task<ICollection<HealthInsurance>> HealthInsurance2(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and"))
            {
                filter = " and " + filter;
            }
            return await DTO.HealthInsurance(new StringBuilder().Append(" BusinessID = ").Append(EntryID).Append(filter).Append("").ToString());
        }
		/// <summary>
		/// Follows the same steps, handing the built condition to DTO.Hotel.
		/// </summary>
		public async Task<ICollection<Hotel>> GetHotel(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and"))
            {
                filter = " and " + filter;
            }
            return await DTO.Hotel(new StringBuilder().Append(" BusinessID = ").Append(EntryID).Append(filter).Append("").ToString());
        }
		public async Task<ICollection<HotelAmenityMtce>> GetHotelAmenityMtce(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and"))
            {
                filter = " and " + filter;
            }
            return await DTO.HotelAmenityMtce(new StringBuilder().Append(" BusinessID = ").Append(EntryID).Append(filter).Append("").ToString());
        }
		public async Task<ICollection<HotelRoomAmenityMtce>> GetHotelRoomAmenityMtce(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and"))
            {
                filter = " and " + filter;
            }
            return await DTO.HotelRoomAmenityMtce(new StringBuilder().Append(" BusinessID = ").Append(EntryID).Append(filter).Append("").ToString());
        }
		public async Task<ICollection<IceCheck>> GetIceCheck(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and"))
            {
                filter = " and " + filter;
            }
            return await DTO.IceCheck(new StringBuilder().Append(" BusinessID = ").Append(EntryID).Append(filter).Append("").ToString());
        }
		public async Task<ICollection<IcePayment>> GetIcePayment(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and"))
            {
                filter = " and " + filter;
            }
            return await DTO.IcePayment(new StringBuilder().Append(" BusinessID = ").Append(EntryID).Append(filter).Append("").ToString());
        }
		/// <summary>
		/// Builds the same condition as GetIcePayment and calls DTO.IcePayment, so for any filter
		/// both methods give the same result.
		/// </summary>
		public async Task<ICollection<IcePayment>> IcePayment2(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and"))
            {
                filter = " and " + filter;
            }
            return await DTO.IcePayment(new StringBuilder().Append(" BusinessID = ").Append(EntryID).Append(filter).Append("").ToString());
        }
		public async Task<ICollection<TalviniaApplication>> GetTalviniaApplication(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and"))
            {
                filter = " and " + filter;
            }
            return await DTO.TalviniaApplication(new StringBuilder().Append(" BusinessID = ").Append(EntryID).Append(filter).Append("").ToString());
        }
		public async Task<ICollection<IdentificationType>> GetIdentificationType(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and"))
            {
                filter = " and " + filter;
            }
            return await DTO.IdentificationType(new StringBuilder().Append(" BusinessID = ").Append(EntryID).Append(filter).Append("").ToString());
        }
		public async Task<ICollection<Inspection>> GetInspection(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and"))
            {
                filter = " and " + filter;
            }
            return await DTO.Inspection(new StringBuilder().Append(" BusinessID = ").Append(EntryID).Append(filter).Append("").ToString());
        }
		public async Task<ICollection<InspectionTeamAgent>> GetInspectionTeamAgent(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and"))
            {
                filter = " and " + filter;
            }
            return await DTO.InspectionTeamAgent(new StringBuilder().Append(" BusinessID = ").Append(EntryID).Append(filter).Append("").ToString());
        }
		public async Task<ICollection<Invoice>> GetInvoice(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and"))
            {
                filter = " and " + filter;
            }
            return await DTO.Invoice(new StringBuilder().Append(" BusinessID = ").Append(EntryID).Append(filter).Append("").ToString());
        }
		/// <summary>
		/// It lacks the Get prefix its neighbours use, but it applies the same check and " and "
		/// prefixing before calling DTO.InvoiceAdvancePayment.
		/// </summary>
		public async Task<ICollection<InvoiceAdvancePayment>> InvoiceAdvancePayment(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and"))
            {
                filter = " and " + filter;
            }
            return await DTO.InvoiceAdvancePayment(new StringBuilder().Append(" BusinessID = ").Append(EntryID).Append(filter).Append("").ToString());
        }
		/// <summary>
		/// Same steps as GetGoodsIssuance: the checked, prefixed filter follows the BusinessID
		/// match, and the text goes to DTO.InvoiceItemDeductionBeneficiary.
		/// </summary>
		public async Task<ICollection<InvoiceItemDeductionBeneficiary>> GetInvoiceItemDeductionBeneficiary(string filter)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith("and"))
            {
                filter = " and " + filter;
            }
            return await DTO.InvoiceItemDeductionBeneficiary(new StringBuilder().Append(" BusinessID = ").Append(EntryID).Append(filter).Append("").ToString());
        }
    }
}
