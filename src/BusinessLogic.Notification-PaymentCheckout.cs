/*
 * Sends change notifications for five record types through overloads of one Notification method,
 * each taking the entity and the CRUD action that touched it. Every overload follows the same
 * path. It asks Utils.GetEmailSmsAddress for the email and mobile tied to the entity's table name
 * and EntryID. If an email came back, it builds an HTML body and mails it with the current user in
 * CC. If a mobile came back, it then sends a short SMS. The two channels are independent, so a
 * call can send both, either or neither.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Data;
using System.Data.Entity;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;

using DataRow = System.Data.DataRow;



namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		#region TaxableTransaction
		public static async Task Notification(TaxableTransaction oTaxableTransaction, Utils.CrudAction oCrudAction)
		{
			// The client name is used twice: upper-cased in the mail subject and as-is in the SMS
			// text.
			string sClientName = Utils.GetClientName();
			string sClientEmail = "";
			string sClientMobile = "";

			(sClientEmail, sClientMobile) = await Utils.GetEmailSmsAddress(oTaxableTransaction._TableName, oTaxableTransaction.EntryID, sClientEmail, sClientMobile);

			// The email branch runs only when the lookup returned something other than the empty
			// string it started from.
			if (sClientEmail != "")
			{
				string sSubject;
				string sBody;

				#region "Subject"
				if (oCrudAction == Utils.CrudAction.Create) { sSubject = "EmailEntryOnCreate"; }
				if (oCrudAction == Utils.CrudAction.Edit) { sSubject = "EmailEntryOnEdit"; }
				if (oCrudAction == Utils.CrudAction.Delete) { sSubject = "EmailEntryOnDelete"; }
				#endregion

				#region "Mail Body"
				// The body is an HTML fragment: each field is a bold label followed by its value
				// and a <br>, and the values are concatenated as they are.
				sBody = "TAXABLE TRANSACTION<br><br>";
				sBody += "<strong>EntryID:</strong> " + oTaxableTransaction.EntryID.ToString() + "<br>";
				// Create reports CreatedBy, while Edit and Delete both report UpdatedBy. Any other
				// action value adds neither line.
				if (oCrudAction == Utils.CrudAction.Create) { sBody += "<strong>CreatedBy:</strong> " + oTaxableTransaction.CreatedBy.ToString() + "<br>"; }
				if (oCrudAction == Utils.CrudAction.Edit) { sBody += "<strong>UpdatedBy:</strong> " + oTaxableTransaction.UpdatedBy.ToString() + "<br>"; }
				if (oCrudAction == Utils.CrudAction.Delete) { sBody += "<strong>UpdatedBy:</strong> " + oTaxableTransaction.UpdatedBy.ToString() + "<br>"; }

				sBody += "<strong>TaxableTransactionName:</strong> " + oTaxableTransaction.TaxableTransactionName + "<br>";

				string sTo = sClientEmail;
				// The current user's address from CommonBusinessLogic.GetUserEmail goes in as CC,
				// so the acting user gets a copy alongside the looked-up recipient.
				string sCCUser = await CommonBusinessLogic.GetUserEmail();
				// The subject is the upper-cased client name plus a fixed suffix. For example,
				// client "north" gives "NORTH-ERP TAXABLETRANSACTION".
				await Utils.SendMail(sTo, sCCUser, "", "", sBody, "" + sClientName.ToUpper() + "-ERP TAXABLETRANSACTION", true);
				#endregion
			}

			if (sClientMobile != "")
			{
				// The SMS text begins with "New" whatever the action, so an Edit or Delete still
				// sends "New <client>-ERP TAXABLETRANSACTION".
				string sMsg = "New " + sClientName + "-ERP TAXABLETRANSACTION";
				// The sender identity comes from Global.SenderID, shared by every overload here.
				await Utils.SendSMS(sClientMobile, sMsg, "", Global.SenderID, "", "");
			}
		}
		#endregion

		#region TaxableTransactionAuthority
		public static async Task Notification(TaxableTransactionAuthority oTaxableTransactionAuthority, Utils.CrudAction oCrudAction)
		{
			string sClientName = Utils.GetClientName();
			string sClientEmail = "";
			string sClientMobile = "";

			(sClientEmail, sClientMobile) = await Utils.GetEmailSmsAddress(oTaxableTransactionAuthority._TableName, oTaxableTransactionAuthority.EntryID, sClientEmail, sClientMobile);

			if (sClientEmail != "")
			{
				string sSubject;
				string sBody;

				#region "Subject"
				if (oCrudAction == Utils.CrudAction.Create) { sSubject = "EmailEntryOnCreate"; }
				if (oCrudAction == Utils.CrudAction.Edit) { sSubject = "EmailEntryOnEdit"; }
				if (oCrudAction == Utils.CrudAction.Delete) { sSubject = "EmailEntryOnDelete"; }
				#endregion

				#region "Mail Body"
				sBody = "TAXABLE TRANSACTION AUTHORITY<br><br>";
				sBody += "<strong>EntryID:</strong> " + oTaxableTransactionAuthority.EntryID.ToString() + "<br>";
				if (oCrudAction == Utils.CrudAction.Create) { sBody += "<strong>CreatedBy:</strong> " + oTaxableTransactionAuthority.CreatedBy.ToString() + "<br>"; }
				if (oCrudAction == Utils.CrudAction.Edit) { sBody += "<strong>UpdatedBy:</strong> " + oTaxableTransactionAuthority.UpdatedBy.ToString() + "<br>"; }
				if (oCrudAction == Utils.CrudAction.Delete) { sBody += "<strong>UpdatedBy:</strong> " + oTaxableTransactionAuthority.UpdatedBy.ToString() + "<br>"; }

				// Both foreign keys are printed as raw ids, with no lookup of the related records'
				// names.
				sBody += "<strong>TaxableTransactionFK:</strong> " + oTaxableTransactionAuthority.TaxableTransactionFK.ToString() + "<br>";
				sBody += "<strong>TaxAuthorityFK:</strong> " + oTaxableTransactionAuthority.TaxAuthorityFK.ToString() + "<br>";
				// ReportingFormUrl is appended without a null check, so a null value leaves the
				// label followed by nothing.
				sBody += "<strong>ReportingFormUrl:</strong> " + oTaxableTransactionAuthority.ReportingFormUrl + "<br>";
				// Notes and SysRef get a line only when they are not null. An empty string still
				// produces the label with no value.
				if (oTaxableTransactionAuthority.Notes != null){sBody +=  "<strong>Notes:</strong> " + oTaxableTransactionAuthority.Notes + "<br>";}
				if (oTaxableTransactionAuthority.SysRef != null){sBody +=  "<strong>SysRef:</strong> " + oTaxableTransactionAuthority.SysRef + "<br>";}

				string sTo = sClientEmail;
				string sCCUser = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(sTo, sCCUser, "", "", sBody, "" + sClientName.ToUpper() + "-ERP TAXABLETRANSACTIONAUTHORITY", true);
				#endregion
			}

			if (sClientMobile != "")
			{
				string sMsg = "New " + sClientName + "-ERP TAXABLETRANSACTIONAUTHORITY";
				await Utils.SendSMS(sClientMobile, sMsg, "", Global.SenderID, "", "");
			}
		}
		#endregion

		#region TaxResidency
		public static async Task Notification(TaxResidency oTaxResidency, Utils.CrudAction oCrudAction)
		{
			string sClientName = Utils.GetClientName();
			string sClientEmail = "";
			string sClientMobile = "";

			(sClientEmail, sClientMobile) = await Utils.GetEmailSmsAddress(oTaxResidency._TableName, oTaxResidency.EntryID, sClientEmail, sClientMobile);

			if (sClientEmail != "")
			{
				string sSubject;
				string sBody;

				#region "Subject"
				if (oCrudAction == Utils.CrudAction.Create) { sSubject = "EmailEntryOnCreate"; }
				if (oCrudAction == Utils.CrudAction.Edit) { sSubject = "EmailEntryOnEdit"; }
				if (oCrudAction == Utils.CrudAction.Delete) { sSubject = "EmailEntryOnDelete"; }
				#endregion

				#region "Mail Body"
				sBody = "TAX RESIDENCY<br><br>";
				sBody += "<strong>EntryID:</strong> " + oTaxResidency.EntryID.ToString() + "<br>";
				if (oCrudAction == Utils.CrudAction.Create) { sBody += "<strong>CreatedBy:</strong> " + oTaxResidency.CreatedBy.ToString() + "<br>"; }
				if (oCrudAction == Utils.CrudAction.Edit) { sBody += "<strong>UpdatedBy:</strong> " + oTaxResidency.UpdatedBy.ToString() + "<br>"; }
				if (oCrudAction == Utils.CrudAction.Delete) { sBody += "<strong>UpdatedBy:</strong> " + oTaxResidency.UpdatedBy.ToString() + "<br>"; }
				// The customer's display name depends on which foreign key is set: CorporateFK
				// uses the corporate full name, NoncorporateFK the non-corporate one. If both have
				// values, two customer lines are written; if neither does, none is.
				// CustomerCustomerFK itself must be non-null here, or reading its keys throws a
				// NullReferenceException.
				if (oTaxResidency.CustomerCustomerFK.CorporateFK.HasValue){sBody +=  "<strong>CustomerCustomerFK:</strong> " + oTaxResidency.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName + "<br>";}
				if (oTaxResidency.CustomerCustomerFK.NoncorporateFK.HasValue){sBody +=  "<strong>CustomerCustomerFK:</strong> " + oTaxResidency.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName + "<br>";}
				// The address line joins the numeric AddressLocationFK, a hyphen, and the text
				// CommonBusinessLogic.GetAddressLocation builds from the related address entity.
				sBody += "<strong>AddressLocationFK:</strong> " + oTaxResidency.AddressLocationFK.ToString() + "-" + CommonBusinessLogic.GetAddressLocation(oTaxResidency.AddressLocationAddressLocationFK) + "<br>";
				// The format "dd-MMM-yyyy" gives a two-digit day, the month abbreviation of the
				// current culture and a four-digit year.
				sBody += "<strong>DateStarted:</strong> " + oTaxResidency.DateStarted.ToString("dd-MMM-yyyy") + "<br>";
				// DateStopped is optional, so its line appears only when the nullable date has a
				// value.
				if (oTaxResidency.DateStopped.HasValue){sBody +=  "<strong>DateStopped:</strong> " + oTaxResidency.DateStopped.Value.ToString("dd-MMM-yyyy") + "<br>";}
				// ResidencyID, Notes and SysRef are each added only when not null, in that order.
				if (oTaxResidency.ResidencyID != null){sBody +=  "<strong>ResidencyID:</strong> " + oTaxResidency.ResidencyID + "<br>";}
				if (oTaxResidency.Notes != null){sBody +=  "<strong>Notes:</strong> " + oTaxResidency.Notes + "<br>";}
				if (oTaxResidency.SysRef != null){sBody +=  "<strong>SysRef:</strong> " + oTaxResidency.SysRef + "<br>";}

				string sTo = sClientEmail;
				string sCCUser = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(sTo, sCCUser, "", "", sBody, "" + sClientName.ToUpper() + "-ERP TAXRESIDENCY", true);
				#endregion
			}

			if (sClientMobile != "")
			{
				string sMsg = "New " + sClientName + "-ERP TAXRESIDENCY";
				await Utils.SendSMS(sClientMobile, sMsg, "", Global.SenderID, "", "");
			}
		}
		#endregion

		#region Pdf
		public static async Task Notification(Pdf oPdf, Utils.CrudAction oCrudAction)
		{
			string sClientName = Utils.GetClientName();
			string sClientEmail = "";
			string sClientMobile = "";

			(sClientEmail, sClientMobile) = await Utils.GetEmailSmsAddress(oPdf._TableName, oPdf.EntryID, sClientEmail, sClientMobile);

			if (sClientEmail != "")
			{
				string sSubject;
				string sBody;

				#region "Subject"
				if (oCrudAction == Utils.CrudAction.Create) { sSubject = "EmailEntryOnCreate"; }
				if (oCrudAction == Utils.CrudAction.Edit) { sSubject = "EmailEntryOnEdit"; }
				if (oCrudAction == Utils.CrudAction.Delete) { sSubject = "EmailEntryOnDelete"; }
				#endregion

				#region "Mail Body"
				// The PDF body carries only the entry id and the acting user, with no other fields
				// of the record.
				sBody = "TAX PDF<br><br>";
				sBody += "<strong>EntryID:</strong> " + oPdf.EntryID.ToString() + "<br>";
				if (oCrudAction == Utils.CrudAction.Create) { sBody += "<strong>CreatedBy:</strong> " + oPdf.CreatedBy.ToString() + "<br>"; }
				if (oCrudAction == Utils.CrudAction.Edit) { sBody += "<strong>UpdatedBy:</strong> " + oPdf.UpdatedBy.ToString() + "<br>"; }
				if (oCrudAction == Utils.CrudAction.Delete) { sBody += "<strong>UpdatedBy:</strong> " + oPdf.UpdatedBy.ToString() + "<br>"; }

				string sTo = sClientEmail;
				string sCCUser = await CommonBusinessLogic.GetUserEmail();
				// The subject suffix here is "PDF", while the body heading reads "TAX PDF".
				await Utils.SendMail(sTo, sCCUser, "", "", sBody, "" + sClientName.ToUpper() + "-ERP PDF", true);
				#endregion
			}

			if (sClientMobile != "")
			{
				string sMsg = "New " + sClientName + "-ERP PDF";
				await Utils.SendSMS(sClientMobile, sMsg, "", Global.SenderID, "", "");
			}
		}
		#endregion

        #region PaymentCheckout
        public static async Task Notification(PaymentCheckout oPaymentCheckout, Utils.CrudAction oCrudAction)
        {
            string sClientName = Utils.GetClientName();
            string sClientEmail = "";
            string sClientMobile = "";

            (sClientEmail, sClientMobile) = await Utils.GetEmailSmsAddress(oPaymentCheckout._TableName, oPaymentCheckout.EntryID, sClientEmail, sClientMobile);

            if (sClientEmail != "")
            {
                string sSubject;
                string sBody;

                #region "Subject"
                if (oCrudAction == Utils.CrudAction.Create) { sSubject = "EmailEntryOnCreate"; }
                if (oCrudAction == Utils.CrudAction.Edit) { sSubject = "EmailEntryOnEdit"; }
                if (oCrudAction == Utils.CrudAction.Delete) { sSubject = "EmailEntryOnDelete"; }
                #endregion

                #region "Mail Body"
                sBody = "PAYMENT CHECKOUT<br><br>";
                sBody += "<strong>EntryID:</strong> " + oPaymentCheckout.EntryID.ToString() + "<br>";
                if (oCrudAction == Utils.CrudAction.Create) { sBody += "<strong>CreatedBy:</strong> " + oPaymentCheckout.CreatedBy.ToString() + "<br>"; }
                if (oCrudAction == Utils.CrudAction.Edit) { sBody += "<strong>UpdatedBy:</strong> " + oPaymentCheckout.UpdatedBy.ToString() + "<br>"; }
                if (oCrudAction == Utils.CrudAction.Delete) { sBody += "<strong>UpdatedBy:</strong> " + oPaymentCheckout.UpdatedBy.ToString() + "<br>"; }

                // UserDataFK is printed as its raw id.
                sBody += "<strong>UserDataFK:</strong> " + oPaymentCheckout.UserDataFK.ToString() + "<br>";
                // OrderId and PaymentType are optional and get a line only when not null.
                if (oPaymentCheckout.OrderId != null) { sBody += "<strong>OrderId:</strong> " + oPaymentCheckout.OrderId + "<br>"; }
                if (oPaymentCheckout.PaymentType != null) { sBody += "<strong>PaymentType:</strong> " + oPaymentCheckout.PaymentType + "<br>"; }
                // PaymentRef has no null check, so it is always labelled even when empty.
                sBody += "<strong>PaymentRef:</strong> " + oPaymentCheckout.PaymentRef + "<br>";
                // The custom format "0" drops the fractional part by rounding to a whole number,
                // for example 12.4 becomes "12" and 12.6 becomes "13", so the mailed amount can
                // differ from the stored one.
                sBody += "<strong>Amount:</strong> " + oPaymentCheckout.Amount.ToString("0") + "<br>";
                // As in the other overloads, Notes and SysRef are skipped only when null.
                if (oPaymentCheckout.Notes != null) { sBody += "<strong>Notes:</strong> " + oPaymentCheckout.Notes + "<br>"; }
                if (oPaymentCheckout.SysRef != null) { sBody += "<strong>SysRef:</strong> " + oPaymentCheckout.SysRef + "<br>"; }

                string sTo = sClientEmail;
                string sCCUser = await CommonBusinessLogic.GetUserEmail();
                // The subject suffix "PAYMENTCHECKOUT" matches the SMS text below, which lets
                // recipients pair the two messages for one record.
                await Utils.SendMail(sTo, sCCUser, "", "", sBody, "" + sClientName.ToUpper() + "-ERP PAYMENTCHECKOUT", true);
                #endregion
            }

            // The SMS is sent even when no email went out, because this check does not depend on
            // the email branch.
            if (sClientMobile != "")
            {
                string sMsg = "New " + sClientName + "-ERP PAYMENTCHECKOUT";
                // The remaining SendSMS arguments are passed as empty strings, as in every other
                // overload here.
                await Utils.SendSMS(sClientMobile, sMsg, "", Global.SenderID, "", "");
            }
        }
        #endregion
    }
}
