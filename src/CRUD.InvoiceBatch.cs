/*
 * Writes InvoiceBatch rows by assembling SQL fragments as text and passing them to Utils helpers,
 * after BusinessLogic.ValidateBeforePost has checked the model for the matching CrudAction. Create
 * builds four parallel strings: a column list, a value list, a SET list and a BatchRef match
 * condition, which all go to Utils.I. Update compares each editable field with the row returned by
 * the one-argument Update overload and sends only the differences to Utils.K. Delete runs that
 * same overload first and then passes an EntryID condition to Utils.M. Every fragment starts with
 * a separator that is cut off just before the call.
 */
using System;
using System.Globalization;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

using static ErpWeb.Services.MyCode.Utils;           // Avoid Repetition like, Utils.X, Utils.Y

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// InvoiceBatchModule Class
    /// </summary>
	public partial class CRUD
    {
        /// <summary>
        /// Each field adds its SQL text to up to four accumulators, each piece starting with ", "
        /// (or " and " for the match condition), so the first item needs no special case. The same
        /// text goes into both the inserted value and the SET list, so both describe identical
        /// data.
        /// </summary>
        public static async Task<List<InvoiceBatch>> Create(InvoiceBatch model)
        {
            await BusinessLogic.ValidateBeforePost( model, ErpWeb.Services.MyCode.Utils.CrudAction.Create );
            string insertFields = "";
            string insertFieldsValues = "";
            string updateClauseFields = "";
            string updateClauseSetter = "";

            // BatchRef is the only field added to the match condition handed to Utils.I, so it is
            // the one column that condition compares.
            string dflt_AMOUNT = valNull(model.BatchRef);
            updateClauseFields = updateClauseFields + " and BatchRef = " + dflt_AMOUNT;
            insertFieldsValues = insertFieldsValues + ", " + dflt_AMOUNT;
            updateClauseSetter = updateClauseSetter + ", BatchRef = " + dflt_AMOUNT;
            insertFields += ", BatchRef";
            
            // The true flag is passed to valNull for the boolean and numeric fields, while text
            // and date fields use the one-argument form.
            string dflt_IsClosed = valNull( model.IsClosed.ToString(), true );
            updateClauseSetter = updateClauseSetter + ", IsClosed = " + dflt_IsClosed;
            insertFieldsValues = insertFieldsValues + ", " + dflt_IsClosed;
            insertFields += ", IsClosed";

            
            string dflt_ClosedDate = valNull( model.ClosedDate.ToDateString() );
            insertFieldsValues = insertFieldsValues + ", " + dflt_ClosedDate;
            updateClauseSetter = updateClauseSetter + ", ClosedDate = " + dflt_ClosedDate;
            insertFields += ", ClosedDate";

            
            string dflt_CreatedBy = valNull( model.CreatedBy.ToString(), true );
            insertFieldsValues = insertFieldsValues + ", " + dflt_CreatedBy;
            updateClauseSetter = updateClauseSetter + ", CreatedBy = " + dflt_CreatedBy;
            insertFields += ", CreatedBy";

            
            string dflt_CreatedOn = valNull( model.CreatedOn.ToDateString() );
            insertFieldsValues = insertFieldsValues + ", " + dflt_CreatedOn;
            updateClauseSetter = updateClauseSetter + ", CreatedOn = " + dflt_CreatedOn;
            insertFields += ", CreatedOn";

            
            // UpdatedBy, UpdatedOn and IsDeleted ignore the model and are fixed at "null", "null"
            // and "0", so every new batch starts unmodified and not deleted.
            string dflt_UpdatedBy = "null";
            insertFieldsValues = insertFieldsValues + ", " + dflt_UpdatedBy;
            updateClauseSetter = updateClauseSetter + ", UpdatedBy = " + dflt_UpdatedBy;
            insertFields += ", UpdatedBy";

            
            string dflt_UpdatedOn = "null";
            insertFieldsValues = insertFieldsValues + ", " + dflt_UpdatedOn;
            updateClauseSetter = updateClauseSetter + ", UpdatedOn = " + dflt_UpdatedOn;
            insertFields += ", UpdatedOn";

            
            string dflt_IsDeleted = "0";
            insertFieldsValues = insertFieldsValues + ", " + dflt_IsDeleted;
            updateClauseSetter = updateClauseSetter + ", IsDeleted = " + dflt_IsDeleted;
            insertFields += ", IsDeleted";

            
            // Substring(2) drops the leading ", " and Substring(5) the leading " and ", e.g. " and
            // BatchRef = X" becomes "BatchRef = X". The Replace turns "= null" into "is null",
            // because in SQL "= null" never matches a row.
            SqlDataReader CrudReader = await Utils.I( "InvoiceBatch", insertFields.Substring(2) /* Removes first comma */, insertFieldsValues.Substring(2) /* Removes first comma */, updateClauseSetter.Substring(2) /* Removes first comma */, updateClauseFields.Substring(5).Replace("= null", "is null") );
            return DTO.InvoiceBatch( CrudReader );
        }

        public static async Task<int> Delete(InvoiceBatch model)
        {
            await BusinessLogic.ValidateBeforePost( model, ErpWeb.Services.MyCode.Utils.CrudAction.Delete );
            string whereClause = "";
            string entryID = "";
            // The result of the one-argument Update is discarded. It is awaited so that it runs,
            // and any exception it raises stops the delete, before Utils.M is called.
            await Update( model );
            entryID = model.EntryID.ToString(CultureInfo.InvariantCulture);
            // The "null" fallback keeps the condition well formed for empty text, and the Replace
            // below then turns "EntryID = null" into "EntryID is null".
            if (string.IsNullOrEmpty(entryID)) entryID = "null";
            whereClause = whereClause + " and EntryID = " + entryID;
            return await Utils.M( "InvoiceBatch", whereClause.Substring(5).Replace("= null", "is null") );
        }

        /// <summary>
        /// Sends only the fields whose SQL text differs from the baseline row. CreatedBy and
        /// CreatedOn are never compared, so this method cannot change them. It returns null without
        /// calling Utils.K when nothing differs.
        /// </summary>
        public static async Task<List<InvoiceBatch>> Update(InvoiceBatch model, string updateMask)
        {
            await BusinessLogic.ValidateBeforePost( model, ErpWeb.Services.MyCode.Utils.CrudAction.Edit );
            string updateClauseSetter = "";
            string whereClause = "";

            // The one-argument Update overload supplies the baseline row, and every comparison
            // below is made against its fields.
            InvoiceBatch oldModel = await Update( model );
            string model_EntryID = valNull(model.EntryID.ToString(CultureInfo.InvariantCulture), true);
            whereClause = whereClause + " and EntryID = " + model_EntryID;

            string model_BatchRef = valNull(model.BatchRef);
            string old_BatchRef = "";
            old_BatchRef = valNull(oldModel.BatchRef);
            // Values are compared as valNull text, so two values count as equal when they render
            // to the same SQL. Example: if only IsClosed changes, the SET list is ", IsClosed =
            // <new text>", which becomes "IsClosed = <new text>" after Substring(2).
            if(model_BatchRef != old_BatchRef )updateClauseSetter = updateClauseSetter + ", BatchRef = " + model_BatchRef ;
            string model_IsClosed = valNull(model.IsClosed.ToString(), true);
            string old_IsClosed = valNull(oldModel.IsClosed.ToString(), true);
            if(model_IsClosed != old_IsClosed )updateClauseSetter = updateClauseSetter + ", IsClosed = " + model_IsClosed ;
            string model_ClosedDate = valNull(model.ClosedDate.ToDateString());
            string old_ClosedDate = valNull(oldModel.ClosedDate.ToDateString());
            if(model_ClosedDate != old_ClosedDate )updateClauseSetter = updateClauseSetter + ", ClosedDate = " + model_ClosedDate ;
            string model_UpdatedBy = valNull(model.UpdatedBy.ToString(), true);
            string old_UpdatedBy = valNull(oldModel.UpdatedBy.ToString(), true);
            if(model_UpdatedBy != old_UpdatedBy )updateClauseSetter = updateClauseSetter + ", UpdatedBy = " + model_UpdatedBy ;
            string model_UpdatedOn = valNull(model.UpdatedOn.ToDateString());
            string old_UpdatedOn = valNull(oldModel.UpdatedOn.ToDateString());
            if(model_UpdatedOn != old_UpdatedOn )updateClauseSetter = updateClauseSetter + ", UpdatedOn = " + model_UpdatedOn ;
            string model_IsDeleted = valNull(model.IsDeleted.ToString(), true);
            string old_IsDeleted = valNull(oldModel.IsDeleted.ToString(), true);
            if(model_IsDeleted != old_IsDeleted )updateClauseSetter = updateClauseSetter + ", IsDeleted = " + model_IsDeleted ;

            if(updateClauseSetter == "")return null;
            // The where clause " and EntryID = 5" is cut to "EntryID = 5" by Substring(5).
            SqlDataReader CrudReader = await Utils.K( "InvoiceBatch", updateClauseSetter.Substring(2) /* Removes first comma */, whereClause.Substring(5).Replace("= null", "is null") );
            return DTO.InvoiceBatch( CrudReader );
        }

    }
}
