using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using Newtonsoft.Json;
namespace ErpWeb.Services.Models
{
    [Table("tbDrivingLicenseClass", Schema = "dbo")]
    public partial class DrivingLicenseClass
    {
        [Key]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; } //EntryID (Primary key), not null

        [Required]
        [MaxLength(150)]
        [Display(Name = "Driving License Class Name")]
        public string DrivingLicenseClassName { get; set; } //DrivingLicenseClassName (length: 150)

        [MaxLength(10)]
        [Display(Name = "Code Name")]
        public string CodeName { get; set; } //CodeName (length: 10)

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; } //CreatedBy

        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; } //CreatedOn

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; } //UpdatedBy

        [Display(Name = "Updated On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; } //UpdatedOn

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; } //IsDeleted, bit, not null

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; } //SysRowVersion, bigint, not null

        public string _ModelName => "DrivingLicenseClass";
        public string _TableName => "tbDrivingLicenseClass";
        public string _SelectSQL => "select * from [app].[vw_tbDrivingLicenseClass] ";

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("{", "[").Replace("}", "]").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{", "[").Replace("}", "]").Replace("null", "").Replace("True", "true").Replace("False", "false");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return $@"{""
            }{""
            }{(EntryID < 1 ? "" : $@"&EntryID={EntryID}&")}{""
            }{(string.IsNullOrEmpty(DrivingLicenseClassName) ? "&DrivingLicenseClassName=" : $@"&DrivingLicenseClassName={DrivingLicenseClassName}&")}{""
            }{(string.IsNullOrEmpty(CodeName) ? "&CodeName=" : $@"&CodeName={CodeName}&")}{""
            }{(CreatedBy == null ? "&CreatedBy=" : $@"&CreatedBy={CreatedBy}&")}{""
            }{(CreatedOn == null ? "&CreatedOn=" : $@"&CreatedOn={CreatedOn}&")}{""
            }{(UpdatedBy == null ? "&UpdatedBy=" : $@"&UpdatedBy={UpdatedBy}&")}{""
            }{(UpdatedOn == null ? "&UpdatedOn=" : $@"&UpdatedOn={UpdatedOn}&")}{""
            }&IsDeleted={IsDeleted}&{""
            }SysRowVersion={SysRowVersion}{""
			}{""
            }";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("]", "").Replace("amp;", "").Replace("&", "");
        }

        public virtual async Task<ICollection<DrivingLicense>> DrivingLicenseDrivingLicenseClassFKs(string sqlFilter = "")
        {
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) { sqlFilter = $"and {sqlFilter}"; }
            return await DTO.DrivingLicense($"{_SelectSQL} where EntryID = {EntryID} {sqlFilter}  ");
        }

        public virtual async Task<ICollection<DrivingLicenseAppn>> DrivingLicenseAppnDrivingLicenseClassFKs(string sqlFilter = "")
        {
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) { sqlFilter = $"and {sqlFilter}"; }
            return await DTO.DrivingLicenseAppn($"{_SelectSQL} where EntryID = {EntryID}{sqlFilter}  ");
        }

        #if REPEAT // built in DrivingLicenseClass.cs
        public static string SysDataSP { private get; set; } = "sysDataMax";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $@"select {SysDataSP}('{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}'
                    , {ErpWeb.Services.MyCode.Utils.valNull(search)}, {pageNo.ToString(CultureInfo.InvariantCulture)}, {pageSize.ToString(CultureInfo.InvariantCulture)})";
        }
        #endif

        #if REPEAT // built in DrivingLicenseClass.cs
        public static string RowFirst(int id, string search = "")
        {
            return $@"select {SysDataSP}('{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}'
                    , {ErpWeb.Services.MyCode.Utils.valNull(search)}, eid-{id.ToString(CultureInfo.InvariantCulture)})";
        }
        #endif

        #if REPEAT // built in DrivingLicenseClass.cs
        public static string RowLast(int id, string search = "")
        {
            return $@"select {SysDataSP}('{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}'
                    , {ErpWeb.Services.MyCode.Utils.valNull(search)}, eid+{id.ToString(CultureInfo.InvariantCulture)})";
        }
        #endif

        #if REPEAT // built in DrivingLicenseClass.cs
        public static string RowPrevious(int id, string search = "")
        {
            return $@"select {SysDataSP}('{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}'
                    , {ErpWeb.Services.MyCode.Utils.valNull(search)}, pageNo-{id.ToString(CultureInfo.InvariantCulture)})";
        }
        #endif

        #if REPEAT // built in DrivingLicenseClass.cs
        public static string RowNext(int id, string search = "")
        {
            return $@"select {SysDataSP}('{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}'
                    , {ErpWeb.Services.MyCode.Utils.valNull(search)}, pageNo+{id.ToString(CultureInfo.InvariantCulture)})";
        }
        #endif

    } // end of DrivingLicenseClass Table/Class

} // end of root namespace
