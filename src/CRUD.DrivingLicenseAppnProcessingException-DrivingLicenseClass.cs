using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Contains Create, Read, Update and Delete functionality for the DrivingLicenseClass class.
    /// </summary>
    public partial class CRUD
    {
        /// <summary>
        /// Asynchronously fetches one page of the driving license application processing exceptions from the database.
        /// </summary>
        /// <param name="PageNumber">
        /// Contains the page number of records to be returned.
        /// </param>
        /// <returns>
        /// Returns a List containing the driving license application processing exceptions of the page.
        /// </returns>
        public static async Task<List<DrivingLicenseAppnProcessingException>> DrivingLicenseAppnProcessingException(int PageNumber)
        {
            return DTO.DrivingLicenseAppnProcessingException(await MyCode.Utils.V(SCLC.ALL_DL_APPN_PROCESSING_EXCEPTION + Convert.ToString(PageNumber, System.Globalization.CultureInfo.InvariantCulture)));
        }

        public static async Task<List<DrivingLicenseAppnProcessingException>> DrivingLicenseAppnProcessingException(string Filter_ApplicationUID, string Filter_EntryNo, string Filter_ApplicationDate)
        {
            if ((Filter_ApplicationUID.ToLower() != "false") && int.TryParse(Filter_ApplicationUID, out _) == false)
            {
                throw new Exception(Messages.APPLICATION_NUMBER_MUST_BE_INTEGER);
            }
            if ((Filter_EntryNo.ToLower() != "false") && int.TryParse(Filter_EntryNo, out _) == false)
            {
                throw new Exception(Messages.APPLICATION_ENTRY_NO_MUST_BE_INTEGER);
            }
            if ((Filter_ApplicationDate.ToLower() != "false") && DateTime.TryParse(Filter_ApplicationDate, out _) == false)
            {
                throw new Exception(Messages.APPLICATION_DATE_IS_NOT_CORRECT);
            }
            return DTO.DrivingLicenseAppnProcessingException(await MyCode.Utils.V(SCLC.LAPC_ALL_SEARCH + "'" + Filter_ApplicationUID + "'," + "'" + Filter_EntryNo + "'," + "'" + Filter_ApplicationDate + "'"));
        }

        /// <summary>
        /// Asynchronously fetches the driving license application processing exceptions from the database ,filtered according to search keyword and page.
        /// </summary>
        /// <param name="Keyword">
        ///  String contains the keyword which the search is to be made upon.
        /// </param>
        /// <param name="Page">
        /// Contains the  page number of records to be returned
        /// </param>
        /// <param name="PageSize">
        /// Contains the number of records in a single page
        /// </param>
        /// <returns>
        /// Returns a List containing the driving license application processing exceptions that match the search keyword.
        /// </returns>
        public static async Task<List<DrivingLicenseAppnProcessingException>> DrivingLicenseAppnProcessingException(string Keyword, int Page, int PageSize)
        {
            return DTO.DrivingLicenseAppnProcessingException(await MyCode.Utils.V(ErpWeb.Services.Models.DrivingLicenseAppnProcessingException.ALL(Keyword, Page, PageSize)));
        }

        /// <summary>
        /// Asynchronously fetches the driving license application processing exceptions from the database ,filtered
        /// according to search keyword, page and the given column and value.
        /// </summary>
        /// <param name="Keyword">
        ///  String contains the keyword which the search is to be made upon.
        /// </param>
        /// <param name="Column">
        /// Contains the column appended to the query.
        /// </param>
        /// <param name="Value">
        /// Contains the value appended to the query.
        /// </param>
        /// <param name="Page">
        /// Contains the  page number of records to be returned
        /// </param>
        /// <param name="PageSize">
        /// Contains the number of records in a single page
        /// </param>
        /// <returns>
        /// Returns a List containing the driving license application processing exceptions that match the search and pagination criteria.
        /// </returns>
        public static async Task<List<DrivingLicenseAppnProcessingException>> DrivingLicenseAppnProcessingException(string Keyword, string Column, int Value, int Page, int PageSize)
        {
            return DTO.DrivingLicenseAppnProcessingException(await MyCode.Utils.V(ErpWeb.Services.Models.DrivingLicenseAppnProcessingException.ALL(Keyword, Page, PageSize) + SCLC.COLUMN_CLAUSE + Column + SCLC.VALUE_CLAUSE + Value.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Asynchronously fetches the driving license application processing exceptions from the database ,filtered
        /// according to search keyword and page, with the given condition appended to the query.
        /// </summary>
        /// <param name="Keyword">
        ///  String contains the keyword which the search is to be made upon.
        /// </param>
        /// <param name="Page">
        /// Contains the  page number of records to be returned
        /// </param>
        /// <param name="PageSize">
        /// Contains the number of records in a single page
        /// </param>
        /// <param name="Condition">
        /// Contains the text appended to the query.
        /// </param>
        /// <returns>
        /// Returns a List containing the driving license application processing exceptions that match the search and pagination criteria.
        /// </returns>
        public static async Task<List<DrivingLicenseAppnProcessingException>> DrivingLicenseAppnProcessingException(string Keyword, int Page, int PageSize, string Condition)
        {
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            return DTO.DrivingLicenseAppnProcessingException(await MyCode.Utils.V(ErpWeb.Services.Models.DrivingLicenseAppnProcessingException.ALL(Keyword, Page, PageSize) + Condition));
        }

        /// <summary>
        /// Accepts a  drivinglicenseclass object and saves the changed values in the database. 
        /// </summary>
        /// <param name="drivinglicenseclass">
        /// The drivinglicenseclass object to be saved.
        /// </param>
        /// <returns>
        /// The updated records, or null if nothing changed.
        /// </returns>
        /// <remarks>
        /// The object is validated before it is saved. Only the columns whose values differ from the stored record are updated.
        /// </remarks>
        public static async Task<List<DrivingLicenseClass>> Update(DrivingLicenseClass drivinglicenseclass)
        {
            await BusinessLogic.ValidateBeforePost(drivinglicenseclass, MyCode.Utils.CrudAction.Edit);

            string WhereClause = "", UpdateSet = "", CurrentValue = "", PreviousValue = "";
            DrivingLicenseClass PreviousLicenseClass = await GetForUpdate(drivinglicenseclass);

            CurrentValue = MyCode.Utils.valNull(drivinglicenseclass.EntryID.ToString(CultureInfo.InvariantCulture), true);
            WhereClause = WhereClause + " AND [EntryID]=" + CurrentValue;

            CurrentValue = MyCode.Utils.valNull(drivinglicenseclass.DrivingLicenseClassName);
            PreviousValue = MyCode.Utils.valNull(PreviousLicenseClass.DrivingLicenseClassName);
            if (CurrentValue != PreviousValue) UpdateSet = UpdateSet + ", [DrivingLicenseClassName]=" + CurrentValue;

            CurrentValue = MyCode.Utils.valNull(drivinglicenseclass.CodeName);
            PreviousValue = MyCode.Utils.valNull(PreviousLicenseClass.CodeName);
            if (CurrentValue != PreviousValue) UpdateSet = UpdateSet + ", [CodeName]=" + CurrentValue;

            CurrentValue = MyCode.Utils.valNull(drivinglicenseclass.UpdatedBy.ToString(), true);
            PreviousValue = MyCode.Utils.valNull(PreviousLicenseClass.UpdatedBy.ToString(), true);
            if (CurrentValue != PreviousValue) UpdateSet = UpdateSet + ", [UpdatedBy]=" + CurrentValue;

            CurrentValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(drivinglicenseclass.UpdatedOn));
            PreviousValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(PreviousLicenseClass.UpdatedOn));
            if (CurrentValue != PreviousValue) UpdateSet = UpdateSet + ", [UpdatedOn]=" + CurrentValue;

            CurrentValue = MyCode.Utils.valNull(drivinglicenseclass.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            PreviousValue = MyCode.Utils.valNull(PreviousLicenseClass.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (CurrentValue != PreviousValue) UpdateSet = UpdateSet + ", [IsDeleted]=" + CurrentValue;

            if (UpdateSet == "")
            {
                return null;
            }
            else
                return DTO.DrivingLicenseClass(await MyCode.Utils.K("DrivingLicenseClass", UpdateSet.Substring(2), WhereClause.Substring(5).Replace("[Drivinglicenseclass]", "")));
        }

        /// <summary>
        /// Accepts a  drivinglicenseclass object and creates or updates the record in the database.
        /// </summary>
        /// <param name="drivinglicenseclass">
        /// The drivinglicenseclass object to be created.
        /// </param>
        /// <returns>
        /// The records returned by the database.
        /// </returns>
        /// <remarks>
        /// The object is validated before it is saved. The record is matched by its class name.
        /// </remarks>
        public static async Task<List<DrivingLicenseClass>> Create(DrivingLicenseClass drivinglicenseclass)
        {
            await BusinessLogic.ValidateBeforePost(drivinglicenseclass, MyCode.Utils.CrudAction.Create);
            string Column = "", WhereClause = "", CurrentValue = "", Values = "", UpdateSet = "";

            CurrentValue = MyCode.Utils.valNull(drivinglicenseclass.DrivingLicenseClassName);
            WhereClause = WhereClause + " AND [DrivingLicenseClassName]=" + CurrentValue;
            Values = Values + ", " + CurrentValue;
            Column += ", [DrivingLicenseClassName]";
            UpdateSet = UpdateSet + ", [DrivingLicenseClassName]=" + CurrentValue;

            CurrentValue = MyCode.Utils.valNull(drivinglicenseclass.CodeName);
            Values = Values + ", " + CurrentValue;
            Column += ", [CodeName]";
            UpdateSet = UpdateSet + ", [CodeName]=" + CurrentValue;

            CurrentValue = MyCode.Utils.valNull(drivinglicenseclass.CreatedBy.ToString(), true);
            Values = Values + ", " + CurrentValue;
            Column += ", [CreatedBy]";
            UpdateSet = UpdateSet + ", [CreatedBy]=" + CurrentValue;

            CurrentValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(drivinglicenseclass.CreatedOn));
            Values = Values + ", " + CurrentValue;
            Column += ", [CreatedOn]";
            UpdateSet = UpdateSet + ", [CreatedOn]=" + CurrentValue;

            CurrentValue = "0";
            Values = Values + ", " + CurrentValue;
            Column += ", [IsDeleted]";
            UpdateSet = UpdateSet + ", [IsDeleted]=" + CurrentValue;

            CurrentValue = "0";
            Values = Values + ", " + CurrentValue;
            Column += ", [UpsyncStatus]";
            UpdateSet = UpdateSet + ", [UpsyncStatus]=" + CurrentValue;

            CurrentValue = "-1";
            Values = Values + ", " + CurrentValue;
            Column += ", [UpsyncPk]";
            UpdateSet = UpdateSet + ", [UpsyncPk]=" + CurrentValue;

            return DTO.DrivingLicenseClass(await MyCode.Utils.I("DrivingLicenseClass", Column.Substring(2), Values.Substring(2), UpdateSet.Substring(2), WhereClause.Substring(5).Replace("[Drivinglicenseclass]", "")));
        }

        /// <summary>
        /// Accepts a  drivinglicenseclass object and deletes the record in the database.
        /// </summary>
        /// <param name="drivinglicenseclass">
        /// The drivinglicenseclass object to be deleted.
        /// </param>
        /// <returns>
        /// The number of rows effected.
        /// </returns>
        /// <remarks>
        /// The object is validated before it is deleted.
        /// </remarks>
        public static async Task<int> Delete(DrivingLicenseClass drivinglicenseclass)
        {
            await BusinessLogic.ValidateBeforePost(drivinglicenseclass, MyCode.Utils.CrudAction.Delete);
            string WhereClause = "", CurrentValue = "";
            await GetForUpdate(drivinglicenseclass);
            CurrentValue = drivinglicenseclass.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(CurrentValue))
                CurrentValue = "false";
            WhereClause = WhereClause + " AND [EntryID]=" + CurrentValue;
            return await MyCode.Utils.M("DrivingLicenseClass", WhereClause.Substring(5).Replace("[Drivinglicenseclass]", ""));
        }
    }
}
