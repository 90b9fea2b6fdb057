/*
 * Reads probate registration payments and creates, edits and deletes property valuation codes. It
 * builds SQL text, passes it to the Utils methods V, I, K and M, and turns each returned reader
 * into a model list through DTO. Two payment reads build their own SELECT, which skips deleted
 * rows and adds a PostedBy column for the creating employee; the others extend the text that
 * ProbateRegistrationPayment.ALL returns. The valuation-code writes collect fragments that each
 * start with a separator and strip the first one before use. Edit and delete first await
 * CheckRowBeforeUpdate, whose result edit compares against.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region ProbateRegistrationPayment
        public async static Task<List<ProbateRegistrationPayment>> ProbateRegistrationPayment(int EntryID)
        {
            // PostedBy comes from the Employees row whose EntryID equals the payment's CreatedBy,
            // formatted as first name, space, last name and the id in parentheses, so employee 42
            // gives 'First Last (42)'. With no matching employee the subquery yields NULL. Only a
            // row with IsDeleted = 0 and the given EntryID is returned.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("SELECT *, (SELECT FirstName + ' ' + LastName + ' (' + cast(EntryID as varchar(12)) + ')' FROM Employees WHERE Probate_Registration_Payments.CreatedBy = Employees.EntryID) AS PostedBy FROM Probate_Registration_Payments WHERE IsDeleted = 0 and Probate_Registration_Payments.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ProbateRegistrationPayment(dr);
        }

        public async static Task<List<ProbateRegistrationPayment>> ProbateRegistrationPayment(string sField, string sValue)
        {
            // sField must pass IsColumnName before it enters the WHERE clause. sValue is appended
            // right after ' = ' as given, so a text value must arrive with its quotes in place.
            if (!IsColumnName(sField)) throw new ArgumentException("Invalid column name.", nameof(sField));
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("SELECT *, (SELECT FirstName + ' ' + LastName + ' (' + cast(EntryID as varchar(12)) + ')' FROM Employees WHERE Probate_Registration_Payments.CreatedBy = Employees.EntryID) AS PostedBy FROM Probate_Registration_Payments WHERE IsDeleted = 0 and " + sField + " = " + sValue);
            return DTO.ProbateRegistrationPayment(dr);
        }

        public async static Task<List<ProbateRegistrationPayment>> ProbateRegistrationPayment(string sOrder, int LimitStart, int LimitRange)
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ProbateRegistrationPayment.ALL(sOrder, LimitStart, LimitRange));
            return DTO.ProbateRegistrationPayment(dr);
        }

        public async static Task<List<ProbateRegistrationPayment>> ProbateRegistrationPayment(string sOrder, string sField, int iValue, int LimitStart, int LimitRange)
        {
            if (!IsColumnName(sField)) throw new ArgumentException("Invalid column name.", nameof(sField));
            // A rejected column name throws ArgumentException before any query runs. The condition
            // is appended as ' AND column = value' with the int in invariant form, so 'CreatedBy'
            // and 7 give ' AND CreatedBy = 7'.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ProbateRegistrationPayment.ALL(sOrder, LimitStart, LimitRange) + " AND " + sField + " = " + iValue.ToString(CultureInfo.InvariantCulture));
            return DTO.ProbateRegistrationPayment(dr);
        }

        public async static Task<List<ProbateRegistrationPayment>> ProbateRegistrationPayment(string sOrder, int LimitStart, int LimitRange, string sWhere)
        {
            // sWhere must pass IsFilterCondition and is appended to ALL's text with no separator,
            // so it must carry its own leading space and keyword.
            if (!IsFilterCondition(sWhere)) throw new Exception("Invalid filter");
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ProbateRegistrationPayment.ALL(sOrder, LimitStart, LimitRange) + sWhere);
            return DTO.ProbateRegistrationPayment(dr);
        }

        #endregion
        #region PropertyValuationCode
        public async static Task<List<PropertyValuationCode>> PropertyValuationCodeCreate(PropertyValuationCode Data)
        {
            // Business Logic Validation
            await BusinessLogic.ValidateBeforePost(Data, CrudAction.Create);

            // The strings grow in step: tFields lists columns, tValues the matching values,
            // tUpDates the 'column = value' pairs and tFilter the AND conditions. Substring(2) and
            // Substring(5) later cut the leading ', ' or ' AND '.
            string tFields = "";
            string tFilter = "";
            string tFieldValue = "";
            string tValues = "";
            string tUpDates = "";

            tFieldValue = valNull(Data.PropertyValuationCodeName);
            // Only the name goes into the filter, so it is the single match condition passed to I.
            tFilter += " AND [Property_Valuation_Codes_Name] = " + tFieldValue;
            tValues += ", " + tFieldValue; tUpDates += ", [Property_Valuation_Codes_Name] = " + tFieldValue; tFields += ", [Property_Valuation_Codes_Name]";

            tFieldValue = valNull(Data.CreatedBy.ToString(), true);
            tValues += ", " + tFieldValue; tUpDates += ", [CreatedBy] = " + tFieldValue; tFields += ", [CreatedBy]";

            tFieldValue = valNull(ToDateString(Data.CreatedOn));
            tValues += ", " + tFieldValue; tUpDates += ", [CreatedOn] = " + tFieldValue; tFields += ", [CreatedOn]";

            // A new row always gets UpdatedBy and UpdatedOn as NULL and IsDeleted as 0, whatever
            // the incoming object holds.
            tFieldValue = "NULL";
            tValues += ", " + tFieldValue; tUpDates += ", [UpdatedBy] = " + tFieldValue; tFields += ", [UpdatedBy]";

            tFieldValue = "NULL";
            tValues += ", " + tFieldValue; tUpDates += ", [UpdatedOn] = " + tFieldValue; tFields += ", [UpdatedOn]";

            tFieldValue = "0";
            tValues += ", " + tFieldValue; tUpDates += ", [IsDeleted] = " + tFieldValue; tFields += ", [IsDeleted]";

            // With only the name and CreatedBy set, ', [Property_Valuation_Codes_Name],
            // [CreatedBy]' becomes '[Property_Valuation_Codes_Name], [CreatedBy]'. The Replace
            // qualifies any entry-id column in the filter with the table name.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.I("Property_Valuation_Codes", tFields.Substring(2), tValues.Substring(2), tUpDates.Substring(2), tFilter.Substring(5).Replace("Property_Valuation_Codes_Entry_ID", "Property_Valuation_Codes.Property_Valuation_Codes_Entry_ID"));
            return DTO.PropertyValuationCode(dr);
        }
        public async static Task<List<PropertyValuationCode>> PropertyValuationCodeEdit(PropertyValuationCode Data)
        {
            // Business Logic Validation
            await BusinessLogic.ValidateBeforePost(Data, CrudAction.Edit);

            string tFields = "";
            string tFilter = "";
            string tFieldValue = "";
            string tOldValue = "";

            // This runs before any comparison, and the object it returns is the baseline every
            // field is checked against.
            PropertyValuationCode pData = await CheckRowBeforeUpdate(Data);
            PropertyValuationCode otherData = pData; pData = null;

            tFieldValue = valNull(Data.EntryID.ToString(CultureInfo.InvariantCulture), true);
            tFilter += " AND [Property_Valuation_Codes_Entry_ID] = " + tFieldValue;

            // Put the fields that needs to be updated below:
            tFieldValue = valNull(Data.PropertyValuationCodeName);
            tOldValue = valNull(otherData.PropertyValuationCodeName);
            // A column joins the SET list only when its valNull text differs from the stored one.
            // UpdatedOn is compared through ToDateString, so equal formatted dates count as
            // unchanged.
            if (tFieldValue != tOldValue) tFields += ", [Property_Valuation_Codes_Name] = " + tFieldValue;

            tFieldValue = valNull(Data.UpdatedBy.ToString(), true);
            tOldValue = valNull(otherData.UpdatedBy.ToString(), true);
            if (tFieldValue != tOldValue) tFields += ", [UpdatedBy] = " + tFieldValue;

            tFieldValue = valNull(ToDateString(Data.UpdatedOn));
            tOldValue = valNull(ToDateString(otherData.UpdatedOn));
            if (tFieldValue != tOldValue) tFields += ", [UpdatedOn] = " + tFieldValue;

            tFieldValue = valNull(Data.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            tOldValue = valNull(otherData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (tFieldValue != tOldValue) tFields += ", [IsDeleted] = " + tFieldValue;

            // When no compared column differs, nothing is sent and the caller gets null rather
            // than an empty list.
            if (tFields == "")
            {
                return null;
            }

            // With id 9, the filter ' AND [Property_Valuation_Codes_Entry_ID] = 9' loses its
            // leading ' AND ' before the Replace qualifies the column.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.K("Property_Valuation_Codes", tFields.Substring(2), tFilter.Substring(5).Replace("Property_Valuation_Codes_Entry_ID", "Property_Valuation_Codes.Property_Valuation_Codes_Entry_ID"));
            return DTO.PropertyValuationCode(dr);
        }
        public async static Task<int> PropertyValuationCodeDelete(PropertyValuationCode Data)
        {
            // Business Logic Validation
            await BusinessLogic.ValidateBeforePost(Data, CrudAction.Delete);
            string tFilter = "";
            string tEntryID = "";

            PropertyValuationCode pData = await CheckRowBeforeUpdate(Data);
            PropertyValuationCode otherData = pData; pData = null;

            tEntryID = Data.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(tEntryID))
            {
                tEntryID = "NULL";
            }
            tFilter += " AND [Property_Valuation_Codes_Entry_ID] = " + tEntryID;

            // The delete matches on the entry id alone, and the integer M returns goes back
            // unchanged.
            int lRow = await ErpWeb.Services.MyCode.Utils.M("Property_Valuation_Codes", tFilter.Substring(5).Replace("Property_Valuation_Codes_Entry_ID", "Property_Valuation_Codes.Property_Valuation_Codes_Entry_ID"));

            return lRow;
        }
        #endregion
    }
}
