/*
 * Maps one row of tbFormqDutyAssessment and lazily loads its four parent rows: the form,
 * destination port, carrier and clearing agent. It also loads its duty payments and serializes the
 * row into the positional "=value&" text. ToStringUrlParameters is the single source for ToString,
 * ToStringJson and ToStringUrl. When asked for parents it nests each parent's own serialization,
 * read through the parent getters, which may query. The static ALL and Row methods build procedure
 * parameter strings from SysDataSP and session values.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbFormqDutyAssessment", Schema="dbo")]
    public partial class FormqDutyAssessment
    {
        //Default constructor
        public FormqDutyAssessment(){}

        #region Properties 

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int EntryIDValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int FormqFKValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int DestinationPortFKValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? ClearanceDateValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? CarrierFKValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? ClearingAgentFKValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal DutyAssessedValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? DateAssessedValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? ExpectedPaymentDateValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string NotesValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? CreatedByValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? CreatedOnValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? UpdatedByValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? UpdatedOnValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool IsDeletedValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long SysRowVersionValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string SysRefValue;

        /// <summary>
        /// Caches for the parent getters. Each stays null until its getter first finds a row and is
        /// never cleared, so a later change to the matching FK property does not reload it.
        /// </summary>
        private Formq _FormqFormqFK;
        private PortLocation _PortLocationDestinationPortFK;
        private Customer _CustomerCarrierFK;
        private Customer _CustomerClearingAgentFK;

        /// <summary>
        /// Shared by all instances and replaced only through the SysDataSP setter.
        /// </summary>
        private static string sysDataSP
            = "spdyn_FormqDutyAssessment__Json";

        public string _ModelName
        {
            get
            {
                return "FormqDutyAssessment";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbFormqDutyAssessment";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM dbo.vFormqDutyAssessment";
            }
        }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("::", ":;:").Replace("=", ":").Replace("&", "");
        }

        /// <summary>
        /// withParents defaults to true here, so a plain call embeds parent data and can trigger
        /// parent lookups. Each "&lt;Name&gt;" marker becomes "['Name']" and each closing "&gt;"
        /// becomes "']".
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("::", ":;:").Replace("=", ":").Replace("&", ",").Replace("<", "['").Replace(">", "']").Replace("_@_","=");
        }

        /// <summary>
        /// Required FKs below 1 and null optional FKs are left out entirely rather than written as
        /// null, which moves later values forward. A DutyAssessed of 0, missing dates and empty
        /// text become null. With withParents, each present FK becomes "&lt;PropertyName&gt;", the
        /// parent's own output and "&gt;&amp;", so the parent row must exist. Without parents,
        /// EntryID 10, FormqFK 4 and DestinationPortFK 0 give a string that starts
        /// "==10&amp;=4&amp;=null&amp;", the null being ClearanceDate. The string ends with a bare
        /// "null". Discount, MethodOfValuationFK and AdditionFees are not written.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "="
                + (this.EntryID              < 1    ? "=null&" : "="          + this.EntryID.ToString()                                   + "&")
                + (this.FormqFK              < 1    ? ""   : (withParents ? "<FormqFormqFK>"            +     this.FormqFormqFK.ToStringUrlParameters(withParents) + ">&"            : "="         + this.FormqFK.ToString() + "&"))
                + (this.DestinationPortFK    < 1    ? ""   : (withParents ? "<PortLocationDestinationPortFK>"   +     this.PortLocationDestinationPortFK.ToStringUrlParameters(withParents) + ">&"   : "="         + this.DestinationPortFK.ToString() + "&"))
                + "="          + (this.ClearanceDate        == null ? "null" : this.ClearanceDate.ToString())            + "&"
                + (this.CarrierFK            == null ? ""     : (withParents ? "<CustomerCarrierFK>"              +     this.CustomerCarrierFK.ToStringUrlParameters(withParents) + ">&"              : "="          + this.CarrierFK.ToString()                                 + "&"))
                + (this.ClearingAgentFK      == null ? ""     : (withParents ? "<CustomerClearingAgentFK>"        +     this.CustomerClearingAgentFK.ToStringUrlParameters(withParents) + ">&"        : "="          + this.ClearingAgentFK.ToString()                           + "&"))
                + (this.DutyAssessed         ==  0    ? "=null&" : "="          + this.DutyAssessed.ToString()                              + "&")
                + (this.DateAssessed         == null ? "=null&" : "="          + this.DateAssessed.ToString()                              + "&")
                + (this.ExpectedPaymentDate  == null ? "=null&" : "="          + this.ExpectedPaymentDate.ToString()                       + "&")
                + ("="          + (this.Notes                == null || this.Notes               == "" ? "null" : this.Notes)               + "&")
                + "="          + (this.CreatedBy            == null ? "null" : this.CreatedBy.ToString())                + "&"
                + "="          + (this.CreatedOn            == null ? "null" : this.CreatedOn.ToString())                + "&"
                + "="          + (this.UpdatedBy            == null ? "null" : this.UpdatedBy.ToString())                + "&"
                + "="          + (this.UpdatedOn            == null ? "null" : this.UpdatedOn.ToString())                + "&"
                + "="         + this.IsDeleted.ToString()  + "&"
                + "="         + this.SysRowVersion.ToString()  + "&"
                + ("="          + (this.SysRef               == null || this.SysRef              == "" ? "null" : this.SysRef)              + "&")
                + "null";
        }

        /// <summary>
        /// Every "null", including the trailing one, is removed along with "&amp;". Absent values
        /// therefore leave adjacent "=" signs, and omitted FKs leave nothing.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("null", "").Replace("&", "");
        }

	#endregion

    #region Parents
        [ForeignKey("FormqFK")]
        [InverseProperty("FormqDutyAssessmentFormqFKs")]
        public virtual Formq FormqFormqFK
        {
            get
            {
                // An FK below 1 means no parent, so no query runs. Otherwise the cached row is
                // reused. If the query finds no row, FirstOrDefault gives null, nothing is cached,
                // and the next read queries again.
                if (FormqFK < 1) { return null; }
                return _FormqFormqFK = _FormqFormqFK ?? DTO.Formq_X("SELECT * FROM tbFormq WHERE EntryID=" + FormqFK.ToString()).FirstOrDefault();
            }
        }

        [ForeignKey("DestinationPortFK")]
        [InverseProperty("FormqDutyAssessmentDestinationPortFKs")]
        public virtual PortLocation PortLocationDestinationPortFK
        {
            get
            {
                // Same pattern as FormqFormqFK: 0 or a negative id returns null without a lookup.
                if (DestinationPortFK < 1) { return null; }
                return _PortLocationDestinationPortFK = _PortLocationDestinationPortFK ?? DTO.PortLocation_X("SELECT * FROM tbPortLocation WHERE EntryID=" + DestinationPortFK.ToString()).FirstOrDefault();
            }
        }

        [ForeignKey("CarrierFK")]
        [InverseProperty("FormqDutyAssessmentCarrierFKs")]
        public virtual Customer CustomerCarrierFK
        {
            get
            {
                // CarrierFK is nullable, so null rather than a value below 1 marks the absent
                // parent; the carrier is read from tbCustomer.
                if (CarrierFK == null) { return null; }
                return _CustomerCarrierFK = _CustomerCarrierFK ?? DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + CarrierFK.ToString()).FirstOrDefault();
            }
        }

        [ForeignKey("ClearingAgentFK")]
        [InverseProperty("FormqDutyAssessmentClearingAgentFKs")]
        public virtual Customer CustomerClearingAgentFK
        {
            get
            {
                // Reads from tbCustomer as CustomerCarrierFK does but keeps its own cache, so the
                // two can hold different customers.
                if (ClearingAgentFK == null) { return null; }
                return _CustomerClearingAgentFK = _CustomerClearingAgentFK ?? DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + ClearingAgentFK.ToString()).FirstOrDefault();
            }
        }
    #endregion

    #region Childrens

        /// <summary>
        /// Loads the payments whose FormqDutyAssessmentFk equals EntryID on every call, with no
        /// caching. sqlFilter is appended right after the id, so it needs its own leading
        /// connector, such as " AND ...".
        /// </summary>
        [DebuggerStepThrough]
        public virtual async Task<ICollection<FormqDutyPayment>> FormqDutyPaymentFormqDutyAssessmentFKs(string sqlFilter = "")
        {

            var FormqDutyPayments = await DTO.FormqDutyPayment("SELECT * FROM [dbo].[tbFormqDutyPayment] WHERE FormqDutyAssessmentFk =" + 
                this.EntryID.ToString() + sqlFilter);

            return FormqDutyPayments;
        }    

    #endregion     

    #region Search Functions

        /// <summary>
        /// The getter is private, so only this class reads the name. Assigning it changes the
        /// procedure named by ALL and every Row method for all callers.
        /// </summary>
        public static string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        /// <summary>
        /// The string holds the procedure name, the user and session values with "-99" as the
        /// fallback argument, and the valNull result for search. For pageNo 1 and pageSize 25 it
        /// ends "&amp;=1&amp;=25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "=" + SysDataSP
                + "&" + "=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-99")
                + "&" + "=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-99")
                + "&" + "=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + "&" + "=" + pageNo.ToString(CultureInfo.InvariantCulture)
                + "&" + "=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The four Row methods produce the same text for the same id and search, so the direction
        /// is not part of the string.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "=" + SysDataSP
                + "&" + "=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-99")
                + "&" + "=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-99")
                + "&" + "=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + "&" + "=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "=" + SysDataSP
                + "&" + "=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-99")
                + "&" + "=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-99")
                + "&" + "=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + "&" + "=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "=" + SysDataSP
                + "&" + "=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-99")
                + "&" + "=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-99")
                + "&" + "=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + "&" + "=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "=" + SysDataSP
                + "&" + "=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-99")
                + "&" + "=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-99")
                + "&" + "=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + "&" + "=" + id.ToString(CultureInfo.InvariantCulture);
        }

    #endregion
        public int? CarrierFK { get; set; }
        public DateTime? ClearanceDate { get; set; }
        public int? ClearingAgentFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? DateAssessed { get; set; }
        /// <summary>
        /// Values below 1 make PortLocationDestinationPortFK null and drop the port from
        /// serialization.
        /// </summary>
        public int DestinationPortFK { get; set; }
        public decimal? Discount { get; set; }
        /// <summary>
        /// Exactly 0 is serialized as null, the same as an unset amount.
        /// </summary>
        public decimal DutyAssessed { get; set; }
        public int EntryID { get; set; }
        public DateTime? ExpectedPaymentDate { get; set; }
        /// <summary>
        /// Values below 1 make FormqFormqFK null without a query and leave the form out of
        /// ToStringUrlParameters.
        /// </summary>
        public int FormqFK { get; set; }
        public bool IsDeleted { get; set; }
        public int? MethodOfValuationFK { get; set; }
        public string Notes { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns read by BusinessLogic.EmployeeNetpay-FormqDutyAssessment.cs that no file declared.
        public decimal? AdditionFees { get; set; }
    }
}
