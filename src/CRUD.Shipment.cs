/*
 * Loads Shipment rows through several query overloads, checks whether a Shipment may be edited,
 * and inserts or deletes ShipmentAttachment rows. Each read builds SQL text, passes it to Utils.V
 * and maps the returned SqlDataReader with DTO.Shipment. Edit reloads the stored row by EntryID
 * through the private Shipment(int) overload and compares SysRowVersion. When the editor is not
 * the creator, it also consults Config, UserData and wfstep before returning the stored row.
 * Insert builds four parallel fragment strings column by column for Utils.I. Delete turns the
 * reply either into the echoed entity or into an exception built from DTO.ResponseError. Error
 * texts here are short codes such as "Shp0001".
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{

    public partial class CRUD
    {
        /// <summary>
        /// Writes nothing to the database. It returns the stored row h, not the incoming entity,
        /// once the row exists, its version matches and the editor passes the ownership checks.
        /// </summary>
        public static async Task<Shipment> Edit(Shipment entity)
        {
            Shipment h;

            // The private EntryID overload runs a plain select on dbo.Shipment, so one matching
            // row is expected.
            List<Shipment> ls = await Shipment(entity.EntryID);
            // A null list, no rows or more than one row all fail with Shp0001 before any other
            // check runs.
            if (ls == null || ls.Count != 1)
                throw new Exception("Shp0001");
            else
                h = ls[0];

            // This is optimistic concurrency: the client must send the SysRowVersion it last read.
            // Any change saved since then makes the values differ and raises Shp0002.
            if (h.SysRowVersion != entity.SysRowVersion)
                throw new Exception("Shp0002");


            // The ownership checks run only when both UpdatedBy and CreatedBy have values and they
            // differ. If either is null, h is returned at once.
            if (entity.UpdatedBy.HasValue && h.CreatedBy.HasValue && h.CreatedBy.Value != entity.UpdatedBy.Value)
            {
                List<Config> l1 = await DTO.Config("datatypeinteger1525" + entity.UpdatedBy.Value.ToString() + "50");
                // Any Config row returned for the editor's id counts as permission to change other
                // users' rows, and the remaining checks are skipped.
                int canApproveOther = l1 != null && l1.Count > 0 ? 1 : 0;

                if (canApproveOther == 0)
                {
                    // Session values fall back to the text "null" when absent, so the lookup
                    // string is still built without a session.
                    List<UserData> l = await DTO.UserData("entryid1525" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "525sessionid1525" + Utils.GetSessionValue(Sessions.SessionID, "null") + "525childuserid1525" + h.CreatedBy.Value.ToString() + "525roleid15251525childisallowed15251525" + 1.ToString() + "525childisallowedasperrolepriv15251525" + 1.ToString());
                    // Only an active, non-deleted UserData row leads to the wfstep check. With no
                    // such row, the method falls through and returns h without raising.
                    if (l != null && l.Count > 0 && l[0].IsActive && !l[0].IsDeleted)
                    {
                        // Only the earliest wfstep row by createdon counts: one linking this
                        // editor and creator, inside its start/end dates, with view or execute
                        // rights. A null isalloweduser becomes 2, so only a stored value of
                        // exactly 1 lets the edit through.
                        DataTable dt = await Utils.GetDTAsync("select isnull(cast(isalloweduser as int),2) isalloweduser from wfstep where isdeleted=0 and cast(username as int)=" + entity.UpdatedBy.Value + " and cast(createdby as int)=" + h.CreatedBy.Value + "  and getdate() between startdate and enddate and (isnull(rolecanview,0)=1 or isnull(roleexecuteprocedure,0)=1) order by createdon  ", false, "", "");
                        // Rejects with Shp0004 when no wfstep row exists or its first column is
                        // anything other than "1".
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "1")
                            throw new Exception("Shp0004");
                        else
                            dt = null;
                    }
                    l = null;
                }
                l1 = null;
            }

            return h;

        }
        /// <summary>
        /// Uses the default page number and page size with an empty filter.
        /// </summary>
        public static async Task<List<Shipment>> Shipment()
        {
            SqlDataReader dr = await Utils.V(Models.Shipment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return Models.DTO.Shipment(dr);

        }
        private static async Task<List<Shipment>> Shipment(int entryID)
        {
            // The invariant culture keeps the id as plain ASCII digits, for example 1234 rather
            // than a culture-grouped form.
            SqlDataReader dr = await Utils.V("select * from dbo.Shipment where ENTRYID=" + entryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return Models.DTO.Shipment(dr);

        }
        /// <summary>
        /// Each key must be either the word null, in any case, or text that int.TryParse accepts.
        /// For example "12" and "NULL" pass but "1.5" throws. A null string fails at ToLower with a
        /// NullReferenceException.
        /// </summary>
        public static async Task<List<Shipment>> ByKeys(string key1, string key2, string key3, string key4, string key5, string key6)
        {
            int i;

            if (key1.ToLower() != "null" && !int.TryParse(key1, out i))
                throw new Exception("Invalid value for key1");
            if (key2.ToLower() != "null" && !int.TryParse(key2, out i))
                throw new Exception("Invalid value for key2");
            if (key3.ToLower() != "null" && !int.TryParse(key3, out i))
                throw new Exception("Invalid value for key3");
            if (key4.ToLower() != "null" && !int.TryParse(key4, out i))
                throw new Exception("Invalid value for key4");
            if (key5.ToLower() != "null" && !int.TryParse(key5, out i))
                throw new Exception("Invalid value for key5");
            if (key6.ToLower() != "null" && !int.TryParse(key6, out i))
                throw new Exception("Invalid value for key6");

            // The keys are spliced in exactly as given, so a key of "null" reaches the procedure
            // as SQL NULL and a number as a numeric literal. The parameters are passed by name.
            SqlDataReader dr = await Utils.V("exec dbo.ShipmentByKeys @key1=" + key1 + ", @key2=" + key2 + ", @key3=" + key3 + ", @key4=" + key4 + ", @key5=" + key5 + ", @key6=" + key6 + ";");
            return Models.DTO.Shipment(dr);

        }
        public static async Task<List<Shipment>> Shipment(string filter, int pageNumber, int pageSize)
        {
            SqlDataReader dr = await Utils.V(Models.Shipment.ALL(filter, pageNumber, pageSize));
            return Models.DTO.Shipment(dr);

        }
        public static async Task<List<Shipment>> Shipment(string filter, string fieldName, int fieldValue, int pageNumber, int pageSize)
        {
            // The column name must pass IsColumnName before it is joined into the SQL.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            // The extra condition is joined to the text from Models.Shipment.ALL with " and ". For
            // example fieldName StatusFK and value 3 append " and StatusFK=3".
            SqlDataReader dr = await Utils.V(Models.Shipment.ALL(filter, pageNumber, pageSize) + " and " + fieldName + "=" + fieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return Models.DTO.Shipment(dr);

        }
        public static async Task<List<Shipment>> Shipment(string filter, int pageNumber, int pageSize, string suffix)
        {
            // The suffix is appended with no separator after IsFilterCondition accepts it, so it
            // must carry its own leading space and keyword.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(Models.Shipment.ALL(filter, pageNumber, pageSize) + suffix);
            return Models.DTO.Shipment(dr);

        }



        /// <summary>
        /// ValidateBeforePost runs first with the Create action, so a rejected entity never reaches
        /// the SQL building below.
        /// </summary>
        public static async Task<List<ShipmentAttachment>> Insert(ShipmentAttachment entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Create);

            // insertFields collects the column list, insertValues the matching values,
            // insertUpdateSet "column=value" pairs and insertUpdateSetInsert an " and
            // column=value" match condition. Each piece starts with a separator that is stripped
            // at the end.
            string insertFields = "";
            string insertUpdateSetInsert = "";
            string v = "";
            string insertValues = "";
            string insertUpdateSet = "";

            v = Utils.valNull(entity.ShipmentFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Only ShipmentFK and Filename go into the match condition. The other columns appear
            // only in the column, value and set lists.
            insertUpdateSetInsert = insertUpdateSetInsert + " and ShipmentFK=" + v;
            insertValues = insertValues + ", " + v;
            insertFields += ", ShipmentFK";
            insertUpdateSet = insertUpdateSet + ", ShipmentFK=" + v;

            v = Utils.valNull(entity.Filename);
            insertUpdateSetInsert = insertUpdateSetInsert + " and Filename=" + v;
            insertValues = insertValues + ", " + v;
            insertFields += ", Filename";
            insertUpdateSet = insertUpdateSet + ", Filename=" + v;

            v = Utils.valNull(entity.FileSize.ToString(), true);
            insertValues = insertValues + ", " + v;
            insertFields += ", FileSize";
            insertUpdateSet = insertUpdateSet + ", FileSize=" + v;

            v = Utils.valNull(entity.MimeType);
            insertValues = insertValues + ", " + v;
            insertFields += ", MimeType";
            insertUpdateSet = insertUpdateSet + ", MimeType=" + v;

            v = Utils.valNull(entity.Notes);
            insertValues = insertValues + ", " + v;
            insertFields += ", Notes";
            insertUpdateSet = insertUpdateSet + ", Notes=" + v;

            v = Utils.valNull(entity.AttachmentType.ToString(), true);
            insertValues = insertValues + ", " + v;
            insertFields += ", AttachmentType";
            insertUpdateSet = insertUpdateSet + ", AttachmentType=" + v;

            v = Utils.valNull(entity.CreatedBy.ToString(), true);
            insertValues = insertValues + ", " + v;
            insertFields += ", CreatedBy";
            insertUpdateSet = insertUpdateSet + ", CreatedBy=" + v;

            v = Utils.valNull(Utils.ToDateString(entity.CreatedOn));
            insertValues = insertValues + ", " + v;
            insertFields += ", CreatedOn";
            insertUpdateSet = insertUpdateSet + ", CreatedOn=" + v;

            // UpdatedBy and UpdatedOn are always written as null on insert, whatever the entity
            // holds.
            v = "null";
            insertValues = insertValues + ", " + v;
            insertFields += ", UpdatedBy";
            insertUpdateSet = insertUpdateSet + ", UpdatedBy=" + v;

            v = "null";
            insertValues = insertValues + ", " + v;
            insertFields += ", UpdatedOn";
            insertUpdateSet = insertUpdateSet + ", UpdatedOn=" + v;

            // SysRowVersion is given as the SQL expression convert(timestamp,1) rather than a
            // value from the entity.
            v = "convert(timestamp,1)";
            insertValues = insertValues + ", " + v;
            insertFields += ", SysRowVersion";
            insertUpdateSet = insertUpdateSet + ", SysRowVersion=" + v;

            // Substring(2) removes the leading ", " and Substring(5) the leading " and ". For
            // example " and ShipmentFK=<v> and Filename=<w>" becomes "ShipmentFK=<v> and
            // Filename=<w>".
            SqlDataReader dr = await Utils.I("dbo.ShipmentAttachment", insertFields.Substring(2), insertValues.Substring(2), insertUpdateSet.Substring(2), insertUpdateSetInsert.Substring(5).Replace("sysrowversion=", "SysRowVersion="));
            return Models.DTO.ShipmentAttachment(dr);

        }
        /// <summary>
        /// Returns a list holding the passed entity when the delete reports success. It throws when
        /// an error row comes back, and otherwise returns an empty list.
        /// </summary>
        public static async Task<List<ShipmentAttachment>> Delete(ShipmentAttachment entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Delete);
            ShipmentAttachment e1 = entity;


            // The WHERE condition comes from Models.Shipment.ENTRYIDCond, given the attachment,
            // the Delete action and Utils.SrcCodeDelete.
            string s = "delete from dbo.ShipmentAttachment where " + Models.Shipment.ENTRYIDCond(e1, Utils.CrudAction.Delete, Utils.SrcCodeDelete);
            SqlDataReader dr = await Utils.V(s);


            List<ShipmentAttachment> ls = new List<ShipmentAttachment>();

            // Success needs all of these on the first row: no "rid" column, a "responsesuccess"
            // column, and that column's text equal to "true" in any case. A row with
            // responsesuccess True and no rid counts as success.
            if (dr.Read() && DTO.hasCol(dr, "rid") == 0 && DTO.hasCol(dr, "responsesuccess") == 1 && dr["responsesuccess"].ToString().ToLower() == "true")
            {

                // The caller's own object is returned, not a reloaded row.
                ls.Add(e1);

            }
            if (ls.Count == 0)
            {
                // On failure the same reader goes to DTO.ResponseError. The first error becomes
                // the message: the prefix from Setting.GetPrefix, the error number, then state,
                // severity, procedure, line and message separated by commas.
                List<ResponseError> le = DTO.ResponseError(dr);
                if (le != null && le.Count > 0)
                    throw new Exception(Setting.GetPrefix(le[0].ErrorNumber, (int)Utils.Prefix.ShipmentAttachment) + le[0].ErrorNumber + ": " + le[0].ErrrorState + "," + le[0].ErrorSeverity + "," + le[0].ErrorProcedure + "," + le[0].ErrorLine + "," + le[0].ErrorMessage);
            }
            return ls;



        }



    }
    
}
