/*
 * Maps one row of the dbo table named in the Table attribute and builds the command text used to
 * read it and its neighbours. Each instance flattens its values into a string of ampersand-joined
 * key=value pairs, and ToString, ToStringJson and ToStringUrl each post-process that same output
 * of ToStringUrlParameters. The static builders and the instance loader all compose an EXEC of the
 * stored procedure held in the shared static SysDataSP and add the current session's user and
 * session IDs, so SysDataSP must be assigned before any of them runs.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;



namespace ErpWeb.Services.Models
{
    [Table("tbParkingLocationAttachmentType", Schema = "dbo")]
    public class ParkingLocationAttachmentType
    {
        /// <summary>
        /// Static, so one assignment through SysDataSP serves every instance and every caller in
        /// the process until it is reassigned.
        /// </summary>
        private static string _SysDataSP = "";


        public ParkingLocationAttachmentType()
        {
        }

        //==================================
        [Key()]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [Display(Name = "Parking Location Attachment Type Name")]
        [Required()]
        [MaxLength(150)]
        public string ParkingLocationAttachmentTypeName { get; set; }

        [Display(Name = "Required?")]
        [Required()]
        public bool IsRequired { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// DataType.Date together with the dd-MMM-yyyy format renders only the date part, although
        /// the stored value keeps its time.
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required()]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden input by MVC editor templates, so the row version read with the
        /// record is posted back with an edit.
        /// </summary>
        [HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        public string Notes { get; set; } // read by the change notice in BusinessLogic.Notify-ParkingLocationAttachmentType.cs
        public string SysRef { get; set; } // read by the change notice in BusinessLogic.Notify-ParkingLocationAttachmentType.cs

        public String _ModelName { get { return "ParkingLocationAttachmentType"; } }
        public String _TableName { get { return "tbParkingLocationAttachmentType"; } }
        public String _SelectSQL { get { return "SELECT * FROM [tbParkingLocationAttachmentType] WHERE EntryID=@EntryID"; } }


        //==============================
        //ToString: converts the model record to a URL parameter-like string for easy passing around
        //Use ToStringUrl() for no parents version.
        public override string ToString()
        {
            // Trace for EntryID 5, name Gate, IsRequired true, no audit values, IsDeleted false,
            // version 3: turning "?" into "&" gives
            // "&&EntryID=5&&ParkingLocationAttachmentTypeName=Gate&&IsRequired=True&&IsDeleted=False&SysRowVersion=3&",
            // and removing "&EntryID=" leaves "&5&&ParkingLocationAttachmentTypeName=Gate&&..."
            // with the id first. Any "?" inside the name also becomes "&".
            return ToStringUrlParameters().Replace("?", "&")
                .Replace("&amp;", "&")
                .Replace("&EntryID=", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Starts from the same string as ToString but keeps the EntryID key, turns every comma
            // into "&comma", and turns both quote entities into single quotes.
            return ToStringUrlParameters(withParents).Replace("?", "&")
                .Replace("&amp;", "&")
                .Replace(",", "&comma")
                .Replace("&quot;", "'")
                .Replace("&#34;", "'");
        }



        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each present value is wrapped as "&Key=value&", so pairs are separated by doubled
            // ampersands. Null or empty values are skipped, except EntryID: below 1 it still emits
            // "&EntryID=" with no value and no trailing "&". Booleans print as True or False, and
            // the dates use DateTime's default ToString for the current culture.
            return "?"
                + (EntryID >= 1 ? "&EntryID=" + EntryID.ToString() + "&" : "&EntryID=")
                + (string.IsNullOrEmpty(ParkingLocationAttachmentTypeName) ? "" : "&ParkingLocationAttachmentTypeName=" + ParkingLocationAttachmentTypeName + "&")
                + "&IsRequired=" + IsRequired.ToString() + "&"
                + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "&")
                + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "&")
                + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "&IsDeleted=" + IsDeleted.ToString()
                + "&SysRowVersion=" + SysRowVersion.ToString()
                + "&";
        }

        public string ToStringUrl()
        {
            // Removes every ampersand, so the pairs run together: the example above gives
            // "5ParkingLocationAttachmentTypeName=GateIsRequired=TrueIsDeleted=FalseSysRowVersion=3".
            return ToStringUrlParameters().Replace("?", "")
                .Replace("&EntryID=", "")
                .Replace("&", "");
        }


        /// <summary>
        /// Builds an EXEC with the 'SK' action and a page size of int.MaxValue, so page 1 can hold
        /// every row the procedure returns. It passes the finished string to
        /// DTO.ParkingLocationAttachment and returns that call's result.
        /// </summary>
        public virtual async Task<ICollection<ParkingLocationAttachment>> ParkingLocationAttachmentAttachmentTypes(string sqlFilter = "")
        {
            // Safely parse or get default values
            if (!int.TryParse(MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0"), out int userEntryID)) userEntryID = 0;
            // A missing or non-numeric session value falls back to 0, so the command text always
            // holds an integer here.
            if (!int.TryParse(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"), out int sessionID)) sessionID = 0;
            // The filter goes through valNull before it is placed after @SqlFilter.
            string sqlFilterParam = MyCode.Utils.valNull(sqlFilter);

            // Build the SQL string
            string sql = "EXEC dbo." + SysDataSP
                       + " @Action = 'SK', @UserEntryID = " + userEntryID
                       + ", @SessionID = " + sessionID + ", @SqlFilter = " + sqlFilterParam
                       + ", @PageNo = 1, @PageSize = 2147483647";

            // Fetch the data by passing the SQL string directly to the service
            return await DTO.ParkingLocationAttachment(sql);
        }




        //======= code to run or check sys procedures

        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        /// <summary>
        /// Unlike the loader above, this passes the user ID as the raw session string without
        /// parsing and sends the session ID through SingleQuotesExceptNull. The page numbers use
        /// the invariant culture, so the digits do not depend on the thread culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return
                "EXEC dbo." + SysDataSP +
                " @Action = 'AL', @UserEntryID = " + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")) +
                ", @SessionID = " + (ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))) +
                ", @SearchStr = " + (ErpWeb.Services.MyCode.Utils.valNull(search)) +
                ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return
                "EXEC dbo." + SysDataSP +
                " @Action = 'FI', @UserEntryID = " + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")) +
                ", @SessionID = " + (ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))) +
                ", @SearchStr = " + (ErpWeb.Services.MyCode.Utils.valNull(search)) +
                ", @RowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same text as RowFirst except for the action code 'LA'.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return
                "EXEC dbo." + SysDataSP +
                " @Action = 'LA', @UserEntryID = " + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")) +
                ", @SessionID = " + (ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))) +
                ", @SearchStr = " + (ErpWeb.Services.MyCode.Utils.valNull(search)) +
                ", @RowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same text as RowFirst except for the action code 'PR'.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return
                "EXEC dbo." + SysDataSP +
                " @Action = 'PR', @UserEntryID = " + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")) +
                ", @SessionID = " + (ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))) +
                ", @SearchStr = " + (ErpWeb.Services.MyCode.Utils.valNull(search)) +
                ", @RowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same text as RowFirst except for the action code 'RE'.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return
                "EXEC dbo." + SysDataSP +
                " @Action = 'RE', @UserEntryID = " + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")) +
                ", @SessionID = " + (ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))) +
                ", @SearchStr = " + (ErpWeb.Services.MyCode.Utils.valNull(search)) +
                ", @RowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
