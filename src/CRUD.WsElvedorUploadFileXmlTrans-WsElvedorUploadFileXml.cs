/*
 * Creates WsElvedorUploadFileXmlTrans rows and reads and checks WsElvedorUploadFileXml rows, all
 * by building SQL text and sending it through Utils, with DTO mapping each returned reader to a
 * list. Create assembles column, value, assignment and match-condition strings in step and hands
 * them to Utils.I. Update reloads the stored header by EntryID through the static single-row
 * reader. It then applies the version and cross-user rights checks and returns the stored copy.
 * The remaining overloads differ only in how the WHERE text is formed: wildcard-checked
 * parameters, the model's ALL builder, or ALL plus an appended column test or filter.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {


        /// <summary>
        /// Validation runs first. Four strings then grow in step, each piece starting with a
        /// separator: column names, values, column = value assignments, and a match condition built
        /// only from WsElvedorUploadFileXmlFK and Reference.
        /// </summary>
        public async Task<List<WsElvedorUploadFileXmlTrans>> Create(WsElvedorUploadFileXmlTrans vals)
        {

            await BusinessLogic.ValidateBeforePost(vals, Utils.CrudAction.Create);
            string Columns = string.Empty, Condition = string.Empty, Value = string.Empty, Values = string.Empty, Parameters = string.Empty;

            var WsElvedorUploadFileXmlFK = vals.WsElvedorUploadFileXmlFK; Value = Utils.valNull(WsElvedorUploadFileXmlFK.ToString(CultureInfo.InvariantCulture), true);
            Condition = Condition + " AND [WsElvedorUploadFileXmlFK] = " + Value; Values = Values + ", " + Value;
            Columns += ", [WsElvedorUploadFileXmlFK]"; Parameters = Parameters + ", [WsElvedorUploadFileXmlFK] = " + Value;

            var Amount = vals.Amount; Value = Utils.valNull(Amount.ToString(CultureInfo.InvariantCulture), true);
            Values = Values + ", " + Value;
            Columns += ", [Amount]"; Parameters = Parameters + ", [Amount] = " + Value;

            // Dates pass through Utils.ToDateString before valNull, so the SQL text takes that
            // helper's date format.
            Value = Utils.valNull(Utils.ToDateString(vals.PaymentDate));
            Values = Values + ", " + Value;
            Columns += ", [PaymentDate]"; Parameters = Parameters + ", [PaymentDate] = " + Value;

            Value = Utils.valNull(vals.Reference);
            Condition = Condition + " AND [Reference] = " + Value; Values = Values + ", " + Value;
            Columns += ", [Reference]"; Parameters = Parameters + ", [Reference] = " + Value;

            Value = Utils.valNull(vals.Remarks);
            Values = Values + ", " + Value;
            Columns += ", [Remarks]"; Parameters = Parameters + ", [Remarks] = " + Value;

            Value = Utils.valNull(vals.VendorCode);
            Values = Values + ", " + Value;
            Columns += ", [VendorCode]"; Parameters = Parameters + ", [VendorCode] = " + Value;

            Value = Utils.valNull(vals.VendorName);
            Values = Values + ", " + Value;
            Columns += ", [VendorName]"; Parameters = Parameters + ", [VendorName] = " + Value;

            Value = Utils.valNull(vals.VendorAcctNumber);
            Values = Values + ", " + Value;
            Columns += ", [VendorAcctNumber]"; Parameters = Parameters + ", [VendorAcctNumber] = " + Value;

            Value = Utils.valNull(vals.VendorBankCode);
            Values = Values + ", " + Value;
            Columns += ", [VendorBankCode]"; Parameters = Parameters + ", [VendorBankCode] = " + Value;

            Value = Utils.valNull(vals.Hash);
            Values = Values + ", " + Value;
            Columns += ", [Hash]"; Parameters = Parameters + ", [Hash] = " + Value;

            var VendorFK = vals.VendorFK; Value = Utils.valNull(VendorFK.ToString(CultureInfo.InvariantCulture), true);
            Values = Values + ", " + Value;
            Columns += ", [VendorFK]"; Parameters = Parameters + ", [VendorFK] = " + Value;

            Value = Utils.valNull(vals.Responsecode);
            Values = Values + ", " + Value;
            Columns += ", [Responsecode]"; Parameters = Parameters + ", [Responsecode] = " + Value;

            Value = Utils.valNull(vals.Responsedesc);
            Values = Values + ", " + Value;
            Columns += ", [Responsedesc]"; Parameters = Parameters + ", [Responsedesc] = " + Value;


            // Only the creation audit fields are written; UpdatedBy and UpdatedOn are not part of
            // the insert.
            Value = Utils.valNull(vals.CreatedBy.ToString(), true);
            Values = Values + ", " + Value;
            Columns += ", [CreatedBy]"; Parameters = Parameters + ", [CreatedBy] = " + Value;

            Value = Utils.valNull(Utils.ToDateString(vals.CreatedOn));
            Values = Values + ", " + Value;
            Columns += ", [CreatedOn]"; Parameters = Parameters + ", [CreatedOn] = " + Value;

            // Every new row starts with IsDeleted and IsActive set to the SQL false constant and
            // IsLocked set to the SQL true constant, whatever the caller's object holds.
            Value = Middleware.Constants.SQL_FALSE;
            Values = Values + ", " + Value;
            Columns += ", [IsDeleted]"; Parameters = Parameters + ", [IsDeleted] = " + Value;

            Value = Middleware.Constants.SQL_FALSE;
            Values = Values + ", " + Value;
            Columns += ", [IsActive]"; Parameters = Parameters + ", [IsActive] = " + Value;

            Value = Middleware.Constants.SQL_TRUE;
            Values = Values + ", " + Value;
            Columns += ", [IsLocked]"; Parameters = Parameters + ", [IsLocked] = " + Value;

            // Substring(2) drops the leading ", " from the lists and Substring(5) the leading "
            // AND " from the condition, so " AND [Reference] = x" becomes "[Reference] = x".
            // Turning "= NULL" into "IS NULL" lets a null FK or Reference match, since = NULL does
            // not match nulls in SQL.
            SqlDataReader reader = await Utils.I("WsElvedorUploadFileXmlTrans", Columns.Substring(2), Values.Substring(2), Parameters.Substring(2), Condition.Substring(5).Replace("= NULL", "IS NULL"));
            return DTO.WsElvedorUploadFileXmlTrans(reader);

        }

        /// <summary>
        /// Issues no write itself. It reloads the row by EntryID, requires exactly one match and an
        /// equal SysRowVersion, applies the rights check, and returns the stored row rather than
        /// vals.
        /// </summary>
        public async Task<WsElvedorUploadFileXml> Update(WsElvedorUploadFileXml vals)
        {
            List<WsElvedorUploadFileXml> WsElvedorUploadFileXmls = await WsElvedorUploadFileXml(vals.EntryID);
            if (WsElvedorUploadFileXmls is null || WsElvedorUploadFileXmls.Count != 1) throw new Exception(global::Globals.Globals.CONST_RECORD_DOESNT_EXIST);
            WsElvedorUploadFileXml _WsElvedorUploadFileXml = WsElvedorUploadFileXmls[0];
            if (_WsElvedorUploadFileXml.SysRowVersion != vals.SysRowVersion) throw new Exception(global::Globals.Globals.CONST_RECORD_CHANGED);

            // && binds tighter than ?:, so the check runs only when both ids are set and differ.
            if (vals.UpdatedBy.HasValue && _WsElvedorUploadFileXml.CreatedBy.HasValue ? (_WsElvedorUploadFileXml.CreatedBy.Value != vals.UpdatedBy.Value) : false)
            {

                // Any Config row for the updating user skips the remaining checks.
                List<Config> Configs = await DTO.Config(" EntryID = " + vals.UpdatedBy.Value.ToString() + " ");
                if (Configs is null || Configs.Count == 0)
                {

                    // Missing session values fall back to "%".
                    List<UserData> Users = await DTO.UserData(" AND UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "%") +
                        " AND SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "%") + " AND [@CreatedBy] = " + _WsElvedorUploadFileXml.CreatedBy.Value.ToString() + @" 
                    and IsActive = " + 1 + " And IsDeleted = " + 0);

                    // When no active, non-deleted user row comes back, the permission query is
                    // skipped and the stored row is returned.
                    if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                    {

                        DataTable DTSubscriptionPermission = await Utils.GetDTAsync("SELECT RelationshipManagerFK FROM SubscriptionPermission WHERE [UserProfileFK] IN (" + vals.UpdatedBy.Value.ToString() + ", " + _WsElvedorUploadFileXml.CreatedBy.Value.ToString() + ")", false, "", "");
                        // Throws when the table is null or empty, or when the first returned row's
                        // RelationshipManagerFK text equals the SQL true constant.
                        if (DTSubscriptionPermission == null || DTSubscriptionPermission.Rows.Count == 0 || DTSubscriptionPermission.Rows[0][0].ToString() == Middleware.Constants.SQL_TRUE)
                            throw new Exception("Unauthorized");
                    }
                }
            }

            return _WsElvedorUploadFileXml;
        }

        /// <summary>
        /// Static single-row lookup used by Update; callers check the count.
        /// </summary>
        public static async Task<List<WsElvedorUploadFileXml>> WsElvedorUploadFileXml(int EntryID)
        {
            SqlDataReader reader = await Utils.V("SELECT * FROM [WsElvedorUploadFileXml] WHERE [EntryID] = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsElvedorUploadFileXml(reader);
        }

        public async Task<List<WsElvedorUploadFileXml>> WsElvedorUploadFileXml(string EntryID, string Reference, string Status)
        {
            int Number;
            // "%" is the wildcard for each argument. Otherwise EntryID and Status must parse as
            // int and Reference may hold at most 50 characters, or an exception is thrown.
            if (EntryID.ToLower() != "%" && !int.TryParse(EntryID, out Number)) throw new Exception("Invalid entry id");
            if (Reference.ToLower() != "%" && Reference.Length > 50) throw new Exception("Reference is too long");
            if (Status.ToLower() != "%" && !int.TryParse(Status, out Number)) throw new Exception("Invalid status");

            // EntryID is cast to text and compared with LIKE, so "%" matches every row, and the
            // Status test is left out when Status is "%". For ("%", "%", "3") the query keeps rows
            // of any EntryID and Reference with Status 3.
            SqlDataReader reader = await Utils.V("SELECT * FROM [WsElvedorUploadFileXml] WHERE CAST([EntryID] AS VARCHAR(20)) LIKE '" + EntryID +
                "' AND [Reference] LIKE " + Utils.SingleQuotesExceptNull(Reference) + (Status.ToLower() == "%" ? "" : " AND [Status] = " + Status));
            return DTO.WsElvedorUploadFileXml(reader);
        }

        public async Task<List<WsElvedorUploadFileXml>> WsElvedorUploadFileXml(string CustomerReference, int DateFrom, int DateTo)
        {
            SqlDataReader reader = await Utils.V(Models.WsElvedorUploadFileXml.ALL(CustomerReference, DateFrom, DateTo));
            return DTO.WsElvedorUploadFileXml(reader);
        }

        public async Task<List<WsElvedorUploadFileXml>> WsElvedorUploadFileXml(string CustomerReference, string ColumnName, int ColumnValue, int DateFrom, int DateTo)
        {
            // ColumnName is wrapped in brackets with each ] doubled, so "a]b" becomes [a]]b] and
            // stays one identifier; the int value is written in invariant culture.
            SqlDataReader reader = await Utils.V(Models.WsElvedorUploadFileXml.ALL(CustomerReference, DateFrom, DateTo) + " AND [" + ColumnName.Replace("]", "]]") + "] = " + ColumnValue.ToString(CultureInfo.InvariantCulture));
            return DTO.WsElvedorUploadFileXml(reader);
        }

        public async Task<List<WsElvedorUploadFileXml>> WsElvedorUploadFileXml(string CustomerReference, int DateFrom, int DateTo, string X)
        {
            // X is appended as-is after ALL's text, so IsFilterCondition must accept it first.
            if (!IsFilterCondition(X)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(Models.WsElvedorUploadFileXml.ALL(CustomerReference, DateFrom, DateTo) + X);
            return DTO.WsElvedorUploadFileXml(reader);
        }

        public async Task<List<WsElvedorUploadFileXml>> WsElvedorUploadFileXmlTransRead()
        {
            // The default page number and page size fill ALL's two int positions, the ones the
            // other overloads use for DateFrom and DateTo.
            SqlDataReader reader = await Utils.V(Models.WsElvedorUploadFileXml.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsElvedorUploadFileXml(reader);
        }

    }
}
