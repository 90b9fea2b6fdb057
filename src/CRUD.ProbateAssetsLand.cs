/*
 * Creates, updates, deletes and reads the land assets of a probate. Writes first pass
 * BusinessLogic.ValidateBeforePost. Update and Delete then call ReadForChange, which reloads the
 * row by EntryID and throws on a missing row, a changed SysRowVersion or a refused edit right
 * before any write text goes out. Each write builds separator-led fragments, cuts the first
 * separator off with Substring and hands them to Utils.I, Utils.K or Utils.M. The resulting reader
 * is turned into a list by DTO.ProbateAssetsLand.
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
        /// Builds parallel strings per field: parameter names in Data, values in Values, and
        /// db_type-tagged assignments in Sets. Only ProbateFK and PlotFK also join the AND-led
        /// match in Columns. If valNull yields 4 and 9, the match becomes ProbateFK = 4 AND PlotFK
        /// = 9 after Substring(5).
        /// </summary>
        public static async Task<List<ProbateAssetsLand>?> Create(ProbateAssetsLand ProbateAssetsLand)
        {
            await BusinessLogic.ValidateBeforePost(ProbateAssetsLand, Utils.CrudAction.Create);
            string Data = "", Columns = "", Entry = "", Values = "", Sets = "";
            Entry = ProbateAssetsLand.ProbateFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            Columns += " AND ProbateFK = " + Entry;
            Values += ", " + Entry;
            Data += ", @ProbateFK";
            Sets += ", ProbateFK=<ProbateFK db_type='INT'>" + Entry;
            Entry = ProbateAssetsLand.PlotFK.ToString(CultureInfo.InvariantCulture).valNull(true); Columns += " AND PlotFK = " + Entry; Values += ", " + Entry; Data += ", @PlotFK"; Sets += ", PlotFK=<PlotFK db_type='NVARCHAR'>" + Entry;
            Entry = ProbateAssetsLand.CurrentValuation.ToString(CultureInfo.InvariantCulture).valNull(true); Values += ", " + Entry; Data += ", @CurrentValuation"; Sets += ", CurrentValuation=<CurrentValuation db_type='INT'>" + Entry;
            Entry = ProbateAssetsLand.Notes.valNull(); Values += ", " + Entry; Data += ", @Notes"; Sets += ", Notes=<Notes db_type='NVARCHAR'>" + Entry;
            Entry = ProbateAssetsLand.ProbateAttachmentFK.ToString().valNull(true); Values += ", " + Entry; Data += ", @ProbateAttachmentFK"; Sets += ", ProbateAttachmentFK=<ProbateAttachmentFK db_type='INT'>" + Entry;
            Entry = ProbateAssetsLand.CreatedBy.ToString().valNull(true); Values += ", " + Entry; Data += ", @CreatedBy"; Sets += ", CreatedBy=<CreatedBy db_type='INT'>" + Entry;
            Entry = ProbateAssetsLand.CreatedOn.ToDateString().valNull(); Values += ", " + Entry; Data += ", @CreatedOn"; Sets += ", CreatedOn=<CreatedOn db_type='DATETIME'>" + Entry;
            // UpdatedBy, UpdatedOn and IsDeleted are fixed to the text 0 for a new row instead of
            // being taken from the argument.
            Entry = "0"; Values += ", " + Entry; Data += ", @UpdatedBy"; Sets += ", UpdatedBy=<UpdatedBy db_type='INT'>" + Entry;
            Entry = "0"; Values += ", " + Entry; Data += ", @UpdatedOn"; Sets += ", UpdatedOn=<UpdatedOn db_type='DATETIME'>" + Entry;
            Entry = "0"; Values += ", " + Entry; Data += ", @IsDeleted"; Sets += ", IsDeleted=<IsDeleted db_type='BIT'>" + Entry;
            // Substring(2) removes the leading comma and space from Data, Values and Sets.
            // Substring(5) removes the leading space and AND from Columns. None of them is empty,
            // since every field is appended unconditionally.
            return DTO.ProbateAssetsLand(await Utils.I("usp_ProbateAssetsLand_Update", Data.Substring(2), Values.Substring(2), Sets.Substring(2), Columns.Substring(5).Replace("Created", "Updated")));
        }
        /// <summary>
        /// Compares each field of the argument with the stored copy dbDR after the same valNull or
        /// ToDateString formatting, and adds an assignment only where they differ. For example, if
        /// only Notes changed, Sets ends up holding just the Notes assignment. CreatedBy and
        /// CreatedOn are never compared, so they stay as stored.
        /// </summary>
        public static async Task<List<ProbateAssetsLand>?> Update(ProbateAssetsLand ProbateAssetsLand)
        {
            await BusinessLogic.ValidateBeforePost(ProbateAssetsLand, Utils.CrudAction.Edit);
            string Sets = "", Entry1 = "", Entry2 = "", Where = "";
            // Must run before the comparisons, because it supplies the stored values and throws on
            // a missing row, a changed version or a refused right.
            var dbDR = await ReadForChange(ProbateAssetsLand);
            Entry1 = ProbateAssetsLand.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true); Where = " AND EntryID=@EntryID" + Entry1;
            Entry1 = ProbateAssetsLand.ProbateFK.ToString(CultureInfo.InvariantCulture).valNull(true); Entry2 = dbDR.ProbateFK.ToString(CultureInfo.InvariantCulture).valNull(true); if (Entry1 != Entry2) Sets += ", ProbateFK=<ProbateFK db_type='INT'>" + Entry1;
            Entry1 = ProbateAssetsLand.PlotFK.ToString(CultureInfo.InvariantCulture).valNull(true); Entry2 = dbDR.PlotFK.ToString(CultureInfo.InvariantCulture).valNull(true); if (Entry1 != Entry2) Sets += ", PlotFK=<PlotFK db_type='NVARCHAR'>" + Entry1;
            Entry1 = ProbateAssetsLand.CurrentValuation.ToString(CultureInfo.InvariantCulture).valNull(true); Entry2 = dbDR.CurrentValuation.ToString(CultureInfo.InvariantCulture).valNull(true); if (Entry1 != Entry2) Sets += ", CurrentValuation=<CurrentValuation db_type='INT'>" + Entry1;
            Entry1 = ProbateAssetsLand.Notes.valNull(); Entry2 = dbDR.Notes.valNull(); if (Entry1 != Entry2) Sets += ", Notes=<Notes db_type='NVARCHAR'>" + Entry1;
            Entry1 = ProbateAssetsLand.ProbateAttachmentFK.ToString().valNull(true); Entry2 = dbDR.ProbateAttachmentFK.ToString().valNull(true); if (Entry1 != Entry2) Sets += ", ProbateAttachmentFK=<ProbateAttachmentFK db_type='INT'>" + Entry1;
            Entry1 = ProbateAssetsLand.UpdatedBy.ToString().valNull(true); Entry2 = dbDR.UpdatedBy.ToString().valNull(true); if (Entry1 != Entry2) Sets += ", UpdatedBy=<UpdatedBy db_type='INT'>" + Entry1;
            Entry1 = ProbateAssetsLand.UpdatedOn.ToDateString().valNull(); Entry2 = dbDR.UpdatedOn.ToDateString().valNull(); if (Entry1 != Entry2) Sets += ", UpdatedOn=<UpdatedOn db_type='DATETIME'>" + Entry1;
            Entry1 = ProbateAssetsLand.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true); Entry2 = dbDR.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true); if (Entry1 != Entry2) Sets += ", IsDeleted=<IsDeleted db_type='BIT'>" + Entry1;
            // With no differing field, Utils.K is never called and the result is null.
            if (Sets == "") return null;
            return DTO.ProbateAssetsLand(await Utils.K("usp_ProbateAssetsLand_Update", Sets.Substring(2), Where.Substring(5).Replace("Created", "Updated")));
        }
        /// <summary>
        /// ReadForChange is awaited only for its exceptions. Its returned row is discarded, only
        /// EntryID reaches Utils.M, and that call's int result is returned.
        /// </summary>
        public static async Task<int> Delete(ProbateAssetsLand ProbateAssetsLand)
        {
            await BusinessLogic.ValidateBeforePost(ProbateAssetsLand, Utils.CrudAction.Delete);
            string where = "", entryID = ""; await ReadForChange(ProbateAssetsLand);
            entryID = ProbateAssetsLand.EntryID.ToString(CultureInfo.InvariantCulture); if (String.IsNullOrEmpty(entryID)) entryID = "";
            where += " AND EntryID=@EntryID" + entryID;
            return await Utils.M("usp_ProbateAssetsLand_Update", where.Substring(5).Replace("Created", "Updated"));
        }
        /// <summary>
        /// Loads the stored row through the int overload of ProbateAssetsLand and throws with an
        /// empty message unless exactly one row comes back with an equal SysRowVersion. If
        /// UpdatedBy and CreatedBy are both set and differ, a non-empty DTO.Config result for the
        /// updater allows the change at once. Otherwise, if the creator's UserData entry is active
        /// and not deleted, the first cell from Utils.GetDTAsync must exist and not be 0. For
        /// example, UpdatedBy 5 with CreatedBy 9, no config, an active creator and a 0 cell means a
        /// throw.
        /// </summary>
        private static async Task<ProbateAssetsLand> ReadForChange(ProbateAssetsLand record)
        {
            List<ProbateAssetsLand>? records = await CRUD.ProbateAssetsLand(record.EntryID);
            if (records == null || records.Count != 1) throw new Exception("");
            ProbateAssetsLand dbRecord = records[0];
            if (dbRecord.SysRowVersion != record.SysRowVersion) throw new Exception("");
            if (record.UpdatedBy.HasValue && dbRecord.CreatedBy.HasValue && dbRecord.CreatedBy.Value != record.UpdatedBy.Value)
            {
                List<Config>? config = await DTO.Config("" + record.UpdatedBy.Value.ToString() + "");
                if (config != null && config.Count > 0) return dbRecord;
                List<UserData>? users = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "" + Utils.GetSessionValue(Sessions.SessionID, "0") + "" + dbRecord.CreatedBy.Value.ToString() + "" + 1.ToString() + "" + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var rights = await Utils.GetDTAsync("" + record.UpdatedBy.Value.ToString() + ", " + dbRecord.CreatedBy.Value.ToString() + "", false, "", "");
                    if (rights == null || rights.Rows.Count == 0 || rights.Rows[0][0].ToString() == "0") throw new Exception("");
                }
            }
            return dbRecord;
        }
        /// <summary>
        /// Reads the first page at the default page number and size, with an empty filter.
        /// </summary>
        public static async Task<List<ProbateAssetsLand>?> ProbateAssetsLand()
        {
            SqlDataReader? SqlDataReader = await Utils.V(Models.ProbateAssetsLand.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ProbateAssetsLand(SqlDataReader);
        }
        /// <summary>
        /// ReadForChange uses this overload to fetch the row it checks.
        /// </summary>
        public static async Task<List<ProbateAssetsLand>?> ProbateAssetsLand(int EntryID)
        {
            SqlDataReader? SqlDataReader = await Utils.V("" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ProbateAssetsLand(SqlDataReader);
        }
    }
}
