#nullable enable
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
        /// Retrieves the list of new BoreHoleIssueDetails records.
        /// </summary>
        /// <returns>A task representing the asynchronous operation that returns a list of new BoreHoleIssueDetails records.</returns>
        public static async Task<List<BoreHoleIssueDetails>> BoreHoleIssueDetails()
        {
            SqlDataReader DR = await Utils.V((Models.BoreHoleIssueDetails.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            return DTO.BoreHoleIssueDetails(DR);
        }
        /// <summary>
        /// Retrieves the BoreHoleIssueDetails records for a given entry ID.
        /// </summary>
        /// <param name="EntryId">The entry ID.</param>
        /// <returns>A task representing the asynchronous operation. The task result is a list of BoreHoleIssueDetails records.</returns>
        public static async Task<List<BoreHoleIssueDetails>> BoreHoleIssueDetails(int EntryId)
        {
            SqlDataReader DR = await Utils.V("SELECT * FROM [BoreHoleIssueDetails] where EntryId = " + EntryId.ToString(CultureInfo.InvariantCulture) );
            return DTO.BoreHoleIssueDetails(DR);
        }

        /// <summary>
        /// Retrieves a list of BoreHoleIssueDetails records filtered by the searchText and searchValue parameters.
        /// </summary>
        /// <param name="SearchText">The text to search within the BoreHoleIssueDetails records.</param>
        /// <param name="SearchValue">The value to search within the BoreHoleIssueDetails records.</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains a list of filtered BoreHoleIssueDetails records.</returns>
        public static async Task<List<BoreHoleIssueDetails>> BoreHoleIssueDetails(string SearchText, string SearchValue)
        {
            if (SearchText.ToLower() != "0" && int.TryParse(SearchText, out int IntTemp) == false)
            {
                throw new Exception("SearchText is not a valid number");
            }
            else if (SearchValue.ToLower() != "0" && int.TryParse(SearchValue, out IntTemp) == false)
            {
                throw new Exception("SearchValue is not a valid number");
            }

            SqlDataReader DR = await Utils.V("SELECT * FROM [BoreHoleIssueDetails] where " + SearchText + " = " + SearchValue);
            return DTO.BoreHoleIssueDetails(DR);
        }

        /// <summary>
        ///  Pagination for BoreHoleIssueDetails.
        /// </summary>
        /// <param name="FKColumnName"> FK Column name</param>
        /// <param name="CurrentPage">The current page number.</param>
        /// <param name="PageSize">The number of records to retrieve per page.</param>
        /// <returns>A list of BoreHoleIssueDetails records.</returns>
        public static async Task<List<BoreHoleIssueDetails>> BoreHoleIssueDetails(string FKColumnName, int CurrentPage, int PageSize)
        {
            SqlDataReader DR = await Utils.V(Models.BoreHoleIssueDetails.ALL(FKColumnName, CurrentPage,PageSize) );
            return DTO.BoreHoleIssueDetails(DR);
        }

        /// <summary>
        ///  Pagination for BoreHoleIssueDetails with an additional condition appended to the query.
        /// </summary>
        /// <param name="FKColumnName"> FK Column name</param>
        /// <param name="CurrentPage">The current page number.</param>
        /// <param name="PageSize">The number of records to retrieve per page.</param>
        /// <param name="Condition">The condition appended to the query.</param>
        /// <returns>A list of BoreHoleIssueDetails records.</returns>
        public static async Task<List<BoreHoleIssueDetails>> BoreHoleIssueDetails(string FKColumnName, int CurrentPage, int PageSize, string Condition)
        {
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            SqlDataReader DR = await Utils.V(Models.BoreHoleIssueDetails.ALL(FKColumnName, CurrentPage, PageSize) + Condition);
            return DTO.BoreHoleIssueDetails(DR);
        }

        /// <summary>
        /// Retrieves the BoreHoleIssueDetails records from a database table based on the specified foreign key column name, search text, search value, and pagination parameters.
        /// </summary>
        /// <param name="FKColumnName">The name of the foreign key column.</param>
        /// <param name="SearchText">The text to search for in the specified column.</param>
        /// <param name="SearchValue">The value to search for in the specified column.</param>
        /// <param name="CurrentPage">The current page number.</param>
        /// <param name="PageSize">The number of records to retrieve per page.</param>
        /// <returns>A list of BoreHoleIssueDetails records.</returns>
        public static async Task<List<BoreHoleIssueDetails>> BoreHoleIssueDetails(string FKColumnName, string SearchText, int SearchValue,  int CurrentPage, int PageSize)
        {
            if (!IsColumnName(SearchText))
            {
                throw new Exception("SearchText is not a valid column name");
            }

            SqlDataReader DR = await Utils.V(Models.BoreHoleIssueDetails.ALL(FKColumnName, CurrentPage,PageSize) +" and  "+ SearchText + " = " + SearchValue.ToString(CultureInfo.InvariantCulture));
            return DTO.BoreHoleIssueDetails(DR);
        }

        /// <summary>
        /// Checks that the given text consists only of characters that can form a (qualified or bracketed) column name.
        /// </summary>
        /// <param name="name">The column name to check.</param>
        /// <returns>True when the text is a column name.</returns>
        internal static bool IsColumnName(string name)
        {
            if (string.IsNullOrEmpty(name)) return false;
            foreach (char c in name)
            {
                if (!(char.IsLetterOrDigit(c) || c == '_' || c == '.' || c == '[' || c == ']')) return false;
            }
            return true;
        }

        /// <summary>
        /// Updates an existing BoreHoleIssueDetails entity in the database, writing only the changed fields.
        /// </summary>
        /// <param name="boreholeissuedetails">The BoreHoleIssueDetails entity to be updated.</param>
        /// <returns>The updated BoreHoleIssueDetails records, or null when nothing has changed.</returns>
        public static async Task<List<BoreHoleIssueDetails>?> Edit(BoreHoleIssueDetails boreholeissuedetails)
        {
            await BusinessLogic.ValidateBeforePost(boreholeissuedetails, Utils.CrudAction.Edit);

            var DT = "";
            var DTNew = "";
            var V = "";
            var prev_V = "";
            var oldRecord = await GetRecordForUpdate(boreholeissuedetails);

            V = Utils.valNull(boreholeissuedetails.EntryID.ToString(CultureInfo.InvariantCulture), true);
            DTNew = DTNew + " where EntryID = " + V;

            V = Utils.valNull(boreholeissuedetails.BoreHoleIssueFK.ToString(CultureInfo.InvariantCulture), true);
            prev_V = Utils.valNull(oldRecord.BoreHoleIssueFK.ToString(CultureInfo.InvariantCulture), true);
            if (V != prev_V) DT = DT + ", BoreHoleIssueFK = " + V;

            V = Utils.valNull(boreholeissuedetails.BoreHoleCriteriaFK.ToString(CultureInfo.InvariantCulture), true);
            prev_V = Utils.valNull(oldRecord.BoreHoleCriteriaFK.ToString(CultureInfo.InvariantCulture), true);
            if (V != prev_V) DT = DT + ", BoreHoleCriteriaFK = " + V;

            V = Utils.valNull(boreholeissuedetails.MeasuredValue.ToString(CultureInfo.InvariantCulture), true);
            prev_V = Utils.valNull(oldRecord.MeasuredValue.ToString(CultureInfo.InvariantCulture), true);
            if (V != prev_V) DT = DT + ", MeasuredValue = " + V;

            V = Utils.valNull(boreholeissuedetails.Notes);
            prev_V = Utils.valNull(oldRecord.Notes);
            if (V != prev_V) DT = DT + ", Notes = " + V;

            V = Utils.valNull(boreholeissuedetails.UpdatedBy.ToString(), true);
            prev_V = Utils.valNull(oldRecord.UpdatedBy.ToString(), true);
            if (V != prev_V) DT = DT + ", UpdatedBy = " + V;

            V = Utils.valNull(Utils.ToDateString(boreholeissuedetails.UpdatedOn));
            prev_V = Utils.valNull(Utils.ToDateString(oldRecord.UpdatedOn));
            if (V != prev_V) DT = DT + ", UpdatedOn = " + V;

            V = Utils.valNull(boreholeissuedetails.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            prev_V = Utils.valNull(oldRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (V != prev_V) DT = DT + ", IsDeleted = " + V;

            if (DT == "") return null;

            SqlDataReader DR = await Utils.K("BoreHoleIssueDetails", DT.Substring(2), DTNew.Substring(7).Replace("@EntryID", "EntryID"));
            return DTO.BoreHoleIssueDetails(DR);
        }

        /// <summary>
        /// Loads the stored BoreHoleIssueDetails record and checks that it is unchanged and that the user may modify it.
        /// </summary>
        /// <param name="boreholeissuedetails">The BoreHoleIssueDetails entity to be modified.</param>
        /// <returns>The stored BoreHoleIssueDetails record.</returns>
        private static async Task<BoreHoleIssueDetails> GetRecordForUpdate(BoreHoleIssueDetails boreholeissuedetails)
        {
            var OldModel = await BoreHoleIssueDetails(boreholeissuedetails.EntryID);
            if ((OldModel == null) || (OldModel.Count != 1)) throw new Exception("Data has been changed. Please reload and edit again.");
            var oldRecord = OldModel[0];
            if (oldRecord.SysRowVersion != boreholeissuedetails.SysRowVersion) throw new Exception("Data is changed. Please reload and edit again.");

            if ((boreholeissuedetails.UpdatedBy.HasValue) && (oldRecord.CreatedBy.HasValue) && (oldRecord.CreatedBy.Value != boreholeissuedetails.UpdatedBy.Value) )
            {
                List<Config>? l = await DTO.Config("Where UserEntryID = " + boreholeissuedetails.UpdatedBy.Value.ToString() + "\r\nand ConfigID = 'IsApplyPostingForOtherUsersData' ");
                if (l == null || l.Count == 0)
                {
                    // Check if the user is inactive or deleted. if so, no problem
                    List<UserData>? lll = await DTO.UserData(@"Where UserID = " + Utils.GetSessionValue(Sessions.UserEntryID,"0") 
                        + " and UserLoginEntryID = " + Utils.GetSessionValue(Sessions.SessionID, "0")
                        + @" and entryid = " + oldRecord.CreatedBy.Value.ToString()
                        +@" and isactive = "+ 1.ToString() 
                        +@" and IsDeleted = "+ 0.ToString() );
                    if ((lll != null) && (lll.Count > 0) && (lll[0].IsActive == true) && (lll[0].IsDeleted == false))
                    {
                        var DR = await Utils.GetDTAsync("select UserID from UserData where entryid = "
                            + boreholeissuedetails.UpdatedBy.Value.ToString() 
                            + " and UserID in (select UserID from userdata where entryid =  " + oldRecord.CreatedBy.Value.ToString()
                            +"  )", false, "", ""); 

                        if ((DR == null) || (DR.Rows.Count == 0) || (DR.Rows[0][0].ToString() == "-1"))
                        {
                            throw new Exception("You are not authorized to edit this record");
                        }
                    }
                }
            }

           
            return oldRecord;
            
        }

        // Delete method

        /// <summary>
        /// Deletes a BoreHoleIssueDetails entity from the database.
        /// </summary>
        /// <param name="boreholeissuedetails">The BoreHoleIssueDetails entity to be deleted.</param>
        /// <returns>An integer representing the result of the delete operation.</returns>
        public static async Task<int> Delete(BoreHoleIssueDetails boreholeissuedetails)
        {
            await BusinessLogic.ValidateBeforePost(boreholeissuedetails, Utils.CrudAction.Delete);

            var DT = "";
            var OldModel = await GetRecordForUpdate(boreholeissuedetails);
         
            string Guid = boreholeissuedetails.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Guid)) Guid = "0";
            DT = DT + @" where EntryID = "+Guid;


            return await Utils.M("BoreHoleIssueDetails", DT.Substring(7).Replace("@EntryID", "EntryID"));
        }
    }
}
