/*
 * Reads, updates and deletes CustomerIndustryClassification rows. Reads concatenate SQL text, run
 * it through Utils.V and map the reader with DTO. The overload that takes a whole entry reloads
 * the stored row, enforces a matching SysRowVersion and the ownership rules, and returns that
 * stored row. UpdateCustomerIndustryClassification and DeleteCustomerIndustryClassification call
 * it right after BusinessLogic.ValidateBeforePost. The update then compares normalized values
 * column by column and sends only the differences.
 */
using System;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<CustomerIndustryClassification>> CustomerIndustryClassification(int EntryID)
        {
            SqlDataReader reader = await Utils.V("SELECT * FROM CustomerIndustryClassification WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.CustomerIndustryClassification(reader);
        }

        public static async Task<List<CustomerIndustryClassification>> CustomerIndustryClassification()
        {
            // Returns the first page at the default page size, with no search text.
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.CustomerIndustryClassification.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CustomerIndustryClassification(reader);
        }
        public static async Task<List<CustomerIndustryClassification>> CustomerIndustryClassification(string CustomerIndustryClassificationFKs, string IndustryClassificationFKs, string CustomerFKs)
        {
            // Each argument must be the text "null" (any letter case) or parse: the first two as
            // integers and the third as a date. Any other value throws before the query is built.
            if (CustomerIndustryClassificationFKs.ToLower() != "null" && !int.TryParse(CustomerIndustryClassificationFKs, out int EntryID)) throw new Exception("Parameter CustomerIndustryClassificationFKs is not valid: invalid integer.");

            if (IndustryClassificationFKs.ToLower() != "null" && !int.TryParse(IndustryClassificationFKs, out EntryID)) throw new Exception("Parameter IndustryClassificationFKs is not valid: invalid integer.");

            // The parsed Date is discarded; the original CustomerFKs string is concatenated into
            // the query.
            if (CustomerFKs.ToLower() != "null" && !DateTime.TryParse(CustomerFKs, out DateTime Date)) throw new Exception("Parameter CustomerFKs is not valid: invalid date.");

            // The three conditions are joined with OR. A "null" argument becomes "IS NULL", so
            // "NULL" in the first argument yields "CustomerIndustryClassification IS NULL". The
            // date value is passed to dbo.ConvertTimeFromUtcToUserTimeZone.
            SqlDataReader reader = await Utils.V("SELECT * FROM CustomerIndustryClassification WHERE (CustomerIndustryClassification" + (CustomerIndustryClassificationFKs.ToLower() == "null" ? " IS NULL" : " = " + CustomerIndustryClassificationFKs) + " OR IndustryClassification" + (IndustryClassificationFKs.ToLower() == "null" ? " IS NULL" : " = " + IndustryClassificationFKs) + " OR DateStarted >= dbo.ConvertTimeFromUtcToUserTimeZone(" + CustomerFKs);

            return DTO.CustomerIndustryClassification(reader);
        }

        public static async Task<List<CustomerIndustryClassification>> CustomerIndustryClassification(string SearchString, int EntryID, int PageSize)
        {
            // EntryID fills ALL's second argument, the position that other overloads fill with a
            // page number, and PageSize fills the third.
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.CustomerIndustryClassification.ALL(SearchString, EntryID, PageSize));
            return DTO.CustomerIndustryClassification(reader);
        }

        public static async Task<List<CustomerIndustryClassification>> CustomerIndustryClassification(string SearchString, string Condition, int ConditionID, int EntryID, int PageSize)
        {
            // QuoteIdentifier wraps Condition in square brackets and doubles any "]" inside it, so
            // Condition is used as a column name. "CustomerFK" with ConditionID 4 appends " AND
            // [CustomerFK] = 4".
            string ConditionColumn = new SqlCommandBuilder().QuoteIdentifier(Condition);
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.CustomerIndustryClassification.ALL(SearchString, EntryID, PageSize) + " AND " + ConditionColumn + " = " + ConditionID.ToString(CultureInfo.InvariantCulture));
            return DTO.CustomerIndustryClassification(reader);
        }

        /// <summary>
        /// Returns the stored entry only when the caller's copy is current and the ownership rules
        /// allow the change; otherwise it throws.
        /// </summary>
        public static async Task<CustomerIndustryClassification> CustomerIndustryClassification(CustomerIndustryClassification CustomerIndustryClassification)
        {
            var entries = await CRUD.CustomerIndustryClassification(CustomerIndustryClassification.EntryID);
            // Exactly one stored row is required.
            if (entries == null || entries.Count != 1) throw new Exception("Error CIC500: Review values.");

            var originalEntry = entries[0];

            //We check for concurrency
            if (originalEntry.SysRowVersion != CustomerIndustryClassification.SysRowVersion)
            {
                throw new Exception("Error CIC300: This entry was already modified.<br>Reload.");
            }

            //We check for ownership
            if (CustomerIndustryClassification.UpdatedBy.HasValue && originalEntry.CreatedBy.HasValue && originalEntry.CreatedBy.Value != CustomerIndustryClassification.UpdatedBy.Value)
            {
                // Any Config row whose UpdatedBy equals the updater returns the stored entry at
                // once, skipping the remaining checks.
                var configs = await DTO.Config("SELECT * FROM Config WHERE UpdatedBy = " + CustomerIndustryClassification.UpdatedBy.Value.ToString() + ";");

                if (configs != null && configs.Count > 0) return originalEntry;

                // Looks for the session user, active and at CrudLevel Soft or above. If no such
                // active, not-deleted user is found, the stored entry is returned without the
                // StrictSoftConcurrency check.
                var data = await DTO.UserData("SELECT * FROM Users WHERE EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " AND LastID = " + Utils.GetSessionValue(Sessions.SessionID, "0") + " AND EntryID = " + originalEntry.CreatedBy.Value.ToString() + " AND CrudLevel >= " + Utils.CrudLevel.Soft.ToString() + " AND IsActive = " + ((int)Utils.IsActive.Yes).ToString());

                if (data != null && data.Count > 0 && data[0].IsActive && !data[0].IsDeleted)
                {
                    // Reads StrictSoftConcurrency for either the updater or the creator. No row,
                    // or a first value of "0", throws.
                    var configValue = await Utils.GetDTAsync("SELECT ConfigValue FROM Config WHERE (UpdatedBy = " + CustomerIndustryClassification.UpdatedBy.Value.ToString() + " OR UpdatedBy = " + originalEntry.CreatedBy.Value.ToString() + ") AND ConfigName = 'StrictSoftConcurrency';", false, "", "");
                    if (configValue == null || configValue.Rows.Count == 0 || configValue.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("Error CIC100: This client has the record.<br>Concurrency rules will not allow you to process this request.");
                    }
                }
            }

            return originalEntry;
        }

        //Update
        public static async Task<List<CustomerIndustryClassification>> UpdateCustomerIndustryClassification(CustomerIndustryClassification CustomerIndustryClassification)
        {
            //We keep this as the first statement on every method that handles updates to the master entries.
            await BusinessLogic.ValidateBeforePost(CustomerIndustryClassification, Utils.CrudAction.Edit);

            // FieldNames collects the "Column = value" changes. NewValue holds the key condition
            // despite its name, and OldValue holds each stored value in turn.
            string FieldNames = "";
            string NewValue = "";
            string OldValue = "";
            string Temp = "";

            //We query the entries to get the originals for edit and delete operations.
            var OriginalEntry = await CRUD.CustomerIndustryClassification(CustomerIndustryClassification);

            // The key condition becomes " AND EntryID = 9" for entry 9; its leading " AND " is cut
            // off later.
            Temp = Utils.valNull(CustomerIndustryClassification.EntryID.ToString(CultureInfo.InvariantCulture), true);
            NewValue = NewValue + " AND EntryID = " + Temp;


            Temp = Utils.valNull(CustomerIndustryClassification.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(OriginalEntry.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            // A new CustomerFK of 4 against a stored 2 appends ", CustomerFK = 4". Values that are
            // the same add nothing.
            if (Temp != OldValue) FieldNames = FieldNames + ", CustomerFK = " + Temp;



            Temp = Utils.valNull(CustomerIndustryClassification.IndustryClassificationFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(OriginalEntry.IndustryClassificationFK.ToString(CultureInfo.InvariantCulture), true);
            if (Temp != OldValue) FieldNames = FieldNames + ", IndustryClassificationFK = " + Temp;

            // Dates are compared after ToDateString, so both sides are in the same text format.
            Temp = Utils.valNull(Utils.ToDateString(CustomerIndustryClassification.DateStarted));
            OldValue = Utils.valNull(Utils.ToDateString(OriginalEntry.DateStarted));
            if (Temp != OldValue) FieldNames = FieldNames + ", DateStarted = " + Temp;

            Temp = Utils.valNull(Utils.ToDateString(CustomerIndustryClassification.DateStopped));
            OldValue = Utils.valNull(Utils.ToDateString(OriginalEntry.DateStopped));
            if (Temp != OldValue) FieldNames = FieldNames + ", DateStopped = " + Temp;

            Temp = Utils.valNull(CustomerIndustryClassification.UpdatedBy.ToString(), true);
            OldValue = Utils.valNull(OriginalEntry.UpdatedBy.ToString(), true);
            if (Temp != OldValue) FieldNames = FieldNames + ", UpdatedBy = " + Temp;

            Temp = Utils.valNull(Utils.ToDateString(CustomerIndustryClassification.UpdatedOn));
            OldValue = Utils.valNull(Utils.ToDateString(OriginalEntry.UpdatedOn));
            if (Temp != OldValue) FieldNames = FieldNames + ", UpdatedOn = " + Temp;

            Temp = Utils.valNull(CustomerIndustryClassification.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(OriginalEntry.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Temp != OldValue) FieldNames = FieldNames + ", IsDeleted = " + Temp;

            // No changed column means null is returned and no write happens.
            if (FieldNames == "") return null;

            // FieldNames.Substring(2) drops the leading ", ", and NewValue.Substring(5) drops "
            // AND ", leaving "EntryID = 9". Any "''" in the condition is turned into the text
            // null.
            var reader = await Utils.K("CustomerIndustryClassification", FieldNames.Substring(2), NewValue.Substring(5).Replace("''", "null"));

            return DTO.CustomerIndustryClassification(reader);
        }

        //Delete
        public static async Task<int> DeleteCustomerIndustryClassification(CustomerIndustryClassification CustomerIndustryClassification)
        {
            //We keep this as the first statement on every method that handles updates to the master entries.
            await BusinessLogic.ValidateBeforePost(CustomerIndustryClassification, Utils.CrudAction.Delete);

            string FieldNames = "";
            string OldValue = "";

            // Called for its concurrency and ownership checks, which throw before anything is
            // deleted.
            var OriginalEntry = await CRUD.CustomerIndustryClassification(CustomerIndustryClassification);

            OldValue = CustomerIndustryClassification.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(OldValue)) { OldValue = "0"; }
            FieldNames = FieldNames + " AND EntryID = " + OldValue;

            // Substring(5) removes " AND ", so Utils.M receives, for example, "EntryID = 9". Its
            // integer result is returned as is.
            return await Utils.M("CustomerIndustryClassification", FieldNames.Substring(5).Replace("''", "null"));

        }

    }

}
