namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using Newtonsoft.Json;
    using System;
    using System.Net;
    using System.Net.Http;
    using System.Threading.Tasks;

    public partial class BusinessLogic
	{
		/// <summary>
		/// Convert.ToString turns null into an empty string, so missing values print as blank.
		/// HtmlEncode escapes characters such as &lt;, &gt; and &amp;, so user-entered text cannot
		/// change the markup of the mail body.
		/// </summary>
		#if REPEAT // built in BusinessLogic.Investment-Invoice.cs
		private static string EncodeMailText(object value)
		{
			return WebUtility.HtmlEncode(Convert.ToString(value));
		}
		#endif

		/// <summary>
		/// Builds an HTML mail listing the PayHistory fields and sends it to the looked-up address
		/// and the current user. A separate SMS goes out when an SMS address is set.
		/// </summary>
		public async static Task PayHistoryQpb(PayHistory Entity, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction)
		{
			string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
			string EmailAddress = "";
			string SmsAddress = "";
			// The two address strings start empty. The mail block and the SMS block below each run
			// only when their address is not empty.
			(EmailAddress, SmsAddress) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(Entity._TableName, Entity.EntryID, EmailAddress, SmsAddress);
			if (EmailAddress!= "")
			{
			string body = "<h3>New PayHistory Created at "+ EncodeMailText(ClientName) + "</h3>";
			body += "<h4 >EntryID :" + Entity.EntryID + "</h4>";
			// Only one of these three lines matches for a given action. A delete reports UpdatedBy
			// as the person who deleted the record, because no separate field is read for it.
			if(CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) body += "<h4 >WhoCreated :" + EncodeMailText(Entity.CreatedBy) + "</h4>";
			if(CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) body += "<h4 >WhoUpdated :" + EncodeMailText(Entity.UpdatedBy) + "</h4>";
			if(CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) body += "<h4 >WhoDeleted :" + EncodeMailText(Entity.UpdatedBy) + "</h4>";
			body += "<h4 >PayItemFK :" + Entity.PayItemFK + "</h4>";
			// The "0." format rounds to a whole number and drops the decimal point. For example,
			// 1234.56 prints as "1235".
			body += "<h4 >Amount :" + Entity.Amount.ToString("0.") + "</h4>";
			// The related currency is read only when the key has a value. When it does,
			// CurrencyCurrencyFK must already be loaded, or this line throws.
			if(Entity.CurrencyFK.HasValue) body += "<h4 >CurrencyFK :" + Entity.CurrencyFK + "&nbsp;" + EncodeMailText(Entity.CurrencyCurrencyFK.CurrencyName) + "</h4>";
			// The employee navigation is read without a null check, so it must be loaded for every
			// record. The middle name carries its own trailing &nbsp; only when present. For
			// example, "Ann" plus "Lee" gives "Ann&nbsp;Lee", not "Ann&nbsp;&nbsp;Lee".
			body += "<h4 >EmployeeFK :" + Entity.EmployeeFK + "&nbsp;" + EncodeMailText(Entity.EmployeeEmployeeFK.FirstName) + "&nbsp;" + (Entity.EmployeeEmployeeFK.MiddleName!=null?EncodeMailText(Entity.EmployeeEmployeeFK.MiddleName) + "&nbsp;":"") + EncodeMailText(Entity.EmployeeEmployeeFK.LastName) + "</h4>";
			body += "<h4 >PayGradeFK :" + Entity.PayGradeFK + "</h4>";
			body += "<h4 >PayRollProcessFK :" + Entity.PayRollProcessFK + "</h4>";
			// MMM prints the month as a name abbreviated by the current culture, so the text
			// depends on the server's culture settings.
			if(Entity.BankTransferDate.HasValue) body += "<h4 >BankTransferDate :" + Entity.BankTransferDate.Value.ToString("dd/MMM/yyyy") + "</h4>";
			if(Entity.CustomerBankAccountFK.HasValue) body += "<h4 >CustomerBankAccountFK :" + Entity.CustomerBankAccountFK.Value.ToString("0.") + "</h4>";
			if(Entity.PostingChartFK.HasValue) body += "<h4 >PostingChartFK :" + Entity.PostingChartFK.Value.ToString("0.") + "</h4>";
			if(Entity.SysRef != null) body += "<h4 >SysRef :" + EncodeMailText(Entity.SysRef) + "</h4>";
			if(Entity.DeductionBeneficiaryFK.HasValue) body += "<h4 >DeductionBeneficiaryFK :" + Entity.DeductionBeneficiaryFK.Value.ToString("0.") + "</h4>";
			if(Entity.TransRef != null) body += "<h4 >TransRef :" + EncodeMailText(Entity.TransRef) + "</h4>";
			if(Entity.BankTransactionFK.HasValue) body += "<h4 >BankTransactionFK :" + Entity.BankTransactionFK.Value.ToString("0.") + "</h4>";
			if(Entity.BankTransactionObjectFK.HasValue) body += "<h4 >BankTransactionObjectFK :" + Entity.BankTransactionObjectFK.Value.ToString("0.") + "</h4>";
			if(Entity.DeductionBeneficiaryAccountFK.HasValue) body += "<h4 >DeductionBeneficiaryAccountFK :" + Entity.DeductionBeneficiaryAccountFK.Value.ToString("0.") + "</h4>";
			if(Entity.PayGradeAmountFK.HasValue) body += "<h4 >PayGradeAmountFK :" + Entity.PayGradeAmountFK.Value.ToString("0.") + "</h4>";
			if(Entity.PayItemDeductionBeneficiaryFK.HasValue) body += "<h4 >PayItemDeductionBeneficiaryFK :" + Entity.PayItemDeductionBeneficiaryFK.Value.ToString("0.") + "</h4>";
			if(Entity.PayItemScheduleFK.HasValue) body += "<h4 >PayItemScheduleFK :" + Entity.PayItemScheduleFK.Value.ToString("0.") + "</h4>";
			if(Entity.PayGradeEmployeeFK.HasValue) body += "<h4 >PayGradeEmployeeFK :" + Entity.PayGradeEmployeeFK.Value.ToString("0.") + "</h4>";
			string toEmail = EmailAddress;
			// The second recipient is the signed-in user's own address, so the person making the
			// change gets a copy too.
			string toEmail2 = await CommonBusinessLogic.GetUserEmail();

			// The client name is upper-cased and joined to the subject with no separator. A client
			// "north" gives "New Record PayHistoryNORTH". A null client name throws here.
			await ErpWeb.Services.MyCode.Utils.SendMail(toEmail, toEmail2, "", "", 
				body,
				 "New Record PayHistory" + ClientName.ToUpper() + "" , true, "");}
			// This check sits outside the mail block, so an SMS is sent even when no mail address
			// was found.
			if(SmsAddress!="")
				await ErpWeb.Services.MyCode.Utils.SendSMS(SmsAddress,"New Record PayHistory Created at "+ClientName +"","","9421","","");

		}

		/// <summary>
		/// Same pattern as PayHistoryQpb, listing the PayItem fields.
		/// </summary>
		public async static Task PayItemQpb(PayItem Entity, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction, string Extra, bool Option)
		{
			string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
			string EmailAddress = "";
			string SmsAddress = "";
			(EmailAddress, SmsAddress) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(Entity._TableName, Entity.EntryID, EmailAddress, SmsAddress);
			if (EmailAddress!= "")
			{
			string body = "<h3>New PayItem Created at "+ EncodeMailText(ClientName) + "</h3>";
			body += "<h4 >EntryID :" + Entity.EntryID + "</h4>";
			if(CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) body += "<h4 >WhoCreated :" + EncodeMailText(Entity.CreatedBy) + "</h4>";
			if(CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) body += "<h4 >WhoUpdated :" + EncodeMailText(Entity.UpdatedBy) + "</h4>";
			if(CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) body += "<h4 >WhoDeleted :" + EncodeMailText(Entity.UpdatedBy) + "</h4>";
			body += "<h4 >PayItemName :" + EncodeMailText(Entity.PayItemName) + "</h4>";
			// A bool joined to a string prints as "True" or "False".
			body += "<h4 >IsTaxable :" + Entity.IsTaxable + "</h4>";
			body += "<h4 >IsDeduction :" + Entity.IsDeduction + "</h4>";
			if(Entity.ParentFK.HasValue) body += "<h4 >ParentFK :" + Entity.ParentFK.Value.ToString("0.") + "</h4>";
			if(Entity.ParentPercent.HasValue) body += "<h4 >ParentPercent :" + Entity.ParentPercent.Value.ToString("0.") + "</h4>";
			// FrequencyFrequencyFK must be loaded whenever FrequencyFK has a value, because its
			// name is read without a null check.
			if(Entity.FrequencyFK.HasValue) body += "<h4 >FrequencyFK :" + Entity.FrequencyFK + "&nbsp;" + EncodeMailText(Entity.FrequencyFrequencyFK.FrequencyName) + "</h4>";
			body += "<h4 >IsMandatory :" + Entity.IsMandatory + "</h4>";
			if(Entity.AccountChartFK.HasValue) body += "<h4 >AccountChartFK :" + Entity.AccountChartFK.Value.ToString("0.") + "</h4>";
			if(Entity.CustomerBankAccountFK.HasValue) body += "<h4 >CustomerBankAccountFK :" + Entity.CustomerBankAccountFK.Value.ToString("0.") + "</h4>";
			// Each of the thirteen month flags is always listed, whether true or false, so the
			// mail shows the full pay calendar.
			body += "<h4 >IsPaidInMonth01 :" + Entity.IsPaidInMonth01 + "</h4>";
			body += "<h4 >IsPaidInMonth02 :" + Entity.IsPaidInMonth02 + "</h4>";
			body += "<h4 >IsPaidInMonth03 :" + Entity.IsPaidInMonth03 + "</h4>";
			body += "<h4 >IsPaidInMonth04 :" + Entity.IsPaidInMonth04 + "</h4>";
			body += "<h4 >IsPaidInMonth05 :" + Entity.IsPaidInMonth05 + "</h4>";
			body += "<h4 >IsPaidInMonth06 :" + Entity.IsPaidInMonth06 + "</h4>";
			body += "<h4 >IsPaidInMonth07 :" + Entity.IsPaidInMonth07 + "</h4>";
			body += "<h4 >IsPaidInMonth08 :" + Entity.IsPaidInMonth08 + "</h4>";
			body += "<h4 >IsPaidInMonth09 :" + Entity.IsPaidInMonth09 + "</h4>";
			body += "<h4 >IsPaidInMonth10 :" + Entity.IsPaidInMonth10 + "</h4>";
			body += "<h4 >IsPaidInMonth11 :" + Entity.IsPaidInMonth11 + "</h4>";
			body += "<h4 >IsPaidInMonth12 :" + Entity.IsPaidInMonth12 + "</h4>";
			body += "<h4 >IsPaidInMonth13 :" + Entity.IsPaidInMonth13 + "</h4>";
			body += "<h4 >IsPaidBySchedule :" + Entity.IsPaidBySchedule + "</h4>";
			if(Entity.CurrencyFK.HasValue) body += "<h4 >CurrencyFK :" + Entity.CurrencyFK + "&nbsp;" + EncodeMailText(Entity.CurrencyCurrencyFK.CurrencyName) + "</h4>";
			if(Entity.PostingChartFK.HasValue) body += "<h4 >PostingChartFK :" + Entity.PostingChartFK.Value.ToString("0.") + "</h4>";
			if(Entity.SysRef != null) body += "<h4 >SysRef :" + EncodeMailText(Entity.SysRef) + "</h4>";
			body += "<h4 >IsExcluded :" + Entity.IsExcluded + "</h4>";
			body += "<h4 >IsApprovalRequired :" + Entity.IsApprovalRequired + "</h4>";
			body += "<h4 >AllowZero :" + Entity.AllowZero + "</h4>";
			if(Entity.DeductionBeneficiaryObkectsFK.HasValue) body += "<h4 >DeductionBeneficiaryObkectsFK :" + Entity.DeductionBeneficiaryObkectsFK.Value.ToString("0.") + "</h4>";
			if(Entity.DeductionBeneficiaryCustomerFK.HasValue) body += "<h4 >DeductionBeneficiaryCustomerFK :" + Entity.DeductionBeneficiaryCustomerFK.Value.ToString("0.") + "</h4>";
			// DateStarted is not nullable, so it is always printed. DateStopped appears only when
			// set.
			body += "<h4 >DateStarted :" + Entity.DateStarted.ToString("dd/MMM/yyyy") + "</h4>";
			if(Entity.DateStopped.HasValue) body += "<h4 >DateStopped :" + Entity.DateStopped.Value.ToString("dd/MMM/yyyy") + "</h4>";
			string toEmail = EmailAddress;
			string toEmail2 = await CommonBusinessLogic.GetUserEmail();

			await ErpWeb.Services.MyCode.Utils.SendMail(toEmail, toEmail2, "", "", 
				body,
				 "New Record PayItem" + ClientName.ToUpper() + "" , true, "");}
			if(SmsAddress!="")
				await ErpWeb.Services.MyCode.Utils.SendSMS(SmsAddress,"New Record PayItem Created at "+ClientName +"","","9421","","");

		}

		/// <summary>
		/// Same pattern as PayHistoryQpb, listing the PayItemSchedule fields.
		/// </summary>
		public async static Task PayItemScheduleQpb(PayItemSchedule Entity, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction, string Extra, bool Option)
		{
			string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
			string EmailAddress = "";
			string SmsAddress = "";
			(EmailAddress, SmsAddress) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(Entity._TableName, Entity.EntryID, EmailAddress, SmsAddress);
			if (EmailAddress!= "")
			{
			string body = "<h3>New PayItemSchedule Created at "+ EncodeMailText(ClientName) + "</h3>";
			body += "<h4 >EntryID :" + Entity.EntryID + "</h4>";
			if(CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) body += "<h4 >WhoCreated :" + EncodeMailText(Entity.CreatedBy) + "</h4>";
			if(CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) body += "<h4 >WhoUpdated :" + EncodeMailText(Entity.UpdatedBy) + "</h4>";
			if(CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) body += "<h4 >WhoDeleted :" + EncodeMailText(Entity.UpdatedBy) + "</h4>";
			body += "<h4 >PayItemName :" + EncodeMailText(Entity.PayItemName) + "</h4>";
			// Money fields here use "0.00" and keep two decimals. For example, 12.5 prints as
			// "12.50", unlike the whole-number amount in the PayHistory mail.
			body += "<h4 >Amount :" + Entity.Amount.ToString("0.00") + "</h4>";
			// Text fields in this block have no null check. A null value prints as an empty label
			// through EncodeMailText rather than being skipped.
			body += "<h4 >BankAccount :" + EncodeMailText(Entity.BankAccount) + "</h4>";
			body += "<h4 >BankName :" + EncodeMailText(Entity.BankName) + "</h4>";
			body += "<h4 >BankBrunch :" + EncodeMailText(Entity.BankBrunch) + "</h4>";
			body += "<h4 >BankLookUp :" + EncodeMailText(Entity.BankLookUp) + "</h4>";
			// The employee must be loaded, because FirstName and LastName are read without a
			// guard.
			body += "<h4 >EmployeeFK :" + Entity.EmployeeFK + "&nbsp;" + EncodeMailText(Entity.EmployeeEmployeeFK.FirstName) + "&nbsp;" + (Entity.EmployeeEmployeeFK.MiddleName!=null?EncodeMailText(Entity.EmployeeEmployeeFK.MiddleName) + "&nbsp;":"") + EncodeMailText(Entity.EmployeeEmployeeFK.LastName) + "</h4>";
			body += "<h4 >PayGradeFK :" + Entity.PayGradeFK + "</h4>";
			body += "<h4 >DateStarted :" + Entity.DateStarted.ToString("dd/MMM/yyyy") + "</h4>";
			if(Entity.DateStopped.HasValue) body += "<h4 >DateStopped :" + Entity.DateStopped.Value.ToString("dd/MMM/yyyy") + "</h4>";
			body += "<h4 >Remark :" + EncodeMailText(Entity.Remark) + "</h4>";
			body += "<h4 >ApprovalStatusDrop :" + EncodeMailText(Entity.ApprovalStatusDrop) + "</h4>";
			body += "<h4 >CountingMethodDrop :" + EncodeMailText(Entity.CountingMethodDrop) + "</h4>";
			body += "<h4 >BankAccountTypeDrop :" + EncodeMailText(Entity.BankAccountTypeDrop) + "</h4>";
			body += "<h4 >PeriodDrop :" + EncodeMailText(Entity.PeriodDrop) + "</h4>";
			body += "<h4 >WerePaid :" + EncodeMailText(Entity.WerePaid) + "</h4>";
			body += "<h4 >LastPeriod :" + EncodeMailText(Entity.LastPeriod) + "</h4>";
			if(Entity.CurrencyFK.HasValue) body += "<h4 >CurrencyFK :" + Entity.CurrencyFK + "&nbsp;" + EncodeMailText(Entity.CurrencyCurrencyFK.CurrencyName) + "</h4>";
			body += "<h4 >Attachment :" + EncodeMailText(Entity.Attachment) + "</h4>";
			// The three last-period amounts are printed unconditionally, so they must hold values.
			body += "<h4 >LastPeriodAmount :" + Entity.LastPeriodAmount.ToString("0.00") + "</h4>";
			body += "<h4 >LastPeriodBalance :" + Entity.LastPeriodBalance.ToString("0.00") + "</h4>";
			body += "<h4 >LastPeriodPaid :" + Entity.LastPeriodPaid.ToString("0.00") + "</h4>";
			if(Entity.BasedOnPayItemFK.HasValue) body += "<h4 >BasedOnPayItemFK :" + Entity.BasedOnPayItemFK.Value.ToString("0.") + "</h4>";
			if(Entity.PayItemPayItemFK.HasValue) body += "<h4 >PayItemPayItemFK :" + Entity.PayItemPayItemFK.Value.ToString("0.") + "</h4>";
			string toEmail = EmailAddress;
			string toEmail2 = await CommonBusinessLogic.GetUserEmail();

			await ErpWeb.Services.MyCode.Utils.SendMail(toEmail, toEmail2, "", "", 
				body,
				 "New Record PayItemSchedule" + ClientName.ToUpper() + "" , true, "");}
			if(SmsAddress!="")
				await ErpWeb.Services.MyCode.Utils.SendSMS(SmsAddress,"New Record PayItemSchedule Created at "+ClientName +"","","9421","","");

		}
	}



}
