/*
 * Holds one hospital fee row with lazily loaded parent records and text forms built from its
 * columns. Each navigation property runs a SELECT through a DTO helper the first time it is read
 * with a set foreign key, and caches the first row in a private field. ToStringUrlParameters
 * either writes the raw foreign keys or, with withParents, embeds each parent's own parameter
 * string, which triggers those lookups. The static ALL and Row* methods only build EXEC text for
 * the procedure in the shared SysDataSP.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbMedicalHospitalFee", Schema = "dbo")]
    public class MedicalHospitalFee
    {
        public string _ModelName { get { return "MedicalHospitalFee"; } }
        public string _TableName { get { return "tbMedicalHospitalFee"; } }
        public string _SelectSQL { get { return "SELECT * FROM qMedicalHospitalFee"; } }

        /// <summary>
        /// Uses withParents false by default, so it never triggers parent lookups. The result is
        /// the parameter string without its opening brace and quotes.
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace($"\"", @"""").Replace( "{", "").Replace( "\"", "") ; }
        /// <summary>
        /// Defaults withParents to true, so every set foreign key is resolved with a database query
        /// before the text is built. Null, NaN and Infinity are then replaced with 0.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace($"\"", @"""").Replace( "{", "").Replace( "null", "0").Replace( "NaN", "0").Replace( "Infinity", "0") ; }

        /// <summary>
        /// Caches for the navigation properties below. Each stays null until its property is first
        /// read with a set key, and is not reloaded if the key changes afterwards.
        /// </summary>
        private MedicalHospital _medicalHospitalMedicalHospitalFK;
        private InvoiceItem _invoiceItemInvoiceItemFK;
        private Employee _employeeCareGiver;
        private Frequency _frequencyFrequencyFK;
        private Currency _currencyCurrencyFK;

        /// <summary>
        /// Loads only when MedicalHospitalFK is at least 1; a key of 0 returns null without
        /// querying. If no row matches, FirstOrDefault leaves the cache null, so the next read
        /// queries again.
        /// </summary>
        [InverseProperty("MedicalHospitalFeeMedicalHospitalFKs")]
        [ForeignKey("MedicalHospitalFK")]
        public virtual MedicalHospital MedicalHospitalMedicalHospitalFK { get {return (this.MedicalHospitalFK >= 1) ? (_medicalHospitalMedicalHospitalFK ?? (_medicalHospitalMedicalHospitalFK = DTO.MedicalHospital_X("SELECT * FROM tbMedicalHospital WHERE tbMedicalHospital.EntryID = " + this.MedicalHospitalFK.ToString()).FirstOrDefault())) : null; } }

        /// <summary>
        /// Same pattern for InvoiceItemFK, which, like MedicalHospitalFK, is a plain int and is
        /// treated as unset below 1.
        /// </summary>
        [InverseProperty("MedicalHospitalFeeInvoiceItemFKs")]
        [ForeignKey("InvoiceItemFK")]
        public virtual InvoiceItem InvoiceItemInvoiceItemFK { get {return (this.InvoiceItemFK >= 1) ? (_invoiceItemInvoiceItemFK ?? (_invoiceItemInvoiceItemFK = DTO.InvoiceItem_X("SELECT * FROM tbInvoiceItem WHERE tbInvoiceItem.EntryID = " + this.InvoiceItemFK.ToString()).FirstOrDefault())) : null; } }

        /// <summary>
        /// The nullable keys use HasValue instead of a range check, so a CareGiver of 0 still runs
        /// a query. The loaded row is an Employee, and ToStringUrlParameters labels it Employee.
        /// </summary>
        [ForeignKey("CareGiver")]
        [InverseProperty("MedicalHospitalFeeCareGivers")]
        public virtual Employee EmployeeCareGiver { get {return this.CareGiver.HasValue ? (_employeeCareGiver ?? (_employeeCareGiver = DTO.Employee_X("SELECT * FROM tbEmployee WHERE tbEmployee.EntryID = " + this.CareGiver.ToString()).FirstOrDefault())) : null; } }

        [InverseProperty("MedicalHospitalFeeFrequencyFKs")]
        [ForeignKey("FrequencyFK")]
        public virtual Frequency FrequencyFrequencyFK { get {return this.FrequencyFK.HasValue ? (_frequencyFrequencyFK ?? (_frequencyFrequencyFK = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE tbFrequency.EntryID = " + this.FrequencyFK.ToString()).FirstOrDefault())) : null; } }

        /// <summary>
        /// Currency follows the same nullable-key rule as CareGiver and FrequencyFK.
        /// </summary>
        [ForeignKey("CurrencyFK")]
        [InverseProperty("MedicalHospitalFeeCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK { get {return this.CurrencyFK.HasValue ? (_currencyCurrencyFK ?? (_currencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE tbCurrency.EntryID = " + this.CurrencyFK.ToString()).FirstOrDefault())) : null; } }


        /// <summary>
        /// Keys are omitted entirely when unset: below 1 for the int keys, null for the nullable
        /// ones. Without withParents, EntryID 12, MedicalHospitalFK 3, InvoiceItemFK 0 and
        /// CareGiver null give {"EntryID":12,"MedicalHospitalFK":3,"Amount":... With withParents,
        /// each set key is replaced by the parent's name and that parent's own
        /// ToStringUrlParameters output. So every set key must resolve to a row, because a null
        /// parent throws NullReferenceException. An Amount of 0 is written as 0.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{"
                        + $"\"EntryID\":" + (this.EntryID >= 1 ? "" + this.EntryID.ToString() + "" : "0")
                        + (this.MedicalHospitalFK < 1 ? "" : (withParents ? ",\"MedicalHospital\":" + this.MedicalHospitalMedicalHospitalFK.ToStringUrlParameters(withParents) + "}" : ",\"MedicalHospitalFK\":" + this.MedicalHospitalFK.ToString() + ""))
                        + (this.InvoiceItemFK < 1 ? "" : (withParents ? ",\"InvoiceItem\":" + this.InvoiceItemInvoiceItemFK.ToStringUrlParameters(withParents) + "}" : ",\"InvoiceItemFK\":" + this.InvoiceItemFK.ToString() + ""))
                        + (this.CareGiver == null ? "" : (withParents ? ",\"Employee\":" + this.EmployeeCareGiver.ToStringUrlParameters(withParents) + "}" : ",\"CareGiver\":" + this.CareGiver.ToString() + ""))
                        + $",\"Amount\":" + (this.Amount == 0 ? "0" : "" + this.Amount.ToString() + "")
                        + (this.FrequencyFK == null ? "" : (withParents ? ",\"Frequency\":" + this.FrequencyFrequencyFK.ToStringUrlParameters(withParents) + "}" : ",\"FrequencyFK\":" + this.FrequencyFK.ToString() + ""))
                        + (this.CurrencyFK == null ? "" : (withParents ? ",\"Currency\":" + this.CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "}" : ",\"CurrencyFK\":" + this.CurrencyFK.ToString() + ""))
                        + $",\"DateStarted\":" + "\"" + this.DateStarted.ToString() + "\""
                        + $",\"DateStopped\":" + (this.DateStopped == null ? "null" : "\"" + this.DateStopped.ToString() + "\"")
                        + $",\"CreatedBy\":" + (this.CreatedBy == null ? "null" : "" + this.CreatedBy.ToString() + "")
                        + $",\"CreatedOn\":" + (this.CreatedOn == null ? "null" : "\"" + this.CreatedOn.ToString() + "\"")
                        + $",\"UpdatedBy\":" + (this.UpdatedBy == null ? "null" : "" + this.UpdatedBy.ToString() + "")
                        + $",\"UpdatedOn\":" + (this.UpdatedOn == null ? "null" : "\"" + this.UpdatedOn.ToString() + "\"")
                        + $",\"IsDeleted\":" + this.IsDeleted.ToString().ToLower()
                        + $",\"SysRowVersion\":" + this.SysRowVersion.ToString()
                        + $",\"SysRef\":" + (string.IsNullOrEmpty(this.SysRef) ? "null" : "\"" + this.SysRef + "\"")
                        + "}";
        }

        public string ToStringUrl()
        {
            // Passes false, so it never queries for parents. Braces and quotes are stripped,
            // leaving pairs such as EntryID:12,MedicalHospitalFK:3.
            return "" + this.ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("\"", "") ;
        }
        #region DATA ACCESS

        /// <summary>
        /// Static and shared by every instance; the private getter limits reads to this class's ALL
        /// and Row* builders.
        /// </summary>
        public static string SysDataSP { private get; set; } = "spXSqlMedicalHospitalFee";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + ""
                            + " @Mode = 1, @ParamsOut = 0"
                            + ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, CS.Params[HDR.USERENTRYID])
                            + ", @UserSessionID = " + Utils.GetSessionValue(Sessions.SessionID, CS.Params[HDR.USERSESSIONID])
                            + ", @Search = " + Utils.valNull(search) 
                            + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                            + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ""
                            + " @Mode = 2, @ParamsOut = 0"
                            + ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, CS.Params[HDR.USERENTRYID])
                            + ", @UserSessionID = " + Utils.GetSessionValue(Sessions.SessionID, CS.Params[HDR.USERSESSIONID])
                            + ", @Search = " + Utils.valNull(search) 
                            + ", @CurrentID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ""
                            + " @Mode = 3, @ParamsOut = 0"
                            + ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, CS.Params[HDR.USERENTRYID])
                            + ", @UserSessionID = " + Utils.GetSessionValue(Sessions.SessionID, CS.Params[HDR.USERSESSIONID])
                            + ", @Search = " + Utils.valNull(search)
                            + ", @CurrentID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ""
                            + " @Mode = 4, @ParamsOut = 0"
                            + ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, CS.Params[HDR.USERENTRYID])
                            + ", @UserSessionID = " + Utils.GetSessionValue(Sessions.SessionID, CS.Params[HDR.USERSESSIONID])
                            + ", @Search = " + Utils.valNull(search) 
                            + ", @CurrentID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ""
                            + " @Mode = 5, @ParamsOut = 0"
                            + ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, CS.Params[HDR.USERENTRYID])
                            + ", @UserSessionID = " + Utils.GetSessionValue(Sessions.SessionID, CS.Params[HDR.USERSESSIONID])
                            + ", @Search = " + Utils.valNull(search) 
                            + ", @CurrentID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion

        // PROPERTIES: MedicalHospitalFee //

        [Newtonsoft.Json.JsonIgnore]
        public int EntryID { get; set; }
        /// <summary>
        /// Like every column property, MedicalHospitalFK is JsonIgnore. The navigation properties
        /// above are not, so a Newtonsoft serializer reads those getters and runs their lookups.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int MedicalHospitalFK { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public int InvoiceItemFK { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public int? CareGiver { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public decimal Amount { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public int? FrequencyFK { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public int? CurrencyFK { get; set; }
        /// <summary>
        /// DateStarted is non-nullable, so ToStringUrlParameters always writes it in quotes, while
        /// DateStopped is written as null when unset.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public DateTime DateStarted { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public DateTime? DateStopped { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public int? CreatedBy { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public DateTime? CreatedOn { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public int? UpdatedBy { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public DateTime? UpdatedOn { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public bool IsDeleted { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public long SysRowVersion { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public string SysRef { get; set; }

        #region COLUMNS TRANSFORMED: MedicalHospitalFee //
        #endregion
    }


}
