using System;
using System.Collections.Generic;
using ErpWeb.Services.ViewModels;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbEvents", Schema = "dbo")]
    public partial class Events
    {

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [Display(Name = "Id")]
        public Int32 EntryID { get; set; }
        [Required]
        [Display(Name = "Event Name")]
        [MaxLength(150)]
        public String EventName { get; set; }
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CreatedBy { get; set; }
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? UpdatedBy { get; set; }
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        [Required]
        [Display(Name = "Deleted?")]
        public Boolean IsDeleted { get; set; }
        [System.Web.Mvc.HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }

        #region Non-DB Properties

        #region DB-Sys

        #region JS/TS name

        #region Model name

        public string _ModelName
        { get { return "Events"; } }

        #endregion

        #region Table name

        public string _TableName
        { get { return "tbEvents"; } }

        #endregion

        #endregion

        #region Identifier

        #region SelectSQL

        public string _SelectSQL
        {
            get { return "SELECT * FROM dbo.tbEvents"; }
        }

        #endregion

        #region ToString

        #if REPEAT // built in Events.cs
        public override string ToString()
        { return ToStringUrlParameters().Replace("\"", "'").Replace("{", "").Replace("}", ""); }
        #endif

        #endregion

        #region ToStringJson

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\"", "'").Replace("{", "")
                .Replace("=True", "='True'").Replace("=False", "='False'").Replace("=", ":");
        }

        #endregion

        #region ToStringUrlParameters

        public string ToStringUrlParameters(bool withParents = false)
        {
            string tmp = "";

            tmp += "{";
            tmp += (EntryID < 1) ? "" : "&EntryID=" + EntryID.ToString() + "";
            tmp += String.IsNullOrEmpty(EventName) ? "" : "&EventName=" + EventName + "";
            tmp += (CreatedBy == null) ? "" : "&CreatedBy=" + CreatedBy + "";
            tmp += (CreatedOn == null) ? "" : "&CreatedOn=" + CreatedOn + "";
            tmp += (UpdatedBy == null) ? "" : "&UpdatedBy=" + UpdatedBy + "";
            tmp += (UpdatedOn == null) ? "" : "&UpdatedOn=" + UpdatedOn + "";
            tmp += "&Deleted=" + IsDeleted;
            tmp += "&SysRowVersion=" + SysRowVersion;

            return tmp + "}";
        }

        #endregion

        #region ToStringUrl

        #if REPEAT // built in Events.cs
        public string ToStringUrl()
        { return ToStringUrlParameters().Replace("{", "").Replace("&Deleted=True", "").Replace("}", ""); }
        #endif

        #endregion

        #endregion

        #endregion

        #region Related Tables

        public virtual async Task<ICollection<EventsActivity>> EventsActivityEventsFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = "and " + sqlFilter;
            }
            var model = await DTO.EventsActivity("[EventFK] = " + this.EntryID + sqlFilter);
            return model;
        }

        public virtual async Task<ICollection<EventsFare>> EventsFareEventsFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = "and " + sqlFilter;
            }
            var model = await DTO.EventsFare("[EventFK] = " + this.EntryID + sqlFilter);
            return model;
        }

        #endregion

        #endregion
        public static string SysDataSP { private get; set; } = Consts.SysDataSP;

        /// <summary>
        /// Method returns queries to get events
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"EXEC [dbo].[" + SysDataSP + @"] @FlagID=1, @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Contains=" + Utils.valNull(search)
                + @", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return @"EXEC [dbo].[" + SysDataSP + @"] @FlagID=1, @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Contains=" + Utils.valNull(search)
                + @", @EntryID_First=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return @"EXEC [dbo].[" + SysDataSP + @"] @FlagID=1, @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Contains=" + Utils.valNull(search)
                + @", @EntryID_Last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC [dbo].[" + SysDataSP + @"] @FlagID=1, @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Contains=" + Utils.valNull(search)
                + @", @EntryID_Previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return @"EXEC [dbo].[" + SysDataSP + @"] @FlagID=1, @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Contains=" + Utils.valNull(search)
                + @", @EntryID_Next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
