/*
 * Reads NotifySms data either from NotificationSmsQueue or through the NotifySms.ALL paging
 * builder, and creates, edits and deletes PayHistoryRemitted rows, mapping each reader through
 * DTO. The PayHistoryRemitted writes follow the same steps as the NotifySms writes:
 * ValidateBeforePost, then column, value and assignment lists that start with a separator and are
 * trimmed with Substring, then Utils.I, Utils.K or Utils.M. Edit and delete await PUT(obj) first,
 * and edit compares against the row it returns. Both rewrite lowercase null comparisons in the
 * where text to IS NULL.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Uses an empty search string and the Utils default page number and page size.
        /// </summary>
        public static async Task<List<NotifySms>> GetNotifySms()
        {
            var R = await MyCode.Utils.V(Models.NotifySms.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.NotifySms(R);
        }


        public static async Task<List<NotifySms>> GetNotifySmsById(int eid)
        {
            // Selects an explicit column list from NotificationSmsQueue for the single EntryID
            // eid.
            var R = await MyCode.Utils.V("SELECT EntryID, CompanyFK, SenderNo, PhoneNos, EffectiveDateSchedule, " +
                "SmsMessage, SmsRawMessage, SmsCharCategoryID, MsgSegmentSize, MaxAllowableMsgSegmentSize, SmsTemplateFK, " +
                "SmsSupplierFK, RelatedTransactionArea, RelatedTransactionAreaEntryID, BulkNotifyPhoneQueueFK, AssociatedUserID, NotificationSmsStatusFK, " +
                "DeliveryNo, DeliveryRawNo, ServerReply, NotificationSmsQueueFK, EcocashBefId, LastFailureRaison, " +
                "ReceiverNo, ReceiverRawNo, MessageID, SmsCharCount, DeliveryStatus, ConfirmationStatus FROM NotificationSmsQueue WHERE EntryID = " + eid.ToString());
            return DTO.NotifySms(R);
        }

        /// <summary>
        /// Each argument is either the word null in any letter case, which becomes an IS NULL test,
        /// or must parse as a long, an int or a DateTime; otherwise an exception names the bad
        /// field, and a null argument throws NullReferenceException at ToLower. The parsed values
        /// are discarded: the original strings go into the SQL, with the phone and date in single
        /// quotes and the template id bare. For example, ("NULL", "12", "null") gives "WHERE
        /// PhoneNos IS NULL AND SmsTemplateFK = 12 AND EffectiveDateSchedule IS NULL".
        /// </summary>
        public static async Task<List<NotifySms>> GetNotifySmsByPhone(string ph, string SmsTemplateFK, string dt)
        {
            if (ph.ToLower() != "null" && !long.TryParse(ph, out var p))
            { throw new Exception("invalid phone"); }
            if (SmsTemplateFK.ToLower() != "null" && !int.TryParse(SmsTemplateFK, out var a))
            { throw new Exception("invalid SmsTemplateFK"); }
            if (dt.ToLower() != "null" && !DateTime.TryParse(dt, out var d))
            { throw new Exception("invalid EffectiveDateSchedule"); }

            // The join with SmsTemplate adds its GroupFK to every queue column.
            var R = await MyCode.Utils.V(
                "SELECT NotificationSmsQueue.EntryID, NotificationSmsQueue.* , SmsTemplate.GroupFK " +
                "FROM NotificationSmsQueue INNER JOIN SmsTemplate " +
                "ON NotificationSmsQueue.SmsTemplateFK = SmsTemplate.EntryID " +
                "WHERE PhoneNos" + (ph.ToLower() == "null" ? " IS NULL" : " = '" + ph + "'") + " AND SmsTemplateFK" + (SmsTemplateFK.ToLower() == "null" ? " IS NULL" : " = " + SmsTemplateFK) +
                " AND EffectiveDateSchedule" + (dt.ToLower() == "null" ? " IS NULL" : " = '" + dt + "'"));
            return DTO.NotifySms(R);
        }

        /// <summary>
        /// Passes search and paging unchanged to NotifySms.ALL.
        /// </summary>
        public static async Task<List<NotifySms>> GetNotifySms(string search, int pageNo, int pageSize)
        {
            var R = await MyCode.Utils.V(Models.NotifySms.ALL(search, pageNo, pageSize));
            return DTO.NotifySms(R);
        }

        public static async Task<List<NotifySms>> GetNotifySms(string search, string field, int value, int pageNo, int pageSize)
        {
            // field must pass IsColumnName or an ArgumentException is thrown. value goes in as
            // invariant digits, so field "SmsTemplateFK" with value 5 appends " AND SmsTemplateFK
            // = 5" to the ALL text.
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            var R = await MyCode.Utils.V(Models.NotifySms.ALL(search, pageNo, pageSize) + " AND " + field + " = " + value.ToString(CultureInfo.InvariantCulture));
            return DTO.NotifySms(R);
        }

        public static async Task<List<NotifySms>> GetNotifySms(string search, int pageNo, int pageSize, string condition)
        {
            // The condition is rejected unless IsFilterCondition accepts it, and is then appended
            // with no separator, so any leading space or keyword must be part of it.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            var R = await MyCode.Utils.V(Models.NotifySms.ALL(search, pageNo, pageSize) + condition);
            return DTO.NotifySms(R);
        }

        /// <summary>
        /// Creates one PayHistoryRemitted row. Only PayHistoryUnremittedFK and DateRemitted feed
        /// the where text passed with the insert lists, while UpdatedBy and UpdatedOn are forced to
        /// null and IsDeleted to 0.
        /// </summary>
        public static async Task<List<PayHistoryRemitted>> CreatePayHistoryRemitted(PayHistoryRemitted obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, MyCode.Utils.CrudAction.Create);

            string cols = "";
            string where = "";
            string val = "";
            string vals = "";
            string sets = "";

            val = MyCode.Utils.valNull(obj.PayHistoryUnremittedFK.ToString(CultureInfo.InvariantCulture), true);
            where = where + " AND PayHistoryUnremittedFK = " + val;
            vals = vals + ", " + val;
            cols += ", PayHistoryUnremittedFK";
            sets = sets + ", PayHistoryUnremittedFK = " + val;

            val = MyCode.Utils.valNull(obj.AmountRemitted.ToString(CultureInfo.InvariantCulture), true);
            vals = vals + ", " + val;
            cols += ", AmountRemitted";
            sets = sets + ", AmountRemitted = " + val;

            val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(obj.DateRemitted));
            where = where + " AND DateRemitted = " + val;
            vals = vals + ", " + val;
            cols += ", DateRemitted";
            sets = sets + ", DateRemitted = " + val;

            val = MyCode.Utils.valNull(obj.RemittedProcessFK.ToString(), true);
            vals = vals + ", " + val;
            cols += ", RemittedProcessFK";
            sets = sets + ", RemittedProcessFK = " + val;

            val = MyCode.Utils.valNull(obj.CreatedBy.ToString(), true);
            vals = vals + ", " + val;
            cols += ", CreatedBy";
            sets = sets + ", CreatedBy = " + val;

            val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(obj.CreatedOn));
            vals = vals + ", " + val;
            cols += ", CreatedOn";
            sets = sets + ", CreatedOn = " + val;

            val = "null";
            vals = vals + ", " + val;
            cols += ", UpdatedBy";
            sets = sets + ", UpdatedBy = " + val;

            val = "null";
            vals = vals + ", " + val;
            cols += ", UpdatedOn";
            sets = sets + ", UpdatedOn = " + val;

            val = "0";
            vals = vals + ", " + val;
            cols += ", IsDeleted";
            sets = sets + ", IsDeleted = " + val;

            // After Substring(5) drops the first " AND ", Replace rewrites each " = null" into "
            // IS NULL". string.Replace is case-sensitive, so only lowercase null is rewritten; for
            // example, " AND PayHistoryUnremittedFK = 4 AND DateRemitted = null" becomes
            // "PayHistoryUnremittedFK = 4 AND DateRemitted IS NULL".
            var R = await MyCode.Utils.I("PayHistoryRemitted", cols.Substring(2), vals.Substring(2), sets.Substring(2), where.Substring(5).Replace(" = null", " IS NULL"));
            return DTO.PayHistoryRemitted(R);
        }

        /// <summary>
        /// Edits one PayHistoryRemitted row, using the object returned by PUT(obj) as the stored
        /// values. Each editable column is added to sets only when its formatted new and old
        /// strings differ; CreatedBy and CreatedOn are not compared, and EntryID alone forms the
        /// where text.
        /// </summary>
        public static async Task<List<PayHistoryRemitted>> EditPayHistoryRemitted(PayHistoryRemitted obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, MyCode.Utils.CrudAction.Edit);

            string sets = "";
            string where = "";
            string newVal = "";
            string oldVal = "";

            PayHistoryRemitted old = await PUT(obj);

            newVal = MyCode.Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where = where + " AND EntryID = " + newVal;

            newVal = MyCode.Utils.valNull(obj.PayHistoryUnremittedFK.ToString(CultureInfo.InvariantCulture), true);
            oldVal = MyCode.Utils.valNull(old.PayHistoryUnremittedFK.ToString(CultureInfo.InvariantCulture), true);
            if (newVal != oldVal) sets = sets + ", PayHistoryUnremittedFK = " + newVal;

            newVal = MyCode.Utils.valNull(obj.AmountRemitted.ToString(CultureInfo.InvariantCulture), true);
            oldVal = MyCode.Utils.valNull(old.AmountRemitted.ToString(CultureInfo.InvariantCulture), true);
            if (newVal != oldVal) sets = sets + ", AmountRemitted = " + newVal;

            newVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(obj.DateRemitted));
            oldVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(old.DateRemitted));
            if (newVal != oldVal) sets = sets + ", DateRemitted = " + newVal;

            newVal = MyCode.Utils.valNull(obj.RemittedProcessFK.ToString(), true);
            oldVal = MyCode.Utils.valNull(old.RemittedProcessFK.ToString(), true);
            if (newVal != oldVal) sets = sets + ", RemittedProcessFK = " + newVal;

            newVal = MyCode.Utils.valNull(obj.UpdatedBy.ToString(), true);
            oldVal = MyCode.Utils.valNull(old.UpdatedBy.ToString(), true);
            if (newVal != oldVal) sets = sets + ", UpdatedBy = " + newVal;

            newVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(obj.UpdatedOn));
            oldVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(old.UpdatedOn));
            if (newVal != oldVal) sets = sets + ", UpdatedOn = " + newVal;

            newVal = MyCode.Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldVal = MyCode.Utils.valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newVal != oldVal) sets = sets + ", IsDeleted = " + newVal;

            // No difference means no statement is sent, and null rather than an empty list is
            // returned.
            if (sets == "")
            {
                return null;
            }

            var R = await MyCode.Utils.K("PayHistoryRemitted", sets.Substring(2), where.Substring(5).Replace(" = null", " IS NULL"));
            return DTO.PayHistoryRemitted(R);
        }

        /// <summary>
        /// Deletes by EntryID after validation and PUT(obj), whose result is not used here; the
        /// integer from Utils.M is returned as is.
        /// </summary>
        public static async Task<int> DeletePayHistoryRemitted(PayHistoryRemitted obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, MyCode.Utils.CrudAction.Delete);

            string where = "";
            string val = "";

            await PUT(obj);

            val = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(val))
            {
                val = "null";
            }
            where = where + " AND EntryID = " + val;

            return await MyCode.Utils.M("PayHistoryRemitted", where.Substring(5).Replace(" = null", " IS NULL"));
        }

    }
}
