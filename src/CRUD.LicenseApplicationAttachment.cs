/*
 * Builds SQL text for the address lookups and for insert, update and delete of license application
 * attachments. It hands that text to Utils.V, Utils.I, Utils.K or Utils.M and turns any returned
 * SqlDataReader into entity lists through the matching DTO mapper. Every write first awaits
 * BusinessLogic.ValidateBeforePost with the matching CrudAction. Column and value lists are built
 * by concatenation, and each fragment starts with a separator that Substring removes before the
 * call. Update and delete also load the stored row through GetOriginalForEdit, and update compares
 * against it so that only changed columns are written.
 */
using System;
using System.Data.SqlClient;
using System.Web.Security;
using System.Web.UI;
using System.Collections.Generic;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #region "CRUD"

    public partial class CRUD
    {
        /// <summary>
        /// Runs the address select procedure with one numeric argument, formatted with the
        /// invariant culture so the text does not depend on the thread culture.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<LicenseApplicationAddress>>LicenseApplicationAddressSELECT(int EntryID)
        {
            SqlDataReader reader = await Utils.V(
                "exec [Ln3ErpLicenseApplication].[dbo].[sp_LicenseApplicationAddressSELECT] " +
                EntryID.ToString(CultureInfo.InvariantCulture)
            );
            return DTO.LicenseApplicationAddress(reader);
        }
        /// <summary>
        /// Calls the same procedure with two arguments, each of which must be the NullData text or
        /// an integer. A null argument throws NullReferenceException from ToLower before either
        /// check runs.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<LicenseApplicationAddress>>LicenseApplicationAddressSELECT(string ColumnName, string OrderType)
        {
            // The argument is lowercased before it is compared with NullData, so a match needs
            // NullData to be all lowercase; the parsed number is discarded.
            if (ColumnName.ToLower() != NullData && !int.TryParse(ColumnName, out int value))
            {
                throw new Exception("Invalid Columnname");
            }
            if (OrderType.ToLower() != NullData && !int.TryParse(OrderType, out value))
            {
                throw new Exception("Invalid OrderType");
            }
            // Both arguments go in unchanged, separated by a comma: ColumnName "3" and OrderType
            // "1" put "3, 1" after the procedure name.
            SqlDataReader reader = await Utils.V(
                "exec [Ln3ErpLicenseApplication].[dbo].[sp_LicenseApplicationAddressSELECT] " +
                ColumnName + ", " + OrderType
            );
            return DTO.LicenseApplicationAddress(reader);
        }

        /// <summary>
        /// Paged listing, where the whole query text, including scope and paging, comes from
        /// LicenseApplicationAddress.ALL and runs as is.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<LicenseApplicationAddress>>LicenseApplicationAddressSELECT(
            string Scope, int pageindex, int pagesize) 
        { 
            SqlDataReader reader = await Utils.V(
                Models.LicenseApplicationAddress.ALL(Scope, pageindex, pagesize)
                );
            return DTO.LicenseApplicationAddress(reader);
        }

        public static async System.Threading.Tasks.Task<List<LicenseApplicationAddress>>LicenseApplicationAddressSELECT(
            string Scope, string ColumnName, int Value, int pageindex, int pagesize)
        {
            // Only names that IsColumnName accepts are spliced in. The added text starts with
            // "and", so it parses only when the ALL query ends inside a WHERE condition.
            // ColumnName "X" with Value 7 adds " and X = 7".
            if (!IsColumnName(ColumnName)) throw new ArgumentException("Invalid column name.", nameof(ColumnName));
            SqlDataReader reader = await Utils.V(
                Models.LicenseApplicationAddress.ALL(Scope, pageindex, pagesize) +
                " and " + ColumnName + " = " + Value.ToString(CultureInfo.InvariantCulture)
                );
            return DTO.LicenseApplicationAddress(reader);
        }

        /// <summary>
        /// WhereClause is appended verbatim, so the caller supplies its own leading space and
        /// connector.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<LicenseApplicationAddress>>LicenseApplicationAddressSELECT(
            string Scope, int pageindex, int pagesize, string WhereClause)
        {
            SqlDataReader reader = await Utils.V(
                Models.LicenseApplicationAddress.ALL(Scope, pageindex, pagesize) + WhereClause
                );
            return DTO.LicenseApplicationAddress(reader);
        }
    }
    #endregion
    #region "LicenseApplicationAttachment"

    public partial class CRUD
    {
        #region "LicenseApplicationAttachmentINSERT"


        /// <summary>
        /// Validates the entity, builds one fragment per column, passes them to Utils.I and maps
        /// the returned reader with DTO.LicenseApplicationAttachment.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<LicenseApplicationAttachment>>LicenseApplicationAttachmentINSERT(LicenseApplicationAttachment entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Create);
            // These are four parallel accumulators: column names, values, column=value pairs and a
            // condition. Each fragment begins with ", " or " and " so the first separator can be
            // cut off at the end.
            string insColsField = "";
            string insWhere = "";
            string insAtts = "";
            string insValueField = "";
            string strField = "";

            // LicenseApplicationFK and Filename are the only columns added to insWhere, so the
            // condition handed to Utils.I covers just those two. The extra true argument to
            // valNull is passed for the numeric columns here, not for the text or date ones.
            strField = Utils.valNull(entity.LicenseApplicationFK.ToString(CultureInfo.InvariantCulture), true);
            insWhere = insWhere + " and LicenseApplicationFK=" + strField;
            insValueField = insValueField + ", " + strField; 
            insColsField = insColsField + ", LicenseApplicationFK";
            insAtts = insAtts + ", LicenseApplicationFK=" + strField;

            strField = Utils.valNull(entity.Filename);
            insWhere = insWhere + " and Filename=" + strField;
            insValueField = insValueField + ", " + strField; 
            insColsField = insColsField + ", Filename";
            insAtts = insAtts + ", Filename=" + strField;

            // FileSize and the columns after it are written but take no part in the condition.
            strField = Utils.valNull(entity.FileSize.ToString(), true);
            insValueField = insValueField + ", " + strField; 
            insColsField = insColsField + ", FileSize";
            insAtts = insAtts + ", FileSize=" + strField;

            strField = Utils.valNull(entity.MimeType);
            insValueField = insValueField + ", " + strField; 
            insColsField = insColsField + ", MimeType";
            insAtts = insAtts + ", MimeType=" + strField;

            strField = Utils.valNull(entity.Notes);
            insValueField = insValueField + ", " + strField; 
            insColsField = insColsField + ", Notes";
            insAtts = insAtts + ", Notes=" + strField;

            strField = Utils.valNull(entity.AttachmentType.ToString(), true);
            insValueField = insValueField + ", " + strField; 
            insColsField = insColsField + ", AttachmentType";
            insAtts = insAtts + ", AttachmentType=" + strField;

            strField = Utils.valNull(entity.CreatedBy.ToString(), true);
            insValueField = insValueField + ", " + strField; 
            insColsField = insColsField + ", CreatedBy";
            insAtts = insAtts + ", CreatedBy=" + strField;

            strField = Utils.valNull(Utils.ToDateString(entity.CreatedOn));
            insValueField = insValueField + ", " + strField; 
            insColsField = insColsField + ", CreatedOn";
            insAtts = insAtts + ", CreatedOn=" + strField;

            // A new row always starts with UpdatedBy and UpdatedOn set to NullData, whatever the
            // entity holds.
            strField = NullData;
            insValueField = insValueField + ", " + strField; 
            insColsField = insColsField + ", UpdatedBy";
            insAtts = insAtts + ", UpdatedBy=" + strField;

            strField = NullData;
            insValueField = insValueField + ", " + strField; 
            insColsField = insColsField + ", UpdatedOn";
            insAtts = insAtts + ", UpdatedOn=" + strField;

            // IsDeleted is always written as the Lapp value rather than taken from the entity.
            strField = Lapp;
            insValueField = insValueField + ", " + strField; 
            insColsField = insColsField + ", IsDeleted";
            insAtts = insAtts + ", IsDeleted=" + strField;

            // Substring(2) removes the leading ", " and Substring(5) the leading " and ", so the
            // condition becomes "LicenseApplicationFK=<v1> and Filename=<v2>". Every string is
            // non-empty by now, so these calls stay in range. Any "[Index]" in the condition is
            // rewritten to "[Ind]".
            SqlDataReader reader = await Utils.I(
                "[Ln3ErpLicenseApplication].[dbo].[LicenseApplicationAttachment]",
                insColsField.Substring(2),
                insValueField.Substring(2),
                insAtts.Substring(2),
                insWhere.Substring(5).Replace("[Index]", "[Ind]")
            );
            return DTO.LicenseApplicationAttachment(reader);
        }
        #endregion

        #region "LicenseApplicationAttachmentUPDATE"
        /// <summary>
        /// Writes only the columns whose formatted text differs from the stored row, using EntryID
        /// as the key.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<LicenseApplicationAttachment>>LicenseApplicationAttachmentUPDATE(LicenseApplicationAttachment entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Edit);
            string uptColsField = "";
            string uptWhere = "";

            string strField = "";
            string strOriginal = "";

            // The stored row is the baseline, and each pair below formats the new and old value
            // the same way, so equal values give equal strings.
            LicenseApplicationAttachment OriginalData = await GetOriginalForEdit(entity);

            // EntryID goes only into the condition and never into the SET list.
            strField = Utils.valNull(entity.EntryID.ToString(CultureInfo.InvariantCulture), true);
            uptWhere = uptWhere + " and EntryID=" + strField;

            strField = Utils.valNull(entity.LicenseApplicationFK.ToString(CultureInfo.InvariantCulture), true);
            strOriginal = Utils.valNull(OriginalData.LicenseApplicationFK.ToString(CultureInfo.InvariantCulture), true);
            if (strField != strOriginal)
                  uptColsField = uptColsField + ", LicenseApplicationFK=" + strField;

            strField = Utils.valNull(entity.Filename);
            strOriginal = Utils.valNull(OriginalData.Filename);
            if (strField != strOriginal)
                  uptColsField = uptColsField + ", Filename=" + strField;

            strField = Utils.valNull(entity.FileSize.ToString(), true);
            strOriginal = Utils.valNull(OriginalData.FileSize.ToString(), true);
            if (strField != strOriginal)
                  uptColsField = uptColsField + ", FileSize=" + strField;

            strField = Utils.valNull(entity.MimeType);
            strOriginal = Utils.valNull(OriginalData.MimeType);
            if (strField != strOriginal)
                  uptColsField = uptColsField + ", MimeType=" + strField;

            strField = Utils.valNull(entity.Notes);
            strOriginal = Utils.valNull(OriginalData.Notes);
            if (strField != strOriginal)
                  uptColsField = uptColsField + ", Notes=" + strField;

            strField = Utils.valNull(entity.AttachmentType.ToString(), true);
            strOriginal = Utils.valNull(OriginalData.AttachmentType.ToString(), true);
            if (strField != strOriginal)
                  uptColsField = uptColsField + ", AttachmentType=" + strField;

            // CreatedBy and CreatedOn are never compared, so an update cannot change them;
            // UpdatedBy and UpdatedOn are written only when they differ.
            strField = Utils.valNull(entity.UpdatedBy.ToString(), true);
            strOriginal = Utils.valNull(OriginalData.UpdatedBy.ToString(), true);
            if (strField != strOriginal)
                  uptColsField = uptColsField + ", UpdatedBy=" + strField;

            strField = Utils.valNull(Utils.ToDateString(entity.UpdatedOn));
            strOriginal = Utils.valNull(Utils.ToDateString(OriginalData.UpdatedOn));
            if (strField != strOriginal)
                  uptColsField = uptColsField + ", UpdatedOn=" + strField;

            strField = Utils.valNull(entity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strOriginal = Utils.valNull(OriginalData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strField != strOriginal)
                  uptColsField = uptColsField + ", IsDeleted=" + strField;

            // When no column changed, no SQL runs and the method returns null instead of a list,
            // so callers must handle null.
            if (uptColsField == "")
            {
                return null;
            }
            // If only Notes changed, the SET text is "Notes=<v>" and the condition is
            // "EntryID=<id>".
            SqlDataReader reader = await Utils.K(
                "[Ln3ErpLicenseApplication].[dbo].[LicenseApplicationAttachment]",
                uptColsField.Substring(2),
                uptWhere.Substring(5).Replace("[Index]", "[Ind]")
                );
            return DTO.LicenseApplicationAttachment(reader);
        }
        #endregion

        #region "LicenseApplicationAttachmentDELETE"
        /// <summary>
        /// Deletes by EntryID after validation and a load of the stored row, and returns the
        /// integer result of Utils.M.
        /// </summary>
        public static async System.Threading.Tasks.Task<int> LicenseApplicationAttachmentDELETE(LicenseApplicationAttachment entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Delete);
            string delAtts = "";
            LicenseApplicationAttachment OriginalData = await GetOriginalForEdit(entity);
            string strField = entity.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strField)) strField = NullData;
            delAtts = delAtts + " and EntryID=" + strField;

            // Substring(5) strips the leading " and ", which leaves "EntryID=<id>".
            return await Utils.M(
               "[Ln3ErpLicenseApplication].[dbo].[LicenseApplicationAttachment]",
               delAtts.Substring(5).Replace("[Index]", "[Ind]")
               );
        }
        #endregion
    }
    #endregion
}
