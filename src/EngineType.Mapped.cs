using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbEngineType", Schema = "dbo")]
    public partial class EngineType
    {
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        [Required]
        [Display(Name = "Engine Type Name")]
        public string EngineTypeName { get; set; }

        [Display(Name = "Built By")]
        [ForeignKey("CorporateBuiltBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BuiltBy { get; set; }

        [Display(Name = "Year Built")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public short? YearBuilt { get; set; }

        [Display(Name = "Capacity Kwh")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CapacityKwh { get; set; }

        [Display(Name = "Cylinder Count")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public byte? CylinderCount { get; set; }

        [Display(Name = "Stroke Length")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? StrokeLength { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        private static string _sysDataSP = "EngineType.FilterSys";
        #if REPEAT // built in EngineType.cs
        public static string SysDataSP { private get => _sysDataSP; set => _sysDataSP = value; }
        #endif
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return
                "{\"proc\":\"" + SysDataSP + "\"" +
                ",\"EntryID\":\"" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "\"" +
                ",\"SessionID\":\"" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "\"" +
                ",\"SearchStr\":" + Utils.valNull(search) +
                ",\"pageNo\":" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ",\"pageSize\":" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}";
        }

        public static string RowFirst(int id, string search = "")
        {
            return
                "{\"proc\":\"" + SysDataSP + "\"" +
                ",\"EntryID\":\"" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "\"" +
                ",\"SessionID\":\"" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "\"" +
                ",\"SearchStr\":" + Utils.valNull(search) +
                ",\"RowFirst\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}";
        }

        public static string RowLast(int id, string search = "")
        {
            return
                "{\"proc\":\"" + SysDataSP + "\"" +
                ",\"EntryID\":\"" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "\"" +
                ",\"SessionID\":\"" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "\"" +
                ",\"SearchStr\":" + Utils.valNull(search) +
                ",\"RowLast\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return
                "{\"proc\":\"" + SysDataSP + "\"" +
                ",\"EntryID\":\"" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "\"" +
                ",\"SessionID\":\"" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "\"" +
                ",\"SearchStr\":" + Utils.valNull(search) +
                ",\"RowPrevious\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}";
        }

        public static string RowNext(int id, string search = "")
        {
            return
                "{\"proc\":\"" + SysDataSP + "\"" +
                ",\"EntryID\":\"" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "\"" +
                ",\"SessionID\":\"" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "\"" +
                ",\"SearchStr\":" + Utils.valNull(search) +
                ",\"RowNext\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}";
        }

        public string _ModelName { get { return "EngineType"; } }
        public string _TableName { get { return "tbEngineType"; } }
        public string _SelectSQL { get { return "dbo.tbEngineType_View"; } }

        public override string ToString()
        {
            return ToStringUrlParameters().
                    Replace("\"", "\\\"").
                    Replace("''", "\"\"").
                    Replace("\r", "")
                ;
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).
                    Replace("\"", "\\\"").
                    Replace("''", "\"\"").
                    Replace("&#39;", "'").
                    Replace("&amp;", "&").
                    Replace("&cent;", "¢")
                ;
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "{" +
                (EntryID < 1 ? "" : "\"EntryID\":" + EntryID.ToString() + ",")
                + (string.IsNullOrEmpty(EngineTypeName) ? "\"Engine Type Name\":null" : ("\"Engine Type Name\":\"" + EngineTypeName + "\""))
                + (BuiltBy == null ? "" : (withParents ? ",\"CorporateBuiltBy\":" + CorporateBuiltBy.ToStringUrlParameters(withParents) : ",\"Built By\":" + BuiltBy.ToString() + ""))
                + (YearBuilt == null ? ",\"Year Built\":null" : ",\"Year Built\":" + YearBuilt.ToString() + "")
                + (CapacityKwh == null ? ",\"Capacity Kwh\":null" : ",\"Capacity Kwh\":" + CapacityKwh.ToString() + "")
                + (CylinderCount == null ? ",\"Cylinder Count\":null" : ",\"Cylinder Count\":" + CylinderCount.ToString() + "")
                + (StrokeLength == null ? ",\"Stroke Length\":null" : ",\"Stroke Length\":" + StrokeLength.ToString() + "")
                + (CreatedBy == null ? ",\"Created By\":null" : ",\"Created By\":" + CreatedBy.ToString() + "")
                + (CreatedOn == null ? ",\"Created On\":null" : ",\"Created On\":\"" + CreatedOn.Value.ToString("s", System.Globalization.CultureInfo.InvariantCulture) + "\"")
                + (UpdatedBy == null ? ",\"Updated By\":null" : ",\"Updated By\":" + UpdatedBy.ToString() + "")
                + (UpdatedOn == null ? ",\"Updated On\":null" : ",\"Updated On\":\"" + UpdatedOn.Value.ToString("s", System.Globalization.CultureInfo.InvariantCulture) + "\"")
                + ",\"Deleted?\":" + (IsDeleted ? "true" : "false") + ""
                + ",\"Sys RowVersion\":" + SysRowVersion.ToString() + ""
                + (string.IsNullOrEmpty(SysRef) ? ",\"Sys Ref\":null" : ",\"Sys Ref\":\"" + SysRef + "\"")
                + "}";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).
                Replace("{", "").
                Replace("}", "").
                Replace("\"", "");
        }

        public virtual async Task<ICollection<VesselEngine>> VesselEngineEngineTypeFKs(string sqlFilter = "")
        {
            var result = DTO.VesselEngine_X("dbo.tbVesselEngin_View.EngineTypeFK IN (" + EntryID.ToString() + ")" + ((sqlFilter == "") ? "" : " AND (" + sqlFilter + ")"));
            var result1 = new List<VesselEngine>();
            foreach (var i in result.ToList())
            {
                result1.Add(i);
            }
            return result1;
        }

        [ForeignKey("BuiltBy")]
        [InverseProperty("EngineTypeBuiltBys")]
        public virtual  Corporate CorporateBuiltBy
        {
            get
            {
                if (BuiltBy != null)
                      return _corporateBuiltBy ?? (_corporateBuiltBy = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE dbo.tbCorporate.EntryID = " + BuiltBy.ToString()).FirstOrDefault());
                else
                      return null;
            }
        }
        private Corporate _corporateBuiltBy = null;
    } // class EngineType
} // namespace ErpWeb.Services.Models
