using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Web.Mvc;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// This model class is created using the SQL below.
    /// <code>
    /// SELECT  
    ///         [EntryID]        
    ///         ,[MilestoneName]        
    ///         ,[CreatedBy]        
    ///         ,[CreatedOn]        
    ///         ,[UpdatedBy]        
    ///         ,[UpdatedON]        
    ///         ,[IsDeleted]        
    ///         ,[SysRowVersion]
    /// FROM [dbo].[tbContractAwardMilestone]
    /// </code>
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table("tbContractAwardMilestone",Schema="dbo")]
    public partial class ContractAwardMilestone
    {

        /// <summary>
        /// The database stored procedure name used by the SQL statement builders below.
        /// </summary>
        private static string _SysDataSP = "\x0074\x0062\x0043\x006f\x006e\x0074\x0072\x0061\x0063\x0074" + "\x0041\x0077\x0061\x0072\x0064\x004d\x0069\x006c\x0065\x0073" + "\x0074\x006f\x006e\x0065";

        /// <summary>
        /// Value of this property will be used as the database stored procedure name.
        /// </summary>
        public static string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        /// <summary>
        /// Display is used as the DisplayName in MVC3's Html.LabelFor.
        /// Key marks the primary key.
        /// DatabaseGenerated marks the primary key as an identity column.
        /// RegularExpression is used to check the range of input via unobtrusive HTML5 validation model.
        /// This is not the asp.net RegularExpressionValidator.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Id") ]   
        [System.ComponentModel.DataAnnotations.Key()]   
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]   
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]   
        public int EntryID {get;set;}

        /// <summary>
        /// Display is used as the DisplayName in MVC3's Html.LabelFor.
        /// Required is used as an indicator for null check at both client and server side.
        /// MaxLength is used to ensure data is not over the size of database.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Milestone Name") ]   
        [System.ComponentModel.DataAnnotations.Required()]   
        [System.ComponentModel.DataAnnotations.MaxLength(150)]   
        public string MilestoneName {get;set;}

        /// <summary>
        /// Display is used as the DisplayName in MVC3's Html.LabelFor.
        /// RegularExpression is used to check the range of input via unobtrusive HTML5 validation model.
        /// This is not the asp.net RegularExpressionValidator.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Created By") ]   
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]   
        public int? CreatedBy {get;set;}

        /// <summary>
        /// Display is used as the DisplayName in MVC3's Html.LabelFor.
        /// DisplayFormat is used by MVC3's Html.EditorFor and Html.Display
        /// With ApplyFormatInEditMode = true, the date format will also be applied to input element's value.
        /// See ASP.NET MVC3's DataAnnotationsModelMetadataProvider's GetDisplayFormatString() method.     
        /// DataType is used by MVC3's Html.EditorFor method to choose display type in absence of UIHitAttribute
        /// </summary>
        [DataType(DataType.Date)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Created On")]   
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]   
        public DateTime? CreatedOn {get;set;}

        /// <summary>
        /// Display is used as the DisplayName in MVC3's Html.LabelFor.
        /// RegularExpression is used to check the range of input via unobtrusive HTML5 validation model.
        /// This is not the asp.net RegularExpressionValidator.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated By") ]   
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]   
        public int? UpdatedBy {get;set;}

        /// <summary>
        /// Display is used as the DisplayName in MVC3's Html.LabelFor.
        /// DisplayFormat is used by MVC3's Html.EditorFor and Html.Display
        /// With ApplyFormatInEditMode = true, the date format will also be applied to input element's value.
        /// See ASP.NET MVC3's DataAnnotationsModelMetadataProvider's GetDisplayFormatString() method.     
        /// DataType is used by MVC3's Html.EditorFor method to choose display type in absence of UIHitAttribute
        /// </summary>
        [DataType(DataType.Date)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]   
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]   
        public DateTime? UpdatedOn {get;set;}

        /// <summary>
        /// Display is used as the DisplayName in MVC3's Html.LabelFor.
        /// Required is used as an indicator for null check at both client and server side.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Deleted?") ]   
        [System.ComponentModel.DataAnnotations.Required()]   
        public bool IsDeleted {get;set;}

        /// <summary>
        /// Display is used as the DisplayName in MVC3's Html.LabelFor.
        /// HiddenInput renders the row version as a hidden input.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version") ]   
        [System.Web.Mvc.HiddenInput]   
        public long SysRowVersion {get;set;}

        /// <summary>
        /// This is the Model class name.
        /// </summary>
        public string _ModelName
        {
            get
            {
                return "ContractAwardMilestone";
            }
        }

        /// <summary>
        /// This the database table name.
        /// </summary>
        public string _TableName
        {
            get
            {
                return "tbContractAwardMilestone";
            }
        }

        /// <summary>
        /// This is the SQL statement that selects all columns of the database table.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return "SELECT [EntryID], [MilestoneName], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedON], [IsDeleted], [SysRowVersion] FROM [dbo].[tbContractAwardMilestone]";
            }
        }
        
        /// <summary>
        /// Return a friendly string representation of the object.
        /// </summary>
        /// <returns>Object value in string format.</returns>
        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace("?", "{").Replace("&", ", ").Replace("=", ":");
        }

        /// <summary>
        /// Return a friendly string representation of the object in JSON-like format.
        /// </summary>
        /// <returns>Object value in JSON-like string format.</returns>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("?", "{").Replace("&", ", ").Replace("=", ":");
        }

        /// <summary>
        /// Return a friendly string representation of the object that can be used as a combination of url parameter.
        /// </summary>
        /// <returns>Object values in url parameter string format.</returns>
        #if REPEAT // built in ContractAwardMilestone.cs
        public string ToStringUrlParameters(bool withParents = false)
        {   
            return "" + "?" + (EntryID >= 1 ? "EntryID" + "=" + EntryID.ToString() + "&" : "EntryID" + "=" + "&") + (string.IsNullOrEmpty(MilestoneName) ? "MilestoneName" + "=" + "&" : "MilestoneName" + "=" + MilestoneName + "&") + (!CreatedBy.HasValue ? "CreatedBy" + "=" + "&" : "CreatedBy" + "=" + CreatedBy.ToString() + "&") + (!CreatedOn.HasValue ? "CreatedOn" + "=" + "&" : "CreatedOn" + "=" + CreatedOn.ToString() + "&") + (!UpdatedBy.HasValue ? "UpdatedBy" + "=" + "&" : "UpdatedBy" + "=" + UpdatedBy.ToString() + "&") + (!UpdatedOn.HasValue ? "UpdatedOn" + "=" + "&" : "UpdatedOn" + "=" + UpdatedOn.ToString() + "&") + "IsDeleted" + "=" + IsDeleted.ToString() + "&" + "SysRowVersion" + "=" + SysRowVersion.ToString() + "" + "";
        }
        #endif

        /// <summary>
        /// Return a friendly string representation of the object that can be used as a combination of url parameter with no question mark in the beginning.
        /// </summary>
        /// <returns>Object values in url parameter string format with removed question mark in the beginning.</returns>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("amp;", "").Replace("&", "");
        }

        /// <summary>
        /// Return the list of child JobContractPayment rows related to this ContractAwardMilestone
        /// </summary>
        /// <returns></returns>
        public virtual async Task<ICollection<JobContractPayment>> JobContractPaymentContractAwardMilestoneFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && (!sqlFilter.Trim().ToLower().StartsWith("and ")))
            {
                sqlFilter = " and " + sqlFilter;
            }
            return await DTO.JobContractPayment("EXEC [dbo].[vJobContractPayment] " + this.EntryID.ToString() + sqlFilter + " ");
        }

        /// <summary>
        /// Return the SQL to request all records
        /// </summary>
        /// <returns>SQL stored proc statement</returns>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "" + ", " + "@SQLFilter" + " = N" + MyCode.Utils.valNull(search) + ", " +  "@PageNo" + " = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + "@PageSize" + " = " + pageSize.ToString(CultureInfo.InvariantCulture) + "";
        }

        /// <summary>
        /// Return the SQL to request the first row
        /// </summary>
        /// <returns>SQL stored proc statement</returns>
        public static string RowFirst(int id, string search = "")
        {
            return "Exec " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "" + ", " + "@SQLFilter" + " = N" + MyCode.Utils.valNull(search) + ", " + "@RowFirst" + " = " + id.ToString(CultureInfo.InvariantCulture) + "";
        }

        /// <summary>
        /// Return the SQL to request the last row
        /// </summary>
        /// <returns>SQL stored proc statement</returns>
        public static string RowLast(int id, string search = "")
        {
            return "Exec " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "" + ", " + "@SQLFilter" + " = N" + MyCode.Utils.valNull(search) + ", " + "@RowLast" + " = " + id.ToString(CultureInfo.InvariantCulture) + "";
        }

        /// <summary>
        /// Return the SQL to request the previous row from the current row
        /// </summary>
        /// <returns>SQL stored proc statement</returns>
        public static string RowPrevious(int id, string search = "")
        {
            return "Exec " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "" + ", " + "@SQLFilter" + " = N" + MyCode.Utils.valNull(search) + ", " + "@RowPrevious" + " = " + id.ToString(CultureInfo.InvariantCulture) + "";
        }

        /// <summary>
        /// Return the SQL to request the next row from the current row
        /// </summary>
        /// <returns>SQL stored proc statement</returns>
        public static string RowNext(int id, string search = "")
        {
            return "Exec " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "" + ", " + "@SQLFilter" + " = N" + MyCode.Utils.valNull(search) + ", " + "@RowNext" + " = " + id.ToString(CultureInfo.InvariantCulture) + "";
        }
    }

}
