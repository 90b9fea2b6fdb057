using System;
using System.Data.Common;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbTrip", Schema = "dbo")]
    public partial class Trip
    {
        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; } // PK

        [Display(Name = "Route")]
        [ForeignKey("RouteRouteFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int RouteFK { get; set; }

        [Display(Name = "Vehicle")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int VehicleFK { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Start Time")]
        [Required]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime StartTime { get; set; }

        [Display(Name = "Driver")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int DriverFK { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "End Time")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? EndTime { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Estimated Start Time")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? EstimatedStartTime { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Estimated End Time")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? EstimatedEndTime { get; set; }

        [DataType(DataType.Currency)]
        [Display(Name = "Estimated Distance")]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        public decimal? EstimatedDistance { get; set; }

        [DataType(DataType.Currency)]
        [Display(Name = "Actual Distance")]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        public decimal? ActualDistance { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public Boolean IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        [Display(Name = "Estimated Fare")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? EstimatedFare { get; set; }

        [Display(Name = "Actual Fare")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? ActualFare { get; set; }

        public string _ModelName { get { return "Trip"; } }
        public string _TableName { get { return "tbTrip"; } }
        #if REPEAT // built in Trip.cs
        public string _SelectSQL { get { return "SELECT * FROM tbTrip "
            + "WHERE _EntryID = "; } }
        #endif

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("&amp;", "&").Replace("&#64;", "@").Replace("?_new=1", "");
        }

        public string ToStringJson(Boolean withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("&#64;", "@")
              .Replace("%", "%25").Replace("\"", "%22").Replace("'", "%27");
        }

        public string ToStringUrlParameters(Boolean withParents = false)
        {
            var str = "?"
              + "_Value=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&"
              + (RouteFK < 1 ? "" : (!withParents ? "RouteFK=" + RouteFK.ToString() + "&"
              : "RouteRouteFK=" + RouteRouteFK.ToStringUrlParameters(withParents) + "&"))
              + (VehicleFK < 1 ? "" : (withParents ? "VehicleVehicleFK=" + VehicleVehicleFK.ToStringUrlParameters(withParents) + "&"
              : "VehicleFK=" + VehicleFK.ToString() + "&"))
              + (@"StartTime=" + StartTime.ToString() + "&")
              + (DriverFK < 1 ? "" : (withParents ? "DrivingLicenseDriverFK=" + DrivingLicenseDriverFK.ToStringUrlParameters(withParents) + "&"
              : "DriverFK=" + DriverFK.ToString() + "&"))
              + (!EndTime.HasValue ? "EndTime=&" : @"EndTime=" + EndTime.ToString() + "&")
              + (!EstimatedStartTime.HasValue ? @"EstimatedStartTime=&" : @"EstimatedStartTime=" + EstimatedStartTime.ToString() + "&")
              + (!EstimatedEndTime.HasValue ? @"EstimatedEndTime=&" : @"EstimatedEndTime=" + EstimatedEndTime.ToString() + "&")
              + (!EstimatedDistance.HasValue ? @"EstimatedDistance=&" : @"EstimatedDistance=" + EstimatedDistance.ToString() + "&")
              + (!ActualDistance.HasValue ? @"ActualDistance=&" : @"ActualDistance=" + ActualDistance.ToString() + "&")
              + (!CreatedBy.HasValue ? @"CreatedBy=&" : @"CreatedBy=" + CreatedBy.ToString() + "&")
              + (!CreatedOn.HasValue ? @"CreatedOn=&" : @"CreatedOn=" + CreatedOn.ToString() + "&")
              + (!UpdatedBy.HasValue ? @"UpdatedBy=&" : @"UpdatedBy=" + UpdatedBy.ToString() + "&")
              + (!UpdatedOn.HasValue ? @"UpdatedOn=&" : @"UpdatedOn=" + UpdatedOn.ToString() + "&")
              + (@"IsDeleted=")
              + (IsDeleted.ToString() + "&")
              + (@"SysRowVersion=")
              + (SysRowVersion.ToString() + "&")
              + (String.IsNullOrEmpty(SysRef) ? @"SysRef=&" : @"SysRef=" + SysRef + "&")
              + (!EstimatedFare.HasValue ? @"EstimatedFare=&" : @"EstimatedFare=" + EstimatedFare.ToString() + "&")
              + (!ActualFare.HasValue ? @"ActualFare=&" : @"ActualFare=" + ActualFare.ToString() + "&")
              + @"_new=1";

            return str;
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("_new=1", "").Replace("&", "");
        }

        public virtual async Task<ICollection<TripPassengers>> TripPassengersTripFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(@" and ")) sqlFilter = " and " + sqlFilter;
            ICollection<TripPassengers> myCollection = await DTO.TripPassengers(@"select top 100 * from tbTripPassengers where " +
                "TripFK = " + this.EntryID + sqlFilter);
            return myCollection;
        }

        public virtual async Task<ICollection<TripRating>> TripRatingTripFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(@" and ")) sqlFilter = " and " + sqlFilter;
            ICollection<TripRating> myCollection = await DTO.TripRating(@"select top 100 * from tbTripRating where " +
                "TripFK = " + this.EntryID + sqlFilter);
            return myCollection;
        }

        public virtual async Task<ICollection<TripTicket>> TripTicketTripFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(@" and ")) sqlFilter = " and " + sqlFilter;
            ICollection<TripTicket> myCollection = await DTO.TripTicket(@"select top 100 * from tbTripTicket where " +
                "TripFK = " + this.EntryID + sqlFilter);
            return myCollection;
        }

        [ForeignKey("RouteFK")]
        [InverseProperty("TripRouteFKs")]
        public virtual Route RouteRouteFK
        {
            get
            {
                if (RouteFK < 1) return null;
                if (route == null)
                    route = DTO.Route_X("SELECT * FROM tbRoute WHERE EntryID = " + RouteFK).FirstOrDefault();
                return route;
            }
        }

        [InverseProperty("TripVehicleFKs")]
        [ForeignKey("VehicleFK")]
        public virtual Vehicle VehicleVehicleFK
        {
            get
            {
                if (VehicleFK < 1) return null;
                if (vehicle == null)
                    vehicle = DTO.Vehicle_X("SELECT * FROM tbVehicle WHERE EntryID = " + VehicleFK).FirstOrDefault();
                return vehicle;
            }
        }

        [InverseProperty("TripDriverFKs")]
        [ForeignKey("DriverFK")]
        public virtual DrivingLicense DrivingLicenseDriverFK
        {
            get
            {
                if (DriverFK < 1) return null;
                if (drivingLicense == null)
                    drivingLicense = DTO.DrivingLicense_X("SELECT * FROM tbDrivingLicense WHERE EntryID = " + DriverFK).FirstOrDefault();
                return drivingLicense;
            }
        }

        Route route;
        Vehicle vehicle;
        DrivingLicense drivingLicense;

        public static string SysDataSP { private get; set; } = "spTrip_Data";
        public static string ALL(string search = "", Int32 pageNo = 1, Int32 pageSize = 25)
        { return @"exec " + SysDataSP + " 'ALL'," + Utils.GetSessionValue(Sessions.UserEntryID, "0")
          + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",N'" + SearchLiteral(search)
          + "', '" + pageNo.ToString(CultureInfo.InvariantCulture)
          + "', " + pageSize.ToString(CultureInfo.InvariantCulture); }
        #if REPEAT // built in Trip.cs
        public static string RowFirst(Int32 id, string search = "")
        { return @"exec " + SysDataSP + " 'First'," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",N'" + SearchLiteral(search) + "', " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowLast(Int32 id, string search = "")
        { return @"exec " + SysDataSP + " 'Last'," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",N'" + SearchLiteral(search) + "', " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowPrevious(Int32 id, string search = "")
        { return @"exec " + SysDataSP + " 'Previous'," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",N'" + SearchLiteral(search) + "', " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowNext(Int32 id, string search = "")
        { return @"exec " + SysDataSP + " 'Next'," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",N'" + SearchLiteral(search) + "', " + id.ToString(CultureInfo.InvariantCulture); }
        #endif

        private static string SearchLiteral(string search)
        {
            return (search ?? "").Replace("'", "''");
        }
    }
}
