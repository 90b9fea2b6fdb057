/*
 * Builds and sends HTML change notifications for Heritage API definitions, Heritage authorization
 * tokens, equipment records and job bandwidth requests, and validates job bandwidth customers.
 * Every send method follows the same path: look up the destinations for the record's table and
 * entry ID, build a body of one line per field separated by <br>, mail it, then send a short SMS
 * if a number came back. Free-text values go through HtmlEncode, so characters such as < or & show
 * as text. The equipment notice also links to uploaded files it finds on disk.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Linq;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
  public partial class BusinessLogic
  {
    /// <summary>
    /// Reports a Heritage API definition. The CRUD action only chooses which audit line is added.
    /// </summary>
    public async Task WsHeritageApiEmailSend(WsHeritageApi obj, Utils.CrudAction enmCrudAction, string strParameter, bool blnParameter)
    {
      string _ClientName = Utils.GetClientName();

      // Despite its name, the second value is the SMS destination; it is only ever passed to
      // SendSMS below.
      string _To = "", _BCC = "";
      (_To, _BCC) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, _To, _BCC);
      if (_To != "")
      {
        string _Html = "WsHeritageApi<br>";
        _Html += "EntryID = " + obj.EntryID.ToString() + "<br>";
        if (enmCrudAction == Utils.CrudAction.Create) _Html += "CreatedBy = " + obj.CreatedBy.ToString() + "<br>";
        if (enmCrudAction == Utils.CrudAction.Edit) _Html += "UpdatedBy = " + obj.UpdatedBy.ToString() + "<br>";
        if (enmCrudAction == Utils.CrudAction.Delete) _Html += "UpdatedBy = " + obj.UpdatedBy.ToString() + "<br>";
        // These three fields are always printed. The XML roots, notes and response endpoint
        // further down appear only when set.
        _Html += "FunctionName = " + HttpUtility.HtmlEncode(obj.FunctionName) + "<br>";
        _Html += "HttpEndPoint = " + HttpUtility.HtmlEncode(obj.HttpEndPoint) + "<br>";
        _Html += "HttpMethod = " + HttpUtility.HtmlEncode(obj.HttpMethod) + "<br>";
        if (obj.XmlRoot != null) _Html += "XmlRoot = " + HttpUtility.HtmlEncode(obj.XmlRoot) + "<br>";
        if (obj.XmlRootHdr != null) _Html += "XmlRootHdr = " + HttpUtility.HtmlEncode(obj.XmlRootHdr) + "<br>";
        if (obj.XmlRootIn != null) _Html += "XmlRootIn = " + HttpUtility.HtmlEncode(obj.XmlRootIn) + "<br>";
        if (obj.XmlRootOut != null) _Html += "XmlRootOut = " + HttpUtility.HtmlEncode(obj.XmlRootOut) + "<br>";
        if (obj.Notes != null) _Html += "Notes = " + HttpUtility.HtmlEncode(obj.Notes) + "<br>";
        if (obj.HttpResponseEndPoint != null) _Html += "HttpResponseEndPoint = " + HttpUtility.HtmlEncode(obj.HttpResponseEndPoint) + "<br>";

        // The subject follows the pattern ERP - <CLIENT> - table name, with the client name
        // uppercased.
        var _Subject = "ERP - " + _ClientName.ToUpper() + " - WsHeritageApi";
        var _ReplyTo = _To;
        // The current user's address is passed as SendMail's second argument, beside the looked-up
        // destination.
        var _CC = await CommonBusinessLogic.GetUserEmail(); ;

        await Utils.SendMail(_ReplyTo, _CC, "", "", _Html, _Subject, true);
      }

      if (_BCC != "")
      {
        // The SMS uses the client name as returned, not uppercased, and carries no record fields.
        await Utils.SendSMS(_BCC, "Api Request to " + _ClientName + " completed.", "", "ERP", "", "");
      }
    }

    public async Task WsHeritageAuthorizationTokenValidation(WsHeritageAuthorizationToken obj, Utils.CrudAction enmCrudAction)
    {
    }

    /// <summary>
    /// Reports an authorization token record with the same lookup, body layout and SMS flow as the
    /// API notice.
    /// </summary>
    public async Task WsHeritageAuthorizationTokenEmailSend(WsHeritageAuthorizationToken obj, Utils.CrudAction enmCrudAction, string strParameter, bool blnParameter)
    {
      string _ClientName = Utils.GetClientName();

      string _To = "", _BCC = "";
      (_To, _BCC) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, _To, _BCC);
      if (_To != "")
      {
        string _Html = "WsHeritageAuthorizationToken<br>";
        _Html += "EntryID = " + obj.EntryID.ToString() + "<br>";
        if (enmCrudAction == Utils.CrudAction.Create) _Html += "CreatedBy = " + obj.CreatedBy.ToString() + "<br>";
        if (enmCrudAction == Utils.CrudAction.Edit) _Html += "UpdatedBy = " + obj.UpdatedBy.ToString() + "<br>";
        if (enmCrudAction == Utils.CrudAction.Delete) _Html += "UpdatedBy = " + obj.UpdatedBy.ToString() + "<br>";
        _Html += "WsheritageApiFK = " + obj.WsheritageApiFK.ToString() + "<br>";
        _Html += "CustomerID = " + HttpUtility.HtmlEncode(obj.CustomerID) + "<br>";
        _Html += "UserName = " + HttpUtility.HtmlEncode(obj.UserName) + "<br>";
        // Password and Token appear only as masks when present; their values are not written into
        // the body.
        if (obj.Password != null) _Html += "Password = ********<br>";
        if (obj.Token != null) _Html += "Token = ********<br>";
        if (obj.ResponseCode != null) _Html += "ResponseCode = " + HttpUtility.HtmlEncode(obj.ResponseCode) + "<br>";
        if (obj.ErrorMessage != null) _Html += "ErrorMessage = " + HttpUtility.HtmlEncode(obj.ErrorMessage) + "<br>";
        if (obj.SysRef != null) _Html += "SysRef = " + HttpUtility.HtmlEncode(obj.SysRef) + "<br>";

        var _Subject = "ERP - " + _ClientName.ToUpper() + " - WsHeritageAuthorizationToken";
        var _ReplyTo = _To;
        var _CC = await CommonBusinessLogic.GetUserEmail(); ;

        await Utils.SendMail(_ReplyTo, _CC, "", "", _Html, _Subject, true);
      }

      if (_BCC != "")
      {
        await Utils.SendSMS(_BCC, "ERP - Api Request at " + _ClientName + " completed.", "", "ERP", "", "");
      }
    }

    public async Task EquipmentValidation(Equipment obj, Utils.CrudAction enmCrudAction)
    {
    }

    /// <summary>
    /// Reports an equipment record and, when uploads exist, appends a link to each uploaded file
    /// still on disk.
    /// </summary>
    public async Task EquipmentEmailSend(Equipment obj, Utils.CrudAction enmCrudAction, string strParameter, bool blnParameter)
    {
      string _ClientName = Utils.GetClientName();

      string _To = "", _BCC = "";
      (_To, _BCC) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, _To, _BCC);
      if (_To != "")
      {
        string _Html = "Equipment<br>";
        _Html += "EntryID = " + obj.EntryID.ToString() + "<br>";
        if (enmCrudAction == Utils.CrudAction.Create) _Html += "CreatedBy = " + obj.CreatedBy.ToString() + "<br>";
        if (enmCrudAction == Utils.CrudAction.Edit) _Html += "UpdatedBy = " + obj.UpdatedBy.ToString() + "<br>";
        if (enmCrudAction == Utils.CrudAction.Delete) _Html += "UpdatedBy = " + obj.UpdatedBy.ToString() + "<br>";
        _Html += "EquipmentName = " + HttpUtility.HtmlEncode(obj.EquipmentName) + "<br>";
        // The "0" format prints the key as plain digits without group separators, so 1234 stays
        // 1234.
        if (obj.GoodsReceivedNotesFK != null) _Html += "GoodsReceivedNotesFK = " + obj.GoodsReceivedNotesFK.Value.ToString("0") + "<br>";
        if (obj.SysRef != null) _Html += "SysRef = " + HttpUtility.HtmlEncode(obj.SysRef) + "<br>";
        if (obj.SerialNumber != null) _Html += "SerialNumber = " + HttpUtility.HtmlEncode(obj.SerialNumber) + "<br>";

        // The list is used here only to decide whether to look for an upload folder at all.
        var EquipmentAttachments = await obj.EquipmentAttachmentEquipmentFKs("");
        if (EquipmentAttachments.Any())
        {
          // Uploads are expected under Uploads/Equipment/AddNew/<client>/<EntryID> below the site
          // root. HttpContext.Current must be available, so this code has to run inside an ASP.NET
          // request. If the folder is missing, the mail goes out without a document section.
          string FilePath = HttpContext.Current.Server.MapPath("~/Uploads/Equipment/AddNew/" + _ClientName + "/" + obj.EntryID.ToString());

          if (Directory.Exists(FilePath))
          {
            _Html += "<br>Documents Uploaded :-<br><br>";

            string FileRoot = HttpContext.Current.Server.MapPath("~/");
            string FileRootUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
            string FileWebUrl = FilePath.Replace(FileRoot, FileRootUrl).Replace("\\", "/");

            var EquipmentAttachments1 = await obj.EquipmentAttachmentEquipmentFKs("");
            foreach (var item in EquipmentAttachments1)
            {
              // Null entries and attachments whose file is not in the folder are skipped, so each
              // link points to a file that existed when the mail was built.
              if (item == null || !File.Exists(Path.Combine(FilePath, item.Filename))) continue;

              // UrlEncode writes spaces as '+', which a URL path does not read as a space, so each
              // '+' becomes %20. For example, 'site plan.pdf' becomes 'site%20plan.pdf'.
              var FileWebUrl2 = FileWebUrl + "/" + HttpUtility.UrlEncode(item.Filename).Replace("+", "%20");

              // The href is attribute-encoded and the visible text is HTML-encoded, so quotes or
              // angle brackets in a file name do not end the attribute or the tag early.
              _Html += "<a href='" + HttpUtility.HtmlAttributeEncode(FileWebUrl2) + "'>" + HttpUtility.HtmlEncode(FileWebUrl2) + "</a><br>";
            }
          }
        }

        var _Subject = "ERP - " + _ClientName.ToUpper() + " - Equipment";
        var _ReplyTo = _To;
        var _CC = await CommonBusinessLogic.GetUserEmail(); ;

        await Utils.SendMail(_ReplyTo, _CC, "", "", _Html, _Subject, true);
      }

      if (_BCC != "")
      {
        await Utils.SendSMS(_BCC, "Equipment at " + _ClientName + " completed.", "", "ERP", "", "");
      }
    }

    /// <summary>
    /// Reports a job bandwidth request, printing most fields on every send whether or not they hold
    /// a value.
    /// </summary>
    public async Task JobBandwidthEmailSend(JobBandwidth obj, Utils.CrudAction enmCrudAction, string strParameter, bool blnParameter)
    {
      string _ClientName = Utils.GetClientName();

      string _To = "", _BCC = "";
      (_To, _BCC) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, _To, _BCC);
      if (_To != "")
      {
        string _Html = "JobBandwidth<br>";
        _Html += "EntryID = " + obj.EntryID.ToString() + "<br>";
        if (enmCrudAction == Utils.CrudAction.Create) _Html += "CreatedBy = " + obj.CreatedBy.ToString() + "<br>";
        if (enmCrudAction == Utils.CrudAction.Edit) _Html += "UpdatedBy = " + obj.UpdatedBy.ToString() + "<br>";
        if (enmCrudAction == Utils.CrudAction.Delete) _Html += "UpdatedBy = " + obj.UpdatedBy.ToString() + "<br>";
        // Non-string values such as IsOrder, RequestType and Duration use their default ToString,
        // with no encoding needed.
        _Html += "IsOrder = " + obj.IsOrder.ToString() + "<br>";
        _Html += "CustomerServiceProviderSMCFK = " + HttpUtility.HtmlEncode(obj.CustomerServiceProviderSMCFK) + "<br>";
        if (obj.CustomerServiceProviderFK != null) _Html += "CustomerServiceProviderFK = " + obj.ServiceProviderFK.ToString("0") + "<br>";
        if (obj.NoncorporateFK != null) _Html += "NoncorporateFK = " + obj.NoncorporateFK.Value.ToString("0") + "<br>";
        if (obj.NoncorporateNoncorporateSMCFK != null) _Html += "NoncorporateNoncorporateSMCFK = " + HttpUtility.HtmlEncode(obj.NoncorporateNoncorporateSMCFK) + "<br>";
        _Html += "ContactNumber = " + HttpUtility.HtmlEncode(obj.ContactNumber) + "<br>";
        // The null-conditional call gives null for a missing date, which concatenates as an empty
        // string, so the label is always printed and may have no value. Day-first formats are used
        // here, unlike the year-first ones in the ELVEDOR notices.
        _Html += "DateofInstallation = " + obj.DateofInstallation?.ToString("dd/MM/yyyy") + "<br>";
        _Html += "EstimatedTimeOfCompletionOn = " + obj.EstimatedTimeOfCompletionOn?.ToString("dd/MM/yyyy HH:mm") + "<br>";
        _Html += "ActualTimeOfCompletionOn = " + obj.ActualTimeOfCompletionOn?.ToString("dd/MM/yyyy HH:mm") + "<br>";
        _Html += "RequestType = " + obj.RequestType.ToString() + "<br>";
        _Html += "Duration = " + obj.Duration.ToString() + "<br>";
        _Html += "CurrentBandwidth = " + HttpUtility.HtmlEncode(obj.CurrentBandwidth) + "<br>";
        _Html += "NewBandwidth = " + HttpUtility.HtmlEncode(obj.NewBandwidth) + "<br>";
        if (obj.SysRef != null) _Html += "SysRef = " + HttpUtility.HtmlEncode(obj.SysRef) + "<br>";
        _Html += "TransactionType = " + obj.TransactionType.ToString() + "<br>";

        var _Subject = "ERP - " + _ClientName.ToUpper() + " - JobBandwidth";
        var _ReplyTo = _To;
        var _CC = await CommonBusinessLogic.GetUserEmail(); ;

        await Utils.SendMail(_ReplyTo, _CC, "", "", _Html, _Subject, true);
      }

      if (_BCC != "")
      {
        // The SMS text names the job location bandwidth and the client, and carries no record
        // fields.
        await Utils.SendSMS(_BCC, "Job location bandwidth at " + _ClientName + " completed.", "", "ERP", "", "");
      }
    }

    /// <summary>
    /// Always validates the service provider customer. The non-corporate customer is checked only
    /// when NoncorporateFK has a value, using NoncorporateNoncorporateFK and two false flags that
    /// ValidateCustomer interprets. The calls are awaited in order.
    /// </summary>
    public async Task JobBandwidthValidation(JobBandwidth obj, Utils.CrudAction enmCrudAction)
    {
      await CommonBusinessLogic.ValidateCustomer(obj.CustomerServiceProviderFK);
      if (obj.NoncorporateFK.HasValue) await CommonBusinessLogic.ValidateCustomer(obj.NoncorporateNoncorporateFK, false, false);
    }
  }
}
