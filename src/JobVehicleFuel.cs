/*
 * Maps one row of dbo.tbJobVehicleFuel, renders it as parameter strings, lazily loads its parent
 * rows and builds stored-procedure command text for listing and row navigation. ToString,
 * ToStringJson and ToStringUrl all start from ToStringUrlParameters and differ only in the
 * characters they replace afterward. With parents requested, each parent's own parameter string is
 * nested in place of its key, so the expansion recurses through parent getters. Each parent getter
 * keeps its first loaded row in a private field, and the static SysDataSP names the procedure
 * shared by every list function.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    [Table("tbJobVehicleFuel", Schema = "dbo")]
    public class JobVehicleFuel
    {
        public JobVehicleFuel() { }
        #region scalar properties
        public string _ModelName { get { return "JobVehicleFuel"; } }
        public string _TableName { get { return "tbJobVehicleFuel"; } }
        public string _SelectSQL { get { return "Select * from gtJobVehicleFuel"; } }
        /// <summary>
        /// Static with a private getter, so assigning it from outside switches the procedure for
        /// every later ALL and Row call, while only this class can read it back.
        /// </summary>
        public static string SysDataSP { private get; set; } = "sp_dbJobVehicleFuel_All";

        public int EntryID { get; set; }
        public int JobFK { get; set; }
        public int VehicleFK { get; set; }
        public int Mileage { get; set; }
        public int Quantity { get; set; }
        public int UnitsOfMeasureFK { get; set; }
        public decimal Amount { get; set; }
        public int? CurrencyFK { get; set; }
        public DateTime TransDate { get; set; }
        public string Reference { get; set; }
        public string Notes { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public int? CostAllocation { get; set; }
        public int? ItemCount { get; set; }

        #endregion
        #region ToString Methods
        /// <summary>
        /// The leading "?" is removed and each "&amp;" becomes ";": EntryID 0 gives "EntryID=0;..."
        /// but EntryID 5 gives ";EntryID=5;..." because positive ids carry their own "&amp;".
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace("&", ";").Replace("?", "").Replace("'", ""); }
        /// <summary>
        /// The replacements run in order, so single quotes become double quotes only after double
        /// quotes have been turned into single ones; every quote ends up as a double quote, and
        /// backslashes are dropped.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("&", ";").Replace("?", "").Replace("\\", "").Replace("\"", "'").Replace("'", "\""); }

        /// <summary>
        /// Foreign keys below 1, or null, are left out entirely, while other empty fields still
        /// emit "Name=". With withParents the key's value is the parent's whole parameter string
        /// plus "^", and this string also ends in "^", so each nested parent closes with "^^".
        /// Amount and the dates are formatted in the current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                + (EntryID < 1 ? "EntryID=0" : "&EntryID=" + EntryID.ToString() + "")
                + (JobFK < 1 ? "" : (withParents ? "&JobJobFK=" + JobJobFK.ToStringUrlParameters(withParents) + "^" : "&JobFK=" + JobFK.ToString() + ""))
                + (VehicleFK < 1 ? "" : (withParents ? "&VehicleVehicleFK=" + VehicleVehicleFK.ToStringUrlParameters(withParents) + "^" : "&VehicleFK=" + VehicleFK.ToString() + ""))
                + (Mileage < 1 ? "&Mileage=" : "&Mileage=" + Mileage.ToString() + "")
                + (Quantity < 1 ? "&Quantity=" : "&Quantity=" + Quantity.ToString() + "")
                + (UnitsOfMeasureFK < 1 ? "" : (withParents ? "&UnitsOfMeasureUnitsOfMeasureFK=" + UnitsOfMeasureUnitsOfMeasureFK.ToStringUrlParameters(withParents) + "^" : "&UnitsOfMeasureFK=" + UnitsOfMeasureFK.ToString() + ""))
                + (Amount == 0 ? "&Amount=" : "&Amount=" + Amount.ToString() + "")
                + (!CurrencyFK.HasValue ? "" : (withParents ? "&CurrencyCurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "^" : "&CurrencyFK=" + CurrencyFK.ToString() + ""))
                + "&TransDate=" + TransDate.ToString() + ""
                + (string.IsNullOrEmpty(Reference) ? "&Reference=" : "&Reference=" + Reference + "")
                + (string.IsNullOrEmpty(Notes) ? "&Notes=" : "&Notes=" + Notes + "")
                + (!CreatedBy.HasValue ? "&CreatedBy=" : "&CreatedBy=" + CreatedBy.ToString() + "")
                + (!CreatedOn.HasValue ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn.ToString() + "")
                + (!UpdatedBy.HasValue ? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
                + (!UpdatedOn.HasValue ? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
                + "&IsDeleted=" + IsDeleted.ToString()
                + "&SysRowVersion=" + SysRowVersion.ToString() + ""
                + (String.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&SysRef=" + SysRef + "")
                + (!CostAllocation.HasValue ? "" : (withParents ? "&JobCostAllocation=" + JobCostAllocation.ToStringUrlParameters(withParents) + "^" : "&CostAllocation=" + CostAllocation.ToString() + ""))
                + (!ItemCount.HasValue ? "&ItemCount=" : "&ItemCount=" + ItemCount.ToString() + "")
                + "^"
            ;
        }
        /// <summary>
        /// Keeps "&amp;" but drops "?", "^" and quotes, so nested parent strings run straight into
        /// the fields that follow them.
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("^", "").Replace("'", ""); }
        #endregion
        #region Parent Objects
        private Job _jobJobFK;
        [ForeignKey("JobFK")]
        [InverseProperty("JobVehicleFuelJobFKs")]
        public virtual Job JobJobFK
        {
            get
            {
                // A key of 0 or below counts as no parent and never reaches the database.
                if (JobFK < 1)
                {
                    return null;
                }

                // The loaded row is cached in _jobJobFK. If FirstOrDefault finds no row, the field
                // stays null and the query runs again on the next access.
                return _jobJobFK ?? (_jobJobFK = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID = " + JobFK.ToString()).FirstOrDefault());
            }
        }
        
        private Vehicle _vehicleVehicleFK;
        [ForeignKey("VehicleFK")]
        [InverseProperty("JobVehicleFuelVehicleFKs")]
        public virtual Vehicle VehicleVehicleFK
        {
            get
            {
                if (VehicleFK < 1)
                {
                    return null;
                }

                // The same caching applies: a missing vehicle row is queried again on each access.
                return _vehicleVehicleFK ?? (_vehicleVehicleFK = DTO.Vehicle_X("SELECT * FROM tbVehicle WHERE EntryID = " + VehicleFK.ToString()).FirstOrDefault());
            }
        }
        
        private UnitsOfMeasure _unitsOfMeasureUnitsOfMeasureFK;
        [ForeignKey("UnitsOfMeasureFK")]
        [InverseProperty("JobVehicleFuelUnitsOfMeasureFKs")]
        public virtual UnitsOfMeasure UnitsOfMeasureUnitsOfMeasureFK
        {
            get
            {
                if (UnitsOfMeasureFK < 1)
                {
                    return null;
                }

                // A missing row is queried again on each access, as with the other parents.
                return _unitsOfMeasureUnitsOfMeasureFK ?? (_unitsOfMeasureUnitsOfMeasureFK = DTO.UnitsOfMeasure_X("SELECT * FROM tbUnitsOfMeasure WHERE EntryID = " + UnitsOfMeasureFK.ToString()).FirstOrDefault());
            }
        }
        
        private Currency _currencyCurrencyFK;
        [ForeignKey("CurrencyFK")]
        [InverseProperty("JobVehicleFuelCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                // A nullable key is tested only for presence, so a CurrencyFK of 0 still issues a
                // query, unlike the int keys above.
                if (!CurrencyFK.HasValue)
                {
                    return null;
                }

                return _currencyCurrencyFK ?? (_currencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK.ToString()).FirstOrDefault());
            }
        }
        
        /// <summary>
        /// A second Job parent, keyed by CostAllocation, with its own cache, so it loads separately
        /// even when CostAllocation equals JobFK.
        /// </summary>
        private Job _jobCostAllocation;
        [ForeignKey("CostAllocation")]
        [InverseProperty("JobVehicleFuelCostAllocations")]
        public virtual Job JobCostAllocation
        {
            get
            {
                // Only a null CostAllocation skips the query; a value of 0 still runs it.
                if (!CostAllocation.HasValue)
                {
                    return null;
                }

                return _jobCostAllocation ?? (_jobCostAllocation = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID = " + CostAllocation.ToString()).FirstOrDefault());
            }
        }
        #endregion
        #region Integration Code

        #region - List Functions
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $@" exec {SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, @search={Utils.valNull(search)}, @pageNumber={pageNo.ToString(CultureInfo.InvariantCulture)}, @pageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowFirst(int id, string search = "")
        {
            return $@" exec {SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, @search={Utils.valNull(search)}, @first={id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowLast(int id, string search = "")
        {
            return $@" exec {SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, @search={Utils.valNull(search)}, @last={id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return $@" exec {SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, @search={Utils.valNull(search)}, @previous={id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowNext(int id, string search = "")
        {
            return $@" exec {SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, @search={Utils.valNull(search)}, @next={id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endregion

        #endregion
        /// <summary>
        /// These properties come after the serialization code, so none of the ToString forms
        /// includes them.
        /// </summary>
        public string Comments { get; set; }
        public string SlipNoteNumber { get; set; }
        public decimal? UnitPrice { get; set; }
        public string AddressLocationFk { get; set; }
        /// <summary>
        /// This string property is distinct from the int CurrencyFK, because C# names are
        /// case-sensitive. CurrencyCurrencyFK reads only the int one.
        /// </summary>
        public string CurrencyFk { get; set; }
        public string FleetFk { get; set; }
        public string FuelTypeFk { get; set; }
        public string SupplierFk { get; set; }
    }
}
