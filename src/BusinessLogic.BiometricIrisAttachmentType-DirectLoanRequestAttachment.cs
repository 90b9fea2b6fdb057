using System;
using System.Data.Entity;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.Models;
using Newtonsoft.Json.Converters;

namespace ErpWeb.Services.Models {
	public partial class BusinessLogic 
	{
		// biometric_iris_and_attachment_types **********************
		// Notify External Systems after create
		public static async Task NotifyAfterPost(BiometricIrisAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup) {
		}
		// biometric_iris_and_attachment_types **********************

		// biometric_iris_processings **********************
		// This method validates the posted model before create
		public static async Task ValidateBeforePost(BiometricIrisProcessing cc, CrudAction action) {
			// Regular validation checks
			if (action == CrudAction.Delete || action == CrudAction.Cancel)
				return; // No need to check
			// Tell user to check all entry fields
			if (cc.start_date != null && cc.start_date <= Constants.SqlMinDate)
				cc.start_date = null;
			// Any date at or before Constants.SqlMinDate is treated as unset and stored as null,
			// so a default date posted from a form is not saved as a real value.
			if (cc.stop_date != null && cc.stop_date <= Constants.SqlMinDate)
				cc.stop_date = null;
		}

		// Notify External Systems after create
		public static async Task NotifyAfterPost(BiometricIrisProcessing cc, CrudAction action, string newUrlPath, bool isPopup) {
		}
		// biometric_iris_processings **********************

		// biometric_iris_processing_actions **********************
		// This method validates the posted model before create
		public static async Task ValidateBeforePost(BiometricIrisProcessingAction cc, CrudAction action) {
			// Regular validation checks
			if (action == CrudAction.Delete || action == CrudAction.Cancel)
				return; // No need to check
			// Tell user to check all entry fields
			if (cc.biometric_iris_processing_id == null && !String.IsNullOrEmpty(cc.biometric_iris_processing_name)) {
				// Retrieve is tried first, and the set is queried directly only when Retrieve
				// finds nothing. If several rows share this name, the first row returned wins, so
				// names should be unique for the link to be predictable.
				var order = AppState.Shop.BiometricIrisProcessings.Retrieve(x => x.biometric_iris_processing_name == cc.biometric_iris_processing_name).FirstOrDefault() ?? 
					AppState.Shop.BiometricIrisProcessings.Include(p => p).FirstOrDefault(p => p.biometric_iris_processing_name == cc.biometric_iris_processing_name);
				// An unknown name stops the save with AppException. A blank name never reaches
				// this point and leaves the id null.
				if (order == null) 
					throw new AppException("Please enter a valid BiometricIrisProcessing");
				else
					cc.biometric_iris_processing_id = order.biometric_iris_processing_id;
				// The name is cleared only after the id is set, so a record that leaves here has
				// an id or throws. The name is never kept alongside the id it produced.
				cc.biometric_iris_processing_name = null;
			}
		}

		// Notify External Systems after create
		public static async Task NotifyAfterPost(BiometricIrisProcessingAction cc, CrudAction action, string newUrlPath, bool isPopup) {
		}
		// biometric_iris_processing_actions **********************

		// biometric_iris_processing_exceptions **********************
		// This method validates the posted model before create
		public static async Task ValidateBeforePost(BiometricIrisProcessingException cc, CrudAction action) {
			// Regular validation checks
			if (action == CrudAction.Delete || action == CrudAction.Cancel)
				return; // No need to check
			// Tell user to check all entry fields
			if (cc.decision_date != null && cc.decision_date <= Constants.SqlMinDate)
				cc.decision_date = null;
			// Dates are cleared before the lookup runs. If the lookup throws, the model has still
			// been changed.
			if (cc.biometric_iris_processing_id == null && !String.IsNullOrEmpty(cc.biometric_iris_processing_name)) {
				// This uses the same two-step lookup as the processing action. Matching is on the
				// exact typed name, so a name differing only in spacing is rejected.
				var order = AppState.Shop.BiometricIrisProcessings.Retrieve(x => x.biometric_iris_processing_name == cc.biometric_iris_processing_name).FirstOrDefault() ?? 
					AppState.Shop.BiometricIrisProcessings.Include(p => p).FirstOrDefault(p => p.biometric_iris_processing_name == cc.biometric_iris_processing_name);
				// Throwing here aborts the whole post, and no partial id is kept for this link.
				if (order == null) 
					throw new AppException("Please enter a valid BiometricIrisProcessing");
				else
					cc.biometric_iris_processing_id = order.biometric_iris_processing_id;
				// Clearing the name means a second pass skips this block, because the id is now
				// set.
				cc.biometric_iris_processing_name = null;
			}
		}

		// Notify External Systems after create
		public static async Task NotifyAfterPost(BiometricIrisProcessingException cc, CrudAction action, string newUrlPath, bool isPopup) {
		}
		// biometric_iris_processing_exceptions **********************

