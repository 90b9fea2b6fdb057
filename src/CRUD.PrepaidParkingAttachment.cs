/*
 * Looks up prepaid parking attachments by code, type and ID, and creates, edits and deletes rows
 * in the ZPrepaidParking_PrepaidParkingAttachmentTypes table. Lookups build query text, run it
 * through MyCode.Utils.V and map the reader with DTO.PrepaidParkingAttachment. The type writes run
 * ValidateBeforePost first and, for edit and delete, then load the stored type. They finish by
 * calling Utils.I, K or M with text lists whose leading separators are trimmed before the call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Linq.Expressions;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.BusinessLogic;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public static async Task<List<PrepaidParkingAttachment>> PrepaidParkingAttachment(string Code, string PrepaidParkingAttachmentTypeCode)
        {
            // (null ?? "NULL") always evaluates to "NULL", so Code must either be NULL in any
            // letter case or parse as an int. Example: "null" and "12" pass, while "abc" throws
            // ID_mustb_INT. A null Code throws at ToLower.
            if (Code.ToLower() != (null ?? "NULL").ToLower() && !int.TryParse(Code, out int entryID))
            {
                throw new Exception(MyCode.Msg.ID_mustb_INT);
            }
            // The type code gets the same NULL exemption and otherwise may be at most 250
            // characters.
            if (PrepaidParkingAttachmentTypeCode.ToLower() != (null ?? "NULL").ToLower() && PrepaidParkingAttachmentTypeCode.Length > 250)
            {
                throw new Exception(MyCode.Msg.Code_len_max);
            }
            // After the int check, Code goes into the query text unquoted, while the type code is
            // wrapped by SingleQuotesExceptNull.
            SqlDataReader dt = await MyCode.Utils.V(
                "Select a.* from ZPrepaidParking_PrepaidParkingAttachments a inner join ZPrepaidParking_PrepaidParkingAttachmentTypes t on t.Entry_ID = a.PrepaidParkingAttachmentTypeID Where a.Entry_ID = " +
                Code +
                " || [a.Code] = " +
                PrepaidParkingAttachmentTypeCode.SingleQuotesExceptNull()
                );
            var R = DTO.PrepaidParkingAttachment(dt);
            return R;
        }

        public static async Task<List<PrepaidParkingAttachment>> PrepaidParkingAttachment(string Code, int PrepaidParkingAttachmentTypeID, int EntryID)
        {
            // The whole query comes from PrepaidParkingAttachment.ALL with the three keys.
            SqlDataReader dt = await MyCode.Utils.V(
                Models.PrepaidParkingAttachment.ALL(Code, PrepaidParkingAttachmentTypeID, EntryID)
            );
            var R = DTO.PrepaidParkingAttachment(dt);
            return R;
        }

        public static async Task<List<PrepaidParkingAttachment>> PrepaidParkingAttachment(string Code, string OtherCode, int OtherPrepaidParkingAttachmentTypeID, int PrepaidParkingAttachmentTypeID, int EntryID)
        {
            // Extends the ALL query with two more alternatives. One matches OtherCode, wrapped by
            // SingleQuotesExceptNull, and the other matches OtherPrepaidParkingAttachmentTypeID,
            // formatted with the invariant culture.
            SqlDataReader dt = await MyCode.Utils.V(
                Models.PrepaidParkingAttachment.ALL(Code, PrepaidParkingAttachmentTypeID, EntryID)
                +
                " || Code = " + OtherCode.SingleQuotesExceptNull()
                +
                " || PrepaidParkingAttachmentTypeID = " + OtherPrepaidParkingAttachmentTypeID.ToString(System.Globalization.CultureInfo.InvariantCulture)
            );
            var R = DTO.PrepaidParkingAttachment(dt);
            return R;
        }

        public static async Task<List<PrepaidParkingAttachment>> PrepaidParkingAttachment(string Code, int PrepaidParkingAttachmentTypeID, int EntryID, string Filter)
        {
            // Filter is appended verbatim after the ALL text, so it must supply its own connector.
            SqlDataReader dt = await MyCode.Utils.V(
                Models.PrepaidParkingAttachment.ALL(Code, PrepaidParkingAttachmentTypeID, EntryID)
                +
                Filter
            );
            var R = DTO.PrepaidParkingAttachment(dt);
            return R;
        }

        public static async Task<List<PrepaidParkingAttachmentType>> Create(PrepaidParkingAttachmentType e)
        {
            // Validation with the Create action runs before any text is built.
            await e.ValidateBeforePost(MyCode.Utils.CrudAction.Create);


            // keys and values line up column for column, descriptions is the audit text, and pair
            // is the key condition. Only the type name feeds pair.
            string keys = "";
            string values = "";
            string descriptions = "";
            string pair = "";
            string val = "";

            val = MyCode.Utils.valNull(e.PrepaidParkingAttachmentTypeName);
            // Example: with a name value v, pair becomes " AND PrepaidParkingAttachmentTypeName =
            // v", and pair.Substring(5) in the final call yields "PrepaidParkingAttachmentTypeName
            // = v".
            pair = pair + " AND PrepaidParkingAttachmentTypeName = " + val;
            keys = keys + ",[PrepaidParkingAttachmentTypeName]";
            values = values + "," + val;
            descriptions += " and the PrepaidParkingAttachmentTypeName is set to " + val;

            val = MyCode.Utils.valNull(e.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            keys = keys + ",[IsRequired]";
            values = values + "," + val;
            descriptions += " And the IsRequired is set to " + val;

            val = MyCode.Utils.valNull(e.CreatedBy.ToString(), true);
            keys = keys + ",[CreatedBy]";
            values = values + "," + val;
            descriptions = descriptions + " and the CreatedBy is set to " + val;

            val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(e.CreatedOn));
            keys = keys + ",[CreatedOn]";
            values = values + "," + val;
            descriptions = descriptions + " and the CreatedOn is set to " + val;

            // UpdatedBy, UpdatedOn and IsDeleted are fixed to NULL, NULL and 0 on creation instead
            // of being read from the entity.
            val = "NULL";
            keys = keys + ",[UpdatedBy]";
            values = values + "," + val;
            descriptions = descriptions + " and the UpdatedBy is set to " + val;

            val = "NULL";
            keys = keys + ",[UpdatedOn]";
            values = values + "," + val;
            descriptions = descriptions + " and the UpdatedOn is set to " + val;

            val = "0";
            keys = keys + ",[IsDeleted]";
            values = values + "," + val;
            descriptions = descriptions + " and the IsDeleted is set to " + val;


            // keys and values drop their leading comma with Substring(1). Utils.I then inserts the
            // row and returns the reader mapped below.
            var dt = await MyCode.Utils.I(
                "ZPrepaidParking_PrepaidParkingAttachmentTypes",
                keys.Substring(1),
                values.Substring(1),
                descriptions.Substring(2),
                pair.Substring(5).Replace("  A", " a")
                );

            return DTO.PrepaidParkingAttachmentType(dt);
        }
        public static async Task<List<PrepaidParkingAttachmentType>> Edit(PrepaidParkingAttachmentType n)
        {
            await n.ValidateBeforePost(MyCode.Utils.CrudAction.Edit);


            string doc = "";
            string pairs = "";

            string sQ = "";

            // The stored type is loaded first, and oQ keeps that reference after q is cleared.
            // Each field below compares the incoming value val against the stored value sQ.
            var q = await PrepaidParkingAttachmentType(n);
            var oQ = q;
            q = null;

            string val;

            val = MyCode.Utils.valNull(n.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

            // The key condition is built only from Entry_ID, never from the name.
            pairs = pairs + " AND Entry_ID = " + val;

            val = MyCode.Utils.valNull(n.PrepaidParkingAttachmentTypeName);
            sQ = MyCode.Utils.valNull(oQ.PrepaidParkingAttachmentTypeName);
            // Only changed fields are appended to doc. Example: a renamed type adds " and the
            // PrepaidParkingAttachmentTypeName is set to " plus the new value, while an unchanged
            // name adds nothing.
            if (val != sQ)
                doc += " and the PrepaidParkingAttachmentTypeName is set to " + val + "";

            val = MyCode.Utils.valNull(n.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sQ = MyCode.Utils.valNull(oQ.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (val != sQ)
                doc = doc + " And the IsRequired is set to " + val + "";

            val = MyCode.Utils.valNull(n.UpdatedBy.ToString(), true);
            sQ = MyCode.Utils.valNull(oQ.UpdatedBy.ToString(), true);
            if (val != sQ)
                doc = doc + " and the UpdatedBy is set to " + val + "";

            val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(n.UpdatedOn));
            sQ = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oQ.UpdatedOn));
            if (val != sQ)
                doc = doc + " and the UpdatedOn is set to " + val + "";

            val = MyCode.Utils.valNull(n.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sQ = MyCode.Utils.valNull(oQ.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (val != sQ)
                doc = doc + " and the IsDeleted is set to " + val + "";

            // If nothing differs, Utils.K is not called and the method returns null, which callers
            // must handle.
            if (doc == "")
                return null;

            // Utils.K receives the changed-field text and the Entry_ID condition, with the
            // condition's leading " AND " removed by Substring(5).
            var w = await MyCode.Utils.K(
                    "ZPrepaidParking_PrepaidParkingAttachmentTypes",
                    doc.Substring(2),
                    pairs.Substring(5).Replace("  A", " a")
                    );

            return DTO.PrepaidParkingAttachmentType(w);
        }
        public static async Task<int> Delete(PrepaidParkingAttachmentType z)
        {
            // Delete validation comes first, then the stored type is loaded, and only then does
            // Utils.M run with the Entry_ID condition alone.
            await z.ValidateBeforePost(MyCode.Utils.CrudAction.Delete);


            string doc = "";
            string sb = "";


            var q = await PrepaidParkingAttachmentType(z);

            var qV = q;
            q = null;

            // EntryID is formatted with the invariant culture. The condition becomes " AND
            // Entry_ID = n", and Substring(5) leaves "Entry_ID = n".
            sb = z.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sb))
            {
                sb = "NULL";
            }
            doc = doc + " AND Entry_ID = " + sb;

            var s = await MyCode.Utils.M(
                    "ZPrepaidParking_PrepaidParkingAttachmentTypes",
                    doc.Substring(5).Replace("  A", " a")
                  );

            // The integer from Utils.M is returned unchanged.
            return s;
        }


    }
}
