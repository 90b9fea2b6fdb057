/*
 * Reads processing-exception rows and writes PlotOwnershipChangeTo rows, building SQL text from B
 * fragments and values and passing it to Utils. Each reader sends its text to Utils.V and maps the
 * reader with the matching DTO method. Insert, Update and Delete first call
 * BusinessLogic.ValidateBeforePost; Update and Delete then call PlotOwnershipChangeToCheck before
 * building their text. Every fragment starts with a separator that Substring removes before
 * Utils.I, K or M is called.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using System.Globalization;
using static A.OTWB;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Uses an empty first argument and the default page number and size for ALL.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<PlotOwnerShipChangeProcessingException>> PlotOwnerShipChangeProcessingException()
        {
            SqlDataReader rdr = await Utils.V(Models.PlotOwnerShipChangeProcessingException.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PlotOwnerShipChangeProcessingException(rdr);
        }

        public static async System.Threading.Tasks.Task<List<PlotOwnerShipChangeProcessingException>> PlotOwnerShipChangeProcessingException(int Soyad)
        {
            // Appends the int in invariant culture to the query text from B(2012522).
            SqlDataReader rdr = await Utils.V(B(2012522) + Soyad.ToString(CultureInfo.InvariantCulture));
            return DTO.PlotOwnerShipChangeProcessingException(rdr);
        }

        public static async System.Threading.Tasks.Task<List<PlotOwnerShipChangeProcessingException>> SelectedOwnerships(string OwnerFK, string CreatedBy, string CreatedOn)
        {
            int IntValue = 0;
            // Each argument must either equal B(1525) after lowercasing or parse as an int
            // (CreatedOn as a DateTime); otherwise an exception is thrown before any query runs.
            if (OwnerFK.ToLower() != B(1525) && !int.TryParse(OwnerFK, out IntValue)) { throw new Exception(B(2009361)); }
            if (CreatedBy.ToLower() != B(1525) && !int.TryParse(CreatedBy, out IntValue)) { throw new Exception(B(1591069)); }
            if (CreatedOn.ToLower() != B(1525) && !DateTime.TryParse(CreatedOn, out DateTime CreatedDateTime)) { throw new Exception(B(1591160)); }

            // The checked strings are concatenated as passed, not the parsed values.
            SqlDataReader rdr = await Utils.V(B(2012686) + OwnerFK + B(1590279) + CreatedBy + B(1590402) + CreatedOn);
            return DTO.PlotOwnerShipChangeProcessingException(rdr);
        }

        public static async System.Threading.Tasks.Task<List<PlotOwnerShipChangeProcessingException>> AllPlotOwnerShipChangeProcessingException(string SortColumnName, int currentpage, int PageSize)
        {
            // SortColumnName, currentpage and PageSize are handed to ALL as given.
            SqlDataReader rdr = await Utils.V(Models.PlotOwnerShipChangeProcessingException.ALL(SortColumnName, currentpage, PageSize));
            return DTO.PlotOwnerShipChangeProcessingException(rdr);
        }

        public static async System.Threading.Tasks.Task<List<PlotOwnerShipChangeProcessingException>> SelectedPlotOwnerShipChangeProcessingException(string SortColumnName, string VeriKodu, int RecordID, int currentpage, int PageSize)
        {
            // VeriKodu and RecordID follow the paged query, each preceded by a B fragment.
            SqlDataReader rdr = await Utils.V(Models.PlotOwnerShipChangeProcessingException.ALL(SortColumnName, currentpage, PageSize) + B(1493668) + VeriKodu + B(1493675) + RecordID.ToString(CultureInfo.InvariantCulture));
            return DTO.PlotOwnerShipChangeProcessingException(rdr);
        }

        public static async System.Threading.Tasks.Task<List<PlotOwnerShipChangeProcessingException>> SearchPlotOwnerShipChangeProcessingException(string SortColumnName, int currentpage, int PageSize, string SearchText)
        {
            // SearchText is appended as given after the paged query, so it must pass
            // IsFilterCondition first.
            if (!IsFilterCondition(SearchText)) throw new Exception("Invalid filter");
            SqlDataReader rdr = await Utils.V(Models.PlotOwnerShipChangeProcessingException.ALL(SortColumnName, currentpage, PageSize) + SearchText);
            return DTO.PlotOwnerShipChangeProcessingException(rdr);
        }

        public static async System.Threading.Tasks.Task<List<PlotOwnershipChangeTo>> Insert(PlotOwnershipChangeTo itemInsert)
        {
            // A failing validation stops the insert before any text is built.
            await BusinessLogic.ValidateBeforePost(itemInsert, Utils.CrudAction.Create);

            // ValueString, ParametreString, ParametreAlanAdlari and FieldNameString go to Utils.I
            // in the same positions as the column, value, update and condition lists of the
            // processing-exception Create.
            string ValueString = "";
            string FieldNameString = "";
            string ParametreString = "";
            string Value = "";
            string ParametreAlanAdlari = "";
            Value = Utils.valNull(itemInsert.PlotOwnershipChangeFK.ToString(CultureInfo.InvariantCulture), true);
            // Only PlotOwnershipChangeFK and OwnerFK are added to FieldNameString, so these two
            // form the condition passed to Utils.I.
            FieldNameString += B(2010463) + Value;
            ParametreString += B(2226) + Value;
            ValueString += B(2010522);
            ParametreAlanAdlari += B(2010569) + Value;
            Value = Utils.valNull(itemInsert.OwnerFK.ToString(CultureInfo.InvariantCulture), true);
            FieldNameString += B(2010622) + Value;
            ParametreString += B(2226) + Value;
            ValueString += B(2010653);
            ParametreAlanAdlari += B(2010672) + Value;
            Value = Utils.valNull(itemInsert.OwnershipInterestPercent.ToString(CultureInfo.InvariantCulture), true);
            ParametreString += B(2226) + Value;
            ValueString += B(2007562);
            ParametreAlanAdlari += B(2007615) + Value;
            Value = Utils.valNull(itemInsert.CreatedBy.ToString(), true);
            ParametreString += B(2226) + Value;
            ValueString += B(1492285);
            ParametreAlanAdlari += B(1492308) + Value;
            Value = Utils.valNull(Utils.ToDateString(itemInsert.CreatedOn));
            ParametreString += B(2226) + Value;
            ValueString += B(1492337);
            ParametreAlanAdlari += B(1492360) + Value;
            // This slot and the next two take fixed B texts instead of fields of itemInsert;
            // WitnessFK below comes from the object again.
            Value = B(1525);
            ParametreString += B(2226) + Value;
            ValueString += B(1492389);
            ParametreAlanAdlari += B(1492412) + Value;
            Value = B(1525);
            ParametreString += B(2226) + Value;
            ValueString += B(1492441);
            ParametreAlanAdlari += B(1492464) + Value;
            Value = B(1534);
            ParametreString += B(2226) + Value;
            ValueString += B(1492493);
            ParametreAlanAdlari += B(1492516) + Value;
            Value = Utils.valNull(itemInsert.WitnessFK.ToString(), true);
            ParametreString += B(2226) + Value;
            ValueString += B(1750460);
            ParametreAlanAdlari += B(1750483) + Value;

            // Substring(2) and Substring(5) strip the leading separators, and B(1492606) is
            // replaced by B(1492621) in the condition before Utils.I receives it.
            SqlDataReader rdr = await Utils.I(B(2012878), ValueString.Substring(2), ParametreString.Substring(2), ParametreAlanAdlari.Substring(2), FieldNameString.Substring(5).Replace(B(1492606), B(1492621)));
            return DTO.PlotOwnershipChangeTo(rdr);
        }

        public static async System.Threading.Tasks.Task<List<PlotOwnershipChangeTo>> Update(PlotOwnershipChangeTo itemUpdate)
        {
            await BusinessLogic.ValidateBeforePost(itemUpdate, Utils.CrudAction.Edit);

            string ValueString = "";
            string FieldNameString = "";
            string NewValue = "";
            string OldValue = "";

            // PlotOwnershipChangeToCheck runs before any text is built and supplies the stored
            // values compared below.
            PlotOwnershipChangeTo OldValues = await PlotOwnershipChangeToCheck(itemUpdate);
            // The key condition uses EntryID alone.
            NewValue = Utils.valNull(itemUpdate.EntryID.ToString(CultureInfo.InvariantCulture), true);
            FieldNameString += B(1492638) + NewValue;
            NewValue = Utils.valNull(itemUpdate.PlotOwnershipChangeFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(OldValues.PlotOwnershipChangeFK.ToString(CultureInfo.InvariantCulture), true);
            // A field is added only when its rendered text differs from the stored one.
            if (NewValue != OldValue) { ValueString += B(2010569) + NewValue; }
            NewValue = Utils.valNull(itemUpdate.OwnerFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(OldValues.OwnerFK.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) { ValueString += B(2010672) + NewValue; }
            NewValue = Utils.valNull(itemUpdate.OwnershipInterestPercent.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(OldValues.OwnershipInterestPercent.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) { ValueString += B(2007615) + NewValue; }
            NewValue = Utils.valNull(itemUpdate.UpdatedBy.ToString(), true);
            OldValue = Utils.valNull(OldValues.UpdatedBy.ToString(), true);
            if (NewValue != OldValue) { ValueString += B(1492412) + NewValue; }
            NewValue = Utils.valNull(Utils.ToDateString(itemUpdate.UpdatedOn));
            OldValue = Utils.valNull(Utils.ToDateString(OldValues.UpdatedOn));
            if (NewValue != OldValue) { ValueString += B(1492464) + NewValue; }
            NewValue = Utils.valNull(itemUpdate.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(OldValues.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) { ValueString += B(1492516) + NewValue; }
            NewValue = Utils.valNull(itemUpdate.WitnessFK.ToString(), true);
            OldValue = Utils.valNull(OldValues.WitnessFK.ToString(), true);
            if (NewValue != OldValue) { ValueString += B(1750483) + NewValue; }

            // With no changed field, nothing is sent and null is returned instead of a list.
            if (ValueString == "") { return null; }

            SqlDataReader rdr = await Utils.K(B(2012878), ValueString.Substring(2), FieldNameString.Substring(5).Replace(B(1492606), B(1492621)));
            return DTO.PlotOwnershipChangeTo(rdr);
        }

        public static async System.Threading.Tasks.Task<int> Delete(PlotOwnershipChangeTo itemDelete)
        {
            await BusinessLogic.ValidateBeforePost(itemDelete, Utils.CrudAction.Delete);

            string WhereString = "";
            string EntryID = "";

            // PlotOwnershipChangeToCheck runs before the delete, as in Update.
            PlotOwnershipChangeTo OldValues = await PlotOwnershipChangeToCheck(itemDelete);
            EntryID = itemDelete.EntryID.ToString(CultureInfo.InvariantCulture);
            // An empty rendered key is replaced by B(1525) so the condition still has a value.
            if (string.IsNullOrEmpty(EntryID)) { EntryID = B(1525); }
            WhereString += B(1492638) + EntryID;

            // Utils.M returns the row count, passed back unchanged.
            int rdr = await Utils.M(B(2012878), WhereString.Substring(5).Replace(B(1492606), B(1492621)));
            return rdr;
        }
    }
}