		//  corporate_location_attachments **********************
		// This method validates the posted model before create
		public static async Task ValidateBeforePost(CorporateLocationAttachment cc, CrudAction action) {
			// Regular validation checks
			if (action == CrudAction.Delete || action == CrudAction.Cancel)
				return; // No need to check
			// Tell user to check all entry fields
			if (cc.corporate_location_id == null && !String.IsNullOrEmpty(cc.corporate_location_name)) {
				// The lookup runs only when no id was posted, so an explicit id always takes
				// precedence over the typed name.
				var order = AppState.Shop.CorporateLocations.Retrieve(x => x.corporate_location_name == cc.corporate_location_name).FirstOrDefault() ?? 
					AppState.Shop.CorporateLocations.Include(p => p).FirstOrDefault(p => p.corporate_location_name == cc.corporate_location_name);
				// When no location has this name, the save is rejected rather than stored without
				// a location.
				if (order == null) 
					throw new AppException("Please enter a valid CorporateLocation");
				else
					cc.corporate_location_id = order.corporate_location_id;
				// The name is consumed once it resolves to an id.
				cc.corporate_location_name = null;
			}
			// Dates are normalised only after the location resolves. A rejected name leaves them
			// as posted.
			if (cc.issued_date != null && cc.issued_date <= Constants.SqlMinDate)
				cc.issued_date = null;
			// Anything at or before the minimum counts as empty.
			if (cc.expiry_date != null && cc.expiry_date <= Constants.SqlMinDate)
				cc.expiry_date = null;
		}

		// Notify External Systems after create
		public static async Task NotifyAfterPost(CorporateLocationAttachment cc, CrudAction action, string newUrlPath, bool isPopup) {
		}
		//  corporate_location_attachments **********************

		//  corporate_location_attachment_types **********************
		// This method validates the posted model before create
		public static async Task ValidateBeforePost(CorporateLocationAttachmentType cc, CrudAction action) {
			// Regular validation checks
			if (action == CrudAction.Delete || action == CrudAction.Cancel)
				return; // No need to check
			// Tell user to check all entry fields
			if (cc.corporate_location_id == null && !String.IsNullOrEmpty(cc.corporate_location_name)) {
				// This is the same location lookup as for attachments. Here the id is the only
				// field this check fills.
				var order = AppState.Shop.CorporateLocations.Retrieve(x => x.corporate_location_name == cc.corporate_location_name).FirstOrDefault() ?? 
					AppState.Shop.CorporateLocations.Include(p => p).FirstOrDefault(p => p.corporate_location_name == cc.corporate_location_name);
				// An unresolved location name rejects the post.
				if (order == null) 
					throw new AppException("Please enter a valid CorporateLocation");
				else
					cc.corporate_location_id = order.corporate_location_id;
				// The name is dropped after a successful match.
				cc.corporate_location_name = null;
			}
		}

		// Notify External Systems after create
		public static async Task NotifyAfterPost(CorporateLocationAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup) {
		}
		//  corporate_location_attachment_types **********************

		//  customer_emails **********************
		// This method validates the posted model before create
		public static async Task ValidateBeforePost(CustomerEmail cc, CrudAction action) {
			// Regular validation checks
			if (action == CrudAction.Delete || action == CrudAction.Cancel)
				return; // No need to check
			// Tell user to check all entry fields
			if (cc.customer_id == null && !String.IsNullOrEmpty(cc.customer_name)) {
				// Customers are matched on their exact name. When names are duplicated, the first
				// row returned is linked.
				var order = AppState.Shop.Customers.Retrieve(x => x.customer_name == cc.customer_name).FirstOrDefault() ?? 
					AppState.Shop.Customers.Include(p => p).FirstOrDefault(p => p.customer_name == cc.customer_name);
				// An unknown customer stops the save before anything is stored.
				if (order == null) 
					throw new AppException("Please enter a valid Customer");
				else
					cc.customer_id = order.customer_id;
				// Only the id is kept once the customer is found.
				cc.customer_name = null;
			}
		}

		// Notify External Systems after create
		public static async Task NotifyAfterPost(CustomerEmail cc, CrudAction action, string newUrlPath, bool isPopup) {
		}
		//  customer_emails **********************

		//  customer_phones **********************
		// This method validates the posted model before create
		public static async Task ValidateBeforePost(CustomerPhone cc, CrudAction action) {
			// Regular validation checks
			if (action == CrudAction.Delete || action == CrudAction.Cancel)
				return; // No need to check
			// Tell user to check all entry fields
			if (cc.customer_id == null && !String.IsNullOrEmpty(cc.customer_name)) {
				// Phones resolve customers exactly as emails do, so both must be changed together
				// to stay consistent.
				var order = AppState.Shop.Customers.Retrieve(x => x.customer_name == cc.customer_name).FirstOrDefault() ?? 
					AppState.Shop.Customers.Include(p => p).FirstOrDefault(p => p.customer_name == cc.customer_name);
				// The post is rejected when the customer name matches nothing.
				if (order == null) 
					throw new AppException("Please enter a valid Customer");
				else
					cc.customer_id = order.customer_id;
				// The name is cleared once the id is known.
				cc.customer_name = null;
			}
		}

