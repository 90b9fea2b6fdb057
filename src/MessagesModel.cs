using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class EngineType_Search
    {
        public EngineType_Search()
        { }

        [Display(Name = "EntryID")]
        /// <summary>
        /// BigInt
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> EntryID_1 { get; set; }

        [Display(Name = "EngineTypeName")]
        /// <summary>
        /// Varchar(250)
        /// </summary>
        [MaxLength(250)]
        public String EngineTypeName_1 { get; set; }

        [Display(Name = "BuiltBy")]
        /// <summary>
        /// Int
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> BuiltBy_1 { get; set; }

        [Display(Name = "YearBuilt")]
        /// <summary>
        /// SmallInt
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int16> YearBuilt_1 { get; set; }

        [Display(Name = "CapacityKwh")]
        /// <summary>
        /// Int
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> CapacityKwh_1 { get; set; }

        [Display(Name = "CylinderCount")]
        /// <summary>
        /// TinyInt
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Byte> CylinderCount_1 { get; set; }

        [Display(Name = "StrokeLength")]
        /// <summary>
        /// Int
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> StrokeLength_1 { get; set; }

        [Display(Name = "EntryID")]
        /// <summary>
        /// BigInt
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> EntryID_2 { get; set; }

        [Display(Name = "EngineTypeName")]
        /// <summary>
        /// Varchar(250)
        /// </summary>
        [MaxLength(250)]
        public String EngineTypeName_2 { get; set; }

        [Display(Name = "BuiltBy")]
        /// <summary>
        /// Int
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BuiltBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<Int32> BuiltBy_2 { get; set; }

        [Display(Name = "YearBuilt")]
        /// <summary>
        /// SmallInt
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "YearBuilt_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<Int16> YearBuilt_2 { get; set; }

        [Display(Name = "CapacityKwh")]
        /// <summary>
        /// Int
        /// </summary>
        [GenericCompare(CompareToPropertyName = "CapacityKwh_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> CapacityKwh_2 { get; set; }

        [Display(Name = "CylinderCount")]
        /// <summary>
        /// TinyInt
        /// </summary>
        [GenericCompare(CompareToPropertyName = "CylinderCount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Byte> CylinderCount_2 { get; set; }

        [Display(Name = "StrokeLength")]
        /// <summary>
        /// Int
        /// </summary>
        [GenericCompare(CompareToPropertyName = "StrokeLength_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> StrokeLength_2 { get; set; }

        private string _SysDataSP = "Args.SysData2";
        #if REPEAT // built in EngineType_Search.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #if REPEAT // built in EngineType_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " "
                + "@SessionUser=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
                + (EngineTypeName_1 == null ? "" : ", @EngineTypeName_1=" + Utils.valNull(EngineTypeName_1))
                + (BuiltBy_1.HasValue ? ", @BuiltBy_1=" + Utils.valNull(BuiltBy_1.ToString(), true) : "")
                + (BuiltBy_2.HasValue ? ", @BuiltBy_2=" + Utils.valNull(BuiltBy_2.ToString(), true) : "")
                + (YearBuilt_1.HasValue ? ", @YearBuilt_1=" + Utils.valNull(YearBuilt_1.ToString(), true) : "")
                + (YearBuilt_2.HasValue ? ", @YearBuilt_2=" + Utils.valNull(YearBuilt_2.ToString(), true) : "")
                + (CapacityKwh_1.HasValue ? ", @CapacityKwh_1=" + Utils.valNull(CapacityKwh_1.ToString(), true) : "")
                + (CapacityKwh_2.HasValue ? ", @CapacityKwh_2=" + Utils.valNull(CapacityKwh_2.ToString(), true) : "")
                + (CylinderCount_1.HasValue ? ", @CylinderCount_1=" + Utils.valNull(CylinderCount_1.ToString(), true) : "")
                + (CylinderCount_2.HasValue ? ", @CylinderCount_2=" + Utils.valNull(CylinderCount_2.ToString(), true) : "")
                + (StrokeLength_1.HasValue ? ", @StrokeLength_1=" + Utils.valNull(StrokeLength_1.ToString(), true) : "")
                + (StrokeLength_2.HasValue ? ", @StrokeLength_2=" + Utils.valNull(StrokeLength_2.ToString(), true) : "")
                ;
        }
        #endif
    }

    /// <summary>
    /// Operational Area
    /// </summary>
    [Table("tbOperationalArea", Schema = "dbo")]
    public partial class OperationalArea
    {
        #if REPEAT // built in OperationalArea.cs
        public OperationalArea()
        { }
        #endif

        /// <summary>
        /// BigInt
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32 EntryID { get; set; }

        /// <summary>
        /// Varchar(250)
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "Operational Area Name")]
        [DataType(DataType.MultilineText)]
        [Required]
        public String OperationalAreaName { get; set; }

        /// <summary>
        /// Int
        /// </summary>
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> CreatedBy { get; set; }

        /// <summary>
        /// Date
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> CreatedOn { get; set; }

        /// <summary>
        /// Int
        /// </summary>
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> UpdatedBy { get; set; }

        /// <summary>
        /// Date
        /// </summary>
        [Display(Name = "Updated On")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> UpdatedOn { get; set; }

        /// <summary>
        /// Bit
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public Boolean IsDeleted { get; set; }

        /// <summary>
        /// Timestamp
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion { get; set; }


        /// <summary>Returns the class' name</summary>
        #if REPEAT // built in OperationalArea.cs
        public string _ModelName { get { return "OperationalArea"; } }
        #endif

        /// <summary>Name of the table/view of this class in the datasource</summary>
        #if REPEAT // built in OperationalArea.cs
        public string _TableName { get { return "operationalarea"; } }
        #endif

        #if REPEAT // built in OperationalArea.cs
        public string _SelectSQL { get { return "exec Args.SysData2 @Proc='operationalarea.SelectCombo'"; } }
        #endif


        public override string ToString()
        {
            return ToStringUrlParameters().Replace("{", "(").Replace("}", ")").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            string Result = ToStringUrlParameters(withParents).Replace("{", "(").Replace("}", ")").Replace("'", "`").Replace(@"\", @"\\")
                                                              .Replace(Environment.NewLine, @"\n");
            return Result;
        }

        #if REPEAT // built in OperationalArea.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            string Result = "{"
                + (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "&")
                + (string.IsNullOrEmpty(OperationalAreaName) ? "" : "&OperationalAreaName=" + OperationalAreaName + "&")
                + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "&")
                + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "&")
                + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "&IsDeleted=" + IsDeleted.ToString() + "&"

                + ( "&SysRowVersion=" + SysRowVersion.ToString() + "}");

            return Result;
        }
        #endif

        public string ToStringUrl()
        {
            string Result = ToStringUrlParameters().Replace("{", "").Replace("?", "").Replace("&", "");
            return Result;
        }


        public async virtual Task<ICollection<VesselOperation>> VesselOperationOperationalAreaFKs(string sqlFilter = "")
        {
            var result = await DTO.VesselOperation("EXEC " + SysDataSP + " @Proc='" + _TableName + ".SelectLines', @EntryID=" + this.EntryID + sqlFilter + " -- exec " + _TableName + "_Select 1, 111FBC4A-946A-4780-B92C-4066FEEC8764 ");
            return result;
        }


        private static string _SysDataSP = "Args.SysData2";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        #if REPEAT // built in OperationalArea.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " "
                + "@SessionUser=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search)
                + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in OperationalArea.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " "
                + "@SessionUser=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search)
                + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in OperationalArea.cs
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " "
                + "@SessionUser=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search)
                + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in OperationalArea.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " "
                + "@SessionUser=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search)
                + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in OperationalArea.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " "
                + "@SessionUser=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search)
                + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

    }
}
