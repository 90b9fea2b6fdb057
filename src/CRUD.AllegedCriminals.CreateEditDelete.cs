/*
 * Creates, edits, deletes and reads AllegedCriminals rows by building SQL fragments from
 * Utils.valNull literals and passing them to Utils.I, Utils.K or Utils.M. Every write first awaits
 * BusinessLogic.ValidateBeforePost. Edit and Delete load the stored row through Get, which looks
 * it up by EntryID only. Edit sends only the columns whose literal changed.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Create new AllegedCriminals
        /// </summary>
        public static async Task<List<AllegedCriminals>> Create(AllegedCriminals data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Create);
            //initialize fields
            string field = "";
            string data1 = "";
            string columnName = "";
            string columnValues = "";
            string setValues = "";
            // CrimeReportingFK and AllegedCriminal are the only columns that also go into
            // columnValues, the condition fragment passed last to Utils.I.
            data1 = Utils.valNull(data.CrimeReportingFK.ToString(CultureInfo.InvariantCulture), true);
            columnValues = columnValues + " and [CrimeReportingFK]=" + data1;
            columnName += ", [CrimeReportingFK]";
            field += ", " + data1;
            setValues = setValues + ", [CrimeReportingFK]=" + data1;

            data1 = Utils.valNull(data.AllegedCriminal.ToString(CultureInfo.InvariantCulture), true);
            columnValues = columnValues + " and [AllegedCriminal]=" + data1;
            columnName += ", [AllegedCriminal]";
            field += ", " + data1;
            setValues = setValues + ", [AllegedCriminal]=" + data1;


            // Notes goes only into the column, value and SET lists, never into the conditions.
            data1 = Utils.valNull(data.Notes);
            columnName += ", [Notes]";
            field += ", " + data1;
            setValues = setValues + ", [Notes]=" + data1;

            data1 = Utils.valNull(data.CreatedBy.ToString(), true);
            columnName += ", [CreatedBy]";
            field += ", " + data1;
            setValues = setValues + ", [CreatedBy]=" + data1;

            data1 = Utils.valNull(Utils.ToDateString(data.CreatedOn));
            columnName += ", [CreatedOn]";
            field += ", " + data1;
            setValues = setValues + ", [CreatedOn]=" + data1;

            // UpdatedBy and UpdatedOn are always inserted as null, and IsDeleted as the quoted
            // '0', whatever data holds.
            data1 = "null";
            columnName += ", [UpdatedBy]";
            field += ", " + data1;
            setValues = setValues + ", [UpdatedBy]=" + data1;

            data1 = "null";
            columnName += ", [UpdatedOn]";
            field += ", " + data1;
            setValues = setValues + ", [UpdatedOn]=" + data1;

            data1 = "'0'";
            columnName += ", [IsDeleted]";
            field += ", " + data1;
            setValues = setValues + ", [IsDeleted]=" + data1;
           

            // Substring(5) drops the leading " and ", and Replace uppercases the joiners that
            // remain. For example, " and [CrimeReportingFK]=3 and [AllegedCriminal]=5" becomes
            // "[CrimeReportingFK]=3 AND [AllegedCriminal]=5".
            Task<SqlDataReader> dr = Utils.I("AllegedCriminals", columnName.Substring(2), field.Substring(2), setValues.Substring(2), columnValues.Substring(5).Replace(" and ", " AND "));
            return DTO.AllegedCriminals(await dr);
        }

        /// <summary>
        /// Edit AllegedCriminals
        /// </summary>
        public static async Task<List<AllegedCriminals>> Edit(AllegedCriminals data)
        {
            // Validation runs before the stored row is read, so a rejected edit makes no query.
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Edit);

            //initialize fields
            var crud = "";
            var wheres = "";
            var temp1 = "";
            var temp2 = "";

            // Get reads by EntryID only; unlike GetOrLoadObject, no SysRowVersion or permission
            // check happens here. If no row matches, oldData is null and the first property read
            // below throws NullReferenceException.
            AllegedCriminals oldDatas = await Get(data);
            AllegedCriminals oldData = oldDatas;
            oldDatas = null;

            // EntryID only builds the condition and is never compared or changed.
            temp1 = Utils.valNull(data.EntryID.ToString(CultureInfo.InvariantCulture), true);
            wheres = wheres + " and [EntryID]=" + temp1;
            temp1 = Utils.valNull(data.CrimeReportingFK.ToString(CultureInfo.InvariantCulture), true);
            temp2 = Utils.valNull(oldData.CrimeReportingFK.ToString(CultureInfo.InvariantCulture), true);
            if (temp1 != temp2) crud = crud + ", [CrimeReportingFK]=" + temp1;
            temp1 = Utils.valNull(data.AllegedCriminal.ToString(CultureInfo.InvariantCulture), true);
            temp2 = Utils.valNull(oldData.AllegedCriminal.ToString(CultureInfo.InvariantCulture), true);
            if (temp1 != temp2) crud = crud + ", [AllegedCriminal]=" + temp1;
            temp1 = Utils.valNull(data.Notes);
            temp2 = Utils.valNull(oldData.Notes);
            if (temp1 != temp2) crud = crud + ", [Notes]=" + temp1;
            // CreatedBy and CreatedOn are not compared, so an edit never sends them.
            temp1 = Utils.valNull(data.UpdatedBy.ToString(), true);
            temp2 = Utils.valNull(oldData.UpdatedBy.ToString(), true);
            if (temp1 != temp2) crud = crud + ", [UpdatedBy]=" + temp1;
            temp1 = Utils.valNull(Utils.ToDateString(data.UpdatedOn));
            temp2 = Utils.valNull(Utils.ToDateString(oldData.UpdatedOn));
            if (temp1 != temp2) crud = crud + ", [UpdatedOn]=" + temp1;
            temp1 = Utils.valNull(data.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            temp2 = Utils.valNull(oldData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (temp1 != temp2) crud = crud + ", [IsDeleted]=" + temp1;
            oldData = null;

            // Returns null when nothing changed, so callers must handle null.
            if (crud == "") return null;
            // With a single condition the Replace changes nothing: " and [EntryID]=42" becomes
            // "[EntryID]=42".
            Task<SqlDataReader> dr = Utils.K("AllegedCriminals", crud.Substring(2), wheres.Substring(5).Replace(" and ", ","));
            return DTO.AllegedCriminals(await dr);
        }
        /// <summary>
        /// Delete AllegedCriminals
        /// </summary>
        public static async Task<int> Delete(AllegedCriminals data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Delete);

            string wheres = "";
            // The stored row is loaded before deleting. The delete itself is keyed only on
            // data.EntryID, and Utils.M's integer result is returned.
            AllegedCriminals oldRs = await Get(data);
            AllegedCriminals oldData = oldRs;
            oldRs = null;

            var temp1 = data.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(temp1))
            {
                temp1 = "null";
            }
            wheres = wheres + " and [EntryID]=" + temp1;

            int dr = await Utils.M("AllegedCriminals", wheres.Substring(5).Replace(" and ", ","));
            return dr;
        }
        /// <summary>
        /// Get AllegedCriminals
        /// </summary>
        public static async Task<AllegedCriminals> Get(AllegedCriminals data)
        {

            //initialize fields
            string cols = "";
            string temp1 = "";
            temp1 = data.EntryID.ToString(CultureInfo.InvariantCulture);
            temp1 = Utils.valNull(temp1);
            cols = cols + " and [EntryID]=" + temp1;
            if (cols.Length < 5)
            {
                return null;
            }

            Task<SqlDataReader> dr = Utils.K(Utils.TableName.AllegedCriminals, cols.Substring(5).Replace(" and ", ","));
            // The ?. operator turns a null list into a null result. Otherwise the first row is
            // returned, or null when the list is empty.
            return DTO.AllegedCriminals(await dr)?.FirstOrDefault();
        }

    }

}