		// Notify External Systems after create
		public static async Task NotifyAfterPost(CustomerPhone cc, CrudAction action, string newUrlPath, bool isPopup) {
		}
		//  customer_phones **********************

		//  location_service_providers **********************
		// This method validates the posted model before create
		public static async Task ValidateBeforePost(LocationServiceProvider cc, CrudAction action) {
			// Regular validation checks
			if (action == CrudAction.Delete || action == CrudAction.Cancel)
				return; // No need to check
			// Tell user to check all entry fields
			if (cc.service_provider_id == null && !String.IsNullOrEmpty(cc.service_provider_name)) {
				// Links resolve in a fixed order: provider, service, dates, account, ledger, then
				// currency. A failure at any step throws after the earlier steps have already
				// changed the model.
				var order = AppState.Shop.ServiceProviders.Retrieve(x => x.service_provider_name == cc.service_provider_name).FirstOrDefault() ?? 
					AppState.Shop.ServiceProviders.Include(p => p).FirstOrDefault(p => p.service_provider_name == cc.service_provider_name);
				// An unknown provider rejects the post before the service and later links are
				// looked at.
				if (order == null) 
					throw new AppException("Please enter a valid ServiceProvider");
				else
					cc.service_provider_id = order.service_provider_id;
				// The provider name is cleared after it has been resolved.
				cc.service_provider_name = null;
			}
			// This check is independent of the provider lookup. Nothing here checks that the
			// service belongs to the provider.
			if (cc.location_service_id == null && !String.IsNullOrEmpty(cc.location_service_name)) {
				// The service is matched by its exact name, and the first match wins.
				var order = AppState.Shop.LocationServices.Retrieve(x => x.location_service_name == cc.location_service_name).FirstOrDefault() ?? 
					AppState.Shop.LocationServices.Include(p => p).FirstOrDefault(p => p.location_service_name == cc.location_service_name);
				// An unknown service rejects the post, but the provider id set above stays on the
				// model.
				if (order == null) 
					throw new AppException("Please enter a valid LocationService");
				else
					cc.location_service_id = order.location_service_id;
				// The service name is consumed once its id is set.
				cc.location_service_name = null;
			}
			// A start date at or before the minimum is treated as not given.
			if (cc.start_date != null && cc.start_date <= Constants.SqlMinDate)
				cc.start_date = null;
			// The stop date is cleared the same way. No ordering against the start date is
			// enforced here.
			if (cc.stop_date != null && cc.stop_date <= Constants.SqlMinDate)
				cc.stop_date = null;
			// The account number is resolved by its name. It is left null when no name was typed.
			if (cc.moin_account_number_id == null && !String.IsNullOrEmpty(cc.moin_account_number_name)) {
				// Retrieve is tried first, then a direct query runs as the fallback.
				var order = AppState.Shop.MoinAccountNumbers.Retrieve(x => x.moin_account_number_name == cc.moin_account_number_name).FirstOrDefault() ?? 
					AppState.Shop.MoinAccountNumbers.Include(p => p).FirstOrDefault(p => p.moin_account_number_name == cc.moin_account_number_name);
				// An unknown account number rejects the post.
				if (order == null) 
					throw new AppException("Please enter a valid MoinAccountNumber");
				else
					cc.moin_account_number_id = order.moin_account_number_id;
				// The name is cleared once the id is known.
				cc.moin_account_number_name = null;
			}
			// The ledger account is resolved on its own, with no check against the account number
			// above.
			if (cc.nominal_ledger_account_id == null && !String.IsNullOrEmpty(cc.nominal_ledger_account_name)) {
				// The same two-step lookup is used here for ledger accounts.
				var order = AppState.Shop.NominalLedgerAccounts.Retrieve(x => x.nominal_ledger_account_name == cc.nominal_ledger_account_name).FirstOrDefault() ?? 
					AppState.Shop.NominalLedgerAccounts.Include(p => p).FirstOrDefault(p => p.nominal_ledger_account_name == cc.nominal_ledger_account_name);
				// An unresolved ledger account name stops the save.
				if (order == null) 
					throw new AppException("Please enter a valid NominalLedgerAccount");
				else
					cc.nominal_ledger_account_id = order.nominal_ledger_account_id;
				// Only the ledger account id is kept after a successful lookup.
				cc.nominal_ledger_account_name = null;
			}
			// Currency is resolved last, so earlier errors are reported before currency errors.
			if (cc.currency_id == null && !String.IsNullOrEmpty(cc.currency_name)) {
				// Currencies are matched on their exact name.
				var order = AppState.Shop.Currencies.Retrieve(x => x.currency_name == cc.currency_name).FirstOrDefault() ?? 
					AppState.Shop.Currencies.Include(p => p).FirstOrDefault(p => p.currency_name == cc.currency_name);
				// An unknown currency rejects the post.
				if (order == null) 
					throw new AppException("Please enter a valid Currency");
				else
					cc.currency_id = order.currency_id;
				// The currency name is cleared after it has been resolved.
				cc.currency_name = null;
			}
		}

