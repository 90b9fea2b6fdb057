using System;
using System.Collections.Generic;

namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbSubscriptionFeatures", Schema = "dbo")]
    public partial class SubscriptionFeatures
    {
        #if REPEAT // built in SubscriptionFeatures.cs
        public SubscriptionFeatures() { }
        #endif
        private static string _sysDataSP = "tbSubscriptionFeatures-UpsertAndSelectRowAndBack";
        public static string SysDataSP
        {
            private get
            {
                return _sysDataSP;
            }

            set
            {
                _sysDataSP = value;
            }
        }
        //
        // EntryID
        //
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedAttribute(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Display(Name = "Id")]
        public int EntryID
        {
            get; set;
        }
        //
        // FeatureName
        //
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "Feature Name")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string FeatureName
        {
            get; set;
        }
        //
        // IsBit
        //
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "Bit?")]
        public bool IsBit
        {
            get; set;
        }
        //
        // IsNumeric
        //
        [System.ComponentModel.DataAnnotations.Display(Name = "Numeric?")]
        [System.ComponentModel.DataAnnotations.Required]
        public bool IsNumeric
        {
            get; set;
        }
        //
        // IsDate
        //
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "Date?")]
        public bool IsDate
        {
            get; set;
        }
        //
        // IsString
        //
        [System.ComponentModel.DataAnnotations.Display(Name = "String?")]
        [System.ComponentModel.DataAnnotations.Required]
        public bool IsString
        {
            get; set;
        }
        //
        // FeatureDescription
        //
        [System.ComponentModel.DataAnnotations.Display(Name = "Feature Description")]
        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
        public string FeatureDescription
        {
            get; set;
        }
        //
        // CreatedBy
        //
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
        public int? CreatedBy
        {
            get; set;
        }
        //
        // CreatedOn
        //
        [System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public DateTime? CreatedOn
        {
            get; set;
        }
        //
        // UpdatedBy
        //
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
        public int? UpdatedBy
        {
            get; set;
        }
        //
        // UpdatedOn
        //
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public DateTime? UpdatedOn
        {
            get; set;
        }
        //
        // IsDeleted
        //
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
        public bool IsDeleted
        {
            get; set;
        }
        //
        // SysRowVersion
        //
        [System.Web.Mvc.HiddenInput]
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
        public long SysRowVersion
        {
            get; set;
        }
        //
        // _ModelName - Model name
        //
        public string _ModelName
        {
            get { return "SubscriptionFeatures"; }
        }
        //
        // _TableName - Table Name
        //
        public string _TableName
        {
            get { return "tbSubscriptionFeatures"; }
        }
        //
        // _SelectSQL - Selection
        //
        public string _SelectSQL
        {
            get { return "SELECT * " + "FROM tbSubscriptionFeatures "; }
        }
        //
        // Override the ToString method to display a user-friendly name.
        //
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("&", ", ").Replace("=", ": ").Replace("'", "");
        }
        //
        // Convert this object to json like string
        //
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", ", ").Replace("=", ": ").Replace("'", @"""").Replace("Guid(", "").Replace(@"""""""", @"""");
        }
        //
        // Convert this object to a URL string with parameters
        //
        public string ToStringUrlParameters(bool withParents = false)
        {
            string parents = "";

            return "?"
            + (EntryID >= 1 ? "&EntryID=" + EntryID.ToString() + "'" : "")
            + (string.IsNullOrEmpty(FeatureName) ? "" : "&FeatureName=" + FeatureName + "'")
            + "&IsBit=" + IsBit.ToString()
            + "&IsNumeric=" + IsNumeric.ToString()
            + "&IsDate=" + IsDate.ToString()
            + "&IsString=" + IsString.ToString() + "'"
            + (string.IsNullOrEmpty(FeatureDescription) ? "" : "&FeatureDescription=" + FeatureDescription + "'")
            + (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString() + "'")
            + (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString() + "'")
            + (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "'")
            + (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "'")
            + "&IsDeleted=" + IsDeleted.ToString()
            + "&SysRowVersion=" + SysRowVersion.ToString()
            + parents;
        }
        //
        // Convert this object to a URL string without parameters - For Redirection
        //
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", "").Replace("'", "");
        }

        # region SubscriptionFeatures -> SubscriptionServiceFeatures
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<SubscriptionServiceFeatures>> SubscriptionServiceFeaturesSubscriptionFeaturesFKs(string sqlFilter = "")
        {
            System.Collections.Generic.List<SubscriptionServiceFeatures> result = await DTO.SubscriptionServiceFeatures("SELECT * FROM tbSubscriptionServiceFeatures WHERE SubscriptionFeaturesFK IN (SELECT t.EntryID FROM tbSubscriptionFeatures AS t WHERE t.EntryID = " + EntryID.ToString() + sqlFilter + ")");

            return result;

        }
        # endregion
        //
        // SQL and selection
        //
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC [" + SysDataSP + "] @UserEntryID = " + Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Services.MyCode.Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // RowFirst
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC [" + SysDataSP + "] @UserEntryID = " + Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Services.MyCode.Utils.valNull(search) + ", @RowFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // RowLast
        public static string RowLast(int id, string search = "")
        {
            return "EXEC [" + SysDataSP + "] @UserEntryID = " + Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Services.MyCode.Utils.valNull(search) + ", @RowLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // RowPrevious
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC [" + SysDataSP + "] @UserEntryID = " + Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Services.MyCode.Utils.valNull(search) + ", @RowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // RowNext
        public static string RowNext(int id, string search = "")
        {
            return "EXEC [" + SysDataSP + "] @UserEntryID = " + Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Services.MyCode.Utils.valNull(search) + ", @RowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
