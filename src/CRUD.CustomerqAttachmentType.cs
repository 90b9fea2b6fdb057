/*
 * Creates, edits, deletes and reads rows of [dbo].[CustomerqAttachmentType] for the shared CRUD
 * class. Writes run BusinessLogic.ValidateBeforePost, build bracketed column lists, values and
 * conditions as strings from Utils.valNull renderings, and pass them to Utils.I, Utils.K or
 * Utils.M. Reads build SELECT text for Utils.V and map the reader with
 * DTO.CustomerqAttachmentType. Edit and delete call VerifyBeforeChange first, which reloads the
 * row by EntryID and throws on a row-version or permission conflict. Edit compares against the row
 * it returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<CustomerqAttachmentType>> AddCustomerqAttachmentType(CustomerqAttachmentType _CustomerqAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(_CustomerqAttachmentType, Utils.CrudAction.Create);
            // S collects column names, W values and T column=value pairs, while E holds only the
            // name condition. V holds the rendered value currently being added.
            string S = "", E = "", V = "", W = "", T = "";
            V = Utils.valNull(_CustomerqAttachmentType.CustomerqAttachmentTypeName);
            E = E + " And [CustomerqAttachmentTypeName]=" + V;
            S += ", [CustomerqAttachmentTypeName]";
            W += ", " + V;
            T += ", [CustomerqAttachmentTypeName]=" + V;
            V = Utils.valNull(_CustomerqAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            S += ", [IsRequired]";
            W += ", " + V;
            T += ", [IsRequired]=" + V;
            V = Utils.valNull(_CustomerqAttachmentType.CreatedBy.ToString(), true);
            S += ", [CreatedBy]";
            W += ", " + V;
            T += ", [CreatedBy]=" + V;
            V = Utils.valNull(Utils.ToDateString(_CustomerqAttachmentType.CreatedOn));
            S += ", [CreatedOn]";
            W += ", " + V;
            T += ", [CreatedOn]=" + V;
            // UpdatedBy, UpdatedOn and IsDeleted are fixed on create to NULL, NULL and 0, whatever
            // the argument holds.
            V = "NULL";
            S += ", [UpdatedBy]";
            W += ", " + V;
            T += ", [UpdatedBy]=" + V;
            V = "NULL";
            S += ", [UpdatedOn]";
            W += ", " + V;
            T += ", [UpdatedOn]=" + V;
            V = "0";
            S += ", [IsDeleted]";
            W += ", " + V;
            T += ", [IsDeleted]=" + V;
            // Substring(2) strips each list's leading ", ", and Substring(5) strips the leading "
            // And " of E. E thus becomes "[CustomerqAttachmentTypeName]=" followed by the name's
            // rendering.
            SqlDataReader sdr = await Utils.I("[dbo].[CustomerqAttachmentType]", S.Substring(2), W.Substring(2), T.Substring(2), E.Substring(5).Replace("entryid=", "a.entryid="));
            return DTO.CustomerqAttachmentType(sdr);
        }

        public static async Task<List<CustomerqAttachmentType>> EditCustomerqAttachmentType(CustomerqAttachmentType _CustomerqAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(_CustomerqAttachmentType, Utils.CrudAction.Edit);
            string S = "", W = "";
            string _P = "";
            string _Q = "";
            // Must precede the comparisons. It throws on a stale SysRowVersion or a refused
            // permission, and it supplies _X, the stored row each field is compared against.
            CustomerqAttachmentType _X = await VerifyBeforeChange(_CustomerqAttachmentType);
            _P = _CustomerqAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture);
            _P = Utils.valNull(_P, true);
            // W holds only the EntryID condition. For EntryID 9 it is " And [EntryID]=9" until
            // Substring(5) reduces it to "[EntryID]=9".
            W = W + " And [EntryID]=" + _P;

            _P = Utils.valNull(_CustomerqAttachmentType.CustomerqAttachmentTypeName);
            _Q = Utils.valNull(_X.CustomerqAttachmentTypeName);
            // A column enters S only when its rendered new text differs from the stored one.
            // CreatedBy and CreatedOn are never compared here.
            if (_P != _Q) S = S + ", [CustomerqAttachmentTypeName]=" + _P;

            _P = Utils.valNull(_CustomerqAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            _Q = Utils.valNull(_X.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (_P != _Q) S = S + ", [IsRequired]=" + _P;

            _P = Utils.valNull(_CustomerqAttachmentType.UpdatedBy.ToString(), true);
            _Q = Utils.valNull(_X.UpdatedBy.ToString(), true);
            if (_P != _Q) S = S + ", [UpdatedBy]=" + _P;

            _P = Utils.valNull(Utils.ToDateString(_CustomerqAttachmentType.UpdatedOn));
            _Q = Utils.valNull(Utils.ToDateString(_X.UpdatedOn));
            if (_P != _Q) S = S + ", [UpdatedOn]=" + _P;

            _P = Utils.valNull(_CustomerqAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            _Q = Utils.valNull(_X.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (_P != _Q) S = S + ", [IsDeleted]=" + _P;

            // When nothing differs, no write is sent and null is returned.
            if (S == "")
                return null;

            SqlDataReader sdr = await Utils.K("[dbo].[CustomerqAttachmentType]", S.Substring(2), W.Substring(5).Replace("entryid=", "a.entryid="));
            return DTO.CustomerqAttachmentType(sdr);
        }

        public static async Task<int> DelCustomerqAttachmentType(CustomerqAttachmentType _CustomerqAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(_CustomerqAttachmentType, Utils.CrudAction.Delete);
            string s = "";
            string w = "";
            // Called for its checks; a conflict throws before Utils.M runs.
            CustomerqAttachmentType x = await VerifyBeforeChange(_CustomerqAttachmentType);
            w = _CustomerqAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(w))
                w = "NULL";
            s = s + " And [EntryID]=" + w;
            int recs = await Utils.M("[dbo].[CustomerqAttachmentType]", s.Substring(5).Replace("entryid=", "a.entryid="));
            return recs;
        }

        private static async Task<CustomerqAttachmentType> VerifyBeforeChange(CustomerqAttachmentType _CustomerqAttachmentType)
        {
            // Zero rows and several rows with this EntryID are both treated as not found.
            List<CustomerqAttachmentType> current = await CustomerqAttachmentType(_CustomerqAttachmentType.EntryID);
            if (current == null || current.Count != 1)
                throw new Exception("The record could not be found.");
            CustomerqAttachmentType existing = current[0];
            if (existing.SysRowVersion != _CustomerqAttachmentType.SysRowVersion)
                throw new Exception("The record has been changed by another user. Please reload it and try again.");

            // The permission path runs only when both ids are set and differ, so an author editing
            // their own row skips it.
            if (_CustomerqAttachmentType.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != _CustomerqAttachmentType.UpdatedBy.Value)
            {
                // Any Config row matching the updater with [IsAdmin]=1 allows the change at once.
                List<Config> config = await DTO.Config("[UserEntryID]=" + _CustomerqAttachmentType.UpdatedBy.Value.ToString() + " And [IsAdmin]=1");
                if (config != null && config.Count > 0)
                    return existing;

                List<UserData> users = await DTO.UserData("[CurrentUserEntryID]=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                    + " And [SessionID]=" + Utils.GetSessionValue(Sessions.SessionID, "NULL")
                    + " And [EntryID]=" + existing.CreatedBy.Value.ToString()
                    + " And [IsActive]=" + 1.ToString()
                    + " And [Top]=" + 1.ToString());
                // dbo.CanEditRecordOf is consulted only for an active, non-deleted creator. A
                // creator who is not found, inactive or deleted lets the change through.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("Select [dbo].[CanEditRecordOf](" + _CustomerqAttachmentType.UpdatedBy.Value.ToString() + ", " + existing.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A missing result or a first cell of "0" refuses the change. For example,
                    // updater 4 on a row created by 2 throws when CanEditRecordOf(4, 2) returns 0.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change a record created by another user.");
                }
            }
            return existing;
        }

        public static async Task<List<CustomerqAttachmentType>> CustomerqAttachmentType()
        {
            // Uses an empty condition with Utils.PageNumberDefault and Utils.PageSizeDefault.
            SqlDataReader sdr = await Utils.V(Models.CustomerqAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CustomerqAttachmentType(sdr);
        }

        public static async Task<List<CustomerqAttachmentType>> CustomerqAttachmentType(int _CustomerqAttachmentTypeEntryID)
        {
            SqlDataReader sdr = await Utils.V("Select * From [dbo].[CustomerqAttachmentType] Where [EntryID]=" + _CustomerqAttachmentTypeEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.CustomerqAttachmentType(sdr);
        }

        public static async Task<List<CustomerqAttachmentType>> CustomerqAttachmentTypeWithName(string _CustomerqAttachmentTypeName)
        {
            // Names over 150 characters throw unless the text is "null" in any case. The value is
            // then used as a LIKE pattern, so % and _ in it act as wildcards.
            if (_CustomerqAttachmentTypeName.ToLower() != "null" && _CustomerqAttachmentTypeName.Length > 150)
                throw new Exception("String or binary data would be truncated.The Statement has been terminated");
            SqlDataReader sdr = await Utils.V("Select * From [dbo].[CustomerqAttachmentType] Where [CustomerqAttachmentTypeName] Like " + Utils.SingleQuotesExceptNull(_CustomerqAttachmentTypeName));
            return DTO.CustomerqAttachmentType(sdr);
        }

        /// <summary>
        /// Omitted limits default to 1 and int.MaxValue, so CustomerqAttachmentType("") passes ("",
        /// 1, 2147483647) to ALL.
        /// </summary>
        public static async Task<List<CustomerqAttachmentType>> CustomerqAttachmentType(string _WhereCondition, int _LowerLimit = 1, int _UpperLimit = int.MaxValue)
        {
            SqlDataReader sdr = await Utils.V(Models.CustomerqAttachmentType.ALL(_WhereCondition, _LowerLimit, _UpperLimit));
            return DTO.CustomerqAttachmentType(sdr);
        }
    }
}