		// Notify External Systems after create
		#if REPEAT // built in BusinessLogic_LocationServiceProvider.cs
		public static async Task NotifyAfterPost(LocationServiceProvider cc, CrudAction action, string newUrlPath, bool isPopup) {
		}
		#endif
		//  location_service_providers **********************

		//  noncorporate_location_attachments **********************
		// This method validates the posted model before create
		public static async Task ValidateBeforePost(NoncorporateLocationAttachment cc, CrudAction action) {
			// Regular validation checks
			if (action == CrudAction.Delete || action == CrudAction.Cancel)
				return; // No need to check
			// Tell user to check all entry fields
			if (cc.noncorporate_location_id == null && !String.IsNullOrEmpty(cc.noncorporate_location_name)) {
				// A noncorporate location resolves the same way as a corporate one, through its
				// own set.
				var order = AppState.Shop.NoncorporateLocations.Retrieve(x => x.noncorporate_location_name == cc.noncorporate_location_name).FirstOrDefault() ?? 
					AppState.Shop.NoncorporateLocations.Include(p => p).FirstOrDefault(p => p.noncorporate_location_name == cc.noncorporate_location_name);
				// An unknown location name rejects the post.
				if (order == null) 
					throw new AppException("Please enter a valid NoncorporateLocation");
				else
					cc.noncorporate_location_id = order.noncorporate_location_id;
				// The name is cleared once the id has been set.
				cc.noncorporate_location_name = null;
			}
			// The issued date is normalised after the location link has been resolved.
			if (cc.issued_date != null && cc.issued_date <= Constants.SqlMinDate)
				cc.issued_date = null;
			// The expiry date is cleared when it is at or before the minimum. No ordering against
			// the issued date is checked.
			if (cc.expiry_date != null && cc.expiry_date <= Constants.SqlMinDate)
				cc.expiry_date = null;
		}

		// Notify External Systems after create
		#if REPEAT // built in BusinessLogic_NoncorporateLocationAttachment.cs
		public static async Task NotifyAfterPost(NoncorporateLocationAttachment cc, CrudAction action, string newUrlPath, bool isPopup) {
		}
		#endif
		//  noncorporate_location_attachments **********************

		//  noncorporate_location_attachment_types **********************
		// This method validates the posted model before create
		public static async Task ValidateBeforePost(NoncorporateLocationAttachmentType cc, CrudAction action) {
			// Regular validation checks
			if (action == CrudAction.Delete || action == CrudAction.Cancel)
				return; // No need to check
			// Tell user to check all entry fields
			if (cc.noncorporate_location_id == null && !String.IsNullOrEmpty(cc.noncorporate_location_name)) {
				// This type carries only the location link to resolve.
				var order = AppState.Shop.NoncorporateLocations.Retrieve(x => x.noncorporate_location_name == cc.noncorporate_location_name).FirstOrDefault() ?? 
					AppState.Shop.NoncorporateLocations.Include(p => p).FirstOrDefault(p => p.noncorporate_location_name == cc.noncorporate_location_name);
				// An unresolved name stops the save.
				if (order == null) 
					throw new AppException("Please enter a valid NoncorporateLocation");
				else
					cc.noncorporate_location_id = order.noncorporate_location_id;
				// The name is consumed after a match.
				cc.noncorporate_location_name = null;
			}
		}

		// Notify External Systems after create
		#if REPEAT // built in BusinessLogic_NoncorporateLocationAttachmentType.cs
		public static async Task NotifyAfterPost(NoncorporateLocationAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup) {
		}
		#endif
		//  noncorporate_location_attachment_types **********************

