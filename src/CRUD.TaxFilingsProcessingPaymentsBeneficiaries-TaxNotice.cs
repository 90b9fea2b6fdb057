/*
 * Reads, inserts, updates and deletes TaxNotice rows, and reads the
 * TaxFilingsProcessingPaymentsBeneficiaries list, by building SQL text for the Utils helpers and
 * mapping each returned reader through DTO. Every write first awaits
 * BusinessLogic.ValidateBeforePost with the matching CrudAction. Update and delete then await
 * TaxNoticeCheck. That method reloads the stored row through TaxNotice(int), rejects a
 * SysRowVersion mismatch and may run a creator/updater permission query, so changes are measured
 * against the row the client last saw. Save and update add one fragment per column, each led by
 * its separator, and trim the first lead-in before the call.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Threading.Tasks;
using System.Web.Caching;
using System.Dynamic;
using Newtonsoft.Json;

using ErpWeb.Services.MyCode;
using System.Net.Mail;
using Newtonsoft.Json.Linq;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Appends a field-equals-value condition to the paged ALL query. FieldName is the only
        /// free text spliced in, so it must pass IsColumnName first and otherwise raises
        /// ArgumentException. FieldValue is an int written with the invariant culture, so -3 is
        /// always rendered as "-3" whatever the server culture.
        /// </summary>
        public async static Task<List<TaxFilingsProcessingPaymentsBeneficiaries>> TaxFilingsProcessingPaymentsBeneficiaries(string Search, string FieldName, int FieldValue, int PageNumber, int PageSize)
        {
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxFilingsProcessingPaymentsBeneficiaries.ALL(Search, PageNumber, PageSize) + global::A.OTWB.B(1493668) + FieldName + global::A.OTWB.B(1493675) + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxFilingsProcessingPaymentsBeneficiaries(reader);
        }

        /// <summary>
        /// Filter is appended verbatim after the paged ALL query and is gated by IsFilterCondition.
        /// A rejected filter raises a plain Exception rather than ArgumentException, so a caller
        /// catching ArgumentException for the column overload will not catch this one.
        /// </summary>
        public async static Task<List<TaxFilingsProcessingPaymentsBeneficiaries>> TaxFilingsProcessingPaymentsBeneficiaries(string Search, int PageNumber, int PageSize, string Filter)
        {
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxFilingsProcessingPaymentsBeneficiaries.ALL(Search, PageNumber, PageSize) + Filter);
            return DTO.TaxFilingsProcessingPaymentsBeneficiaries(reader);
        }

        /// <summary>
        /// Inserts a TaxNotice. strFields, sqlParams and strUpdate receive an entry for every
        /// column, but strUnique only for CustomerTaxAuthorityFK, NoticeTypeFK, DateIssued and
        /// Notes. Only those four therefore reach the fifth argument of Utils.I.
        /// </summary>
        public async static Task<List<TaxNotice>> TaxNoticeSave(TaxNotice TaxNotice)
        {
            await BusinessLogic.ValidateBeforePost(TaxNotice, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            ////////////////////////////////////////////////////////////////////////////////////
            string strFields = "", strUnique = "", ParamValue = "", sqlParams = "", strUpdate = "";

            // valNull gets the true flag for key, id and flag columns and no flag for Notes and
            // dates. Keep the same flag when adding a column, so that Save, Update and the diff in
            // TaxNoticeUpdate format a value identically.
            ParamValue = ErpWeb.Services.MyCode.Utils.valNull(TaxNotice.CustomerTaxAuthorityFK.ToString(CultureInfo.InvariantCulture), true);
            strUnique += global::A.OTWB.B(1594185) + ParamValue;
            sqlParams += global::A.OTWB.B(2226) + ParamValue;
            strFields += global::A.OTWB.B(1594246);
            strUpdate += global::A.OTWB.B(1594295) + ParamValue;

            ParamValue = ErpWeb.Services.MyCode.Utils.valNull(TaxNotice.NoticeTypeFK.ToString(CultureInfo.InvariantCulture), true);
            strUnique += global::A.OTWB.B(2884212) + ParamValue;
            sqlParams += global::A.OTWB.B(2226) + ParamValue;
            strFields += global::A.OTWB.B(2884253);
            strUpdate += global::A.OTWB.B(2884282) + ParamValue;

            // DateIssued goes through Utils.ToDateString before valNull, the same pairing
            // TaxNoticeUpdate uses. A date only compares equal to its stored form when both paths
            // format it this way.
            ParamValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TaxNotice.DateIssued));
            strUnique += global::A.OTWB.B(2884317) + ParamValue;
            sqlParams += global::A.OTWB.B(2226) + ParamValue;
            strFields += global::A.OTWB.B(1847060);
            strUpdate += global::A.OTWB.B(1847085) + ParamValue;

            ParamValue = ErpWeb.Services.MyCode.Utils.valNull(TaxNotice.Notes);
            strUnique += global::A.OTWB.B(2171357) + ParamValue;
            sqlParams += global::A.OTWB.B(2226) + ParamValue;
            strFields += global::A.OTWB.B(1493949);
            strUpdate += global::A.OTWB.B(1493964) + ParamValue;

            // CreatedBy and CreatedOn come from the model but, unlike the columns above, are not
            // added to strUnique.
            ParamValue = ErpWeb.Services.MyCode.Utils.valNull(TaxNotice.CreatedBy.ToString(), true);
            sqlParams += global::A.OTWB.B(2226) + ParamValue;
            strFields += global::A.OTWB.B(1492285);
            strUpdate += global::A.OTWB.B(1492308) + ParamValue;

            ParamValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TaxNotice.CreatedOn));
            sqlParams += global::A.OTWB.B(2226) + ParamValue;
            strFields += global::A.OTWB.B(1492337);
            strUpdate += global::A.OTWB.B(1492360) + ParamValue;

            // The last three columns take fixed A.OTWB.B values instead of TaxNotice properties,
            // so nothing the caller sets is read for them on create.
            ParamValue = global::A.OTWB.B(1525);
            sqlParams += global::A.OTWB.B(2226) + ParamValue;
            strFields += global::A.OTWB.B(1492389);
            strUpdate += global::A.OTWB.B(1492412) + ParamValue;

            ParamValue = global::A.OTWB.B(1525);
            sqlParams += global::A.OTWB.B(2226) + ParamValue;
            strFields += global::A.OTWB.B(1492441);
            strUpdate += global::A.OTWB.B(1492464) + ParamValue;

            ParamValue = global::A.OTWB.B(1534);
            sqlParams += global::A.OTWB.B(2226) + ParamValue;
            strFields += global::A.OTWB.B(1492493);
            strUpdate += global::A.OTWB.B(1492516) + ParamValue;
            ////////////////////////////////////////////////////////////////////////////////////
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(2884354), strFields.Substring(2), sqlParams.Substring(2), strUpdate.Substring(2), strUnique.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.TaxNotice(reader);
        }

        /// <summary>
        /// Writes only the columns whose formatted value differs from the stored row.
        /// ValidateBeforePost runs first, then TaxNoticeCheck supplies the stored row after its
        /// version and permission checks. EntryID forms the sole condition and is never itself
        /// updated.
        /// </summary>
        public async static Task<List<TaxNotice>> TaxNoticeUpdate(TaxNotice TaxNotice)
        {
            await BusinessLogic.ValidateBeforePost(TaxNotice, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            ////////////////////////////////////////////////////////////////////////////////////
            string strUpdate = "", strWhere = "", NewParamValue = "", OldParamValue = "";

            TaxNotice OldTaxNotice = await CRUD.TaxNoticeCheck(TaxNotice);

            NewParamValue = ErpWeb.Services.MyCode.Utils.valNull(TaxNotice.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strWhere += global::A.OTWB.B(1492638) + NewParamValue;

            NewParamValue = ErpWeb.Services.MyCode.Utils.valNull(TaxNotice.CustomerTaxAuthorityFK.ToString(CultureInfo.InvariantCulture), true);
            OldParamValue = ErpWeb.Services.MyCode.Utils.valNull(OldTaxNotice.CustomerTaxAuthorityFK.ToString(CultureInfo.InvariantCulture), true);
            // The comparison is made on valNull-formatted strings, so old and new must pass
            // through identical formatting. For example, if 12 is stored and 12 is sent, nothing
            // is appended for this column.
            if (NewParamValue != OldParamValue) strUpdate += global::A.OTWB.B(1594295) + NewParamValue;

            NewParamValue = ErpWeb.Services.MyCode.Utils.valNull(TaxNotice.NoticeTypeFK.ToString(CultureInfo.InvariantCulture), true);
            OldParamValue = ErpWeb.Services.MyCode.Utils.valNull(OldTaxNotice.NoticeTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (NewParamValue != OldParamValue) strUpdate += global::A.OTWB.B(2884282) + NewParamValue;

            NewParamValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TaxNotice.DateIssued));
            OldParamValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(OldTaxNotice.DateIssued));
            if (NewParamValue != OldParamValue) strUpdate += global::A.OTWB.B(1847085) + NewParamValue;

            NewParamValue = ErpWeb.Services.MyCode.Utils.valNull(TaxNotice.Notes);
            OldParamValue = ErpWeb.Services.MyCode.Utils.valNull(OldTaxNotice.Notes);
            if (NewParamValue != OldParamValue) strUpdate += global::A.OTWB.B(1493964) + NewParamValue;

            // UpdatedBy and UpdatedOn are diffed like data columns; CreatedBy and CreatedOn are
            // not touched on update.
            NewParamValue = ErpWeb.Services.MyCode.Utils.valNull(TaxNotice.UpdatedBy.ToString(), true);
            OldParamValue = ErpWeb.Services.MyCode.Utils.valNull(OldTaxNotice.UpdatedBy.ToString(), true);
            if (NewParamValue != OldParamValue) strUpdate += global::A.OTWB.B(1492412) + NewParamValue;

            NewParamValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TaxNotice.UpdatedOn));
            OldParamValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(OldTaxNotice.UpdatedOn));
            if (NewParamValue != OldParamValue) strUpdate += global::A.OTWB.B(1492464) + NewParamValue;

            NewParamValue = ErpWeb.Services.MyCode.Utils.valNull(TaxNotice.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldParamValue = ErpWeb.Services.MyCode.Utils.valNull(OldTaxNotice.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (NewParamValue != OldParamValue) strUpdate += global::A.OTWB.B(1492516) + NewParamValue;

            // When no column changed there is no database call and the result is null, not an
            // empty list, so callers must handle null.
            if (strUpdate == "") return null;
            ////////////////////////////////////////////////////////////////////////////////////
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.K(global::A.OTWB.B(2884354), strUpdate.Substring(2), strWhere.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.TaxNotice(reader);
        }

        public async static Task<int> TaxNoticeDelete(TaxNotice TaxNotice)
        {
            await BusinessLogic.ValidateBeforePost(TaxNotice, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            ////////////////////////////////////////////////////////////////////////////////////
            string strWhere = "", EntryID = "";

            // TaxNoticeCheck is awaited before Utils.M, so any exception it raises stops the
            // delete. It throws when the row is not found exactly once, when the version does not
            // match, or when the permission query fails.
            TaxNotice OldTaxNotice = await CRUD.TaxNoticeCheck(TaxNotice);

            EntryID = TaxNotice.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) EntryID = global::A.OTWB.B(1525);
            strWhere += global::A.OTWB.B(1492638) + EntryID;

            return await ErpWeb.Services.MyCode.Utils.M(global::A.OTWB.B(2884354), strWhere.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        /// <summary>
        /// Loads the stored row for the incoming EntryID and returns it for diffing. It throws
        /// unless exactly one row comes back, and throws when SysRowVersion differs, so a client
        /// holding an outdated copy cannot overwrite a newer row.
        /// </summary>
        public async static Task<TaxNotice> TaxNoticeCheck(TaxNotice TaxNotice)
        {
            List<TaxNotice> lst = await CRUD.TaxNotice(TaxNotice.EntryID);
            if (lst == null || lst.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            TaxNotice OldTaxNotice = lst[0];
            if (OldTaxNotice.SysRowVersion != TaxNotice.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

            // The extra check runs only when UpdatedBy and the stored CreatedBy are both set and
            // differ; a user editing a row they created skips it.
            if (TaxNotice.UpdatedBy.HasValue && OldTaxNotice.CreatedBy.HasValue && OldTaxNotice.CreatedBy.Value != TaxNotice.UpdatedBy.Value)
            {
                List<Config> lstConfig = await DTO.Config(global::A.OTWB.B(14533) + TaxNotice.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any Config row found for the updater returns the stored row at once, bypassing
                // the creator lookup and permission query below.
                if (lstConfig != null && lstConfig.Count > 0) return OldTaxNotice;

                List<UserData> lstUserData = await DTO.UserData(global::A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + OldTaxNotice.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // The permission query runs only when the creator's UserData row exists, is active
                // and is not deleted. A missing or inactive creator lets the edit proceed without
                // it.
                if (lstUserData != null && lstUserData.Count > 0 && lstUserData[0].IsActive && !lstUserData[0].IsDeleted)
                {
                    DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + TaxNotice.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + OldTaxNotice.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // The query's first cell decides the outcome: a null table, no rows, or a
                    // first cell equal to the A.OTWB.B(1534) string all reject the change.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }
            return OldTaxNotice;
        }

        /// <summary>
        /// Returns only the first page, using an empty search with Utils.PageNumberDefault and
        /// Utils.PageSizeDefault.
        /// </summary>
        public async static Task<List<TaxNotice>> TaxNotice()
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxNotice.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TaxNotice(reader);
        }

        /// <summary>
        /// EntryID is sent as a SqlParameter. TaxNoticeCheck relies on this returning exactly one
        /// row for an existing id.
        /// </summary>
        public static async Task<List<TaxNotice>> TaxNotice(int EntryID)
        {
            return DTO.TaxNotice(await Utils.V("SELECT * FROM [dbo].[tbTaxNotice] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
