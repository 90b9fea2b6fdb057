using System.Web.Mvc;
using System;
using System.Net;
using System.Net.Http;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Collections;

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		#region OnSavedCrudRecord E-MAIL/SMS Notification
		
		/// <summary>
		/// The four handlers share one shape: look up contacts by table name and entry ID, build an
		/// HTML body, send the mail, then send the SMS. A change to one usually belongs in all
		/// four.
		/// </summary>
		public async Task OnSavedQueueCrudNotification(Queue model, MyCode.Utils.CrudAction action)
        {
            // The client name goes into the mail upper-cased and into the SMS as returned.
            string client = MyCode.Utils.GetClientName();
            string EmailEntity = "";
            string MobileNumberEntity = "";

            (EmailEntity, MobileNumberEntity) = await MyCode.Utils.GetEmailSmsAddress(model._TableName, model.EntryID, EmailEntity, MobileNumberEntity);

            if (EmailEntity != "")
            {
                // The body is HTML with one field per line, split by <br />. Free-text values pass
                // through HtmlText so markup characters in the data can't change the layout.
                string message = @"Entry ID : " + model.EntryID.ToString() + @"<br />";
                // At most one of these three lines is added. A delete takes its name from
                // UpdatedBy, and any other action value adds no "By" line.
                if (action == MyCode.Utils.CrudAction.Create) message += @"Created By : " + HtmlText(model.CreatedBy.ToString()) + @"<br />";
                if (action == MyCode.Utils.CrudAction.Edit) message += @"Updated By : " + HtmlText(model.UpdatedBy.ToString()) + @"<br />";
                if (action == MyCode.Utils.CrudAction.Delete) message += @"Deleted By : " + HtmlText(model.UpdatedBy.ToString()) + @"<br />";
                message += @"Queue Name : " + HtmlText(model.QueueName) + @"<br />";
                message += @"Client Fk : " +  model.OwnerFK.ToString() + @"<br />";
				// Optional fields are left out when null rather than shown blank.
				if (model.SortOrder != null)  message += @"Sort Order : " +  HtmlText(model.SortOrder)  + @"<br />";
                message += @"Is Internal : " +  model.IsInternal.ToString() + @"<br />";
				if (model.QueueRequirements != null)  message += @"Queue Requirements : " +  HtmlText(model.QueueRequirements)  + @"<br />";
				if (model.SysRef != null)  message += @"SysRef : " +  HtmlText(model.SysRef)  + @"<br />";


                // The mail is awaited before the SMS branch, so if sending the mail throws, no SMS
                // goes out.
                string sentTo = EmailEntity;
                string adminEmail = await CommonBusinessLogic.GetUserEmail();
                //Send to Client
                await MyCode.Utils.SendMail(sentTo, adminEmail, "", "", message, client.ToUpper() + @" ACCOUNTS", true, "");

                sentTo = null;
                adminEmail = null;
                message = null;
            }

            // This check does not depend on the e-mail branch, so an SMS can go out without a
            // mail. The text is fixed and carries no record details.
            if (MobileNumberEntity != "")
            {
                //Send Sms to Client
                await MyCode.Utils.SendSMS(MobileNumberEntity, client + " AUTO ALERT, Data Changes Made." );

            }

            return;
           
        }


        public async Task OnSavedQueueLocationCrudNotification(QueueLocation model, MyCode.Utils.CrudAction action)
        {
            string client = MyCode.Utils.GetClientName();
            string EmailEntity = "";
            string MobileNumberEntity = "";

            (EmailEntity, MobileNumberEntity) = await MyCode.Utils.GetEmailSmsAddress(model._TableName, model.EntryID, EmailEntity, MobileNumberEntity);

            if (EmailEntity != "")
            {
                string message = @"Entry ID : " + model.EntryID.ToString() + @"<br />";
                if (action == MyCode.Utils.CrudAction.Create) message += @"Created By : " + HtmlText(model.CreatedBy.ToString()) + @"<br />";
                if (action == MyCode.Utils.CrudAction.Edit) message += @"Updated By : " + HtmlText(model.UpdatedBy.ToString()) + @"<br />";
                if (action == MyCode.Utils.CrudAction.Delete) message += @"Deleted By : " + HtmlText(model.UpdatedBy.ToString()) + @"<br />";
                message += @"Queue Fk : " + model.QueueFK.ToString() + @"<br />";
                // The location line shows the key, then the encoded text that GetAddressLocation
                // returns.
                message += @"Location : " + model.AddressLocationFK.ToString() + @": " +  HtmlText(CommonBusinessLogic.GetAddressLocation( model.AddressLocationAddressLocationFK )) + @"<br />";
				if (model.Notes != null)  message += @"Notes : " +  HtmlText(model.Notes)  + @"<br />";
				if (model.SysRef != null)  message += @"SysRef : " +  HtmlText(model.SysRef)  + @"<br />";


                string sentTo = EmailEntity;
                string adminEmail = await CommonBusinessLogic.GetUserEmail();
                //Send to Client
                await MyCode.Utils.SendMail(sentTo, adminEmail, "", "", message, client.ToUpper() + @" ACCOUNTS", true, "");

                sentTo = null;
                adminEmail = null;
                message = null;
            }

            if (MobileNumberEntity != "")
            {
                //Send Sms to Client
                await MyCode.Utils.SendSMS(MobileNumberEntity, client + " AUTO ALERT, Data Changes Made." );

            }

            return;
           
        }


        public async Task OnSavedBillAccountCrudNotification(BillAccount model, MyCode.Utils.CrudAction action)
        {
            string client = MyCode.Utils.GetClientName();
            string EmailEntity = "";
            string MobileNumberEntity = "";

            (EmailEntity, MobileNumberEntity) = await MyCode.Utils.GetEmailSmsAddress(model._TableName, model.EntryID, EmailEntity, MobileNumberEntity);

            if (EmailEntity != "")
            {
                string message = @"Entry ID : " + model.EntryID.ToString() + @"<br />";
                if (action == MyCode.Utils.CrudAction.Create) message += @"Created By : " + HtmlText(model.CreatedBy.ToString()) + @"<br />";
                if (action == MyCode.Utils.CrudAction.Edit) message += @"Updated By : " + HtmlText(model.UpdatedBy.ToString()) + @"<br />";
                if (action == MyCode.Utils.CrudAction.Delete) message += @"Deleted By : " + HtmlText(model.UpdatedBy.ToString()) + @"<br />";
                message += @"Chat User Fk : " +  model.ChatUserFK.ToString() + @"<br />";
                message += @"Bill Service Fk : " +  model.BillServiceFK.ToString() + @"<br />";
                message += @"Account # : " +  HtmlText(model.AccountNumber) + @"<br />";
                // "dd-MMM-yyyy" gives a two-digit day, the abbreviated month name in the current
                // culture and a four-digit year.
                message += @"Date Started : " +  model.DateStarted.ToString("dd-MMM-yyyy") + @"<br />";
                if (model.DateStopped.HasValue)  message += @"Date Stopped : " +  model.DateStopped.Value.ToString("dd-MMM-yyyy") + @"<br />";
				if (model.FriendlyName != null)  message += @"Friendly Name : " +  HtmlText(model.FriendlyName)  + @"<br />";
                if (model.CourierAddressFK.HasValue) message += @"Courier Location Fk :." +  model.CourierAddressFK.Value.ToString("#,###0.00")  + @"<br />";
				if (model.SysRef != null)  message += @"SysRef : " +  HtmlText(model.SysRef)  + @"<br />";


                string sentTo = EmailEntity;
                string adminEmail = await CommonBusinessLogic.GetUserEmail();
                //Send to Client
                await MyCode.Utils.SendMail(sentTo, adminEmail, "", "", message, client.ToUpper() + @" ACCOUNTS", true, "");

                sentTo = null;
                adminEmail = null;
                message = null;
            }

            if (MobileNumberEntity != "")
            {
                //Send Sms to Client
                await MyCode.Utils.SendSMS(MobileNumberEntity, client + " AUTO ALERT, Data Changes Made." );

            }

            return;
           
        }


        public async Task OnSavedBillPaymentCrudNotification(BillPayment model, MyCode.Utils.CrudAction action)
        {
            string client = MyCode.Utils.GetClientName();
            string EmailEntity = "";
            string MobileNumberEntity = "";

            (EmailEntity, MobileNumberEntity) = await MyCode.Utils.GetEmailSmsAddress(model._TableName, model.EntryID, EmailEntity, MobileNumberEntity);

            if (EmailEntity != "")
            {
                string message = @"Entry ID : " + model.EntryID.ToString() + @"<br />";
                if (action == MyCode.Utils.CrudAction.Create) message += @"Created By : " + HtmlText(model.CreatedBy.ToString()) + @"<br />";
                if (action == MyCode.Utils.CrudAction.Edit) message += @"Updated By : " + HtmlText(model.UpdatedBy.ToString()) + @"<br />";
                if (action == MyCode.Utils.CrudAction.Delete) message += @"Deleted By : " + HtmlText(model.UpdatedBy.ToString()) + @"<br />";
                message += @"Date : " +  model.Date.ToString("dd-MMM-yyyy") + @"<br />";
                message += @"Reference : " +  HtmlText(model.Reference) + @"<br />";
                // "#,###,##0.00" always shows two decimals and groups thousands, e.g. 1234.5 gives
                // "1,234.50" and 0 gives "0.00". The separators follow the current culture.
                message += @"Amount : " +  model.Amount.ToString("#,###,##0.00") + @"<br />";


                string sentTo = EmailEntity;
                string adminEmail = await CommonBusinessLogic.GetUserEmail();
                //Send to Client
                await MyCode.Utils.SendMail(sentTo, adminEmail, "", "", message, client.ToUpper() + @" ACCOUNTS", true, "");

                sentTo = null;
                adminEmail = null;
                message = null;
            }

            if (MobileNumberEntity != "")
            {
                //Send Sms to Client
                await MyCode.Utils.SendSMS(MobileNumberEntity, client + " AUTO ALERT, Data Changes Made." );

            }

            return;
           
        }


        /// <summary>
        /// Convert.ToString turns null into an empty string, so callers may pass null fields.
        /// HtmlEncode then escapes &amp;, &lt;, &gt; and quotes, e.g. "A&amp;B" becomes
        /// "A&amp;amp;B".
        /// </summary>
        #if REPEAT // built in BusinessLogic.MeetingAgenda-ProcessingCharge.cs
        private static string HtmlText(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }
        #endif


		#endregion

	}
}
