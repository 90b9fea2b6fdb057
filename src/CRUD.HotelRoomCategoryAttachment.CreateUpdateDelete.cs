/*
 * Inserts, updates and deletes hotel room category attachment rows by building SQL fragments as
 * strings, as further static members of the shared CRUD class. Each operation first passes the
 * object to BusinessLogic.ValidateBeforePost. Update and Delete then reload the stored row through
 * HotelRoomCategoryAttachment(item), which throws on a missing row, a SysRowVersion mismatch or a
 * refused ownership check. Returned readers are mapped into lists by
 * DTO.HotelRoomCategoryAttachment.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<HotelRoomCategoryAttachment>> Create(HotelRoomCategoryAttachment o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Create);
            // o1 gathers column names, o4 the matching values, o5 the column=value pairs and o2
            // the " AND " condition. Every piece starts with a comma or " AND ", which is trimmed
            // off when the strings are passed on.
            var o1 = "";
            var o2 = "";
            var o4 = "";
            var o5 = "";
            // Only HotelRoomCategoryFK and Filename enter o2, so these two values make up the
            // condition passed with the insert.
            var data = Utils.valNull(o.HotelRoomCategoryFK.ToString(CultureInfo.InvariantCulture), true);
            o2 += " AND HotelRoomCategoryFK = " + data;
            o4 += "," + data;
            o1 += ",[HotelRoomCategoryFK]";
            o5 += ",[HotelRoomCategoryFK]=" + data;
            data = Utils.valNull(o.Filename);
            o2 += " AND Filename = " + data;
            o4 += "," + data;
            o1 += ",[Filename]";
            o5 += ",[Filename]=" + data;
            data = Utils.valNull(o.FileSize.ToString(), true);
            o4 += "," + data;
            o1 += ",[FileSize]";
            o5 += ",[FileSize]=" + data;
            data = Utils.valNull(o.MimeType);
            o4 += "," + data;
            o1 += ",[MimeType]";
            o5 += ",[MimeType]=" + data;
            data = Utils.valNull(o.Notes);
            o4 += "," + data;
            o1 += ",[Notes]";
            o5 += ",[Notes]=" + data;
            data = Utils.valNull(o.AttachmentType.ToString(), true);
            o4 += "," + data;
            o1 += ",[AttachmentType]";
            o5 += ",[AttachmentType]=" + data;
            data = Utils.valNull(o.CreatedBy.ToString(), true);
            o4 += "," + data;
            o1 += ",[CreatedBy]";
            o5 += ",[CreatedBy]=" + data;
            data = Utils.valNull(Utils.ToDateString(o.CreatedOn));
            o4 += "," + data;
            o1 += ",[CreatedOn]";
            o5 += ",[CreatedOn]=" + data;
            // For a new row, UpdatedBy and UpdatedOn are always written as SQL null and IsDeleted
            // as 0, whatever the object holds.
            data = "null";
            o4 += "," + data;
            o1 += ",[UpdatedBy]";
            o5 += ",[UpdatedBy]=" + data;
            data = "null";
            o4 += "," + data;
            o1 += ",[UpdatedOn]";
            o5 += ",[UpdatedOn]=" + data;
            data = "0";
            o4 += "," + data;
            o1 += ",[IsDeleted]";
            o5 += ",[IsDeleted]=" + data;
            // Substring(1) turns ",[HotelRoomCategoryFK],[Filename]…" into
            // "[HotelRoomCategoryFK],[Filename]…". Substring(5) makes o2 start at
            // "HotelRoomCategoryFK". Any "GFDRTY" text in the condition is replaced by "@".
            SqlDataReader sqlDataReader = await Utils.I("HotelRoomCategoryAttachment", o1.Substring(1), o4.Substring(1), o5.Substring(1), o2.Substring(5).Replace("GFDRTY", "@")); 
            #region data-rows
            var dbObjects = DTO.HotelRoomCategoryAttachment(sqlDataReader);
            #endregion
            return dbObjects;
        }

        public static async Task<List<HotelRoomCategoryAttachment>> Update(HotelRoomCategoryAttachment o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Edit);
            var o1 = "";
            var o2 = "";
            var data = "";
            var data1 = "";
            // oNew is the stored row returned after the version and ownership checks, so it holds
            // the values each incoming field is compared with.
            HotelRoomCategoryAttachment oOld = await HotelRoomCategoryAttachment(o);
            HotelRoomCategoryAttachment oNew;
            oNew = oOld;
            oOld = null;
            // EntryID goes only into o2, which becomes the condition "EntryID=<id>" once its
            // leading comma is dropped.
            data = Utils.valNull(o.EntryID.ToString(CultureInfo.InvariantCulture), true);
            o2 += ",EntryID=" + data;
            data = Utils.valNull(o.HotelRoomCategoryFK.ToString(CultureInfo.InvariantCulture), true);
            data1 = Utils.valNull(oNew.HotelRoomCategoryFK.ToString(CultureInfo.InvariantCulture), true);
            // A column enters the SET list o1 only when its formatted new value differs from the
            // stored one. CreatedBy and CreatedOn are never compared or written here.
            if (data != data1) o1 += ",[HotelRoomCategoryFK]=" + data;
            data = Utils.valNull(o.Filename);
            data1 = Utils.valNull(oNew.Filename);
            if (data != data1) o1 += ",[Filename]=" + data;
            data = Utils.valNull(o.FileSize.ToString(), true);
            data1 = Utils.valNull(oNew.FileSize.ToString(), true);
            if (data != data1) o1 += ",[FileSize]=" + data;
            data = Utils.valNull(o.MimeType);
            data1 = Utils.valNull(oNew.MimeType);
            if (data != data1) o1 += ",[MimeType]=" + data;
            data = Utils.valNull(o.Notes);
            data1 = Utils.valNull(oNew.Notes);
            if (data != data1) o1 += ",[Notes]=" + data;
            data = Utils.valNull(o.AttachmentType.ToString(), true);
            data1 = Utils.valNull(oNew.AttachmentType.ToString(), true);
            if (data != data1) o1 += ",[AttachmentType]=" + data;
            data = Utils.valNull(o.UpdatedBy.ToString(), true);
            data1 = Utils.valNull(oNew.UpdatedBy.ToString(), true);
            if (data != data1) o1 += ",[UpdatedBy]=" + data;
            data = Utils.valNull(Utils.ToDateString(o.UpdatedOn));
            data1 = Utils.valNull(Utils.ToDateString(oNew.UpdatedOn));
            if (data != data1) o1 += ",[UpdatedOn]=" + data;
            data = Utils.valNull(o.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            data1 = Utils.valNull(oNew.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (data != data1) o1 += ",[IsDeleted]=" + data;
            // When no column differs, Update returns null and sends nothing, so callers must
            // handle a null result.
            if (o1 == "")
            {
                return null;
            }
            SqlDataReader sqlDataReader = await Utils.K("HotelRoomCategoryAttachment", o1.Substring(1), o2.Substring(1).Replace("GFDRTY", "@")); 
            #region data-rows
            var dbObjects = DTO.HotelRoomCategoryAttachment(sqlDataReader);
            #endregion
            return dbObjects;
        }

        public static async Task<int> Delete(HotelRoomCategoryAttachment o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Delete);
            var o1 = "";
            var o2 = "";
            // The stored row is loaded only so that its checks throw, on a stale version or a
            // refused ownership check, before the delete is sent.
            HotelRoomCategoryAttachment oOld = await HotelRoomCategoryAttachment(o);
            HotelRoomCategoryAttachment oNew;
            oNew = oOld;
            oOld = null;
            o2 = o.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(o2)) { o2 = "null"; }
            // The condition is built as ",EntryID=<id>" and passed on as "EntryID=<id>", and the
            // resulting int is returned unchanged.
            o1 += ",EntryID=" + o2;
            int result = await Utils.M("HotelRoomCategoryAttachment", o1.Substring(1).Replace("GFDRTY", "@"));
            return result;
        }
    }
}
