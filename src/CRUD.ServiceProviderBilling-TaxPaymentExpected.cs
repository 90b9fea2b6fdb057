/*
 * Reads ServiceProviderBilling rows by page, by UnikID, by provider and date with a validated
 * ORDER BY, by one column's value or by an appended filter. It also inserts, updates and deletes
 * TaxPaymentExpected rows. OrderByClause re-quotes every identifier through SqlCommandBuilder and
 * allows only ASC or DESC. The TaxPaymentExpected writes validate through
 * BusinessLogic.ValidateBeforePost and build comma-prefixed lists. Update and Delete first load
 * the stored row with GetSingleTaxPaymentExpected, which throws on a missing row or a
 * SysRowVersion mismatch.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<ServiceProviderBilling>> ServiceProviderBilling()
        {
            // Paging is fixed at page 1 with 25 rows, and the search is empty.
            var reader = await Utils.V(Models.ServiceProviderBilling.ALL("",1,25));
            return DTO.ServiceProviderBilling(reader);
        }
        public static async Task<List<ServiceProviderBilling>> GetSingleServiceBilling(int UnikID)
        {
            // Lists every column explicitly and filters on the integer UnikID, formatted with the
            // invariant culture.
            var reader = await Utils.V("SELECT        ServiceProviderID, UnikID, PayToName, ShippingAddress, Employees, CustomerAccountNo, VendorAccountNo, TaxID, IrsProduceSheetAvailable, MertNotes, SchoolName, BookKeepingSoftware, ReportingPeriod, FlatFee, InBetweenBilling, InBetweenBillingPercent, MinimumAmount, BillingBasedOn, BillingBasedOnOther, CouponCode, PercentageAmount, CouponActiveDate, CouponEndDate, CouponActiveFlag, AffiliateName, AffiliatePercentage, MTID, ReferedBy, FM, EntryFeeFrequency, BonusFee, PayrollReportingFee, net30Remittance, PayoutSchedule, IOR, ECR, MerchantCategoryCode, TradeName, OtherGrossFee, OtherGrossFeeAmt, IOR_CRCode_WSTax, ECR_CRCode_WSTax, WithholdingRate, TaxHoldFlag, TaxHoldFlatFee, TaxHoldPercentage, OB_ServiceProviderID, VirtualBankName, VirtualBankAccountNo, TaxPlannerEIN, NewServiceProviderID, PartyDealId, PaymentRuleId, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, ClientType,IsCoupon,ApiID,Is97Rule FROM            ServiceProviderBilling WHERE UnikID = " + UnikID.ToString(CultureInfo.InvariantCulture) + "");
            return DTO.ServiceProviderBilling(reader);
        }
        public static async Task<List<ServiceProviderBilling>> GetServiceBillingByProvider(string serviceProviderID, string asOfDate, string orderBy)
        {
            int providerID;
            DateTime date;
            // The text "null", in any case, is accepted as "no filter"; otherwise the provider id
            // must parse as an int and the date as a DateTime under the current culture.
            if (serviceProviderID.ToLower() != "null" && !int.TryParse(serviceProviderID, out providerID)) { throw new Exception("Invalid Service Provider ID"); }
            if (asOfDate.ToLower() != "null" && !DateTime.TryParse(asOfDate, out date)) { throw new Exception("Invalid Date"); }

            // With "null" arguments, ISNULL(null, ServiceProviderID) compares the column with
            // itself, and NULLIF('null', 'null') gives NULL so CreatedOn >= CreatedOn holds. Those
            // filters then match every row that has non-null values. Rows with IsDeleted other
            // than 0 are always excluded.
            var reader = await Utils.V("SELECT * FROM ServiceProviderBilling WHERE ServiceProviderID = ISNULL(" + serviceProviderID + ", ServiceProviderID) AND CreatedOn >= ISNULL(NULLIF('" + asOfDate + "', 'null'), CreatedOn) AND IsDeleted = 0 ORDER BY " + OrderByClause(orderBy));
            return DTO.ServiceProviderBilling(reader);
        }
        /// <summary>
        /// Splits orderBy on commas, and each term may hold a name and at most one direction.
        /// Example: "t.[Name] desc, CreatedOn" becomes "[t].[Name] DESC, [CreatedOn]". An empty
        /// string yields one empty term and throws.
        /// </summary>
        private static string OrderByClause(string orderBy)
        {
            var builder = new SqlCommandBuilder();
            var terms = new List<string>();
            foreach (var part in orderBy.Split(','))
            {
                var tokens = part.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (tokens.Length == 0 || tokens.Length > 2) { throw new Exception("Invalid Order By"); }
                var names = tokens[0].Split('.');
                for (int i = 0; i < names.Length; i++)
                {
                    var name = names[i];
                    // A part already in brackets, and longer than two characters, loses them so
                    // QuoteIdentifier does not quote it twice.
                    if (name.Length > 2 && name.StartsWith("[") && name.EndsWith("]")) { name = name.Substring(1, name.Length - 2); }
                    // An empty part, as in "a..b" or a leading dot, throws.
                    if (name.Length == 0) { throw new Exception("Invalid Order By"); }
                    names[i] = builder.QuoteIdentifier(name);
                }
                var term = string.Join(".", names);
                if (tokens.Length == 2)
                {
                    // The direction is matched case-insensitively and emitted upper-case; anything
                    // other than ASC or DESC throws.
                    var direction = tokens[1].ToUpperInvariant();
                    if (direction != "ASC" && direction != "DESC") { throw new Exception("Invalid Order By"); }
                    term += " " + direction;
                }
                terms.Add(term);
            }
            return string.Join(", ", terms);
        }
        public static async Task<List<ServiceProviderBilling>> ServiceProviderBilling(string filter,int page,int size)
        {
            var reader = await Utils.V(Models.ServiceProviderBilling.ALL(filter, page, size));
            return DTO.ServiceProviderBilling(reader);
        }
        public static async Task<List<ServiceProviderBilling>> ServiceProviderBilling(string filter, string fieldName, int fieldValue, int page, int size)
        {
            // The field name is concatenated into the SQL, so it must pass IsColumnName; the value
            // is an int formatted with the invariant culture.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            var reader = await Utils.V(Models.ServiceProviderBilling.ALL(filter, page, size) + " AND " + fieldName + " = " + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.ServiceProviderBilling(reader);
        }
        public static async Task<List<ServiceProviderBilling>> ServiceProviderBilling(string filter, int page, int size,string condition)
        {
            // The condition is appended raw after the ALL text, so IsFilterCondition must accept
            // it first.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            var reader = await Utils.V(Models.ServiceProviderBilling.ALL(filter, page, size) + condition);
            return DTO.ServiceProviderBilling(reader);
        }
        public static async Task<List<TaxPaymentExpected>> CreateTaxesExpected(TaxPaymentExpected DTObject)
        {
            // Validation with the Create action runs before any SQL text is built.
            await BusinessLogic.ValidateBeforePost(DTObject, Utils.CrudAction.Create);

            // Fields, Values and lstProps start each piece with a single comma and are cut with
            // Substring(1); Conditions starts each piece with " AND " and is cut with
            // Substring(5).
            string Values = "";
            string Fields = "";
            string valField = "";
            string Conditions = "";
            string lstProps = "";

            // Only CustomerTaxAuthorityFK, TaxTypeFK and StartDate go into Conditions; the
            // remaining columns are written but never matched on.
            valField = Utils.valNull(DTObject.CustomerTaxAuthorityFK.ToString(CultureInfo.InvariantCulture), true);
            Fields += @",CustomerTaxAuthorityFK";
            Conditions += @" AND CustomerTaxAuthorityFK=" + valField;
            Values += @"," + valField;
            lstProps += @",CustomerTaxAuthorityFK=" + valField;

            valField = Utils.valNull(DTObject.TaxTypeFK.ToString(CultureInfo.InvariantCulture), true);
            Fields += @",TaxTypeFK";
            Conditions += @" AND TaxTypeFK=" + valField;
            Values += @"," + valField;
            lstProps += @",TaxTypeFK=" + valField;

            valField = Utils.valNull(Utils.ToDateString(DTObject.StartDate));
            Fields += @",StartDate";
            Conditions += @" AND StartDate=" + valField;
            Values += @"," + valField;
            lstProps += @",StartDate=" + valField;

            valField = Utils.valNull(Utils.ToDateString(DTObject.EndDate));
            Fields += @",EndDate";
            Values += @"," + valField;
            lstProps += @",EndDate=" + valField;

            valField = Utils.valNull(DTObject.AnnualAmountExpected.ToString(CultureInfo.InvariantCulture), true);
            Fields += @",AnnualAmountExpected";
            Values += @"," + valField;
            lstProps += @",AnnualAmountExpected=" + valField;

            valField = Utils.valNull(DTObject.Notes);
            Fields += @",Notes";
            Values += @"," + valField;
            lstProps += @",Notes=" + valField;

            valField = Utils.valNull(DTObject.CreatedBy.ToString(), true);
            Fields += @",CreatedBy";
            Values += @"," + valField;
            lstProps += @",CreatedBy=" + valField;

            valField = Utils.valNull(Utils.ToDateString(DTObject.CreatedOn));
            Fields += @",CreatedOn";
            Values += @"," + valField;
            lstProps += @",CreatedOn=" + valField;

            // On create, UpdatedBy and UpdatedOn are written as the literal null, and IsDeleted as
            // 0, whatever DTObject holds.
            valField = "null";
            Fields += @",UpdatedBy";
            Values += @"," + valField;
            lstProps += @",UpdatedBy=" + valField;

            valField = "null";
            Fields += @",UpdatedOn";
            Values += @"," + valField;
            lstProps += @",UpdatedOn=" + valField;

            valField = "0";
            Fields += @",IsDeleted";
            Values += @"," + valField;
            lstProps += @",IsDeleted=" + valField;

            var reader = await Utils.I("TaxPaymentExpected", Fields.Substring(1), Values.Substring(1), lstProps.Substring(1), Conditions.Substring(5).Replace(" AND ", " OR "));
            return DTO.TaxPaymentExpected(reader);
        }
        private static async Task<TaxPaymentExpected> GetSingleTaxPaymentExpected(TaxPaymentExpected DTObject)
        {
            List<TaxPaymentExpected> list = DTO.TaxPaymentExpected(await Utils.V(DTObject._SelectSQL + " WHERE EntryID = @EntryID", new SqlParameter("@EntryID", DTObject.EntryID)));
            if (list == null || list.Count != 1) throw new Exception("The record does not exist.");
            if (list[0].SysRowVersion != DTObject.SysRowVersion) throw new Exception("The record has been changed by another user.");
            return list[0];
        }

        public static async Task<List<TaxPaymentExpected>> UpdateTaxesExpected(TaxPaymentExpected DTObject)
        {
            await BusinessLogic.ValidateBeforePost(DTObject, Utils.CrudAction.Edit);

            string Values = "";
            string Conditions = "";
            string valField = "";
            string valFieldDb = "";

            // This call throws before any comparison if the row is gone or has changed since the
            // caller read it.
            var previousObj = await GetSingleTaxPaymentExpected(DTObject);

            // EntryID only feeds Conditions and is never assigned.
            valField = Utils.valNull(DTObject.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Conditions += @" AND EntryID=" + valField;

            // Each column is compared as a formatted literal against the stored row, and only
            // differing ones are added to Values. CreatedBy and CreatedOn are not compared, so an
            // update leaves them as stored.
            valField = Utils.valNull(DTObject.CustomerTaxAuthorityFK.ToString(CultureInfo.InvariantCulture), true);
            valFieldDb = Utils.valNull(previousObj.CustomerTaxAuthorityFK.ToString(CultureInfo.InvariantCulture), true);
            if (valField != valFieldDb) { Values += @",CustomerTaxAuthorityFK=" + valField;  }

            valField = Utils.valNull(DTObject.TaxTypeFK.ToString(CultureInfo.InvariantCulture), true);
            valFieldDb = Utils.valNull(previousObj.TaxTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (valField != valFieldDb) { Values += @",TaxTypeFK=" + valField; }

            valField = Utils.valNull(Utils.ToDateString(DTObject.StartDate));
            valFieldDb = Utils.valNull(Utils.ToDateString(previousObj.StartDate));
            if (valField != valFieldDb) { Values += @",StartDate=" + valField; }

            valField = Utils.valNull(Utils.ToDateString(DTObject.EndDate));
            valFieldDb = Utils.valNull(Utils.ToDateString(previousObj.EndDate));
            if (valField != valFieldDb) { Values += @",EndDate=" + valField; }

            valField = Utils.valNull(DTObject.AnnualAmountExpected.ToString(CultureInfo.InvariantCulture), true);
            valFieldDb = Utils.valNull(previousObj.AnnualAmountExpected.ToString(CultureInfo.InvariantCulture), true);
            if (valField != valFieldDb) { Values += @",AnnualAmountExpected=" + valField; }

            valField = Utils.valNull(DTObject.Notes);
            valFieldDb = Utils.valNull(previousObj.Notes);
            if (valField != valFieldDb) { Values += @",Notes=" + valField; }

            valField = Utils.valNull(DTObject.UpdatedBy.ToString(), true);
            valFieldDb = Utils.valNull(previousObj.UpdatedBy.ToString(), true);
            if (valField != valFieldDb) { Values += @",UpdatedBy=" + valField; }

            valField = Utils.valNull(Utils.ToDateString(DTObject.UpdatedOn));
            valFieldDb = Utils.valNull(Utils.ToDateString(previousObj.UpdatedOn));
            if (valField != valFieldDb) { Values += @",UpdatedOn=" + valField; }

            valField = Utils.valNull(DTObject.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valFieldDb = Utils.valNull(previousObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (valField != valFieldDb) { Values += @",IsDeleted=" + valField; }

            // With no changes, null is returned and Utils.K is never called.
            if (Values == "") { return null; }

            // Values loses its leading comma, and Conditions its leading " AND ", before the call
            // to Utils.K.
            var reader = await Utils.K("TaxPaymentExpected", Values.Substring(1), Conditions.Substring(5).Replace(" AND ", " OR "));
            return DTO.TaxPaymentExpected(reader);
        }
        public static async Task<int> DeleteTaxesExpected(TaxPaymentExpected DTObject)
        {
            await BusinessLogic.ValidateBeforePost(DTObject, Utils.CrudAction.Delete);

            string Conditions = "";
            string valField = "";

            // The stored row is fetched only for its checks: a missing row or a version mismatch
            // throws and stops the delete.
            var previousObj = await GetSingleTaxPaymentExpected(DTObject);

            valField = Utils.valNull(DTObject.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Conditions += @" AND EntryID=" + valField;

            // The count awaited from Utils.M is returned unchanged to the caller.
            var result = await Utils.M("TaxPaymentExpected", Conditions.Substring(5).Replace(" AND ", " OR "));
            return result;
        }
    }
}
