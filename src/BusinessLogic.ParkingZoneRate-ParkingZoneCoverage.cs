/*
 * Builds and sends a change notification for one of four entity types after a create, edit or
 * delete. Each Notify_ method follows the same path: it looks up an email address and an SMS
 * address for the record's table and ID, then sends a message on each channel whose address is not
 * empty. The email has an HTML body that lists the record's fields as bold label and value pairs.
 * It goes to the current user, with the looked-up address as sender. The SMS carries only a
 * one-line summary, and the methods share no state, so they can be called in any order.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Data.Entity;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
  public partial class BusinessLogic
  {
    #region ParkingZoneRate

    /// <summary>
    /// Only the block of field lines is specific to rate records. Optional fields are added only
    /// when they have a value, so a rate with no currency, notes or system reference gets six
    /// lines: ID, one actor line, three keys and the amount.
    /// </summary>
    public async Task Notify_ParkingZoneRate(ParkingZoneRate obj, Utils.CrudAction action, string remarks = "", bool silent = false)
    {
      // The client name is used directly as a string: upper-cased in the email subject and as
      // written in the SMS text.
      var clientNameTask = Utils.GetClientName();

      // Both addresses start empty and are passed in with the table name and entry ID. The
      // returned pair replaces them, and an address that comes back empty switches its channel
      // off.
      var emailAddress = "";
      var smsAddress = "";
      (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, emailAddress, smsAddress);

      // Email and SMS are independent, so either, both or neither may be sent. Each send is
      // awaited in turn, so an exception from the email step stops the SMS from going out.
      if (emailAddress != "")
      {
        // Create maps to "Created" and Edit to "Edited". Any other action value falls through to
        // "Deleted", so an edit gives the subject "You Edited One Record".
        string mailSubject = "You " + (action == Utils.CrudAction.Create ? "Created" : action == Utils.CrudAction.Edit ? "Edited" : "Deleted") + " One Record";

        // The body opens with a style block that defines a preformattedContent class, before any
        // field lines are appended.
        string mailBody = @"<style>.preformattedContent {font-family: monospace; white-space: pre; display: table;}</style>";

        // Each field is one label span and one value span joined by " : " and closed by a line
        // break. The ID line is always present.
        mailBody += "<br/><span><b>ID:</b></span> : <span>" + obj.EntryID.ToString() + @"</span><br/>";
        // Only one of the next three actor lines is added, and only for the three named actions.
        // Any other action value adds none, even though the subject then says "Deleted".
        if (action == Utils.CrudAction.Create) mailBody += "<span><b>Created By:</b></span> : <span>" + obj.CreatedBy.ToString() + @"</span><br/>";
        if (action == Utils.CrudAction.Edit) mailBody += "<span><b>Updated By:</b></span> : <span>" + obj.UpdatedBy.ToString() + @"</span><br/>";
        // A delete shows the UpdatedBy value under the Deleted By label; no separate deleter field
        // is read.
        if (action == Utils.CrudAction.Delete) mailBody += "<span><b>Deleted By:</b></span> : <span>" + obj.UpdatedBy.ToString() + @"</span><br/>";
        mailBody += "<span><b>Prepaid Parking Zone FK:</b></span> : <span>" + obj.PrepaidParkingZoneFK.ToString() + @"</span><br/>";
        mailBody += "<span><b>Vehicle Type FK:</b></span> : <span>" + obj.VehicleTypeFK.ToString() + @"</span><br/>";
        mailBody += "<span><b>Prepaid Duration FK:</b></span> : <span>" + obj.PrepaidDurationFK.ToString() + @"</span><br/>";
        // F2 fixes two decimals, so an amount of 12.5 appears as 12.50 and 7 as 7.00, using the
        // current culture's decimal separator.
        mailBody += "<span><b>Amount Due:</b></span> : <span>" + obj.AmountDue.ToString("F2") + @"</span><br/>";
        // When a currency key is present, the line also shows CurrencyName, read through the
        // CurrencyCurrencyFK navigation, so that related object has to be available whenever
        // CurrencyFK is set. Free-text values such as this, Notes and SysRef are HTML-encoded,
        // while numeric keys are written as they are.
        if (obj.CurrencyFK.HasValue) mailBody += "<span><b>Currency FK:</b></span> : <span>" + obj.CurrencyFK.ToString() + " " + HttpUtility.HtmlEncode(obj.CurrencyCurrencyFK.CurrencyName) + @"</span><br/>";
        // Notes and SysRef lines appear only when the text is not null; an empty string still
        // yields a line with an empty value.
        if (obj.Notes != null) mailBody += "<span><b>Notes:</b></span> : <span>" + HttpUtility.HtmlEncode(obj.Notes) + @"</span><br/>";
        if (obj.SysRef != null) mailBody += "<span><b>SysRef:</b></span> : <span>" + HttpUtility.HtmlEncode(obj.SysRef) + @"</span><br/>";

        string mailFrom = emailAddress;
        // The recipient is the current user's address, fetched only after the body is built; the
        // looked-up address is the sender.
        string mailTo = await CommonBusinessLogic.GetUserEmail();

        // The subject is prefixed with the upper-cased client name, so a client name of "north"
        // gives "Email From NORTH - You Created One Record". The empty strings, the true flag and
        // the empty array are fixed values.
        await Utils.SendMail(mailFrom, mailTo, "", "", mailBody, "Email From " + clientNameTask.ToUpper() + " - " + mailSubject, true, "", new string[] { });
      }

      if (smsAddress != "")
      {

        // The SMS repeats the subject text with the client name in its original case and carries
        // no record fields.
        string smsBody = "Email From " + clientNameTask + " - " + "You " + (action == Utils.CrudAction.Create ? "Created" : action == Utils.CrudAction.Edit ? "Edited" : "Deleted") + " One Record";
        // The address is the only per-record argument. The other values, including "+9421", are
        // the same for every SMS sent by these four methods.
        await Utils.SendSMS(smsAddress, smsBody, "", "+9421", "", "");
      }
    }

    #endregion ParkingZoneRate

    #region PrepaidDuration

    /// <summary>
    /// Same flow as the rate notification; after the actor line the body lists only the duration's
    /// name and month count.
    /// </summary>
    public async Task Notify_PrepaidDuration(PrepaidDuration obj, Utils.CrudAction action, string remarks = "", bool silent = false)
    {
      var clientNameTask = Utils.GetClientName();

      var emailAddress = "";
      var smsAddress = "";
      (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, emailAddress, smsAddress);

      if (emailAddress != "")
      {
        string mailSubject = "You " + (action == Utils.CrudAction.Create ? "Created" : action == Utils.CrudAction.Edit ? "Edited" : "Deleted") + " One Record";

        string mailBody = @"<style>.preformattedContent {font-family: monospace; white-space: pre; display: table;}</style>";

        mailBody += "<br/><span><b>ID:</b></span> : <span>" + obj.EntryID.ToString() + @"</span><br/>";
        if (action == Utils.CrudAction.Create) mailBody += "<span><b>Created By:</b></span> : <span>" + obj.CreatedBy.ToString() + @"</span><br/>";
        if (action == Utils.CrudAction.Edit) mailBody += "<span><b>Updated By:</b></span> : <span>" + obj.UpdatedBy.ToString() + @"</span><br/>";
        if (action == Utils.CrudAction.Delete) mailBody += "<span><b>Deleted By:</b></span> : <span>" + obj.UpdatedBy.ToString() + @"</span><br/>";
        mailBody += "<span><b>Prepaid Duration Name:</b></span> : <span>" + HttpUtility.HtmlEncode(obj.PrepaidDurationName) + @"</span><br/>";
        // DurationInMonths is written with its default ToString, with no number format applied.
        mailBody += "<span><b>Duration In Months:</b></span> : <span>" + obj.DurationInMonths.ToString() + @"</span><br/>";

        string mailFrom = emailAddress;
        string mailTo = await CommonBusinessLogic.GetUserEmail();

        await Utils.SendMail(mailFrom, mailTo, "", "", mailBody, "Email From " + clientNameTask.ToUpper() + " - " + mailSubject, true, "", new string[] { });
      }

      if (smsAddress != "")
      {

        string smsBody = "Email From " + clientNameTask + " - " + "You " + (action == Utils.CrudAction.Create ? "Created" : action == Utils.CrudAction.Edit ? "Edited" : "Deleted") + " One Record";
        await Utils.SendSMS(smsAddress, smsBody, "", "+9421", "", "");
      }
    }

    #endregion PrepaidDuration

    #region PrepaidParking

    /// <summary>
    /// This method has the longest body, listing membership, vehicle, zone, location, date, status
    /// and receipt fields. Its nullable fields are handled in two different ways, as described
    /// below.
    /// </summary>
    public async Task Notify_PrepaidParking(PrepaidParking obj, Utils.CrudAction action, string remarks = "", bool silent = false)
    {
      var clientNameTask = Utils.GetClientName();

      var emailAddress = "";
      var smsAddress = "";
      (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, emailAddress, smsAddress);

      if (emailAddress != "")
      {
        string mailSubject = "You " + (action == Utils.CrudAction.Create ? "Created" : action == Utils.CrudAction.Edit ? "Edited" : "Deleted") + " One Record";

        string mailBody = @"<style>.preformattedContent {font-family: monospace; white-space: pre; display: table;}</style>";

        mailBody += "<br/><span><b>ID:</b></span> : <span>" + obj.EntryID.ToString() + @"</span><br/>";
        if (action == Utils.CrudAction.Create) mailBody += "<span><b>Created By:</b></span> : <span>" + obj.CreatedBy.ToString() + @"</span><br/>";
        if (action == Utils.CrudAction.Edit) mailBody += "<span><b>Updated By:</b></span> : <span>" + obj.UpdatedBy.ToString() + @"</span><br/>";
        if (action == Utils.CrudAction.Delete) mailBody += "<span><b>Deleted By:</b></span> : <span>" + obj.UpdatedBy.ToString() + @"</span><br/>";
        mailBody += "<span><b>Hoa Membership FK:</b></span> : <span>" + obj.HoaMembershipFK.ToString() + @"</span><br/>";
        mailBody += "<span><b>Parking Reference Number:</b></span> : <span>" + HttpUtility.HtmlEncode(obj.ParkingReferenceNumber) + @"</span><br/>";
        mailBody += "<span><b>Vehicle Type FK:</b></span> : <span>" + obj.VehicleTypeFK.ToString() + @"</span><br/>";
        mailBody += "<span><b>Vehicle Plate No:</b></span> : <span>" + HttpUtility.HtmlEncode(obj.VehiclePlateNo) + @"</span><br/>";
        mailBody += "<span><b>Vehicle Plate Number India:</b></span> : <span>" + HttpUtility.HtmlEncode(obj.VehiclePlateNumberIndia) + @"</span><br/>";
        mailBody += "<span><b>Parking Zone FK:</b></span> : <span>" + obj.PrepaidParkingZoneFK.ToString() + @"</span><br/>";
        // ParkingLocationFK, PaymentLocation and IsActive are shown only when they have a value;
        // IsActive prints as True or False.
        if (obj.ParkingLocationFK.HasValue) mailBody += "<span><b>Parking Location FK:</b></span> : <span>" + obj.ParkingLocationFK.ToString() + @"</span><br/>";
        if (obj.PaymentLocation.HasValue) mailBody += "<span><b>Payment Location:</b></span> : <span>" + obj.PaymentLocation.ToString() + @"</span><br/>";
        // The dd/MM/yyyy format gives a two-digit day and month and a four-digit year. The "/" is
        // replaced by the current culture's date separator.
        mailBody += "<span><b>Start Date:</b></span> : <span>" + obj.StartDate.ToString("dd/MM/yyyy") + @"</span><br/>";
        // Unlike the optional fields above, this line is always emitted. A null EndDate makes the
        // ?. operator yield null, which concatenates as an empty value after the label.
        mailBody += "<span><b>End Date:</b></span> : <span>" + obj.EndDate?.ToString("dd/MM/yyyy") + @"</span><br/>";
        mailBody += "<span><b>Prepaid Parking Status Types FK:</b></span> : <span>" + obj.PrepaidParkingStatusTypesFK.ToString() + @"</span><br/>";
        if (obj.IsActive.HasValue) mailBody += "<span><b>Is Active?:</b></span> : <span>" + obj.IsActive.ToString() + @"</span><br/>";
        mailBody += "<span><b>Prepaid Parking Receipt FK:</b></span> : <span>" + obj.PrepaidParkingReceiptFK.ToString() + @"</span><br/>";
        if (obj.Notes != null) mailBody += "<span><b>Notes:</b></span> : <span>" + HttpUtility.HtmlEncode(obj.Notes) + @"</span><br/>";
        if (obj.SysRef != null) mailBody += "<span><b>SysRef:</b></span> : <span>" + HttpUtility.HtmlEncode(obj.SysRef) + @"</span><br/>";

        string mailFrom = emailAddress;
        string mailTo = await CommonBusinessLogic.GetUserEmail();

        await Utils.SendMail(mailFrom, mailTo, "", "", mailBody, "Email From " + clientNameTask.ToUpper() + " - " + mailSubject, true, "", new string[] { });
      }

      if (smsAddress != "")
      {

        string smsBody = "Email From " + clientNameTask + " - " + "You " + (action == Utils.CrudAction.Create ? "Created" : action == Utils.CrudAction.Edit ? "Edited" : "Deleted") + " One Record";
        await Utils.SendSMS(smsAddress, smsBody, "", "+9421", "", "");
      }
    }

    #endregion PrepaidParking

    #region ParkingZoneCoverage

    /// <summary>
    /// Same flow again; coverage records add a zone key, a location key, the date added and, when
    /// set, the date removed.
    /// </summary>
    public async Task Notify_ParkingZoneCoverage(ParkingZoneCoverage obj, Utils.CrudAction action, string remarks = "", bool silent = false)
    {
      var clientNameTask = Utils.GetClientName();

      var emailAddress = "";
      var smsAddress = "";
      (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, emailAddress, smsAddress);

      if (emailAddress != "")
      {
        string mailSubject = "You " + (action == Utils.CrudAction.Create ? "Created" : action == Utils.CrudAction.Edit ? "Edited" : "Deleted") + " One Record";

        string mailBody = @"<style>.preformattedContent {font-family: monospace; white-space: pre; display: table;}</style>";

        mailBody += "<br/><span><b>ID:</b></span> : <span>" + obj.EntryID.ToString() + @"</span><br/>";
        if (action == Utils.CrudAction.Create) mailBody += "<span><b>Created By:</b></span> : <span>" + obj.CreatedBy.ToString() + @"</span><br/>";
        if (action == Utils.CrudAction.Edit) mailBody += "<span><b>Updated By:</b></span> : <span>" + obj.UpdatedBy.ToString() + @"</span><br/>";
        if (action == Utils.CrudAction.Delete) mailBody += "<span><b>Deleted By:</b></span> : <span>" + obj.UpdatedBy.ToString() + @"</span><br/>";
        mailBody += "<span><b>Prepaid Parking Zone FK:</b></span> : <span>" + obj.PrepaidParkingZoneFK.ToString() + @"</span><br/>";
        mailBody += "<span><b>Parking Location FK:</b></span> : <span>" + obj.ParkingLocationFK.ToString() + @"</span><br/>";
        mailBody += "<span><b>Date Added:</b></span> : <span>" + obj.DateAdded.ToString("dd/MM/yyyy") + @"</span><br/>";
        // DateRemoved is read through .Value only after HasValue is checked. A coverage with no
        // removal date therefore has no Date Removed line at all, unlike PrepaidParking's
        // always-present End Date.
        if (obj.DateRemoved.HasValue) mailBody += "<span><b>Date Removed:</b></span> : <span>" + obj.DateRemoved.Value.ToString("dd/MM/yyyy") + @"</span><br/>";
        if (obj.Notes != null) mailBody += "<span><b>Notes:</b></span> : <span>" + HttpUtility.HtmlEncode(obj.Notes) + @"</span><br/>";
        if (obj.SysRef != null) mailBody += "<span><b>SysRef:</b></span> : <span>" + HttpUtility.HtmlEncode(obj.SysRef) + @"</span><br/>";

        string mailFrom = emailAddress;
        string mailTo = await CommonBusinessLogic.GetUserEmail();

        await Utils.SendMail(mailFrom, mailTo, "", "", mailBody, "Email From " + clientNameTask.ToUpper() + " - " + mailSubject, true, "", new string[] { });
      }

      if (smsAddress != "")
      {

        string smsBody = "Email From " + clientNameTask + " - " + "You " + (action == Utils.CrudAction.Create ? "Created" : action == Utils.CrudAction.Edit ? "Edited" : "Deleted") + " One Record";
        // As in the other three methods, the SMS is the last step, so it goes out only after any
        // email has been sent without error.
        await Utils.SendSMS(smsAddress, smsBody, "", "+9421", "", "");
      }
    }

    #endregion ParkingZoneCoverage
  }
}
