/*
 * Reads goods-received-note attachment types by id, by a string value, by page, and by an extra
 * column or free filter. It also checks an attachment type before update and inserts Mru rows.
 * Reads go through V, the statically imported Utils helper, and are mapped with DTO.
 * CheckBeforeUpdate reloads the row by EntryID, requires one row with a matching SysRowVersion,
 * and runs config, user and permission queries when the updater is not the creator. Create(Mru)
 * validates first, then builds condition, value, column and assignment fragments and passes them
 * to I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
using OTWB = global::A.OTWB;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<GoodsReceivedNotesAttachmentType>> GoodsReceivedNotesAttachmentType(int EntryID)
        {
            // The id is appended with the invariant culture, so the digits do not depend on the
            // thread culture.
            SqlDataReader dr = await V(OTWB.B(1784958) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.GoodsReceivedNotesAttachmentType(dr);
        }
        public static async Task<List<GoodsReceivedNotesAttachmentType>> GoodsReceivedNotesAttachmentType()
        {
            SqlDataReader dr = await V(ErpWeb.Services.Models.GoodsReceivedNotesAttachmentType.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.GoodsReceivedNotesAttachmentType(dr);
        }
        public static async Task<List<GoodsReceivedNotesAttachmentType>> GoodsReceivedNotesAttachmentType(string value)
        {
            // The value may be at most 150 characters unless its lowercased form equals
            // OTWB.B(1525). It passes through SingleQuotesExceptNull before concatenation.
            if (value.ToLower() != OTWB.B(1525) && value.Length > 150)
                throw new Exception(OTWB.B(1785110));
            SqlDataReader dr = await V(OTWB.B(1785278) + SingleQuotesExceptNull(value));
            return DTO.GoodsReceivedNotesAttachmentType(dr);
        }
        public static async Task<List<GoodsReceivedNotesAttachmentType>> GoodsReceivedNotesAttachmentType(string search, int pageNumber, int pageSize)
        {
            SqlDataReader dr = await V(ErpWeb.Services.Models.GoodsReceivedNotesAttachmentType.ALL(search, pageNumber, pageSize));
            return DTO.GoodsReceivedNotesAttachmentType(dr);
        }
        /// <summary>
        /// fieldName must pass IsColumnName or an ArgumentException naming the parameter is thrown.
        /// fieldValue is written with the invariant culture.
        /// </summary>
        public static async Task<List<GoodsReceivedNotesAttachmentType>> GoodsReceivedNotesAttachmentType(string search, string fieldName, int fieldValue, int pageNumber, int pageSize)
        {
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            SqlDataReader dr = await V(ErpWeb.Services.Models.GoodsReceivedNotesAttachmentType.ALL(search, pageNumber, pageSize) + OTWB.B(1493668) + fieldName + OTWB.B(1493675) + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.GoodsReceivedNotesAttachmentType(dr);
        }
        public static async Task<List<GoodsReceivedNotesAttachmentType>> GoodsReceivedNotesAttachmentType(string search, int pageNumber, int pageSize, string whereClause)
        {
            // whereClause must pass IsFilterCondition and is then appended verbatim after the
            // paged ALL query.
            if (!IsFilterCondition(whereClause)) throw new Exception("Invalid filter");
            SqlDataReader dr = await V(ErpWeb.Services.Models.GoodsReceivedNotesAttachmentType.ALL(search, pageNumber, pageSize) + whereClause);
            return DTO.GoodsReceivedNotesAttachmentType(dr);
        }
        /// <summary>
        /// Returns the stored attachment type, not the incoming item. Throws when the EntryID
        /// lookup does not give exactly one row or the SysRowVersion differs from the caller's.
        /// </summary>
        public static async Task<GoodsReceivedNotesAttachmentType> CheckBeforeUpdate(GoodsReceivedNotesAttachmentType item)
        {
            //begin customization ------------------------------
            var found = await GoodsReceivedNotesAttachmentType(item.EntryID);
            if(found == null || found.Count != 1)
                throw new Exception(OTWB.B(1492669));
            var current = found[0];
            //ensure no one updated this record before us
            if(current.SysRowVersion != item.SysRowVersion )
                throw new Exception(OTWB.B(1492740));
            
            //begin imu
            if (item.UpdatedBy != null && current.CreatedBy != null && current.CreatedBy.Value != item.UpdatedBy.Value)
            {
                // The extra checks are reached only when UpdatedBy and CreatedBy are both non-null
                // and differ. A null on either side skips straight to the return.
                var config = await DTO.Config(OTWB.B(14533) + item.UpdatedBy.Value + OTWB.B(14705) );
                // The user and permission queries run only when the config query returns null or
                // no rows. A non-empty result returns the stored row.
                if (config == null || config.Count == 0)
                {
                    var users = await DTO.UserData(OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + current.CreatedBy.Value.ToString() + OTWB.B(16452) + 1 + OTWB.B(16477) + 1);
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted )
                    {
                        DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(OTWB.B(1492892) + item.UpdatedBy.Value + OTWB.B(2226) + current.CreatedBy.Value + OTWB.B(1492969), false);
                        // Throws when the permission query yields no table, no rows, or a first
                        // cell equal to OTWB.B(1534). An inactive or deleted first user row skips
                        // this check entirely.
                        if ( dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534) )
                            throw new Exception(OTWB.B(1492988));
                    }
                }
            }
            //end imu
            
            return current;
            //end customization --------------------------------
        }
        public static async Task<List<Mru>> Create(Mru item)
        {
            SqlDataReader dr;
            string names, values, valueID, assignments;
            string sSQL = "";

            // Validation runs before any fragment is built, so a validation exception stops the
            // insert with no SQL sent.
            await BusinessLogic.ValidateBeforePost(item, CrudAction.Create);

            names = values = valueID = assignments = "";

            //begin imu
            valueID = valNull(item.UserDataFK.ToString(CultureInfo.InvariantCulture), true);
            // Only UserDataFK, ObjectMenuFK and LastAccessed go into names, the match condition.
            // sSQL collects the column list and values the matching values.
            names = names + OTWB.B(1559877) + valueID;
            values = values + OTWB.B(2226) + valueID;
            sSQL = sSQL + OTWB.B(1559914);
            assignments = assignments + OTWB.B(1559939) + valueID;
            //end imu
            //begin imu
            valueID = valNull(item.ObjectMenuFK.ToString(CultureInfo.InvariantCulture), true);
            names = names + OTWB.B(1704494) + valueID;
            values = values + OTWB.B(2226) + valueID;
            sSQL = sSQL + OTWB.B(1704535);
            assignments = assignments + OTWB.B(1704564) + valueID;
            //end imu
            //begin imu
            valueID = valNull(ToDateString(item.LastAccessed));
            names = names + OTWB.B(1785488) + valueID;
            values = values + OTWB.B(2226) + valueID;
            sSQL = sSQL + OTWB.B(1785529);
            assignments = assignments + OTWB.B(1785558) + valueID;
            //end imu
            //begin imu
            valueID = valNull(item.CreatedBy.ToString(), true);
            // CreatedBy and CreatedOn go into values, columns and assignments but not names, so
            // they never affect matching.
            values = values + OTWB.B(2226) + valueID;
            sSQL = sSQL + OTWB.B(1492285);
            assignments = assignments + OTWB.B(1492308) + valueID;
            //end imu
            //begin imu
            valueID = valNull(ToDateString(item.CreatedOn));
            values = values + OTWB.B(2226) + valueID;
            sSQL = sSQL + OTWB.B(1492337);
            assignments = assignments + OTWB.B(1492360) + valueID;
            //end imu
            //begin imu
            valueID = OTWB.B(1525);
            // The last three columns receive fixed literals, so any values the item holds for them
            // are ignored on create.
            values = values + OTWB.B(2226) + valueID;
            sSQL = sSQL + OTWB.B(1492389);
            assignments = assignments + OTWB.B(1492412) + valueID;
            //end imu
            //begin imu
            valueID = OTWB.B(1525);
            values = values + OTWB.B(2226) + valueID;
            sSQL = sSQL + OTWB.B(1492441);
            assignments = assignments + OTWB.B(1492464) + valueID;
            //end imu
            //begin imu
            valueID = OTWB.B(1534);
            values = values + OTWB.B(2226) + valueID;
            sSQL = sSQL + OTWB.B(1492493);
            assignments = assignments + OTWB.B(1492516) + valueID;
            //end imu
            dr = await I(OTWB.B(1785593), sSQL.Substring(2), values.Substring(2), assignments.Substring(2), names.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            return DTO.Mru(dr);
        }
    }
}
