using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// This model class is created using the SQL below.
    /// <code>
    /// SELECT  
    ///         [ContractAwardeeEntryID]        
    ///         ,[ContractAwardee_ContractAwardEntryID]        
    ///         ,[ContractAwardee_AwardeeEntryID]
    ///         ,[DateStarted]        
    ///         ,[DateStopped]        
    ///         ,[ContractSum]        
    ///         ,[ContractAwardee_ContractAwardRoleEntryID]
    /// FROM [dbo].[vContractAwardee_Search]
    /// </code>
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ContractAwardee_Search
    {
        
        /// <summary>
        /// Display is used as the DisplayName in MVC3's Html.LabelFor.
        /// RegularExpression is used to check the range of input via unobtrusive HTML5 validation model.
        /// This is not the asp.net RegularExpressionValidator.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID") ]   
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]   
        public int? EntryID_1 {get;set;}

        /// <summary>
        /// Display is used as the DisplayName in MVC3's Html.LabelFor.
        /// RegularExpression is used to check the range of input via unobtrusive HTML5 validation model.
        /// This is not the asp.net RegularExpressionValidator.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "ContractAwardFK") ]   
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]   
        public int? ContractAwardFK_1 {get;set;}

        /// <summary>
        /// Display is used as the DisplayName in MVC3's Html.LabelFor.
        /// RegularExpression is used to check the range of input via unobtrusive HTML5 validation model.
        /// This is not the asp.net RegularExpressionValidator.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "AwardeeFK") ]   
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]   
        public int? AwardeeFK_1 {get;set;}

        /// <summary>
        /// Display is used as the DisplayName in MVC3's Html.LabelFor.
        /// DisplayFormat is used by MVC3's Html.EditorFor and Html.Display
        /// With ApplyFormatInEditMode = true, the date format will also be applied to input element's value.
        /// See ASP.NET MVC3's DataAnnotationsModelMetadataProvider's GetDisplayFormatString() method.     
        /// DataType is used by MVC3's Html.EditorFor method to choose display type in absence of UIHitAttribute
        /// </summary>
        [DataType(DataType.Date)]
        [System.ComponentModel.DataAnnotations.Display(Name = "DateStarted")]   
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]   
        public DateTime? DateStarted_1 {get;set;}

        /// <summary>
        /// Display is used as the DisplayName in MVC3's Html.LabelFor.
        /// DisplayFormat is used by MVC3's Html.EditorFor and Html.Display
        /// With ApplyFormatInEditMode = true, the date format will also be applied to input element's value.
        /// See ASP.NET MVC3's DataAnnotationsModelMetadataProvider's GetDisplayFormatString() method.     
        /// DataType is used by MVC3's Html.EditorFor method to choose display type in absence of UIHitAttribute
        /// </summary>
        [DataType(DataType.Date)]
        [System.ComponentModel.DataAnnotations.Display(Name = "DateStopped")]   
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]   
        public DateTime? DateStopped_1 {get;set;}

        /// <summary>
        /// Display is used as the DisplayName in MVC3's Html.LabelFor.
        /// DisplayFormat is used by MVC3's Html.EditorFor and Html.Display
        /// With ApplyFormatInEditMode = true, the date format will also be applied to input element's value.
        /// See ASP.NET MVC3's DataAnnotationsModelMetadataProvider's GetDisplayFormatString() method.     
        /// DataType is used by MVC3's Html.EditorFor method to choose display type in absence of UIHitAttribute
        /// </summary>
        [DataType(DataType.Currency)]
        [System.ComponentModel.DataAnnotations.Display(Name = "ContractSum")]   
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]   
        public decimal? ContractSum_1 {get;set;}

        /// <summary>
        /// Display is used as the DisplayName in MVC3's Html.LabelFor.
        /// RegularExpression is used to check the range of input via unobtrusive HTML5 validation model.
        /// This is not the asp.net RegularExpressionValidator.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "ContractAwardRoleFK") ]   
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]   
        public int? ContractAwardRoleFK_1 {get;set;}

        /// <summary>
        /// Display is used as the DisplayName in MVC3's Html.LabelFor.
        /// RegularExpression is used to check the range of input via unobtrusive HTML5 validation model.
        /// This is not the asp.net RegularExpressionValidator.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID") ]   
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]   
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]   
        public int? EntryID_2 {get;set;}

        /// <summary>
        /// Display is used as the DisplayName in MVC3's Html.LabelFor.
        /// RegularExpression is used to check the range of input via unobtrusive HTML5 validation model.
        /// This is not the asp.net RegularExpressionValidator.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "ContractAwardFK") ]   
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]   
        [GenericCompare(CompareToPropertyName = "ContractAwardFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]   
        public int? ContractAwardFK_2 {get;set;}

        /// <summary>
        /// Display is used as the DisplayName in MVC3's Html.LabelFor.
        /// RegularExpression is used to check the range of input via unobtrusive HTML5 validation model.
        /// This is not the asp.net RegularExpressionValidator.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "AwardeeFK") ]   
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]   
        [GenericCompare(CompareToPropertyName = "AwardeeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]   
        public int? AwardeeFK_2 {get;set;}

        /// <summary>
        /// Display is used as the DisplayName in MVC3's Html.LabelFor.
        /// DisplayFormat is used by MVC3's Html.EditorFor and Html.Display
        /// With ApplyFormatInEditMode = true, the date format will also be applied to input element's value.
        /// See ASP.NET MVC3's DataAnnotationsModelMetadataProvider's GetDisplayFormatString() method.     
        /// DataType is used by MVC3's Html.EditorFor method to choose display type in absence of UIHitAttribute
        /// </summary>
        [DataType(DataType.Date)]
        [System.ComponentModel.DataAnnotations.Display(Name = "DateStarted")]   
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]   
        [GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]   
        public DateTime? DateStarted_2 {get;set;}

        /// <summary>
        /// Display is used as the DisplayName in MVC3's Html.LabelFor.
        /// DisplayFormat is used by MVC3's Html.EditorFor and Html.Display
        /// With ApplyFormatInEditMode = true, the date format will also be applied to input element's value.
        /// See ASP.NET MVC3's DataAnnotationsModelMetadataProvider's GetDisplayFormatString() method.     
        /// DataType is used by MVC3's Html.EditorFor method to choose display type in absence of UIHitAttribute
        /// </summary>
        [DataType(DataType.Date)]
        [System.ComponentModel.DataAnnotations.Display(Name = "DateStopped")]   
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]   
        [GenericCompare(CompareToPropertyName = "DateStopped_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]   
        public DateTime? DateStopped_2 {get;set;}

        /// <summary>
        /// Display is used as the DisplayName in MVC3's Html.LabelFor.
        /// DisplayFormat is used by MVC3's Html.EditorFor and Html.Display
        /// With ApplyFormatInEditMode = true, the date format will also be applied to input element's value.
        /// See ASP.NET MVC3's DataAnnotationsModelMetadataProvider's GetDisplayFormatString() method.     
        /// DataType is used by MVC3's Html.EditorFor method to choose display type in absence of UIHitAttribute
        /// </summary>
        [DataType(DataType.Currency)]
        [System.ComponentModel.DataAnnotations.Display(Name = "ContractSum")]   
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]   
        [GenericCompare(CompareToPropertyName = "ContractSum_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]   
        public decimal? ContractSum_2 {get;set;}

        /// <summary>
        /// Display is used as the DisplayName in MVC3's Html.LabelFor.
        /// RegularExpression is used to check the range of input via unobtrusive HTML5 validation model.
        /// This is not the asp.net RegularExpressionValidator.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "ContractAwardRoleFK") ]   
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]   
        [GenericCompare(CompareToPropertyName = "ContractAwardRoleFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]   
        public int? ContractAwardRoleFK_2 {get;set;}

        /// <summary>
        /// The database stored procedure name used by Search().
        /// </summary>
        private string _SysDataSP = "vContractAwardee_Search_Paging";

        /// <summary>
        /// Value of this property will be used as the database stored procedure name.
        /// </summary>
        public string SysDataSP
        {
            set
            {
                this._SysDataSP = value;
            }
            private get
            {
                return this._SysDataSP;
            }
        }
    
        /// <summary>
        /// Return the SQL statement that calls the search stored procedure with every assigned criterion.
        /// </summary>
        /// <returns>SQL stored proc statement</returns>
        #if REPEAT // built in ContractAwardee.cs
        public string Search()
        {
            return "Exec " + this.SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "" +
                    ( EntryID_1 == null ? "" : ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true))   +
                    ( EntryID_2 == null ? "" : ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true))   +
                    ( ContractAwardFK_1 == null ? "" : ", @ContractAwardFK_1 = " + MyCode.Utils.valNull(ContractAwardFK_1.ToString(), true))   +
                    ( ContractAwardFK_2 == null ? "" : ", @ContractAwardFK_2 = " + MyCode.Utils.valNull(ContractAwardFK_2.ToString(), true))   +
                    ( AwardeeFK_1 == null ? "" : ", @AwardeeFK_1 = " + MyCode.Utils.valNull(AwardeeFK_1.ToString(), true))   +
                    ( AwardeeFK_2 == null ? "" : ", @AwardeeFK_2 = " + MyCode.Utils.valNull(AwardeeFK_2.ToString(), true))   +
                    ( DateStarted_1 == null ? "" : ", @DateStarted_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStarted_1)))   +
                    ( DateStarted_2 == null ? "" : ", @DateStarted_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStarted_2)))   +
                    ( DateStopped_1 == null ? "" : ", @DateStopped_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStopped_1)))   +
                    ( DateStopped_2 == null ? "" : ", @DateStopped_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStopped_2)))   +
                    ( ContractSum_1 == null ? "" : ", @ContractSum_1 = " + MyCode.Utils.valNull(ContractSum_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))   +
                    ( ContractSum_2 == null ? "" : ", @ContractSum_2 = " + MyCode.Utils.valNull(ContractSum_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))   +
                    ( ContractAwardRoleFK_1 == null ? "" : ", @ContractAwardRoleFK_1 = " + MyCode.Utils.valNull(ContractAwardRoleFK_1.ToString(), true))   +
                    ( ContractAwardRoleFK_2 == null ? "" : ", @ContractAwardRoleFK_2 = " + MyCode.Utils.valNull(ContractAwardRoleFK_2.ToString(), true));
        }
        #endif
    }

}
