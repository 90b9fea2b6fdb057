using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Mvc;
using ErpModel = ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Globalization = System.Globalization;
//VehicleParkingRate
namespace ErpWeb.Services.Models
{
    #if REPEAT // built in VehicleParkingRate.Mapped.cs
    [Table("tbVehicleParkingRate", Schema ="dbo")]
    #endif
    public partial class VehicleParkingRate  
    {
        #region nonColumnFeilds
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private int _entryID; //EntryID
         
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private int _vehicleParkingRateID; //VehicleParkingRateID
         
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private int _vehicleClassFK; //VehicleClassFK
         
        #if REPEAT // built in VehicleParkingRate.Mapped.cs
        private  VehicleClass _vehicleClass; 
        #endif
         
        #if REPEAT // built in VehicleParkingRate.Mapped.cs
        private  ParkingLocation _parkingLocation; 
        #endif
         
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private System.Nullable<DateTime>  _effectiveDate; //EffectiveDate
         
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private System.Nullable<int>  _daysOfWeekFK; //DaysOfWeekFK
         
        #if REPEAT // built in VehicleParkingRate.Mapped.cs
        private  DaysOfWeek _daysOfWeek; 
        #endif
         
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private System.Nullable<DateTime>  _specificDate; //SpecificDate
         
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private System.Nullable<int>  _startHour; //StartHour
         
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private System.Nullable<int>  _endHour; //EndHour
         
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private System.Nullable<int>  _currencyFK; //CurrencyFK
         
        #if REPEAT // built in VehicleParkingRate.Mapped.cs
        private  Currency _currency; 
        #endif
         
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private System.Nullable<decimal>  _parkingRateHalfHour; //ParkingRateHalfHour
         
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private decimal _parkingRate1Hour; //ParkingRate1Hour
         
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private System.Nullable<decimal>  _parkingRate3Hours; //ParkingRate3Hours
         
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private System.Nullable<decimal>  _parkingRate6Hours; //ParkingRate6Hours
         
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private System.Nullable<decimal>  _parkingRate12Hours; //ParkingRate12Hours
         
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private System.Nullable<decimal>  _parkingRate24Hours; //ParkingRate24Hours
         
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private System.Nullable<decimal>  _parkingRate1Week; //ParkingRate1Week
         
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private System.Nullable<decimal>  _parkingRate2Weeks; //ParkingRate2Weeks
         
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private System.Nullable<decimal>  _parkingRate1Month; //ParkingRate1Month
         
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private System.Nullable<decimal>  _parkingRate3Months; //ParkingRate3Months
         
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private System.Nullable<int>  _postingChartFK; //PostingChartFK
         
        #if REPEAT // built in VehicleParkingRate.Mapped.cs
        private  PostingChart _postingChart; 
        #endif
         
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private System.Nullable<int>  _createdBy; //CreatedBy
         
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private System.Nullable<DateTime>  _createdOn; //CreatedOn
         
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private System.Nullable<int>  _updatedBy; //UpdatedBy
         
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private System.Nullable<DateTime>  _updatedOn; //UpdatedOn
         
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private bool _isDeleted; //IsDeleted
         
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private long _sysRowVersion; //SysRowVersion
         
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private string _sysRef; //SysRef
         
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private bool _isFreeParking; //IsFreeParking
         
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private System.Nullable<int>  _freeParkingMinutes; //FreeParkingMinutes
        #endregion
        
        #region Schema
        #if REPEAT // built in VehicleParkingRate.Mapped.cs
        public string _ModelName { get { return "VehicleParkingRateModel"; } }
        public string _TableName { get { return "VehicleParkingRate"; } }
        public string _SelectSQL { get { return Sql; } }
        #endif
        private static string Sql = "select VehicleParkingRate.EntryID, VehicleParkingRate.VehicleParkingRateID, VehicleParkingRate.VehicleClassFK, VehicleParkingRate.ParkingLocationFK, VehicleParkingRate.EffectiveDate, VehicleParkingRate.DaysOfWeekFK, VehicleParkingRate.SpecificDate, VehicleParkingRate.StartHour, VehicleParkingRate.EndHour, VehicleParkingRate.CurrencyFK, VehicleParkingRate.ParkingRateHalfHour, VehicleParkingRate.ParkingRate1Hour, VehicleParkingRate.ParkingRate3Hours, VehicleParkingRate.ParkingRate6Hours, VehicleParkingRate.ParkingRate12Hours, VehicleParkingRate.ParkingRate24Hours, VehicleParkingRate.ParkingRate1Week, VehicleParkingRate.ParkingRate2Weeks, VehicleParkingRate.ParkingRate1Month, VehicleParkingRate.ParkingRate3Months, VehicleParkingRate.PostingChartFK, VehicleParkingRate.CreatedBy, VehicleParkingRate.CreatedOn, VehicleParkingRate.UpdatedBy, VehicleParkingRate.UpdatedOn, VehicleParkingRate.IsDeleted, VehicleParkingRate.SysRowVersion, VehicleParkingRate.SysRef, VehicleParkingRate.IsFreeParking, VehicleParkingRate.FreeParkingMinutes";
        #endregion
        
