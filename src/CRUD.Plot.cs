/*
 * Reads and lists Plot records and inserts PlotAttachment rows for the CRUD partial class. Each
 * method builds SQL text by concatenation and passes it to Utils.V or Utils.I, and DTO.Plot or
 * DTO.PlotAttachment turns the returned reader into a list. Update(Plot) writes nothing: it
 * re-reads the stored row by EntryID, rejects a SysRowVersion mismatch, and, when the editor is
 * not the creator, consults Config, UserData and Location before returning the stored row. The
 * paged overloads differ only in what they append to the text from Plot.ALL, and one of them
 * checks its filter with IsFilterCondition first. Create(PlotAttachment) runs
 * BusinessLogic.ValidateBeforePost, then fills its column, value, update and key lists side by
 * side.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    // ReSharper disable once InconsistentNaming
    public partial class CRUD
    {
        // ReSharper disable once InconsistentNaming
        public static async System.Threading.Tasks.Task<Plot> Update(Plot Plot)
        {
            // Reloads the stored row by the incoming EntryID. Any count other than exactly one,
            // whether none or a duplicate, throws, so the version check below always compares
            // against a single record.
            List<Plot> collection = await CRUD.Plot(Plot.EntryID);
            if (collection == null || collection.Count != 1) throw new Exception("Unexpected error: Systme couldn't get Database record");

            Plot _Plot = collection[0];
            // This is optimistic concurrency. The caller must send back the SysRowVersion it
            // loaded, and any difference from the stored value rejects the edit before any
            // permission lookup is made.
            if (_Plot.SysRowVersion != Plot.SysRowVersion) throw new Exception("CONCURRENCY ERROR: Record has been saved by another user while you were editing.");

            // The permission checks run only when UpdatedBy and the stored CreatedBy are both set
            // and differ. An edit by the creator, or one with either id missing, goes straight to
            // returning the stored row.
            if (Plot.UpdatedBy.HasValue && _Plot.CreatedBy.HasValue && _Plot.CreatedBy.Value != Plot.UpdatedBy.Value)
            {
                // If Config has a row for the updating user with ItemKey HasSuperAccess and
                // ItemValue '1', every remaining check is skipped.
                List<Config> cnfg = await DTO.Config("UserEntryID=" + Plot.UpdatedBy.Value + " AND ItemKey='HasSuperAccess' AND ItemValue='1'");
                if (cnfg == null || cnfg.Count == 0)
                {
                    // Looks up the session user. The UserEntryID session value is split on commas
                    // by string_split, and a missing session value becomes the literal text null.
                    // Rows whose LocationFK equals the creator id are excluded, and LocationFK
                    // must be greater than 1.
                    List<UserData> user = await DTO.UserData("EntryId IN (SELECT lt.Value field FROM string_split('" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + "',',')AS lt)AND SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "' AND LocationFK<>" + _Plot.CreatedBy.Value + " AND LocationFK>" + 1);
                    // If no active, undeleted user comes back, the Location check is skipped and
                    // the stored row is returned.
                    if (user != null && user.Count > 0 && user[0].IsActive && !user[0].IsDeleted)
                    {
                        // Returns a row holding 1 when the updater's or creator's Location has a
                        // LocationTypeFK listed in the Config value SHCL_LocationTypeFK. Both
                        // sides are wrapped in commas, so an ItemValue of '2,3' becomes ',2,3,,',
                        // which contains ',3,'. An ItemValue of '13' gives ',13,,', which does
                        // not.
                        DataTable dtSH = await MyCode.Utils.GetDTAsync("SELECT distinct 1 FROM Location l WHERE (l.EntryID=" + Plot.UpdatedBy.Value + " OR l.EntryID=" + _Plot.CreatedBy.Value + ") AND charindex(',' + CONVERT(nvarchar,l.LocationTypeFK) + ',', ',' + (SELECT TOP 1 ItemValue + ',' FROM dbo.Config WHERE ItemKey='SHCL_LocationTypeFK') + ',') <> 0");
                        // Any outcome other than a first cell of 1 (no table, no rows or another
                        // value) is reported as a concurrency error tagged SHCL.
                        if (dtSH == null || dtSH.Rows.Count == 0 || dtSH.Rows[0][0].ToString() != "1") throw new Exception("CONCURRENCY ERROR: Record has been saved by another user while you were editing. || SHCL");
                    }
                }
            }
            // Returns the database copy, not the argument, so callers work with the stored values.
            return _Plot;
        }
        /// <summary>
        /// Returns the unfiltered list. Plot.ALL gets an empty condition and the default page
        /// number and page size.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<Plot>> Plot()
        {
            List<Plot> collection = null;
            SqlDataReader reader = await MyCode.Utils.V(ErpWeb.Services.Models.Plot.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            collection = DTO.Plot(reader);
            return collection;
        }

        /// <summary>
        /// Reads every column of the row with this EntryID. The id is formatted with the invariant
        /// culture, and the result stays a list so that Update can check that it holds exactly one
        /// element.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<Plot>> Plot(int EntryID)
        {
            List<Plot> collection = null;
            SqlDataReader reader =
                    await MyCode.Utils.V("SELECT [EntryID],[PlotName],[PlotNo],[MauzaFK],[SectorFK],[PlanType],[PlanNo],[PlanAddress],[Measurement],[SRO],[DocumentNo],[DocumentDate],[PSNo],[AreaNote],[LocationNote],[OwnerLand_OwnerAll],[OwnerLand_LandType],[OwnerLand_PlotOwner],[OwnerLand_RSPlotNo],[OwnerLand_RSTotalMaanPlot],[OwnerLand_RSKhotian],[OwnerLand_KhotianType],[OwnerLand_KhotianNo],[OwnerLand_KhotianOwner],[OwnerLand_SAPlotNo],[OwnerLand_SATotalMaanPlot],[OwnerLand_SAKhotian],[OwnerLand_SATotalOwner],[OwnerLand_BSPlotNo],[OwnerLand_BSTotalMaanPlot],[OwnerLand_BSKhotian],[OwnerLand_BSTotalOwner],[OwnerLand_CSPlotNo],[OwnerLand_CSTotalMaanPlot],[OwnerLand_CSKhotian],[OwnerLand_CSTotalOwner],[OwnerLand_Note],[PlotStatus],[IsActive],[IsDeleted],[CreatedBy],[CreatedOn],[LastUpdatedBy],[LastUpdatedOn],[SysRowVersion] FROM [Plot] WHERE [EntryID]=" + EntryID.ToString(CultureInfo.InvariantCulture));
            collection = DTO.Plot(reader);
            return collection;
        }

        /// <summary>
        /// FilterID and SearchText become the two arguments of pagination_plot. For either one, the
        /// text "null" in any case is let through as is. Otherwise FilterID must parse as an int
        /// and SearchText must be at most 50 characters. A null string throws at ToLower.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<Plot>> Pagination(string FilterID, string SearchText)
        {
            List<Plot> collection = null;
            if (FilterID.ToLower() != "null" && !int.TryParse(FilterID, out _)) throw new Exception("Invalid int param 'SearchText'.");
            if (SearchText.ToLower() != "null" && SearchText.Length > 50) throw new Exception("SearchText value is too long. Please keep length within 50 characters.");

            // FilterID is inserted unquoted because it is either an integer or the word null.
            // SearchText goes through SingleQuotesExceptNull.
            SqlDataReader reader =
                    await MyCode.Utils.V("EXEC dbo.pagination_plot " + FilterID + "," + MyCode.Utils.SingleQuotesExceptNull(SearchText));
            collection = DTO.Plot(reader);
            return collection;
        }
        /// <summary>
        /// Works like the parameterless list, but uses the caller's condition and paging.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<Plot>> Paginationgg(string WhereCondition, int pageIndex, int pageSize)
        {
            List<Plot> collection = null;
            SqlDataReader reader =
                    await MyCode.Utils.V(ErpWeb.Services.Models.Plot.ALL(WhereCondition, pageIndex, pageSize));
            collection = DTO.Plot(reader);
            return collection;
        }
        public static async System.Threading.Tasks.Task<List<Plot>> Pagination(string WhereCondition, string SearchText, int SearchFrom, int pageIndex, int pageSize)
        {
            List<Plot> collection = null;
            SqlDataReader reader =
                    await MyCode.Utils.V(ErpWeb.Services.Models.Plot.ALL(WhereCondition, pageIndex, pageSize) + " " + SearchText + "{PlotName,PlotNo," + SearchFrom.ToString(CultureInfo.InvariantCulture));
            collection = DTO.Plot(reader);
            return collection;
        }
        /// <summary>
        /// SearchText must pass IsFilterCondition. It is then appended directly after the Plot.ALL
        /// text with no separator, so it must bring its own leading space or keyword.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<Plot>> Pagination(string WhereCondition, int pageIndex, int pageSize, string SearchText)
        {
            if (!IsFilterCondition(SearchText)) throw new Exception("Invalid filter");
            List<Plot> collection = null;
            SqlDataReader reader =
                    await MyCode.Utils.V(ErpWeb.Services.Models.Plot.ALL(WhereCondition, pageIndex, pageSize) + SearchText);
            collection = DTO.Plot(reader);
            return collection;
        }
        public static async System.Threading.Tasks.Task<List<PlotAttachment>> Create(PlotAttachment PlotAttachment)
        {

            await BusinessLogic.ValidateBeforePost(PlotAttachment, MyCode.Utils.CrudAction.Create);

            System.Text.StringBuilder FieldNames, FieldValues, UpdateClause, WhereClause;
            String PlotFK;
            String Filename, FileSize, MimeType, Notes, AttachmentType, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, SysRowVersion;

            FieldNames = new System.Text.StringBuilder();
            FieldValues = new System.Text.StringBuilder();
            UpdateClause = new System.Text.StringBuilder();
            WhereClause = new System.Text.StringBuilder();

            // Each field is rendered once by valNull, and that text feeds up to four builders: the
            // column name, the value, a "column=value" pair, and an AND condition. Only PlotFK and
            // Filename go into the key clause. The true argument is passed for the fields
            // converted from numbers and ids, and omitted for the text and date fields.
            PlotFK = MyCode.Utils.valNull(PlotAttachment.PlotFK.ToString(CultureInfo.InvariantCulture), true); FieldNames.Append(", [PlotFK]"); FieldValues.Append(", " + PlotFK); UpdateClause.Append(", [PlotFK]=" + PlotFK); WhereClause.Append(" AND [PlotFK]=" + PlotFK);
            Filename = MyCode.Utils.valNull(PlotAttachment.Filename); FieldNames.Append(", [Filename]"); FieldValues.Append(", " + Filename); UpdateClause.Append(", [Filename]=" + Filename); WhereClause.Append(" AND [Filename]=" + Filename);
            FileSize = MyCode.Utils.valNull(PlotAttachment.FileSize.ToString(), true); FieldNames.Append(", [FileSize]"); FieldValues.Append(", " + FileSize); UpdateClause.Append(", [FileSize]=" + FileSize);
            MimeType = MyCode.Utils.valNull(PlotAttachment.MimeType); FieldNames.Append(", [MimeType]"); FieldValues.Append(", " + MimeType); UpdateClause.Append(", [MimeType]=" + MimeType);
            Notes = MyCode.Utils.valNull(PlotAttachment.Notes); FieldNames.Append(", [Notes]"); FieldValues.Append(", " + Notes); UpdateClause.Append(", [Notes]=" + Notes);
            AttachmentType = MyCode.Utils.valNull(PlotAttachment.AttachmentType.ToString(), true); FieldNames.Append(", [AttachmentType]"); FieldValues.Append(", " + AttachmentType); UpdateClause.Append(", [AttachmentType]=" + AttachmentType);
            CreatedBy = MyCode.Utils.valNull(PlotAttachment.CreatedBy.ToString(), true); FieldNames.Append(", [CreatedBy]"); FieldValues.Append(", " + CreatedBy); UpdateClause.Append(", [CreatedBy]=" + CreatedBy);
            CreatedOn = MyCode.Utils.valNull(MyCode.Utils.ToDateString(PlotAttachment.CreatedOn)); FieldNames.Append(", [CreatedOn]"); FieldValues.Append(", " + CreatedOn); UpdateClause.Append(", [CreatedOn]=" + CreatedOn);
            // A new row always starts with UpdatedBy and UpdatedOn as SQL null and SysRowVersion
            // 1, whatever the incoming object holds.
            UpdatedBy = "null"; FieldNames.Append(", [UpdatedBy]"); FieldValues.Append(", " + UpdatedBy); UpdateClause.Append(", [UpdatedBy]=" + UpdatedBy);
            UpdatedOn = "null"; FieldNames.Append(", [UpdatedOn]"); FieldValues.Append(", " + UpdatedOn); UpdateClause.Append(", [UpdatedOn]=" + UpdatedOn);
            SysRowVersion = "1"; FieldNames.Append(", [SysRowVersion]"); FieldValues.Append(", " + SysRowVersion); UpdateClause.Append(", [SysRowVersion]=" + SysRowVersion);

            // Every builder entry starts with ", ", so Substring(2) drops the first separator. The
            // key clause starts with " AND ", so Substring(5) drops that, giving "[PlotFK]=… AND
            // [Filename]=…". All four builders receive entries above, so no Substring call meets
            // an empty string.
            SqlDataReader reader =
                    await MyCode.Utils.I("PlotAttachment", FieldNames.ToString().Substring(2), FieldValues.ToString().Substring(2), UpdateClause.ToString().Substring(2), WhereClause.ToString().Substring(5).Replace(", ", ","));
            List<PlotAttachment> collection = DTO.PlotAttachment(reader);
            return collection;
        }
    }
}
