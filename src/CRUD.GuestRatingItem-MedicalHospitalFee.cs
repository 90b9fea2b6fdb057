/*
 * Deletes and checks guest rating items, reads them in several forms, and creates medical hospital
 * fee rows. Delete validates the item, then calls Update, and only then hands the EntryID
 * condition to Utils.M. Update reloads the item, enforces SysRowVersion and runs permission
 * queries when the editor is not the creator. The GuestRatingItem read overloads build query text
 * from a direct table select or Models.GuestRatingItem.ALL and map the reader through
 * DTO.GuestRatingItem. Create(MedicalHospitalFee) collects columns, values, assignments and a
 * match condition field by field and passes them to Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using Newtonsoft.Json;
using System.Linq;
using System.Web;
using System.Security.Cryptography;
using System.Net.Http;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Globalization;
using ErpWeb.Services.Models;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Validation runs before Update, so an invalid model never triggers the reload. Update's
        /// result is unused; only an exception from it matters here.
        /// </summary>
        public static async Task<int> Delete(GuestRatingItem M)
        {

            //validate
            await BusinessLogic.ValidateBeforePost(M, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string rs = "";
            string EntryID = "";

            var CC = await Update(M);
            EntryID = M.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) { EntryID = "0"; }
            // Substring(5) later removes the leading " AND ", so for EntryID 12 the condition
            // handed to Utils.M reads "EntryID = 12".
            rs += @" AND EntryID = " + EntryID;
            int RowsAffected = await ErpWeb.Services.MyCode.Utils.M("tbGuestRatingItem", rs.Substring(5).Replace("SET IDENTITY_INSERT [EntryID] ON;", ""));
            return RowsAffected;
        }
        /// <summary>
        /// Despite its name, this writes nothing: it returns the stored row after checks. It throws
        /// unless exactly one row matches EntryID and that row's SysRowVersion equals the model's.
        /// </summary>
        public static async Task<GuestRatingItem> Update(GuestRatingItem M)
        {

            var CC = await GuestRatingItem(M.EntryID);
            if (CC == null || CC.Count != 1) throw new Exception("Cannot update when more or less than 1 item");
            var C = CC[0];


            if (C.SysRowVersion != M.SysRowVersion)
            {
                throw new Exception("Record is outdated");
            }

            // The permission branch needs both ids present and different; a Config row whose
            // FieldValue contains UpdatedBy ends the checks and the stored row is returned.
            if (M.UpdatedBy.HasValue && C.CreatedBy.HasValue && C.CreatedBy.Value != M.UpdatedBy.Value)
            {
                var objConfig = await DTO.Config("Select * from Config where FieldID = 'LocationHeadUsersAfterApproval' and FieldValue like '%" + M.UpdatedBy.Value + "%'");
                if (objConfig == null || objConfig.Count == 0)
                {
                    // The user lookup filters by the session's user id and session id, each an
                    // empty string when absent, and by the creator's EntryID, taking one row.
                    var objUser = await DTO.UserData("Select * from v_UserData where Status IN('Active') and UserLogin = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + " and SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + " and EntryID = " + C.CreatedBy.Value + " OFFSET " + 0 + " ROWS FETCH NEXT " + 1 + " ROWS ONLY");
                    if (objUser != null && objUser.Count > 0 && objUser[0].IsActive && !objUser[0].IsDeleted)
                    {
                        // The query yields 1 if UpdatedBy appears in the after-approval Config
                        // value, else 1 if CreatedBy appears in the LocationHeadUsers value, else
                        // 2. For example, if CreatedBy 15 is listed in LocationHeadUsers, the
                        // result is 1 and the call throws.
                        var dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(@"Select Case When EXISTS(Select * from Config where FieldID = 'LocationHeadUsersAfterApproval' and FieldValue like '%"
                      + M.UpdatedBy.Value + @"%') Then 1 Else (Case when EXISTS(Select * from Config where FieldID = 'LocationHeadUsers' and FieldValue like '%"
                      + C.CreatedBy.Value + @"%') Then 1 Else 2 End) End as Value");
                        // Having no table or no rows is treated the same as a result of 1.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1")
                        {
                            throw new Exception("You are not allowed to modify this field");
                        }
                        dt = null;
                    }
                    objUser = null;
                }
                objConfig = null;
            }

            return C;

        }

        /// <summary>
        /// Default page through ALL with an empty filter.
        /// </summary>
        public static async Task<List<GuestRatingItem>> GuestRatingItem()
        {
            var myDR = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.GuestRatingItem.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.GuestRatingItem(myDR);
        }

        public static async Task<List<GuestRatingItem>> GuestRatingItem(int EntryID)
        {
            // The "1=1" prefix lets the EntryID condition start with "and".
            var myDR = await ErpWeb.Services.MyCode.Utils.V(@"SELECT * FROM dbo.tbGuestRatingItem WHERE 1=1 and EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.GuestRatingItem(myDR);
        }
        public static async Task<List<GuestRatingItem>> GuestRatingItem(string FilterCondition)
        {

            // Only filters longer than 250 characters throw, since an empty string can never
            // exceed that length. The filter is passed through SingleQuotesExceptNull before it is
            // appended.
            if (FilterCondition.ToLower() != "" && FilterCondition.Length > 250) throw new Exception("Filter length > 250");
            var myDR = await ErpWeb.Services.MyCode.Utils.V(@"SELECT * FROM dbo.tbGuestRatingItem WHERE 1=1 and (" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(FilterCondition));
            return DTO.GuestRatingItem(myDR);
        }
        public static async Task<List<GuestRatingItem>> GuestRatingItem(string FilterCondition, int PageIndex, int PageSize)
        {
            var myDR = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.GuestRatingItem.ALL(FilterCondition, PageIndex, PageSize));
            return DTO.GuestRatingItem(myDR);
        }
        public static async Task<List<GuestRatingItem>> GuestRatingItem(string FilterCondition, string FieldName, int FieldValue, int PageIndex, int PageSize)
        {
            // FieldName and the invariant FieldValue are concatenated onto the ALL text with empty
            // strings as separators.
            var myDR = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.GuestRatingItem.ALL(FilterCondition, PageIndex, PageSize) + "" + FieldName + "" + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.GuestRatingItem(myDR);
        }
        public static async Task<List<GuestRatingItem>> GuestRatingItem(string FilterCondition, int PageIndex, int PageSize, string sortExpression)
        {
            // sortExpression must pass IsFilterCondition and is then appended directly to the ALL
            // text.
            if (!IsFilterCondition(sortExpression)) throw new Exception("Invalid filter");
            var myDR = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.GuestRatingItem.ALL(FilterCondition, PageIndex, PageSize) + sortExpression);
            return DTO.GuestRatingItem(myDR);
        }

        /// <summary>
        /// Fields are added in a fixed order to four parallel strings: Columns, Values, Updates
        /// (column = value pairs) and Conditions. Only MedicalHospitalFK, InvoiceItemFK, CareGiver
        /// and DateStarted join Conditions, so they form the match condition passed last to
        /// Utils.I.
        /// </summary>
        public static async Task<List<MedicalHospitalFee>> Create(MedicalHospitalFee M)
        {

            //validate
            await BusinessLogic.ValidateBeforePost(M, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string Columns = "";
            string Conditions = "";
            string Value = "";
            string Values = "";
            string Updates = "";

            Value = ErpWeb.Services.MyCode.Utils.valNull(M.MedicalHospitalFK.ToString(CultureInfo.InvariantCulture), true);
            Conditions += " AND MedicalHospitalFK = " + Value;
            Values += ", " + Value;
            Columns += ", MedicalHospitalFK";
            Updates += ", MedicalHospitalFK = " + Value;

            Value = ErpWeb.Services.MyCode.Utils.valNull(M.InvoiceItemFK.ToString(CultureInfo.InvariantCulture), true);
            Conditions += " AND InvoiceItemFK = " + Value;
            Values += ", " + Value;
            Columns += ", InvoiceItemFK";
            Updates += ", InvoiceItemFK = " + Value;

            // CareGiver, FrequencyFK, CurrencyFK and CreatedBy use the parameterless ToString,
            // while the other numbers use the invariant culture.
            Value = ErpWeb.Services.MyCode.Utils.valNull(M.CareGiver.ToString(), true);
            Conditions += " AND CareGiver = " + Value;
            Values += ", " + Value;
            Columns += ", CareGiver";
            Updates += ", CareGiver = " + Value;

            Value = ErpWeb.Services.MyCode.Utils.valNull(M.Amount.ToString(CultureInfo.InvariantCulture), true);
            Values += ", " + Value;
            Columns += ", Amount";
            Updates += ", Amount = " + Value;

            Value = ErpWeb.Services.MyCode.Utils.valNull(M.FrequencyFK.ToString(), true);
            Values += ", " + Value;
            Columns += ", FrequencyFK";
            Updates += ", FrequencyFK = " + Value;

            Value = ErpWeb.Services.MyCode.Utils.valNull(M.CurrencyFK.ToString(), true);
            Values += ", " + Value;
            Columns += ", CurrencyFK";
            Updates += ", CurrencyFK = " + Value;

            Value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(M.DateStarted));
            Conditions += " AND DateStarted = " + Value;
            Values += ", " + Value;
            Columns += ", DateStarted";
            Updates += ", DateStarted = " + Value;

            Value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(M.DateStopped));
            Values += ", " + Value;
            Columns += ", DateStopped";
            Updates += ", DateStopped = " + Value;

            Value = ErpWeb.Services.MyCode.Utils.valNull(M.CreatedBy.ToString(), true);
            Values += ", " + Value;
            Columns += ", CreatedBy";
            Updates += ", CreatedBy = " + Value;

            Value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(M.CreatedOn));
            Values += ", " + Value;
            Columns += ", CreatedOn";
            Updates += ", CreatedOn = " + Value;

            // UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0 for a new fee,
            // ignoring the model.
            Value = "null";
            Values += ", " + Value;
            Columns += ", UpdatedBy";
            Updates += ", UpdatedBy = " + Value;

            Value = "null";
            Values += ", " + Value;
            Columns += ", UpdatedOn";
            Updates += ", UpdatedOn = " + Value;

            Value = "0";
            Values += ", " + Value;
            Columns += ", IsDeleted";
            Updates += ", IsDeleted = " + Value;

            // Substring(2) drops the leading ", " from the three lists and Substring(5) the
            // leading " AND " from Conditions. The Replace removes any "SET IDENTITY_INSERT
            // [EntryID] ON;" text from the condition.
            var myDR = await ErpWeb.Services.MyCode.Utils.I("MedicalHospitalFee", Columns.Substring(2), Values.Substring(2), Updates.Substring(2), Conditions.Substring(5).Replace("SET IDENTITY_INSERT [EntryID] ON;", ""));
            return DTO.MedicalHospitalFee(myDR);
        }
    }
}
