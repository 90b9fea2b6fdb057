/*
 * Serves reads of CustomerBankTsa rows and create, update and delete operations on AddressLga
 * rows, by building SQL text for the Utils helpers. Each read passes a query to Utils.V and maps
 * the reader with DTO.CustomerBankTsa. Most reads use CustomerBankTsa.ALL with an appended
 * condition or ordering. The AddressLga writes validate through BusinessLogic.ValidateBeforePost,
 * then build separator-led lists that are trimmed before Utils.I, Utils.K or Utils.M is called.
 * Update and delete load the stored row with CRUD.GetOriginal, and update writes only the columns
 * whose rendered value changed.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<CustomerBankTsa>> AGS()
        {
            // Returns the first page at the default page size, with empty search text.
            SqlDataReader dr = await Utils.V(Models.CustomerBankTsa.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            var model = DTO.CustomerBankTsa(dr);

            return model;
        }

        public static async Task<List<CustomerBankTsa>> AGT(int EntryID)
        {
            // EntryID is formatted with the invariant culture, so the SQL gets plain digits.
            SqlDataReader dr = await Utils.V("SELECT * FROM CustomerBankTsa WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));


            var model = DTO.CustomerBankTsa(dr);

            return model;
        }


        public static async Task<List<CustomerBankTsa>> AGU(string StartDate, string EndDate)
        {
            int d;
            // Each bound must be the word null in any letter case, or text that parses as an
            // integer. For example, "12" passes, while "1.5" or text with separators throws before
            // any query runs.
            if (StartDate.ToLower() != "null" && !int.TryParse(StartDate, out d))
            {
                throw new Exception("Invalid StartDate; set to Null in you're not using the date filter");
            }
            if (EndDate.ToLower() != "null" && !int.TryParse(EndDate, out d))
            {
                throw new Exception("Invalid EndDate; set to Null in you're not using the date filter");
            }

            // Example: StartDate "NULL" and EndDate "5" give "WHERE StartDate IS NULL AND EndDate
            // =   5".
            SqlDataReader dr = await Utils.V("SELECT * FROM CustomerBankTsa WHERE StartDate" + (StartDate.ToLower() == "null" ? " IS NULL" : " = " + StartDate) + " AND EndDate" + (EndDate.ToLower() == "null" ? " IS NULL" : " =   " + EndDate));

            var model = DTO.CustomerBankTsa(dr);

            return model;
        }

        public static async Task<List<CustomerBankTsa>> AGV(string Where, int PageNumber, int PageSize)
        {
            // Where is passed to ALL as its search text, together with the paging values.
            SqlDataReader dr = await Utils.V(Models.CustomerBankTsa.ALL(Where, PageNumber, PageSize));

            var model = DTO.CustomerBankTsa(dr);

            return model;
        }

        public static async Task<List<CustomerBankTsa>> AGV(string Where, string FieldName, int FieldValue, int PageNumber, int PageSize)
        {
            // FieldName is inserted into the SQL as a column name, so it must pass IsColumnName
            // first. A failure throws ArgumentException naming the parameter.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader dr = await Utils.V(Models.CustomerBankTsa.ALL(Where, PageNumber, PageSize) + " AND " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture));

            var model = DTO.CustomerBankTsa(dr);

            return model;
        }

        public static async Task<List<CustomerBankTsa>> AGV(string Where, int PageNumber, int PageSize, string OrderBy)
        {
            // OrderBy is appended word for word after the paged query, so it must pass
            // IsFilterCondition first.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(Models.CustomerBankTsa.ALL(Where, PageNumber, PageSize) + OrderBy);

            var model = DTO.CustomerBankTsa(dr);

            return model;
        }

        public static async Task<List<AddressLga>> AGW(AddressLga model2)
        {
            // Create validation must succeed before any SQL text is built.
            await BusinessLogic.ValidateBeforePost(model2, Utils.CrudAction.Create);
            // aResult collects column names and cResult the matching values in the same order.
            // dResult collects "column = value" pairs. bResult is the lookup condition, built from
            // AddressStateFK and LocalGovtArea only. zData holds the value currently being added.
            string aResult = "";
            string bResult = "";
            string zData = "";
            string cResult = "";
            string dResult = "";
            // Notes, CreatedBy and CreatedOn are inserted but are not part of bResult. UpdatedBy
            // and UpdatedOn start as null and IsDeleted starts as 0. Substring(2) removes the
            // leading ", " and Substring(5) removes the leading " AND ".
            zData = model2.AddressStateFK.ToString().valNull(true); bResult += " AND AddressStateFK = " + zData; cResult += ", " + zData; aResult += ", AddressStateFK"; dResult += ", AddressStateFK = " + zData; zData = model2.LocalGovtArea.valNull(); bResult += " AND LocalGovtArea = " + zData; cResult += ", " + zData; aResult += ", LocalGovtArea"; dResult += ", LocalGovtArea = " + zData; zData = model2.Notes.valNull(); cResult += ", " + zData; aResult += ", Notes"; dResult += ", Notes = " + zData; zData = model2.CreatedBy.ToString().valNull(true); cResult += ", " + zData; aResult += ", CreatedBy"; dResult += ", CreatedBy = " + zData; zData = model2.CreatedOn.ToDateString().valNull(); cResult += ", " + zData; aResult += ", CreatedOn"; dResult += ", CreatedOn = " + zData; zData = "null"; cResult += ", " + zData; aResult += ", UpdatedBy"; dResult += ", UpdatedBy = " + zData; zData = "null"; cResult += ", " + zData; aResult += ", UpdatedOn"; dResult += ", UpdatedOn = " + zData; zData = "0"; cResult += ", " + zData; aResult += ", IsDeleted"; dResult += ", IsDeleted = " + zData; SqlDataReader dr = await Utils.I(
                "AddressLga",
                aResult.Substring(2),
                cResult.Substring(2),
                dResult.Substring(2),
                bResult.Substring(5).Replace(", ", " AND ")
                );
            var model = DTO.AddressLga(dr);

            return model;
        }
        public static async Task<List<AddressLga>> AGX(AddressLga model2)
        {
            await BusinessLogic.ValidateBeforePost(model2, Utils.CrudAction.Edit);
            // The stored row from GetOriginal is the baseline that each field is compared with.
            AddressLga data = await CRUD.GetOriginal(model2);

            string Result = "";
            string WResult = "";

            string sData;
            string mData;

            // dM2 is reused as a holder for each nullable integer. EntryID goes only into the
            // WHERE text WResult.
            int? dM2 = model2.EntryID;
            sData = dM2.ToString().valNull(true);
            WResult = WResult + " AND EntryID = " + sData;
            dM2 = model2.AddressStateFK;
            sData = dM2.ToString().valNull(true);
            dM2 = data.AddressStateFK;
            mData = dM2.ToString().valNull(true);
            // A column joins Result only when its rendered value differs from the stored value.
            // CreatedBy and CreatedOn are not compared, so they never change here.
            if (sData != mData) Result = Result + ", AddressStateFK = " + sData;
            sData = model2.LocalGovtArea.valNull();
            mData = data.LocalGovtArea.valNull();
            if (sData != mData) Result = Result + ", LocalGovtArea = " + sData;
            sData = model2.Notes.valNull();
            mData = data.Notes.valNull();
            if (sData != mData) Result = Result + ", Notes = " + sData;
            sData = model2.UpdatedBy.ToString().valNull(true);
            mData = data.UpdatedBy.ToString().valNull(true);
            if (sData != mData) Result = Result + ", UpdatedBy = " + sData;
            sData = model2.UpdatedOn.ToDateString().valNull();
            mData = data.UpdatedOn.ToDateString().valNull();
            if (sData != mData) Result = Result + ", UpdatedOn = " + sData;
            // Both IsDeleted values are rendered with the invariant culture, so the comparison
            // depends only on the stored values.
            bool bM2 = model2.IsDeleted;
            sData = bM2.ToString(CultureInfo.InvariantCulture).valNull(true);
            bM2 = data.IsDeleted;
            mData = bM2.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (sData != mData) Result = Result + ", IsDeleted = " + sData;
            // When nothing changed, null is returned and no UPDATE reaches Utils.K.
            if (Result == "")
            {
                return null;
            }
            else
            {
                // Substring(2) removes the leading ", " from the SET list, and Substring(5)
                // removes " AND " from the EntryID condition.
                SqlDataReader dr = await Utils.K(
                    "AddressLga", Result.Substring(2), WResult.Substring(5).Replace(", ", " AND "));

                var model = DTO.AddressLga(dr);

                return model;
            }
        }
        public static async Task<int> AGY(AddressLga model2)
        {
            await BusinessLogic.ValidateBeforePost(model2, Utils.CrudAction.Delete);
            AddressLga data = await CRUD.GetOriginal(model2);
            string WResult = "";
            // The delete condition holds only the key, so the other fields on model2 do not affect
            // which row is targeted.
            string sData = model2.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sData)) sData = "null";
            WResult = WResult + " AND EntryID = " + sData;

            // The integer from Utils.M is returned to the caller unchanged.
            int dr = await Utils.M(
                "AddressLga", WResult.Substring(5).Replace(", ", " AND ")
                );
            return dr;
        }
    }
}
