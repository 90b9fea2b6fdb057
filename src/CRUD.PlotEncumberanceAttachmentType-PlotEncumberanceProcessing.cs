/*
 * Instance methods on CRUD for attachment types (reads only) and for processing steps of a plot
 * encumbrance (create, update, delete). Reads append to the model's ALL query and map through DTO.
 * Writes call BusinessLogic.ValidateBeforePost first. Update and delete then load the stored
 * processing row through GetStoredPlotEncumberanceProcessing, which throws unless exactly one row
 * exists. Create passes names, values, assignments and a match condition to Utils.I, update sends
 * only changed columns to Utils.K, and delete passes an EntryID condition to Utils.M.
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
        #region PlotEncumberanceAttachmentType

        public async Task<List<PlotEncumberanceAttachmentType>> ReadPlotEncumberanceAttachmentType(string sortDirection, int skip, int take)
        {
            // sortDirection, skip and take are handed to ALL in that order, and ALL builds the
            // SQL.
            var dr = await Utils.GetDataReaderAsync(Models.PlotEncumberanceAttachmentType.ALL(sortDirection, skip, take));
            return DTO.PlotEncumberanceAttachmentType(dr);
        }

        public async Task<List<PlotEncumberanceAttachmentType>> ReadPlotEncumberanceAttachmentType(string sortDirection, int skip, int take, string where)
        {
            // where is appended directly after the ALL query, so it must pass IsFilterCondition
            // and supply its own keyword and leading space.
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            var dr = await Utils.GetDataReaderAsync(Models.PlotEncumberanceAttachmentType
                .ALL(sortDirection, skip, take) + where);
            return DTO.PlotEncumberanceAttachmentType(dr);
        }

        public async Task<List<PlotEncumberanceAttachmentType>> ReadPlotEncumberanceAttachmentType(string sortDirection, string where, int EntryID, int skip, int take)
        {
            // Here the code adds " WHERE " itself and then the id condition, so where is a bare
            // condition. For where "IsDeleted=0" and EntryID 3, the tail is " WHERE IsDeleted=0
            // AND EntryID = 3".
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            var dr = await Utils.GetDataReaderAsync(Models.PlotEncumberanceAttachmentType
                .ALL(sortDirection, skip, take) + " WHERE " + where
                + " AND EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.PlotEncumberanceAttachmentType(dr);
        }

        #endregion

        #region PlotEncumberanceProcessing

        public async Task<List<PlotEncumberanceProcessing>> CreatePlotEncumberanceProcessing(PlotEncumberanceProcessing obj)
        {
            // Validation runs before any SQL text is built, so a rejected object never reaches
            // Utils.I.
            await BusinessLogic.ValidateBeforePost(obj, MyCode.Utils.CrudAction.Create);

            var FieldName = "";
            var FieldValue = "";
            var Assignment = "";
            var VM = "";
            string fieldVal;


            // Four strings grow together: FieldName with bracketed columns, FieldValue with values
            // in the same order, Assignment with column = value pairs, and VM with an AND-joined
            // match condition.
            fieldVal = Utils.valNull(obj.PlotEncumberanceFK.ToString(CultureInfo.InvariantCulture), true);
            FieldValue += ", " + fieldVal;
            Assignment += ", [PlotEncumberanceFK] = " + fieldVal;
            FieldName += ", [PlotEncumberanceFK]";
            VM += " AND PlotEncumberanceFK = " + fieldVal;

            fieldVal = Utils.valNull(obj.PlotEncumberanceProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            FieldValue += ", " + fieldVal;
            Assignment += ", [PlotEncumberanceProcessingActionFK] = " + fieldVal;
            FieldName += ", [PlotEncumberanceProcessingActionFK]";
            VM += " AND PlotEncumberanceProcessingActionFK = " + fieldVal;

            fieldVal = Utils.valNull(obj.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            FieldValue += ", " + fieldVal;
            Assignment += ", [ActionBy] = " + fieldVal;
            FieldName += ", [ActionBy]";
            VM += " AND ActionBy = " + fieldVal;

            fieldVal = Utils.valNull(Utils.ToDateString(obj.DateStarted));
            FieldValue += ", " + fieldVal;
            Assignment += ", [DateStarted] = " + fieldVal;
            FieldName += ", [DateStarted]";
            VM += " AND DateStarted = " + fieldVal;

            // Only the two foreign keys, ActionBy and DateStarted go into VM. The completion date,
            // notes and audit columns are not part of the match condition.
            fieldVal = Utils.valNull(Utils.ToDateString(obj.DateCompleted));
            FieldValue += ", " + fieldVal;
            Assignment += ", [DateCompleted] = " + fieldVal;
            FieldName += ", [DateCompleted]";

            fieldVal = Utils.valNull(obj.Notes);
            FieldValue += ", " + fieldVal;
            Assignment += ", [Notes] = " + fieldVal;
            FieldName += ", [Notes]";

            fieldVal = Utils.valNull(obj.CreatedBy.ToString(), true);
            FieldValue += ", " + fieldVal;
            Assignment += ", [CreatedBy] = " + fieldVal;
            FieldName += ", [CreatedBy]";

            fieldVal = Utils.valNull(Utils.ToDateString(obj.CreatedOn));
            FieldValue += ", " + fieldVal;
            Assignment += ", [CreatedOn] = " + fieldVal;
            FieldName += ", [CreatedOn]";

            // UpdatedBy and UpdatedOn start as NULL and IsDeleted as 0, regardless of the incoming
            // object.
            fieldVal = "NULL";
            FieldValue += ", " + fieldVal;
            Assignment += ", [UpdatedBy] = " + fieldVal;
            FieldName += ", [UpdatedBy]";

            fieldVal = "NULL";
            FieldValue += ", " + fieldVal;
            Assignment += ", [UpdatedOn] = " + fieldVal;
            FieldName += ", [UpdatedOn]";

            fieldVal = "0";
            FieldValue += ", " + fieldVal;
            Assignment += ", [IsDeleted] = " + fieldVal;
            FieldName += ", [IsDeleted]";

            // Substring(2) removes the leading ", " from the three lists and Substring(5) the
            // leading " AND " from VM. The Replace only puts a line break after any ", " in VM.
            var dr = await Utils.I("PlotEncumberanceProcessing", FieldName.Substring(2), FieldValue.Substring(2),
                Assignment.Substring(2), VM.Substring(5).Replace(", ", ", \r\n"));

            return DTO.PlotEncumberanceProcessing(dr);
        }


        /// <summary>
        /// Checks only that exactly one stored row has the object's EntryID. No row-version or
        /// rights comparison is made here.
        /// </summary>
        private static async Task<PlotEncumberanceProcessing> GetStoredPlotEncumberanceProcessing(PlotEncumberanceProcessing obj)
        {
            List<PlotEncumberanceProcessing> list = await CRUD.PlotEncumberanceProcessing(obj.EntryID);
            if (list == null || list.Count != 1) throw new Exception("The record does not exist.");
            return list[0];
        }

        public async Task<List<PlotEncumberanceProcessing>> UpdatePlotEncumberanceProcessing(PlotEncumberanceProcessing obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, MyCode.Utils.CrudAction.Edit);

            var Assignment = "";
            var VM = "";
            string fieldVal;
            string o3Val;


            // o3 is the stored row. Every field below is compared against it as formatted text.
            var o3 = await GetStoredPlotEncumberanceProcessing(obj);

            fieldVal = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // VM holds "EntryID : n" rather than an SQL condition. After Substring(2) drops the
            // leading ", ", it becomes Utils.K's third argument.
            VM += ", EntryID : " + fieldVal;

            fieldVal = Utils.valNull(obj.PlotEncumberanceFK.ToString(CultureInfo.InvariantCulture), true);
            o3Val = Utils.valNull(o3.PlotEncumberanceFK.ToString(CultureInfo.InvariantCulture), true);
            // A column is added to Assignment only when its formatted value differs from the
            // stored one. CreatedBy and CreatedOn are never compared, so an update cannot change
            // them.
            if (fieldVal != o3Val)
            {
                Assignment += ", [PlotEncumberanceFK] = " + fieldVal;
            }

            fieldVal = Utils.valNull(obj.PlotEncumberanceProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            o3Val = Utils.valNull(o3.PlotEncumberanceProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            if (fieldVal != o3Val)
            {
                Assignment += ", [PlotEncumberanceProcessingActionFK] = " + fieldVal;
            }

            fieldVal = Utils.valNull(obj.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            o3Val = Utils.valNull(o3.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            if (fieldVal != o3Val)
            {
                Assignment += ", [ActionBy] = " + fieldVal;
            }

            fieldVal = Utils.valNull(Utils.ToDateString(obj.DateStarted));
            o3Val = Utils.valNull(Utils.ToDateString(o3.DateStarted));
            if (fieldVal != o3Val)
            {
                Assignment += ", [DateStarted] = " + fieldVal;
            }

            fieldVal = Utils.valNull(Utils.ToDateString(obj.DateCompleted));
            o3Val = Utils.valNull(Utils.ToDateString(o3.DateCompleted));
            if (fieldVal != o3Val)
            {
                Assignment += ", [DateCompleted] = " + fieldVal;
            }

            fieldVal = Utils.valNull(obj.Notes);
            o3Val = Utils.valNull(o3.Notes);
            if (fieldVal != o3Val)
            {
                Assignment += ", [Notes] = " + fieldVal;
            }

            fieldVal = Utils.valNull(obj.UpdatedBy.ToString(), true);
            o3Val = Utils.valNull(o3.UpdatedBy.ToString(), true);
            if (fieldVal != o3Val)
            {
                Assignment += ", [UpdatedBy] = " + fieldVal;
            }

            fieldVal = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
            o3Val = Utils.valNull(Utils.ToDateString(o3.UpdatedOn));
            if (fieldVal != o3Val)
            {
                Assignment += ", [UpdatedOn] = " + fieldVal;
            }

            fieldVal = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            o3Val = Utils.valNull(o3.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (fieldVal != o3Val)
            {
                Assignment += ", [IsDeleted] = " + fieldVal;
            }

            // With no changed column, no database call is made and the result is null rather than
            // an empty list.
            if (Assignment == "")
            {
                return null;
            }
            else
            {
                var dr = await Utils.K("PlotEncumberanceProcessing", Assignment.Substring(2),
                    VM.Substring(2).Replace(", ", ", \r\n"));

                return DTO.PlotEncumberanceProcessing(dr);
            }
        }


        public async Task<int> DeletePlotEncumberanceProcessing(PlotEncumberanceProcessing obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, MyCode.Utils.CrudAction.Delete);

            var vm = "";

            // o3 is not used further. The lookup makes the delete throw when the row does not
            // exist.
            var o3 = await GetStoredPlotEncumberanceProcessing(obj);

            var fieldVal = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(fieldVal)) { fieldVal = "NULL"; }
            // EntryID formats as a plain number. For 15, Substring(5) leaves "EntryID = 15" as the
            // condition passed to Utils.M, whose integer is returned.
            vm += " AND EntryID = " + fieldVal;

            return await Utils.M("PlotEncumberanceProcessing", vm.Substring(5).Replace(", ", ", \r\n"));
        }

        #endregion

    }
}
