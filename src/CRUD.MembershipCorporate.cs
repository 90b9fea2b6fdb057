/*
 * Reads membership corporate and billing rows and inserts, updates and deletes billing rows,
 * building SQL text for the Utils helpers and mapping each reader through DTO. Writes first await
 * BusinessLogic.ValidateBeforePost. Update and Delete then call LoadForChange, which reloads the
 * billing row by EntryID and requires a matching SysRowVersion. When the editor is not the
 * creator, it also checks whether the editor may change the creator's record. Update sends only
 * fields whose formatted text differs from the stored row and returns null when none do.
 */
using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System;
using System.Web;
using System.Data;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<MembershipCorporate>> MembershipCorporates(string sWhere, int limitFrom, int limitTo, string sOrderBy)
        {
            // sOrderBy is appended as given after the paged query, so it must be text that can
            // follow what ALL returns.
            string sql = ErpWeb.Services.Models.MembershipCorporate.ALL(sWhere, limitFrom, limitTo) + sOrderBy;

            SqlDataReader dataReader = await Utils.V(sql);
            return DTO.MembershipCorporate(dataReader);
        }

        public static async Task<List<MembershipCorporateBilling>> MembershipCorporateBillings()
        {
            // Reads the first page at the default page size with no filter.
            string sql = ErpWeb.Services.Models.MembershipCorporateBilling.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);

            SqlDataReader dataReader = await Utils.V(sql);
            return DTO.MembershipCorporateBilling(dataReader);
        }

        public static async Task<List<MembershipCorporateBilling>> MembershipCorporateBilling(int EntryID)
        {
            // SQL used directly to issue static select stmt
            string sql = @"
              SELECT 
                EntryID, MembershipCorporateFK, AmountDue, DueDate, CurrencyFK, BillDetailsFK, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, SysRef, IsDeleted, SysRowVersion 
              FROM MembershipCorporateBilling
              WHERE EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);

            SqlDataReader dataReader = await Utils.V(sql);
            return DTO.MembershipCorporateBilling(dataReader);
        }

        public static async Task<List<MembershipCorporateBilling>> Insert(MembershipCorporateBilling NewData)
        {
            await BusinessLogic.ValidateBeforePost(NewData, Utils.CrudAction.Create);

            string sqlFields = "";
            string sqlValues = "";
            string sValue = "";
            string sUpdate = "";
            string sWhere = "";

            // Each line formats one field into sValue and appends it to the field, value and
            // update lists in the same position. MembershipCorporateFK, DueDate and CurrencyFK
            // also go into sWhere, the match condition.
            sValue = Utils.valNull(NewData.MembershipCorporateFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); sqlFields += @", MembershipCorporateFK"; sqlValues += @", " + sValue; sUpdate += @", MembershipCorporateFK =" + sValue; sWhere += @" AND MembershipCorporateFK = " + sValue;
            sValue = Utils.valNull(NewData.AmountDue.ToString(System.Globalization.CultureInfo.InvariantCulture), true); sqlFields += @", AmountDue"; sqlValues += @", " + sValue; sUpdate += @", AmountDue =" + sValue;
            sValue = Utils.valNull(Utils.ToDateString(NewData.DueDate)); sqlFields += @", DueDate"; sqlValues += @", " + sValue; sUpdate += @", DueDate =" + sValue; sWhere += @" AND DueDate = " + sValue;
            sValue = Utils.valNull(NewData.CurrencyFK.ToString(), true); sqlFields += @", CurrencyFK"; sqlValues += @", " + sValue; sUpdate += @", CurrencyFK =" + sValue; sWhere += @" AND CurrencyFK = " + sValue;
            sValue = Utils.valNull(NewData.BillDetailsFK.ToString(), true); sqlFields += @", BillDetailsFK"; sqlValues += @", " + sValue; sUpdate += @", BillDetailsFK =" + sValue;
            sValue = Utils.valNull(NewData.CreatedBy.ToString(), true); sqlFields += @", CreatedBy"; sqlValues += @", " + sValue; sUpdate += @", CreatedBy =" + sValue;
            sValue = Utils.valNull(Utils.ToDateString(NewData.CreatedOn)); sqlFields += @", CreatedOn"; sqlValues += @", " + sValue; sUpdate += @", CreatedOn =" + sValue;
            // UpdatedBy, UpdatedOn and IsDeleted are fixed on insert, so the caller's values for
            // them are ignored.
            sValue = @"NULL"; sqlFields += @", UpdatedBy"; sqlValues += @", " + sValue; sUpdate += @", UpdatedBy =" + sValue;
            sValue = @"NULL"; sqlFields += @", UpdatedOn"; sqlValues += @", " + sValue; sUpdate += @", UpdatedOn =" + sValue;
            sValue = @"0"; sqlFields += @", IsDeleted"; sqlValues += @", " + sValue; sUpdate += @", IsDeleted =" + sValue;

            // Each list loses its leading ", " and sWhere its leading " AND " before the call, and
            // Replace swaps Config.UPDATExFIELDS for UPDATExFIELDSx in the condition. For example,
            // sWhere " AND MembershipCorporateFK = 5 AND ..." is sent as "MembershipCorporateFK =
            // 5 AND ...".
            Task<SqlDataReader> task = Utils.I(Models.Config.CnnString, sqlFields.Substring(2), sqlValues.Substring(2), sUpdate.Substring(2), sWhere.Substring(5).Replace(Models.Config.UPDATExFIELDS, Models.Config.UPDATExFIELDSx));

            SqlDataReader dataReader = await task;
            return DTO.MembershipCorporateBilling(dataReader);
        }
        public static async Task<List<MembershipCorporateBilling>> Update(MembershipCorporateBilling NewData)
        {

            await BusinessLogic.ValidateBeforePost(NewData, Utils.CrudAction.Edit);

            string sqlFields = "";
            string sqlValues = "";
            string Value = "";
            string V = "";


            // LoadForChange throws if the row is missing, its version changed or the editor may
            // not change it, and its result is the baseline for every comparison below.
            MembershipCorporateBilling DB_Data = await LoadForChange(NewData);

            // Here sqlFields holds the EntryID condition and sqlValues collects the changed
            // assignments.
            Value = Utils.valNull(NewData.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true); sqlFields += @" AND EntryID = " + Value;
            // Both sides are formatted the same way, so a field counts as changed only when its
            // SQL literal differs. With 5 stored, sending 5 adds nothing and sending 6 adds the
            // assignment.
            Value = Utils.valNull(NewData.MembershipCorporateFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); V = Utils.valNull(DB_Data.MembershipCorporateFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (Value != V) sqlValues = sqlValues + @", MembershipCorporateFK =" + Value;
            Value = Utils.valNull(NewData.AmountDue.ToString(System.Globalization.CultureInfo.InvariantCulture), true); V = Utils.valNull(DB_Data.AmountDue.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (Value != V) sqlValues = sqlValues + @", AmountDue =" + Value;
            Value = Utils.valNull(Utils.ToDateString(NewData.DueDate)); V = Utils.valNull(Utils.ToDateString(DB_Data.DueDate)); if (Value != V) sqlValues = sqlValues + @", DueDate =" + Value;
            Value = Utils.valNull(NewData.CurrencyFK.ToString(), true); V = Utils.valNull(DB_Data.CurrencyFK.ToString(), true); if (Value != V) sqlValues = sqlValues + @", CurrencyFK =" + Value;
            Value = Utils.valNull(NewData.BillDetailsFK.ToString(), true); V = Utils.valNull(DB_Data.BillDetailsFK.ToString(), true); if (Value != V) sqlValues = sqlValues + @", BillDetailsFK =" + Value;
            // UpdatedBy and UpdatedOn are written only when they differ from the stored values,
            // and CreatedBy and CreatedOn are never touched by an update.
            Value = Utils.valNull(NewData.UpdatedBy.ToString(), true); V = Utils.valNull(DB_Data.UpdatedBy.ToString(), true); if (Value != V) sqlValues = sqlValues + @", UpdatedBy =" + Value;
            Value = Utils.valNull(Utils.ToDateString(NewData.UpdatedOn)); V = Utils.valNull(Utils.ToDateString(DB_Data.UpdatedOn)); if (Value != V) sqlValues = sqlValues + @", UpdatedOn =" + Value;
            Value = Utils.valNull(NewData.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true); V = Utils.valNull(DB_Data.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (Value != V) sqlValues = sqlValues + @", IsDeleted =" + Value;

            // No field changed: nothing is sent, and the caller gets null rather than an empty
            // list.
            if (sqlValues == "")
                return null;

            SqlDataReader dataReader = await Utils.K(Models.Config.CnnString, sqlValues.Substring(2), sqlFields.Substring(5).Replace(Models.Config.UPDATExFIELDS, Models.Config.UPDATExFIELDSx));
            return DTO.MembershipCorporateBilling(dataReader);
        }
        public static async Task<int> Delete(MembershipCorporateBilling NewData)
        {
            await BusinessLogic.ValidateBeforePost(NewData, Utils.CrudAction.Delete);

            string sqlFields = "";

            // The LoadForChange checks run before the delete, so a stale version or a refused edit
            // throws and no row is removed.
            MembershipCorporateBilling DB_Data = await LoadForChange(NewData);

            string Val = NewData.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Val))
                Val = "NULL";
            sqlFields = sqlFields + @" AND EntryID = " + Val;

            // The count from Utils.M is returned unchanged.
            int ret = await Utils.M(Models.Config.CnnString, sqlFields.Substring(5).Replace(Models.Config.UPDATExFIELDS, Models.Config.UPDATExFIELDSx));
            return ret;
        }

        /// <summary>
        /// Rejects a missing or duplicate row and a SysRowVersion different from the caller's. The
        /// ownership check runs only when UpdatedBy and the stored CreatedBy are both set and
        /// differ.
        /// </summary>
        private static async Task<MembershipCorporateBilling> LoadForChange(MembershipCorporateBilling NewData)
        {
            List<MembershipCorporateBilling> list = await MembershipCorporateBilling(NewData.EntryID);
            if (list == null || list.Count != 1)
                throw new Exception("Record not found.");

            MembershipCorporateBilling DB_Data = list[0];
            if (DB_Data.SysRowVersion != NewData.SysRowVersion)
                throw new Exception("Record has been changed by another user.");

            if (NewData.UpdatedBy.HasValue && DB_Data.CreatedBy.HasValue && DB_Data.CreatedBy.Value != NewData.UpdatedBy.Value)
            {
                // An active config row for the editor bypasses the remaining checks and returns
                // the stored row.
                List<Config> config = await DTO.Config(" WHERE UserFK = " + NewData.UpdatedBy.Value.ToString() + " AND IsActive = 1");
                if (config != null && config.Count > 0)
                    return DB_Data;

                // The creator is looked up with the session user id and session id as parameters,
                // which fall back to NULL text. If the creator is not found, inactive or deleted,
                // no permission check runs and the row is returned.
                List<UserData> users = await DTO.UserData("@SessionUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "', @EntryID=" + DB_Data.CreatedBy.Value.ToString() + ", @Page=" + 1.ToString() + ", @PageSize=" + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // dbo.CanEditRecordOf is asked whether the editor may change the creator's
                    // records; a null table, no rows or a first value of 0 throws.
                    DataTable dt = await Utils.GetDTAsync("SELECT dbo.CanEditRecordOf(" + NewData.UpdatedBy.Value.ToString() + ", " + DB_Data.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this record.");
                }
            }

            return DB_Data;
        }
    }
}
