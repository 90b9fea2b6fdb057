using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    [Table("tbGalriniaClient", Schema = "dbo")]
    public partial class GalriniaClient
    {
        #if REPEAT // built in GalriniaClient.cs
        public GalriniaClient() { }
        #endif

        public static string SysDataSP { private get; set; } = "[sys].[usp_GalriniaClient_ALL_JSON]";

#pragma warning disable IDE1006 // ignore naming rules
        #region codeFirst Model Property

        [
        RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"),
        Key(),
        DatabaseGenerated(DatabaseGeneratedOption.Identity),
        Display(Name = "Id")
        ]
        public int EntryID { get; set; } // Id (Primary key)


        [
        MaxLength(250),
            Required,
            DataType(DataType.EmailAddress),
            EmailAddress(ErrorMessage = "Invalid Email Address"),
            Display(Name = "Main Email Address")
        ]
        public string MainEmailAddress { get; set; } // MainEmailAddress (length: 250)


        [
        MaxLength(800),
            DataType(DataType.EmailAddress),
            EmailAddress(ErrorMessage = "Invalid Email Address"),
            Display(Name = "Other Emails")
        ]
        public string OtherEmails { get; set; } // OtherEmails (length: 800)


        [
        MaxLength(800),
            DataType(DataType.MultilineText),
            Display(Name = "Phone Numbers")
        ]
        public string PhoneNumbers { get; set; } // PhoneNumbers (length: 800)


        [
        RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"),
        Display(Name = "Created By")
        ]
        public Nullable<int> CreatedBy { get; set; } // CreatedBy


        [
        DataType(DataType.Date),
            Display(Name = "Created On"),
            DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)
        ]
        public Nullable<System.DateTime> CreatedOn { get; set; } // CreatedOn


        [
        RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"),
        Display(Name = "Updated By")
        ]
        public Nullable<int> UpdatedBy { get; set; } // UpdatedBy


        [
        DataType(DataType.Date),
            Display(Name = "Updated On"),
            DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)
        ]
        public Nullable<System.DateTime> UpdatedOn { get; set; } // UpdatedOn


        [
            Required,
            Display(Name = "Deleted?")
        ]
        public bool IsDeleted { get; set; } // IsDeleted


        [
            HiddenInput,
            Display(Name = "Sys Row Version")
        ]
        public long SysRowVersion { get; set; } // SysRowVersion
        #endregion //codeFirst


        #region Code Gen Properties
        #if REPEAT // built in GalriniaClient.cs
        public string _ModelName => "GalriniaClient";
        public string _TableName => "tbGalriniaClient";
        #endif
        //used to get SELECT Text for querying into this model
        #if REPEAT // built in GalriniaClient.cs
        public string _SelectSQL => "SELECT * FROM tbGalriniaClient";
        #endif
        #endregion //Code Gen Properties

        #region Code Gen String


        #if REPEAT // built in GalriniaClient.cs
        public override string ToString()
        {
            return ToStringUrlParameters().
                Replace("{", "").Replace("}", "").Replace("&", "");
        }
        #endif

        #if REPEAT // built in GalriniaClient.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).
                Replace("{", "").Replace("}", "").
                Replace(Utils.DateTimeRql, Utils.DateTimeSQL).
                Replace(Utils.GuidRql, Utils.GuidSQL).
                Replace(Utils.NaNRql, Utils.NaNJsonRql);
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {

            return "{" +
                   $"__EntryID={(EntryID >= 1 ? EntryID + "&" : "0&")}" +
                   $"__MainEmailAddress={(string.IsNullOrEmpty(MainEmailAddress) ? "&" : $"'{MainEmailAddress}'&")}" +
                   $"__OtherEmails={(string.IsNullOrEmpty(OtherEmails) ? "&" : $"'{OtherEmails}'&")}" +
                   $"__PhoneNumbers={(string.IsNullOrEmpty(PhoneNumbers) ? "&" : $"'{PhoneNumbers}'&")}" +
                   $"__CreatedBy={(CreatedBy != null ? CreatedBy + "&" : "&")}" +
                   $"__CreatedOn={(CreatedOn != null ? "'" + CreatedOn + "'&" : "&")}" +
                   $"__UpdatedBy={(UpdatedBy != null ? UpdatedBy + "&" : "&")}" +
                   $"__UpdatedOn={(UpdatedOn != null ? "'" + UpdatedOn + "'&" : "&")}" +
                   $"__IsDeleted='{IsDeleted}'&" +
                   $"__SysRowVersion={SysRowVersion}" +
                   "}";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().
                Replace("{", "").Replace("?", "").Replace("&", "");
        }
        #endregion


        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<GalriniaClientProject>> GalriniaClientProjectGalriniaClientFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order ")) { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }
            var childs = await DTO.GalriniaClientProject($@"SELECT
                                    ptbGalriniaClientProject.[EntryID] AS EntryID,
                                    ptbGalriniaClientProject.[Title] AS Title,
                                    ptbGalriniaClientProject.[SerialNo] AS SerialNo,
                                    ptbGalriniaClientProject.[Description] AS Description,
                                    ptbGalriniaClientProject.[Color] AS Color,
                                    ptbGalriniaClientProject.[StartDate] AS StartDate,
                                    ptbGalriniaClientProject.[EndDate] AS EndDate,
                                    ptbGalriniaClientProject.[EntryFK] AS EntryFK,
                                    ptbGalriniaClientProject.[SectionFK] AS SectionFK,
                                    ptbGalriniaClientProject.[IsDeleted] AS IsDeleted
                                FROM tbGalriniaClientProject ptbGalriniaClientProject
                                    INNER JOIN tbGalriniaClient ptbGalriniaClient ON ptbGalriniaClient.EntryID = ptbGalriniaClientProject.EntryFK
                                " + $@" WHERE [tbGalriniaClientProject].[EntryFK] = {EntryID}{sqlFilter}
" + @";");
            return childs;
        }


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return
                $@"
EXEC {SysDataSP}
      @UserFK = {Utils.GetSessionValue(Sessions.UserEntryID)}
     ,@SessionID = '{Utils.GetSessionValue(Sessions.SessionID)}'
     ,@Search = {Utils.valNull(search)}
     ,@PageNo = {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}
     ,@PageSize = {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(int id, string search = "")
        {
            return
                $@"
EXEC {SysDataSP}
      @UserFK = { Utils.GetSessionValue(Sessions.UserEntryID) }
     ,@SessionID = '{Utils.GetSessionValue(Sessions.SessionID)}'
     ,@Search = {Utils.valNull(search)}
     ,@FirstEntryID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return
                $@"
EXEC {SysDataSP}
      @UserFK = { Utils.GetSessionValue(Sessions.UserEntryID) }
     ,@SessionID = '{Utils.GetSessionValue(Sessions.SessionID)}'
     ,@Search = {Utils.valNull(search)}
     ,@FirstEntryID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return
                $@"
EXEC {SysDataSP}
      @UserFK = { Utils.GetSessionValue(Sessions.UserEntryID) }
     ,@SessionID = '{Utils.GetSessionValue(Sessions.SessionID)}'
     ,@Search = {Utils.valNull(search)}
     ,@FirstEntryID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return
                $@"
EXEC {SysDataSP}
      @UserFK = { Utils.GetSessionValue(Sessions.UserEntryID) }
     ,@SessionID = '{Utils.GetSessionValue(Sessions.SessionID)}'
     ,@Search = {Utils.valNull(search)}
     ,@FirstEntryID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

#pragma warning restore IDE1006 // ignore naming rules
    }
}
