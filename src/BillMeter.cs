using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbBillMeter", Schema="dbo")]
    public partial class BillMeter
    {
        
        public string _ModelName { get { return "BillMeter"; } }
        public string _TableName { get { return "[dbo].[tbBillMeter]"; } }
        public string _SelectSQL { get { return "SELECT [EntryID],[MeterSerial],[MakeModel],[PurchaseDate],[DeploymentDate],[InitialReading],[IsInActive],[Notes],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysRowVersion] FROM [dbo].[tbBillMeter]"; } }

        // Functions
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("BillMeter?", "$").Replace("=", ":").Replace("&", ",");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("BillMeter?", "$").Replace("=", ":").Replace("'", "\\'").Replace("\",","|").Replace("\"","");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "BillMeter?" +
                (EntryID<1 ? "": "EntryID=" + EntryID.ToString() + "&") +
                (string.IsNullOrEmpty(MeterSerial) ? "" : "MeterSerial=" + MeterSerial + "&") +
                (string.IsNullOrEmpty(MakeModel) ? "" : "MakeModel=" + MakeModel + "&") +
                (!PurchaseDate.HasValue ? "" : "PurchaseDate=" + PurchaseDate.ToString() + "&") +
                (!DeploymentDate.HasValue ? "" : "DeploymentDate=" + DeploymentDate.ToString() + "&") +
                (InitialReading<1 ? "": "InitialReading=" + InitialReading.ToString() + "&") +
                "IsInActive=" + IsInActive.ToString() + "&" +
                (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") +
                (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                "IsDeleted=" + IsDeleted.ToString() + "&" +
                "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                "";
        }
             
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("BillMeter?","").Replace("EntryID=","").Replace("&","");
        }

        // Navigation Properties
        

        public virtual async Task<ICollection<BilledMeter>> BilledMeterBillMeterFKs(string sqlFilter = "")
        {
            return await DTO.BilledMeter("BillMeterFK"+"=" + EntryID.ToString() + sqlFilter);
        }
        public virtual async Task<ICollection<BillHeader>> BillHeaderBillMeterFKs(string sqlFilter = "")
        {
            return await DTO.BillHeader("BillMeterFK"+"=" + EntryID.ToString() + sqlFilter);
        }
        public virtual async Task<ICollection<BillMeterReadings>> BillMeterReadingsBillMeterFKs(string sqlFilter = "")
        {
            return await DTO.BillMeterReadings("BillMeterFK"+"=" + EntryID.ToString() + sqlFilter);
        }

        // Methods   
        public static string ALL(string search="", int pageNo=1, int pageSize=25)
        {
            return "EXEC " + SysDataSP + " 'BillMeter_ALL '" + ", '" + Utils.GetSessionValue(Sessions.UserEntryID,"1") + "', '" + Utils.GetSessionValue(Sessions.SessionID,"1") + "', " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search="")
        {
            return "EXEC " + SysDataSP + " 'BillMeter_ALL '" + ", '" + Utils.GetSessionValue(Sessions.UserEntryID,"1") + "', '" + Utils.GetSessionValue(Sessions.SessionID,"1") + "', " + Utils.valNull(search) + ", 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search="")
        {
            return "EXEC " + SysDataSP + " 'BillMeter_ALL '" + ", '" + Utils.GetSessionValue(Sessions.UserEntryID,"1") + "', '" + Utils.GetSessionValue(Sessions.SessionID,"1") + "', " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        public static string RowPrevious(int id, string search="")
        {
            return "EXEC " + SysDataSP + " 'BillMeter_ALL '" + ", '" + Utils.GetSessionValue(Sessions.UserEntryID,"1") + "', '" + Utils.GetSessionValue(Sessions.SessionID,"1") + "', " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        public static string RowNext(int id, string search="")
        {
            return "EXEC " + SysDataSP + " 'BillMeter_ALL '" + ", '" + Utils.GetSessionValue(Sessions.UserEntryID,"1") + "', '" + Utils.GetSessionValue(Sessions.SessionID,"1") + "', " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? DeploymentDate { get; set; }
        public int EntryID { get; set; }
        public int InitialReading { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsInActive { get; set; }
        public string MakeModel { get; set; }
        public string MeterSerial { get; set; }
        public string Notes { get; set; }
        public DateTime? PurchaseDate { get; set; }
        public static string SysDataSP { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
    
    public partial class BillMeter_Search
    {
        #if REPEAT // built in BillMeter_Search.cs
        public int? EntryID_1 {get; set;}
        public int? EntryID_2 {get; set;}
        public string MeterSerial_1 {get; set;}
        public string MeterSerial_2 {get; set;}
        public string MakeModel_1 {get; set;}
        public string MakeModel_2 {get; set;}
        public DateTime? PurchaseDate_1 {get; set;}
        public DateTime? PurchaseDate_2 {get; set;}
        public DateTime? DeploymentDate_1 {get; set;}
        public DateTime? DeploymentDate_2 {get; set;}
        public int? InitialReading_1 {get; set;}
        public int? InitialReading_2 {get; set;}
        public bool? IsInActive_1 {get; set;}
        public bool? IsInActive_2 {get; set;}
        public string Notes_1 {get; set;}
        public string Notes_2 {get; set;}
        #endif
        
        // Constructor
        public BillMeter_Search(){
    }
    
        // Functions
        public string Search()
        {
            return "EXEC " + SysDataSP + " 'BillMeter_ALL '" + ", '" + Utils.GetSessionValue(Sessions.UserEntryID,"1") + "', '" + Utils.GetSessionValue(Sessions.SessionID,"1") +
                (EntryID_1 == null ? "" : "'" + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ", " + Utils.valNull(EntryID_2.ToString(), true)) +
                (MeterSerial_1 == null ? "" : ", " + Utils.valNull(MeterSerial_1, false)) +
                (MakeModel_1 == null ? "" : ", " + Utils.valNull(MakeModel_1, false)) +
                (PurchaseDate_1 == null ? "" : ", " + Utils.valNull(Utils.ToDateString(PurchaseDate_1))) +
                (PurchaseDate_2 == null ? "" : ", " + Utils.valNull(Utils.ToDateString(PurchaseDate_2))) +
                (DeploymentDate_1 == null ? "" : ", " + Utils.valNull(Utils.ToDateString(DeploymentDate_1))) +
                (DeploymentDate_2 == null ? "" : ", " + Utils.valNull(Utils.ToDateString(DeploymentDate_2))) +
                (InitialReading_1 == null ? "" : ", " + Utils.valNull(InitialReading_1.ToString(), true)) +
                (InitialReading_2 == null ? "" : ", " + Utils.valNull(InitialReading_2.ToString(), true)) +
                (IsInActive_1 == null ? "" : ", " + Utils.valNull(IsInActive_1.ToString(), true)) +
                (Notes_1 == null ? "" : ", " + Utils.valNull(Notes_1, false)) +
                "";
        }
    }
}
