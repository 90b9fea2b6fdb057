
/*
 * Provides attachment page queries by register and create, update and delete for
 * VesselRegisterAttachmentType rows. Each query checks its text arguments, joins them onto a base
 * query and hands the reader from Utils.V to DTO. Create builds value, field, set and log strings
 * one field at a time; Update and Delete first call GetExisting, which loads the stored row by
 * EntryID, and Update sends only fields whose formatted value differs from that row.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Threading.Tasks;
    using MyCode;

    public partial class CRUD
    {
        
        //Functions for the pages
        public static async Task<List<VesselRegisterAttachment>> GetVesselRegisterAttachments(string registerId, string name)
        {
            // registerId must be "all" in any letter case or an integer, and name "all" or at most
            // 250 characters; both checks run before any query text is built.
            if (registerId.ToLower() != "all" && !int.TryParse(registerId, out var parsedId))
            {
                throw new Exception(global::A.OTWB.B(1906593));
            }
            
            if (name.ToLower() != "all" && name.Length > 250)
            {
                throw new Exception(global::A.OTWB.B(1510688));
            }

            // registerId is joined exactly as given, while name passes through
            // Utils.SingleQuotesExceptNull first.
            var reader = await Utils.V(global::A.OTWB.B(1915571) + registerId + global::A.OTWB.B(1510186) + Utils.SingleQuotesExceptNull(name));
            return DTO.VesselRegisterAttachment(reader);
        }

        public static async Task<List<VesselRegisterAttachment>> GetVesselRegisterAttachments(string registerId, int rangeStart, int rangeEnd)
        {
            var reader = await Utils.V(Models.VesselRegisterAttachment.ALL(registerId, rangeStart, rangeEnd));
            return DTO.VesselRegisterAttachment(reader);
        }

        public static async Task<List<VesselRegisterAttachment>> GetVesselRegisterAttachments(string registerId, int rangeStart, int rangeEnd, string condition)
        {
            // condition must pass IsFilterCondition and is appended unchanged after the ALL query.
            if (!IsFilterCondition(condition)) throw new System.Exception("Invalid filter");
            var reader = await Utils.V(Models.VesselRegisterAttachment.ALL(registerId, rangeStart, rangeEnd) + condition);
            return DTO.VesselRegisterAttachment(reader);
        }

        public static async Task<List<VesselRegisterAttachment>> GetVesselRegisterAttachments(string registerId, string sortExpression, int rowOffset, int rangeStart, int rangeEnd)
        {
            if (!IsFilterCondition(sortExpression)) throw new Exception("Invalid filter");
            // sortExpression is checked the same way, then joined with rowOffset, formatted
            // invariantly, after the ALL query; rangeStart and rangeEnd are ALL's second and third
            // arguments.
            var reader = await Utils.V(Models.VesselRegisterAttachment.ALL(registerId, rangeStart, rangeEnd) + global::A.OTWB.B(1493668) + sortExpression + global::A.OTWB.B(1493675) + rowOffset.ToString(CultureInfo.InvariantCulture));
            return DTO.VesselRegisterAttachment(reader);
        }

        //CRUD OPERATIONS CODE
        public static async Task<List<VesselRegisterAttachmentType>> Create(VesselRegisterAttachmentType item)
        {
            // Validation runs first, so a rejected item builds no SQL.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            string values = "";
            string fields_b = "";
            string log_new = "";
            string val_set = "";

            // Only the type name goes into log_new, which is trimmed by Substring(5) and passed
            // last to Utils.I; IsRequired and CreatedBy later pass true to valNull as numeric
            // values.
            string val = Utils.valNull(item.VesselRegisterAttachmentTypeName);
            log_new = log_new + global::A.OTWB.B(1915725) + val;
            values = values + global::A.OTWB.B(2226) + val;
            fields_b = fields_b + global::A.OTWB.B(1915806);
            val_set = val_set + global::A.OTWB.B(1915875) + val;


            val = Utils.valNull(item.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            values = values + global::A.OTWB.B(2226) + val;
            fields_b = fields_b + global::A.OTWB.B(1511118);
            val_set = val_set + global::A.OTWB.B(1511143) + val;


            val = Utils.valNull(item.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + val;
            fields_b = fields_b + global::A.OTWB.B(1492285);
            val_set = val_set + global::A.OTWB.B(1492308) + val;


            val = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            values = values + global::A.OTWB.B(2226) + val;
            fields_b = fields_b + global::A.OTWB.B(1492337);
            val_set = val_set + global::A.OTWB.B(1492360) + val;


            // The last three fragments use constant arguments rather than item fields, so none of
            // these values comes from the caller.
            val = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + val;
            fields_b = fields_b + global::A.OTWB.B(1492389);
            val_set = val_set + global::A.OTWB.B(1492412)+ val;


            val = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + val;
            fields_b = fields_b + global::A.OTWB.B(1492441);
            val_set = val_set + global::A.OTWB.B(1492464)+ val;


            val = global::A.OTWB.B(1534);
            values = values + global::A.OTWB.B(2226) + val;

            fields_b = fields_b + global::A.OTWB.B(1492493);
            val_set = val_set + global::A.OTWB.B(1492516) + val;


            var reader = await Utils.I(global::A.OTWB.B(1915950), fields_b.Substring(2),
                values.Substring(2), val_set.Substring(2), log_new.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.VesselRegisterAttachmentType(reader);
        }

        public static async Task<List<VesselRegisterAttachmentType>> Update(VesselRegisterAttachmentType item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            string val_set = "";
            string log_new = "";

            // GetExisting supplies the stored row compared against below; for an EntryID of 0 it
            // returns null.
            var oldTable = await GetExisting(item);

            string val;

            string ent = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            log_new = log_new + global::A.OTWB.B(1492638) + ent;

            val = Utils.valNull(item.VesselRegisterAttachmentTypeName);

            string old = Utils.valNull(oldTable.VesselRegisterAttachmentTypeName);
            // Each field is added to val_set only when its valNull form differs from the stored
            // value.
            if (val != old)
            {
                val_set = val_set + global::A.OTWB.B(1915875) + val;
            }

            val = Utils.valNull(item.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            
            old = Utils.valNull(oldTable.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (val != old)
            {
                val_set = val_set + global::A.OTWB.B(1511143) + val;
            }


            val = Utils.valNull(item.UpdatedBy.ToString(), true);

            old = Utils.valNull(oldTable.UpdatedBy.ToString(), true);
            if (val != old)
            {
                val_set = val_set + global::A.OTWB.B(1492412) + val;
            }


            val = Utils.valNull(Utils.ToDateString(item.UpdatedOn));

            old = Utils.valNull(Utils.ToDateString(oldTable.UpdatedOn));
            if (val != old)
            {
                val_set = val_set + global::A.OTWB.B(1492464) + val;
            }


            val = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            old = Utils.valNull(oldTable.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != old)
            {
                val_set = val_set + global::A.OTWB.B(1492516) + val;
            }

            // Nothing differs: no call is made and null is returned, so callers must accept a null
            // list.
            if (val_set == "")
            {
                return null;
            }

            var reader = await Utils.K(global::A.OTWB.B(1915950), val_set.Substring(2), log_new.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.VesselRegisterAttachmentType(reader);
        }

        public static async Task<int> Delete(VesselRegisterAttachmentType item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

            string log_new = "";
            string entryid;

            // The stored row is loaded only so that a non-zero EntryID with no stored row throws
            // before Utils.M; it is not read afterwards.
            var oldTable = await GetExisting(item);

            entryid = item.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(entryid))
            {
                entryid = global::A.OTWB.B(1525);
            }

            log_new = log_new + global::A.OTWB.B(1492638) + entryid;

            return await Utils.M(global::A.OTWB.B(1915950),
                log_new.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        // Dependant operations
        public async static Task<VesselRegisterAttachmentType> GetExisting(VesselRegisterAttachmentType item)
        {
            // For EntryID 0 no query runs and null is returned; otherwise the first row of the
            // lookup is returned, and indexing throws when none is found. No row-version or user
            // check is made here.
            VesselRegisterAttachmentType oldTable = default;

            List<VesselRegisterAttachmentType> RevisionHistory;

            if (item.EntryID != 0)
            {
                RevisionHistory = await CRUD.VesselRegisterAttachmentType(item.EntryID);
                oldTable = RevisionHistory[0];
            }

            return oldTable;
        }
    }
}
