/*
 * Reads signatory e-mail pages and writes signatory phone records. The three
 * GetAllatiaSignatoryEmails overloads build text from AllatiaSignatoryEmail.ALL, optionally append
 * a filter-checked suffix or an order fragment, run it through Utils.V and map it with
 * DTO.AllatiaSignatoryEmail. The phone Insert, Update and Delete methods each await
 * BusinessLogic.ValidateBeforePost first. Update and Delete also call
 * AllatiaSignatoryPhoneCheckUpdate before building their statements. Insert goes through Utils.I,
 * Update sends only the changed fields to Utils.K, and Delete removes by EntryID through Utils.M.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Resources;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<AllatiaSignatoryEmail>> GetAllatiaSignatoryEmails(
          string source,
          int pageNumber,
          int pageSize)
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(Models.AllatiaSignatoryEmail.ALL(source, pageNumber, pageSize));
            return DTO.AllatiaSignatoryEmail(reader);
        }

        public async static Task<List<AllatiaSignatoryEmail>> GetAllatiaSignatoryEmails(
          string source,
          int pageNumber,
          int pageSize,
          string suffix)
        {
            // The suffix is appended raw, so it must pass IsFilterCondition or a plain "Invalid
            // filter" exception is thrown.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(Models.AllatiaSignatoryEmail.ALL(source, pageNumber, pageSize) + suffix);
            return DTO.AllatiaSignatoryEmail(reader);
        }

        public async static Task<List<AllatiaSignatoryEmail>> GetAllatiaSignatoryEmails(
          string source,
          string condition,
          int sortOrder,
          int pageNumber,
          int pageSize)
        {
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            // The validated condition sits between the fixed fragments B(1493668) and B(1493675),
            // followed by sortOrder in invariant digits.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(Models.AllatiaSignatoryEmail.ALL(source, pageNumber, pageSize) + global::A.OTWB.B(1493668) + condition + global::A.OTWB.B(1493675) + sortOrder.ToString(CultureInfo.InvariantCulture));
            return DTO.AllatiaSignatoryEmail(reader);
        }

        /// <summary>
        /// Each field is formatted once into value and then reused for the values, assignments and,
        /// for the foreign key and phone only, the where text. This keeps every list's entry for a
        /// field identical.
        /// </summary>
        public async static Task<List<AllatiaSignatoryPhone>> InsertAllatiaSignatoryPhone(
          AllatiaSignatoryPhone phone)
        {
            await BusinessLogic.ValidateBeforePost(phone, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string columns = "";
            string where = "";
            string value = "";
            string values = "";
            string assignments = "";

            value = ErpWeb.Services.MyCode.Utils.valNull(phone.Id.ToString(CultureInfo.InvariantCulture), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1877223);
            assignments = assignments + global::A.OTWB.B(1877232) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(phone.AllatiaAccountSignatoryId.ToString(CultureInfo.InvariantCulture), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1883545);
            assignments = assignments + global::A.OTWB.B(1883592) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(phone.AllatiaAccountSignatoryFK.ToString(CultureInfo.InvariantCulture), true);
            where = where + global::A.OTWB.B(1883645) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1883704);
            assignments = assignments + global::A.OTWB.B(1883751) + value;
            // A null phone becomes "" before valNull, so it never throws here.
            value = ErpWeb.Services.MyCode.Utils.valNull(phone.SignatoryPhone?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            where = where + global::A.OTWB.B(1859745) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1859790);
            assignments = assignments + global::A.OTWB.B(1859823) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(phone.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492285);
            assignments = assignments + global::A.OTWB.B(1492308) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(phone.CreatedOn));
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492337);
            assignments = assignments + global::A.OTWB.B(1492360) + value;
            // The last three columns take fixed text instead of phone data: B(1525), B(1525) and
            // then B(1534).
            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492389);
            assignments = assignments + global::A.OTWB.B(1492412) + value;
            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492441);
            assignments = assignments + global::A.OTWB.B(1492464) + value;
            value = global::A.OTWB.B(1534);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492493);
            assignments = assignments + global::A.OTWB.B(1492516) + value;

            // Substring(2) strips the leading joiner from three lists, and Substring(5) strips the
            // start of the where text, which is the only text passed through Replace.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.I(
                global::A.OTWB.B(1884638),
                columns.Substring(2),
                values.Substring(2),
                assignments.Substring(2),
                where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.AllatiaSignatoryPhone(reader);
        }

        public async static Task<List<AllatiaSignatoryPhone>> UpdateAllatiaSignatoryPhone(
          AllatiaSignatoryPhone phone)
        {
            await BusinessLogic.ValidateBeforePost(phone, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string changes = "";
            string where = "";
            string value = "";
            string oldValue = "";
            // The returned record is the baseline for every comparison below.
            AllatiaSignatoryPhone original = await CRUD.AllatiaSignatoryPhoneCheckUpdate(phone);

            // The update is addressed by EntryID only.
            value = ErpWeb.Services.MyCode.Utils.valNull(phone.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where = where + global::A.OTWB.B(1492638) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(phone.Id.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(original.Id.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue) changes = changes + global::A.OTWB.B(1877232) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(phone.AllatiaAccountSignatoryId.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(original.AllatiaAccountSignatoryId.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue) changes = changes + global::A.OTWB.B(1883592) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(phone.AllatiaAccountSignatoryFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(original.AllatiaAccountSignatoryFK.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue) changes = changes + global::A.OTWB.B(1883751) + value;
            // Null phones on either side compare as "", so null against null adds nothing.
            value = ErpWeb.Services.MyCode.Utils.valNull(phone.SignatoryPhone?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(original.SignatoryPhone?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (value != oldValue) changes = changes + global::A.OTWB.B(1859823) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(phone.UpdatedBy.ToString(), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(original.UpdatedBy.ToString(), true);
            if (value != oldValue) changes = changes + global::A.OTWB.B(1492412) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(phone.UpdatedOn));
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(original.UpdatedOn));
            if (value != oldValue) changes = changes + global::A.OTWB.B(1492464) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(phone.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue) changes = changes + global::A.OTWB.B(1492516) + value;

            // No differing field means no statement runs and null is returned.
            if (changes == "")
                return (List<AllatiaSignatoryPhone>)null;

            // Only the changed assignments go to Utils.K, with the first joiner stripped by
            // Substring(2).
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.K(
                global::A.OTWB.B(1884638),
                changes.Substring(2),
                where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.AllatiaSignatoryPhone(reader);
        }

        public async static Task<int> DeleteAllatiaSignatoryPhone(AllatiaSignatoryPhone phone)
        {
            await BusinessLogic.ValidateBeforePost(phone, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string where = "";
            string value = "";
            // The returned record is not used; an exception from this call stops the delete.
            var data = await CRUD.AllatiaSignatoryPhoneCheckUpdate(phone);
            value = phone.EntryID.ToString(CultureInfo.InvariantCulture);
            // An empty id text falls back to the B(1525) text.
            if (string.IsNullOrEmpty(value))
                value = global::A.OTWB.B(1525);
            where = where + global::A.OTWB.B(1492638) + value;
            // Returns the integer Utils.M reports for the delete.
            return await ErpWeb.Services.MyCode.Utils.M(
                global::A.OTWB.B(1884638),
                where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
    }
}
