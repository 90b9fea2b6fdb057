/*
 * Sends notification email and SMS for probate records after a create, edit or delete, as static
 * async members of the partial BusinessLogic class. Each method with a body follows the same path.
 * It fetches the client name, looks up email and SMS recipients by the record's table name and
 * EntryID, and builds an HTML body of labelled fields. It then awaits SendMail with the current
 * user in copy, then awaits SendSMS with a short fixed message. Email and SMS are decided
 * separately, so a record can get either, both or neither.
 */
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Data.SqlTypes;
using static System.Net.Mime.MediaTypeNames;
using System.Linq.Expressions;
using System.Net.Http.Headers;
using System.Net.Http;
using System.Threading.Tasks;
using System;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
   
	#region Request For Quote	
		//INSERT
		public static async Task RequestForQuoteEmailSMS(RequestForQuotes _requestforquotes, CrudAction _crudaction)
		{			
	
		}
		
    #endregion	
	
	#region Requisition	
		//INSERT
		public static async Task RequisitionEmailSMS(Requisitions _requisitions, CrudAction _crudaction)
		{			
	
		   
		}
		
    #endregion	
	
	
	#region Invoice	
		//INSERT
		public static async Task InvoiceEmailSMS(Invoices _invoices, CrudAction _crudaction)
		{			
			
			
	
		}
		
    #endregion	
	

	#region Statement	
		//INSERT
		public static async Task StatementEmailSMS(Statements _statements, CrudAction _crudaction)
		{			
	
		}
		
    #endregion	
	#region UserTimesheet		
		//INSERT
		public static async Task UserTimesheetEmailSMS(UserTimesheet _usertimesheet, CrudAction _crudaction)
		{					   
	   
		   
    
		}
    #endregion	
    
                
        
        
    #region ClaimInvoice	
	   //INSERT	   
	   public static async Task ClaimInvoiceEmailSMS(ClaimInvoice _claiminvoice, CrudAction _crudaction)
		{
		
	    }
	#endregion	


    #region LeaveApplication		
		//INSERT
		public static async Task LeaveApplicationEmailSMS(LeaveApplications _leaveapplications, CrudAction _crudaction)
		{			
	       
		   
		}
    #endregion	



    #region VisitorBook
	  //PROBATE ASSETS BANK

        //INSERT        
        public static async Task ProbateAssetsBankInsertEmailSMS(ProbateAssetsBank _probateassetsbank)
        {
            
        }	
	
	  //EDIT
        public static async Task ProbateAssetsBankUpdateEmailSMS(ProbateAssetsBank _probateassetsbank)
        {
            
        }

       //DELETE
        public static async Task ProbateAssetsBankDeleteEmailSMS(ProbateAssetsBank _probateassetsbank)
        {
           
        }		
		
	
	  //PROBATE ASSETS COMPANIES

        //INSERT        
        public static async Task ProbateAssetsCompaniesInsertEmailSMS(ProbateAssetsCompany _probateassetscompany)
        {
           
        }	
	
	  //EDIT
        public static async Task ProbateAssetsCompaniesUpdateEmailSMS(ProbateAssetsCompany _probateassetscompany)
        {
            
        }

       //DELETE
        public static async Task ProbateAssetsCompaniesDeleteEmailSMS(ProbateAssetsCompany _probateassetscompany)
        {
            
        }		
		

        # region Probate Assets Vehicles
        // INSERT
        public static async Task ProbateAssetsVehiclesEmailSMS(ProbateAssetsVehicles _probateassetsvehicles, CrudAction _crudaction)
        {
            // Fetched once and used twice: upper-cased in the email sender name, and as given in
            // the SMS text.
            string _clientname = GetClientName();
            // Both addresses start as "" and are passed to GetEmailSmsAddress; its returned tuple
            // then overwrites both locals, so the looked-up values, not these initial ones, decide
            // which channels run.
            string _emailAddress = "";
            string _smsAddress = "";
            (_emailAddress, _smsAddress) = await GetEmailSmsAddress(_probateassetsvehicles._TableName, _probateassetsvehicles.EntryID, _emailAddress, _smsAddress); // Get email and sms addresses

            // Only a result exactly equal to "" skips the email; any other value, including
            // whitespace, goes on to SendMail.
            if (_emailAddress != "")

            {
                string _subject = "";
                string _content = "";

                // The body opens with an HTML head and inline style, then each field is appended
                // followed by a <br>, so every field renders on its own line.
                _content = "<html> <head> <meta charset='utf-8'> <style> body {background-color:#ffffff; font-size:10pt;} th {background-color:#dddddd;text-align:left;}</style> </head> <body>";
				_content = _content + "Entry ID : " + _probateassetsvehicles.EntryID.ToString() + "<br>";
				
				// These are three separate ifs on one enum value, so at most one "By" line is
				// added; an action other than Create, Edit or Delete adds none.
				if (_crudaction == CrudAction.Create)
                    _content = _content + "Created By : " + _probateassetsvehicles.CreatedBy.ToString() + "<br>"; //Created By :

				
                if (_crudaction == CrudAction.Edit)
                    _content = _content + "Updated By : " + _probateassetsvehicles.UpdatedBy.ToString() + "<br>"; //Updated By :
                    
                
                // A delete prints whatever UpdatedBy holds when this is called, since the record
                // has no separate deleter field here.
                if (_crudaction == CrudAction.Delete)
                    _content = _content + "Deleted By : " + _probateassetsvehicles.UpdatedBy.ToString() + "<br>"; //Deleted By :
                    

				
                // Probate and Vehicle are printed as raw key numbers, not looked-up names, and
                // these three lines appear for every record, unlike the null-checked fields below.
                _content = _content + "Probate : " + _probateassetsvehicles.ProbateFK.ToString() + "<br>";
                _content = _content + "Vehicle : " + _probateassetsvehicles.VehicleFK.ToString() + "<br>";
                // Plain ToString keeps the full value with culture-dependent separators, unlike
                // the "0" format used for amounts in the other methods.
                _content = _content + "Current Valuation : " + _probateassetsvehicles.CurrentValuation.ToString() + "<br>";                
                // Optional fields are added only when non-null; an empty Notes string still
                // produces a "Notes : " line with nothing after it.
                if (_probateassetsvehicles.Notes != null) _content = _content + "Notes : " + _probateassetsvehicles.Notes + "<br>";
                // The nullable key is unwrapped with .Value only after the null check, and "0"
                // prints it with no decimals, e.g. 42 gives "42".
                if (_probateassetsvehicles.ProbateAttachmentFK != null ) _content = _content + "Attachment : " + _probateassetsvehicles.ProbateAttachmentFK.Value.ToString("0") + "<br>";
                if (_probateassetsvehicles.SysRef != null) _content = _content + "SysRef : " +  _probateassetsvehicles.SysRef + "<br>";

                string _to = _emailAddress;
                // The current user's address goes in copy, so whoever made the change gets the
                // same message as the looked-up recipient.
                string _cc = await CommonBusinessLogic.GetUserEmail();
                string _bcc = "";
                // The client name is upper-cased into the display name, e.g. "north" becomes
                // "NORTH Service" before the fixed mailbox.
                string _emailfrom = _clientname.ToUpper() + " Service <do_not_reply@mailer.example>"; 
                bool _appendClientNameToSubject = true;
                // No attachments are sent: the path is empty and the name array has zero entries.
                string _attachmentpath = "";
                string[] _attachmentnames = {};
                // Awaited before the SMS check, so the SMS waits for the email to finish and is
                // not reached if SendMail throws.
                await SendMail(_to, _cc, _bcc, _subject, _content, _emailfrom, _appendClientNameToSubject, _attachmentpath, _attachmentnames); // Send email
            }

                // Checked independently of the email, so an SMS goes out even when no email
                // address was found.
                if (_smsAddress != "") 
                {
					// The SMS carries only a fixed phrase and the client name, no record fields;
					// the four trailing "" arguments are passed empty.
					await SendSMS(_smsAddress, "Probate Assets Vehicles Updated : " + _clientname + ".", "", "", "", "");
                }
        }
        #endregion
		
		
        #region Probate Assets Vehicles Distribution		
		// INSERT
        public static async Task ProbateAssetsVehiclesDistributionEmailSMS(ProbateAssetsVehiclesDistribution _probateassetsvehiclesdistribution, CrudAction _crudaction)
        {
          
		}

        /// <summary>
        /// Same flow as the vehicle method, but for a distribution row that links a vehicle asset
        /// to a relative with an amount due.
        /// </summary>
        public static async Task ProbateAssetsVehiclesDistributionEmailSMS(ProbateAssetsVehiclesDistribution _probateassetsvehiclesdistribution, CrudAction _crudaction, string _remarks, bool _notify)
        {
            string _clientname = GetClientName();
            string _emailAddress = "";
            string _smsAddress = "";
            (_emailAddress, _smsAddress) = await GetEmailSmsAddress(_probateassetsvehiclesdistribution._TableName, _probateassetsvehiclesdistribution.EntryID, _emailAddress, _smsAddress); // Get email and sms addresses

            if (_emailAddress != "")
            {
                string _subject = "";
                string _content = "";

                _content = "<html> <head> <meta charset='utf-8'> <style> body {background-color:#ffffff; font-size:10pt;} th {background-color:#dddddd;text-align:left;}</style> </head> <body>";
                _content = _content + "Entry ID : " + _probateassetsvehiclesdistribution.EntryID.ToString() + "<br>";

                // As above, at most one of these three lines is added, and Delete reads UpdatedBy.
                if (_crudaction == CrudAction.Create)
                    _content = _content + "Created By : " + _probateassetsvehiclesdistribution.CreatedBy.ToString() + "<br>"; //Created By :

                if (_crudaction == CrudAction.Edit)
                    _content = _content + "Updated By : " + _probateassetsvehiclesdistribution.UpdatedBy.ToString() + "<br>"; //Updated By :

                if (_crudaction == CrudAction.Delete)
                    _content = _content + "Deleted By : " + _probateassetsvehiclesdistribution.UpdatedBy.ToString() + "<br>"; //Deleted By :

                // Both links are printed as key numbers; there is no null check, so these two
                // lines always appear.
                _content = _content + "Probate Assets Vehicle : " + _probateassetsvehiclesdistribution.ProbateAssetsVehiclesFK.ToString() + "<br>";
                _content = _content + "Relative : " + _probateassetsvehiclesdistribution.ProbateRelativesFK.ToString() + "<br>";
                // "0" rounds to a whole number, e.g. an amount of 250.75 prints as "251", so cents
                // are not shown in the email.
                _content = _content + "Amount Due : " + _probateassetsvehiclesdistribution.AmountDue.ToString("0") + "<br>";
                // SysRef is the only optional field for distributions and is added only when
                // non-null.
                if (_probateassetsvehiclesdistribution.SysRef != null) _content = _content + "SysRef : " + _probateassetsvehiclesdistribution.SysRef + "<br>";

                string _to = _emailAddress;
                // The acting user is copied on the email, as in the other methods.
                string _cc = await CommonBusinessLogic.GetUserEmail();
                string _bcc = "";
                string _emailfrom = _clientname.ToUpper() + " Service <do_not_reply@mailer.example>";
                bool _appendClientNameToSubject = true;
                string _attachmentpath = "";
                string[] _attachmentnames = {};
                // Awaited before the SMS step, so a failure here stops the SMS from being sent.
                await SendMail(_to, _cc, _bcc, _subject, _content, _emailfrom, _appendClientNameToSubject, _attachmentpath, _attachmentnames); // Send email
            }

            // Runs whether or not an email was sent.
            if (_smsAddress != "")
            {
                // The fixed phrase names the distribution so the text can be told apart from the
                // vehicle asset SMS.
                await SendSMS(_smsAddress, "Probate Assets Vehicles Distribution Updated : " + _clientname + ".", "", "", "", "");
            }
        }
		#endregion

		#region Probate Expenses
        // INSERT
        public static async Task ProbateExpensesEmailSMS(ProbateExpenses _probateexpenses, CrudAction _crudaction)
        {
                        	  
        }

        /// <summary>
        /// Builds the expense notification with the most fields of this set: fixed estimate fields
        /// plus optional actual figures, dates, notes and attachment.
        /// </summary>
        public static async Task ProbateExpensesEmailSMS(ProbateExpenses _probateexpenses, CrudAction _crudaction, string _remarks, bool _notify)
        {
            string _clientname = GetClientName();
            string _emailAddress = "";
            string _smsAddress = "";
            (_emailAddress, _smsAddress) = await GetEmailSmsAddress(_probateexpenses._TableName, _probateexpenses.EntryID, _emailAddress, _smsAddress); // Get email and sms addresses

            if (_emailAddress != "")
            {
                string _subject = "";
                string _content = "";

                _content = "<html> <head> <meta charset='utf-8'> <style> body {background-color:#ffffff; font-size:10pt;} th {background-color:#dddddd;text-align:left;}</style> </head> <body>";
                _content = _content + "Entry ID : " + _probateexpenses.EntryID.ToString() + "<br>";

                // Exactly one or no "By" line is added, depending on the action; Delete uses
                // UpdatedBy.
                if (_crudaction == CrudAction.Create)
                    _content = _content + "Created By : " + _probateexpenses.CreatedBy.ToString() + "<br>"; //Created By :

                if (_crudaction == CrudAction.Edit)
                    _content = _content + "Updated By : " + _probateexpenses.UpdatedBy.ToString() + "<br>"; //Updated By :

                if (_crudaction == CrudAction.Delete)
                    _content = _content + "Deleted By : " + _probateexpenses.UpdatedBy.ToString() + "<br>"; //Deleted By :

                // Probate and expense type are shown as key numbers and always appear.
                _content = _content + "Probate : " + _probateexpenses.ProbateFK.ToString() + "<br>";
                _content = _content + "Expense Type : " + _probateexpenses.ExpenseTypeFK.ToString() + "<br>";
                // The estimate is rounded to whole units by "0", e.g. 99.4 prints as "99" and 99.6
                // as "100".
                _content = _content + "Estimated Amount : " + _probateexpenses.EstimatedAmount.ToString("0") + "<br>";
                // The date is printed as a four-digit year, then two-digit month and day separated
                // by dashes; .Value is read only after the null check, and any time part is
                // dropped.
                if (_probateexpenses.EstimatedDate != null) _content = _content + "Estimated Date : " + _probateexpenses.EstimatedDate.Value.ToString("yyyy-MM-dd") + "<br>";
                // Actual amount and date are checked separately, so either can appear without the
                // other.
                if (_probateexpenses.ActualAmount != null) _content = _content + "Actual Amount : " + _probateexpenses.ActualAmount.Value.ToString("0") + "<br>";
                if (_probateexpenses.ActualDate != null) _content = _content + "Actual Date : " + _probateexpenses.ActualDate.Value.ToString("yyyy-MM-dd") + "<br>";
                if (_probateexpenses.Notes != null) _content = _content + "Notes : " + _probateexpenses.Notes + "<br>";
                // The attachment key is printed with "0", giving a plain integer with no
                // separators.
                if (_probateexpenses.ProbateAttachmentFK != null) _content = _content + "Attachment : " + _probateexpenses.ProbateAttachmentFK.Value.ToString("0") + "<br>";
                if (_probateexpenses.SysRef != null) _content = _content + "SysRef : " + _probateexpenses.SysRef + "<br>";

                string _to = _emailAddress;
                // The current user's address is placed in copy.
                string _cc = await CommonBusinessLogic.GetUserEmail();
                string _bcc = "";
                string _emailfrom = _clientname.ToUpper() + " Service <do_not_reply@mailer.example>";
                bool _appendClientNameToSubject = true;
                string _attachmentpath = "";
                string[] _attachmentnames = {};
                // The email is awaited first; an exception here prevents the SMS below.
                await SendMail(_to, _cc, _bcc, _subject, _content, _emailfrom, _appendClientNameToSubject, _attachmentpath, _attachmentnames); // Send email
            }

            // The SMS depends only on the SMS address, not on whether an email was sent.
            if (_smsAddress != "")
            {
                // The text names expenses and the client only; amounts and dates go out by email
                // alone.
                await SendSMS(_smsAddress, "Probate Expenses Updated : " + _clientname + ".", "", "", "", "");
            }
        }
	    #endregion
		
        #region Probate Expenses Distribution		
		// INSERT
        public static async Task ProbateExpensesDistributionEmailSMS(ProbateExpensesDistribution _probateexpensesdistribution, CrudAction _crudaction)
        {
            
		}

        /// <summary>
        /// Same pattern for an expense distribution row, which links an expense to a relative with
        /// an amount due.
        /// </summary>
        public static async Task ProbateExpensesDistributionEmailSMS(ProbateExpensesDistribution _probateexpensesdistribution, CrudAction _crudaction, string _remarks, bool _notify)
        {
            string _clientname = GetClientName();
            string _emailAddress = "";
            string _smsAddress = "";
            (_emailAddress, _smsAddress) = await GetEmailSmsAddress(_probateexpensesdistribution._TableName, _probateexpensesdistribution.EntryID, _emailAddress, _smsAddress); // Get email and sms addresses

            if (_emailAddress != "")
            {
                string _subject = "";
                string _content = "";

                _content = "<html> <head> <meta charset='utf-8'> <style> body {background-color:#ffffff; font-size:10pt;} th {background-color:#dddddd;text-align:left;}</style> </head> <body>";
                _content = _content + "Entry ID : " + _probateexpensesdistribution.EntryID.ToString() + "<br>";

                // At most one action line is added, and Delete again prints UpdatedBy.
                if (_crudaction == CrudAction.Create)
                    _content = _content + "Created By : " + _probateexpensesdistribution.CreatedBy.ToString() + "<br>"; //Created By :

                if (_crudaction == CrudAction.Edit)
                    _content = _content + "Updated By : " + _probateexpensesdistribution.UpdatedBy.ToString() + "<br>"; //Updated By :

                if (_crudaction == CrudAction.Delete)
                    _content = _content + "Deleted By : " + _probateexpensesdistribution.UpdatedBy.ToString() + "<br>"; //Deleted By :

                // The expense and relative links are printed as raw keys on every email.
                _content = _content + "Probate Expense : " + _probateexpensesdistribution.ProbateExpensesFK.ToString() + "<br>";
                _content = _content + "Relative : " + _probateexpensesdistribution.ProbateRelativesFK.ToString() + "<br>";
                // "0" drops decimals with rounding, e.g. 10.5 prints as "11" and 10.4 as "10".
                _content = _content + "Amount Due : " + _probateexpensesdistribution.AmountDue.ToString("0") + "<br>";
                if (_probateexpensesdistribution.SysRef != null) _content = _content + "SysRef : " + _probateexpensesdistribution.SysRef + "<br>";

                string _to = _emailAddress;
                // The acting user's address is used as the copy recipient.
                string _cc = await CommonBusinessLogic.GetUserEmail();
                string _bcc = "";
                string _emailfrom = _clientname.ToUpper() + " Service <do_not_reply@mailer.example>";
                bool _appendClientNameToSubject = true;
                string _attachmentpath = "";
                string[] _attachmentnames = {};
                // Awaited before the SMS check, so the two sends happen one after the other, never
                // together.
                await SendMail(_to, _cc, _bcc, _subject, _content, _emailfrom, _appendClientNameToSubject, _attachmentpath, _attachmentnames); // Send email
            }

            // Independent of the email branch above.
            if (_smsAddress != "")
            {
                // The fixed text names the expense distribution and the client, so the recipient
                // can tell which kind of record changed.
                await SendSMS(_smsAddress, "Probate Expenses Distribution Updated : " + _clientname + ".", "", "", "", "");
            }
        }
		#endregion

        #region Probate Liabilities
        // INSERT
        public static async Task ProbateLiabilitiesEmailSMS(ProbateLiabilities _probateliabilities, CrudAction _crudaction)
        {
            
        }
#endregion

    #endregion

    }    
    
       

}
