/*
 * Reads attachment records for property ownership changes, and creates, edits and removes
 * attachment type records, all by building SQL text. The read overloads either write a query
 * directly or extend the text from PropertyOwnershipChangeAttachment.ALL. They pass that text to
 * Utils.V and turn the returned SqlDataReader into a list with
 * DTO.PropertyOwnershipChangeAttachment. Each write method first awaits
 * BusinessLogic.ValidateBeforePost with its CrudAction, then builds comma- or AND-led fragments,
 * trims the first separator with Substring and passes them to Utils.I, Utils.K or Utils.M. Update
 * and remove reload the stored type through PropertyOwnershipChangeAttachmentType(Obj) before any
 * SQL is built, so an exception there stops the write.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// TypeID is formatted with the invariant culture, so the digits in the query do not depend
        /// on the server's current culture.
        /// </summary>
        public static async Task<List<PropertyOwnershipChangeAttachment>> GetPropertyOwnershipChangeAttachment(int TypeID)
        {
            SqlDataReader dr = await Utils.V("SELECT * FROM PropertyOwnershipChangeAttachment WHERE TypeID=" + TypeID.ToString(CultureInfo.InvariantCulture));
            return DTO.PropertyOwnershipChangeAttachment(dr);
        }

        /// <summary>
        /// Either argument may be the text "null" in any case, which matches a NULL column.
        /// Otherwise Type must parse as an int and Name may be at most 250 characters. Only the
        /// first matching row is requested.
        /// </summary>
        public static async Task<List<PropertyOwnershipChangeAttachment>> GetPropertyOwnershipChangeAttachment(string Type, string Name)
        {
            // Type is concatenated as raw text, so this parse check is what keeps it numeric. For
            // example, "12" gives "TypeID=12", "NULL" gives "TypeID IS NULL", and "abc" throws
            // here.
            if (Type.ToLower() != "null" && !int.TryParse(Type, out var result))
            {
                throw new Exception("Invalid type");
            }

            // The length limit is skipped when Name is the text "null", because that case becomes
            // "Name IS NULL" rather than a value.
            if (Name.ToLower() != "null" && Name.Length > 250)
            {
                throw new Exception("Name exceeding characters limit of 250");
            }

            // Type is inserted as the validated digits, while Name goes through
            // Utils.SingleQuotesExceptNull before it is joined after "Name=".
            SqlDataReader reader = await Utils.V("SELECT TOP 1 * FROM PropertyOwnershipChangeAttachment WHERE TypeID" + (Type.ToLower() == "null" ? " IS NULL" : "=" + Type) + " AND Name" + (Name.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(Name)));
            return DTO.PropertyOwnershipChangeAttachment(reader);
        }

        /// <summary>
        /// No checks are made here; all three arguments go straight to the ALL builder.
        /// </summary>
        public static async Task<List<PropertyOwnershipChangeAttachment>> GetPropertyOwnershipChangeAttachment(string TypeName, int Type, int ownershipOrPropertyId)
        {
            SqlDataReader reader = await Utils.V(Models.PropertyOwnershipChangeAttachment.ALL(TypeName, Type, ownershipOrPropertyId));
            return DTO.PropertyOwnershipChangeAttachment(reader);
        }

        public static async Task<List<PropertyOwnershipChangeAttachment>> GetByPropertyOwnershipChangeOwnId(string Name, string TypeName, int TypeID, int Type, int ownershipOrPropertyId)
        {
            // Single quotes in TypeName are doubled, so a value with a quote stays inside its
            // literal: O'Neil becomes 'O''Neil'. A null TypeName produces an empty literal ''.
            SqlDataReader reader = await Utils.V(Models.PropertyOwnershipChangeAttachment.ALL(Name, Type, ownershipOrPropertyId) + " AND [TypeName] = '" + TypeName?.Replace("'", "''") + "' AND TypeID=" + TypeID.ToString(CultureInfo.InvariantCulture));
            return DTO.PropertyOwnershipChangeAttachment(reader);
        }

        public static async Task<List<PropertyOwnershipChangeAttachment>> GetPropertyOwnershipChangeAttachment(string type, int Type, int ownershipOrPropertyId, string FilterClause)
        {
            // FilterClause is appended verbatim after the ALL text, so it must pass
            // IsFilterCondition first. A rejected clause throws before any query is built.
            if (!IsFilterCondition(FilterClause)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(Models.PropertyOwnershipChangeAttachment.ALL(type, Type, ownershipOrPropertyId) + FilterClause);
            return DTO.PropertyOwnershipChangeAttachment(reader);
        }

        /// <summary>
        /// Builds four parallel strings, one fragment per column: Cols for column names, Vals for
        /// values, Updt for "col = value" assignments and Ents for AND conditions. Only the type
        /// name is added to Ents, so it forms the whole match condition passed to Utils.I.
        /// </summary>
        public static async Task<List<PropertyOwnershipChangeAttachmentType>> AddPropertyOwnershipChangeAttachmentType(PropertyOwnershipChangeAttachmentType Obj)
        {
            await BusinessLogic.ValidateBeforePost(Obj, Utils.CrudAction.Create);
            string Cols = "";
            string Vals = "";
            string tmpVal = "";
            string Updt = "";
            string Ents = "";
            tmpVal = Utils.valNull(Obj.PropertyOwnershipChangeAttachmentTypeName);
            Vals += ", " + tmpVal;
            Updt += ", PropertyOwnershipChangeAttachmentTypeName = " + tmpVal;
            Cols += ", [PropertyOwnershipChangeAttachmentTypeName]";
            Ents += " AND [PropertyOwnershipChangeAttachmentTypeName]=" + tmpVal;
            tmpVal = Utils.valNull(Obj.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            Updt += ", [IsRequired] = " + tmpVal;
            Cols += ", IsRequired";
            Vals += ", " + tmpVal;
            tmpVal = Utils.valNull(Obj.CreatedBy.ToString(), true);
            Updt += ", CreatedBy = " + tmpVal;
            Cols += ", CreatedBy";
            Vals += ", " + tmpVal;
            tmpVal = Utils.valNull(Utils.ToDateString(Obj.CreatedOn));
            Updt += ", CreatedOn = " + tmpVal;
            Cols += ", CreatedOn";
            Vals += ", " + tmpVal;
            // On create, the update audit columns are always written as NULL and IsDeleted as 0,
            // whatever Obj holds.
            tmpVal = "NULL";
            Updt += ", UpdatedBy = " + tmpVal;
            Cols += ", UpdatedBy";
            Vals += ", " + tmpVal;
            tmpVal = "NULL";
            Updt += ", UpdatedOn = " + tmpVal;
            Cols += ", UpdatedOn";
            Vals += ", " + tmpVal;
            tmpVal = "0";
            Updt += ", [IsDeleted] = " + tmpVal;
            Cols += ", IsDeleted";
            Vals += ", " + tmpVal;
            // Substring(2) strips the leading ", " and Substring(5) strips the leading " AND ".
            // For example, Ents " AND [PropertyOwnershipChangeAttachmentTypeName]=x" becomes
            // "[PropertyOwnershipChangeAttachmentTypeName]=x".
            return DTO.PropertyOwnershipChangeAttachmentType(await Utils.I("[PropertyOwnershipChangeAttachmentType]", Cols.Substring(2), Vals.Substring(2), Updt.Substring(2), Ents.Substring(5).Replace("', '", "','")));
        }

        /// <summary>
        /// Adds an assignment only when a column's formatted new value differs from the stored one,
        /// and the created fields are never touched. If only IsRequired changed, Updt ends up as a
        /// single ", [IsRequired] = ..." fragment.
        /// </summary>
        public static async Task<List<PropertyOwnershipChangeAttachmentType>> UpdatePropertyOwnershipChangeAttachmentType(PropertyOwnershipChangeAttachmentType Obj)
        {
            await BusinessLogic.ValidateBeforePost(Obj, Utils.CrudAction.Edit);
            string Cols = "";
            string Updt = "";
            // The stored record is kept in tmpGRG, and every comparison below reads its old values
            // from there.
            PropertyOwnershipChangeAttachmentType propertyOwnershipChangeAttachmentType = await PropertyOwnershipChangeAttachmentType(Obj);
            PropertyOwnershipChangeAttachmentType tmpGRG = propertyOwnershipChangeAttachmentType;
            propertyOwnershipChangeAttachmentType = null;
            // EntryID is the only condition, so the update targets a single row by key.
            Cols += " AND [EntryID]=" + Utils.valNull(Obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            string tmpVal2 = Utils.valNull(Obj.PropertyOwnershipChangeAttachmentTypeName);
            string tmpVal = Utils.valNull(tmpGRG.PropertyOwnershipChangeAttachmentTypeName);
            if (tmpVal2 != tmpVal)
            {
                Updt = Updt + ", PropertyOwnershipChangeAttachmentTypeName = " + tmpVal2;
            }

            tmpVal2 = Utils.valNull(Obj.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            tmpVal = Utils.valNull(tmpGRG.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (tmpVal2 != tmpVal)
            {
                Updt = Updt + ", [IsRequired] = " + tmpVal2;
            }

            tmpVal2 = Utils.valNull(Obj.UpdatedBy.ToString(), true);
            tmpVal = Utils.valNull(tmpGRG.UpdatedBy.ToString(), true);
            if (tmpVal2 != tmpVal)
            {
                Updt = Updt + ", UpdatedBy = " + tmpVal2;
            }

            tmpVal2 = Utils.valNull(Utils.ToDateString(Obj.UpdatedOn));
            tmpVal = Utils.valNull(Utils.ToDateString(tmpGRG.UpdatedOn));
            if (tmpVal2 != tmpVal)
            {
                Updt = Updt + ", UpdatedOn = " + tmpVal2;
            }

            tmpVal2 = Utils.valNull(Obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            tmpVal = Utils.valNull(tmpGRG.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (tmpVal2 != tmpVal)
            {
                Updt = Updt + ", [IsDeleted] = " + tmpVal2;
            }

            // When no column changed, null is returned instead of an empty list and Utils.K is not
            // called, so callers must handle null.
            if (Updt == "")
            {
                return null;
            }

            return DTO.PropertyOwnershipChangeAttachmentType(await Utils.K("[PropertyOwnershipChangeAttachmentType]", Updt.Substring(2), Cols.Substring(5).Replace("', '", "','")));
        }

        public static async Task<int> RemovePropertyOwnershipChangeAttachmentType(PropertyOwnershipChangeAttachmentType Obj)
        {
            await BusinessLogic.ValidateBeforePost(Obj, Utils.CrudAction.Delete);
            string Updt = "";
            // The loaded record is discarded, but the call still runs, so any exception it raises
            // stops the removal.
            PropertyOwnershipChangeAttachmentType _ = await PropertyOwnershipChangeAttachmentType(Obj);
            string Ents = Obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Ents))
            {
                Ents = "NULL";
            }

            Updt = Updt + " AND [EntryID]=" + Ents;
            // Substring(5) drops the " AND " prefix, so for EntryID 42 the condition passed on is
            // "[EntryID]=42".
            return await Utils.M("[PropertyOwnershipChangeAttachmentType]", Updt.Substring(5).Replace("', '", "','"));
        }
    }
}
