/*
 * Reads attachment rows and writes attachment-type rows for the shared CRUD class. Attachment
 * reads either look up by CSN and name or extend MissingVehicleReportAttachment.ALL with a checked
 * filter or column test, and each maps its reader through DTO.MissingVehicleReportAttachment.
 * Create, Update and Destroy on attachment types each start with BusinessLogic.ValidateBeforePost.
 * Update and Destroy then call Get, which reloads the stored type and applies its version and
 * permission checks before any strings are built. Many fragments of the built strings are the
 * values of global::A.OTWB.B calls, referred to below by their argument.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;


namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Common Data Layer for Missing Vehicle Report Attachment & 
    /// Missing Vehicle Report Attachment Type both.
    /// </summary>
    public partial class CRUD
    {
        //Retrieve Attachment by CSN
        async private static System.Threading.Tasks.Task<System.Collections.Generic.List<MissingVehicleReportAttachment>> RetrieveByCSN(string csn, string attachmentName)
        {
            // csn passes when, lowercased, it equals B(1525) or parses as an int. The parsed
            // number is not used later; the raw string goes into the query. A null csn throws at
            // ToLower.
            if (csn.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(csn, out int CSN))
            {
                throw new Exception(global::A.OTWB.B(2756772)); //invalid CSN
            }
            // Names up to 250 characters are accepted and 251 or more throw, unless the lowercased
            // name equals B(1525).
            if (attachmentName.ToLower() != global::A.OTWB.B(1525) && attachmentName.Length > 250)
            {
                throw new Exception(global::A.OTWB.B(1510688)); //Attachment Name out of range
            }

            // The query text is B(2756877), then csn as given, then B(1510186), then the name as
            // returned by SingleQuotesExceptNull.
            return DTO.MissingVehicleReportAttachment(await Utils.V(global::A.OTWB.B(2756877) + csn + global::A.OTWB.B(1510186) + Utils.SingleQuotesExceptNull(attachmentName)));
        }

        //paging attachment
        public async static System.Threading.Tasks.Task<System.Collections.Generic.List<MissingVehicleReportAttachment>> MissingVehicleReportAttachment(string search, int page, int pageSize)
        {
            // Passes search, page and pageSize straight to ALL with no extra condition.
            return DTO.MissingVehicleReportAttachment(await Utils.V(Models.MissingVehicleReportAttachment.ALL(search, page, pageSize)));
        }

        async public static System.Threading.Tasks.Task<System.Collections.Generic.List<MissingVehicleReportAttachment>> MissingVehicleReportAttachment(string search, int page, int pageSize, string filter)
        {
            // The filter is appended to ALL's text exactly as given, and only after
            // IsFilterCondition accepts it; a rejected filter throws before any query runs.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            return DTO.MissingVehicleReportAttachment(await Utils.V(Models.MissingVehicleReportAttachment.ALL(search, page, pageSize) + filter));
        }

        async public static System.Threading.Tasks.Task<System.Collections.Generic.List<MissingVehicleReportAttachment>> MissingVehicleReportAttachment(string search, string column, int value, int page, int pageSize)
        {
            // The column must pass IsColumnName. The int is formatted with the invariant culture
            // so its text does not vary with server culture.
            if (!IsColumnName(column)) throw new ArgumentException("Invalid column name.", nameof(column));
            return DTO.MissingVehicleReportAttachment(await Utils.V(Models.MissingVehicleReportAttachment.ALL(search, page, pageSize) + global::A.OTWB.B(1493668) + column + global::A.OTWB.B(1493675)
                                        + value.ToString(CultureInfo.InvariantCulture)));
        }

        //Retrieve attachment by CSN & attachment name
        async public static System.Threading.Tasks.Task<System.Collections.Generic.List<MissingVehicleReportAttachment>> ByCSN(string attachmentName, string csn)
        {
            // The argument order differs: this public method takes (attachmentName, csn) but
            // passes them to RetrieveByCSN as (csn, attachmentName).
            return await RetrieveByCSN(csn, attachmentName);
        }

        //physical SP. delete, hard delete.
        async public static System.Threading.Tasks.Task<int> Destroy(MissingVehicleReportAttachmentType type)
        {
            await BusinessLogic.ValidateBeforePost(type, Utils.CrudAction.Delete);

            string condition, value;
            condition = ""; value = "";

            MissingVehicleReportAttachmentType fetched = await Get(type);
            MissingVehicleReportAttachmentType existing = fetched;
            fetched = null;

            value = type.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value)) value = global::A.OTWB.B(1525);
            condition = condition + global::A.OTWB.B(1492638) + value;

            // Substring(5) drops the first five characters of the condition, so the B(1492638)
            // prefix must be at least that long. Any B(1492606) text is then replaced with
            // B(1492621) before the call.
            return (await Utils.M(global::A.OTWB.B(2757316), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));

        }

        //insert after validation
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<MissingVehicleReportAttachmentType>> Create(
                                MissingVehicleReportAttachmentType type)
        {
            await BusinessLogic.ValidateBeforePost(type, Utils.CrudAction.Create);

            string columns, condition, value, values, assignments;
            columns = "";
            condition = "";
            value = "";
            values = "";
            assignments = "";
            // The type name is the only field also written into condition, which goes to Utils.I
            // as its last argument.
            value = Utils.valNull(type.MissingVehicleReportAttachmentTypeName);

            condition = condition + global::A.OTWB.B(2757055) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2757148);
            assignments = assignments + global::A.OTWB.B(2757229) + value;

            // IsRequired and CreatedBy go through valNull with true, and CreatedOn goes through
            // ToDateString and then valNull without it, matching how Update converts the same
            // kinds of fields.
            value = Utils.valNull(type.IsRequired.ToString(CultureInfo.InvariantCulture), true);

            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1511118);
            assignments = assignments + global::A.OTWB.B(1511143) + value;
            value = Utils.valNull(type.CreatedBy.ToString(), true);

            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492285);
            assignments = assignments + global::A.OTWB.B(1492308) + value;
            value = Utils.valNull(type.CreatedOn.ToDateString());
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492337);
            assignments = assignments + global::A.OTWB.B(1492360) + value;
            // The last three entries take fixed values B(1525), B(1525) and B(1534) rather than
            // anything from type, so caller-set values for those columns are not used on insert.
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

            // Substring(2) removes the first separator from each of the three lists, and condition
            // gets the same Substring(5) and Replace treatment as in Destroy.
            return DTO.MissingVehicleReportAttachmentType(await Utils.I(global::A.OTWB.B(2757316), columns.Substring(2), values.Substring(2), assignments.Substring(2),
                                                    condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }

        // Update new type data against typr id
        public async static System.Threading.Tasks.Task<System.Collections.Generic.List<MissingVehicleReportAttachmentType>> Update(MissingVehicleReportAttachmentType type)
        {
            await BusinessLogic.ValidateBeforePost(type, Utils.CrudAction.Edit);
            string changes, condition, newValue, oldValue;
            changes = "";
            condition = "";
            newValue = "";
            oldValue = "";
            MissingVehicleReportAttachmentType fetched = await Get(type);
            MissingVehicleReportAttachmentType existing = fetched;
            fetched = null;
            // The EntryID condition is built before any comparison and does not depend on which
            // fields changed.
            condition = condition + global::A.OTWB.B(1492638) + Utils.valNull(type.EntryID.ToString(CultureInfo.InvariantCulture), true);
            newValue = Utils.valNull(type.MissingVehicleReportAttachmentTypeName); oldValue = Utils.valNull(existing.MissingVehicleReportAttachmentTypeName);
            if (newValue != oldValue) changes = changes + global::A.OTWB.B(2757229) + newValue;

            newValue = Utils.valNull(type.IsRequired.ToString(CultureInfo.InvariantCulture), true); oldValue = Utils.valNull(existing.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes = changes + global::A.OTWB.B(1511143) + newValue;
            // Because UpdatedBy and UpdatedOn are part of the comparison, a new timestamp alone is
            // enough to make changes non-empty.
            newValue = Utils.valNull(type.UpdatedBy.ToString(), true); oldValue = Utils.valNull(existing.UpdatedBy.ToString(), true);
            if (newValue != oldValue) changes = changes + global::A.OTWB.B(1492412) + newValue;
            newValue = Utils.valNull(type.UpdatedOn.ToDateString()); oldValue = Utils.valNull(existing.UpdatedOn.ToDateString());
            if (newValue != oldValue) changes = changes + global::A.OTWB.B(1492464) + newValue;

            newValue = Utils.valNull(type.IsDeleted.ToString(CultureInfo.InvariantCulture), true); oldValue = Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes = changes + global::A.OTWB.B(1492516) + newValue;
            if (changes == "") return null;

            // changes.Substring(2) strips the leading separator of the first assignment; condition
            // is trimmed and rewritten as in Destroy.
            return DTO.MissingVehicleReportAttachmentType(await Utils.K(global::A.OTWB.B(2757316), changes.Substring(2), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }

    }
}
