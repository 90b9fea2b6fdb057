using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Data.SqlClient;
using System.Net.Http;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbTravelHistory", Schema = "dbo")]
    public class TravelHistory
    {

        #region Constructor

        public TravelHistory()
        {
           
        }

        #endregion Constructor

        #region MVC Model Link Properties

        private static string _SysDataSP = "torveVanControllerEmployeSP";

        public string _ModelName
        {
            get { return "TravelHistory"; }
        }
        public string _TableName
        {
            get { return "tbTravelHistory"; }
        }
        public string _SelectSQL
        {
            get { return "SELECT EntryID, NoncorporateFK, DepartureTownFK, DestinationTownFK, DapartureDate, ArrivalDate, TransporterFK, TransporterTripRef, EmployerFK, TravellingPassport, DepartureResidence, DestinationResidence, ExpatriateQuotaFK, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM tbTravelHistory"; }
        }

        #endregion MVC Model Link Properties


        #region Properties

        public int EntryID { get; set; }

        public int NoncorporateFK { get; set; }

        public int DepartureTownFK { get; set; }

        public int DestinationTownFK { get; set; }

        public DateTime DapartureDate { get; set; }

        public DateTime ArrivalDate { get; set; }

        public int? TransporterFK { get; set; }

        public string TransporterTripRef { get; set; }

        public int? EmployerFK { get; set; }

        public int? TravellingPassport { get; set; }

        public int? DepartureResidence { get; set; }

        public int? DestinationResidence { get; set; }

        public int? ExpatriateQuotaFK { get; set; }

        public int? CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        public int? UpdatedBy { get; set; }

        public DateTime? UpdatedOn { get; set; }

        public bool IsDeleted { get; set; }

        public long SysRowVersion { get; set; }

        public string SysRef { get; set; }

        #endregion Properties


        #region .NET Core MVC Properties


        /// <summary>
        /// Model to Json string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return ToStringUrlParameters()
                .Replace("__LT__", "<")
                .Replace("__GT__", ">")
                .Replace("&amp;", "");
        }


        /// <summary>
        /// Model to Json string
        /// </summary>
        /// <returns></returns>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("__LT__", "<")
                .Replace("__GT__", ">")
                .Replace("__LTRT__", Environment.NewLine)
                .Replace("__RT__", "&#013;")
                .Replace("__AMP__", "&amp;");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
            "" +
            (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "&amp;") +
            "" +
            (this.NoncorporateFK < 1 ? "" : (withParents ? "NoncorporateNoncorporateFK=" + this.NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "&amp;" : "NoncorporateFK=" + this.NoncorporateFK.ToString() + "&amp;")) +
            "" +
            (this.DepartureTownFK < 1 ? "" : (withParents ? "AddressTownDepartureTownFK=" + this.AddressTownDepartureTownFK.ToStringUrlParameters(withParents) + "&amp;" : "DepartureTownFK=" + this.DepartureTownFK.ToString() + "&amp;")) +
            "" +
            (this.DestinationTownFK < 1 ? "" : (withParents ? "AddressTownDestinationTownFK=" + this.AddressTownDestinationTownFK.ToStringUrlParameters(withParents) + "&amp;" : "DestinationTownFK=" + this.DestinationTownFK.ToString() + "&amp;")) +
            "" +
            "DapartureDate=" + this.DapartureDate.ToString() + "&amp;" +
            "" +
            "ArrivalDate=" + this.ArrivalDate.ToString() + "&amp;" +
            "" +
            (this.TransporterFK == null ? "" : (withParents ? "CustomerTransporterFK=" + this.CustomerTransporterFK.ToStringUrlParameters(withParents) + "&amp;" : "TransporterFK=" + this.TransporterFK.ToString() + "&amp;")) +
            "" +
            (string.IsNullOrEmpty(this.TransporterTripRef) ? "__x3c__null__x3e__" : "TransporterTripRef=" + this.TransporterTripRef + "&amp;") +
            "" +
            (this.EmployerFK == null ? "" : (withParents ? "CustomerEmployerFK=" + this.CustomerEmployerFK.ToStringUrlParameters(withParents) + "&amp;" : "EmployerFK=" + this.EmployerFK.ToString() + "&amp;")) +
            "" +
            (this.TravellingPassport == null ? "" : (withParents ? "NoncorporatePassportTravellingPassport=" + this.NoncorporatePassportTravellingPassport.ToStringUrlParameters(withParents) + "&amp;" : "TravellingPassport=" + this.TravellingPassport.ToString() + "&amp;")) +
            "" +
            (this.DepartureResidence == null ? "" : (withParents ? "AddressLocationDepartureResidence=" + this.AddressLocationDepartureResidence.ToStringUrlParameters(withParents) + "&amp;" : "DepartureResidence=" + this.DepartureResidence.ToString() + "&amp;")) +
            "" +
            (this.DestinationResidence == null ? "" : (withParents ? "AddressLocationDestinationResidence=" + this.AddressLocationDestinationResidence.ToStringUrlParameters(withParents) + "&amp;" : "DestinationResidence=" + this.DestinationResidence.ToString() + "&amp;")) +
            "" +
            (this.ExpatriateQuotaFK == null ? "" : (withParents ? "ExpatriateQuotaExpatriateQuotaFK=" + this.ExpatriateQuotaExpatriateQuotaFK.ToStringUrlParameters(withParents) + "&amp;" : "ExpatriateQuotaFK=" + this.ExpatriateQuotaFK.ToString() + "&amp;")) +
            "" +
            (this.CreatedBy == null ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&amp;") +
            "" +
            (this.CreatedOn == null ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&amp;") +
            "" +
            (this.UpdatedBy == null ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&amp;") +
            "" +
            (this.UpdatedOn == null ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&amp;") +
            "" +
            "IsDeleted=" + this.IsDeleted.ToString() + "&amp;" +
            "" +
            "SysRowVersion=" + this.SysRowVersion.ToString() + "&amp;" +
            "" +
            (string.IsNullOrEmpty(this.SysRef) ? "__x3c__null__x3e__" : "SysRef=" + this.SysRef + "&amp;") +
            "__AMP___AMP__";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters()
                .Replace(">", "")
                .Replace("__AMP___AMP__", "")
                .Replace("&amp;", "");
        }


        #endregion .NET Core MVC Properties



        #region Foreign Keys


        #region NoncorporateFK

        [ForeignKey("NoncorporateFK")]
        [InverseProperty("TravelHistoryNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK
        {
            get
            {
                return this.NoncorporateFK < 1 ? null : _NoncorporateNoncorporateFK ?? (_NoncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + this.NoncorporateFK.ToString()).FirstOrDefault());
            }
        }
        private Noncorporate _NoncorporateNoncorporateFK;

        #endregion


        #region DepartureTownFK

        [ForeignKey("DepartureTownFK")]
        [InverseProperty("TravelHistoryDepartureTownFKs")]
        public virtual AddressTown AddressTownDepartureTownFK
        {
            get
            {
                return this.DepartureTownFK < 1 ? null : _AddressTownDepartureTownFK ?? (_AddressTownDepartureTownFK = DTO.AddressTown_X("SELECT * FROM tbAddressTown WHERE EntryID=" + this.DepartureTownFK.ToString()).FirstOrDefault());
            }
        }
        private AddressTown _AddressTownDepartureTownFK;

        #endregion


        #region DestinationTownFK

        [ForeignKey("DestinationTownFK")]
        [InverseProperty("TravelHistoryDestinationTownFKs")]
        public virtual AddressTown AddressTownDestinationTownFK
        {
            get
            {
                return this.DestinationTownFK < 1 ? null : _AddressTownDestinationTownFK ?? (_AddressTownDestinationTownFK = DTO.AddressTown_X("SELECT * FROM tbAddressTown WHERE EntryID=" + this.DestinationTownFK.ToString()).FirstOrDefault());
            }
        }
        private AddressTown _AddressTownDestinationTownFK;

        #endregion


        #region TransporterFK

        [ForeignKey("TransporterFK")]
        [InverseProperty("TravelHistoryTransporterFKs")]
        public virtual Customer CustomerTransporterFK
        {
            get
            {
                return this.TransporterFK == null ? null : _CustomerTransporterFK ?? (_CustomerTransporterFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + this.TransporterFK.ToString()).FirstOrDefault());
            }
        }
        private Customer _CustomerTransporterFK;

        #endregion


        #region EmployerFK

        [ForeignKey("EmployerFK")]
        [InverseProperty("TravelHistoryEmployerFKs")]
        public virtual Customer CustomerEmployerFK
        {
            get
            {
                return this.EmployerFK == null ? null : _CustomerEmployerFK ?? (_CustomerEmployerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + this.EmployerFK.ToString()).FirstOrDefault());
            }
        }
        private Customer _CustomerEmployerFK;

        #endregion


        #region TravellingPassport

        [ForeignKey("TravellingPassport")]
        [InverseProperty("TravelHistoryTravellingPassports")]
        public virtual NoncorporatePassport NoncorporatePassportTravellingPassport
        {
            get
            {
                return this.TravellingPassport == null ? null : _NoncorporatePassportTravellingPassport ?? (_NoncorporatePassportTravellingPassport = DTO.NoncorporatePassport_X("SELECT * FROM tbNoncorporatePassport WHERE EntryID=" + this.TravellingPassport.ToString()).FirstOrDefault());
            }
        }
        private NoncorporatePassport _NoncorporatePassportTravellingPassport;

        #endregion


        #region DepartureResidence

        [ForeignKey("DepartureResidence")]
        [InverseProperty("TravelHistoryDepartureResidences")]
        public virtual AddressLocation AddressLocationDepartureResidence
        {
            get
            {
                return this.DepartureResidence == null ? null : _AddressLocationDepartureResidence ?? (_AddressLocationDepartureResidence = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID=" + this.DepartureResidence.ToString()).FirstOrDefault());
            }
        }
        private AddressLocation _AddressLocationDepartureResidence;

        #endregion


        #region DestinationResidence

        [ForeignKey("DestinationResidence")]
        [InverseProperty("TravelHistoryDestinationResidences")]
        public virtual AddressLocation AddressLocationDestinationResidence
        {
            get
            {
                return this.DestinationResidence == null ? null : _AddressLocationDestinationResidence ?? (_AddressLocationDestinationResidence = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID=" + this.DestinationResidence.ToString()).FirstOrDefault());
            }
        }
        private AddressLocation _AddressLocationDestinationResidence;

        #endregion


        #region ExpatriateQuotaFK

        [ForeignKey("ExpatriateQuotaFK")]
        [InverseProperty("TravelHistoryExpatriateQuotaFKs")]
        public virtual ExpatriateQuota ExpatriateQuotaExpatriateQuotaFK
        {
            get
            {
                return this.ExpatriateQuotaFK == null ? null : _ExpatriateQuotaExpatriateQuotaFK ?? (_ExpatriateQuotaExpatriateQuotaFK = DTO.ExpatriateQuota_X("SELECT * FROM tbExpatriateQuota WHERE EntryID=" + this.ExpatriateQuotaFK.ToString()).FirstOrDefault());
            }
        }
        private ExpatriateQuota _ExpatriateQuotaExpatriateQuotaFK;

        #endregion


        #endregion Foreign Keys


        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// ALL
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + _SysDataSP + " " +
                "@UserID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', " +
                "@sid='" + Utils.GetSessionValue(Sessions.SessionID) + "', " +
                @"@_sParams=" + Utils.valNull(search) + ", " +
                "@CurrentPage=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", " +
                "@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Example: Row_First + search='abc'
        /// </summary>
        /// <returns></returns>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + _SysDataSP + " " +
                "@UserID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', " +
                "@sid='" + Utils.GetSessionValue(Sessions.SessionID) + "', " +
                "@_sParams=" + Utils.valNull(search) + ", " +
                ";Row_First " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + _SysDataSP + " " +
                "@UserID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', " +
                "@sid='" + Utils.GetSessionValue(Sessions.SessionID) + "', " +
                "@_sParams=" + Utils.valNull(search) + ", " +
                ";Row_Last " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + _SysDataSP + " " +
                "@UserID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', " +
                "@sid='" + Utils.GetSessionValue(Sessions.SessionID) + "', " +
                "@_sParams=" + Utils.valNull(search) + ", " +
                ";Row_Previous " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + _SysDataSP + " " +
                "@UserID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', " +
                "@sid='" + Utils.GetSessionValue(Sessions.SessionID) + "', " +
                "@_sParams=" + Utils.valNull(search) + ", " +
                ";Row_Next " + id.ToString(CultureInfo.InvariantCulture);
        }

        // Columns BusinessLogic.JobVehicleFuel-TravelHistory.cs reads on TravelHistory.
        public DateTime ArrivalDtTm { get; set; }
        public int CommentByApprover { get; set; }
        public DateTime DepartureDtTm { get; set; }
        public string Destination { get; set; }
        public string ModeOfTransport { get; set; }
        public string Name { get; set; }
        public string Notes { get; set; }
        public string Origin { get; set; }
    }


    public partial class TravelHistory_Search
    {
        public TravelHistory_Search()
        {
           
        }

        #if REPEAT // built in TravelHistory_Search.cs
        public string SysDataSP { private get; set; } = "torveVanControllerEmployeSP";
        #endif


        #if REPEAT // built in TravelHistory_Search.cs
        public string Search()
        {
            return "exec " + SysDataSP + " " +
                "@UserID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', " +
                "@sid='" + Utils.GetSessionValue(Sessions.SessionID) + "', " +
                (this.EntryID_1 == null ? "" : ";EntryID_1 " + Utils.valNull(this.EntryID_1.ToString(), true)) +
                (this.EntryID_2 == null ? "" : ";EntryID_2 " + Utils.valNull(this.EntryID_2.ToString(), true)) +
                (this.NoncorporateFK_1 == null ? "" : ";NoncorporateFK_1 " + Utils.valNull(this.NoncorporateFK_1.ToString(), true)) +
                (this.NoncorporateFK_2 == null ? "" : ";NoncorporateFK_2 " + Utils.valNull(this.NoncorporateFK_2.ToString(), true)) +
                (this.DepartureTownFK_1 == null ? "" : ";DepartureTownFK_1 " + Utils.valNull(this.DepartureTownFK_1.ToString(), true)) +
                (this.DepartureTownFK_2 == null ? "" : ";DepartureTownFK_2 " + Utils.valNull(this.DepartureTownFK_2.ToString(), true)) +
                (this.DestinationTownFK_1 == null ? "" : ";DestinationTownFK_1 " + Utils.valNull(this.DestinationTownFK_1.ToString(), true)) +
                (this.DestinationTownFK_2 == null ? "" : ";DestinationTownFK_2 " + Utils.valNull(this.DestinationTownFK_2.ToString(), true)) +
                (this.DapartureDate_1 == null ? "" : ";DapartureDate_1 " + Utils.valNull(Utils.ToDateString(this.DapartureDate_1))) +
                (this.DapartureDate_2 == null ? "" : ";DapartureDate_2 " + Utils.valNull(Utils.ToDateString(this.DapartureDate_2))) +
                (this.ArrivalDate_1 == null ? "" : ";ArrivalDate_1 " + Utils.valNull(Utils.ToDateString(this.ArrivalDate_1))) +
                (this.ArrivalDate_2 == null ? "" : ";ArrivalDate_2 " + Utils.valNull(Utils.ToDateString(this.ArrivalDate_2))) +
                (this.TransporterFK_1 == null ? "" : ";TransporterFK_1 " + Utils.valNull(this.TransporterFK_1.ToString(), true)) +
                (this.TransporterFK_2 == null ? "" : ";TransporterFK_2 " + Utils.valNull(this.TransporterFK_2.ToString(), true)) +
                (this.TransporterTripRef_1 == null ? "" : ";TransporterTripRef_1 " + Utils.valNull(this.TransporterTripRef_1, false)) +
                (this.EmployerFK_1 == null ? "" : ";EmployerFK_1 " + Utils.valNull(this.EmployerFK_1.ToString(), true)) +
                (this.EmployerFK_2 == null ? "" : ";EmployerFK_2 " + Utils.valNull(this.EmployerFK_2.ToString(), true)) +
                (this.TravellingPassport_1 == null ? "" : ";TravellingPassport_1 " + Utils.valNull(this.TravellingPassport_1.ToString(), true)) +
                (this.TravellingPassport_2 == null ? "" : ";TravellingPassport_2 " + Utils.valNull(this.TravellingPassport_2.ToString(), true)) +
                (this.DepartureResidence_1 == null ? "" : ";DepartureResidence_1 " + Utils.valNull(this.DepartureResidence_1.ToString(), true)) +
                (this.DepartureResidence_2 == null ? "" : ";DepartureResidence_2 " + Utils.valNull(this.DepartureResidence_2.ToString(), true)) +
                (this.DestinationResidence_1 == null ? "" : ";DestinationResidence_1 " + Utils.valNull(this.DestinationResidence_1.ToString(), true)) +
                (this.DestinationResidence_2 == null ? "" : ";DestinationResidence_2 " + Utils.valNull(this.DestinationResidence_2.ToString(), true)) +
                (this.ExpatriateQuotaFK_1 == null ? "" : ";ExpatriateQuotaFK_1 " + Utils.valNull(this.ExpatriateQuotaFK_1.ToString(), true)) +
                (this.ExpatriateQuotaFK_2 == null ? "" : ";ExpatriateQuotaFK_2 " + Utils.valNull(this.ExpatriateQuotaFK_2.ToString(), true));
        }
        #endif



        #if REPEAT // built in TravelHistory_Search.cs
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in TravelHistory_Search.cs
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in TravelHistory_Search.cs
        public int? NoncorporateFK_1 { get; set; }
        #endif

        #if REPEAT // built in TravelHistory_Search.cs
        public int? NoncorporateFK_2 { get; set; }
        #endif

        #if REPEAT // built in TravelHistory_Search.cs
        public int? DepartureTownFK_1 { get; set; }
        #endif

        #if REPEAT // built in TravelHistory_Search.cs
        public int? DepartureTownFK_2 { get; set; }
        #endif

        #if REPEAT // built in TravelHistory_Search.cs
        public int? DestinationTownFK_1 { get; set; }
        #endif

        #if REPEAT // built in TravelHistory_Search.cs
        public int? DestinationTownFK_2 { get; set; }
        #endif

        #if REPEAT // built in TravelHistory_Search.cs
        public DateTime? DapartureDate_1 { get; set; }
        #endif

        #if REPEAT // built in TravelHistory_Search.cs
        public DateTime? DapartureDate_2 { get; set; }
        #endif

        #if REPEAT // built in TravelHistory_Search.cs
        public DateTime? ArrivalDate_1 { get; set; }
        #endif

        #if REPEAT // built in TravelHistory_Search.cs
        public DateTime? ArrivalDate_2 { get; set; }
        #endif

        #if REPEAT // built in TravelHistory_Search.cs
        public int? TransporterFK_1 { get; set; }
        #endif

        #if REPEAT // built in TravelHistory_Search.cs
        public int? TransporterFK_2 { get; set; }
        #endif

        #if REPEAT // built in TravelHistory_Search.cs
        public string TransporterTripRef_1 { get; set; }
        #endif

        #if REPEAT // built in TravelHistory_Search.cs
        public int? EmployerFK_1 { get; set; }
        #endif

        #if REPEAT // built in TravelHistory_Search.cs
        public int? EmployerFK_2 { get; set; }
        #endif

        #if REPEAT // built in TravelHistory_Search.cs
        public int? TravellingPassport_1 { get; set; }
        #endif

        #if REPEAT // built in TravelHistory_Search.cs
        public int? TravellingPassport_2 { get; set; }
        #endif

        #if REPEAT // built in TravelHistory_Search.cs
        public int? DepartureResidence_1 { get; set; }
        #endif

        #if REPEAT // built in TravelHistory_Search.cs
        public int? DepartureResidence_2 { get; set; }
        #endif

        #if REPEAT // built in TravelHistory_Search.cs
        public int? DestinationResidence_1 { get; set; }
        #endif

        #if REPEAT // built in TravelHistory_Search.cs
        public int? DestinationResidence_2 { get; set; }
        #endif

        #if REPEAT // built in TravelHistory_Search.cs
        public int? ExpatriateQuotaFK_1 { get; set; }
        #endif

        #if REPEAT // built in TravelHistory_Search.cs
        public int? ExpatriateQuotaFK_2 { get; set; }
        #endif
    }
}
