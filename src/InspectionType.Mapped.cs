using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Mvc;
using Newtonsoft.Json;
using System.Linq.Expressions;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbInspectionType", Schema = "dbo")]
    public partial class InspectionType
    {
        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Display(Name = "Inspection Type Name")]
        [Required]
        [MaxLength(150)]
        public string InspectionTypeName { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        public string _ModelName { get { return "InspectionType"; } }
        public string _TableName { get { return "tbInspectionType"; } }
        public string _SelectSQL { get { return "SELECT [EntryID], [InspectionTypeName], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion] FROM [tbInspectionType] WITH (NOLOCK)"; } }

        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace(@"""{", @"{").Replace(@"}""", @"}").Replace(@"?", @"");
        }
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace(@"""{", @"{").Replace(@"}""", @"}").Replace(@"[", @"""[").Replace(@"]", @"]""").Replace(@"""""", @"""");
        }
        #if REPEAT // built in InspectionType.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return (@"{" +
            @"""_ModelName"":""InspectionType""," +
            @"""EntryID"":" + ((EntryID >= 1) ? @"""" + EntryID.ToString() + @"""" : @"{EntryID}") + @"," +
            @"""InspectionTypeName"":" + (string.IsNullOrEmpty(InspectionTypeName) ? @"{InspectionTypeName}" : @"""" + InspectionTypeName + @"""") + @"," +
            @"""CreatedBy"":" + (CreatedBy == null ? @"{CreatedBy}" : @"""" + CreatedBy.ToString() + @"""") + @"," +
            @"""CreatedOn"":" + (CreatedOn == null ? @"{CreatedOn}" : @"""" + CreatedOn.ToString() + @"""") + @"," +
            @"""UpdatedBy"":" + (UpdatedBy == null ? @"{UpdatedBy}" : @"""" + UpdatedBy.ToString() + @"""") + @"," +
            @"""UpdatedOn"":" + (UpdatedOn == null ? @"{UpdatedOn}" : @"""" + UpdatedOn.ToString() + @"""") + @"," +
            @"""IsDeleted"":" + (@"""" + IsDeleted.ToString() + @"""") + @"," +
            @"""SysRowVersion"":" + (@"""" + SysRowVersion.ToString() + @"""") + @"" +
            "}"); ;
        }
        #endif
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(@"{", @"").Replace(@"""", @"").Replace(@"?", @"");
        }


        public virtual async Task<ICollection<Inspection>> InspectionInspectionTypeFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "")
            {
                if (!sqlFilter.Trim().ToLower().StartsWith(@"and "))
                {
                    sqlFilter = @" and " + sqlFilter;
                }
            }
            ICollection<Inspection> Inspections = await DTO.Inspection (@"SELECT [tbInspection].*" +
                                                                       @" FROM [tbInspection] WITH (NOLOCK)" +
                                                                       @" WHERE" +
                                                                       @" ([tbInspection].[InspectionTypeFK] = " + this.EntryID.ToString() + sqlFilter + @")");

            return Inspections;
        }
        public virtual async Task<ICollection<InspectionTypeFees>> InspectionTypeFeesInspectionTypeFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "")
            {
                if (!sqlFilter.Trim().ToLower().StartsWith(@"and "))
                {
                    sqlFilter = @" and " + sqlFilter;
                }
            }
            ICollection<InspectionTypeFees> InspectionTypeFees = await DTO.InspectionTypeFees (@"SELECT [tbInspectionTypeFees].*" +
                                                                                               @" FROM [tbInspectionTypeFees] WITH (NOLOCK)" +
                                                                                               @" WHERE" +
                                                                                               @" ([tbInspectionTypeFees].[InspectionTypeFK] = " + this.EntryID.ToString() + sqlFilter + @")");

            return InspectionTypeFees;
        }

        public static string SysDataSP { private get; set; } = "sp2_InspectionType";
        #if REPEAT // built in InspectionType.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"exec " + SysDataSP + @" 'ALL', " + 
                        @"@AppUserFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " +
                        @"@SessionFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + ", " +
                        @"@SearchString = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " +
                        @"@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " +
                        @"@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" 'FIRST', " + 
                        @"@AppUserFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " +
                        @"@SessionFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + ", " +
                        @"@SearchString = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " +
                        @"@EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" 'LAST', " + 
                        @"@AppUserFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " +
                        @"@SessionFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + ", " +
                        @"@SearchString = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " +
                        @"@EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" 'PREVIOUS', " + 
                        @"@AppUserFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " +
                        @"@SessionFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + ", " +
                        @"@SearchString = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " +
                        @"@EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" 'NEXT', " + 
                        @"@AppUserFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " +
                        @"@SessionFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + ", " +
                        @"@SearchString = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " +
                        @"@EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
    }
}
