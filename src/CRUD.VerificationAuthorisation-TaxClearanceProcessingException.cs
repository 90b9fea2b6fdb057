using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Hosting;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region VerificationAuthorisation actions
        /// <summary>
        /// creates a VerificationAuthorisation
        /// </summary>
        /// <param name="editRecord"></param>
        /// <returns></returns>
        public static async Task<List<VerificationAuthorisation>> CREATE(VerificationAuthorisation editRecord)
        {
            await BusinessLogic.ValidateBeforePost(editRecord, Utils.CrudAction.Create);
            string postFields = "", postValues = "", val = "", fieldsForComment = "", valuesForComment = "";

            val = Utils.valNull(editRecord.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            postValues += " AND [CustomerFK] = " + val; fieldsForComment += ", " + val; postFields += ", [CustomerFK]"; valuesForComment += ", [CustomerFK]= " + val;
            val = Utils.valNull(editRecord.VerifyResourceFK.ToString(CultureInfo.InvariantCulture), true);
            postValues += " AND [VerifyResourceFK] = " + val; fieldsForComment += ", " + val; postFields += ", [VerifyResourceFK]"; valuesForComment += ", [VerifyResourceFK]= " + val;
            val = Utils.valNull(Utils.ToDateString(editRecord.DateGranted));
            postValues += " AND [DateGranted] = " + val; fieldsForComment += ", " + val; postFields += ", [DateGranted]"; valuesForComment += ", [DateGranted]= " + val;
            val = Utils.valNull(Utils.ToDateString(editRecord.DateRevoked));
            fieldsForComment += ", " + val; postFields += ", [DateRevoked]"; valuesForComment += ", [DateRevoked]= " + val;
            val = Utils.valNull(editRecord.CreatedBy.ToString(), true);
            fieldsForComment += ", " + val; postFields += ", [CreatedBy]"; valuesForComment += ", [CreatedBy]= " + val;
            val = Utils.valNull(Utils.ToDateString(editRecord.CreatedOn));
            fieldsForComment += ", " + val; postFields += ", [CreatedOn]"; valuesForComment += ", [CreatedOn]= " + val;
            val = "null";
            fieldsForComment += ", " + val; postFields += ", [UpdatedBy]"; valuesForComment += ", [UpdatedBy]= " + val;
            val = "null";
            fieldsForComment += ", " + val; postFields += ", [UpdatedOn]"; valuesForComment += ", [UpdatedOn]= " + val;
            val = "0";
            fieldsForComment += ", " + val; postFields += ", [IsDeleted]"; valuesForComment += ", [IsDeleted]= " + val;

            SqlDataReader dr = await Utils.I("VerificationAuthorisation",
                postFields.Substring(2),
                fieldsForComment.Substring(2),
                valuesForComment.Substring(2),
                postValues.Substring(5).Replace(", ', '", ", '"));

            return DTO.VerificationAuthorisation(dr);
        }

        /// <summary>
        /// updates a single VerificationAuthorisation
        /// </summary>
        /// <param name="editRecord"></param>
        /// <returns></returns>
        public static async Task<List<VerificationAuthorisation>> EDIT(VerificationAuthorisation editRecord)
        {
            await BusinessLogic.ValidateBeforePost(editRecord, Utils.CrudAction.Edit);
            string postFields = "", valuesForComment = "", val1 = "", val2 = "";
            var originalRecord = await VerificationAuthorisationSimpleUpdate(editRecord);
            VerificationAuthorisation myOriginalRecord = originalRecord;
            originalRecord = null;

            val1 = Utils.valNull(editRecord.EntryID.ToString(CultureInfo.InvariantCulture), true);
            valuesForComment += "|" + val1;
            val1 = Utils.valNull(editRecord.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            val2 = Utils.valNull(myOriginalRecord.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            if (val1 != val2) postFields += ", [CustomerFK]= " + val1;
            val1 = Utils.valNull(editRecord.VerifyResourceFK.ToString(CultureInfo.InvariantCulture), true);
            val2 = Utils.valNull(myOriginalRecord.VerifyResourceFK.ToString(CultureInfo.InvariantCulture), true);
            if (val1 != val2) postFields += ", [VerifyResourceFK]= " + val1;
            val1 = Utils.valNull(Utils.ToDateString(editRecord.DateGranted));
            val2 = Utils.valNull(Utils.ToDateString(myOriginalRecord.DateGranted));
            if (val1 != val2) postFields += ", [DateGranted]= " + val1;
            val1 = Utils.valNull(Utils.ToDateString(editRecord.DateRevoked));
            val2 = Utils.valNull(Utils.ToDateString(myOriginalRecord.DateRevoked));
            if (val1 != val2) postFields += ", [DateRevoked]= " + val1;
            val1 = Utils.valNull(editRecord.UpdatedBy.ToString(), true);
            val2 = Utils.valNull(myOriginalRecord.UpdatedBy.ToString(), true);
            if (val1 != val2) postFields += ", [UpdatedBy]= " + val1;
            val1 = Utils.valNull(Utils.ToDateString(editRecord.UpdatedOn));
            val2 = Utils.valNull(Utils.ToDateString(myOriginalRecord.UpdatedOn));
            if (val1 != val2) postFields += ", [UpdatedOn]= " + val1;
            val1 = Utils.valNull(editRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            val2 = Utils.valNull(myOriginalRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val1 != val2) postFields += ", [IsDeleted]= " + val1;

            if (postFields == "")
                return null;

            SqlDataReader dr = await Utils.K("VerificationAuthorisation", postFields.Substring(2), valuesForComment.Substring(5).Replace(", ', '", ", '"));

            return DTO.VerificationAuthorisation(dr);
        }

        /// <summary>
        /// deletes a VerificationAuthorisation
        /// </summary>
        /// <param name="editRecord"></param>
        /// <returns></returns>
        public static async Task<int> DELETE(VerificationAuthorisation editRecord)
        {
            await BusinessLogic.ValidateBeforePost(editRecord, Utils.CrudAction.Delete);

            string valuesForComment = "", EntryID = "";

            var originalRecord = await VerificationAuthorisationSimpleUpdate(editRecord);
            var myOriginalRecord = originalRecord;
            originalRecord = null;

            EntryID = editRecord.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID))
                EntryID = "null";
            valuesForComment += "|" + EntryID;

            int val = await Utils.M("VerificationAuthorisation", valuesForComment.Substring(5).Replace(", ', '", ", '"));

            return val;
        }

        /// <summary>
        /// selects the TaxClearanceProcessingException records for an id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        #if REPEAT // built in CRUD.TaxClearanceProcessingAction-TaxClearanceProcessingException.cs
        public static async Task<List<TaxClearanceProcessingException>> TaxClearanceProcessingException(int id)
        {
            SqlDataReader dr = await Utils.V("EXEC dbo.usp_Select_TaxClearanceProcessingException " + id.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxClearanceProcessingException(dr);
        }
        #endif
        public static async Task<List<TaxClearanceProcessingException>> TaxClearanceProcessingException(string CenterCode, int subscriberid, int permissionvaluesString)
        {
            SqlDataReader dr = await Utils.V(Models.TaxClearanceProcessingException.ALL(CenterCode, subscriberid, permissionvaluesString));
            return DTO.TaxClearanceProcessingException(dr);
        }
        public static async Task<List<TaxClearanceProcessingException>> TaxClearanceProcessingException(string CenterCode, string option, int optionValue, int subscriberid, int permissionvaluesString)
        {
            if (!IsColumnName(option)) throw new ArgumentException("Invalid column name.", nameof(option));
            SqlDataReader dr = await Utils.V(Models.TaxClearanceProcessingException.ALL(CenterCode, subscriberid, permissionvaluesString) + " AND " + option + " = " + optionValue.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxClearanceProcessingException(dr);
        }
        public static async Task<List<TaxClearanceProcessingException>> TaxClearanceProcessingException(string CenterCode, int subscriberid, int permissionvaluesString, string optionText)
        {
            if (!IsFilterCondition(optionText)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(Models.TaxClearanceProcessingException.ALL(CenterCode, subscriberid, permissionvaluesString) + optionText);
            return DTO.TaxClearanceProcessingException(dr);
        }
        public static async Task<List<TaxClearanceProcessingException>> TaxClearanceProcessingException(string CenterCode, string subscriberid, string permissionvaluesString)
        {
            int _subscriberid;
            if (CenterCode.ToLower() != "null" && !int.TryParse(CenterCode, out _subscriberid))
            {
                throw new Exception("CenterCode is invalid!");
            }

            if (subscriberid.ToLower() != "null" && !int.TryParse(subscriberid, out _subscriberid))
            {
                throw new Exception("subscriberid is invalid!");
            }
            if (permissionvaluesString.ToLower() != "null" && !DateTime.TryParse(permissionvaluesString, out DateTime _datefrom))
            {
                throw new Exception("permissionvaluesString is invalid!");
            }

            SqlDataReader dr = await Utils.V("EXEC dbo.usp_Select_TaxClearanceProcessingException_ALL '"
                + CenterCode + "', " + subscriberid + ", '" + permissionvaluesString);
            return DTO.TaxClearanceProcessingException(dr);
        }

        #endregion

    }

}
