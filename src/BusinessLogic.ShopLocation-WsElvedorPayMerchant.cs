/*
 * Sends email and SMS notifications after a record of one of four entity types is saved. Each
 * method first calls Utils.GetEmailSmsAddress with the record's table name and EntryID to get an
 * email address and a phone number, and an empty string for either one skips that channel. The
 * email body is an HTML fragment of labelled lines, with text fields passed through HtmlEncode and
 * most optional fields added only when they are non-null. Utils.SendMail sends it from the current
 * user's email address, with a subject made from Utils.TitleEmailAndSMS, the upper-cased client
 * name and the entity name. The shop-location method also adds links to attachment files it finds
 * in the client's upload folder on disk.
 */
using ErpWeb.Services.MyCode;
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models  
{
    public partial class BusinessLogic
    {
		
		  
		/// <summary>
		/// The action picks the audit line: Create adds CreatedBy, Edit adds UpdatedBy, and Delete
		/// adds DeletedBy. Any other action adds no audit line.
		/// </summary>
		public static async Task SaveAttachmentShopLocationShopLocationFK(ShopLocation shoplocation, Utils.CrudAction action)
        {
            // The client name goes into the upload folder path, the email subject and the SMS
            // text.
            string Client = Utils.GetClientName();

            // Both values start empty and are replaced by the pair that GetEmailSmsAddress
            // returns. An empty result means no recipient for that channel.
            string Host = "";
            string PhoneNumber = "";


            (Host, PhoneNumber) = await Utils.GetEmailSmsAddress(shoplocation._TableName, shoplocation.EntryID, Host, PhoneNumber);

            // The email branch runs only when an address was found. The SMS branch below is
            // checked on its own, so either one can run without the other.
            if (Host != "")
            {

                string MessageBody = "";

                MessageBody = "<strong>ShopLocation Added</strong><br>";
                MessageBody += "EntryID: " + shoplocation.EntryID + "<br>";
                if (action == Utils.CrudAction.Create) MessageBody += "CreatedBy: " + HttpUtility.HtmlEncode(shoplocation.CreatedBy) + "<br>";
                if (action == Utils.CrudAction.Edit) MessageBody += "UpdatedBy: " + HttpUtility.HtmlEncode(shoplocation.UpdatedBy) + "<br>";
                // A delete reads no separate deleted-by field. The user is taken from UpdatedBy.
                if (action == Utils.CrudAction.Delete) MessageBody += "DeletedBy: " + HttpUtility.HtmlEncode(shoplocation.UpdatedBy) + "<br>";
                // ShopFK is added with no null check, so the line always appears.
                MessageBody += "ShopFK: " + HttpUtility.HtmlEncode(shoplocation.ShopFK) + "<br>";
                if (shoplocation.LocationName != null) MessageBody += "LocationName: " + HttpUtility.HtmlEncode(shoplocation.LocationName) + "<br>";
                // If the value is numeric, "{0:n}" gives group separators and two decimals, so
                // 1234 becomes "1,234.00" under an en-US culture. A value that is not
                // IFormattable, such as a string, comes out unchanged before it is HTML-encoded.
                if (shoplocation.ShopAddress != null) MessageBody += "ShopAddress: " + HttpUtility.HtmlEncode(string.Format("{0:n}", shoplocation.ShopAddress)) + "<br>";
                if (shoplocation.ShopManager != null) MessageBody += "ShopManager: " + HttpUtility.HtmlEncode(string.Format("{0:n}", shoplocation.ShopManager)) + "<br>";
                if (shoplocation.NqrIssuedFK != null) MessageBody += "NqrIssuedFK: " + HttpUtility.HtmlEncode(string.Format("{0:n}", shoplocation.NqrIssuedFK)) + "<br>";
                if (shoplocation.SysRef != null) MessageBody += "SysRef: " + HttpUtility.HtmlEncode(shoplocation.SysRef) + "<br>";

                // This list is used only to test whether any attachment rows exist. The loop below
                // fetches the rows again.
                var AttachmentList = await shoplocation.ShopLocationAttachmentShopLocationFKs("Filename");
                if (AttachmentList.Any())
                {
                    AttachmentList = null;
                    // Files are expected under ~/UploadFiles/{Client}/{EntryID}, which MapPath
                    // turns into a physical path. This needs HttpContext.Current, so the method
                    // must run inside a web request.
                    var ServerPath = HttpContext.Current.Server.MapPath("~/UploadFiles/" + Client + "/" + shoplocation.EntryID);

                    // If the folder is missing, no attachment section is written, even when
                    // attachment rows exist.
                    if (Directory.Exists(ServerPath))
                    {

                        MessageBody += "<strong><u>ShopLocationAttachment</strong></u><br>";

                        string _APSPath = HttpContext.Current.Server.MapPath(Constants.AttachmentPath);
                        string HostURL = HttpContext.Current.Request.Url.Scheme + Uri.SchemeDelimiter + HttpContext.Current.Request.Url.Authority + "/";
                        string IntPath = ServerPath.Replace(_APSPath, HostURL).Replace(@"\", "/");


                        foreach (var att in await shoplocation.ShopLocationAttachmentShopLocationFKs("Filename"))
                        {
                            // Null entries in the list are skipped.
                            if (att != null)
                            {
                                string Filename = att.Filename;

                                // A link is written only for rows whose file exists in the folder,
                                // so rows with no file on disk do not appear.
                                if (File.Exists(Path.Combine(ServerPath, Filename)))
                                {
                                    // UrlEncode turns spaces into "+", which are then changed to
                                    // "%20", so "my file.pdf" becomes "my%20file.pdf". The URL is
                                    // attribute-encoded for the href and HTML-encoded for the
                                    // visible text.
                                    string URL = IntPath + "/" + HttpUtility.UrlEncode(Filename).Replace("+", "%20");
                                    MessageBody += "<hr> <a href='" + HttpUtility.HtmlAttributeEncode(URL) + "' target='_blank'>" + HttpUtility.HtmlEncode(URL) + "</a> <br>";

                                    Filename = null;
                                }
                            }

                        }
                    }
                }

                // The recipient is the address from GetEmailSmsAddress, and the sender is the
                // current user's email from CommonBusinessLogic.
                var To = Host;
                var From = await CommonBusinessLogic.GetUserEmail();
                // The subject ends with the entity name, so the four methods in this class can be
                // told apart by subject.
                await Utils.SendMail(
                    To,
                    From,
                    "",
                    "",
                    MessageBody,
                    Utils.TitleEmailAndSMS + Client.ToUpper() + " ShopLocation",
                    true,
                    "",
                    new string[] { }
                );
                To = null;
                From = null;
                MessageBody = null;
            }

            // The SMS is sent whenever a phone number was returned, whether or not an email was
            // sent.
            if (PhoneNumber != "")
            {

                // The SMS text is fixed apart from the client name and carries no field values
                // from the record.
                await Utils.SendSMS(
                    PhoneNumber,
                    "A shoplocation has been added in " + Client + " Entities",
                    "",
                    "TESTING",
                    "",
                    ""
                );
            }
        }
        
		  
		/// <summary>
		/// Works the same way as the shop-location method but has no attachment section. The body
		/// lists the balance-enquiry fields, and optional fields are added only when they are
		/// non-null.
		/// </summary>
		public static async Task SaveCalvetiaWebServiceCalrariaGetBalanceWsCalrariaApiFK(WsCalrariaGetBalance wsfcmbgetbalance, Utils.CrudAction action, string source, bool isApi)
        {
            string Client = Utils.GetClientName();

            string Host = "";
            string PhoneNumber = "";


            (Host, PhoneNumber) = await Utils.GetEmailSmsAddress(wsfcmbgetbalance._TableName, wsfcmbgetbalance.EntryID, Host, PhoneNumber);

            if (Host != "")
            {

                string MessageBody = "";

                MessageBody = "<strong>WebServiceCalrariaGetBalance Added</strong><br>";
                MessageBody += "EntryID: " + wsfcmbgetbalance.EntryID + "<br>";
                if (action == Utils.CrudAction.Create) MessageBody += "CreatedBy: " + HttpUtility.HtmlEncode(wsfcmbgetbalance.CreatedBy) + "<br>";
                if (action == Utils.CrudAction.Edit) MessageBody += "UpdatedBy: " + HttpUtility.HtmlEncode(wsfcmbgetbalance.UpdatedBy) + "<br>";
                if (action == Utils.CrudAction.Delete) MessageBody += "DeletedBy: " + HttpUtility.HtmlEncode(wsfcmbgetbalance.UpdatedBy) + "<br>";
                // WsCalrariaApiFK is added with no null check.
                MessageBody += "WsCalrariaApiFK: " + HttpUtility.HtmlEncode(wsfcmbgetbalance.WsCalrariaApiFK) + "<br>";
                if (wsfcmbgetbalance.AppId != null) MessageBody += "AppId: " + HttpUtility.HtmlEncode(wsfcmbgetbalance.AppId) + "<br>";
                // AppKey is shown masked in the email body when it is present.
                if (wsfcmbgetbalance.AppKey != null) MessageBody += "AppKey: ********" + "<br>";
                // AccountNumber is always added, and so is CustomerBankAccountFK below.
                MessageBody += "AccountNumber: " + HttpUtility.HtmlEncode(wsfcmbgetbalance.AccountNumber) + "<br>";
                // BalanceDate is read directly, so it is always written. The "dd/MM/yyyy" pattern
                // puts the day first, and "/" in a custom .NET date format is replaced by the
                // current culture's date separator.
                MessageBody += "BalanceDate: " + wsfcmbgetbalance.BalanceDate.ToString("dd/MM/yyyy") + "<br>";
                if (wsfcmbgetbalance.StatusCode != null) MessageBody += "StatusCode: " + HttpUtility.HtmlEncode(wsfcmbgetbalance.StatusCode) + "<br>";
                if (wsfcmbgetbalance.StatusMessage != null) MessageBody += "StatusMessage: " + HttpUtility.HtmlEncode(wsfcmbgetbalance.StatusMessage) + "<br>";
                // Balance amounts are formatted with "{0:n}" and are not HTML-encoded. For
                // example, 1234567.5 becomes "1,234,567.50" under an en-US culture.
                if (wsfcmbgetbalance.DrAvailableBalance != null) MessageBody += "DrAvailableBalance: " + string.Format("{0:n}", wsfcmbgetbalance.DrAvailableBalance) + "<br>";
                if (wsfcmbgetbalance.AccountName != null) MessageBody += "AccountName: " + HttpUtility.HtmlEncode(wsfcmbgetbalance.AccountName) + "<br>";
                if (wsfcmbgetbalance.Nuban != null) MessageBody += "Nuban: " + HttpUtility.HtmlEncode(wsfcmbgetbalance.Nuban) + "<br>";
                if (wsfcmbgetbalance.BankSortCode != null) MessageBody += "BankSortCode: " + HttpUtility.HtmlEncode(wsfcmbgetbalance.BankSortCode) + "<br>";
                if (wsfcmbgetbalance.AccountCurrency != null) MessageBody += "AccountCurrency: " + HttpUtility.HtmlEncode(wsfcmbgetbalance.AccountCurrency) + "<br>";
                // DateOfBalance is nullable, so .Value is read only after the null check.
                if (wsfcmbgetbalance.DateOfBalance != null) MessageBody += "DateOfBalance: " + wsfcmbgetbalance.DateOfBalance.Value.ToString("dd/MM/yyyy") + "<br>";
                MessageBody += "CustomerBankAccountFK: " + HttpUtility.HtmlEncode(wsfcmbgetbalance.CustomerBankAccountFK) + "<br>";
                if (wsfcmbgetbalance.SysRef != null) MessageBody += "SysRef: " + HttpUtility.HtmlEncode(wsfcmbgetbalance.SysRef) + "<br>";
                // The credit and book balances follow the same rule: each one is formatted only
                // when it has a value.
                if (wsfcmbgetbalance.CrAvailableBalance != null) MessageBody += "CrAvailableBalance: " + string.Format("{0:n}", wsfcmbgetbalance.CrAvailableBalance) + "<br>";
                if (wsfcmbgetbalance.DrBookBalance != null) MessageBody += "DrBookBalance: " + string.Format("{0:n}", wsfcmbgetbalance.DrBookBalance) + "<br>";
                if (wsfcmbgetbalance.CrBookBalance != null) MessageBody += "CrBookBalance: " + string.Format("{0:n}", wsfcmbgetbalance.CrBookBalance) + "<br>";

                var To = Host;
                var From = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(
                    To,
                    From,
                    "",
                    "",
                    MessageBody,
                    Utils.TitleEmailAndSMS + Client.ToUpper() + " WsCalrariaGetBalance",
                    true,
                    "",
                    new string[] { }
                );
                To = null;
                From = null;
                MessageBody = null;
            }

            if (PhoneNumber != "")
            {

                await Utils.SendSMS(
                    PhoneNumber,
                    "A wsfcmbgetbalance has been added in " + Client + " Entities",
                    "",
                    "TESTING",
                    "",
                    ""
                );
            }
        }
        
		  
		/// <summary>
		/// Builds the notification for one statement transaction row, following the same flow as
		/// the balance method. Amount, RecordType, TransactionDate and Balance are always written,
		/// and the other fields only when non-null.
		/// </summary>
		public static async Task SaveCalvetiaWebServiceCalrariaGetStatementTransWsCalrariaGetStatementFK(WsCalrariaGetStatementTrans wsfcmbgetstatementtrans, Utils.CrudAction action, string source, bool isApi)
        {
            string Client = Utils.GetClientName();

            string Host = "";
            string PhoneNumber = "";


            (Host, PhoneNumber) = await Utils.GetEmailSmsAddress(wsfcmbgetstatementtrans._TableName, wsfcmbgetstatementtrans.EntryID, Host, PhoneNumber);

            if (Host != "")
            {

                string MessageBody = "";

                MessageBody = "<strong>WebServiceCalrariaGetStatementTrans Added</strong><br>";
                MessageBody += "EntryID: " + wsfcmbgetstatementtrans.EntryID + "<br>";
                if (action == Utils.CrudAction.Create) MessageBody += "CreatedBy: " + HttpUtility.HtmlEncode(wsfcmbgetstatementtrans.CreatedBy) + "<br>";
                if (action == Utils.CrudAction.Edit) MessageBody += "UpdatedBy: " + HttpUtility.HtmlEncode(wsfcmbgetstatementtrans.UpdatedBy) + "<br>";
                if (action == Utils.CrudAction.Delete) MessageBody += "DeletedBy: " + HttpUtility.HtmlEncode(wsfcmbgetstatementtrans.UpdatedBy) + "<br>";
                MessageBody += "WsCalrariaGetStatementFK: " + HttpUtility.HtmlEncode(wsfcmbgetstatementtrans.WsCalrariaGetStatementFK) + "<br>";
                // Amount is added with no null check and formatted with "{0:n}", which uses group
                // separators and two decimals.
                MessageBody += "Amount: " + string.Format("{0:n}", wsfcmbgetstatementtrans.Amount) + "<br>";
                if (wsfcmbgetstatementtrans.Narration != null) MessageBody += "Narration: " + HttpUtility.HtmlEncode(wsfcmbgetstatementtrans.Narration) + "<br>";
                MessageBody += "RecordType: " + HttpUtility.HtmlEncode(wsfcmbgetstatementtrans.RecordType) + "<br>";
                MessageBody += "TransactionDate: " + wsfcmbgetstatementtrans.TransactionDate.ToString("dd/MM/yyyy") + "<br>";
                // ValueDate is nullable and uses the same day-first pattern as TransactionDate.
                if (wsfcmbgetstatementtrans.ValueDate != null) MessageBody += "ValueDate: " + wsfcmbgetstatementtrans.ValueDate.Value.ToString("dd/MM/yyyy") + "<br>";
                // Balance is always written, in the same numeric format as Amount.
                MessageBody += "Balance: " + string.Format("{0:n}", wsfcmbgetstatementtrans.Balance) + "<br>";
                if (wsfcmbgetstatementtrans.SysRef != null) MessageBody += "SysRef: " + HttpUtility.HtmlEncode(wsfcmbgetstatementtrans.SysRef) + "<br>";
                if (wsfcmbgetstatementtrans.TransPartyBankSortcode != null) MessageBody += "TransPartyBankSortcode: " + HttpUtility.HtmlEncode(wsfcmbgetstatementtrans.TransPartyBankSortcode) + "<br>";
                if (wsfcmbgetstatementtrans.TransPartyBankAccountNumber != null) MessageBody += "TransPartyBankAccountNumber: " + HttpUtility.HtmlEncode(wsfcmbgetstatementtrans.TransPartyBankAccountNumber) + "<br>";
                // The email and phone CSV fields are HTML-encoded as single strings. They are not
                // split into separate values.
                if (wsfcmbgetstatementtrans.TransPartyEmailCsv != null) MessageBody += "TransPartyEmailCsv: " + HttpUtility.HtmlEncode(wsfcmbgetstatementtrans.TransPartyEmailCsv) + "<br>";
                if (wsfcmbgetstatementtrans.TransPartyPhoneCsv != null) MessageBody += "TransPartyPhoneCsv: " + HttpUtility.HtmlEncode(wsfcmbgetstatementtrans.TransPartyPhoneCsv) + "<br>";
                if (wsfcmbgetstatementtrans.BankUniqueID != null) MessageBody += "BankUniqueID: " + HttpUtility.HtmlEncode(wsfcmbgetstatementtrans.BankUniqueID) + "<br>";
                // The nullable foreign key goes through "{0:n}" and is then HTML-encoded. A
                // numeric key such as 42 would come out as "42.00" under an en-US culture.
                if (wsfcmbgetstatementtrans.TransPartyBankAccountFK != null) MessageBody += "TransPartyBankAccountFK: " + HttpUtility.HtmlEncode(string.Format("{0:n}", wsfcmbgetstatementtrans.TransPartyBankAccountFK)) + "<br>";

                var To = Host;
                var From = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(
                    To,
                    From,
                    "",
                    "",
                    MessageBody,
                    Utils.TitleEmailAndSMS + Client.ToUpper() + " WsCalrariaGetStatementTrans",
                    true,
                    "",
                    new string[] { }
                );
                To = null;
                From = null;
                MessageBody = null;
            }

            if (PhoneNumber != "")
            {

                await Utils.SendSMS(
                    PhoneNumber,
                    "A wsfcmbgetstatementtrans has been added in " + Client + " Entities",
                    "",
                    "TESTING",
                    "",
                    ""
                );
            }
        }
        
		  
		/// <summary>
		/// Builds the notification for a merchant payment record, following the same flow as the
		/// balance and statement methods. WsCalrariaApiFK is the only field written with no null
		/// check apart from EntryID.
		/// </summary>
		public static async Task SaveCalvetiaWebServiceElvedorPayMerchantWsCalrariaApiFK(WsElvedorPayMerchant wsgtbpaymerchant, Utils.CrudAction action, string source, bool isApi)
        {
            string Client = Utils.GetClientName();

            string Host = "";
            string PhoneNumber = "";


            (Host, PhoneNumber) = await Utils.GetEmailSmsAddress(wsgtbpaymerchant._TableName, wsgtbpaymerchant.EntryID, Host, PhoneNumber);

            if (Host != "")
            {

                string MessageBody = "";

                MessageBody = "<strong>WebServiceElvedorPayMerchant Added</strong><br>";
                MessageBody += "EntryID: " + wsgtbpaymerchant.EntryID + "<br>";
                if (action == Utils.CrudAction.Create) MessageBody += "CreatedBy: " + HttpUtility.HtmlEncode(wsgtbpaymerchant.CreatedBy) + "<br>";
                if (action == Utils.CrudAction.Edit) MessageBody += "UpdatedBy: " + HttpUtility.HtmlEncode(wsgtbpaymerchant.UpdatedBy) + "<br>";
                if (action == Utils.CrudAction.Delete) MessageBody += "DeletedBy: " + HttpUtility.HtmlEncode(wsgtbpaymerchant.UpdatedBy) + "<br>";
                MessageBody += "WsCalrariaApiFK: " + HttpUtility.HtmlEncode(wsgtbpaymerchant.WsCalrariaApiFK) + "<br>";
                if (wsgtbpaymerchant.AppId != null) MessageBody += "AppId: " + HttpUtility.HtmlEncode(wsgtbpaymerchant.AppId) + "<br>";
                // AppKey is masked the same way as in the balance notification, so the stored key
                // never appears in the email.
                if (wsgtbpaymerchant.AppKey != null) MessageBody += "AppKey: ********" + "<br>";
                if (wsgtbpaymerchant.Mcc != null) MessageBody += "Mcc: " + HttpUtility.HtmlEncode(wsgtbpaymerchant.Mcc) + "<br>";
                if (wsgtbpaymerchant.Rrr != null) MessageBody += "Rrr: " + HttpUtility.HtmlEncode(wsgtbpaymerchant.Rrr) + "<br>";
                if (wsgtbpaymerchant.Reference != null) MessageBody += "Reference: " + HttpUtility.HtmlEncode(wsgtbpaymerchant.Reference) + "<br>";
                if (wsgtbpaymerchant.TransactionReference != null) MessageBody += "TransactionReference: " + HttpUtility.HtmlEncode(wsgtbpaymerchant.TransactionReference) + "<br>";
                // TransactionDate is nullable in this type, so .Value is read only after the null
                // check.
                if (wsgtbpaymerchant.TransactionDate != null) MessageBody += "TransactionDate: " + wsgtbpaymerchant.TransactionDate.Value.ToString("dd/MM/yyyy") + "<br>";
                // Amount is optional here and uses the same "{0:n}" format as the other amounts.
                if (wsgtbpaymerchant.Amount != null) MessageBody += "Amount: " + string.Format("{0:n}", wsgtbpaymerchant.Amount) + "<br>";
                if (wsgtbpaymerchant.Status != null) MessageBody += "Status: " + HttpUtility.HtmlEncode(wsgtbpaymerchant.Status) + "<br>";
                if (wsgtbpaymerchant.SysRef != null) MessageBody += "SysRef: " + HttpUtility.HtmlEncode(wsgtbpaymerchant.SysRef) + "<br>";
                if (wsgtbpaymerchant.StatusCode != null) MessageBody += "StatusCode: " + HttpUtility.HtmlEncode(wsgtbpaymerchant.StatusCode) + "<br>";
                // StatusFK is HTML-encoded directly, without the numeric formatting applied to the
                // shop-location foreign keys.
                if (wsgtbpaymerchant.StatusFK != null) MessageBody += "StatusFK: " + HttpUtility.HtmlEncode(wsgtbpaymerchant.StatusFK) + "<br>";

                var To = Host;
                var From = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(
                    To,
                    From,
                    "",
                    "",
                    MessageBody,
                    Utils.TitleEmailAndSMS + Client.ToUpper() + " WsElvedorPayMerchant",
                    true,
                    "",
                    new string[] { }
                );
                To = null;
                From = null;
                MessageBody = null;
            }

            // As in the other methods, the SMS depends only on the phone number returned by
            // GetEmailSmsAddress.
            if (PhoneNumber != "")
            {

                // The text uses the parameter name as the entity label, followed by the client
                // name.
                await Utils.SendSMS(
                    PhoneNumber,
                    "A wsgtbpaymerchant has been added in " + Client + " Entities",
                    "",
                    "TESTING",
                    "",
                    ""
                );
            }
        }
        
		
	}

    
}
