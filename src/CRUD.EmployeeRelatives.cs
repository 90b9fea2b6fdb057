/*
 * Posts updates and deletions of employee relative records and reads them back; every post is
 * first checked against the stored row. Update and Delete both await
 * BusinessLogic.ValidateBeforePost, then EmployeeRelatives_CheckBeforePost. That check reloads the
 * row by EntryID, requires a matching row version and, when a different user edits, runs a further
 * check. Update then builds a log of only the fields that differ and sends it with the record key
 * through K; Delete sends just the key through M. The GET functions pass query text to V and map
 * the reader with DTO.EmployeeRelatives.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
        //===================POST Functions//=======================
        
        public static async Task<List<EmployeeRelatives>> Update(EmployeeRelatives EmployeeRelatives)
        {
            await BusinessLogic.ValidateBeforePost(EmployeeRelatives, CrudAction.Edit);

            string Info = "", ItemEdited = "", CopyFrom = "", CopyTo = "";
            // The stored record is the baseline for the comparisons below. This call throws if the
            // row is missing or duplicated, has a different row version, or fails the cross-user
            // check.
            EmployeeRelatives EmployeeRelativesOld = await EmployeeRelatives_CheckBeforePost(EmployeeRelatives);

            // Start: Comparing fields for logging purposes
            CopyFrom = valNull(EmployeeRelatives.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID always goes into ItemEdited rather than Info, because it identifies the row
            // and is never compared.
            ItemEdited = ItemEdited + "\n" + @"EntryID" + " &#8594 " + CopyFrom;

            // In each pair CopyFrom holds the incoming value and CopyTo the stored one. Both go
            // through the same valNull rendering, so equal values compare equal as text, and only
            // the incoming value is logged. Example: a stored RelationTypeFK of 3 changed to 4
            // appends "\nRelationTypeFK &#8594 4" to Info.
            CopyFrom = valNull(EmployeeRelatives.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            CopyTo = valNull(EmployeeRelativesOld.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            if (CopyFrom != CopyTo) Info = Info + "\n" + @"EmployeeFK" + " &#8594 " + CopyFrom;
            
            CopyFrom = valNull(EmployeeRelatives.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            CopyTo = valNull(EmployeeRelativesOld.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            if (CopyFrom != CopyTo) Info = Info + "\n" + @"NoncorporateFK" + " &#8594 " + CopyFrom;
            
            CopyFrom = valNull(EmployeeRelatives.RelationTypeFK.ToString(CultureInfo.InvariantCulture), true);
            CopyTo = valNull(EmployeeRelativesOld.RelationTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (CopyFrom != CopyTo) Info = Info + "\n" + @"RelationTypeFK" + " &#8594 " + CopyFrom;
            
            CopyFrom = valNull(EmployeeRelatives.IsDependentRelative.ToString(CultureInfo.InvariantCulture), true);
            CopyTo = valNull(EmployeeRelativesOld.IsDependentRelative.ToString(CultureInfo.InvariantCulture), true);
            if (CopyFrom != CopyTo) Info = Info + "\n" + @"IsDependentRelative" + " &#8594 " + CopyFrom;
            
            CopyFrom = valNull(EmployeeRelatives.IsNextOfKin.ToString(CultureInfo.InvariantCulture), true);
            CopyTo = valNull(EmployeeRelativesOld.IsNextOfKin.ToString(CultureInfo.InvariantCulture), true);
            if (CopyFrom != CopyTo) Info = Info + "\n" + @"IsNextOfKin" + " &#8594 " + CopyFrom;
            
            CopyFrom = valNull(EmployeeRelatives.UpdatedBy.ToString(), true);
            CopyTo = valNull(EmployeeRelativesOld.UpdatedBy.ToString(), true);
            if (CopyFrom != CopyTo) Info = Info + "\n" + @"UpdatedBy" + " &#8594 " + CopyFrom;
            
            // The dates are compared by their ToDateString text, not as date values.
            CopyFrom = valNull(ToDateString(EmployeeRelatives.UpdatedOn));
            CopyTo = valNull(ToDateString(EmployeeRelativesOld.UpdatedOn));
            if (CopyFrom != CopyTo) Info = Info + "\n" + @"UpdatedOn" + " &#8594 " + CopyFrom;
            
            CopyFrom = valNull(EmployeeRelatives.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            CopyTo = valNull(EmployeeRelativesOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (CopyFrom != CopyTo) Info = Info + "\n" + @"IsDeleted" + " &#8594 " + CopyFrom;
            // End: Comparing fields for logging purposes

            if (Info == "")
                return null;

            // When no field differed the method has already returned null, not an empty list, so
            // callers must handle null. Info.Substring(1) drops the leading newline, and the key
            // text has its &#8594 separators replaced with &#8592.
            SqlDataReader dr = await K("EXEC EmployeeRelativesPost ", Info.Substring(1), ItemEdited.Substring(5).Replace("&#8594", "&#8592"));
            return DTO.EmployeeRelatives(dr); // It returns the EmployeeRelatives updated
        }

        /// <summary>
        /// Returns M's integer result. The stored record fetched by the check is not used
        /// afterwards; the call is awaited so that its checks throw before anything is posted.
        /// </summary>
        public static async Task<int> Delete(EmployeeRelatives EmployeeRelatives)
        {
            await BusinessLogic.ValidateBeforePost(EmployeeRelatives, CrudAction.Delete);

            string Info = "";

            // Checking the stored EmployeeRelatives before deleting it
            EmployeeRelatives EmployeeRelativesOld = await EmployeeRelatives_CheckBeforePost(EmployeeRelatives);


            //Start: Information about the removal of EmployeeRelatives - for logging purposes
            string ID = (EmployeeRelatives.EntryID).ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(ID)) ID = "null";
            // The delete log carries only the record key; no field values are sent.
            Info = Info + "\n" + "EntryID" + " &#8594 " + ID;
            //End: Information about the Deletion of EmployeeRelatives - for logging purposes

            return await M("EXEC EmployeeRelativesPost ", Info.Substring(5).Replace("&#8594", "&#8592"));
        }

        /// <summary>
        /// Returns the stored copy of the record once it passes three gates: exactly one row for
        /// the EntryID, an equal SysRowVersion, and a further check when UpdatedBy is set and
        /// differs from the stored CreatedBy. Every failure throws, so a returned value is never
        /// null.
        /// </summary>
        private static async Task<EmployeeRelatives> EmployeeRelatives_CheckBeforePost(EmployeeRelatives EmployeeRelatives)
        {
            List<EmployeeRelatives> EmployeeRelativesList = await CRUD.EmployeeRelatives(EmployeeRelatives.EntryID);
            // A null list, no rows and several rows all throw, with the same message for a missing
            // row and a duplicate.
            if (EmployeeRelativesList == null || EmployeeRelativesList.Count != 1)
                throw new System.Exception("Error fetching EmployeeRelatives / multiple EmployeeRelatives returned. Please contact your system administrator.");
            EmployeeRelatives EmployeeRelativesOld = EmployeeRelativesList[0];

            // A differing SysRowVersion means the row changed after the caller read it, so the
            // post is refused rather than overwriting that change.
            if (EmployeeRelativesOld.SysRowVersion != EmployeeRelatives.SysRowVersion)
                throw new System.Exception("");

            // The cross-user check is skipped when either id is absent or when the editor is also
            // the creator.
            if (EmployeeRelatives.UpdatedBy.HasValue && EmployeeRelativesOld.CreatedBy.HasValue && EmployeeRelativesOld.CreatedBy.Value != EmployeeRelatives.UpdatedBy.Value)
            {
                List<Config> ConfigList = await DTO.Config("" + EmployeeRelatives.UpdatedBy.Value.ToString() + "");
                // Any Config row returned for the editor's id ends the check and accepts the post.
                if (ConfigList != null && ConfigList.Count > 0)
                    return EmployeeRelativesOld;

                List<UserData> UserList = await DTO.UserData("" + GetSessionValue(Sessions.UserEntryID, "null") + "" + GetSessionValue(Sessions.SessionID, "null") + "" + EmployeeRelativesOld.CreatedBy.Value.ToString() + "" + 1.ToString() + "" + 1.ToString());
                // The last query runs only when the creator's user record exists, is active and is
                // not deleted; for any other creator the post is accepted. For an active creator,
                // an empty result or an empty first cell rejects the post.
                if (UserList != null && UserList.Count > 0 && UserList[0].IsActive && !UserList[0].IsDeleted)
                {
                    System.Data.DataTable dt = await GetDTAsync("" + EmployeeRelatives.UpdatedBy.Value.ToString() + "" + EmployeeRelativesOld.CreatedBy.Value.ToString() + "", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "")
                        throw new System.Exception("");
                }
            }

            return EmployeeRelativesOld;
        }

        //===================GET Functions==========================


        public static async Task<List<EmployeeRelatives>> EmployeeRelatives_GetAll()
		{
            // Uses the default page number and page size, so it returns the default page as ALL
            // defines it.
            SqlDataReader dr = await V(Models.EmployeeRelatives.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.EmployeeRelatives(dr);
        }

		public static async Task<List<EmployeeRelatives>> EmployeeRelatives(int EmployeeRelativesPK)
		{
            // The id is formatted with InvariantCulture, so the query holds plain digits. Zero or
            // several matches come back as a list for the caller to check.
            SqlDataReader dr = await V("SELECT * FROM dbo.Hris_MV_EmployeeRelatives EmployeeRelatives WHERE 1=1 AND EmployeeRelatives.EntryID = " + EmployeeRelativesPK.ToString(CultureInfo.InvariantCulture));
            return DTO.EmployeeRelatives(dr);
        }

        //=======get by Composite PK
        public static async Task<List<EmployeeRelatives>> EmployeeRelatives(string EmployeeRelativesPK1 , string EmployeeRelativesPK2)
		{
            // Each key must be "null" in any letter case or parse as an int; anything else throws
            // before a query is built. A null argument throws NullReferenceException at ToLower.
            // The parsed number is discarded, and the original string is what goes into the query.
            if(EmployeeRelativesPK1.ToLower()!="null"&& !int.TryParse(EmployeeRelativesPK1, out int ID))
            {
                throw new System.Exception("Invalid EmployeeRelativesPK value passed to EmployeeRelatives select function!");
            }

            if(EmployeeRelativesPK2.ToLower()!="null"&& !int.TryParse(EmployeeRelativesPK2, out ID))
            {
                throw new System.Exception("Invalid EmployeeRelativesPK value passed to EmployeeRelatives select Function!");
            }
            
            SqlDataReader dr = await V("SELECT * FROM dbo.Hris_MV_EmployeeRelatives EmployeeRelatives WHERE 1=1 AND EmployeeRelatives.EntryID='" + EmployeeRelativesPK1 + "'" + "AND EmployeeRelatives.EntryID='" + EmployeeRelativesPK2 + "'");

            return DTO.EmployeeRelatives(dr);
		}

        public static async Task<List<EmployeeRelatives>> EmployeeRelatives_GetSelectedForPage(string Filter, int PageNumber , int RowspPage)
        {
           
            // Filter, PageNumber and RowspPage are passed straight to ALL, which shapes the whole
            // query.
            SqlDataReader dr = await V(Models.EmployeeRelatives.ALL(Filter, PageNumber, RowspPage));
            return DTO.EmployeeRelatives(dr);
           
        }

        public static async Task<List<EmployeeRelatives>> EmployeeRelatives_GetSelectedForPageBy(string Filter, string Column, int Value, int PageNumber , int RowspPage)
        {
            // Column and Value are appended directly after the ALL text with no separator, so
            // Column must supply its own keyword and operator. Value is formatted with
            // InvariantCulture.
            SqlDataReader dr = await V(Models.EmployeeRelatives.ALL(Filter, PageNumber, RowspPage) + "" + Column + "" + Value.ToString(CultureInfo.InvariantCulture));
            return DTO.EmployeeRelatives(dr);
        }

    }
}
