/*
 * Reads, updates and deletes JobSupplies rows by composing SQL text and passing it to Utils.V for
 * selects, Utils.K for the update and Utils.M for the delete, with DTO.JobSupplies turning select
 * results into lists. Update and Delete both run ValidateBeforePost and then CheckOldRow, which
 * reloads the stored row by EntryID, rejects a stale SysRowVersion and applies the owner rule
 * before anything is sent. Update writes only the columns that differ from the stored row, and the
 * Select method treats the text null as no filter for that column.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// SQL.JobSupplies is continued directly with an and clause, so that text must end inside a
        /// WHERE condition; CheckOldRow expects this list to hold exactly one row.
        /// </summary>
        public static async Task<List<JobSupplies>> JobSupplies(int EntryID)
        {
            var sqlDataReader = await Utils.V(SQL.JobSupplies + " and JobSupplies.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.JobSupplies(sqlDataReader);
        }

        /// <summary>
        /// CheckOldRow's result is not used here, but its exceptions stop the delete when the row
        /// is missing, its SysRowVersion differs or the owner rule refuses.
        /// </summary>
        public static async Task<int> Delete(JobSupplies dataRow)
        {
            await BusinessLogic.ValidateBeforePost(dataRow, Utils.CrudAction.Delete);

            string strWHERE = "";
            var oldRow = await CRUD.CheckOldRow(dataRow);

            string strValue = dataRow.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(strValue)) strValue = "null";
            strWHERE = strWHERE + " and EntryID = " + strValue;
            // Substring(5) removes the leading " and ", so " and EntryID = 42" becomes "EntryID =
            // 42"; quoted 'null' texts are then unquoted before Utils.M gets the table name and
            // condition.
            return await Utils.M("JobSupplies", strWHERE.Substring(5).Replace("\'null\'", "null"));
        }

        public static async Task<List<JobSupplies>> Update(JobSupplies dataRow)
        {
            await BusinessLogic.ValidateBeforePost(dataRow, Utils.CrudAction.Edit);

            string strUPDATE = "";
            string strWHERE = "";

            string strNew = "";
            string strOld = "";

            var oldRow = await CRUD.CheckOldRow(dataRow);

            strNew = Utils.valNull(dataRow.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strWHERE = strWHERE + " and EntryID = " + strNew;


            // Typed fields are compared directly with the stored row, and only a changed one
            // appends a comma-led assignment, so an unchanged field stays out of the statement.
            if (dataRow.JobFK != oldRow.JobFK) strUPDATE = strUPDATE + " , JobFK = " + Utils.valNull(dataRow.JobFK.ToString(CultureInfo.InvariantCulture), true);


            if (dataRow.SuppliesTypeFK != oldRow.SuppliesTypeFK) strUPDATE = strUPDATE + " , SuppliesTypeFK = " + Utils.valNull(dataRow.SuppliesTypeFK.ToString(CultureInfo.InvariantCulture), true);


            if (dataRow.Quantity != oldRow.Quantity) strUPDATE = strUPDATE + " , Quantity = " + Utils.valNull(dataRow.Quantity.ToString(CultureInfo.InvariantCulture), true);


            if (dataRow.UnitsOfMeasureFK != oldRow.UnitsOfMeasureFK) strUPDATE = strUPDATE + " , UnitsOfMeasureFK = " + Utils.valNull(dataRow.UnitsOfMeasureFK.ToString(CultureInfo.InvariantCulture), true);


            if (dataRow.SupplierFK != oldRow.SupplierFK) strUPDATE = strUPDATE + " , SupplierFK = " + Utils.valNull(dataRow.SupplierFK.ToString(CultureInfo.InvariantCulture), true);


            if (dataRow.AddressLocationFK != oldRow.AddressLocationFK) strUPDATE = strUPDATE + " , AddressLocationFK = " + Utils.valNull(dataRow.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);


            // From here most fields are compared as their valNull texts, so two values that
            // produce the same text count as unchanged; dates compare through ToDateString, so
            // only differences visible in its text are written.
            strNew = Utils.valNull(dataRow.Amount.ToString(CultureInfo.InvariantCulture), true);
            strOld = Utils.valNull(oldRow.Amount.ToString(CultureInfo.InvariantCulture), true);
            if (strNew != strOld) strUPDATE = strUPDATE + " , Amount = " + strNew;


            strNew = Utils.valNull(dataRow.CurrencyFK.ToString(), true);
            strOld = Utils.valNull(oldRow.CurrencyFK.ToString(), true);
            if (strNew != strOld) strUPDATE = strUPDATE + " , CurrencyFK = " + strNew;

            strNew = Utils.valNull(Utils.ToDateString(dataRow.TransDate));
            strOld = Utils.valNull(Utils.ToDateString(oldRow.TransDate));
            if (strNew != strOld) strUPDATE = strUPDATE + " , TransDate = " + strNew;

            strNew = Utils.valNull(dataRow.Reference);
            strOld = Utils.valNull(oldRow.Reference);
            if (strNew != strOld) strUPDATE = strUPDATE + " , Reference = " + strNew;

            strNew = Utils.valNull(dataRow.Notes);
            strOld = Utils.valNull(oldRow.Notes);
            if (strNew != strOld) strUPDATE = strUPDATE + " , Notes = " + strNew;

            strNew = Utils.valNull(dataRow.UpdatedBy.ToString(), true);
            strOld = Utils.valNull(oldRow.UpdatedBy.ToString(), true);
            if (strNew != strOld) strUPDATE = strUPDATE + " , UpdatedBy = " + strNew;

            strNew = Utils.valNull(Utils.ToDateString(dataRow.UpdatedOn));
            strOld = Utils.valNull(Utils.ToDateString(oldRow.UpdatedOn));
            if (strNew != strOld) strUPDATE = strUPDATE + " , UpdatedOn = " + strNew;


            if (dataRow.IsDeleted != oldRow.IsDeleted) strUPDATE = strUPDATE + " , IsDeleted = " + Utils.valNull(dataRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            strNew = Utils.valNull(dataRow.GoodsReceivedNotesFK.ToString(), true);
            strOld = Utils.valNull(oldRow.GoodsReceivedNotesFK.ToString(), true);
            if (strNew != strOld) strUPDATE = strUPDATE + " , GoodsReceivedNotesFK = " + strNew;

            strNew = Utils.valNull(dataRow.CostAllocation.ToString(), true);
            strOld = Utils.valNull(oldRow.CostAllocation.ToString(), true);
            if (strNew != strOld) strUPDATE = strUPDATE + " , CostAllocation = " + strNew;

            strNew = Utils.valNull(dataRow.ItemCount.ToString(), true);
            strOld = Utils.valNull(oldRow.ItemCount.ToString(), true);
            if (strNew != strOld) strUPDATE = strUPDATE + " , ItemCount = " + strNew;
            // When nothing differs, null is returned instead of an empty list and no statement is
            // sent, so callers must handle null.
            if (strUPDATE == "")
            {
                //No Changing
                return null;
            }
            // Substring(2) drops the first " ,", so a lone Quantity change turns " , Quantity = v"
            // into " Quantity = v"; the WHERE text loses its leading " and " just as in Delete.
            var sqlDataReader = await Utils.K("JobSupplies", strUPDATE.Substring(2), strWHERE.Substring(5).Replace("\'null\'", "null"));

            return DTO.JobSupplies(sqlDataReader);
        }

        /// <summary>
        /// Throws unless exactly one stored row comes back, or when its SysRowVersion differs from
        /// the caller's, which rejects an edit based on a stale read. The ownership checks run only
        /// when UpdatedBy and the stored CreatedBy are both set and differ; otherwise the stored
        /// row is returned at once.
        /// </summary>
        public static async Task<JobSupplies> CheckOldRow(JobSupplies dataRow)
        {
            var dtOld = await JobSupplies(dataRow.EntryID);
            if (dtOld == null || dtOld.Count != 1) throw new Exception("ضخ");
            var qryOldRow = dtOld[0];

            if (qryOldRow.SysRowVersion != dataRow.SysRowVersion) throw new Exception("km");

            if (dataRow.UpdatedBy.HasValue && qryOldRow.CreatedBy.HasValue && (qryOldRow.CreatedBy.Value != dataRow.UpdatedBy.Value))
            {

                // A Config row with code ConfIsOnlySameOwnerCanEdit whose InternalVal equals the
                // updating user's id ends the checks and returns the stored row.
                var lstUpdate = await DTO.Config(@"select   [InternalVal] from Config where Code='ConfIsOnlySameOwnerCanEdit' and InternalVal=" + dataRow.UpdatedBy.Value.ToString());
                if (lstUpdate != null && lstUpdate.Count > 0)
                {
                    return qryOldRow;
                }
                // Looks up the creator's UserData row for the current session, joined with the
                // ConfActionUpdateBy config row; when no active, non-deleted creator is found, the
                // checks end and the stored row is returned.
                var lstUser = await DTO.UserData(@" select top 1  Config.*," + Utils.GetSessionValue(Sessions.UserEntryID, "null") + @" as ConfEmployeeEntryID from UserData inner join Config on Config.Code='ConfActionUpdateBy' where UserData.SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + " and UserData.EntryID=" + qryOldRow.CreatedBy.Value.ToString() + " and UserData.IsActive=" + 1 + " and UserData.IsDeleted<>" + 1);
                if (lstUser != null && lstUser.Count > 0 && lstUser[0].IsActive && !lstUser[0].IsDeleted)
                {
                    // For an active creator, the count query must return a first cell other than
                    // 0, otherwise the edit is refused.
                    var dt = await Utils.GetDTAsync(@" SELECT count(*) FROM UserData inner join UserConfig on  (UserData.EntryID=UserConfig.UserFK and UserConfig.ConfValueFK= 6171265) where UserConfig.UserFK=" + (dataRow.UpdatedBy.Value.ToString() + " and UserData.EntryID=" + qryOldRow.CreatedBy.Value.ToString() + " and UserData.IsActive=1 and UserData.IsDeleted=0"), false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception(@" You can not Update This Rec Not the owner");
                    }
                    dt = null;
                }
            }
            return qryOldRow;
        }

        public static async Task<List<JobSupplies>> JobSuppliesAll()
        {
            var sqlDataReader = await Utils.V(ErpWeb.Services.Models.JobSupplies.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.JobSupplies(sqlDataReader);
        }//All

        /// <summary>
        /// strWHERE goes into the first ALL argument, the slot the other callers fill with a search
        /// text or an empty string.
        /// </summary>
        public static async Task<List<JobSupplies>> JobSuppliesFilter(string strWHERE, int PageNumber, int PageSize)
        {
            var sqlDataReader = await Utils.V(ErpWeb.Services.Models.JobSupplies.ALL(strWHERE, PageNumber, PageSize));
            return DTO.JobSupplies(sqlDataReader);
        }//Filter

        /// <summary>
        /// Each argument is either null in any letter case or parsable: integers for the keys, and
        /// a DateTime under the current culture for TransDate. The first bad argument throws an
        /// exception naming it, and a C# null argument throws at ToLower.
        /// </summary>
        public static async Task<List<JobSupplies>> JobSuppliesSelect(string EntryID, string JobFK, string SuppliesTypeFK, string TransDate, string UnitsOfMeasureFK, string CurrencyFK)
        {
            int intOutVal;
            //EntryID---------------------------------------------
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out intOutVal))
            {
                throw new Exception(" EntryID not valid");
            }
            //JobFK---------------------------------------------
            if (JobFK.ToLower() != "null" && !int.TryParse(JobFK, out intOutVal))
            {
                throw new Exception(" JobFK not valid");
            }
            //SuppliesTypeFK---------------------------------------------
            if (SuppliesTypeFK.ToLower() != "null" && !int.TryParse(SuppliesTypeFK, out intOutVal))
            {
                throw new Exception(" SuppliesTypeFK not valid");
            }
            //TransDate---------------------------------------------
            DateTime dtOutVal;
            if (TransDate.ToLower() != "null" && !DateTime.TryParse(TransDate, out dtOutVal))
            {
                throw new Exception(" TransDate not valid");
            }

            //UnitsOfMeasureFK---------------------------------------------
            if (UnitsOfMeasureFK.ToLower() != "null" && !int.TryParse(UnitsOfMeasureFK, out intOutVal))
            {
                throw new Exception(" UnitsOfMeasureFK not valid");
            }
            //CurrencyFK---------------------------------------------
            if (CurrencyFK.ToLower() != "null" && !int.TryParse(CurrencyFK, out intOutVal))
            {
                throw new Exception(" CurrencyFK not valid");
            }

            // Each condition reads Column = isnull(arg, Column): JobFK 7 gives JobFK = 7, while
            // null gives JobFK = JobFK, which in SQL matches every row whose JobFK is not NULL.
            // Only TransDate goes through SingleQuotesExceptNull; the numeric texts are spliced
            // bare.
            var sqlDataReader = await Utils.V(@"SELECT JobSupplies.* 
                FROM JobSupplies
                where
                JobSupplies.EntryID = isnull(" + EntryID + @", JobSupplies.EntryID)
                and
                JobSupplies.JobFK = isnull(" + JobFK + @", JobSupplies.JobFK)
                and
                JobSupplies.SuppliesTypeFK = isnull(" + SuppliesTypeFK + @", JobSupplies.SuppliesTypeFK)
                and
                JobSupplies.TransDate = isnull(" + Utils.SingleQuotesExceptNull(TransDate) + @", JobSupplies.TransDate)
                and
                JobSupplies.UnitsOfMeasureFK = isnull(" + UnitsOfMeasureFK + @", JobSupplies.UnitsOfMeasureFK)
                and
                JobSupplies.CurrencyFK = isnull(" + CurrencyFK + @", JobSupplies.CurrencyFK)");
            return DTO.JobSupplies(sqlDataReader);
        }//Select        

    }
}
