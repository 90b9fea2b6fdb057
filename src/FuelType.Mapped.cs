using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    [Table("tbFuelType", Schema = "dbo")]
    public partial class FuelType
   {

       [
        DatabaseGenerated(DatabaseGeneratedOption.Identity),
        Display(Name="Id"),
        RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"),
        Key
        ]
        public int EntryID { get; set; }
       
       [
        Display(Name="Fuel Type Name"),
        MaxLength(150),
        Required,
        ]
        public string FuelTypeName { get; set; }

       [
        Display(Name="Created By"),
        RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"),
        ]
        public int? CreatedBy { get; set; }
       
       [
        Display(Name="Created On"),
        DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true),
        DataType(DataType.Date),
        ]
        public DateTime? CreatedOn { get; set; }
       
       [
        Display(Name="Updated By"),
        RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"),
        ]
        public int? UpdatedBy { get; set; }
       
       [
        Display(Name="Updated On"),
        DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true),
        DataType(DataType.Date),
        ]
        public DateTime? UpdatedOn { get; set; }
       
       [
        Display(Name="Deleted?"),
        Required,
        ]
        public bool IsDeleted { get; set; }
       
       [
        Display(Name="Sys Row Version"),
        HiddenInput,
        ]
        public long SysRowVersion { get; set; }
       
    public string _ModelName { get { return "FuelType"; } } 
    public string _TableName { get { return "tbFuelType"; } } 
    public string _SelectSQL { get { return "select * from [dbo].[tbFuelType]"; } } 


      #if REPEAT // built in FuelType.cs
      public override string ToString()
      {
          return ToStringUrlParameters().Replace("\"", "\\\"").Replace("?", "?").Replace("&" , "");
      }
      #endif

      #if REPEAT // built in FuelType.cs
      public string ToStringJson(bool withParents = true)
      {
          return ToStringUrlParameters(withParents).Replace("\"", "\\\"").Replace("?", "?").Replace("remove1stateOfRecord&", "@").Replace("&" , "\", \"").Replace("=" , "\" : \"");
      }
      #endif

      public string ToStringUrlParameters(bool withParents = false)
      {
          return ""
      + "?"

      + (EntryID < 1 ? "EntryID=NULL&" : "EntryID=" + EntryID.ToString() + "&")

      + (string.IsNullOrEmpty(FuelTypeName) ? "FuelTypeName=NULL&" : "FuelTypeName=" + FuelTypeName + "&")

      + (!CreatedBy.HasValue ? "CreatedBy=NULL&" : "CreatedBy=" + CreatedBy.ToString() + "&")

      + (!CreatedOn.HasValue ? "CreatedOn=NULL&" : "CreatedOn=" + CreatedOn.ToString() + "&")

      + (!UpdatedBy.HasValue ? "UpdatedBy=NULL&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")

      + (!UpdatedOn.HasValue ? "UpdatedOn=NULL&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")

      + "IsDeleted=" + IsDeleted

      + "&SysRowVersion=" + SysRowVersion

      + "&remove1stateOfRecord=";
      }

      #if REPEAT // built in FuelType.cs
      public string ToStringUrl()
      {
          return ToStringUrlParameters().Replace("?", "").Replace("remove1stateOfRecord=" , "").Replace("&" , "");
      }
      #endif

      public virtual async Task<System.Collections.Generic.ICollection<ErpWeb.Services.Models.FuelVoucherAllocation>> FuelVoucherAllocationFuelTypeFKs(string sqlFilter = "")
       
       {
           if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
           
           
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")) sqlFilter = " AND " + sqlFilter;
                                  List<ErpWeb.Services.Models.FuelVoucherAllocation> FuelVoucherAllocations = await DTO.FuelVoucherAllocation("select * from [dbo].[tbFuelVoucherAllocation] where FuelTypeFK = " + this.EntryID + (sqlFilter.Trim().ToLower().StartsWith("order by") ? " " + sqlFilter : sqlFilter + " order by [EntryID] ASC"));
 return FuelVoucherAllocations;


       }
       
        public virtual async Task<System.Collections.Generic.ICollection<ErpWeb.Services.Models.FuelVoucherPrepayment>> FuelVoucherPrepaymentFuelTypeFKs(string sqlFilter = "")
       
       {
           if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
           
           
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")) sqlFilter = " AND " + sqlFilter;
                                  List<ErpWeb.Services.Models.FuelVoucherPrepayment> FuelVoucherPrepayments = await DTO.FuelVoucherPrepayment("select * from [dbo].[tbFuelVoucherPrepayment] where FuelTypeFK = " + this.EntryID + (sqlFilter.Trim().ToLower().StartsWith("order by") ? " " + sqlFilter : sqlFilter + " order by [EntryID] ASC"));
 return FuelVoucherPrepayments;


       }
       
        public virtual async Task<System.Collections.Generic.ICollection<ErpWeb.Services.Models.InvoiceDetails>> InvoiceDetailsFuelTypeFKs(string sqlFilter = "")
       
       {
           if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
           
           
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")) sqlFilter = " AND " + sqlFilter;
                                  List<ErpWeb.Services.Models.InvoiceDetails> InvoiceDetailss = await DTO.InvoiceDetails("select * from [dbo].[tbInvoiceDetails] where FuelTypeFK = " + this.EntryID + (sqlFilter.Trim().ToLower().StartsWith("order by") ? " " + sqlFilter : sqlFilter + " order by [EntryID] ASC"));
 return InvoiceDetailss;


       }
       
        public virtual async Task<System.Collections.Generic.ICollection<ErpWeb.Services.Models.JobFuelSupply>> JobFuelSupplyFuelTypeFKs(string sqlFilter = "")
       
       {
           if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
           
           
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")) sqlFilter = " AND " + sqlFilter;
                                  List<ErpWeb.Services.Models.JobFuelSupply> JobFuelSupplys = await DTO.JobFuelSupply("select * from [dbo].[tbJobFuelSupply] where FuelTypeFK = " + this.EntryID + (sqlFilter.Trim().ToLower().StartsWith("order by") ? " " + sqlFilter : sqlFilter + " order by [EntryID] ASC"));
 return JobFuelSupplys;


       }
       
        public virtual async Task<System.Collections.Generic.ICollection<ErpWeb.Services.Models.PowerGenerator>> PowerGeneratorFuelTypeFKs(string sqlFilter = "")
       
       {
           if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
           
           
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")) sqlFilter = " AND " + sqlFilter;
                                  List<ErpWeb.Services.Models.PowerGenerator> PowerGenerators = await DTO.PowerGenerator("select * from [dbo].[tbPowerGenerator] where FuelTypeFK = " + this.EntryID + (sqlFilter.Trim().ToLower().StartsWith("order by") ? " " + sqlFilter : sqlFilter + " order by [EntryID] ASC"));
 return PowerGenerators;


       }
       
        public virtual async Task<System.Collections.Generic.ICollection<ErpWeb.Services.Models.VehicleModel>> VehicleModelFuelTypeFKs(string sqlFilter = "")
       
       {
           if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
           
           
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")) sqlFilter = " AND " + sqlFilter;
                                  List<ErpWeb.Services.Models.VehicleModel> VehicleModels = await DTO.VehicleModel("select * from [dbo].[tbVehicleModel] where FuelTypeFK = " + this.EntryID + (sqlFilter.Trim().ToLower().StartsWith("order by") ? " " + sqlFilter : sqlFilter + " order by [EntryID] ASC"));
 return VehicleModels;


       }
       
        #if REPEAT // built in FuelType.cs
        public static string SysDataSP { private get; set; } = "sp_SysData__select";
        #endif

        #if REPEAT // built in FuelType.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', N" + ErpWeb.Services.MyCode.Utils.valNull(search) +  ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

        #if REPEAT // built in FuelType.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', N" + ErpWeb.Services.MyCode.Utils.valNull(search) +  " , NULL, NULL, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in FuelType.cs
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', N" + ErpWeb.Services.MyCode.Utils.valNull(search) +  " , NULL, NULL, NULL, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in FuelType.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', N" + ErpWeb.Services.MyCode.Utils.valNull(search) +  " , NULL, NULL, NULL, NULL, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in FuelType.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', N" + ErpWeb.Services.MyCode.Utils.valNull(search) +  " , NULL, NULL, NULL, NULL, NULL, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
   }


    public partial class FuelType_Search
   {

       
       [
        Display(Name="EntryID"),
        RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"),
        ]
        public int? EntryID_1 { get; set; }

       
       [
        Display(Name="FuelTypeName"),
        MaxLength(150),
        ]
        public string FuelTypeName_1 { get; set; }

 
       [
        GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"),
        Display(Name="EntryID"),
        RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"),
        ]
        public int? EntryID_2 { get; set; }

       
       [
        Display(Name="FuelTypeName"),
        MaxLength(150),
        ]
        public string FuelTypeName_2 { get; set; }


        #if REPEAT // built in FuelType_Search.cs
        public string SysDataSP { private get; set; } = "sp_SysData__select";
        #endif
   
        #if REPEAT // built in FuelType_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + (EntryID_1.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : (EntryID_2.HasValue ? ", NULL" : "") ) + (EntryID_2.HasValue ? ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "" ) + (FuelTypeName_1 == null ? "" : ", N" + ErpWeb.Services.MyCode.Utils.valNull(FuelTypeName_1));
        }
        #endif

   }
}