		//  service_provider_billings **********************
		// This method validates the posted model before create
		public static async Task ValidateBeforePost(ServiceProviderBilling cc, CrudAction action) {
			// Regular validation checks
			if (action == CrudAction.Delete || action == CrudAction.Cancel)
				return; // No need to check
			// Tell user to check all entry fields
			if (cc.service_provider_id == null && !String.IsNullOrEmpty(cc.service_provider_name)) {
				// Billing resolves provider, service, provider-service link, date and currency in
				// that order. A failure stops at the first bad name.
				var order = AppState.Shop.ServiceProviders.Retrieve(x => x.service_provider_name == cc.service_provider_name).FirstOrDefault() ?? 
					AppState.Shop.ServiceProviders.Include(p => p).FirstOrDefault(p => p.service_provider_name == cc.service_provider_name);
				// An unknown provider rejects the billing.
				if (order == null) 
					throw new AppException("Please enter a valid ServiceProvider");
				else
					cc.service_provider_id = order.service_provider_id;
				// The provider name is cleared after a match.
				cc.service_provider_name = null;
			}
			if (cc.location_service_id == null && !String.IsNullOrEmpty(cc.location_service_name)) {
				// The service is matched on its exact name.
				var order = AppState.Shop.LocationServices.Retrieve(x => x.location_service_name == cc.location_service_name).FirstOrDefault() ?? 
					AppState.Shop.LocationServices.Include(p => p).FirstOrDefault(p => p.location_service_name == cc.location_service_name);
				// An unknown service rejects the post after the provider id has been set.
				if (order == null) 
					throw new AppException("Please enter a valid LocationService");
				else
					cc.location_service_id = order.location_service_id;
				// The service name is consumed once resolved.
				cc.location_service_name = null;
			}
			// The provider-service link is resolved by its own name, not from the two ids above.
			if (cc.location_service_provider_id == null && !String.IsNullOrEmpty(cc.location_service_provider_name)) {
				// The first row with a matching name is linked.
				var order = AppState.Shop.LocationServiceProviders.Retrieve(x => x.location_service_provider_name == cc.location_service_provider_name).FirstOrDefault() ?? 
					AppState.Shop.LocationServiceProviders.Include(p => p).FirstOrDefault(p => p.location_service_provider_name == cc.location_service_provider_name);
				// An unresolved link name stops the save.
				if (order == null) 
					throw new AppException("Please enter a valid LocationServiceProvider");
				else
					cc.location_service_provider_id = order.location_service_provider_id;
				// The link name is cleared once its id is set.
				cc.location_service_provider_name = null;
			}
			// A billing date at or before the minimum is stored as null.
			if (cc.billing_date != null && cc.billing_date <= Constants.SqlMinDate)
				cc.billing_date = null;
			// Currency is resolved last for billing as well.
			if (cc.currency_id == null && !String.IsNullOrEmpty(cc.currency_name)) {
				// Currencies are matched on their exact name.
				var order = AppState.Shop.Currencies.Retrieve(x => x.currency_name == cc.currency_name).FirstOrDefault() ?? 
					AppState.Shop.Currencies.Include(p => p).FirstOrDefault(p => p.currency_name == cc.currency_name);
				// An unknown currency rejects the billing.
				if (order == null) 
					throw new AppException("Please enter a valid Currency");
				else
					cc.currency_id = order.currency_id;
				// The currency name is cleared after it has been resolved.
				cc.currency_name = null;
			}
		}

		// Notify External Systems after create
		#if REPEAT // built in BusinessLogic_NotifyAfterPost.cs
		public static async Task NotifyAfterPost(ServiceProviderBilling cc, CrudAction action, string newUrlPath, bool isPopup) {
		}
		#endif
		//  service_provider_billings **********************

		// view_customer_alert_types **********************
		// This method validates the posted model before create
		public static async Task ValidateBeforePost(AlertType cc, CrudAction action) {
			// Regular validation checks
			if (action == CrudAction.Delete || action == CrudAction.Cancel)
				return; // No need to check
			// Tell user to check all entry fields
		}

		// Notify External Systems after create
		#if REPEAT // built in BusinessLogic_AlertType.cs
		public static async Task NotifyAfterPost(AlertType cc, CrudAction action, string newUrlPath, bool isPopup) {
		}
		#endif
		// view_customer_alert_types **********************

		// bank_account_balance_attachments **********************
		// This method validates the posted model before create
		public static async Task ValidateBeforePost(BankAccountBalanceAttachment cc, CrudAction action) {
			// Regular validation checks
			if (action == CrudAction.Delete || action == CrudAction.Cancel)
				return; // No need to check
			// Tell user to check all entry fields
			if (cc.bank_account_balance_id == null && !String.IsNullOrEmpty(cc.account_balance_name)) {
				// The balance is found by its account balance name, and the first match wins.
				var order = AppState.Shop.BankAccountBalances.Retrieve(x => x.account_balance_name == cc.account_balance_name).FirstOrDefault() ?? 
					AppState.Shop.BankAccountBalances.Include(p => p).FirstOrDefault(p => p.account_balance_name == cc.account_balance_name);
				// An unknown balance name rejects the post.
				if (order == null) 
					throw new AppException("Please enter a valid BankAccountBalance");
				else
					cc.bank_account_balance_id = order.bank_account_balance_id;
				cc.bank_account_balance_name = null;
			}
			// The dates are normalised only once the balance lookup has passed.
			if (cc.issued_date != null && cc.issued_date <= Constants.SqlMinDate)
				cc.issued_date = null;
			// An expiry date at or before the minimum becomes null.
			if (cc.expiry_date != null && cc.expiry_date <= Constants.SqlMinDate)
				cc.expiry_date = null;
		}

		// Notify External Systems after create
		public static async Task NotifyAfterPost(BankAccountBalanceAttachment cc, CrudAction action, string newUrlPath, bool isPopup) {
		}
		// bank_account_balance_attachments **********************

