/*
 * Builds SQL fragments by string concatenation to create, edit and delete ContainerTypeAttachment
 * rows in the AttachmentsType table. It also reads ContainerType lists by appending conditions to
 * the model's ALL query text. Each write first awaits BusinessLogic.ValidateBeforePost. Edit and
 * Delete then reload the stored row through ContainerTypeAttachmentVerify, which throws on a
 * missing row or a SysRowVersion mismatch before any SQL is built. Create and Edit return what
 * DTO.ContainerTypeAttachment makes of the reader, and Delete returns the integer from M. The read
 * methods differ only in what they append to the ALL text before it is handed to V.
 */
using ErpWeb.Services.MyCode;
using Microsoft.SqlServer.Server;
using Newtonsoft.Json.Linq;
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
        public static async Task<List<ContainerTypeAttachment>> Create(ContainerTypeAttachment item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
            string values = "";
            string keys = "";
            string value = "";
            string value2 = "";
            string value3 = "";
            // Numeric fields (ContainerTypeFK, FileSize, AttachmentType, CreatedBy) pass true as
            // valNull's second argument. Text fields and the date string use the one-argument
            // form.
            value = Utils.valNull(item.ContainerTypeFK.ToString(CultureInfo.InvariantCulture), true);
            value3 = value3 + " AND ContainerTypeFK=" + value;
            keys = keys + ", ContainerTypeFK";
            values = values + ", " + value;
            value2 = value2 + ", ContainerTypeFK=" + value;
            value = Utils.valNull(item.Filename);
            value3 = value3 + " AND Filename=" + value;
            keys = keys + ", Filename";
            values = values + ", " + value;
            value2 = value2 + ", Filename=" + value;
            value = Utils.valNull(item.FileSize.ToString(), true);
            keys = keys + ", FileSize";
            values = values + ", " + value;
            value2 = value2 + ", FileSize=" + value;
            value = Utils.valNull(item.MimeType);
            keys = keys + ", MimeType";
            values = values + ", " + value;
            value2 = value2 + ", MimeType=" + value;
            value = Utils.valNull(item.Notes);
            keys = keys + ", Notes";
            values = values + ", " + value;
            value2 = value2 + ", Notes=" + value;
            value = Utils.valNull(item.AttachmentType.ToString(), true);
            keys = keys + ", AttachmentType";
            values = values + ", " + value;
            value2 = value2 + ", AttachmentType=" + value;
            value = Utils.valNull(item.CreatedBy.ToString(), true);
            keys = keys + ", CreatedBy";
            values = values + ", " + value;
            value2 = value2 + ", CreatedBy=" + value;
            value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            keys = keys + ", CreatedOn";
            values = values + ", " + value;
            value2 = value2 + ", CreatedOn=" + value;
            // UpdatedBy and UpdatedOn are written as the bare NULL keyword and IsDeleted as '0',
            // so a new row never takes these three values from item.
            value = "NULL";
            keys = keys + ", UpdatedBy";
            values = values + ", " + value;
            value2 = value2 + ", UpdatedBy=" + value;
            value = "NULL";
            keys = keys + ", UpdatedOn";
            values = values + ", " + value;
            value2 = value2 + ", UpdatedOn=" + value;
            value = "'0'";
            keys = keys + ", IsDeleted";
            values = values + ", " + value;
            value2 = value2 + ", IsDeleted=" + value;

            // Substring(2) removes the leading ", " from keys, values and value2, and Substring(5)
            // removes the leading " AND " from value3.
            SqlDataReader objReader = await Utils.I("AttachmentsType", keys.Substring(2), values.Substring(2), value2.Substring(2), value3.Substring(5).Replace(",", " AND "));
            return DTO.ContainerTypeAttachment(objReader);
        }
        /// <summary>
        /// Compares each editable field of item with the row returned by
        /// ContainerTypeAttachmentVerify, formatting both sides with the same valNull call. A ",
        /// column=literal" pair is added to value2 only where the text differs. EntryID, CreatedBy
        /// and CreatedOn never enter the SET list. If nothing changed, the method returns null
        /// without calling K; otherwise value2 and the EntryID condition are sent to K.
        /// </summary>
        public static async Task<List<ContainerTypeAttachment>> Edit(ContainerTypeAttachment item)
        {


            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            string value = "";
            string keys = "";
            string value2 = "";
            string value3 = "";
            // Verify throws when no single row has this EntryID, when SysRowVersion differs, or
            // when the rights check fails. In each of those cases Edit stops before any SQL is
            // built.
            ContainerTypeAttachment origItem = await CRUD.ContainerTypeAttachmentVerify(item);
            ContainerTypeAttachment origItem2 = origItem;
            origItem = null;

            // In Edit, keys holds only the WHERE condition, built as " AND EntryID=n" so that
            // Substring(5) later leaves "EntryID=n".
            value = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            keys = keys + " AND EntryID=" + value;

            value = Utils.valNull(item.ContainerTypeFK.ToString(CultureInfo.InvariantCulture), true);
            // In Edit, value3 is reused to hold the stored value's text, unlike in Create, where
            // it collected conditions.
            value3 = Utils.valNull(origItem2.ContainerTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (value != value3)
                value2 = value2 + ", ContainerTypeFK=" + value;
            value = Utils.valNull(item.Filename);
            value3 = Utils.valNull(origItem2.Filename);
            if (value != value3)
                value2 = value2 + ", Filename=" + value;


            // Comparison is on formatted text. A FileSize of 10 on both item and stored row gives
            // identical strings, so no FileSize entry is added.
            value = Utils.valNull(item.FileSize.ToString(), true);
            value3 = Utils.valNull(origItem2.FileSize.ToString(), true);
            if (value != value3)
                value2 = value2 + ", FileSize=" + value;


            value = Utils.valNull(item.MimeType);
            value3 = Utils.valNull(origItem2.MimeType);
            if (value != value3)
                value2 = value2 + ", MimeType=" + value;


            value = Utils.valNull(item.Notes);
            value3 = Utils.valNull(origItem2.Notes);
            if (value != value3)
                value2 = value2 + ", Notes=" + value;


            value = Utils.valNull(item.AttachmentType.ToString(), true);
            value3 = Utils.valNull(origItem2.AttachmentType.ToString(), true);
            if (value != value3)
                value2 = value2 + ", AttachmentType=" + value;


            value = Utils.valNull(item.UpdatedBy.ToString(), true);
            value3 = Utils.valNull(origItem2.UpdatedBy.ToString(), true);
            if (value != value3)
                value2 = value2 + ", UpdatedBy=" + value;


            value = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            value3 = Utils.valNull(Utils.ToDateString(origItem2.UpdatedOn));
            if (value != value3)
                value2 = value2 + ", UpdatedOn=" + value;


            value = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            value3 = Utils.valNull(origItem2.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (value != value3)
                value2 = value2 + ", IsDeleted=" + value;


            // An empty value2 means no column changed. Returning here skips the update and also
            // keeps Substring(2) from running on an empty string, which would throw.
            if (value2 == "")
                return null;


            // Substring(2) strips the ", " before the first SET pair, and Substring(5) strips "
            // AND " from the EntryID condition.
            SqlDataReader objReader = await Utils.K("AttachmentsType", value2.Substring(2), keys.Substring(5).Replace(",", " AND "));
            return DTO.ContainerTypeAttachment(objReader);


        }
        /// <summary>
        /// Runs the delete validation, then the same version and rights check as Edit. Only an
        /// EntryID condition is sent to M, and its integer result is returned.
        /// </summary>
        public static async Task<int> Delete(ContainerTypeAttachment item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

            string value = "";
            string value2 = "";
            ContainerTypeAttachment origItem = await CRUD.ContainerTypeAttachmentVerify(item);
            ContainerTypeAttachment origItem2 = origItem;
            origItem = null;
            value = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value))
            {
                value = "NULL";
            }
            value2 = value2 + " AND EntryID=" + value;
            int objReader = await Utils.M("AttachmentsType", value2.Substring(5).Replace(",", " AND "));
            return objReader;
        }

        /// <summary>
        /// Fetches the default page with an empty filter, using Utils.PageNumberDefault and
        /// Utils.PageSizeDefault.
        /// </summary>
        public async Task<List<ContainerType>> GetCountryList()
        {
            SqlDataReader objReader = await Utils.V(Models.ContainerType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ContainerType(objReader);
        }
        public async Task<List<ContainerType>> ContainerType(string filter, int page, int pageSize)
        {
            SqlDataReader objReader = await Utils.V(Models.ContainerType.ALL(filter, page, pageSize));
            return DTO.ContainerType(objReader);
        }
        /// <summary>
        /// column must pass IsColumnName before it is concatenated, otherwise an ArgumentException
        /// names the parameter. value is an int formatted with InvariantCulture, so only digits and
        /// a minus sign reach the SQL text.
        /// </summary>
        public async Task<List<ContainerType>> GetPageByValue(string filter, string column, int value, int page, int pageSize)
        {
            if (!IsColumnName(column)) throw new ArgumentException("Invalid column name.", nameof(column));
            SqlDataReader objReader = await Utils.V(Models.ContainerType.ALL(filter, page, pageSize) + " AND " + column + " = " + value.ToString(CultureInfo.InvariantCulture));
            return DTO.ContainerType(objReader);
        }
        /// <summary>
        /// suffix is appended verbatim to the ALL text once IsFilterCondition accepts it. A
        /// rejected suffix throws a plain Exception rather than an ArgumentException.
        /// </summary>
        public async Task<List<ContainerType>> ContainerType(string filter, int page, int pageSize, string suffix)
        {
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            SqlDataReader objReader = await Utils.V(Models.ContainerType.ALL(filter, page, pageSize) + suffix);
            return DTO.ContainerType(objReader);
        }

        public async Task<List<ContainerType>> ContainerType(int Entryid)
        {
            // The "EntryID = n" condition follows the ALL() text directly; no WHERE or AND is
            // added here.
            SqlDataReader objReader = await Utils.V(Models.ContainerType.ALL() + "EntryID = " + Entryid.ToString(CultureInfo.InvariantCulture));
            return DTO.ContainerType(objReader);
        }
        /// <summary>
        /// Each argument must either equal Utils.NULL after lower-casing or parse as an int,
        /// otherwise the matching exception is thrown. A null argument fails at ToLower instead.
        /// Accepted values are inserted unquoted into a WHERE clause on FirstName, LastName and
        /// Email.
        /// </summary>
        public async Task<List<ContainerType>> GetByAny(string FirstName, string LastName, string Email)
        {
            if (FirstName.ToLower() != Utils.NULL && !int.TryParse(FirstName, out int outint))
            {
                throw new Exception("Invalid value suplied for FirstName valid Values is String or NULL");
            }
            if (LastName.ToLower() != Utils.NULL && !int.TryParse(LastName, out outint))
            {
                throw new Exception("Invalid value suplied for LastName valid Values is String or NULL");
            }
            if (Email.ToLower() != Utils.NULL && !int.TryParse(Email, out outint))
            {
                throw new Exception("Invalid value suplied for Email valid Values is String or NULL");
            }

            SqlDataReader objReader = await Utils.V(Models.ContainerType.ALL() + " wHERE FirstName = " + FirstName + " And LastName = " + LastName + " And Email = " + Email);
            return DTO.ContainerType(objReader);
        }
    }
}
