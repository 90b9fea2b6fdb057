using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    #region WebServiceLogging

    [Table("tbWebServiceLogging", Schema = "dbo")]
    public partial class WebServiceLogging
    {
        #region Model properties

        /// <summary>
        /// Db field tbWebServiceLogging.EntryID Type int - (getter/setter)
        /// </summary>
        [Key()]
        [Display(Name = "Id"), DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// Db field tbWebServiceLogging.SourceUrl Type nvarchar(400) - (getter/setter)
        /// </summary>
        [Display(Name = "Source Url"), MaxLength(400), Required, DataType(DataType.Url)]
		public string SourceUrl { get; set; }

        /// <summary>
        /// Db field tbWebServiceLogging.DestinationUrl Type nvarchar(400) - (getter/setter)
        /// </summary>
        [Display(Name = "Destination Url"), MaxLength(400), Required, DataType(DataType.Url)]
		public string DestinationUrl { get; set; }

        /// <summary>
        /// Db field tbWebServiceLogging.TimeSent Type datetime - (getter/setter)
        /// </summary>
        [Display(Name = "Time Sent"), Required, DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime TimeSent { get; set; }

        /// <summary>
        /// Db field tbWebServiceLogging.Username Type nvarchar(150) - (getter/setter)
        /// </summary>
        [Display(Name = "Username"), MaxLength(150)]
		public string Username { get; set; }

        /// <summary>
        /// Db field tbWebServiceLogging.RequestDump Type nvarchar(4000) - (getter/setter)
        /// </summary>
        [Display(Name = "Request Dump"), Required, DataType(DataType.MultilineText), AllowHtml]
		public string RequestDump { get; set; }

        /// <summary>
        /// Db field tbWebServiceLogging.ResponseDump Type nvarchar(4000) - (getter/setter)
        /// </summary>
        [Display(Name = "Response Dump"), DataType(DataType.MultilineText), AllowHtml]
		public string ResponseDump { get; set; }

        /// <summary>
        /// Db field tbWebServiceLogging.CreatedBy Type int - (getter/setter)
        /// </summary>
        [Display(Name = "Created By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }

        /// <summary>
        /// Db field tbWebServiceLogging.CreatedOn Type datetime - (getter/setter)
        /// </summary>
        [Display(Name = "Created On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }

        /// <summary>
        /// Db field tbWebServiceLogging.UpdatedBy Type int - (getter/setter)
        /// </summary>
        [Display(Name = "Updated By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }

        /// <summary>
        /// Db field tbWebServiceLogging.UpdatedOn Type datetime - (getter/setter)
        /// </summary>
        [Display(Name = "Updated On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Db field tbWebServiceLogging.IsDeleted Type bit - (getter/setter)
        /// </summary>
        [Display(Name = "Deleted?"), Required]
		public bool IsDeleted { get; set; }

        /// <summary>
        /// Db field tbWebServiceLogging.SysRowVersion Type bigint - (getter/setter)
        /// </summary>
        [HiddenInput(), Display(Name = "Sys Row Version")]
		public Int64 SysRowVersion { get; set; }

        #endregion

        #region Schema properties

        public string _ModelName { get { return "WebServiceLogging"; } }
        public string _TableName { get { return "tbWebServiceLogging"; } }
        public string _SelectSQL { get { return 
@"SELECT
  m.EntryID
  ,m.SourceUrl
  ,m.DestinationUrl
  ,m.TimeSent
  ,m.Username
  ,m.RequestDump
  ,m.ResponseDump
  ,m.CreatedBy
  ,m.CreatedOn
  ,m.UpdatedBy
  ,m.UpdatedOn
  ,m.IsDeleted
  ,m.SysRowVersion
  FROM tbWebServiceLogging m"; } }

        #endregion

        #region Override base methods

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", ",").Replace("=", ":");
        }

        #if REPEAT // built in WebServiceLogging.cs
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ",").Replace("'", @"\'").Replace("(", "{").Replace(")", "}");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + 
				(EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "") + 
				(String.IsNullOrEmpty(SourceUrl) ? "&SourceUrl=" : "&SourceUrl=" + SourceUrl + "") + 
				(String.IsNullOrEmpty(DestinationUrl) ? "&DestinationUrl=" : "&DestinationUrl=" + DestinationUrl + "") + 
				"&TimeSent=" + TimeSent.ToString() + "" + 
				(String.IsNullOrEmpty(Username) ? "&Username=" : "&Username=" + Username + "") + 
				(String.IsNullOrEmpty(RequestDump) ? "&RequestDump=" : "&RequestDump=" + RequestDump + "") + 
				(String.IsNullOrEmpty(ResponseDump) ? "&ResponseDump=" : "&ResponseDump=" + ResponseDump + "") + 
				(!CreatedBy.HasValue ? "&CreatedBy=" : "&CreatedBy=" + CreatedBy.ToString() + "") + 
				(!CreatedOn.HasValue ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn.ToString() + "") + 
				(!UpdatedBy.HasValue ? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy.ToString() + "") + 
				(!UpdatedOn.HasValue ? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn.ToString() + "") + 
				(string.Format("&IsDeleted={0}", IsDeleted)) + 
				(string.Format("&SysRowVersion={0}", SysRowVersion)) + 
				"";
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&EntryID=", "").Replace("&", "");
        }

        #endregion

        #region Paging model methods

        public static string SysDataSP { private get; set; } = "exec sp_SysData 'WebServiceLogging'";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return SysDataSP +
                " ,@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-3") +
                " ,@SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "-3") +
                " ,@DefaultSearch=" + Utils.valNull(search) +
                " ,@PageNumber=" + pageNo.ToString(CultureInfo.InvariantCulture) +
                " ,@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return SysDataSP +
                " ,@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-3") +
                " ,@SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "-3") +
                " ,@DefaultSearch=" + Utils.valNull(search) +
                " ,@ForFirstIndexOf=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return SysDataSP +
                " ,@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-3") +
                " ,@SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "-3") +
                " ,@DefaultSearch=" + Utils.valNull(search) +
                " ,@ForLastIndexOf=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return SysDataSP +
                " ,@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-3") +
                " ,@SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "-3") +
                " ,@DefaultSearch=" + Utils.valNull(search) +
                " ,@ForPreviousIndexOf=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return SysDataSP +
                " ,@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-3") +
                " ,@SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "-3") +
                " ,@DefaultSearch=" + Utils.valNull(search) +
                " ,@ForNextIndexOf=" + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion Paging model methods

    }

    #endregion

    #region WebServiceLogging_Search

    public partial class WebServiceLogging_Search
    {
        #region Search properties

        /// <summary>
        /// Db field tbWebServiceLogging.EntryID Type int - (getter/setter)
        /// </summary>
        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// Db field tbWebServiceLogging.SourceUrl Type nvarchar(400) - (getter/setter)
        /// </summary>
        [Display(Name = "SourceUrl"), MaxLength(400)]
        public string SourceUrl_1 { get; set; }

        /// <summary>
        /// Db field tbWebServiceLogging.DestinationUrl Type nvarchar(400) - (getter/setter)
        /// </summary>
        [Display(Name = "DestinationUrl"), MaxLength(400)]
        public string DestinationUrl_1 { get; set; }

        /// <summary>
        /// Db field tbWebServiceLogging.TimeSent Type datetime - (getter/setter)
        /// </summary>
        [Display(Name = "TimeSent"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TimeSent_1 { get; set; }

        /// <summary>
        /// Db field tbWebServiceLogging.Username Type nvarchar(150) - (getter/setter)
        /// </summary>
        [Display(Name = "Username"), MaxLength(150)]
        public string Username_1 { get; set; }

        /// <summary>
        /// Db field tbWebServiceLogging.RequestDump Type nvarchar(4000) - (getter/setter)
        /// </summary>
        [Display(Name = "RequestDump")]
        public string RequestDump_1 { get; set; }

        /// <summary>
        /// Db field tbWebServiceLogging.ResponseDump Type nvarchar(4000) - (getter/setter)
        /// </summary>
        [Display(Name = "ResponseDump")]
        public string ResponseDump_1 { get; set; }

        /// <summary>
        /// Db field tbWebServiceLogging.EntryID Type int - (getter/setter)
        /// </summary>
        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// Db field tbWebServiceLogging.SourceUrl Type nvarchar(400) - (getter/setter)
        /// </summary>
        [Display(Name = "SourceUrl"), MaxLength(400)]
        public string SourceUrl_2 { get; set; }

        /// <summary>
        /// Db field tbWebServiceLogging.DestinationUrl Type nvarchar(400) - (getter/setter)
        /// </summary>
        [Display(Name = "DestinationUrl"), MaxLength(400)]
        public string DestinationUrl_2 { get; set; }

        /// <summary>
        /// Db field tbWebServiceLogging.TimeSent Type datetime - (getter/setter)
        /// </summary>
        [Display(Name = "TimeSent"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = nameof(TimeSent_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? TimeSent_2 { get; set; }

        /// <summary>
        /// Db field tbWebServiceLogging.Username Type nvarchar(150) - (getter/setter)
        /// </summary>
        [Display(Name = "Username"), MaxLength(150)]
        public string Username_2 { get; set; }

        /// <summary>
        /// Db field tbWebServiceLogging.RequestDump Type nvarchar(4000) - (getter/setter)
        /// </summary>
        [Display(Name = "RequestDump")]
        public string RequestDump_2 { get; set; }

        /// <summary>
        /// Db field tbWebServiceLogging.ResponseDump Type nvarchar(4000) - (getter/setter)
        /// </summary>
        [Display(Name = "ResponseDump")]
        public string ResponseDump_2 { get; set; }

        #endregion

        #region Paging model properties

        #if REPEAT // built in WebServiceLogging_Search.cs
        public string SysDataSP { private get; set; } = "exec sp_SysData 'WebServiceLogging'";
        #endif

        #endregion Paging model properties

        #region Paging model methods

        #if REPEAT // built in WebServiceLogging_Search.cs
        public string Search()
        {
            return SysDataSP +
                " ,@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-3") +
                " ,@SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "-3") +
                (EntryID_1 == null ? "" : " ,@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : " ,@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                (SourceUrl_1 == null ? "" : " ,@SourceUrl=" + Utils.valNull(SourceUrl_1)) +
                (DestinationUrl_1 == null ? "" : " ,@DestinationUrl=" + Utils.valNull(DestinationUrl_1)) +
                (TimeSent_1 == null ? "" : " ,@TimeSent_1=" + Utils.valNull(Utils.ToDateString(TimeSent_1))) +
                (TimeSent_2 == null ? "" : " ,@TimeSent_2=" + Utils.valNull(Utils.ToDateString(TimeSent_2))) +
                (Username_1 == null ? "" : " ,@Username=" + Utils.valNull(Username_1));
        }
        #endif

        #endregion Paging model methods
    }

    #endregion
}
