using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// <para>===========================================</para>
    /// <para>This class is the entity model for the table Prepaid Duration. Created: 20-Jan-2022. Modified: </para>
    /// </summary>
    [Table("tbPrepaidDuration", Schema = "dbo")]
    public class PrepaidDuration
    {
        #region Public Properties 

        /// <summary>
        /// This <c>[Key]</c> property maps to the column [EntryID]
        /// </summary>		
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity), Display(Name = "Id"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// This <c>Required</c> property maps to the column [PrepaidDurationName]
        /// </summary>		
        [Required, MaxLength(150), Display(Name = "Prepaid Duration Name")]
        public string PrepaidDurationName { get; set; }

        /// <summary>
        /// This <c>Required</c> property maps to the column [DurationInMonths]
        /// </summary>		
        [Required, RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Duration In Months")]
        public int DurationInMonths { get; set; }

        /// <summary>
        /// This property maps to the column [CreatedBy]
        /// </summary>		
        [Display(Name = "Created By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// This property maps to the column [CreatedOn]
        /// </summary>		
        [Display(Name = "Created On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        /// <summary>
        /// This property maps to the column [UpdatedBy]
        /// </summary>		
        [Display(Name = "Updated By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        /// <summary>
        /// This property maps to the column [UpdatedOn]
        /// </summary>		
        [Display(Name = "Updated On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// This <c>Required</c> property maps to the column [IsDeleted]
        /// </summary>		
        [Required, Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// This property maps to the column [SysRowVersion]
        /// </summary>		
        [HiddenInput, Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }
        #endregion

        #region Public Properties - basic (3)
        /// <summary>
        /// Model name as string value e.g. "SurveyRetailstores"
        /// </summary>
        public string _ModelName { get { return "PrepaidDuration"; } }

        /// <summary>
        /// Table name as string value e.g. "tbSurveyRetailstores"
        /// </summary>
        public string _TableName { get { return "tbPrepaidDuration"; } }

        /// <summary>
        /// Select statement as string value e.g. "Select * from [dbo].[tbSurveyRetailstores]"
        /// </summary>
        public string _SelectSQL { get { return "Select * from [dbo].[tbPrepaidDuration]"; } }
        #endregion

        #region Public Methods (6)
        /// <summary>
        /// <para>overrides the default ToString method for the class Prepaid Duration.</para>
        /// <para>Modified: 20-Jan-2022</para>
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("{", "[").Replace("}", "]").Replace("&", "");
        }

        /// <summary>
        /// <para>overrides the ToStringJson method for the class Prepaid Duration.</para>
        /// <para>Modified: 20-Jan-2022</para>
        /// </summary>
        /// <param name="withParents">pass false to prevent parents being queried. True by default</param>		
        /// <returns>string</returns>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{", "[").Replace("}", "]")
              .Replace("=", "\":\"")
              .Replace("empty", "empty\":\"")
              .Replace("error", "error\":\"");
        }

        /// <summary>
        /// <para> Get a url encoded query parameter string representing this object. </para>
        /// <para>Modified: 20-Jan-2022</para>
        /// </summary>
        /// <param name="withParents">pass false to prevent parents being queried. True by default</param>		
        /// <returns>string</returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" +
            (EntryID < 1 ? "" : $"EntryID={EntryID}&") +
            (string.IsNullOrEmpty(PrepaidDurationName) ? "" : $"PrepaidDurationName={PrepaidDurationName}&") +
            (DurationInMonths < 1 ? "" : $"DurationInMonths={DurationInMonths}&") +
            (CreatedBy == null ? "" : $"CreatedBy={CreatedBy}&") +
            (CreatedOn == null ? "" : $"CreatedOn={CreatedOn}&") +
            (UpdatedBy == null ? "" : $"UpdatedBy={UpdatedBy}&") +
            (UpdatedOn == null ? "" : $"UpdatedOn={UpdatedOn}&") +
            $"IsDeleted={IsDeleted}&" + 
            $"SysRowVersion={SysRowVersion}}}";				
        }

        /// <summary>
        /// <para>overrides the ToStringUrl method for the class Prepaid Duration.</para>
        /// <para>Modified: 20-Jan-2022</para>
        /// </summary>
        /// <returns>string</returns>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("empty", "").Replace("&", "");
        }
        public virtual async Task<ICollection<ParkingZoneRate>> ParkingZoneRatePrepaidDurationFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!string.IsNullOrEmpty(sqlFilter))
                sqlFilter += $" AND PrepaidDurationFK={this.EntryID}";
            else
                sqlFilter = $" PrepaidDurationFK={this.EntryID}";
            return DTO.ParkingZoneRate(await Utils.V("SELECT * FROM [dbo].[tbParkingZoneRate] WHERE " + sqlFilter));
        }
        public virtual async Task<ICollection<PrepaidParking>> PrepaidParkingPrepaidDurationFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!string.IsNullOrEmpty(sqlFilter))
                sqlFilter += $" AND PrepaidDurationFK={this.EntryID}";
            else
                sqlFilter = $" PrepaidDurationFK={this.EntryID}";
            return DTO.PrepaidParking(await Utils.V("SELECT * FROM [dbo].[tbPrepaidParking] WHERE " + sqlFilter));
        }
        #endregion

        #region Common Static Methods (5)

        public static string SysDataSP { private get; set; } = "[api].[sysData]";

        /// <summary>
        /// <para> Get a string representing qry to select ALL PrepaidDuration. Uses parameters: </para>
        /// <para>  - pEntryID:User's EntryID </para>
        /// <para>  - pID: User's current session id: e.g. FGE876HJT </para>
        /// <para>  - pSearch: e.g. to search all columns for text '%John%' : &pSearch=John </para>
        /// <para>  - pPageNo: e.g. to return 5th page of 25 (page 2): &pPageNo=2 </para>
        /// <para>  - pPageSize: e.g. to return 5 rows per page: &pPageSize=5</para>
        /// <para>Modified: 20-Jan-2022</para>
        /// </summary>
        /// <returns>string</returns>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"EXECUTE " + SysDataSP + @" @pEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + @", @pID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + @", @pSearch=" + MyCode.Utils.valNull(search) + @", @pPageNo=" + pageNo.ToString(@"G", System.Globalization.CultureInfo.InvariantCulture) + @", @pPageSize=" + pageSize.ToString(@"G", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// <para> Get a string representing qry to select the FIRST PrepaidDuration by id. Uses parameters: </para>
        /// <para>  - pEntryID:User's EntryID </para>
        /// <para>  - pID: User's current session id: e.g. FGE876HJT </para>
        /// <para>  - pSearch: e.g. to search all columns for text '%John%' : &pSearch=John </para>
        /// <para>Modified: 20-Jan-2022</para>
        /// </summary>
        /// <returns>string</returns>
        public static string RowFirst(int id, string search = "")
        {
            return @"EXECUTE " + SysDataSP + @" @pEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + @", @pID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + @", @pSearch=" + MyCode.Utils.valNull(search) + @", @pAction='FIRST', @pRowID=" + id.ToString(@"G", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// <para> Get a string representing qry to select the LAST PrepaidDuration by id. Uses parameters: </para>
        /// <para>  - pEntryID:User's EntryID </para>
        /// <para>  - pID: User's current session id: e.g. FGE876HJT </para>
        /// <para>  - pSearch: e.g. to search all columns for text '%John%' : &pSearch=John </para>
        /// <para>Modified: 20-Jan-2022</para>
        /// </summary>
        /// <returns>string</returns>
        public static string RowLast(int id, string search = "")
        {
            return @"EXECUTE " + SysDataSP + @" @pEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + @", @pID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + @", @pSearch=" + MyCode.Utils.valNull(search) + @", @pAction='LAST', @pRowID=" + id.ToString(@"G", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// <para> Get a string representing qry to select the PREVIOUS PrepaidDuration to the id. Uses parameters: </para>
        /// <para>  - pEntryID:User's EntryID </para>
        /// <para>  - pID: User's current session id: e.g. FGE876HJT </para>
        /// <para>  - pSearch: e.g. to search all columns for text '%John%' : &pSearch=John </para>
        /// <para>Modified: 20-Jan-2022</para>
        /// </summary>
        /// <returns>string</returns>
        public static string RowPrevious(int id, string search = "")
        {
            return @"EXECUTE " + SysDataSP + @" @pEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + @", @pID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + @", @pSearch=" + MyCode.Utils.valNull(search) + @", @pAction='PREVIOUS', @pRowID=" + id.ToString(@"G", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// <para> Get a string representing qry to select the NEXT PrepaidDuration to the id. Uses parameters: </para>
        /// <para>  - pEntryID:User's EntryID </para>
        /// <para>  - pID: User's current session id: e.g. FGE876HJT </para>
        /// <para>  - pSearch: e.g. to search all columns for text '%John%' : &pSearch=John </para>
        /// <para>Modified: 20-Jan-2022</para>
        /// </summary>
        /// <returns>string</returns>
        public static string RowNext(int id, string search = "")
        {
            return @"EXECUTE " + SysDataSP + @" @pEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + @", @pID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + @", @pSearch=" + MyCode.Utils.valNull(search) + @", @pAction='NEXT', @pRowID=" + id.ToString(@"G", System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