		// bank_account_balance_attachment_types **********************
		// This method validates the posted model before create
		public static async Task ValidateBeforePost(BankAccountBalanceAttachmentType cc, CrudAction action) {
			// Regular validation checks
			if (action == CrudAction.Delete || action == CrudAction.Cancel)
				return; // No need to check
			// Tell user to check all entry fields
			if (cc.bank_account_balance_id == null && !String.IsNullOrEmpty(cc.account_balance_name)) {
				// This is the same balance lookup as for attachments.
				var order = AppState.Shop.BankAccountBalances.Retrieve(x => x.account_balance_name == cc.account_balance_name).FirstOrDefault() ?? 
					AppState.Shop.BankAccountBalances.Include(p => p).FirstOrDefault(p => p.account_balance_name == cc.account_balance_name);
				// An unresolved balance stops the save.
				if (order == null) 
					throw new AppException("Please enter a valid BankAccountBalance");
				else
					cc.bank_account_balance_id = order.bank_account_balance_id;
				cc.bank_account_balance_name = null;
			}
		}

		// Notify External Systems after create
		public static async Task NotifyAfterPost(BankAccountBalanceAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup) {
		}
		// bank_account_balance_attachment_types **********************

		// bank_reconciliations **********************
		// This method validates the posted model before create
		public static async Task ValidateBeforePost(BankReconciliation cc, CrudAction action) {
			// Regular validation checks
			if (action == CrudAction.Delete || action == CrudAction.Cancel)
				return; // No need to check
			// Tell user to check all entry fields
			if (cc.reconciliation_date != null && cc.reconciliation_date <= Constants.SqlMinDate)
				cc.reconciliation_date = null;
			// The GL account is resolved after the reconciliation date has already been
			// normalised.
			if (cc.gl_account_id == null && !String.IsNullOrEmpty(cc.gl_account_name)) {
				// GL accounts are matched on their exact name.
				var order = AppState.Shop.GlAccounts.Retrieve(x => x.gl_account_name == cc.gl_account_name).FirstOrDefault() ?? 
					AppState.Shop.GlAccounts.Include(p => p).FirstOrDefault(p => p.gl_account_name == cc.gl_account_name);
				// An unknown GL account rejects the reconciliation.
				if (order == null) 
					throw new AppException("Please enter a valid GlAccount");
				else
					cc.gl_account_id = order.gl_account_id;
				// The name is cleared once the id is set.
				cc.gl_account_name = null;
			}
			if (cc.bank_account_balance_id == null && !String.IsNullOrEmpty(cc.bank_account_balance_name)) {
				// The balance is matched on account_balance_name against the posted
				// bank_account_balance_name.
				var order = AppState.Shop.BankAccountBalances.Retrieve(x => x.account_balance_name == cc.bank_account_balance_name).FirstOrDefault() ?? 
					AppState.Shop.BankAccountBalances.Include(p => p).FirstOrDefault(p => p.account_balance_name == cc.bank_account_balance_name);
				// An unknown balance rejects the post after the GL account id has already been
				// set.
				if (order == null) 
					throw new AppException("Please enter a valid BankAccountBalance");
				else
					cc.bank_account_balance_id = order.bank_account_balance_id;
				// The name is cleared after a successful match.
				cc.bank_account_balance_name = null;
			}
		}

		// Notify External Systems after create
		public static async Task NotifyAfterPost(BankReconciliation cc, CrudAction action, string newUrlPath, bool isPopup) {
		}
		// bank_reconciliations **********************

		// bank_reconciling_items **********************
		// This method validates the posted model before create
		public static async Task ValidateBeforePost(BankReconcilingItems cc, CrudAction action) {
			// Regular validation checks
			if (action == CrudAction.Delete || action == CrudAction.Cancel)
				return; // No need to check
			// Tell user to check all entry fields
			if (cc.bank_reconciliation_id == null && !String.IsNullOrEmpty(cc.bank_reconciliation_name)) {
				// The reconciliation is matched on its exact name.
				var order = AppState.Shop.BankReconciliations.Retrieve(x => x.bank_reconciliation_name == cc.bank_reconciliation_name).FirstOrDefault() ?? 
					AppState.Shop.BankReconciliations.Include(p => p).FirstOrDefault(p => p.bank_reconciliation_name == cc.bank_reconciliation_name);
				// An unknown reconciliation rejects the item.
				if (order == null) 
					throw new AppException("Please enter a valid BankReconciliation");
				else
					cc.bank_reconciliation_id = order.bank_reconciliation_id;
				// The name is consumed once resolved.
				cc.bank_reconciliation_name = null;
			}
			if (cc.bank_account_balance_id == null && !String.IsNullOrEmpty(cc.bank_account_balance_name)) {
				// The balance is resolved on its own, with no check that it matches the
				// reconciliation's balance.
				var order = AppState.Shop.BankAccountBalances.Retrieve(x => x.account_balance_name == cc.bank_account_balance_name).FirstOrDefault() ?? 
					AppState.Shop.BankAccountBalances.Include(p => p).FirstOrDefault(p => p.account_balance_name == cc.bank_account_balance_name);
				// An unresolved balance stops the save.
				if (order == null) 
					throw new AppException("Please enter a valid BankAccountBalance");
				else
					cc.bank_account_balance_id = order.bank_account_balance_id;
				cc.bank_account_balance_name = null;
			}
			// The process date is normalised last, only after both links have resolved.
			if (cc.process_date != null && cc.process_date <= Constants.SqlMinDate)
				cc.process_date = null;
		}

