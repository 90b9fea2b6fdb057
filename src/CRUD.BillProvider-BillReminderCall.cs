/*
 * Reads BillProvider rows and creates, updates and deletes BillReminderCall rows by assembling SQL
 * text, passing it to V, I, K or M from the statically imported Utils, and mapping each resulting
 * reader with DTO. Each write first awaits BusinessLogic.ValidateBeforePost. Update and delete
 * then load the stored row through CheckBillReminderCall before building any SQL. Insert gathers
 * four parallel strings, while update sends only the fields whose rendered value changed and
 * returns null when none did.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<BillProvider>> BillProvider(string BillID)
        {
            // The text "null" in any case selects rows with no ProviderID. Any other id longer
            // than 150 characters is rejected before the query is built.
            if (BillID.ToLower() != "null" && BillID.Length > 150)
                throw new Exception("Possible SQL Inject attack format! Contact MELMENO Administrator for assistance");
            // "null" gives "where ProviderID IS NULL", while "7" gives "where ProviderID = "
            // followed by SingleQuotesExceptNull("7").
            SqlDataReader rd = await V("Select * from BillProvider where ProviderID" + (BillID.ToLower() == "null" ? " IS NULL" : " = " + SingleQuotesExceptNull(BillID)));
            return DTO.BillProvider(rd);
        }

        public static async Task<List<BillProvider>> BillProvider(string CompanyID, int BillType, int BillSource)
        {
            // Company, bill type and source all go into ALL, which supplies the whole query text.
            SqlDataReader rd = await V(ErpWeb.Services.Models.BillProvider.ALL(CompanyID, BillType, BillSource));
            return DTO.BillProvider(rd);
        }
        public static async Task<List<BillProvider>> BillProvider(string CompanyID, string ClientID, int ProviderID, int BillType, int BillSource)
        {
            // ClientID is quoted by SqlLiteral and ProviderID is rendered as an invariant integer.
            // Both are added as extra " and " conditions after the ALL text.
            SqlDataReader rd = await V(ErpWeb.Services.Models.BillProvider.ALL(CompanyID, BillType, BillSource) + " and b.ClientID = " + SqlLiteral(ClientID) + " and ProviderID = " + ProviderID.ToString(CultureInfo.InvariantCulture));
            return DTO.BillProvider(rd);
        }

        private static string SqlLiteral(string value)
        {
            // Null, or the text "null" in any case, becomes the bare SQL keyword null without
            // quotes.
            if (value == null || value.ToLower() == "null") return "null";
            // Embedded single quotes are doubled, so O'Neil becomes 'O''Neil'.
            return "'" + value.Replace("'", "''") + "'";
        }

        public static async Task<List<BillProvider>> BillProvider(string CompanyID, int BillType, int BillSource, string WhereClause)
        {
            // WhereClause is concatenated straight after the ALL text with no separator, and only
            // after IsFilterCondition accepts it.
            if (!IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
            SqlDataReader rd = await V(ErpWeb.Services.Models.BillProvider.ALL(CompanyID, BillType, BillSource) + WhereClause);
            return DTO.BillProvider(rd);
        }
        public static async Task<List<BillReminderCall>> BillReminderCallInsert(BillReminderCall entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, MyCode.Utils.CrudAction.Create);
            // Four accumulators are built in parallel, one piece per field: FIELDS gets "|name",
            // VALUE ",value", OLDVALUE "||value" and WHERE " and name = value". Each piece begins
            // with a separator that the Substring calls below strip.
            string FIELDS = "";
            string VALUE = "";
            string OLDVALUE = "";
            string WHERE = "";
            string stringValue;
            // BillTracker, ReminderPhoneFK and ReminderCount feed all four strings.
            stringValue = valNull(entity.BillTracker.ToString(CultureInfo.InvariantCulture), true);
            VALUE = VALUE + "," + stringValue;
            OLDVALUE = OLDVALUE + "||" + stringValue;
            FIELDS += "|BillTracker";
            WHERE = WHERE + " and BillTracker = " + stringValue;
            stringValue = valNull(entity.ReminderPhoneFK.ToString(CultureInfo.InvariantCulture), true);
            VALUE = VALUE + "," + stringValue;
            OLDVALUE = OLDVALUE + "||" + stringValue;
            FIELDS += "|ReminderPhoneFK";
            WHERE = WHERE + " and ReminderPhoneFK = " + stringValue;
            stringValue = valNull(entity.ReminderCount.ToString(), true);
            VALUE = VALUE + "," + stringValue;
            OLDVALUE = OLDVALUE + "||" + stringValue;
            FIELDS += "|ReminderCount";
            WHERE = WHERE + " and ReminderCount = " + stringValue;
            // From ReminderDate on, values go into OLDVALUE and WHERE but not VALUE, so VALUE
            // carries only the first three fields.
            stringValue = valNull(ErpWeb.Services.MyCode.Utils.ToDateString(entity.ReminderDate));
            OLDVALUE = OLDVALUE + "||" + stringValue;
            FIELDS += "|ReminderDate";
            WHERE = WHERE + " and ReminderDate = " + stringValue;
            stringValue = valNull(entity.CreatedBy.ToString(), true);
            OLDVALUE = OLDVALUE + "||" + stringValue;
            FIELDS += "|CreatedBy";
            WHERE = WHERE + " and CreatedBy = " + stringValue;
            stringValue = valNull(ErpWeb.Services.MyCode.Utils.ToDateString(entity.CreatedOn));
            OLDVALUE = OLDVALUE + "||" + stringValue;
            FIELDS += "|CreatedOn";
            WHERE = WHERE + " and CreatedOn = " + stringValue;
            // New rows always get null UpdatedBy and UpdatedOn and IsDeleted 0, whatever the
            // entity holds.
            stringValue = "null";
            OLDVALUE = OLDVALUE + "||" + stringValue;
            FIELDS += "|UpdatedBy";
            WHERE = WHERE + " and UpdatedBy = " + stringValue;
            stringValue = "null";
            OLDVALUE = OLDVALUE + "||" + stringValue;
            FIELDS += "|UpdatedOn";
            WHERE = WHERE + " and UpdatedOn = " + stringValue;
            stringValue = "0";
            OLDVALUE = OLDVALUE + "||" + stringValue;
            FIELDS += "|IsDeleted";
            WHERE = WHERE + " and IsDeleted = " + stringValue;

            // Substring(1) drops the leading "|" or ",", Substring(2) the leading "||" and
            // Substring(5) the leading " and ". In VALUE, every "null" text is then replaced by
            // "Default".
            SqlDataReader rd = await I("BillReminderCall",
                            FIELDS.Substring(1),
                            OLDVALUE.Substring(2),
                            WHERE.Substring(5),
                            VALUE.Substring(1).Replace("null", "Default")
                        );
            return DTO.BillReminderCall(rd);
        }

        public static async Task<List<BillReminderCall>> BillReminderCallUpdate(BillReminderCall entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, MyCode.Utils.CrudAction.Edit);
            string FIELDS = "";
            string VALUE = "";
            string stringValue;
            // The stored row from CheckBillReminderCall supplies the old value that each field is
            // compared with.
            BillReminderCall oldEntity = await CheckBillReminderCall(entity);
            stringValue = valNull(entity.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // VALUE holds only the key condition. CreatedBy and CreatedOn are never compared, so
            // this method cannot change them.
            VALUE = VALUE + " and EntryID = " + stringValue;


            stringValue = valNull(entity.BillTracker.ToString(CultureInfo.InvariantCulture), true);
            string stringValueOld = valNull(oldEntity.BillTracker.ToString(CultureInfo.InvariantCulture), true);
            // Old and new values are compared as rendered strings, so a field counts as changed
            // only when valNull renders it differently.
            if (stringValue != stringValueOld) FIELDS = FIELDS + " and BillTracker = " + stringValue;

            stringValue = valNull(entity.ReminderPhoneFK.ToString(CultureInfo.InvariantCulture), true);
            stringValueOld = valNull(oldEntity.ReminderPhoneFK.ToString(CultureInfo.InvariantCulture), true);
            if (stringValue != stringValueOld) FIELDS = FIELDS + " and ReminderPhoneFK = " + stringValue;

            stringValue = valNull(entity.ReminderCount.ToString(), true);
            stringValueOld = valNull(oldEntity.ReminderCount.ToString(), true);
            if (stringValue != stringValueOld) FIELDS = FIELDS + " and ReminderCount = " + stringValue;

            stringValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(entity.ReminderDate));
            stringValueOld = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(oldEntity.ReminderDate));
            if (stringValue != stringValueOld) FIELDS = FIELDS + " and ReminderDate = " + stringValue;

            stringValue = valNull(entity.UpdatedBy.ToString(), true);
            stringValueOld = valNull(oldEntity.UpdatedBy.ToString(), true);
            if (stringValue != stringValueOld) FIELDS = FIELDS + " and UpdatedBy = " + stringValue;

            stringValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(entity.UpdatedOn));
            stringValueOld = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(oldEntity.UpdatedOn));
            if (stringValue != stringValueOld) FIELDS = FIELDS + " and UpdatedOn = " + stringValue;


            stringValue = valNull(entity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            stringValueOld = valNull(oldEntity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (stringValue != stringValueOld) FIELDS = FIELDS + " and IsDeleted = " + stringValue;
            // No differences, so the method returns null, not an empty list.
            if (FIELDS == "") return null;
            // The leading " and " is cut and every remaining " and " becomes ", ", so " and
            // ReminderCount = 3 and IsDeleted = 1" is sent as "ReminderCount = 3, IsDeleted = 1".
            SqlDataReader rd = await K("BillReminderCall",
                            FIELDS.Substring(5).Replace(" and ", ", "),
                            VALUE.Substring(5).Replace("null", "Default")
                        );
            return DTO.BillReminderCall(rd);
        }

        public static async Task<int> BillReminderCallDelete(BillReminderCall entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, MyCode.Utils.CrudAction.Delete);
            string FIELDS = "";
            // CheckBillReminderCall must complete without throwing before the delete condition is
            // built.
            BillReminderCall oldEntity = await CheckBillReminderCall(entity);
            string stringValue;
            stringValue = entity.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(stringValue)) { stringValue = "null"; }
            FIELDS = FIELDS + " and EntryID = " + stringValue;

            // Strips the leading " and ", so " and EntryID = 12" becomes "EntryID = 12"; the int
            // from M is returned to the caller.
            var arg4 = FIELDS.Substring(5).Replace("null", "Default");
            return  await M("BillReminderCall", arg4);
        }


    }
}
