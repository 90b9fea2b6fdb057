/*
 * Reads and writes TopUpGloResponse rows by building SQL text, either a call to the
 * TopUpGloResponseSel procedure or the model's ALL query, and maps the reader through
 * DTO.TopUpGloResponse. Post and Delete both await BusinessLogic.ValidateBeforePost and then
 * ValidateRecord. ValidateRecord reloads the row through the int overload, checks SysRowVersion
 * and, when the editor is not the creator, applies role checks before any change is sent. Post
 * sends only the columns whose formatted value differs from the stored row, and returns null when
 * nothing changed.
 */
using System.Globalization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using static System.Net.Mime.MediaTypeNames;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Calls the procedure with page 1, 25 rows, NULL and an empty string, with the id as the
        /// last argument. ValidateRecord depends on this returning the single matching row.
        /// </summary>
        public static async Task<List<TopUpGloResponse>> TopUpGloResponse(int EntryID)
        {
            return DTO.TopUpGloResponse(await Utils.V(@"exec TopUpGloResponseSel 1,25,NULL,''," + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// String-argument form: each argument is checked before it is pasted into the procedure
        /// call. An empty PageNo becomes NULL, the page size is fixed at 25, ROP goes through
        /// Utils.SingleQuotesExceptNull, and EntryID is wrapped in single quotes.
        /// </summary>
        public static async Task<List<TopUpGloResponse>> TopUpGloResponse(string PageNo, string ROP, string EntryID)
        {
            // PageNo may be empty or an integer. Text such as "2a" throws before any SQL is built.
            if (PageNo.ToLower() != "" && !int.TryParse(PageNo, out int _))
            {
                throw new Exception("PageNo booommm ");
            }

            // ROP has no format rule, only a 500-character ceiling, and an empty value passes.
            if (ROP.ToLower() != "" && ROP.Length > 500)
            {
                throw new Exception("ReferenceOrPIN length should not be greater than 500");
            }

            // EntryID may be empty, which puts '' in the call, or an integer.
            if (EntryID.ToLower() != "" && !int.TryParse(EntryID, out int _))
            {
                throw new Exception("EntryID must be integer");
            }

            // For PageNo "3", ROP "ABC" and EntryID "15", the text is "exec TopUpGloResponseSel
            // 3,25," followed by Utils.SingleQuotesExceptNull("ABC") and then ",'','15'".
            return DTO.TopUpGloResponse(await Utils.V($@"exec TopUpGloResponseSel " + (PageNo == "" ? "NULL" : PageNo) + ",25," + Utils.SingleQuotesExceptNull(ROP) + ",'','" + EntryID + @"'"));
        }
        /// <summary>
        /// Runs the model's ALL query unchanged, with Filter, PageNo and ROP passed straight
        /// through.
        /// </summary>
        public static async Task<List<TopUpGloResponse>> TopUpGloResponse(string Filter, int PageNo, int ROP)
        {
            return DTO.TopUpGloResponse(await Utils.V(ErpWeb.Services.Models.TopUpGloResponse.ALL(Filter, PageNo, ROP)));
        }
        /// <summary>
        /// FieldName must pass IsColumnName, or an ArgumentException naming the parameter is
        /// thrown. The pair is appended after the ALL text with a bare " and ": FieldName
        /// "TopupGloTransFK" with 42 adds " and TopupGloTransFK = 42".
        /// </summary>
        public static async Task<List<TopUpGloResponse>> TopUpGloResponse(string Filter, string FieldName, int FieldValue, int PageNo, int ROP)
        {
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            return DTO.TopUpGloResponse(await Utils.V(ErpWeb.Services.Models.TopUpGloResponse.ALL(Filter, PageNo, ROP) + @" and " + FieldName + @" = " + FieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }


        /// <summary>
        /// Deletes by EntryID. ValidateRecord is awaited for its checks, which throw on a missing,
        /// stale or unauthorized row before the statement is built.
        /// </summary>
        public static async Task<int> Delete(TopUpGloResponse m)
        {
            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Delete);

            String where = "";
            TopUpGloResponse _recordFromDatabase = await CRUD.ValidateRecord(m);
            String EntryID = m.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);

            if (String.IsNullOrEmpty(EntryID))
            {
                EntryID = "";
            }

            where += @" and EntryID = " + EntryID;
            // " and EntryID = n" loses its five-character " and " prefix, leaving "EntryID = n"
            // for Utils.M, whose int result is returned.
            return await Utils.M(@"TopUpGloResponse", where.Substring(5).Replace("@", ","));
        }
        /// <summary>
        /// Passes an empty filter with the default page number and size to the ALL query.
        /// </summary>
        public static async Task<List<TopUpGloResponse>> TopUpGloResponse()
        {
            return DTO.TopUpGloResponse(await Utils.V(ErpWeb.Services.Models.TopUpGloResponse.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        /// <summary>
        /// Updates changed fields only. ValidateBeforePost runs with the Edit action, then
        /// ValidateRecord supplies the stored copy that each field is compared against.
        /// </summary>
        public static async Task<List<TopUpGloResponse>> Post(TopUpGloResponse m)
        {
            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Edit);

            String changes = "";
            String where = "";
            String newValue = "";
            String oldValue = "";
            TopUpGloResponse _recordFromDatabase = await CRUD.ValidateRecord(m);

            newValue = Utils.valNull(m.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            where += @" and EntryID = " + newValue;

            newValue = Utils.valNull(m.TopupGloTransFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(_recordFromDatabase.TopupGloTransFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes += @", TopupGloTransFK = " + newValue;

            newValue = Utils.valNull(m.ErsReference);
            oldValue = Utils.valNull(_recordFromDatabase.ErsReference);
            if (newValue != oldValue) changes += @", ErsReference = " + newValue;

            newValue = Utils.valNull(m.ResultCode);
            oldValue = Utils.valNull(_recordFromDatabase.ResultCode);
            if (newValue != oldValue) changes += @", ResultCode = " + newValue;

            newValue = Utils.valNull(m.ResultDescription);
            oldValue = Utils.valNull(_recordFromDatabase.ResultDescription);
            if (newValue != oldValue) changes += @", ResultDescription = " + newValue;

            // A null amount becomes "" before valNull on both sides, so stored and incoming values
            // are formatted the same way whether or not a value is present.
            newValue = Utils.valNull(m.RequestedTopupAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            oldValue = Utils.valNull(_recordFromDatabase.RequestedTopupAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (newValue != oldValue) changes += @", RequestedTopupAmount = " + newValue;

            newValue = Utils.valNull(m.SenderAccountBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            oldValue = Utils.valNull(_recordFromDatabase.SenderAccountBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (newValue != oldValue) changes += @", SenderAccountBalance = " + newValue;

            newValue = Utils.valNull(m.status);
            oldValue = Utils.valNull(_recordFromDatabase.status);
            if (newValue != oldValue) changes += @", status = " + newValue;

            newValue = Utils.valNull(m.Msisdn);
            oldValue = Utils.valNull(_recordFromDatabase.Msisdn);
            if (newValue != oldValue) changes += @", Msisdn = " + newValue;

            newValue = Utils.valNull(m.PurchaseCount.ToString(), true);
            oldValue = Utils.valNull(_recordFromDatabase.PurchaseCount.ToString(), true);
            if (newValue != oldValue) changes += @", PurchaseCount = " + newValue;

            newValue = Utils.valNull(m.ProductDetailsSerialKey);
            oldValue = Utils.valNull(_recordFromDatabase.ProductDetailsSerialKey);
            if (newValue != oldValue) changes += @", ProductDetailsSerialKey = " + newValue;

            newValue = Utils.valNull(Utils.ToDateString(m.ProductDetailsExpiryDate));
            oldValue = Utils.valNull(Utils.ToDateString(_recordFromDatabase.ProductDetailsExpiryDate));
            if (newValue != oldValue) changes += @", ProductDetailsExpiryDate = " + newValue;

            newValue = Utils.valNull(m.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(_recordFromDatabase.UpdatedBy.ToString(), true);
            if (newValue != oldValue) changes += @", UpdatedBy = " + newValue;

            newValue = Utils.valNull(Utils.ToDateString(m.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(_recordFromDatabase.UpdatedOn));
            if (newValue != oldValue) changes += @", UpdatedOn = " + newValue;

            newValue = Utils.valNull(m.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(_recordFromDatabase.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes += @", IsDeleted = " + newValue;

            // When no field differs, Utils.K is not called and null is returned.
            if (changes == "")
            {
                return null;
            }

            // changes.Substring(2) removes the first ", ". If only ResultCode changed, the SET
            // text is "ResultCode = " plus its formatted value.
            return DTO.TopUpGloResponse(await Utils.K(@"TopUpGloResponse", changes.Substring(2), where.Substring(5).Replace("@", ",")));
        }
        /// <summary>
        /// Fetches the stored row and throws unless exactly one exists and its SysRowVersion equals
        /// the incoming one. When UpdatedBy and CreatedBy are both set and differ, an 'Accountant'
        /// Config row for the editor skips the remaining checks. Otherwise the session user is
        /// looked up with UserVerificationRetrieval and, if active and not deleted, the role query
        /// must return a nonzero count.
        /// </summary>
        private static async Task<TopUpGloResponse> ValidateRecord(TopUpGloResponse m)
        {
            List<TopUpGloResponse> k = await CRUD.TopUpGloResponse(m.EntryID);


            if (k == null || k.Count!=1)
            {
                throw new Exception(@"Record in Database is either null or unique. Potential inconsistency.");
            }

            TopUpGloResponse _recordFromDatabase = k[0];

            if (k[0].SysRowVersion != m.SysRowVersion)
            {
                throw new Exception(@"Record has either been updated or deleted by another user.");
            }

            if (m.UpdatedBy.HasValue && k[0].CreatedBy.HasValue && !(k[0].CreatedBy.Value == m.UpdatedBy.Value))
            {
                var accountants = await DTO.Config(@"SELECT * FROM Config where ID = " + m.UpdatedBy.Value.ToString() + @" and Name = 'Accountant'");
                if (accountants == null || accountants.Count == 0)
                {
                    var data = await DTO.UserData(@"exec UserVerificationRetrieval " + Utils.GetSessionValue(Sessions.UserEntryID, "") + @",'" + Utils.GetSessionValue(Sessions.SessionID, "") + @"',0," + k[0].CreatedBy.Value.ToString() + @",0,1,1");
                    if (data != null && data.Count > 0 && data[0].IsActive && !data[0].IsDeleted)
                    {
                        // Counts the listed role types among active, undeleted UserCode rows whose
                        // type differs from the editor's or that belong to the creator. The inner
                        // query groups by UserType, so the outer count is the number of such
                        // types.
                        var result = await Utils.GetDTAsync(@"
                                    select count(*) from (
                                    select UserType from UserCode where (UserType <> (SELECT top 1 UserType FROM UserCode where EntryID = " + m.UpdatedBy.Value.ToString() + ") or UserEntryID = " + k[0].CreatedBy.Value.ToString() + @") and UserType IN ('Campaign Manager','SuperAdmin','ClientSite','Data Entry','Executive','Manager') and IsActive = 1 and IsDeleted = 0 
                                    group by UserType) as c;", false, "", "");

                        // No rows, or a count read as "0", refuses the edit. If the user lookup
                        // returns nobody active, this test is skipped and the record is returned.
                        if (!(result != null && result.Rows.Count != 0) || result.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception($@"You're not authorized to edit other's prepared vouchers");
                        }
                        else
                        {
                            result = null;
                        }
                    }
                    data = null;
                }
                accountants = null;
            }

            return _recordFromDatabase;
        }
    }

}