        #region ToString
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("EntryID=", "id=").Replace("VehicleParkingRateID=", "Name=").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("EntryID=", "id=").Replace("VehicleParkingRateID=", "Name=").Replace("?", "{\"").Replace("=", "\": \"").Replace("&", "\", \"");
        }
        
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
            +
            (this.EntryID < 1?"":"EntryID=" + this.EntryID.ToString() + "&")
            +
            (VehicleClassFK < 1 ? "" : (withParents ? "VehicleClassFK=" + this.VehicleClassVehicleClassFK.ToStringUrlParameters(withParents) + "&" : "VehicleClassFK=" + VehicleClassFK.ToString() + "&"))
            +
            (ParkingLocationFK < 1 ? "" : (withParents ? "ParkingLocationFK=" + this.ParkingLocationParkingLocationFK.ToStringUrlParameters(withParents) + "&" : "ParkingLocationFK=" + ParkingLocationFK.ToString() + "&"))
            +
            (!this.EffectiveDate.HasValue?"":"EffectiveDate=" + this.EffectiveDate.ToString() + "&")
            +
            (!this.DaysOfWeekFK.HasValue?"" : (withParents ? "DaysOfWeekFK=" + this.DaysOfWeekDaysOfWeekFK.ToStringUrlParameters(withParents) + "&" : "DaysOfWeekFK=" + DaysOfWeekFK.ToString() + "&"))
            +
            (!this.SpecificDate.HasValue?"":"SpecificDate=" + this.SpecificDate.ToString() + "&")
            +
            (!this.StartHour.HasValue?"":"StartHour=" + this.StartHour.ToString() + "&")
            +
            (!this.EndHour.HasValue?"":"EndHour=" + this.EndHour.ToString() + "&")
            +
            (!this.CurrencyFK.HasValue?"" : (withParents ? "CurrencyFK=" + this.CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : "CurrencyFK=" + CurrencyFK.ToString() + "&"))
            +
            (!this.ParkingRateHalfHour.HasValue?"":"ParkingRateHalfHour=" + this.ParkingRateHalfHour.ToString() + "&")
            +
            (this.ParkingRate1Hour >= 1 ? "ParkingRate1Hour=" + this.ParkingRate1Hour.ToString() + "&" : "")
            +
            (!this.ParkingRate3Hours.HasValue?"":"ParkingRate3Hours=" + this.ParkingRate3Hours.ToString() + "&")
            +
            (!this.ParkingRate6Hours.HasValue?"":"ParkingRate6Hours=" + this.ParkingRate6Hours.ToString() + "&")
            +
            (!this.ParkingRate12Hours.HasValue?"":"ParkingRate12Hours=" + this.ParkingRate12Hours.ToString() + "&")
            +
            (!this.ParkingRate24Hours.HasValue?"":"ParkingRate24Hours=" + this.ParkingRate24Hours.ToString() + "&")
            +
            (!this.ParkingRate1Week.HasValue?"":"ParkingRate1Week=" + this.ParkingRate1Week.ToString() + "&")
            +
            (!this.ParkingRate2Weeks.HasValue?"":"ParkingRate2Weeks=" + this.ParkingRate2Weeks.ToString() + "&")
            +
            (!this.ParkingRate1Month.HasValue?"":"ParkingRate1Month=" + this.ParkingRate1Month.ToString() + "&")
            +
            (!this.ParkingRate3Months.HasValue?"":"ParkingRate3Months=" + this.ParkingRate3Months.ToString() + "&")
            +
            (!this.PostingChartFK.HasValue?"" : (withParents ? "PostingChartFK=" + this.PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "&" : "PostingChartFK=" + PostingChartFK.ToString() + "&"))
            +
            (!this.CreatedBy.HasValue?"":"CreatedBy=" + this.CreatedBy.ToString() + "&")
            +
            (!this.CreatedOn.HasValue?"":"CreatedOn=" + this.CreatedOn.ToString() + "&")
            +
            (!this.UpdatedBy.HasValue?"":"UpdatedBy=" + this.UpdatedBy.ToString() + "&")
            +
            (!this.UpdatedOn.HasValue?"":"UpdatedOn=" + this.UpdatedOn.ToString() + "&")
            +
            "IsDeleted=" + this.IsDeleted.ToString() + "&"
            +
            "SysRowVersion=" + this.SysRowVersion.ToString() + "&"
            +
            (string.IsNullOrEmpty(this.SysRef)?"":"SysRef=" + this.SysRef + "&")
            +
            "IsFreeParking=" + this.IsFreeParking.ToString() + "&"
            +
            (!this.FreeParkingMinutes.HasValue?"":"FreeParkingMinutes=" + this.FreeParkingMinutes.ToString() + "&")
            +
            ""
            ;
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        #endregion
        
