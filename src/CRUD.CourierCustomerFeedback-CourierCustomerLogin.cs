/*
 * Reads courier customer feedback, checks feedback edits for concurrency, and creates and updates
 * courier customer logins for the shared CRUD class. Feedback reads pass a procedure call, a view
 * query or the ALL text to Utils.V and map the reader through DTO.CourierCustomerFeedback.
 * CourierCustomerFeedbackCheck is the guard that the feedback update and delete await before
 * building their text. CourierCustomerLoginUpdate relies on Update(CourierCustomerLogin) for the
 * same kind of guard. Login writes build comma-led lists and an " AND "-led condition, trim them,
 * and pass them to Utils.I or K.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web.Configuration;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region CourierCustomerFeedback --------------------------------------------------------------------------------

        /// <summary>
        /// Each argument must be the literal "null" (any case) or an int, or an Exception naming
        /// that parameter is thrown. The values are spliced unquoted, so "null" reaches
        /// USER_CourierCustomerFeedback as SQL NULL.
        /// </summary>
        public static async Task<List<CourierCustomerFeedback>> CourierCustomerFeedback(string EntryID, string FK, string Approved)
        {
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out int k)) throw new Exception("مقدار EntryID باید عدد باشد");
            if (FK.ToLower() != "null" && !int.TryParse(FK, out int k1)) throw new Exception("مقدار CourierCustomerFK باید عدد باشد");
            if (Approved.ToLower() != "null" && !int.TryParse(Approved, out int k2)) throw new Exception("مقدار Approved باید عدد باشد");

            SqlDataReader dr = await Utils.V(" exec USER_CourierCustomerFeedback @EntryID = " + EntryID + ", @CourierCustomerFK = " + FK + ", @Approved = " + Approved);
            return DTO.CourierCustomerFeedback(dr);
        }

        public static async Task<List<CourierCustomerFeedback>> CourierCustomerFeedback()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CourierCustomerFeedback.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CourierCustomerFeedback(dr);
        }

        /// <summary>
        /// sParam, the page index and the records per page go to ALL in that order.
        /// </summary>
        public static async Task<List<CourierCustomerFeedback>> CourierCustomerFeedback(string sParam, int PageIndex, int RecordPerPage)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CourierCustomerFeedback.ALL(sParam, PageIndex, RecordPerPage));
            return DTO.CourierCustomerFeedback(dr);
        }

        public static async Task<List<CourierCustomerFeedback>> CourierCustomerFeedback(string sParam, string FieldName, int FieldValue, int PageIndex, int RecordPerPage)
        {
            // The suffix adds one more named argument after the ALL text. For example FieldName
            // "Approved" with FieldValue 1 appends ", @Approved = 1".
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CourierCustomerFeedback.ALL(sParam, PageIndex, RecordPerPage) + ", @" + FieldName + " = " + FieldValue.ToString());
            return DTO.CourierCustomerFeedback(dr);
        }

        public static async Task<List<CourierCustomerFeedback>> CourierCustomerFeedback(string sParam, int PageIndex, int RecordPerPage, string Extra)
        {
            // Extra must pass IsFilterCondition and is appended with no separator after the ALL
            // text.
            if (!IsFilterCondition(Extra)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CourierCustomerFeedback.ALL(sParam, PageIndex, RecordPerPage) + Extra);
            return DTO.CourierCustomerFeedback(dr);
        }

        public static async Task<List<CourierCustomerFeedback>> CourierCustomerFeedbackByToken(int Token)
        {
            // Token is an int, so the query has the form "Token = 42".
            SqlDataReader dr = await Utils.V(" Select * from User_CourierCustomerFeedbacks where Token = " + Token.ToString());
            return DTO.CourierCustomerFeedback(dr);
        }

        /// <summary>
        /// Looks up the row by EntryID with the FK and Approved arguments set to "null". It throws
        /// unless exactly one row comes back and its SysRowVersion matches. It returns that stored
        /// row, not s.
        /// </summary>
        public static async Task<CourierCustomerFeedback> CourierCustomerFeedbackCheck(CourierCustomerFeedback s)
        {
            List<CourierCustomerFeedback> L = await CourierCustomerFeedback(s.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), "null", "null");
            if ((L == null) || (L.Count != 1)) throw new Exception("خطای سیستم");

            CourierCustomerFeedback sOld = L[0];
            if (sOld.SysRowVersion != s.SysRowVersion) throw new Exception("خطای همزمانی رخ داده است");

            // The extra checks run only when both UpdatedBy and CreatedBy are set and differ.
            if ((s.UpdatedBy != null) && (sOld.CreatedBy != null) && (sOld.CreatedBy != s.UpdatedBy))
            {
                // A config row with IsCheckedUserCommand_ForUserEdit equal to the editor and a
                // non-null Action lets the edit through at once.
                List<Config> cConfigs = await DTO.Config("IsCheckedUserCommand_ForUserEdit = " + s.UpdatedBy.Value.ToString() + " and Action IS NOT NULL");
                if (cConfigs != null && cConfigs.Count > 0) return sOld;

                // Session values fall back to the word "null" when absent, so the filter still
                // forms a complete condition.
                List<UserData> L1 = await DTO.UserData("CENo = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND TP = " + Utils.GetSessionValue(Sessions.SessionID, "null") + " AND Permissions = " + sOld.CreatedBy.Value.ToString() + " And Clickable = " + 1.ToString() + " And Entityvisible = " + 1.ToString());

                if ((L1 != null) && (L1.Count > 0) && L1[0].IsActive && !L1[0].IsDeleted)
                {
                    // CommonEntityPermissions is called with the view name, the editor, the
                    // creator and 1. No rows, or a first cell of "0", throws the concurrency
                    // message.
                    DataTable dt = await Utils.GetDTAsync("exec CommonEntityPermissions 'User_CourierCustomerFeedbacks', " + s.UpdatedBy.Value.ToString() + ", " + sOld.CreatedBy.Value.ToString() + ", 1", false, "", "");

                    if ((dt == null) || (dt.Rows.Count == 0) || (dt.Rows[0][0].ToString() == "0")) throw new Exception("خطای همزمانی رخ داده است");
                    else dt = null;
                }
            }

            return sOld;
        }

        #endregion

        #region CourierCustomerLogin -----------------------------------------------------------------------------------

        /// <summary>
        /// CourierCustomerFK is the only field in the lookup condition. UpdatedBy and UpdatedOn are
        /// always null and IsDeleted is always 0 on creation.
        /// </summary>
        public static async Task<List<CourierCustomerLogin>> CourierCustomerLoginCreate(CourierCustomerLogin s)
        {
            await BusinessLogic.ValidateBeforePost(s, CrudAction.Create);

            string C = "", Where = "", V = "", R = "", TxtFields = "";

            V = Utils.valNull(s.CourierCustomerFK.ToString(), true); Where += " AND CourierCustomerFK = " + V; R += ", " + V; C += ", CourierCustomerFK"; TxtFields += ", CourierCustomerFK = " + V;
            V = Utils.valNull(s.Password); R += ", " + V; C += ", Password"; TxtFields += ", Password = " + V;
            V = Utils.valNull(s.CreatedBy.ToString(), true); R += ", " + V; C += ", CreatedBy"; TxtFields += ", CreatedBy = " + V;
            V = Utils.valNull(Utils.ToDateString(s.CreatedOn)); R += ", " + V; C += ", CreatedOn"; TxtFields += ", CreatedOn = " + V;
            V = "null"; R += ", " + V; C += ", UpdatedBy"; TxtFields += ", UpdatedBy = " + V;
            V = "null"; R += ", " + V; C += ", UpdatedOn"; TxtFields += ", UpdatedOn = " + V;
            V = "0"; R += ", " + V; C += ", IsDeleted"; TxtFields += ", IsDeleted = " + V;

            // The condition uses a spaced "= ", so "CourierCustomerFK = null" becomes
            // "CourierCustomerFK IS NULL". The match is on lowercase null only.
            SqlDataReader dr = await Utils.I("User_CourierCustomerLogins", C.Substring(2), R.Substring(2), TxtFields.Substring(2), Where.Substring(5).Replace("= null", "IS NULL"));
            return DTO.CourierCustomerLogin(dr);
        }

        public static async Task<List<CourierCustomerLogin>> CourierCustomerLoginUpdate(CourierCustomerLogin s)
        {
            await BusinessLogic.ValidateBeforePost(s, CrudAction.Edit);

            String Fields = "", Where = "", V = "", VOld = "";
            // Update(CourierCustomerLogin) loads the stored login, throws on a missing row, a
            // version mismatch or a failed permission check, and returns the stored row for the
            // comparisons below.
            CourierCustomerLogin sOld = await Update(s); // Check Version

            // EntryID alone forms the condition. CreatedBy and CreatedOn are never compared, so
            // they can't be changed here.
            V = Utils.valNull(s.EntryID.ToString(), true); Where += " AND EntryID = " + V;

            V = Utils.valNull(s.CourierCustomerFK.ToString(), true);
            VOld = Utils.valNull(sOld.CourierCustomerFK.ToString(), true);
            if (V != VOld) Fields += ", CourierCustomerFK = " + V;

            V = Utils.valNull(s.Password);
            VOld = Utils.valNull(sOld.Password);
            if (V != VOld) Fields += ", Password = " + V;

            V = Utils.valNull(s.UpdatedBy.ToString(), true);
            VOld = Utils.valNull(sOld.UpdatedBy.ToString(), true);
            if (V != VOld) Fields += ", UpdatedBy = " + V;

            V = Utils.valNull(Utils.ToDateString(s.UpdatedOn));
            VOld = Utils.valNull(Utils.ToDateString(sOld.UpdatedOn));
            if (V != VOld) Fields += ", UpdatedOn = " + V;

            V = Utils.valNull(s.IsDeleted.ToString(), true);
            VOld = Utils.valNull(sOld.IsDeleted.ToString(), true);
            if (V != VOld) Fields += ", IsDeleted = " + V;

            // When no field differs, the method returns null and Utils.K is not called.
            if (Fields == "") return null;

            SqlDataReader dr = await Utils.K("User_CourierCustomerLogins", Fields.Substring(2), Where.Substring(5).Replace("= null", "IS NULL"));
            return DTO.CourierCustomerLogin(dr);
        }

        #endregion
    }
}
