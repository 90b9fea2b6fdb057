using System;
using System.Linq;
using System.Web;
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Static per-record-type hooks: the NotifyAfterPost overloads run after a record is saved, and
    /// the ValidateBeforePost overloads run before it. Overloads are picked by the record's type.
    /// </summary>
    public partial class BusinessLogic
    {
        #region Notifications

        #region LocationTypes

        public static async Task NotifyAfterPost(LocationType item, MyCode.Utils.CrudAction crudAction, string remarks = "", bool isBulk = false)
        {
            string clientName = Utils.GetClientName();

            string cellNo = "";
            string emailAddress = "";
            (emailAddress, cellNo) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, emailAddress, cellNo);

            if (emailAddress != "")
            {
                string mailBody = string.Empty;

                mailBody += $"<a href='/LocationTypes' style='color: #a94442;'>नगर कर प्रणाली, स्थान प्रकार</a><br><br>";

                mailBody += $"<table style='width:100%;' border='1'>";
                mailBody += $"<tr><td valign='middle' align='center'>EntryID</td><td valign='middle'>{item.EntryID}</td></tr>";
                // Only one actor row is shown. Create shows CreatedBy, while Edit and Delete both
                // show UpdatedBy, because a delete is stamped as an update.
                if (crudAction == MyCode.Utils.CrudAction.Create)
                    mailBody += $"<tr><td valign='middle' align='center'>CreatedBy</td><td valign='middle'>{item.CreatedBy}</td></tr>";
                if (crudAction == MyCode.Utils.CrudAction.Edit)
                    mailBody += $"<tr><td valign='middle' align='center'>UpdatedBy</td><td valign='middle'>{item.UpdatedBy}</td></tr>";
                if (crudAction == MyCode.Utils.CrudAction.Delete)
                    mailBody += $"<tr><td valign='middle' align='center'>UpdatedBy</td><td valign='middle'>{item.UpdatedBy}</td></tr>";

                // Free-text fields are HTML-encoded before going into the mail body. Keys and
                // numbers are inserted as they are.
                mailBody += $"<tr><td valign='middle' align='center'>स्थान प्रकार नाम</td><td valign='middle'>{HttpUtility.HtmlEncode(item.LocationTypeName)}</td></tr>";

                string fromUserEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(emailAddress, fromUserEmail, "", "", mailBody, $"नगर कर प्रणाली, स्थान प्रकार- {clientName.ToUpper()}");
            }

            if (cellNo != "")
            {
                await Utils.SendSMS(cellNo, $"नयाँ स्थान प्रकार दर्ता भयो, धन्यबाद {clientName}", "", "9421", "", "");
            }
        }

        #endregion LocationTypes

        #region LucBillings

        public static async Task NotifyAfterPost(LucBilling item, MyCode.Utils.CrudAction crudAction, string remarks = "", bool isBulk = false)
        {
            // Billing notices build the body without an address lookup and always go to one fixed
            // mailbox.
            string mailBody = "<a href='/LucBillings' style='color: #a94442;'>बहुतल्ला भवन कर बक्यौता सूचना</a><br><br>";

            mailBody += $"<table style='width:100%;' border='1'>";
            mailBody += $"<tr><td valign='middle' align='center'>बिलिङ कोड</td><td valign='middle'>{item.EntryID}</td></tr>";

            if (crudAction == MyCode.Utils.CrudAction.Create)
                mailBody += $"<tr><td valign='middle' align='center'>थप्ने प्रयोगकर्ता कोड</td><td valign='middle'>{item.CreatedBy}</td></tr>";
            if (crudAction == MyCode.Utils.CrudAction.Edit)
                mailBody += $"<tr><td valign='middle' align='center'>संशोधन गर्ने प्रयोगकर्ता कोड</td><td valign='middle'>{item.UpdatedBy}</td></tr>";
            if (crudAction == MyCode.Utils.CrudAction.Delete)
                mailBody += $"<tr><td valign='middle' align='center'>मेटाउने प्रयोगकर्ता कोड</td><td valign='middle'>{item.UpdatedBy}</td></tr>";

            mailBody += $"<tr><td valign='middle' align='center'>प्रवाह क्षेत्र</td><td valign='middle'>{item.LucChargeFK}</td></tr>";
            // The format uses group separators and at most two decimals, so 1234567.5 becomes
            // "1,234,567.5" and 1200 becomes "1,200". Separators follow the current culture.
            mailBody += $"<tr><td valign='middle' align='center'>रकम</td><td valign='middle'>{item.AmountDue.ToString("#,##0.##")}</td></tr>";
            // The date is written year-month-day with literal dashes, whatever the culture's date
            // order.
            mailBody += $"<tr><td valign='middle' align='center'>भुक्तान म्याद अवधि</td><td valign='middle'>{item.DueDate.ToString("yyyy-MM-dd")}</td></tr>";
            // Optional fields that are null get no row at all rather than an empty one.
            if (item.WebGUID != null)
                mailBody += $"<tr><td valign='middle' align='center'>सम्पादन कि</td><td valign='middle'>{item.WebGUID}</td></tr>";
            mailBody += $"<tr><td valign='middle' align='center'>पूर्ण भुक्तान</td><td valign='middle'>{item.IsFullyPaid}</td></tr>";
            if (item.SysRef != null)
                mailBody += $"<tr><td valign='middle' align='center'>नोट्स</td><td valign='middle'>{HttpUtility.HtmlEncode(item.SysRef)}</td></tr>";

            string mailSubject = $"भवन भाडा सूचना- {Utils.GetClientName().ToUpper()}";

            string fromUserEmail = await CommonBusinessLogic.GetUserEmail();

            await Utils.SendMail("billing@municipality.example", fromUserEmail, "Billing Notification", "", mailBody, mailSubject);
        }

        #if REPEAT // built in BusinessLogic.LicenseApplicationOfficers-LucBuilding.cs
        public async static Task ValidateBeforePost(LucBilling item, MyCode.Utils.CrudAction crudAction)
        {
        }
        #endif

        #endregion LucBillings

        #region LucBuildings

        public static async Task NotifyAfterPost(LucBuilding item, MyCode.Utils.CrudAction crudAction, string remarks = "", bool isBulk = false)
        {
            string clientName = Utils.GetClientName();

            string cellNo = "";
            string emailAddress = "";
            (emailAddress, cellNo) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, emailAddress, cellNo);

            if (emailAddress != "")
            {
                string mailBody = string.Empty;

                mailBody += $"<a href='/LucBuildings' style='color: #a94442;'>नगर कर प्रणाली, अभिलेख(भवन)</a><br><br>";

                mailBody += $"<table style='width:100%;' border='1'>";
                mailBody += $"<tr><td valign='middle' align='center'>EntryID</td><td valign='middle'>{item.EntryID}</td></tr>";
                if (crudAction == MyCode.Utils.CrudAction.Create)
                    mailBody += $"<tr><td valign='middle' align='center'>CreatedBy</td><td valign='middle'>{item.CreatedBy}</td></tr>";
                if (crudAction == MyCode.Utils.CrudAction.Edit)
                    mailBody += $"<tr><td valign='middle' align='center'>UpdatedBy</td><td valign='middle'>{item.UpdatedBy}</td></tr>";
                if (crudAction == MyCode.Utils.CrudAction.Delete)
                    mailBody += $"<tr><td valign='middle' align='center'>UpdatedBy</td><td valign='middle'>{item.UpdatedBy}</td></tr>";

                mailBody += $"<tr><td valign='middle' align='center'>जग्गा जमिन कित्ता नं</td><td valign='middle'>{item.BilledPropertyFK}</td></tr>";
                mailBody += $"<tr><td valign='middle' align='center'>वर्गमि. क्षेत्रफल प्रति तल्ला</td><td valign='middle'>{item.SquareMeterAreaPerFloor}</td></tr>";
                // FloorCount is nullable, so its row is skipped when it has no value. A value of 3
                // prints "3" and 2.5 prints "2.5".
                if (item.FloorCount != null)
                    mailBody += $"<tr><td valign='middle' align='center'>तल्लाको संख्या</td><td valign='middle'>{item.FloorCount.Value.ToString("#,##0.##")}</td></tr>";
                mailBody += $"<tr><td valign='middle' align='center'>कर तिर्नेको भवन धनीको प्रयोगकर्ता कोड</td><td valign='middle'>{item.OwnerFK}</td></tr>";
                if (item.SysRef != null)
                    mailBody += $"<tr><td valign='middle' align='center'>नोट्स</td><td valign='middle'>{HttpUtility.HtmlEncode(item.SysRef)}</td></tr>";

                var LucBuildingAttachments = await item.LucBuildingAttachmentLucBuildingFKs("1");
                if (LucBuildingAttachments.Any())
                {
                    LucBuildingAttachments = null;
                    // Files for a building live in a folder per client and per building entry,
                    // under AppFiles. This needs a current HTTP request, because
                    // HttpContext.Current is null outside one.
                    string locationAttachment = System.Web.HttpContext.Current.Server.MapPath("/AppFiles/" + clientName + "/" + item.EntryID);
                    if (System.IO.Directory.Exists(locationAttachment))
                    {
                        mailBody += "<tr><td valign='middle' align='center'>भवन संलग्नकहरु</td><td valign='middle'>";

                        string basePath = System.Web.HttpContext.Current.Server.MapPath("/AppFiles/");

                        // Links use the scheme and host of the request that triggered the save, so
                        // they point at whatever host the user reached.
                        string baseUrl = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/AppFiles/";

                        string relativeUrl = locationAttachment.Replace(basePath, baseUrl).Replace("\\", "/");

                        var attachments = await item.LucBuildingAttachmentLucBuildingFKs("1");

                        foreach (var balMeetingAttachment in attachments)
                        {
                            // Only attachment records whose file actually exists in the folder get
                            // a link. Null entries and records without a file on disk are skipped.
                            if (balMeetingAttachment != null && System.IO.File.Exists(System.IO.Path.Combine(locationAttachment, balMeetingAttachment.Filename)))
                            {
                                // UrlEncode turns spaces into "+", which a path does not read as a
                                // space, so it is replaced with %20. For example, "site plan.pdf"
                                // becomes "site%20plan.pdf".
                                string fullPath = relativeUrl + "/" + HttpUtility.UrlEncode(balMeetingAttachment.Filename).Replace("+", "%20");

                                // The href is attribute-encoded and the visible text is
                                // HTML-encoded, so quotes or angle brackets in a file name cannot
                                // break the markup.
                                mailBody += "&nbsp;&nbsp;<a href='" + HttpUtility.HtmlAttributeEncode(fullPath) + "'>" + HttpUtility.HtmlEncode(fullPath) + "</a>";
                            }
                        }
                    }
                }

                string fromUserEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(emailAddress, fromUserEmail, "", "", mailBody, $"नगर कर प्रणाली, अभिलेख(भवन)- {clientName.ToUpper()}");
            }

            if (cellNo != "")
            {
                await Utils.SendSMS(cellNo, $"नयाँ भवन दर्ता भयो, कृपया अध्यावधिक डाटा पेश गर्नु होला धन्यबाद {clientName}", "", "9421", "", "");
            }
        }

        public static async Task ValidateBeforePost(LucBuilding item, MyCode.Utils.CrudAction crudAction)
        {
            // The building's owner is checked before the save. Whether a bad owner stops the save
            // depends on what ValidateCustomer does.
            await CommonBusinessLogic.ValidateCustomer(item.CustomerOwnerFK);
        }

        #endregion LucBuildings

        #region LucBuildingAttachments

        public static async Task NotifyAfterPost(LucBuildingAttachment item, MyCode.Utils.CrudAction crudAction, string remarks = "", bool isBulk = false)
        {
            string clientName = Utils.GetClientName();

            string cellNo = "";
            string emailAddress = "";
            (emailAddress, cellNo) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, emailAddress, cellNo);

            if (emailAddress != "")
            {
                // An attachment does not get its own mail body. It reuses the parent building's
                // notice, which lists all of that building's files on disk. That call does its own
                // address lookup for the building, so it can also send the building's SMS. A key
                // of zero or below means there is no parent, and nothing is sent.
                if (item.LucBuildingFK > 0)
                    await NotifyAfterPost(item.LucBuildingLucBuildingFK, crudAction, remarks, isBulk);
            }

            if (cellNo != "")
            {
                await Utils.SendSMS(cellNo, $"भवनको नयाँ संलग्नक थपिएको छ, धन्यबाद {clientName}", "", "9421", "", "");
            }
        }

        #if REPEAT // built in BusinessLogic.LucBuildingAttachment.cs
        public static async Task ValidateBeforePost(LucBuildingAttachment item, MyCode.Utils.CrudAction crudAction)
        {
        }
        #endif

        public static async Task NotifyAfterPost(LucBuildingAttachmentType item, MyCode.Utils.CrudAction crudAction, string remarks = "", bool isBulk = false)
        {
            string clientName = Utils.GetClientName();

            string cellNo = "";
            string emailAddress = "";
            (emailAddress, cellNo) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, emailAddress, cellNo);

            if (emailAddress != "")
            {
                string mailBody = string.Empty;

                mailBody += $"<a href='/LucBuildings' style='color: #a94442;'>नगर कर प्रणाली, अभिलेख(भवन)</a><br><br>";

                mailBody += $"<table style='width:100%;' border='1'>";
                mailBody += $"<tr><td valign='middle' align='center'>EntryID</td><td valign='middle'>{item.EntryID}</td></tr>";

                if (crudAction == MyCode.Utils.CrudAction.Create)
                    mailBody += $"<tr><td valign='middle' align='center'>CreatedBy</td><td valign='middle'>{item.CreatedBy}</td></tr>";
                if (crudAction == MyCode.Utils.CrudAction.Edit)
                    mailBody += $"<tr><td valign='middle' align='center'>UpdatedBy</td><td valign='middle'>{item.UpdatedBy}</td></tr>";
                if (crudAction == MyCode.Utils.CrudAction.Delete)
                    mailBody += $"<tr><td valign='middle' align='center'>UpdatedBy</td><td valign='middle'>{item.UpdatedBy}</td></tr>";

                // The taxpayer key is shown as the raw key value, not a name.
                mailBody += $"<tr><td valign='middle' align='center'>कर दाताको प्रयोगकर्ता कोड</td><td valign='middle'>{item.TaxpayerFK}</td></tr>";
                mailBody += $"<tr><td valign='middle' align='center'>अभिलेख प्रकार नाम</td><td valign='middle'>{HttpUtility.HtmlEncode(item.LucBuildingAttachmentTypeName)}</td></tr>";
                if (item.SysRef != null)
                    mailBody += $"<tr><td valign='middle' align='center'>नोट्स</td><td valign='middle'>{HttpUtility.HtmlEncode(item.SysRef)}</td></tr>";

                string fromUserEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(emailAddress, fromUserEmail, "", "", mailBody, $"नगर कर प्रणाली, अभिलेख(भवन)- {clientName.ToUpper()}");
            }

            if (cellNo != "")
            {
                await Utils.SendSMS(cellNo, $"नयाँ भवन संलग्नक प्रकार दर्ता भयो, धन्यबाद {clientName}", "", "9421", "", "");
            }
        }

        #if REPEAT // built in BusinessLogic.LucBuildingAttachmentType.cs
        public static async Task ValidateBeforePost(LucBuildingAttachmentType item, MyCode.Utils.CrudAction crudAction)
        {
        }
        #endif

        #endregion LucBuildingAttachments

        #endregion Notifications
    }
}