		// Notify External Systems after create
		public static async Task NotifyAfterPost(BankReconcilingItems cc, CrudAction action, string newUrlPath, bool isPopup) {
		}
		// bank_reconciling_items **********************

		// bank_reconciling_items_attachments **********************
		// This method validates the posted model before create
		public static async Task ValidateBeforePost(BankReconcilingItemsAttachment cc, CrudAction action) {
			// Regular validation checks
			if (action == CrudAction.Delete || action == CrudAction.Cancel)
				return; // No need to check
			// Tell user to check all entry fields
			if (cc.bank_reconcilinjg_item_id == null && !String.IsNullOrEmpty(cc.reconcilinjg_item_name)) {
				// The item is matched on its item name, spelled as the field is named.
				var order = AppState.Shop.BankReconcilingItems.Retrieve(x => x.reconcilinjg_item_name == cc.reconcilinjg_item_name).FirstOrDefault() ?? 
					AppState.Shop.BankReconcilingItems.Include(p => p).FirstOrDefault(p => p.reconcilinjg_item_name == cc.reconcilinjg_item_name);
				// An unknown item rejects the attachment.
				if (order == null) 
					throw new AppException("Please enter a valid BankReconcilingItems");
				else
					cc.bank_reconcilinjg_item_id = order.bank_reconcilinjg_item_id;
				// The item name is cleared after the id has been set.
				cc.reconcilinjg_item_name = null;
			}
			// Dates are cleared only after the item lookup passes.
			if (cc.issued_date != null && cc.issued_date <= Constants.SqlMinDate)
				cc.issued_date = null;
			// An expiry date at or before the minimum becomes null.
			if (cc.expiry_date != null && cc.expiry_date <= Constants.SqlMinDate)
				cc.expiry_date = null;
		}

		// Notify External Systems after create
		public static async Task NotifyAfterPost(BankReconcilingItemsAttachment cc, CrudAction action, string newUrlPath, bool isPopup) {
		}
		// bank_reconciling_items_attachments **********************

		// bank_reconciling_items_attachment_types **********************
		// This method validates the posted model before create
		public static async Task ValidateBeforePost(BankReconcilingItemsAttachmentType cc, CrudAction action) {
			// Regular validation checks
			if (action == CrudAction.Delete || action == CrudAction.Cancel)
				return; // No need to check
			// Tell user to check all entry fields
			if (cc.bank_reconcilinjg_item_id == null && !String.IsNullOrEmpty(cc.reconcilinjg_item_name)) {
				// This is the same item lookup as for item attachments.
				var order = AppState.Shop.BankReconcilingItems.Retrieve(x => x.reconcilinjg_item_name == cc.reconcilinjg_item_name).FirstOrDefault() ?? 
					AppState.Shop.BankReconcilingItems.Include(p => p).FirstOrDefault(p => p.reconcilinjg_item_name == cc.reconcilinjg_item_name);
				// An unresolved item name stops the save.
				if (order == null) 
					throw new AppException("Please enter a valid BankReconcilingItems");
				else
					cc.bank_reconcilinjg_item_id = order.bank_reconcilinjg_item_id;
				// The name is consumed once resolved.
				cc.reconcilinjg_item_name = null;
			}
		}

		// Notify External Systems after create
		public static async Task NotifyAfterPost(BankReconcilingItemsAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup) {
		}
		// bank_reconciling_items_attachment_types **********************

		// view_direct_loan_payments_schedules **********************
		// This method validates the posted model before create
		public static async Task ValidateBeforePost(CustomerAlert cc, CrudAction action) {
			// Regular validation checks
			if (action == CrudAction.Delete || action == CrudAction.Cancel)
				return; // No need to check
			// Tell user to check all entry fields
			if (cc.alert_type_id == null && !String.IsNullOrEmpty(cc.alert_type_name)) {
				// The alert type is matched on its exact name.
				var order = AppState.Shop.AlertTypes.Retrieve(x => x.alert_type_name == cc.alert_type_name).FirstOrDefault() ?? 
					AppState.Shop.AlertTypes.Include(p => p).FirstOrDefault(p => p.alert_type_name == cc.alert_type_name);
				// An unknown alert type rejects the alert.
				if (order == null) 
					throw new AppException("Please enter a valid AlertType");
				else
					cc.alert_type_id = order.alert_type_id;
				// The name is cleared once its id is known.
				cc.alert_type_name = null;
			}
			// The schedule is resolved independently of the alert type.
			if (cc.direct_loan_payment_schedule_id == null && !String.IsNullOrEmpty(cc.direct_loan_payment_schedule_name)) {
				// Retrieve is tried first, then the schedule set is queried directly.
				var order = AppState.Shop.DirectLoanPaymentsSchedules.Retrieve(x => x.direct_loan_payment_schedule_name == cc.direct_loan_payment_schedule_name).FirstOrDefault() ?? 
					AppState.Shop.DirectLoanPaymentsSchedules.Include(p => p).FirstOrDefault(p => p.direct_loan_payment_schedule_name == cc.direct_loan_payment_schedule_name);
				// An unknown schedule rejects the post after the alert type id has already been
				// set.
				if (order == null) 
					throw new AppException("Please enter a valid DirectLoanPaymentsSchedule");
				else
					cc.direct_loan_payment_schedule_id = order.direct_loan_payment_schedule_id;
				// The schedule name is cleared after a match.
				cc.direct_loan_payment_schedule_name = null;
			}
			// The start and stop dates are normalised last.
			if (cc.start_date != null && cc.start_date <= Constants.SqlMinDate)
				cc.start_date = null;
			// No check is made that the stop date follows the start date.
			if (cc.stop_date != null && cc.stop_date <= Constants.SqlMinDate)
				cc.stop_date = null;
		}

