/*
 * Adds list methods to Customer, each fetching one kind of child record such as correspondence,
 * court filings, credit notes or contact details. Each method takes an optional Filter, strips a
 * leading "where", and wraps the rest in parentheses behind " AND ". It keys the query on
 * this.EntryID through a Company, Customer or CustomerFK column, orders by EntryID descending, and
 * awaits the DTO call of the same name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models {
    public partial class Customer {
        /// <summary>
        /// An omitted Filter defaults to empty, leaving only the Company key. For EntryID 42 and
        /// Filter "WHERE Type = 2", the sent text is "Where Company = 42 AND ( Type = 2) ORDER BY
        /// EntryID DESC".
        /// </summary>
        public async Task<ICollection<Correspondence>> CorrespondenceList(string Filter = "") {
            if (Filter.Trim() != "") {
                // The parentheses keep an OR inside the filter from escaping the key. "a=1 OR b=2"
                // becomes " AND (a=1 OR b=2)", so both alternatives stay limited to this customer.
                // A filter not starting with "where" is inserted untrimmed.
                Filter = " AND (" + (Filter.Trim().ToLower().StartsWith("where") ? Filter.Trim().Substring(5) : Filter) + ")";
            }
            return await DTO.Correspondence("Where Company = " + this.EntryID.ToString() + Filter + " ORDER BY EntryID DESC");
        }

        public async Task<ICollection<CorrespondenceContacts>> CorrespondenceContactsList(string Filter = "") {
            if (Filter.Trim() != "") {
                Filter = " AND (" + (Filter.Trim().ToLower().StartsWith("where") ? Filter.Trim().Substring(5) : Filter) + ")";
            }
            // Passes a complete SELECT rather than a bare WHERE clause, keyed on CustomerFK. All
            // later methods use this form except CreditNotesTransactionList.
            return await DTO.CorrespondenceContacts("SELECT * FROM tbCorrespondenceContacts WHERE CustomerFK = " + this.EntryID.ToString() + Filter + " ORDER BY EntryID DESC");
        }

        public async Task<ICollection<CourtFiling>> CourtFilingList(string Filter = "") {
            if (Filter.Trim() != "") {
                Filter = " AND (" + (Filter.Trim().ToLower().StartsWith("where") ? Filter.Trim().Substring(5) : Filter) + ")";
            }
            return await DTO.CourtFiling("SELECT * FROM ERP_TR_CourtFiling WHERE CustomerFK = " + this.EntryID.ToString() + Filter + " ORDER BY EntryID DESC");
        }

        public async Task<ICollection<CreditNotesTransaction>> CreditNotesTransactionList(string Filter = "") {
            if (Filter.Trim() != "") {
                Filter = " AND (" + (Filter.Trim().ToLower().StartsWith("where") ? Filter.Trim().Substring(5) : Filter) + ")";
            }
            // Like CorrespondenceList, this sends only a WHERE clause, here keyed on Customer
            // rather than CustomerFK.
            return await DTO.CreditNotesTransaction("Where Customer = " + this.EntryID.ToString() + Filter + " ORDER BY EntryID DESC");
        }

        public async Task<ICollection<CustomerAlert>> CustomerAlertList(string Filter = "") {
            if (Filter.Trim() != "") {
                Filter = " AND (" + (Filter.Trim().ToLower().StartsWith("where") ? Filter.Trim().Substring(5) : Filter) + ")";
            }
            return await DTO.CustomerAlert("SELECT * FROM CustomerAlert WHERE CustomerFK = " + this.EntryID.ToString() + Filter + " ORDER BY EntryID DESC");
        }

        public async Task<ICollection<CustomerAttachment>> CustomerAttachmentList(string Filter = "") {
            if (Filter.Trim() != "") {
                Filter = " AND (" + (Filter.Trim().ToLower().StartsWith("where") ? Filter.Trim().Substring(5) : Filter) + ")";
            }
            return await DTO.CustomerAttachment("SELECT * FROM CustomerAttachment WHERE CustomerFK = " + this.EntryID.ToString() + Filter + " ORDER BY EntryID DESC");
        }

        public async Task<ICollection<CustomerBankAccount>> CustomerBankAccountList(string Filter = "") {
            if (Filter.Trim() != "") {
                Filter = " AND (" + (Filter.Trim().ToLower().StartsWith("where") ? Filter.Trim().Substring(5) : Filter) + ")";
            }
            return await DTO.CustomerBankAccount("SELECT * FROM tbCustomerBankAccount WHERE CustomerFK = " + this.EntryID.ToString() + Filter + " ORDER BY EntryID DESC");
        }

        public async Task<ICollection<CustomerEmail>> CustomerEmailList(string Filter = "") {
            if (Filter.Trim() != "") {
                Filter = " AND (" + (Filter.Trim().ToLower().StartsWith("where") ? Filter.Trim().Substring(5) : Filter) + ")";
            }
            return await DTO.CustomerEmail("SELECT * FROM tbCustomerEmail WHERE CustomerFK = " + this.EntryID.ToString() + Filter + " ORDER BY EntryID DESC");
        }

        public async Task<ICollection<CustomerGroupMembers>> CustomerGroupMembersList(string Filter = "") {
            if (Filter.Trim() != "") {
                Filter = " AND (" + (Filter.Trim().ToLower().StartsWith("where") ? Filter.Trim().Substring(5) : Filter) + ")";
            }
            return await DTO.CustomerGroupMembers("SELECT * FROM tbCustomerGroupMembers WHERE CustomerFK = " + this.EntryID.ToString() + Filter + " ORDER BY EntryID DESC");
        }

        public async Task<ICollection<CustomerMajorCustomers>> CustomerMajorCustomersList(string Filter = "") {
            if (Filter.Trim() != "") {
                Filter = " AND (" + (Filter.Trim().ToLower().StartsWith("where") ? Filter.Trim().Substring(5) : Filter) + ")";
            }
            return await DTO.CustomerMajorCustomers("SELECT * FROM tbCustomerMajorCustomers WHERE CustomerFK = " + this.EntryID.ToString() + Filter + " ORDER BY EntryID DESC");
        }

        public async Task<ICollection<CustomerPaymentGatewayCredentials>> CustomerPaymentGatewayCredentialsList(string Filter = "") {
            if (Filter.Trim() != "") {
                Filter = " AND (" + (Filter.Trim().ToLower().StartsWith("where") ? Filter.Trim().Substring(5) : Filter) + ")";
            }
            return await DTO.CustomerPaymentGatewayCredentials("SELECT * FROM tbCustomerPaymentGatewayCredentials WHERE CustomerFK = " + this.EntryID.ToString() + Filter + " ORDER BY EntryID DESC");
        }

        /// <summary>
        /// Passing null instead of omitting Filter throws NullReferenceException at Trim, as in
        /// every method here; the "" default applies only when the argument is left out.
        /// </summary>
        public async Task<ICollection<CustomerPhone>> CustomerPhoneList(string Filter = "") {
            if (Filter.Trim() != "") {
                Filter = " AND (" + (Filter.Trim().ToLower().StartsWith("where") ? Filter.Trim().Substring(5) : Filter) + ")";
            }
            return await DTO.CustomerPhone("SELECT * FROM tbCustomerPhone WHERE CustomerFK = " + this.EntryID.ToString() + Filter + " ORDER BY EntryID DESC");
        }
    }
}
