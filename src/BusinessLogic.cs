/*01*/    using ErpWeb.Services.MyCode;
/*02*/    using System;
/*03*/    using System.Collections.Generic;
/*04*/    using System.Configuration;
/*05*/    using System.Data;
/*07*/    using System.Linq;
/*08*/    using System.Net;
/*09*/    using System.Net.Http;
/*10*/    using System.Web;
/*11*/    using System.Web.Mvc;
/*12*/    using System.Xml;
/*13*/
/*14*/    namespace ErpWeb.Services.Models
            {
                public partial class BusinessLogic
                {
                    /// <summary>
                    /// Builds an HTML summary of a saved courier address and sends it by email and
                    /// SMS to whatever contacts GetEmailSmsAddress returns for this record's table
                    /// and EntryID. The email step and the SMS step are checked on their own, so a
                    /// record with only a mobile number still gets the SMS. That SMS still tells
                    /// the reader to check their email.
                    /// </summary>
                    public static async System.Threading.Tasks.Task NotifyAfterPost(CourierAddress CourierAddress, ErpWeb.Services.MyCode.Utils.CrudAction crudAction)
/*15*/                {
                        // The two empty strings are passed in as starting values and then
                        // overwritten by the returned tuple. An empty result for either one skips
                        // that channel.
                        string clientName = ErpWeb.Services.MyCode.Utils.GetClientName(), customerEmail = "", customerMobile = "";
                        (customerEmail, customerMobile) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(CourierAddress._TableName, CourierAddress.EntryID, customerEmail, customerMobile);
/*145*/                    if (customerEmail != "")
/*146*/                    {
                            // The body is HTML joined with <br/>, so free-text fields are
                            // HtmlEncoded before they go in. EntryID and the numeric coordinates
                            // are written as they are.
                            string emailBody = "";
                            // The Id line comes first in every case, before the audit line chosen
                            // by crudAction.
                            emailBody = emailBody + "Id : " + CourierAddress.EntryID.ToString() + "<br/>";
                            // At most one of the three audit lines is added, because crudAction
                            // matches one value. Any other CrudAction value adds no audit line.
                            if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
/*305*/                            emailBody = emailBody + "Created By : " + HttpUtility.HtmlEncode(CourierAddress.CreatedBy.ToString()) + "<br/>";
                            if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
/*309*/                            emailBody = emailBody + "Updated By : " + HttpUtility.HtmlEncode(CourierAddress.UpdatedBy.ToString()) + "<br/>";
                            // A delete records who did it in UpdatedBy, so the Deleted By line
                            // reads that field rather than a separate one.
                            if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
/*313*/                            emailBody = emailBody + "Deleted By : " + HttpUtility.HtmlEncode(CourierAddress.UpdatedBy.ToString()) + "<br/>";


/*329*/                        emailBody = emailBody + "Street : " + HttpUtility.HtmlEncode(CourierAddress.CourierStreetFK.ToString()) + "<br/>";
/*333*/                        emailBody = emailBody + "Flat Apt : " + HttpUtility.HtmlEncode(CourierAddress.FlatApt) + "<br/>";
/*349*/                        if (CourierAddress.NearbyLandmark != null)
/*350*/                        emailBody = emailBody + "Nearby Landmark : " + HttpUtility.HtmlEncode(CourierAddress.NearbyLandmark) + "<br/>";

/*361*/                        if (CourierAddress.Lat != null)
/*362*/                        emailBody = emailBody + "Lat : " + CourierAddress.Lat.Value.ToString("0.##########") + "<br/>";

/*369*/                        if (CourierAddress.Lng != null)
/*370*/                        emailBody = emailBody + "Lng : " + CourierAddress.Lng.Value.ToString("0.##########") + "<br/>";

/*378*/                        if (CourierAddress.SysRef != null)
/*379*/                        emailBody = emailBody + "Sys Ref : " + HttpUtility.HtmlEncode(CourierAddress.SysRef) + "<br/>";

                            // The current user's email from CommonBusinessLogic.GetUserEmail is
                            // passed as the second address. The subject upper-cases the client
                            // name, so a client name of "abc" gives "Courier Address - ABC
                            // Courier".
                            string mailTo = customerEmail;
/*397*/                        await ErpWeb.Services.MyCode.Utils.SendMail(mailTo, await CommonBusinessLogic.GetUserEmail(), "", "", emailBody, "Courier Address - " + clientName.ToUpper() + " Courier", true, "");
/*398*/                    }

                        // notify client for sms
                        if (customerMobile != "")
/*462*/                    {
                            // The SMS has no record details, only the client name. It is sent
                            // whether or not an email went out.
                            await ErpWeb.Services.MyCode.Utils.SendSMS(customerMobile, @"Courier Address from " + clientName + " Courier, please check your email.", "", "", "", "");
/*463*/                    }
/*465*/                }
                    /// <summary>
                    /// Does not notify anyone. When CustomerFK has a value, it awaits
                    /// CommonBusinessLogic.ValidateCustomer on the linked customer before
                    /// returning.
                    /// </summary>
                    public static async System.Threading.Tasks.Task NotifyAfterPost(CourierCustomer CourierCustomer, ErpWeb.Services.MyCode.Utils.CrudAction crudAction)
/*468*/                {
                        // validation
                        if (CourierCustomer.CustomerFK.HasValue)
/*521*/                    await CommonBusinessLogic.ValidateCustomer(CourierCustomer.CustomerCustomerFK);
/*527*/                }
                    /// <summary>
                    /// The full courier-customer notification, also called by the attachment
                    /// overload below. It works like the address version but adds an optional link
                    /// and puts the user's email in a named mailCc variable.
                    /// </summary>
                    public static async System.Threading.Tasks.Task NotifyAfterPost(CourierCustomer CourierCustomer, ErpWeb.Services.MyCode.Utils.CrudAction crudAction, string linkUrl, bool isMobile)
/*529*/                {
                        // Addresses are looked up from this record's own table and EntryID. When
                        // the attachment overload calls in here, the customer's contacts are
                        // therefore used, not the attachment's.
                        string clientName = ErpWeb.Services.MyCode.Utils.GetClientName(), customerEmail = "", customerMobile = "";
                        (customerEmail, customerMobile) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(CourierCustomer._TableName, CourierCustomer.EntryID, customerEmail, customerMobile);
/*638*/                    if (customerEmail != "")
/*639*/                    {
                            // The value comes from GetUserEmail and is used only as the cc
                            // address, whatever its variable name.
                            var fullName = (await CommonBusinessLogic.GetUserEmail());
                            string emailBody = "", mailTo = customerEmail, mailCc = fullName;
                            emailBody = emailBody + "Id : " + CourierCustomer.EntryID.ToString() + "<br/>";
                            // Same single-choice audit line as for addresses. Create shows
                            // CreatedBy, while Edit and Delete both show UpdatedBy.
                            if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
/*798*/                        emailBody = emailBody + "Created By : " + HttpUtility.HtmlEncode(CourierCustomer.CreatedBy.ToString()) + "<br/>";
                            if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
/*802*/                        emailBody = emailBody + "Updated By : " + HttpUtility.HtmlEncode(CourierCustomer.UpdatedBy.ToString()) + "<br/>";
                            if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
/*806*/                        emailBody = emailBody + "Deleted By : " + HttpUtility.HtmlEncode(CourierCustomer.UpdatedBy.ToString()) + "<br/>";


/*820*/                        emailBody = emailBody + "Company : " + HttpUtility.HtmlEncode(CourierCustomer.CustomerCustomerFK) + "<br/>";
/*832*/                        emailBody = emailBody + "ClientPersonFK : " + HttpUtility.HtmlEncode(CourierCustomer.ClientPersonFK) + "<br/>";

/*866*/                        emailBody = emailBody + "Custom No (Ext No) : " + HttpUtility.HtmlEncode(CourierCustomer.CustomerNo) + "<br/>";

/*874*/                        emailBody = emailBody + "BR No : " + HttpUtility.HtmlEncode(CourierCustomer.BRNo) + "<br/>";
/*880*/                        emailBody = emailBody + "BR Expiry Date : " + CourierCustomer.BRExpiryDate.Value.ToShortDateString() + "<br/>";

/*905*/                        if (CourierCustomer.Lat != null)
/*906*/                        emailBody = emailBody + "Lat : " + CourierCustomer.Lat.Value.ToString("0.##########") + "<br/>";

/*913*/                        if (CourierCustomer.Lng != null)
/*914*/                        emailBody = emailBody + "Lng : " + CourierCustomer.Lng.Value.ToString("0.##########") + "<br/>";

/*922*/                        if (CourierCustomer.SysRef != null)
/*923*/                        emailBody = emailBody + "Sys Ref : " + HttpUtility.HtmlEncode(CourierCustomer.SysRef) + "<br/>";
/*933*/                        if (linkUrl != "")
/*934*/                        {
                                // The link is only added when linkUrl is not empty. HtmlEncode
                                // turns characters such as & into entities inside the href
                                // attribute, and browsers decode them back when following the
                                // link.
                                emailBody = emailBody + "</br></br>" + "<a class='btn btn-info' href='" + HttpUtility.HtmlEncode(linkUrl) + "'>Click here for further details</a>" + "<br/>";

                            }

/*993*/                        await ErpWeb.Services.MyCode.Utils.SendMail(mailTo, mailCc, "", "", emailBody, "Courier Customer - " + clientName.ToUpper() + " Courier", true, "");
/*995*/                    }

                        // notify client for sms
                        if (customerMobile != "")
/*1061*/                    {
                            // Sent independently of the email branch above. A mobile number with
                            // no email still gets this message.
                            await ErpWeb.Services.MyCode.Utils.SendSMS(customerMobile, @"Courier Customer from " + clientName + " Courier, please check your email.", "", "", "", "");
/*1062*/                    }
/*1064*/                }
                    public static async System.Threading.Tasks.Task NotifyAfterPost(CourierCustomerAttachment CourierCustomerAttachment, ErpWeb.Services.MyCode.Utils.CrudAction crudAction)
/*1066*/                {
/*1435*/                }
                    /// <summary>
                    /// Sends no email body of its own. If email contacts exist for the attachment
                    /// and it has a parent customer, it re-runs the customer notification for that
                    /// parent. After that, it sends its own SMS.
                    /// </summary>
                    public static async System.Threading.Tasks.Task NotifyAfterPost(CourierCustomerAttachment CourierCustomerAttachment, ErpWeb.Services.MyCode.Utils.CrudAction crudAction, string linkUrl, bool isMobile)
                    {
                        // These contacts belong to the attachment row. They decide whether the
                        // parent notification runs and where this SMS goes, but the parent call
                        // fetches its own contacts.
                        string clientName = ErpWeb.Services.MyCode.Utils.GetClientName(), customerEmail = "", customerMobile = "";
                        (customerEmail, customerMobile) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(CourierCustomerAttachment._TableName, CourierCustomerAttachment.EntryID, customerEmail, customerMobile);
                        if (customerEmail != "")
                        {
                            // A CourierCustomerFK of zero or below means there is no parent to
                            // notify, so no email goes out for this change. Otherwise the nested
                            // call can also send the customer SMS, so one mobile may receive two
                            // texts.
                            if (CourierCustomerAttachment.CourierCustomerFK > 0)
                                await NotifyAfterPost(CourierCustomerAttachment.CourierCustomerCourierCustomerFK, crudAction, linkUrl, isMobile);
                        }

                        // notify client for sms
                        if (customerMobile != "")
                        {
                            // This attachment SMS is sent after any nested customer notification
                            // has finished, because that call is awaited first.
                            await ErpWeb.Services.MyCode.Utils.SendSMS(customerMobile, @"Courier Customer Attachment from " + clientName + " Courier, please check your email.", "", "", "", "");
                        }
                    }
                    public static async System.Threading.Tasks.Task NotifyAfterPost(CourierCustomerAttachmentType CourierCustomerAttachmentType, ErpWeb.Services.MyCode.Utils.CrudAction crudAction)
/*1437*/                {
                    }
                    /// <summary>
                    /// Emails and texts the contacts of an attachment-type row, following the same
                    /// steps as the address version. The body holds only the Id, the audit line,
                    /// the type name and the required flag.
                    /// </summary>
                    public static async System.Threading.Tasks.Task NotifyAfterPost(CourierCustomerAttachmentType CourierCustomerAttachmentType, ErpWeb.Services.MyCode.Utils.CrudAction crudAction, string linkUrl, bool isMobile)
                    {
                        // An empty email or mobile from the lookup skips that channel. Each
                        // channel is checked separately.
                        string clientName = ErpWeb.Services.MyCode.Utils.GetClientName(), customerEmail = "", customerMobile = "";
                        (customerEmail, customerMobile) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(CourierCustomerAttachmentType._TableName, CourierCustomerAttachmentType.EntryID, customerEmail, customerMobile);
/*1570*/                    if (customerEmail != "")
/*1571*/                    {
                            // Built as HTML lines ending in <br/>, so the type name is HtmlEncoded
                            // and the fixed labels are not.
                            string emailBody = "";
                            emailBody = emailBody + "Id : " + CourierCustomerAttachmentType.EntryID.ToString() + "<br/>";
                            // Only the branch that matches crudAction adds a line. Edit and Delete
                            // both read UpdatedBy.
                            if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
/*1684*/                        emailBody = emailBody + "Created By : " + HttpUtility.HtmlEncode(CourierCustomerAttachmentType.CreatedBy.ToString()) + "<br/>";
                            if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
/*1688*/                        emailBody = emailBody + "Updated By : " + HttpUtility.HtmlEncode(CourierCustomerAttachmentType.UpdatedBy.ToString()) + "<br/>";
                            // After the audit line, IsRequired is joined straight into the string,
                            // so it prints through its ToString, giving "True" or "False" for a
                            // bool.
                            if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
/*1692*/                        emailBody = emailBody + "Deleted By : " + HttpUtility.HtmlEncode(CourierCustomerAttachmentType.UpdatedBy.ToString()) + "<br/>";


/*1706*/                        emailBody = emailBody + "Attachment Type : " + HttpUtility.HtmlEncode(CourierCustomerAttachmentType.CourierCustomerAttachmentTypeName) + "<br/>";

/*1725*/                        emailBody = emailBody + "Is Required By Default : " + CourierCustomerAttachmentType.IsRequired + "<br/>";

                            // Sent to the looked-up contact with the current user's email as the
                            // second address, under the "Courier Customer Attachment Type - "
                            // subject with the client name upper-cased.
                            string mailTo = customerEmail;
/*1755*/                        await ErpWeb.Services.MyCode.Utils.SendMail(mailTo, await CommonBusinessLogic.GetUserEmail(), "", "", emailBody, "Courier Customer Attachment Type - " + clientName.ToUpper() + " Courier", true, "");
/*1756*/                    }

                        // notify client for sms
                        if (customerMobile != "")
/*1821*/                    {
                            // This text points the reader to their email even when no email
                            // address was found and no email was sent.
                            await ErpWeb.Services.MyCode.Utils.SendSMS(customerMobile, @"Courier Customer Attachment Type from " + clientName + " Courier, please check your email.", "", "", "", "");
/*1822*/                    }
/*1824*/                }
/*1848*/            }
            }
