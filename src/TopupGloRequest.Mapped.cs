using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;

#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

namespace ErpWeb.Services.Models
{
    [Table("tbTopupGloRequest", Schema = "dbo")]
    public partial class TopupGloRequest
    {
        private static string sysDataSP { get; set; } = "TopupGloRequestsSP";
        public static string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        [Display(Name = "Id")]
        [Key]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [Display(Name = "Request Type")]
        [Required]
        [MaxLength(50)]
        public string RequestType { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion { get; set; }

        public string _ModelName
        {
            get { return "TopupGloRequest"; }
        }

        public string _TableName
        {
            get { return "tbTopupGloRequest"; }
        }

        public string _SelectSQL
        {
            get
            {
                return "Select *"
                    + ", dbo. fnSecurityRights(SysUserID, @USERENTRYID" // UserEntryID
                    + ", @SessionID" // SessionID
                    + ", '_ModelName') SecurityRight"
                    + " From " + "tbTopupGloRequest";
            }
        }


        #if REPEAT // built in TopupGloRequest.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "&").Replace("DisplayMode=Delete", "?").Replace("&", "");
        }
        #endif

        /// <summary>
        /// Parameters to be used in the http get dat transfer for defaults of a row for create
        /// </summary>
        /// <param name="withParents"></param>
        /// <returns></returns>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "&").Replace("DisplayMode=Delete", "?")
                .Replace("%27true%27","true")
                .Replace("%27false%27", "false")
                .Replace("'","")
                ; 
        }

        /// <summary>
        /// Gets the Model's Parameters for URl string transfer
        /// </summary>
        /// <param name="withParents"></param>
        /// <returns></returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                           + (EntryID < 1 ? " " : "EntryID=" + EntryID.ToString() + "&")
                         + (string.IsNullOrEmpty(RequestType) ? " " : "RequestType=" + RequestType + "&")
                         + (CreatedBy == null ? " " : "CreatedBy=" + CreatedBy.ToString() + "&")
                         + (CreatedOn == null ? " " : "CreatedOn=" + CreatedOn.ToString() + "&")
                         + (UpdatedBy == null ? " " : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                         + (UpdatedOn == null ? " " : "UpdatedOn=" + UpdatedOn.ToString() + "&")

                           + "IsDeleted=" + IsDeleted.ToString() + "&"
                           + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                           ;
        }

        /// <summary>
        /// Correct version of ToStringUrlParameters for creating a URL link with.. 
        /// Gets the Model's Parameters for URl string transfer
        /// </summary>
        /// <returns></returns> 
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("DisplayMode=Delete", "").Replace("&", "");
        }

        //BEgin of  entites nethods
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {

            return "Exec " + SysDataSP
                    + " @qry=1" // query type 0 count, 1 all, 2 row first, 3 row last, 4 row previous, 5 row next, 6 row
                    + ", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", @search=" + search.valNull()
                    + ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                    + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "Exec " + SysDataSP
                    + " @qry=2" // query type 0 count, 1 all, 2 row first, 3 row last, 4 row previous, 5 row next, 6 row
                    + ", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", @search=" + search.valNull()
                    + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "Exec " + SysDataSP
                    + " @qry=3" // query type 0 count, 1 all, 2 row first, 3 row last, 4 row previous, 5 row next, 6 row
                    + ", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", @search=" + search.valNull()
                    + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "Exec " + SysDataSP
                    + " @qry=4" // query type 0 count, 1 all, 2 row first, 3 row last, 4 row previous, 5 row next, 6 row
                    + ", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", @search=" + search.valNull()
                    + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "Exec " + SysDataSP
                    + " @qry=5" // query type 0 count, 1 all, 2 row first, 3 row last, 4 row previous, 5 row next, 6 row
                    + ", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", @search=" + search.valNull()
                    + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        //End of entites nethods

    }
}
