/*
 * Reads wedding attachment type lists by paging, ID, name or one extra column filter, and creates,
 * updates and deletes wedding witness rows. Every reader starts from
 * Models.WeddingAttachmentType.ALL, appends its own clause and returns the DTO mapping of the
 * reader from Utils.V. The witness writers validate through BusinessLogic.ValidateBeforePost, then
 * build separator-prefixed column, value, SET and match strings and trim them with Substring
 * before the Utils call. Update compares against a freshly loaded stored copy so that only changed
 * columns are written.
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
        public static async Task<List<WeddingAttachmentType>> GetWeddingAttachmentTypeList()
        {
            // Default list: empty criteria with Utils.PageNumberDefault and Utils.PageSizeDefault.
            string SQL = Models.WeddingAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);
            SqlDataReader dr = await Utils.V(SQL);
            return DTO.WeddingAttachmentType(dr);
        }

        public static async Task<List<WeddingAttachmentType>> GetWeddingAttachmentTypeList(int ID)
        {
            // Filters the unpaged ALL() text on [ID]; the invariant culture keeps the number as
            // plain digits.
            string SQL = Models.WeddingAttachmentType.ALL() + " WHERE [ID]=" + ID.ToString(CultureInfo.InvariantCulture);
            SqlDataReader dr = await Utils.V(SQL);
            return DTO.WeddingAttachmentType(dr);
        }

        /// <summary>
        /// Name lookup. The text "null", in any case, selects rows whose [Name] IS NULL; other text
        /// over 150 characters is rejected before any query is built.
        /// </summary>
        public static async Task<List<WeddingAttachmentType>> GetWeddingAttachmentTypeListByName(string p_Name)
        {
            if (p_Name.ToLower() != "null" && p_Name.Length > 150)
                throw new Exception("value exceeds field length");

            // For example, "NULL" yields " WHERE [Name] IS NULL", while "Veil" yields " WHERE
            // [Name]=" followed by the Utils.SingleQuotesExceptNull form of Veil.
            string SQL = Models.WeddingAttachmentType.ALL() + " WHERE [Name]" + (p_Name.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(p_Name));
            SqlDataReader dr = await Utils.V(SQL);
            return DTO.WeddingAttachmentType(dr);
        }

        public static async Task<List<WeddingAttachmentType>> GetWeddingAttachmentTypeList(string Criteria, int PageID, int PageSize)
        {
            // Paged list; the caller's criteria pass into ALL unchanged.
            string SQL = Models.WeddingAttachmentType.ALL(Criteria, PageID, PageSize);
            SqlDataReader dr = await Utils.V(SQL);
            return DTO.WeddingAttachmentType(dr);
        }

        public static async Task<List<WeddingAttachmentType>> GetWeddingAttachmentTypeList(string Criteria, string FieldName, int FieldValue, int PageID, int PageSize)
        {
            // FieldName is checked with IsColumnName before it is joined into the text, and a
            // failure raises an ArgumentException naming the parameter.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            // The filter is joined with " AND " after the paged query, e.g. FieldName IsRequired
            // and FieldValue 1 add " AND IsRequired=1".
            string SQL = Models.WeddingAttachmentType.ALL(Criteria, PageID, PageSize) + " AND " + FieldName + "=" + FieldValue.ToString(CultureInfo.InvariantCulture);
            SqlDataReader dr = await Utils.V(SQL);
            return DTO.WeddingAttachmentType(dr);
        }

        public static async Task<List<WeddingAttachmentType>> GetWeddingAttachmentTypeList(string Criteria, int PageID, int PageSize, string Ordering)
        {
            // Ordering is joined with no separator, so the caller supplies its leading space.
            string SQL = Models.WeddingAttachmentType.ALL(Criteria, PageID, PageSize) + Ordering;
            SqlDataReader dr = await Utils.V(SQL);
            return DTO.WeddingAttachmentType(dr);
        }

        /// <summary>
        /// Creates a witness. Value collects the match clause, ColumnNames the insert columns, SQL
        /// the insert values and SQLValues the SET pairs. Only WeddingFK and Witness enter Value,
        /// so that pair identifies an existing row.
        /// </summary>
        public static async Task<List<WeddingWitness>> CreateWeddingWitness(WeddingWitness objNew)
        {
            await BusinessLogic.ValidateBeforePost(objNew, Utils.CrudAction.Create);

            string Column, ColumnNames, Value;
            string SQL, SQLValues;

            ColumnNames = "";
            Value = "";
            SQL = "";
            SQLValues = "";

            // WeddingFK
            Column = Utils.valNull(objNew.WeddingFK.ToString(CultureInfo.InvariantCulture), true);
            Value += " AND WeddingFK=" + Column;
            ColumnNames += ", WeddingFK";
            SQL += ", " + Column;
            SQLValues += ", WeddingFK=" + Column;

            // Witness
            Column = Utils.valNull(objNew.Witness.ToString(CultureInfo.InvariantCulture), true);
            Value += " AND Witness=" + Column;
            ColumnNames += ", Witness";
            SQL += ", " + Column;
            SQLValues += ", Witness=" + Column;

            // IsForBride
            Column = Utils.valNull(objNew.IsForBride.ToString(CultureInfo.InvariantCulture), true);
            ColumnNames += ", IsForBride";
            SQL += ", " + Column;
            SQLValues += ", IsForBride=" + Column;

            // IsForGroom
            Column = Utils.valNull(objNew.IsForGroom.ToString(CultureInfo.InvariantCulture), true);
            ColumnNames += ", IsForGroom";
            SQL += ", " + Column;
            SQLValues += ", IsForGroom=" + Column;

            // IsOfficial
            Column = Utils.valNull(objNew.IsOfficial.ToString(CultureInfo.InvariantCulture), true);
            ColumnNames += ", IsOfficial";
            SQL += ", " + Column;
            SQLValues += ", IsOfficial=" + Column;

            // CreatedBy
            Column = Utils.valNull(objNew.CreatedBy.ToString(), true);
            ColumnNames += ", CreatedBy";
            SQL += ", " + Column;
            SQLValues += ", CreatedBy=" + Column;

            // CreatedOn
            Column = Utils.valNull(Utils.ToDateString(objNew.CreatedOn));
            ColumnNames += ", CreatedOn";
            SQL += ", " + Column;
            SQLValues += ", CreatedOn=" + Column;

            // UpdatedBy
            Column = "null";
            // UpdatedBy, UpdatedOn and IsDeleted are fixed to null, null and 0 on creation,
            // whatever objNew carries.
            ColumnNames += ", UpdatedBy";
            SQL += ", " + Column;
            SQLValues += ", UpdatedBy=" + Column;

            // UpdatedOn
            Column = "null";
            ColumnNames += ", UpdatedOn";
            SQL += ", " + Column;
            SQLValues += ", UpdatedOn=" + Column;

            // IsDeleted
            Column = "0";
            ColumnNames += ", IsDeleted";
            SQL += ", " + Column;
            SQLValues += ", IsDeleted=" + Column;

            // The leading ", " is cut from three strings and " AND " from Value, e.g. " AND
            // WeddingFK=7 AND Witness=3" becomes "WeddingFK=7 AND Witness=3".
            SqlDataReader dr = await Utils.I(Models.WeddingWitness.TABLE_NAME,
                    ColumnNames.Substring(2),
                    SQL.Substring(2),
                    SQLValues.Substring(2),
                    Value.Substring(5).Replace("WeddingFK=", "WeddingFK="));
            return DTO.WeddingWitness(dr);
        }

        /// <summary>
        /// Updates a witness, writing only columns whose rendered value differs from the stored
        /// copy. Here the names swap roles: ColumnNames collects the SET pairs and SQL holds the
        /// match clause.
        /// </summary>
        public static async Task<List<WeddingWitness>> UpdateWeddingWitness(WeddingWitness objEdit)
        {
            await BusinessLogic.ValidateBeforePost(objEdit, Utils.CrudAction.Edit);

            string Column, ColumnNames;
            string SQL;

            ColumnNames = "";
            SQL = "";

            // Check If Data Changed
            WeddingWitness objCurrent = await ValidateBeforeDelete(objEdit);

            // ID
            Column = Utils.valNull(objEdit.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID forms the whole match clause and is never written.
            SQL = SQL + " AND EntryID=" + Column;

            // WeddingFK
            Column = Utils.valNull(objEdit.WeddingFK.ToString(CultureInfo.InvariantCulture), true);
            // Old and new values go through the same valNull formatting, so equal values compare
            // equal as strings.
            string CurrentData = Utils.valNull(objCurrent.WeddingFK.ToString(CultureInfo.InvariantCulture), true);
            if (Column != CurrentData)
                ColumnNames += ", WeddingFK=" + Column;

            // Witness
            Column = Utils.valNull(objEdit.Witness.ToString(CultureInfo.InvariantCulture), true);
            CurrentData = Utils.valNull(objCurrent.Witness.ToString(CultureInfo.InvariantCulture), true);
            if (Column != CurrentData)
                ColumnNames += ", Witness=" + Column;

            // IsForBride
            Column = Utils.valNull(objEdit.IsForBride.ToString(CultureInfo.InvariantCulture), true);
            CurrentData = Utils.valNull(objCurrent.IsForBride.ToString(CultureInfo.InvariantCulture), true);
            if (Column != CurrentData)
                ColumnNames += ", IsForBride=" + Column;

            // IsForGroom
            Column = Utils.valNull(objEdit.IsForGroom.ToString(CultureInfo.InvariantCulture), true);
            CurrentData = Utils.valNull(objCurrent.IsForGroom.ToString(CultureInfo.InvariantCulture), true);
            if (Column != CurrentData)
                ColumnNames += ", IsForGroom=" + Column;

            // IsOfficial
            Column = Utils.valNull(objEdit.IsOfficial.ToString(CultureInfo.InvariantCulture), true);
            CurrentData = Utils.valNull(objCurrent.IsOfficial.ToString(CultureInfo.InvariantCulture), true);
            if (Column != CurrentData)
                ColumnNames += ", IsOfficial=" + Column;

            // UpdatedBy
            Column = Utils.valNull(objEdit.UpdatedBy.ToString(), true);
            // CreatedBy and CreatedOn are not compared, so updates never alter them.
            CurrentData = Utils.valNull(objCurrent.UpdatedBy.ToString(), true);
            if (Column != CurrentData)
                ColumnNames += ", UpdatedBy=" + Column;

            // UpdatedOn
            Column = Utils.valNull(Utils.ToDateString(objEdit.UpdatedOn));
            CurrentData = Utils.valNull(Utils.ToDateString(objCurrent.UpdatedOn));
            if (Column != CurrentData)
                ColumnNames += ", UpdatedOn=" + Column;

            // IsDeleted
            Column = Utils.valNull(objEdit.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            CurrentData = Utils.valNull(objCurrent.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Column != CurrentData)
                ColumnNames += ", IsDeleted=" + Column;

            // No differences means no write, and null rather than an empty list is returned.
            if (ColumnNames == "")
                return null;

            // If only IsOfficial changed, ", IsOfficial=v" is sent as "IsOfficial=v", with
            // "EntryID=n" as the match.
            SqlDataReader dr = await Utils.K(Models.WeddingWitness.TABLE_NAME,
                    ColumnNames.Substring(2),
                    SQL.Substring(5).Replace("WeddingFK=", "WeddingFK="));
            return DTO.WeddingWitness(dr);
        }

        /// <summary>
        /// Deletes by EntryID alone through the command text from Queries.D and returns the count
        /// from Utils.GetExecAsync as is; no other field of objDel is read.
        /// </summary>
        public static async Task<int> DeleteWeddingWitness(WeddingWitness objDel)
        {
            string SQLCommand, SQL;

            SQLCommand = Queries.D(Models.WeddingWitness.TABLE_NAME, objDel.EntryID);
            int i = await Utils.GetExecAsync(SQLCommand);
            return i;
        }
    }
}
