/*
 * Builds HTML notification mails and short SMS texts for WsUniversalRequest,
 * WsUniversalRequestTrans, MdaPayment and WsRegencyRequest records. These are instance methods,
 * yet none of them reads instance state. Each one looks up recipients through
 * Utils.GetEmailSmsAddress using the record's table name and entry ID. When an email address comes
 * back, it concatenates a body of bold labels and values, then sends it with Utils.SendMail under
 * a subject built from the upper-cased client name. When a mobile number comes back, it sends a
 * fixed SMS. The email and SMS checks are independent.
 */
using System;
using System.Web;
using System.Linq;
using ErpWeb.Services.MyCode;

using Newtonsoft.Json;
using System.Net.NetworkInformation;
using System.Net.Http;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
  public partial class BusinessLogic
  { 
    /// <summary>
    /// Sends the mail and SMS for a WsUniversalRequest record. It covers the same fields as the
    /// static WsUniversalRequest method, but with different labels, plain concatenation, and a date
    /// format that uses the abbreviated month name.
    /// </summary>
    public async Task SendUniversalRequestMail(WsUniversalRequest finRec, Utils.CrudAction act)
    {
      // The client name goes upper-cased into the subject and unchanged into the SMS.
      string CliName = Utils.GetClientName();
      // These empty strings are both the inputs to the lookup and the no-recipient value tested
      // after it.
      string Emailadd = "";
      string SMSadd = "";

      (Emailadd, SMSadd) = await Utils.GetEmailSmsAddress(finRec._TableName, finRec.EntryID, Emailadd, SMSadd);

      // The body is built only when the lookup returned a non-empty email address.
      if (Emailadd != "")
      {
        // The fixed intro sentence comes first, and every detail line after it starts with a line
        // break.
        string body = "Details of YRKB Insurance received into ice.";
        body += "<br/><b>Entry Id:</b> " + finRec.EntryID.ToString() + "<br/>";
        // Only one of these three lines can match, because the action is a single value. Edit and
        // Delete both report UpdatedBy, and any other action adds no actor line.
        if (act == Utils.CrudAction.Create) body += "<b>Created By:</b> " + finRec.CreatedBy.ToString() + "<br/>";
        if (act == Utils.CrudAction.Edit) body += "<b>Modified By:</b> " + finRec.UpdatedBy.ToString() + "<br/>";
        if (act == Utils.CrudAction.Delete) body += "<b>Deleted By:</b> " + finRec.UpdatedBy.ToString() + "<br/>";
        body += "<b>WS Code:</b> " + finRec.WsUniversalAPIFK.ToString() + "<br/>";
        body += "<b>Username:</b> " + finRec.UserName + "<br/>";
        body += "<b>WS Password:</b> " + finRec.EncryptedPassword + "<br/>";
        if (finRec.GrantType != null) body += "<b>Grant-Type:</b> " + finRec.GrantType + "<br/>";
        // The token value is never written; the fixed asterisks show only that a token exists.
        if (finRec.AccessToken != null) body += "<b>Access-Token:</b> ********<br/>";
        if (finRec.TokenType != null) body += "<b>Token-Type:</b> " + finRec.TokenType + "<br/>";
        if (finRec.ExpiresIn != null) body += "<b>Expires-In:</b> " + finRec.ExpiresIn + "<br/>";
        // The "MMM" pattern gives the abbreviated month name in the current culture, with a
        // two-digit day, four-digit year and 24-hour time.
        if (finRec.Issued != null) body += "<b>Issued:</b> " + finRec.Issued.Value.ToString("dd-MMM-yyyy HH:mm:ss") + "<br/>";
        if (finRec.Expires != null) body += "<b>Expires:</b> " + finRec.Expires.Value.ToString("dd-MMM-yyyy HH:mm:ss") + "<br/>";
        if (finRec.Error != null) body += "<b>Error:</b> " + finRec.Error + "<br/>";
        if (finRec.ErrorDescription != null) body += "<b>Error-Description:</b> " + finRec.ErrorDescription + "<br/>";

        // The merchant code is appended without a null check, so its label is always present.
        body += "<b>Merchant-Code:</b> " + finRec.MerchantCode + "<br/>";
        if (finRec.SysRef != null) body += "<b>SysRef:</b> " + finRec.SysRef + "<br/>";


        // The lookup address goes first and the GetUserEmail result goes second, the same argument
        // order the static methods use.
        string fromAdd = Emailadd;
        string userEmailAdd = await CommonBusinessLogic.GetUserEmail();

        await Utils.SendMail(fromAdd, userEmailAdd, "", "", body, " YRKB/Exact Receipt Posted from " + CliName.ToUpper() + " APP DB", true, "");
      }

      // The SMS branch runs whether or not a mail was sent.
      if (SMSadd != "")
      {
        await Utils.SendSMS(SMSadd, "" + "YRKB/Exact Receipt Created for EntryID: " + CliName + " - Log in for more details.", "", "", "", "");
      }
    }

    #region BUSINESS_LOGIC
    /// <summary>
    /// Sends the mail and SMS for a WsUniversalRequestTrans record. It resolves the customer name
    /// through the customer's corporate or non-corporate record and lists the owner and vehicle
    /// details.
    /// </summary>
    public async Task SendUniversalRequestTransMail(WsUniversalRequestTrans finRec, Utils.CrudAction act, string dbNameStr, bool ToCS = false)
    {
      string CliName = Utils.GetClientName();
      string Emailadd = "";
      string SMSadd = "";

      (Emailadd, SMSadd) = await Utils.GetEmailSmsAddress(finRec._TableName, finRec.EntryID, Emailadd, SMSadd);
      if (Emailadd != "")
      {
        string body = "Details of AXA CornerStone Insurance received into ice.";
        body += "<br/><b>Entry Id:</b> " + finRec.EntryID.ToString() + "<br/>";
        if (act == Utils.CrudAction.Create) body += "<b>Created By:</b> " + finRec.CreatedBy.ToString() + "<br/>";
        if (act == Utils.CrudAction.Edit) body += "<b>Modified By:</b> " + finRec.UpdatedBy.ToString() + "<br/>";
        if (act == Utils.CrudAction.Delete) body += "<b>Deleted By:</b> " + finRec.UpdatedBy.ToString() + "<br/>";
        // This line writes the numeric key of the linked PIN record, not its contents.
        body += "<b>Req-Pin Id:</b> " + finRec.WsUniversalRequestPinFK.ToString() + "<br/>";
        // The corporate and non-corporate checks are independent, so a customer with both keys set
        // gets two Customer lines and one with neither gets none.
        if (finRec.CustomerCustomerFK.CorporateFK != null)body += "<b>Customer:</b> " + finRec.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName + "<br/>";
        if (finRec.CustomerCustomerFK.NoncorporateFK != null) body += "<b>Customer:</b> " + finRec.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName + "<br/>";
        body += "<b>Vehicle:</b> " + finRec.VehicleFK.ToString() + "<br/>";
        if (finRec.Status != null) body += "<b>Status:</b> " + finRec.Status + "<br/>";
        if (finRec.StatusCode != null) body += "<b>Status-Code:</b> " + finRec.StatusCode + "<br/>";
        if (finRec.Ref1 != null) body += "<b>Ref 1:</b> " + finRec.Ref1 + "<br/>";
        if (finRec.Ref2 != null) body += "<b>Ref 2:</b> " + finRec.Ref2 + "<br/>";
        if (finRec.Message != null) body += "<b>Message:</b> " + finRec.Message + "<br/>";
        // Fields written without a null check always produce their label; only the fields that are
        // guarded are optional in the body.
        body += "<b>Last-Name:</b> " + finRec.LastName + "<br/>";
        body += "<b>First-Name:</b> " + finRec.FirstName + "<br/>";
        if (finRec.OtherNames != null) body += "<b>Other-Names:</b> " + finRec.OtherNames + "<br/>";
        body += "<b>Vehicle-Chasis-Number:</b> " + finRec.VehicleEngineNumber + "<br/>";
        body += "<b>Owner's-Address:</b> " + finRec.OwnerAddress + "<br/>";
        body += "<b>Registration-State:</b> " + finRec.RegistrationState + "<br/>";
        body += "<b>Owner's-Phone-No:</b> " + finRec.OwnerPhone + "<br/>";
        body += "<b>Vehicle Make:</b> " + finRec.VehicleMake + "<br/>";
        body += "<b>Engine-Capacity:</b> " + finRec.EngineCapacity + "<br/>";
        body += "<b>Email-Address:</b> " + finRec.EmailAddress + "<br/>";
        if (finRec.OwnerOccupation != null) body += "<b>Owner's-Occupation:</b> " + finRec.OwnerOccupation + "<br/>";
        body += "<b>Vehicle-Reg-No:</b> " + finRec.VehicleRegistrationNumber + "<br/>";
        body += "<b>Vehicle-Colour:</b> " + finRec.VehicleColor + "<br/>";  
        // The insurance dates are formatted directly with no null check and use the
        // abbreviated-month pattern.
        body += "<b>Ins-Start-Date:</b> " + finRec.InsuranceStartDate.ToString("dd-MMM-yyyy HH:mm:ss") + "<br/>";
        body += "<b>Ins-End-Date:</b> " + finRec.InsuranceEndDate.ToString("dd-MMM-yyyy HH:mm:ss") + "<br/>";
        if (finRec.SysRef != null) body += "<b>SysRef:</b> " + finRec.SysRef + "<br/>";

        string fromAdd = Emailadd;
        string userEmailAdd = await CommonBusinessLogic.GetUserEmail();

        // The subject text is the same one the other instance methods use, with only the client
        // name changing.
        await Utils.SendMail(fromAdd, userEmailAdd, "", "", body, " YRKB/Exact Receipt Posted from " + CliName.ToUpper() + " APP DB", true, "");
      }

      if (SMSadd != "")
      {
        await Utils.SendSMS(SMSadd, "" + "AXA CornerStone Insurance Created for EntryID: " + CliName + " - Log in for more details.", "", "", "", "");
      }
    }
    #endregion

    #region BUSINESS_LOGIC

    /// <summary>
    /// Sends the mail and SMS for an MdaPayment record, listing its payment amount, date, receipt
    /// and the optional agency, revenue, file and collector fields.
    /// </summary>
    public async Task SendMdaPaymentMail(MdaPayment finRec, Utils.CrudAction act, string dbNameStr, bool ToCS = false)
    {
      string CliName = Utils.GetClientName();
      string Emailadd = "";
      string SMSadd = "";

      (Emailadd, SMSadd) = await Utils.GetEmailSmsAddress(finRec._TableName, finRec.EntryID, Emailadd, SMSadd);
      if (Emailadd != "")
      {
        string body = "Details of Payment Posted to ice via MDA.";
        // EntryID is concatenated without ToString; string concatenation converts it the same way.
        body += "<br/><b>Entry Id:</b> " + finRec.EntryID + "<br/>";
        if (act == Utils.CrudAction.Create) body += "<b>Created By:</b> " + finRec.CreatedBy.ToString() + "<br/>";
        if (act == Utils.CrudAction.Edit) body += "<b>Modified By:</b> " + finRec.UpdatedBy.ToString() + "<br/>";
        if (act == Utils.CrudAction.Delete) body += "<b>Deleted By:</b> " + finRec.UpdatedBy.ToString() + "<br/>";
        body += "<b>Mda ID:</b> " + finRec.MdaFK + "<br/>";
        body += "<b>Mda Customer ID:</b> " + finRec.MdaCustomerFK + "<br/>";
        // DatePaid is formatted directly, with no null check.
        body += "<b>Date Paid:</b> " + finRec.DatePaid.ToString("dd-MMM-yyyy HH:mm:ss") + "<br/>";
        // "n2" uses the current culture's grouping and two decimals, so 1234.5 shows as
        // "1,234.50".
        body += "<b>Amount Paid:</b> " + finRec.AmountPaid.ToString("n2") + "<br/>";
        if (finRec.ReceiptNo != null) body += "<b>Receipt No:</b> " + finRec.ReceiptNo + "<br/>";
        // The nullable value is read only after the null check and formatted with "n2", so a key
        // of 42 appears as "42.00".
        if (finRec.IcePaymentFK != null) body += "<b>ICE PaymentID:</b> " + finRec.IcePaymentFK.Value.ToString("n2") + "<br/>";
        // DuplicateCount uses the same "n2" format, so a count of 3 shows as "3.00".
        if (finRec.DuplicateCount != null) body += "<b>Count:</b> " + finRec.DuplicateCount.Value.ToString("n2") + "<br/>";
        if (finRec.AgencyCode != null) body += "<b>Agency Code:</b> " + finRec.AgencyCode + "<br/>";
        if (finRec.RevCode != null) body += "<b>RevCode:</b> " + finRec.RevCode + "<br/>";
        if (finRec.Header != null) body += "<b>Header:</b> " + finRec.Header + "<br/>";
        if (finRec.FileNo != null) body += "<b>FileNo:</b> " + finRec.FileNo + "<br/>";
        // MdaOfficerFK is also shown with "n2", so its number prints with two decimals.
        if (finRec.MdaOfficerFK != null) body += "<b>Collector:</b> " + finRec.MdaOfficerFK.Value.ToString("n2") + "<br/>";
        if (finRec.SysRef != null) body += "<b>SysRef:</b> " + finRec.SysRef + "<br/>";

        string fromAdd = Emailadd;
        string userEmailAdd = await CommonBusinessLogic.GetUserEmail();

        await Utils.SendMail(fromAdd, userEmailAdd, "", "", body, " YRKB/Exact Receipt Posted from " + CliName.ToUpper() + " APP DB", true, "");
      }

      // The SMS text is fixed apart from the client name and goes out independently of the mail.
      if (SMSadd != "")
      {
        await Utils.SendSMS(SMSadd, "" + "Payment from MDA Created for EntryID: " + CliName + " - Log in for more details.", "", "", "", "");
      }
    }
    #endregion

    #region BUSINESS_LOGIC
    /// <summary>
    /// Sends the mail and SMS for a WsRegencyRequest record. Its layout mirrors
    /// SendUniversalRequestTransMail, but its owner and vehicle fields have their own names, such
    /// as OwnerEmail, VehicleRegistrationNo and VehicleColour.
    /// </summary>
    public async Task SendRegencyRequestMail(WsRegencyRequest finRec, Utils.CrudAction act, string dbNameStr, bool ToCS = false)
    {
      string CliName = Utils.GetClientName();
      string Emailadd = "";
      string SMSadd = "";

      (Emailadd, SMSadd) = await Utils.GetEmailSmsAddress(finRec._TableName, finRec.EntryID, Emailadd, SMSadd);
      if (Emailadd != "")
      {
      // The intro sentence starts the body, and each detail line after it begins with a line
      // break.
      string body = "Details of RSA to ICE.";
        body += "<br/><b>Entry Id:</b> " + finRec.EntryID + "<br/>";
        if (act == Utils.CrudAction.Create) body += "<b>Created By:</b> " + finRec.CreatedBy.ToString() + "<br/>";
        if (act == Utils.CrudAction.Edit) body += "<b>Modified By:</b> " + finRec.UpdatedBy.ToString() + "<br/>";
        if (act == Utils.CrudAction.Delete) body += "<b>Deleted By:</b> " + finRec.UpdatedBy.ToString() + "<br/>";
        // LoginID is the value printed under this label.
        body += "<b>Mda ID:</b> " + finRec.LoginID + "<br/>";
        // As in the transaction mail, both customer checks run, so the number of Customer lines
        // follows which of the two keys are set.
        if (finRec.CustomerCustomerFK.CorporateFK != null) body += "<b>Customer:</b> " + finRec.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName + "<br/>";
        if (finRec.CustomerCustomerFK.NoncorporateFK != null) body += "<b>Customer:</b> " + finRec.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName + "<br/>";
        body += "<b>Vehicle:</b> " + finRec.VehicleFK.ToString() + "<br/>";
        if (finRec.Status != null) body += "<b>Status:</b> " + finRec.Status + "<br/>";
        if (finRec.StatusCode != null) body += "<b>Status-Code:</b> " + finRec.StatusCode + "<br/>";
        if (finRec.Ref1 != null) body += "<b>Ref 1:</b> " + finRec.Ref1 + "<br/>";
        if (finRec.Ref2 != null) body += "<b>Ref 2:</b> " + finRec.Ref2 + "<br/>";
        if (finRec.Message != null) body += "<b>Message:</b> " + finRec.Message + "<br/>";
        body += "<b>Last-Name:</b> " + finRec.LastName + "<br/>";
        body += "<b>First-Name:</b> " + finRec.FirstName + "<br/>";
        if (finRec.OtherNames != null) body += "<b>Other-Names:</b> " + finRec.OtherNames + "<br/>";
        body += "<b>Vehicle-Chasis-Number:</b> " + finRec.VehicleEngineNo + "<br/>";
        body += "<b>Owner's-Address:</b> " + finRec.OwnerAddress + "<br/>";
        body += "<b>City-State/Registration:</b> " + finRec.RegistrationState + "<br/>";
        body += "<b>Owner's-Phone-No:</b> " + finRec.OwnerPhone + "<br/>";
        body += "<b>Vehicle Make:</b> " + finRec.VehicleMake + "<br/>";
        body += "<b>Engine-Capacity:</b> " + finRec.EngineCapacity + "<br/>";
        body += "<b>Email-Address:</b> " + finRec.OwnerEmail + "<br/>";
        if (finRec.OwnerOccupation != null) body += "<b>Owner's-Occupation:</b> " + finRec.OwnerOccupation + "<br/>";
        body += "<b>Vehicle-Reg-No:</b> " + finRec.VehicleRegistrationNo + "<br/>";
        body += "<b>Vehicle-Colour:</b> " + finRec.VehicleColour + "<br/>";
        // Start and end dates are non-nullable here and always appear, in the abbreviated-month
        // format.
        body += "<b>Ins-Start-Date:</b> " + finRec.InsuranceStartDate.ToString("dd-MMM-yyyy HH:mm:ss") + "<br/>";
        body += "<b>Ins-End-Date:</b> " + finRec.InsuranceEndDate.ToString("dd-MMM-yyyy HH:mm:ss") + "<br/>";
        if (finRec.SysRef != null) body += "<b>SysRef:</b> " + finRec.SysRef + "<br/>";

        string fromAdd = Emailadd;
        string userEmailAdd = await CommonBusinessLogic.GetUserEmail();

        // The subject matches the other instance methods and differs only by the upper-cased
        // client name.
        await Utils.SendMail(fromAdd, userEmailAdd, "", "", body, " YRKB/Exact Receipt Posted from " + CliName.ToUpper() + " APP DB", true, "");
      }

      // The SMS is sent whenever the lookup returned a mobile number, regardless of the mail
      // branch.
      if (SMSadd != "")
      {
        await Utils.SendSMS(SMSadd, "" + "Regency Insurance Created for EntryID: " + CliName + " - Log in for more details.", "", "", "", "");
      }
    }
    #endregion
  }
}
