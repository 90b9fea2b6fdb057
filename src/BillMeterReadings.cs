using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in BillMeterReadings.Mapped.cs
    [Table("tbBillMeterReadings", Schema="dbo")]
    #endif
    public partial class BillMeterReadings
    {
        [ForeignKey("BillMeterFK")]
        [InverseProperty("BillMeterReadingsBillMeterFKs")]
        public virtual BillMeter BillMeterBillMeterFK 
        { 
            get 
            { 
                return (BillMeterFK<1) ? null : _BillMeterBillMeterFK ?? (_BillMeterBillMeterFK = DTO.BillMeter_X("SELECT * FROM tbBillMeter WHERE EntryID=" + BillMeterFK.ToString()).FirstOrDefault()); 
            } 
        }
        BillMeter _BillMeterBillMeterFK;
        [ForeignKey("ReadingBy")]
        [InverseProperty("BillMeterReadingsReadingBys")]
        public virtual UserData UserDataReadingBy 
        { 
            get 
            { 
                return !(ReadingBy.HasValue) ? null : _UserDataReadingBy ?? (_UserDataReadingBy = DTO.UserData_X("SELECT * FROM tbUserData WHERE EntryID=" + ReadingBy.ToString()).FirstOrDefault()); 
            } 
        }
        UserData _UserDataReadingBy;

        #if REPEAT // built in BillMeterReadings.Mapped.cs
        public string _ModelName { get { return "BillMeterReadings"; } }
        public string _TableName { get { return "[dbo].[tbBillMeterReadings]"; } }
        public string _SelectSQL { get { return "SELECT [EntryID],[BillMeterFK],[ReadingDate],[MeterReading],[ReadingBy],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysRowVersion],[SysRef] FROM [dbo].[tbBillMeterReadings]"; } }
        #endif

        // Functions
        #if REPEAT // built in BillMeterReadings.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("BillMeterReadings?", "$").Replace("=", ":").Replace("&", ",");
        }
        #endif

        #if REPEAT // built in BillMeterReadings.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("BillMeterReadings?", "$").Replace("=", ":").Replace("'", "\\'").Replace("\",","|").Replace("\"","");
        }
        #endif

        #if REPEAT // built in BillMeterReadings.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "BillMeterReadings?" +
                (EntryID<1 ? "": "EntryID=" + EntryID.ToString() + "&") +
                (BillMeterFK<1 ? "" : withParents ? "BillMeter=" + BillMeterBillMeterFK.ToStringUrlParameters(withParents) + "&" : "BillMeterFK=" + BillMeterFK.ToString() + "&") +
                "ReadingDate=" + ReadingDate.ToString() + "&" +
                (MeterReading<1 ? "": "MeterReading=" + MeterReading.ToString() + "&") +
                (!ReadingBy.HasValue ? "" : withParents ? "UserData=" + UserDataReadingBy.ToStringUrlParameters(withParents) + "&" : "ReadingBy=" + ReadingBy.ToString() + "&") +
                (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                "IsDeleted=" + IsDeleted.ToString() + "&" +
                "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
                "";
        }
        #endif
             
        #if REPEAT // built in BillMeterReadings.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("BillMeterReadings?","").Replace("EntryID=","").Replace("&","");
        }
        #endif

        // Methods   
        #if REPEAT // built in BillMeterReadings.Mapped.cs
        public static string ALL(string search="", int pageNo=1, int pageSize=25)
        {
            return "EXEC " + SysDataSP + " 'BillMeterReadings_ALL '" + ", '" + Utils.GetSessionValue(Sessions.UserEntryID,"1") + "', '" + Utils.GetSessionValue(Sessions.SessionID,"1") + "', " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in BillMeterReadings.Mapped.cs
        public static string RowFirst(int id, string search="")
        {
            return "EXEC " + SysDataSP + " 'BillMeterReadings_ALL '" + ", '" + Utils.GetSessionValue(Sessions.UserEntryID,"1") + "', '" + Utils.GetSessionValue(Sessions.SessionID,"1") + "', " + Utils.valNull(search) + ", 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in BillMeterReadings.Mapped.cs
        public static string RowLast(int id, string search="")
        {
            return "EXEC " + SysDataSP + " 'BillMeterReadings_ALL '" + ", '" + Utils.GetSessionValue(Sessions.UserEntryID,"1") + "', '" + Utils.GetSessionValue(Sessions.SessionID,"1") + "', " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        
        #if REPEAT // built in BillMeterReadings.Mapped.cs
        public static string RowPrevious(int id, string search="")
        {
            return "EXEC " + SysDataSP + " 'BillMeterReadings_ALL '" + ", '" + Utils.GetSessionValue(Sessions.UserEntryID,"1") + "', '" + Utils.GetSessionValue(Sessions.SessionID,"1") + "', " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        
        #if REPEAT // built in BillMeterReadings.Mapped.cs
        public static string RowNext(int id, string search="")
        {
            return "EXEC " + SysDataSP + " 'BillMeterReadings_ALL '" + ", '" + Utils.GetSessionValue(Sessions.UserEntryID,"1") + "', '" + Utils.GetSessionValue(Sessions.SessionID,"1") + "', " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        public DateTime? DbServerTime { get; set; }
    }
}