        #region Foreign Keys to this model
        #if REPEAT // built in VehicleParkingRate.Mapped.cs
        [ForeignKey("VehicleClassFK")]
        [InverseProperty("VehicleParkingRateVehicleClassFKs")]
        public virtual VehicleClass VehicleClassVehicleClassFK { get { return (this.VehicleClassFK < 1 ) ? null : (_vehicleClass == null ? _vehicleClass = DTO.VehicleClass_X("SELECT * FROM tbVehicleClass WHERE EntryID=" + VehicleClassFK).FirstOrDefault(): _vehicleClass); }  }
        #endif

        #if REPEAT // built in VehicleParkingRate.Mapped.cs
        [ForeignKey("ParkingLocationFK")]
        [InverseProperty("VehicleParkingRateParkingLocationFKs")]
        public virtual ParkingLocation ParkingLocationParkingLocationFK { get { return (this.ParkingLocationFK < 1 ) ? null : (_parkingLocation == null ? _parkingLocation = DTO.ParkingLocation_X("SELECT * FROM tbParkingLocation WHERE EntryID=" + ParkingLocationFK).FirstOrDefault(): _parkingLocation); }  }
        #endif

        #if REPEAT // built in VehicleParkingRate.Mapped.cs
        [ForeignKey("DaysOfWeekFK")]
        [InverseProperty("VehicleParkingRateDaysOfWeekFKs")]
        public virtual DaysOfWeek DaysOfWeekDaysOfWeekFK { get { return (!this.DaysOfWeekFK.HasValue ) ? null : (_daysOfWeek == null ? _daysOfWeek = DTO.DaysOfWeek_X("SELECT * FROM tbDaysOfWeek WHERE EntryID=" + DaysOfWeekFK).FirstOrDefault(): _daysOfWeek); }  }
        #endif

        #if REPEAT // built in VehicleParkingRate.Mapped.cs
        [ForeignKey("CurrencyFK")]
        [InverseProperty("VehicleParkingRateCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK { get { return (!this.CurrencyFK.HasValue ) ? null : (_currency == null ? _currency = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK).FirstOrDefault(): _currency); }  }
        #endif

        #if REPEAT // built in VehicleParkingRate.Mapped.cs
        [ForeignKey("PostingChartFK")]
        [InverseProperty("VehicleParkingRatePostingChartFKs")]
        public virtual PostingChart PostingChartPostingChartFK { get { return (!this.PostingChartFK.HasValue ) ? null : (_postingChart == null ? _postingChart = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID=" + PostingChartFK).FirstOrDefault(): _postingChart); }  }
        #endif
        #endregion
        
        #region StoredProcedures

/// <summary>Returns all rows in this table as ALL(pageNo, pageSize). pageNo is the page no, pageSize is the number of rows per page.</summary>
public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
{
    return "exec " + SysDataSP + "TableData 'VehicleParkingRate', " + Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + "," + pageNo.ToString(Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(Globalization.CultureInfo.InvariantCulture);
}

/// <summary>Returns the first row in this table. All columns are returned.</summary>
public static string RowFirst(int id, string search = "")
{
    return "exec " + SysDataSP + "TableData 'VehicleParkingRate', " + Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ", 1, " + id.ToString(Globalization.CultureInfo.InvariantCulture);
}

/// <summary>Returns the last row in this table. All columns are returned.</summary>
public static string RowLast(int id, string search = "")
{
    return "exec " + SysDataSP + "TableData 'VehicleParkingRate', " + Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ", -1, " + id.ToString(Globalization.CultureInfo.InvariantCulture);
}

/// <summary>Returns the previous row in this table from the current row specified by the id parameter. All columns are returned.</summary>
public static string RowPrevious(int id, string search = "")
{
    return "exec " + SysDataSP + "TableData 'VehicleParkingRate', " + Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ", 2, " + id.ToString(Globalization.CultureInfo.InvariantCulture);
}

/// <summary>Returns the next row in this table from the current row specified by the id parameter. All columns are returned.</summary>
public static string RowNext(int id, string search = "")
{
    return "exec " + SysDataSP + "TableData 'VehicleParkingRate', " + Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ", 3, " + id.ToString(Globalization.CultureInfo.InvariantCulture);
}
        #endregion
    }
}
