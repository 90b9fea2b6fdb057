/*
 * Builds and sends change notifications for ticket tenors, ticket types, titles, traffic violation
 * charges and traffic violations, and checks the customers a traffic violation refers to. Every
 * NotifyOneEntityQueueByEmail overload follows the same path: look up an email and SMS address for
 * the record from its table name and EntryID, then send an email, an SMS, both or neither,
 * depending on which address came back non-empty. The email body is a run of label and value pairs
 * joined by "<br>", whose first lines depend on the CrudAction passed in. The methods keep no
 * shared state; each call works only from its arguments and the Utils and CommonBusinessLogic
 * helpers.
 */
using ErpWeb.Services.MyCode;
using System.IO;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using System;
using System.Web.Configuration;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends the notification for a TicketTenor record; Remark and IsBatch are accepted but not
        /// read here.
        /// </summary>
        public async static Task NotifyOneEntityQueueByEmail(TicketTenor TicketTenor, CrudAction FormsType, string Remark, bool IsBatch)
        {
            // Read once up front so the email subject and the SMS text use the same client name.
            string ClientName = GetClientName();

            // Both addresses start empty and are replaced by the tuple from GetEmailSmsAddress,
            // keyed on the record's table name and EntryID. If a lookup yields an empty string,
            // the check below skips that channel.
            string MailAddress = "";
            string SmsAddress = "";
            (MailAddress, SmsAddress) = await Utils.GetEmailSmsAddress(TicketTenor._TableName, TicketTenor.EntryID, MailAddress, SmsAddress);
            #region SendEmail
            // Runs only when an email address was found; the SMS branch below is checked on its
            // own, so a record can get an email, an SMS, both or neither.
            if (MailAddress != "")
            {
                string BodyMsgKeyValue = "";
                // The body starts with the record key. Each line is a label, a value and "<br>",
                // so every field shows on its own line when the mail is rendered as HTML.
                BodyMsgKeyValue += "TenorFK" + TicketTenor.EntryID.ToString() + "<br>";
                // At most one of these three lines is added, chosen by FormsType. Create reports
                // CreatedBy, while Edit and Delete both report UpdatedBy. Any other CrudAction
                // value adds none of them.
                if (FormsType == Utils.CrudAction.Create) BodyMsgKeyValue += "عنوان مدت قبض" + TicketTenor.CreatedBy.ToString() + "<br>";
                if (FormsType == Utils.CrudAction.Edit) BodyMsgKeyValue += "طبقه" + TicketTenor.UpdatedBy.ToString() + "<br>";
                if (FormsType == Utils.CrudAction.Delete) BodyMsgKeyValue += "شعبه" + TicketTenor.UpdatedBy.ToString() + "<br>";
                BodyMsgKeyValue += "TenorName" + TicketTenor.TenorName + "<br>";
                string FromAddress = MailAddress;
                // The looked-up address is used as the sender, and the recipient comes from
                // CommonBusinessLogic.GetUserEmail.
                var ToAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject joins a fixed prefix, the upper-cased client name and a fixed
                // suffix. The blank arguments are passed as empty strings.
                await Utils.SendMail(FromAddress, ToAddress, "", "", BodyMsgKeyValue, "پشتیبانی فنی" + ClientName.ToUpper() + "- ارسال اطلاعات مدت قبض ", true, "");
                FromAddress = null;
                ToAddress = null;
                BodyMsgKeyValue = null;
            }
            #endregion
            #region SendSms
            if (SmsAddress != "")
            {
                // The SMS text is fixed apart from the client name, and "fa" is passed alongside
                // it. The same text is sent by the TicketType, Title and TrafficViolationCharge
                // overloads.
                await Utils.SendSMS(SmsAddress, "موسسه " + ClientName + " واریزی جدید به شماره حساب شما ثبت شد. ", "", "fa", "", "");
            }
            #endregion
        }

        public async static Task ValidateOneEntityQueue(TicketType TicketType, CrudAction FormsType)
        {
        }

        /// <summary>
        /// Same flow as the TicketTenor overload, but the body carries the type key and
        /// TicketTypeName.
        /// </summary>
        public async static Task NotifyOneEntityQueueByEmail(TicketType TicketType, CrudAction FormsType, string Remark, bool IsBatch)
        {
            string ClientName = GetClientName();

            string MailAddress = "";
            string SmsAddress = "";
            (MailAddress, SmsAddress) = await Utils.GetEmailSmsAddress(TicketType._TableName, TicketType.EntryID, MailAddress, SmsAddress);
            #region SendEmail
            if (MailAddress != "")
            {
                string BodyMsgKeyValue = "";
                BodyMsgKeyValue += "TypeFK" + TicketType.EntryID.ToString() + "<br>";
                if (FormsType == Utils.CrudAction.Create) BodyMsgKeyValue += "عنوان مدت قبض" + TicketType.CreatedBy.ToString() + "<br>";
                if (FormsType == Utils.CrudAction.Edit) BodyMsgKeyValue += "طبقه" + TicketType.UpdatedBy.ToString() + "<br>";
                if (FormsType == Utils.CrudAction.Delete) BodyMsgKeyValue += "شعبه" + TicketType.UpdatedBy.ToString() + "<br>";
                // The name is appended even when empty, so this line always appears in the body.
                BodyMsgKeyValue += "TypeName" + TicketType.TicketTypeName + "<br>";
                string FromAddress = MailAddress;
                var ToAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(FromAddress, ToAddress, "", "", BodyMsgKeyValue, "پشتیبانی فنی" + ClientName.ToUpper() + "- ارسال اطلاعات مدت قبض ", true, "");
                FromAddress = null;
                ToAddress = null;
                BodyMsgKeyValue = null;
            }
            #endregion
            #region SendSms
            if (SmsAddress != "")
            {
                await Utils.SendSMS(SmsAddress, "موسسه " + ClientName + " واریزی جدید به شماره حساب شما ثبت شد. ", "", "fa", "", "");
            }
            #endregion
        }

        public async static Task ValidateOneEntityQueue(Title Title, CrudAction FormsType)
        {
        }

        /// <summary>
        /// Same flow again for a Title record, ending the body with TitleName.
        /// </summary>
        public async static Task NotifyOneEntityQueueByEmail(Title Title, CrudAction FormsType, string Remark, bool IsBatch)
        {
            string ClientName = GetClientName();

            string MailAddress = "";
            string SmsAddress = "";
            (MailAddress, SmsAddress) = await Utils.GetEmailSmsAddress(Title._TableName, Title.EntryID, MailAddress, SmsAddress);
            #region SendEmail
            if (MailAddress != "")
            {
                string BodyMsgKeyValue = "";
                BodyMsgKeyValue += "TitleFK" + Title.EntryID.ToString() + "<br>";
                if (FormsType == Utils.CrudAction.Create) BodyMsgKeyValue += "عنوان مدت قبض" + Title.CreatedBy.ToString() + "<br>";
                if (FormsType == Utils.CrudAction.Edit) BodyMsgKeyValue += "طبقه" + Title.UpdatedBy.ToString() + "<br>";
                if (FormsType == Utils.CrudAction.Delete) BodyMsgKeyValue += "شعبه" + Title.UpdatedBy.ToString() + "<br>";
                BodyMsgKeyValue += "TitleName" + Title.TitleName + "<br>";
                string FromAddress = MailAddress;
                var ToAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(FromAddress, ToAddress, "", "", BodyMsgKeyValue, "پشتیبانی فنی" + ClientName.ToUpper() + "- ارسال اطلاعات مدت قبض ", true, "");
                FromAddress = null;
                ToAddress = null;
                BodyMsgKeyValue = null;
            }
            #endregion
            #region SendSms
            if (SmsAddress != "")
            {
                await Utils.SendSMS(SmsAddress, "موسسه " + ClientName + " واریزی جدید به شماره حساب شما ثبت شد. ", "", "fa", "", "");
            }
            #endregion
        }

        public async static Task ValidateOneEntityQueue(TrafficViolationCharge TrafficViolationCharge, CrudAction FormsType)
        {
        }

        /// <summary>
        /// Follows the shared flow, but the body also lists the violation type, bill item and
        /// penalty, plus the currency and SysRef when present. The subject suffix is shorter than
        /// in the overloads above.
        /// </summary>
        public async static Task NotifyOneEntityQueueByEmail(TrafficViolationCharge TrafficViolationCharge, CrudAction FormsType, string Remark, bool IsBatch)
        {
            string ClientName = GetClientName();

            string MailAddress = "";
            string SmsAddress = "";
            (MailAddress, SmsAddress) = await Utils.GetEmailSmsAddress(TrafficViolationCharge._TableName, TrafficViolationCharge.EntryID, MailAddress, SmsAddress);
            #region SendEmail
            if (MailAddress != "")
            {
                string BodyMsgKeyValue = "";
                BodyMsgKeyValue += "WorkFlowTaskFK" + TrafficViolationCharge.EntryID.ToString() + "<br>";
                if (FormsType == Utils.CrudAction.Create) BodyMsgKeyValue += "عنوان مدت قبض" + TrafficViolationCharge.CreatedBy.ToString() + "<br>";
                if (FormsType == Utils.CrudAction.Edit) BodyMsgKeyValue += "طبقه" + TrafficViolationCharge.UpdatedBy.ToString() + "<br>";
                if (FormsType == Utils.CrudAction.Delete) BodyMsgKeyValue += "شعبه" + TrafficViolationCharge.UpdatedBy.ToString() + "<br>";
                // The two foreign keys are written as raw key values, without a related name.
                BodyMsgKeyValue += "یشمپای بین بهملوفدیل" + TrafficViolationCharge.ViolationTypeFK.ToString() + "<br>";
                BodyMsgKeyValue += "سماپی رسیقد" + TrafficViolationCharge.BillItemFK.ToString() + "<br>";
                // "N0" formats with group separators and no decimals, so 1500000.4 appears as
                // 1,500,000 under an English culture; the separator follows the current culture.
                BodyMsgKeyValue += "شمیوج تحلاغنس" + TrafficViolationCharge.PenaltyAmount.ToString("N0") + "<br>";
                // Optional fields are added only when set. For a foreign key, the key and the
                // related record's name are joined with " - ", so key 3 with name X gives "3 - X".
                if (TrafficViolationCharge.CurrencyFK != null) BodyMsgKeyValue += "دحاو یزپو" + TrafficViolationCharge.CurrencyFK.ToString() + " - " + TrafficViolationCharge.CurrencyCurrencyFK.CurrencyName + "<br>";
                if (TrafficViolationCharge.SysRef != null) BodyMsgKeyValue += "یککیچرمچورولهام" + TrafficViolationCharge.SysRef + "<br>";
                string FromAddress = MailAddress;
                var ToAddress = await CommonBusinessLogic.GetUserEmail();
                // The mail is sent only after the whole body has been assembled.
                await Utils.SendMail(FromAddress, ToAddress, "", "", BodyMsgKeyValue, "پشتیبانی فنی" + ClientName.ToUpper() + "- ارسال اطلاعات ", true, "");
                FromAddress = null;
                ToAddress = null;
                BodyMsgKeyValue = null;
            }
            #endregion
            #region SendSms
            if (SmsAddress != "")
            {
                await Utils.SendSMS(SmsAddress, "موسسه " + ClientName + " واریزی جدید به شماره حساب شما ثبت شد. ", "", "fa", "", "");
            }
            #endregion
        }

        /// <summary>
        /// Checks the customers a traffic violation points to before it is processed. The reporting
        /// customer is checked only when ReportedBy is set, while the vehicle owner is always
        /// checked. The calls are awaited in turn, so if the first one throws, the second never
        /// runs.
        /// </summary>
        public async static Task ValidateOneEntityQueue(TrafficViolation TrafficViolation, CrudAction FormsType)
        {
            if (TrafficViolation.ReportedBy != null) await CommonBusinessLogic.ValidateCustomer(TrafficViolation.CustomerReportedBy);
            await CommonBusinessLogic.ValidateCustomer(TrafficViolation.CustomerVehicleOwnerFK);
        }

        /// <summary>
        /// The richest notification: beyond the shared header, it lists every filled-in violation
        /// field and uses its own subject and SMS text.
        /// </summary>
        public async static Task NotifyOneEntityQueueByEmail(TrafficViolation TrafficViolation, CrudAction FormsType, string Remark, bool IsBatch)
        {
            string ClientName = GetClientName();

            string MailAddress = "";
            string SmsAddress = "";
            (MailAddress, SmsAddress) = await Utils.GetEmailSmsAddress(TrafficViolation._TableName, TrafficViolation.EntryID, MailAddress, SmsAddress);
            #region SendEmail
            if (MailAddress != "")
            {
                string BodyMsgKeyValue = "";
                // The record key goes first and then the CrudAction-dependent line, matching the
                // other overloads.
                BodyMsgKeyValue += "WorkFlowTaskFK" + TrafficViolation.EntryID.ToString() + "<br>";
                if (FormsType == Utils.CrudAction.Create) BodyMsgKeyValue += "عنوان مدت قبض" + TrafficViolation.CreatedBy.ToString() + "<br>";
                if (FormsType == Utils.CrudAction.Edit) BodyMsgKeyValue += "طبقه" + TrafficViolation.UpdatedBy.ToString() + "<br>";
                if (FormsType == Utils.CrudAction.Delete) BodyMsgKeyValue += "شعبه" + TrafficViolation.UpdatedBy.ToString() + "<br>";
                if (TrafficViolation.ReportedBy != null) BodyMsgKeyValue += "هاگنزگارش نماگزش" + TrafficViolation.OwnerName + "<br>";
                if (TrafficViolation.ViolatedBy != null) BodyMsgKeyValue += "هنهگفلاخت نموجرم" + TrafficViolation.ViolatorName + "<br>";
                // The violation date is always written, formatted by ToPersianYearMonthDay; the
                // reported date just below is added only when it is not null.
                BodyMsgKeyValue += "هنهگهملوفدیل هنهگماز" + TrafficViolation.ViolationDate.ToPersianYearMonthDay() + "<br>";
                if (TrafficViolation.ReportedDate != null) BodyMsgKeyValue += "هنهگشگزارش خیرات" + TrafficViolation.ReportedDate.ToPersianYearMonthDay() + "<br>";
                // Like the other lookups, the status key is followed by a field from its related
                // record, here TaskStatusTitle.
                if (TrafficViolation.WFStatus != null) BodyMsgKeyValue += "تیعضو" + TrafficViolation.WFStatus.ToString() + " - " + TrafficViolation.WFStatusWfTaskStatusFK.TaskStatusTitle + "<br>";
                // With `?.Length > 0`, a null string gives a null length and the comparison is
                // false, so both null and empty strings are skipped.
                if (TrafficViolation.ViolationAddress?.Length > 0) BodyMsgKeyValue += "لاغفلاخت لحم" + TrafficViolation.ViolationAddress + "<br>";
                if (TrafficViolation.RegisteredPlace?.Length > 0) BodyMsgKeyValue += "همانبصن همانت لحم" + TrafficViolation.RegisteredPlace + "<br>";
                if (TrafficViolation.CarPlateNo?.Length > 0) BodyMsgKeyValue += "همانبصن همانت هرامش" + TrafficViolation.CarPlateNo + "<br>";
                // Each foreign-key field is printed as its key followed by a readable field from
                // the related record, such as TypeTitle, TrafficPointCode or TrafficColorCode.
                if (TrafficViolation.ViolationTypeFK != null) BodyMsgKeyValue += "یشمپای بین بهملوفدیل" + TrafficViolation.ViolationTypeFK.ToString() + " - " + TrafficViolation.ViolationTypeViolationTypeFK.TypeTitle + "<br>";
                if (TrafficViolation.CarTrafficPointFK != null) BodyMsgKeyValue += "هنهگهیلپ هنهگطقن زییمت" + TrafficViolation.CarTrafficPointFK.ToString() + " - " + TrafficViolation.CarTrafficPointCarTrafficPointFK.TrafficPointCode + "<br>";
                if (TrafficViolation.CarTrafficColorFK != null) BodyMsgKeyValue += "همانبصن نگنر" + TrafficViolation.CarTrafficColorFK.ToString() + " - " + TrafficViolation.CarTrafficColorCarTrafficColorFK.TrafficColorCode + "<br>";
                // The three customer links, reporter, vehicle owner and violator, each print the
                // key and the related customer's consumerName.
                if (TrafficViolation.CustomerReportedBy != null) BodyMsgKeyValue += "هاگنزگارش نماگزش" + TrafficViolation.CustomerReportedBy + "-" + TrafficViolation.CustomerReportedByCustomerFK.consumerName + "<br>";
                if (TrafficViolation.CustomerVehicleOwnerFK != null) BodyMsgKeyValue += "هنهگهیلانص هناگماش" + TrafficViolation.CustomerVehicleOwnerFK.ToString() + "-" + TrafficViolation.CustomerVehicleOwnerFKCustomerFK.consumerName + "<br>";
                if (TrafficViolation.CustomerViolatedByFK != null) BodyMsgKeyValue += "هنهگهمانبصن هناگماش" + TrafficViolation.CustomerViolatedByFK.ToString() + "-" + TrafficViolation.CustomerViolatedByFKCustomerFK.consumerName + "<br>";
                // The description is skipped only when null, so an empty description still adds
                // its label.
                if (TrafficViolation.Descript != null) BodyMsgKeyValue += "حيشرت" + TrafficViolation.Descript + "<br>";

                string FromAddress = MailAddress;
                var ToAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject uses the same prefix and upper-cased client name as the other
                // overloads, with a suffix specific to traffic violations.
                await Utils.SendMail(FromAddress, ToAddress, "", "", BodyMsgKeyValue, "پشتیبانی فنی" + ClientName.ToUpper() + "- ارسال اطلاعات جریمههای راهنمایی و رانندگی", true, "");
                FromAddress = null;
                ToAddress = null;
                BodyMsgKeyValue = null;
            }
            #endregion
            #region SendSms
            if (SmsAddress != "")
            {
                // The SMS text differs from the other overloads, and only the client name changes
                // from one message to the next.
                await Utils.SendSMS(SmsAddress, "موسسه " + ClientName + " متقاضی محترم جریمه شما با موفقیت ثبت شد و هم اکنون در فراگرد پیگیری قرار گرفته است.", "", "fa", "", "");
            }
            #endregion
        }
    }
}
