using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using Newtonsoft.Json;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [Table("tbKeyPerformanceIndicator", Schema = "dbo")]
    public partial class KeyPerformanceIndicator
    {
        //Primary Key
        #if REPEAT // built in KeyPerformanceIndicator.Generated.cs
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Int32 EntryID { get; set; }
        [Required]
        [Display(Name = "Indicator Name")]
        [DataType(DataType.MultilineText)]
        [MaxLength(500)]
        public String IndicatorName { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public Int32? CreatedBy { get; set; }
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",
            ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? UpdatedBy { get; set; }
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }
        [Required]
        [Display(Name = "Deleted?")]
        public Boolean IsDeleted { get; set; }
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion { get; set; }
        #endif


        #if REPEAT // built in KeyPerformanceIndicator.Generated.cs
        public string _ModelName { get { return ModelConfig.GV.a("9624>C€_7;{517234649=C"); } }
        public string _TableName { get { return ModelConfig.GV.a("9624>b8=6@p€_7;{517234649=b8"); } }
        public string _SelectSQL { get { return ModelConfig.GV.a("<2863z2>:76=0y€_3469B:386<F4232:?1~52€_22625z526;?5~66;73€_k:6í_€_£ººº£¡_€ƒìíì~46àââãĀĞĽ~4:5íï~26:7623=0àìíî€àìíì€ĿĿ€àìíï€ĿĿ~38;;<269546=à€ĿĿ=:=€‰"); } }
        #endif

        public override string ToString()
        {
            return ToStringUrlParameters().Replace(ModelConfig.GV.a("z€‰€_àİ~€_àİº"), ModelConfig.GV.a("€_%à~á")).Replace(ModelConfig.GV.a("£€_à~")
                    , ModelConfig.GV.a("%@3ºÀá~")).Replace(ModelConfig.GV.a("lº"), "");
        }
        public string ToStringJson(Boolean withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(ModelConfig.GV.a("z€‰€_àİ~€_àİº"), ModelConfig.GV.a("€_%à~á"))
                    .Replace(ModelConfig.GV.a("£€_à~"), ModelConfig.GV.a("%@3ºÀá~")).Replace(ModelConfig.GV.a("ºá"), ModelConfig.GV.a("§3à=á")).Replace(ModelConfig.GV.a("£ºà~"), ModelConfig.GV.a("3à=á_€_")).Replace(ModelConfig.GV.a("€_à="), ModelConfig.GV.a("130>à~"));
        }
        #if REPEAT // built in KeyPerformanceIndicator.Generated.cs
        public string ToStringUrlParameters(Boolean withParents = false)
        {
            return ModelConfig.GV.a("€_àİ")
                    //primary key
                    + (EntryID >= 1 ? ModelConfig.GV.a("€_€_€_EntryID=") + EntryID.ToString() + ModelConfig.GV.a("€_") : ModelConfig.GV.a("€_€_€_€_€_"))
                    //other properties
                    + (String.IsNullOrEmpty(IndicatorName) ? ModelConfig.GV.a(" € € ") : ModelConfig.GV.a("€_€_€_IndicatorName='") + IndicatorName + ModelConfig.GV.a("€_"))
                    + (CreatedBy.HasValue ? ModelConfig.GV.a("€_€_€_CreatedBy=") + CreatedBy.ToString() + ModelConfig.GV.a("€_") : ModelConfig.GV.a("€_€_€_€_€_€_"))
                    + (CreatedOn.HasValue ? ModelConfig.GV.a("€_€_€_CreatedOn=") + CreatedOn.ToString() + ModelConfig.GV.a("€_") : ModelConfig.GV.a("€_€_€_€_€_€_€_€_€_€_"))
                    + (UpdatedBy.HasValue ? ModelConfig.GV.a("€_€_€_UpdatedBy=") + UpdatedBy.ToString() + ModelConfig.GV.a("€_") : ModelConfig.GV.a("€_€_€_€_€_€_€_"))
                    + (UpdatedOn.HasValue ? ModelConfig.GV.a("€_€_€_UpdatedOn=") + UpdatedOn.ToString() + ModelConfig.GV.a("€_") : ModelConfig.GV.a("€_€_€_€_€_€_€_€_€_€_€_€_"))
                    + ModelConfig.GV.a("€_€_€_IsDeleted=") + IsDeleted.ToString()
                    + ModelConfig.GV.a("€_€_€_SysRowVersion=") + SysRowVersion.ToString() + ModelConfig.GV.a("z€_");
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(ModelConfig.GV.a("z€_"), "").Replace(ModelConfig.GV.a("z?í_€_€_"), "").Replace(ModelConfig.GV.a("€_à="), "");
        }
        #endif

        //Children methods.
        public virtual async Task<ICollection<DepartmentKpi>> DepartmentKpiKeyPerformanceIndicatorFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && sqlFilter.Trim().ToLower().StartsWith(ModelConfig.GV.a("°à=@á")) == false) {sqlFilter = ModelConfig.GV.a("42=1ºà=ºå=pì") + sqlFilter;}
            List<DepartmentKpi> d = await DTO.
                DepartmentKpi(
                    ModelConfig.GV.a("D?;?2=0y4åì") + this.EntryID.ToString() + sqlFilter + ModelConfig.GV.a("£¢ì"));
            return d;
        }
        public virtual async Task<ICollection<EmployeeKpi>> EmployeeKpiKeyPerformanceIndicatorFKs(string sqlFilter = "")
    {
        if (sqlFilter.Trim() != "" && sqlFilter.Trim().ToLower().StartsWith(ModelConfig.GV.a("°à=@á")) == false) {sqlFilter = ModelConfig.GV.a("42=1ºà=ºå=pì") + sqlFilter;}
        List<EmployeeKpi> d = await DTO.
            EmployeeKpi(
                ModelConfig.GV.a("D?;?2:8~k<<:4059ìåì") + this.EntryID.ToString() + sqlFilter + ModelConfig.GV.a("£¢ì"));
        return d;
    
    }

    //SP Name

    private static string sysDataSP = ModelConfig.GV.a("9624>C");

    public static string SysDataSP
    {
        private get { return sysDataSP; }
        set { sysDataSP = value; }
    }

    #if REPEAT // built in KeyPerformanceIndicator.Generated.cs
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
        return ModelConfig.GV.a("æè՜(à") + SysDataSP + ModelConfig.GV.a("Ĝ( €_(à") + Utils.GetSessionValue(Sessions.UserEntryID, ModelConfig.GV.a("8X4162:W7=")) + ModelConfig.GV.a("Ŝ( €_(£_à") + Utils.GetSessionValue(Sessions.SessionID, ModelConfig.GV.a("8X4162:W7=")) + ModelConfig.GV.a("Ɯ( €_(£_à") + Utils.valNull(search) + ModelConfig.GV.a("Ǝ( €_(£_à") + pageNo.ToString(CultureInfo.InvariantCulture) + ModelConfig.GV.a("Ơ( €_(£_à") + pageSize.ToString(CultureInfo.InvariantCulture) + "";
    }
    public static string RowFirst(int id, string search = "")
    {
        return ModelConfig.GV.a("æè՜(à") + SysDataSP + ModelConfig.GV.a("Ĝ( €_(à") + Utils.GetSessionValue(Sessions.UserEntryID, ModelConfig.GV.a("8X4162:W7=")) + ModelConfig.GV.a("Ŝ( €_(£_à") + Utils.GetSessionValue(Sessions.SessionID, ModelConfig.GV.a("8X4162:W7=")) + ModelConfig.GV.a("Ɯ( €_(£_à") + Utils.valNull(search) + ModelConfig.GV.a("Ƣ( €_(£_à") + id.ToString(CultureInfo.InvariantCulture) + "";
    }
    public static string RowLast(int id, string search = "")
    {
        return ModelConfig.GV.a("æè՜(à") + SysDataSP + ModelConfig.GV.a("Ĝ( €_(à") + Utils.GetSessionValue(Sessions.UserEntryID, ModelConfig.GV.a("8X4162:W7=")) + ModelConfig.GV.a("Ŝ( €_(£_à") + Utils.GetSessionValue(Sessions.SessionID, ModelConfig.GV.a("8X4162:W7=")) + ModelConfig.GV.a("Ɯ( €_(£_à") + Utils.valNull(search) + ModelConfig.GV.a("Ǣ( €_(£_à") + id.ToString(CultureInfo.InvariantCulture) + "";
    }
    public static string RowPrevious(int id, string search = "")
    {
        return ModelConfig.GV.a("æè՜(à") + SysDataSP + ModelConfig.GV.a("Ĝ( €_(à") + Utils.GetSessionValue(Sessions.UserEntryID, ModelConfig.GV.a("8X4162:W7=")) + ModelConfig.GV.a("Ŝ( €_(£_à") + Utils.GetSessionValue(Sessions.SessionID, ModelConfig.GV.a("8X4162:W7=")) + ModelConfig.GV.a("Ɯ( €_(£_à") + Utils.valNull(search) + ModelConfig.GV.a("Ȣ( €_(£_à") + id.ToString(CultureInfo.InvariantCulture) + "";
    }
    public static string RowNext(int id, string search = "")
    {
        return ModelConfig.GV.a("æè՜(à") + SysDataSP + ModelConfig.GV.a("Ĝ( €_(à") + Utils.GetSessionValue(Sessions.UserEntryID, ModelConfig.GV.a("8X4162:W7=")) + ModelConfig.GV.a("Ŝ( €_(£_à") + Utils.GetSessionValue(Sessions.SessionID, ModelConfig.GV.a("8X4162:W7=")) + ModelConfig.GV.a("Ɯ( €_(£_à") + Utils.valNull(search) + ModelConfig.GV.a("ɢ( €_(£_à") + id.ToString(CultureInfo.InvariantCulture) + "";
    }
    #endif


        public int? NumberOfRecords { get; set; }
        public string PageName { get; set; }
        public string Audit { get; set; }
}
}
