using static ErpWeb.Services.MyCode.Utils;
using System.Web.Mvc;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Net.Http;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System.Net.Http.Headers;
using System.Security;
using System.Security.Cryptography;
using Newtonsoft.Json.Schema;
using Newtonsoft.Json.Linq;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Save hooks for each record type. Each type gets a ValidateBeforePost and a NotifyAfterPost
    /// overload, and the overload is chosen by the record's static type. A record type with no
    /// overload here will not bind to these hooks.
    /// </summary>
    public partial class BusinessLogic
    {
        /// <summary>
        /// The CrudAction argument is not read, so the same check applies to every action kind. The
        /// method has no await, so it runs synchronously and any rejection surfaces as a faulted
        /// task when the caller awaits it.
        /// </summary>
        public static async Task ValidateBeforePost(DeliveryProgressAttachmentType cc, CrudAction action)
        {
            {
                // The string comparison is ordinal and case-sensitive. "test", " TEST" or "TEST "
                // all pass, and a null Name also passes because it is not equal to the literal. A
                // null cc throws NullReferenceException here, before any validation exception.
                if (cc.Name == "TEST")
                {
                    // The exception carries the record's Uid as text and the property name "Name",
                    // so the failure can be tied to one field of one record. Uid is only read once
                    // the name has already matched.
                    throw new ErpValidationException("ABC", cc.Uid.ToString(), nameof(cc.Name));
                }
            }
        }
        /// <summary>
        /// Called after the record is saved. The CrudAction and newUrlPath arguments are not read.
        /// When the save came from a popup, the method returns straight away. Otherwise it also
        /// ends here, so the task completes with no further work.
        /// </summary>
        #if REPEAT // built in BusinessLogic.DeliveryProgress-PackageType.cs
        public static async Task NotifyAfterPost(DeliveryProgressAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            // For popup saves this early return is the only path taken.
            if (isPopup)
            {
                return;
            }
        }
        #endif
        /// <summary>
        /// Same rule as the other ValidateBeforePost overloads. Only the exact, case-sensitive name
        /// "TEST" is rejected.
        /// </summary>
        public static async Task ValidateBeforePost(PackageType cc, CrudAction action)
        {
            {
                if (cc.PackageTypeName == "TEST")
                {
                    throw new ErpValidationException("ABC", cc.EntryID.ToString(), nameof(cc.PackageTypeName));
                }
            }
        }
        #if REPEAT // built in BusinessLogic.DeliveryProgress-PackageType.cs
        public static async Task NotifyAfterPost(PackageType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
            {
                return;
            }
        }
        #endif
        /// <summary>
        /// For pickup actions the only check is the exact name "TEST". The action kind is not
        /// consulted.
        /// </summary>
        public static async Task ValidateBeforePost(PickupAction cc, CrudAction action)
        {
            {
                if (cc.PickupActionName == "TEST")
                {
                    throw new ErpValidationException("ABC", cc.EntryID.ToString(), nameof(cc.PickupActionName));
                }
            }
        }
        public static async Task NotifyAfterPost(PickupAction cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
            {
                return;
            }
        }
        public static async Task ValidateBeforePost(PickupActionDetails cc, CrudAction action)
        {
            {
                if (cc.Name == "TEST")
                {
                    throw new ErpValidationException("ABC", cc.EntryID.ToString(), nameof(cc.Name));
                }
            }
        }
        public static async Task NotifyAfterPost(PickupActionDetails cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
            {
                return;
            }
        }
        public static async Task ValidateBeforePost(PickupDetailsFrequency cc, CrudAction action)
        {
            {
                if (cc.Name == "TEST")
                {
                    throw new ErpValidationException("ABC", cc.EntryID.ToString(), nameof(cc.Name));
                }
            }
        }
        public static async Task NotifyAfterPost(PickupDetailsFrequency cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
            {
                return;
            }
        }
        /// <summary>
        /// The check is on the PickupDetails record itself. Related frequency, attachment and extra
        /// records each run their own overload when they are saved.
        /// </summary>
        public static async Task ValidateBeforePost(PickupDetails cc, CrudAction action)
        {
            {
                if (cc.Name == "TEST")
                {
                    throw new ErpValidationException("ABC", cc.EntryID.ToString(), nameof(cc.Name));
                }
            }
        }
        public static async Task NotifyAfterPost(PickupDetails cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
            {
                return;
            }
        }
        /// <summary>
        /// Attachment records and attachment types are validated separately. Rejecting one does not
        /// stop a save of the other.
        /// </summary>
        public static async Task ValidateBeforePost(PickupDetailsAttachment cc, CrudAction action)
        {
            {
                if (cc.Filename == "TEST")
                {
                    throw new ErpValidationException("ABC", cc.EntryID.ToString(), nameof(cc.Filename));
                }
            }
        }
        public static async Task NotifyAfterPost(PickupDetailsAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
            {
                return;
            }
        }
        public static async Task ValidateBeforePost(PickupDetailsAttachmentType cc, CrudAction action)
        {
            {
                if (cc.PickupDetailsAttachmentTypeName == "TEST")
                {
                    throw new ErpValidationException("ABC", cc.EntryID.ToString(), nameof(cc.PickupDetailsAttachmentTypeName));
                }
            }
        }
        public static async Task NotifyAfterPost(PickupDetailsAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
            {
                return;
            }
        }
        public static async Task ValidateBeforePost(PickupDetailsExtra cc, CrudAction action)
        {
            {
                if (cc.Name == "TEST")
                {
                    throw new ErpValidationException("ABC", cc.EntryID.ToString(), nameof(cc.Name));
                }
            }
        }
        public static async Task NotifyAfterPost(PickupDetailsExtra cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
            {
                return;
            }
        }
        /// <summary>
        /// Pickup requests and their schedules each have their own hook. A request passing this
        /// check says nothing about its schedule.
        /// </summary>
        public static async Task ValidateBeforePost(PickupRequest cc, CrudAction action)
        {
            {
                if (cc.Name == "TEST")
                {
                    throw new ErpValidationException("ABC", cc.EntryID.ToString(), nameof(cc.Name));
                }
            }
        }
        public static async Task NotifyAfterPost(PickupRequest cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
            {
                return;
            }
        }
        public static async Task ValidateBeforePost(PickupRequestSchedule cc, CrudAction action)
        {
            {
                if (cc.Name == "TEST")
                {
                    throw new ErpValidationException("ABC", cc.EntryID.ToString(), nameof(cc.Name));
                }
            }
        }
        public static async Task NotifyAfterPost(PickupRequestSchedule cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
            {
                return;
            }
        }
        public static async Task ValidateBeforePost(PickupSchedule cc, CrudAction action)
        {
            {
                if (cc.ScheduleName == "TEST")
                {
                    throw new ErpValidationException("ABC", cc.EntryID.ToString(), nameof(cc.ScheduleName));
                }
            }
        }
        public static async Task NotifyAfterPost(PickupSchedule cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
            {
                return;
            }
        }
        /// <summary>
        /// Urgency entries are rejected only when the name is exactly "TEST". Empty names are
        /// accepted.
        /// </summary>
        public static async Task ValidateBeforePost(Urgency cc, CrudAction action)
        {
            {
                if (cc.UrgencyName == "TEST")
                {
                    throw new ErpValidationException("ABC", cc.EntryID.ToString(), nameof(cc.UrgencyName));
                }
            }
        }
        public static async Task NotifyAfterPost(Urgency cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
            {
                return;
            }
        }
        /// <summary>
        /// Weight ranges are validated by name only. The shown code puts no limit on their bounds
        /// or ordering.
        /// </summary>
        public static async Task ValidateBeforePost(WeightRange cc, CrudAction action)
        {
            {
                if (cc.WeightRangeName == "TEST")
                {
                    throw new ErpValidationException("ABC", cc.EntryID.ToString(), nameof(cc.WeightRangeName));
                }
            }
        }
        public static async Task NotifyAfterPost(WeightRange cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
            {
                return;
            }
        }
        /// <summary>
        /// Paypoint saves are blocked only by the exact name "TEST".
        /// </summary>
        public static async Task ValidateBeforePost(Paypoint cc, CrudAction action)
        {
            {
                if (cc.PaypointName == "TEST")
                {
                    throw new ErpValidationException("ABC", cc.EntryID.ToString(), nameof(cc.PaypointName));
                }
            }
        }
        public static async Task NotifyAfterPost(Paypoint cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
            {
                return;
            }
        }
        /// <summary>
        /// Checkout records follow the same name-only rule as every other type here.
        /// </summary>
        public static async Task ValidateBeforePost(PaymentCheckout cc, CrudAction action)
        {
            {
                if (cc.Name == "TEST")
                {
                    throw new ErpValidationException("ABC", cc.EntryID.ToString(), nameof(cc.Name));
                }
            }
        }
        public static async Task NotifyAfterPost(PaymentCheckout cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
            {
                return;
            }
        }
        /// <summary>
        /// Taxable transactions and their authority records each reject the name "TEST" on their
        /// own.
        /// </summary>
        public static async Task ValidateBeforePost(TaxableTransaction cc, CrudAction action)
        {
            {
                if (cc.TaxableTransactionName == "TEST")
                {
                    throw new ErpValidationException("ABC", cc.EntryID.ToString(), nameof(cc.TaxableTransactionName));
                }
            }
        }
        public static async Task NotifyAfterPost(TaxableTransaction cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
            {
                return;
            }
        }
        public static async Task ValidateBeforePost(TaxableTransactionAuthority cc, CrudAction action)
        {
            {
                if (cc.Name == "TEST")
                {
                    throw new ErpValidationException("ABC", cc.EntryID.ToString(), nameof(cc.Name));
                }
            }
        }
        public static async Task NotifyAfterPost(TaxableTransactionAuthority cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
            {
                return;
            }
        }
        /// <summary>
        /// Tax residency records are checked by name only. No other field is inspected.
        /// </summary>
        public static async Task ValidateBeforePost(TaxResidency cc, CrudAction action)
        {
            {
                if (cc.Name == "TEST")
                {
                    throw new ErpValidationException("ABC", cc.EntryID.ToString(), nameof(cc.Name));
                }
            }
        }
        public static async Task NotifyAfterPost(TaxResidency cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
            {
                return;
            }
        }
        /// <summary>
        /// Pdf records and PdfFields records each have their own overload.
        /// </summary>
        public static async Task ValidateBeforePost(Pdf cc, CrudAction action)
        {
            {
                if (cc.PdfFileName == "TEST")
                {
                    throw new ErpValidationException("ABC", cc.EntryID.ToString(), nameof(cc.PdfFileName));
                }
            }
        }
        #if REPEAT // built in BusinessLogic.Pdf-ComplianceReport.cs
        public static async Task NotifyAfterPost(Pdf cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
            {
                return;
            }
        }
        #endif
        public static async Task ValidateBeforePost(PdfFields cc, CrudAction action)
        {
            {
                if (cc.FieldName == "TEST")
                {
                    throw new ErpValidationException("ABC", cc.EntryID.ToString(), nameof(cc.FieldName));
                }
            }
        }
        #if REPEAT // built in BusinessLogic.Pdf-ComplianceReport.cs
        public static async Task NotifyAfterPost(PdfFields cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
            {
                return;
            }
        }
        #endif
        /// <summary>
        /// Compliance report attachments and their types are checked separately, in the same way as
        /// the pickup attachments.
        /// </summary>
        public static async Task ValidateBeforePost(ComplianceReportAttachment cc, CrudAction action)
        {
            {
                if (cc.Name == "TEST")
                {
                    throw new ErpValidationException("ABC", cc.Uid.ToString(), nameof(cc.Name));
                }
            }
        }
        #if REPEAT // built in BusinessLogic.Pdf-ComplianceReport.cs
        public static async Task NotifyAfterPost(ComplianceReportAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
            {
                return;
            }
        }
        #endif
        public static async Task ValidateBeforePost(ComplianceReportAttachmentType cc, CrudAction action)
        {
            {
                if (cc.Name == "TEST")
                {
                    throw new ErpValidationException("ABC", cc.Uid.ToString(), nameof(cc.Name));
                }
            }
        }
        #if REPEAT // built in BusinessLogic.Pdf-ComplianceReport.cs
        public static async Task NotifyAfterPost(ComplianceReportAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
            {
                return;
            }
        }
        #endif
    }
}
