using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// GetAll() with pagination
        /// </summary>
        /// <param name="pSorting">Column names with ordering</param>
        /// <param name="pPage">First page is 1</param>
        /// <param name="pLimit">Number of items per page</param>
        /// <returns></returns>
        #if REPEAT // built in CRUD.CustomerIndustryClassification-AssessmentBasis.cs
        public static async Task<List<AssessmentBasis>> AssessmentBasis(string pSorting, int pPage, int pLimit)
        {
            // Send data to SQL Server
            //============================================
            var r = await MyCode.Utils.V(AssessmentBasis.ALL(pSorting, pPage, pLimit));
            return DTO.AssessmentBasis(r);
        }
        #endif


        /// <summary>
        /// GetAll() filtered by the value of one column, with pagination
        /// </summary>
        /// <param name="pSorting">Column names with ordering</param>
        /// <param name="pColumnName">Name of the column to filter on</param>
        /// <param name="pValue">Value the column must have</param>
        /// <param name="pPage">First page is 1</param>
        /// <param name="pLimit">Number of items per page</param>
        /// <returns></returns>
        public static async Task<List<AssessmentBasis>> AssessmentBasis(string pSorting, string pColumnName, int pValue, int pPage, int pLimit)
        {
            // Send data to SQL Server
            //============================================
            if (!IsColumnName(pColumnName)) throw new ArgumentException("Invalid column name.", nameof(pColumnName));
            var r = await MyCode.Utils.V(Models.AssessmentBasis.ALL(pSorting, pPage, pLimit) + " AND " + pColumnName + " = " + pValue.ToString(CultureInfo.InvariantCulture));
            return DTO.AssessmentBasis(r);
        }


        /// <summary>
        /// GetAll() with pagination and an extra filter appended to the query
        /// </summary>
        /// <param name="pSorting">Column names with ordering</param>
        /// <param name="pPage">First page is 1</param>
        /// <param name="pLimit">Number of items per page</param>
        /// <param name="pFilter">Query fragment appended to the conditions</param>
        /// <returns></returns>
        public static async Task<List<AssessmentBasis>> AssessmentBasis(string pSorting, int pPage, int pLimit, string pFilter)
        {
            if (!IsFilterCondition(pFilter)) throw new Exception("Invalid filter");
            // Send data to SQL Server
            //============================================
            var r = await MyCode.Utils.V(Models.AssessmentBasis.ALL(pSorting, pPage, pLimit) + pFilter);
            return DTO.AssessmentBasis(r);
        }


        /// <summary>
        /// Insert a new item
        /// </summary>
        /// <param name="pItem">An object of type ExpertiseAssessment</param>
        /// <returns>
        /// This method returns a list containing one object of type ExpertiseAssessment.
        /// </returns>
        public static async Task<List<ExpertiseAssessment>> Create(ExpertiseAssessment pItem)
        {
            await BusinessLogic.ValidateBeforePost(pItem, MyCode.Utils.CrudAction.Create);

            var vColumnNames = "";
            var vConditions = "";
            string vValue;
            var vColumnValues = "";
            var vSetColumns = "";

            vValue = MyCode.Utils.valNull(pItem.ExpertiseFK.ToString(CultureInfo.InvariantCulture), true);
            vConditions += " AND ExpertiseFK = " + vValue;
            vColumnNames += ", ExpertiseFK";
            vColumnValues += ", " + vValue;
            vSetColumns += ", ExpertiseFK = " + vValue;
            vValue = MyCode.Utils.valNull(pItem.AssessedBy.ToString(CultureInfo.InvariantCulture), true);
            vConditions += " AND AssessedBy = " + vValue;
            vColumnNames += ", AssessedBy";
            vColumnValues += ", " + vValue;
            vSetColumns += ", AssessedBy = " + vValue;
            vValue = MyCode.Utils.valNull(pItem.ExpertiseLevelFK.ToString(CultureInfo.InvariantCulture), true);
            vColumnNames += ", ExpertiseLevelFK";
            vColumnValues += ", " + vValue;
            vSetColumns += ", ExpertiseLevelFK = " + vValue;
            vValue = MyCode.Utils.valNull(pItem.AssessmentBasisFK.ToString(CultureInfo.InvariantCulture), true);
            vConditions += " AND AssessmentBasisFK = " + vValue;
            vColumnNames += ", AssessmentBasisFK";
            vColumnValues += ", " + vValue;
            vSetColumns += ", AssessmentBasisFK = " + vValue;
            vValue = MyCode.Utils.valNull(pItem.Notes);
            vColumnNames += ", Notes";
            vColumnValues += ", " + vValue;
            vSetColumns += ", Notes = " + vValue;
            vValue = MyCode.Utils.valNull(pItem.CreatedBy.ToString(), true);
            vColumnNames += ", CreatedBy";
            vColumnValues += ", " + vValue;
            vSetColumns += ", CreatedBy = " + vValue;
            vValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(pItem.CreatedOn));
            vColumnNames += ", CreatedOn";
            vColumnValues += ", " + vValue;
            vSetColumns += ", CreatedOn = " + vValue;
            vValue = "null";
            vColumnNames += ", UpdatedBy";
            vColumnValues += ", " + vValue;
            vSetColumns += ", UpdatedBy = " + vValue;
            vValue = "null";
            vColumnNames += ", UpdatedOn";
            vColumnValues += ", " + vValue;
            vSetColumns += ", UpdatedOn = " + vValue;
            vValue = "0";
            vColumnNames += ", IsDeleted";
            vColumnValues += ", " + vValue;
            vSetColumns += ", IsDeleted = " + vValue;

            var r = await MyCode.Utils.I(pItem.TableName, vColumnNames.Substring(2), vColumnValues.Substring(2), vSetColumns.Substring(2), vConditions.Substring(5).Replace(",(null)", ",null"));
            return DTO.ExpertiseAssessment(r);
        }


        /// <summary>
        /// Update an item
        /// </summary>
        /// <param name="pItem">An object of type ExpertiseAssessment</param>
        /// <returns>
        /// This method returns a list containing one object of type ExpertiseAssessment, or null when nothing changed.
        /// </returns>
        public static async Task<List<ExpertiseAssessment>> Edit(ExpertiseAssessment pItem)
        {
            await BusinessLogic.ValidateBeforePost(pItem, MyCode.Utils.CrudAction.Edit);

            string vColumns = "";
            string vValue;
            string vValue1;
            string vValue2;

            ExpertiseAssessment vRetrievedItem = await ExpertiseAssessment(pItem);
            var vDbItem = vRetrievedItem;
            vRetrievedItem = null;
            vValue = MyCode.Utils.valNull(pItem.EntryID.ToString(CultureInfo.InvariantCulture), true);
            var vConditions = " AND EntryID = " + vValue;
            vValue1 = MyCode.Utils.valNull(pItem.ExpertiseFK.ToString(CultureInfo.InvariantCulture), true);
            vValue2 = MyCode.Utils.valNull(vDbItem.ExpertiseFK.ToString(CultureInfo.InvariantCulture), true);
            if (vValue1 != vValue2)
                vColumns += ", ExpertiseFK = " + vValue1;
            vValue1 = MyCode.Utils.valNull(pItem.AssessedBy.ToString(CultureInfo.InvariantCulture), true);
            vValue2 = MyCode.Utils.valNull(vDbItem.AssessedBy.ToString(CultureInfo.InvariantCulture), true);
            if (vValue1 != vValue2)
                vColumns += ", AssessedBy = " + vValue1;
            vValue1 = MyCode.Utils.valNull(pItem.ExpertiseLevelFK.ToString(CultureInfo.InvariantCulture), true);
            vValue2 = MyCode.Utils.valNull(vDbItem.ExpertiseLevelFK.ToString(CultureInfo.InvariantCulture), true);
            if (vValue1 != vValue2)
                vColumns += ", ExpertiseLevelFK = " + vValue1;
            vValue1 = MyCode.Utils.valNull(pItem.AssessmentBasisFK.ToString(CultureInfo.InvariantCulture), true);
            vValue2 = MyCode.Utils.valNull(vDbItem.AssessmentBasisFK.ToString(CultureInfo.InvariantCulture), true);
            if (vValue1 != vValue2)
                vColumns += ", AssessmentBasisFK = " + vValue1;
            vValue1 = MyCode.Utils.valNull(pItem.Notes);
            vValue2 = MyCode.Utils.valNull(vDbItem.Notes);
            if (vValue1 != vValue2)
                vColumns += ", Notes = " + vValue1;
            vValue1 = MyCode.Utils.valNull(pItem.UpdatedBy.ToString(), true);
            vValue2 = MyCode.Utils.valNull(vDbItem.UpdatedBy.ToString(), true);
            if (vValue1 != vValue2)
                vColumns += ", UpdatedBy = " + vValue1;
            vValue1 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(pItem.UpdatedOn));
            vValue2 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(vDbItem.UpdatedOn));
            if (vValue1 != vValue2)
                vColumns += ", UpdatedOn = " + vValue1;
            vValue1 = MyCode.Utils.valNull(pItem.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            vValue2 = MyCode.Utils.valNull(vDbItem.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (vValue1 != vValue2)
                vColumns += ", IsDeleted = " + vValue1;

            if (vColumns == "")
                return null;

            var r = await MyCode.Utils.K(pItem.TableName, vColumns.Substring(2), vConditions.Substring(5).Replace(",(null)", ",null"));
            return DTO.ExpertiseAssessment(r);
        }


        /// <summary>
        /// Delete an item
        /// </summary>
        /// <param name="pItem">An object of type ExpertiseAssessment</param>
        /// <returns>
        /// This method returns the result of the delete operation.
        /// </returns>
        public static async Task<int> Delete(ExpertiseAssessment pItem)
        {
            await BusinessLogic.ValidateBeforePost(pItem, MyCode.Utils.CrudAction.Delete);

            string vConditions = "";
            string vValue;

            var vDbItem = await ExpertiseAssessment(pItem);
            vValue = pItem.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(vValue))
                vValue = "null";
            vConditions += " AND EntryID = " + vValue;

            return await MyCode.Utils.M(pItem.TableName, vConditions.Substring(5).Replace(",(null)", ",null"));
        }
    }
}