		// Notify External Systems after create
		public static async Task NotifyAfterPost(CustomerAlert cc, CrudAction action, string newUrlPath, bool isPopup) {
		}
		// view_direct_loan_payments_schedules **********************

		// direct_loan_repayments **********************
		// This method validates the posted model before create
		public static async Task ValidateBeforePost(DirectLoanRepayment cc, CrudAction action) {
			// Regular validation checks
			if (action == CrudAction.Delete || action == CrudAction.Cancel)
				return; // No need to check
			// Tell user to check all entry fields
			if (cc.direct_loan_payment_id == null && !String.IsNullOrEmpty(cc.direct_loan_payment_name)) {
				// The payment is matched on its exact name.
				var order = AppState.Shop.DirectLoanPayments.Retrieve(x => x.direct_loan_payment_name == cc.direct_loan_payment_name).FirstOrDefault() ?? 
					AppState.Shop.DirectLoanPayments.Include(p => p).FirstOrDefault(p => p.direct_loan_payment_name == cc.direct_loan_payment_name);
				// An unknown payment rejects the repayment.
				if (order == null) 
					throw new AppException("Please enter a valid DirectLoanPayment");
				else
					cc.direct_loan_payment_id = order.direct_loan_payment_id;
				// The name is cleared once resolved.
				cc.direct_loan_payment_name = null;
			}
			// The repayment, issued and expiry dates each become null when at or before the
			// minimum.
			if (cc.repayment_date != null && cc.repayment_date <= Constants.SqlMinDate)
				cc.repayment_date = null;
			// The issued date is handled the same way as the repayment date.
			if (cc.issued_date != null && cc.issued_date <= Constants.SqlMinDate)
				cc.issued_date = null;
			// The expiry date is cleared the same way.
			if (cc.expiry_date != null && cc.expiry_date <= Constants.SqlMinDate)
				cc.expiry_date = null;
		}

		// Notify External Systems after create
		public static async Task NotifyAfterPost(DirectLoanRepayment cc, CrudAction action, string newUrlPath, bool isPopup) {
		}
		// direct_loan_repayments **********************

		// direct_loan_requests **********************
		// This method validates the posted model before create
		public static async Task ValidateBeforePost(DirectLoanRequest cc, CrudAction action) {
			// Regular validation checks
			if (action == CrudAction.Delete || action == CrudAction.Cancel)
				return; // No need to check
			// Tell user to check all entry fields
		}

		// Notify External Systems after create
		public static async Task NotifyAfterPost(DirectLoanRequest cc, CrudAction action, string newUrlPath, bool isPopup) {
		}
		// direct_loan_requests **********************

		// direct_loan_request_attachments **********************
		// This method validates the posted model before create
		public static async Task ValidateBeforePost(DirectLoanRequestAttachment cc, CrudAction action) {
			// Regular validation checks
			if (action == CrudAction.Delete || action == CrudAction.Cancel)
				return; // No need to check
			// Tell user to check all entry fields
			if (cc.direct_loan_request_id == null && !String.IsNullOrEmpty(cc.direct_loan_request_name)) {
				// The loan request is matched on its exact name.
				var order = AppState.Shop.DirectLoanRequests.Retrieve(x => x.direct_loan_request_name == cc.direct_loan_request_name).FirstOrDefault() ?? 
					AppState.Shop.DirectLoanRequests.Include(p => p).FirstOrDefault(p => p.direct_loan_request_name == cc.direct_loan_request_name);
				// An unknown request rejects the attachment.
				if (order == null) 
					throw new AppException("Please enter a valid DirectLoanRequest");
				else
					cc.direct_loan_request_id = order.direct_loan_request_id;
				// The request name is cleared after its id has been set.
				cc.direct_loan_request_name = null;
			}
			// Dates are cleared only after the request lookup succeeds.
			if (cc.issued_date != null && cc.issued_date <= Constants.SqlMinDate)
				cc.issued_date = null;
			// An expiry date at or before the minimum is stored as null.
			if (cc.expiry_date != null && cc.expiry_date <= Constants.SqlMinDate)
				cc.expiry_date = null;
		}

		// Notify External Systems after create
		public static async Task NotifyAfterPost(DirectLoanRequestAttachment cc, CrudAction action, string newUrlPath, bool isPopup) {
		}
		// direct_loan_request_attachments **********************
	}

}
