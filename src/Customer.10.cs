using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models {
    public partial class Customer {
        public async Task<ICollection<Correspondence>> CorrespondenceList(string Filter = "") {
            if (Filter.Trim() != "") {
                Filter = " AND (" + (Filter.Trim().ToLower().StartsWith("where") ? Filter.Trim().Substring(5) : Filter) + ")";
            }
            return await DTO.Correspondence("Where Company = " + this.EntryID.ToString() + Filter + " ORDER BY EntryID DESC");
        }

        public async Task<ICollection<CorrespondenceContacts>> CorrespondenceContactsList(string Filter = "") {
            if (Filter.Trim() != "") {
                Filter = " AND (" + (Filter.Trim().ToLower().StartsWith("where") ? Filter.Trim().Substring(5) : Filter) + ")";
            }
            return await DTO.CorrespondenceContacts("Where Company = " + this.EntryID.ToString() + Filter + " ORDER BY EntryID DESC");
        }

        public async Task<ICollection<CourtFiling>> CourtFilingList(string Filter = "") {
            if (Filter.Trim() != "") {
                Filter = " AND (" + (Filter.Trim().ToLower().StartsWith("where") ? Filter.Trim().Substring(5) : Filter) + ")";
            }
            return await DTO.CourtFiling("Where Company = " + this.EntryID.ToString() + Filter + " ORDER BY EntryID DESC");
        }

        public async Task<ICollection<CreditNotesTransaction>> CreditNotesTransactionList(string Filter = "") {
            if (Filter.Trim() != "") {
                Filter = " AND (" + (Filter.Trim().ToLower().StartsWith("where") ? Filter.Trim().Substring(5) : Filter) + ")";
            }
            return await DTO.CreditNotesTransaction("Where Customer = " + this.EntryID.ToString() + Filter + " ORDER BY EntryID DESC");
        }

        public async Task<ICollection<CustomerAlert>> CustomerAlertList(string Filter = "") {
            if (Filter.Trim() != "") {
                Filter = " AND (" + (Filter.Trim().ToLower().StartsWith("where") ? Filter.Trim().Substring(5) : Filter) + ")";
            }
            return await DTO.CustomerAlert("Where customeralert.Customer = " + this.EntryID.ToString() + Filter + " ORDER BY EntryID DESC");
        }

        public async Task<ICollection<CustomerAttachment>> CustomerAttachmentList(string Filter = "") {
            if (Filter.Trim() != "") {
                Filter = " AND (" + (Filter.Trim().ToLower().StartsWith("where") ? Filter.Trim().Substring(5) : Filter) + ")";
            }
            return await DTO.CustomerAttachment("Where Customer = " + this.EntryID.ToString() + Filter + " ORDER BY EntryID DESC");
        }

        public async Task<ICollection<CustomerBankAccount>> CustomerBankAccountList(string Filter = "") {
            if (Filter.Trim() != "") {
                Filter = " AND (" + (Filter.Trim().ToLower().StartsWith("where") ? Filter.Trim().Substring(5) : Filter) + ")";
            }
            return await DTO.CustomerBankAccount("Where Customer = " + this.EntryID.ToString() + Filter + " ORDER BY EntryID DESC");
        }

        public async Task<ICollection<CustomerEmail>> CustomerEmailList(string Filter = "") {
            if (Filter.Trim() != "") {
                Filter = " AND (" + (Filter.Trim().ToLower().StartsWith("where") ? Filter.Trim().Substring(5) : Filter) + ")";
            }
            return await DTO.CustomerEmail("Where Customer = " + this.EntryID.ToString() + Filter + " ORDER BY EntryID DESC");
        }

        public async Task<ICollection<CustomerGroupMembers>> CustomerGroupMembersList(string Filter = "") {
            if (Filter.Trim() != "") {
                Filter = " AND (" + (Filter.Trim().ToLower().StartsWith("where") ? Filter.Trim().Substring(5) : Filter) + ")";
            }
            return await DTO.CustomerGroupMembers("Where Customer = " + this.EntryID.ToString() + Filter + " ORDER BY EntryID DESC");
        }

        public async Task<ICollection<CustomerMajorCustomers>> CustomerMajorCustomersList(string Filter = "") {
            if (Filter.Trim() != "") {
                Filter = " AND (" + (Filter.Trim().ToLower().StartsWith("where") ? Filter.Trim().Substring(5) : Filter) + ")";
            }
            return await DTO.CustomerMajorCustomers("Where Customer = " + this.EntryID.ToString() + Filter + " ORDER BY EntryID DESC");
        }

        public async Task<ICollection<CustomerPaymentGatewayCredentials>> CustomerPaymentGatewayCredentialsList(string Filter = "") {
            if (Filter.Trim() != "") {
                Filter = " AND (" + (Filter.Trim().ToLower().StartsWith("where") ? Filter.Trim().Substring(5) : Filter) + ")";
            }
            return await DTO.CustomerPaymentGatewayCredentials("Where Customer = " + this.EntryID.ToString() + Filter + " ORDER BY EntryID DESC");
        }

        public async Task<ICollection<CustomerPhone>> CustomerPhoneList(string Filter = "") {
            if (Filter.Trim() != "") {
                Filter = " AND (" + (Filter.Trim().ToLower().StartsWith("where") ? Filter.Trim().Substring(5) : Filter) + ")";
            }
            return await DTO.CustomerPhone("Where Customer = " + this.EntryID.ToString() + Filter + " ORDER BY EntryID DESC");
        }
    }
}
