/*
 * Holds one row of the customer_t table, renders it as text and loads related rows on demand. The
 * three reference properties run a SELECT through DTO the first time they are read with a usable
 * key, then keep the result in a private field. ToString, ToStringJson and ToStringUrl each start
 * from ToStringUrlParameters and rewrite its separators; with withParents set, that method
 * recurses into the loaded parents. The static methods only build EXEC command text for the stored
 * procedure named by SysDataSP, filled with session values, to page or step through rows.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
	[Table("tbCustomerq", Schema = "dbo")]
    public partial class Customerq
    {
        public Customerq()
        {
        }

        public string _ModelName { get { return "Customerq"; } }
        public string _TableName { get { return "customer_t"; } }
        /// <summary>
        /// Selects every column of customer_t, with Constants.TopSQL placed between SELECT and the
        /// column list.
        /// </summary>
        public string _SelectSQL { get { return "SELECT  " + Constants.TopSQL + " customer_t.* FROM customer_t  "; } }

        public override string ToString()
        {
            // Turns the parameter string into a readable line; for example "?EntryID_5&" becomes
            // "Record: EntryID_5, ". Any "=" inside a value is also removed.
            return ToStringUrlParameters(false).Replace("&", ", ").Replace("?", "Record: ").Replace("=", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // The order of the replacements matters: "&" becomes ", ", then each "," becomes ", "
            // (leaving two spaces), and the last replace collapses them to one. Every underscore,
            // including those inside values, becomes ": ", so "?EntryID_5&" becomes "{ EntryID: 5,
            // ".
            return ToStringUrlParameters(withParents).Replace("&", ", ").Replace("?", "{ ").Replace(",", ", ").Replace("_", ": ").Replace("  ", " ");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Keys that are absent or below 1 drop CourierCustomerFK, DateRequestedFK and a null
            // DateConfirmedFK entirely. Other null or empty values keep the key with an empty
            // value, as in "Notes_&". With withParents set, each present key is written as "Key_*
            // " followed by the parent's own "?... }" string. SysRef has no trailing "&" when it
            // is empty.
            return "?" +
        (EntryID < 1 ? "EntryID_&" : "EntryID_" + EntryID + "&") +
        (CourierCustomerFK < 1 ? "" : (withParents ? "CourierCustomerFK_* " + CourierCustomerCourierCustomerFK.ToStringUrlParameters(withParents) + " &" : "CourierCustomerFK_" + CourierCustomerFK + "&")) +
        (DateRequestedFK < 1 ? "" : (withParents ? "DateRequestedFK_* " + ProcessorDateqDateRequestedFK.ToStringUrlParameters(withParents) + " &" : "DateRequestedFK_" + DateRequestedFK + "&")) +
        "IsPriority_" + IsPriority + "&" +
        (DateConfirmedFK == null ? "" :(withParents ? "DateConfirmedFK_* " + ProcessorDateqDateConfirmedFK.ToStringUrlParameters(withParents) + " &" : "DateConfirmedFK_" + DateConfirmedFK + "&")) +
        (string.IsNullOrEmpty(PaymentRef) ? "PaymentRef_&" : "PaymentRef_" + PaymentRef + "&") +
        (EstimatedStartTime == null ? "EstimatedStartTime_&" : "EstimatedStartTime_" + EstimatedStartTime + "&") +
        (ActualStartTime == null ? "ActualStartTime_&" : "ActualStartTime_" + ActualStartTime + "&") +
        (ActualEndTime == null ? "ActualEndTime_&" : "ActualEndTime_" + ActualEndTime + "&") +
        (string.IsNullOrEmpty(Notes) ? "Notes_&" : "Notes_" + Notes + "&") +
        (CreatedBy == null ? "CreatedBy_&" : "CreatedBy_" + CreatedBy + "&") +
        (CreatedOn == null ? "CreatedOn_&" : "CreatedOn_" + CreatedOn + "&") +
        (UpdatedBy == null ? "UpdatedBy_&" : "UpdatedBy_" + UpdatedBy + "&") +
        (UpdatedOn == null ? "UpdatedOn_&" : "UpdatedOn_" + UpdatedOn + "&") +
        "IsDeleted_" + IsDeleted + "&" +
        "SysRowVersion_" + SysRowVersion + "&" +
        (string.IsNullOrEmpty(SysRef) ? "SysRef_" : "SysRef_" + SysRef + "&") +
        " }";
        }

        public string ToStringUrl()
        {
            // Drops "?", " }" and every "&", so fields run together with no separator, for example
            // "EntryID_5IsPriority_False".
            return ToStringUrlParameters().Replace("?","").Replace(" }","").Replace("&","");
        }
        #region Associations

        #region Reference

        [ForeignKey("CourierCustomerFK")]
        [InverseProperty("CustomerqCourierCustomerFKs")]
        public virtual CourierCustomer
            CourierCustomerCourierCustomerFK
        {
            get
            {
                // A key below 1 returns null without querying. If no row matches, FirstOrDefault
                // stores null, so the ?? runs the query again on the next read.
                return (CourierCustomerFK < 1 ? null : _CourierCustomerCourierCustomerFK ?? (_CourierCustomerCourierCustomerFK = DTO.CourierCustomer_X("SELECT * FROM tbCourierCustomer WHERE EntryID = " + CourierCustomerFK).FirstOrDefault()));
            }
        }
        /// <summary>
        /// Cached parent row. Nothing clears it when CourierCustomerFK changes, so the first loaded
        /// row keeps being returned.
        /// </summary>
        private CourierCustomer _CourierCustomerCourierCustomerFK;

        [ForeignKey("DateRequestedFK")]
        [InverseProperty("CustomerqDateRequestedFKs")]
        public virtual ProcessorDateq
            ProcessorDateqDateRequestedFK
        {
            get
            {
                return (DateRequestedFK < 1 ? null : _ProcessorDateqDateRequestedFK ?? (_ProcessorDateqDateRequestedFK = DTO.ProcessorDateq_X("SELECT * FROM tbProcessorDateq WHERE EntryID = " + DateRequestedFK).FirstOrDefault()));
            }
        }
        private ProcessorDateq _ProcessorDateqDateRequestedFK;

        [ForeignKey("DateConfirmedFK")]
        [InverseProperty("CustomerqDateConfirmedFKs")]
        public virtual ProcessorDateq
            ProcessorDateqDateConfirmedFK
        {
            get
            {
                // Only null skips the query here. Because this key is nullable, a value of 0 still
                // runs a SELECT.
                return (DateConfirmedFK == null ? null : _ProcessorDateqDateConfirmedFK ?? (_ProcessorDateqDateConfirmedFK = DTO.ProcessorDateq_X("SELECT * FROM tbProcessorDateq WHERE EntryID = " + DateConfirmedFK).FirstOrDefault()));
            }
        }
        private ProcessorDateq _ProcessorDateqDateConfirmedFK;
        #endregion
        #region Collections

        /// <summary>
        /// Reloads from the database on every call, with no caching. An empty filter returns every
        /// attachment whose CustomerqFK equals this EntryID. Otherwise the filter is appended after
        /// " AND ".
        /// </summary>
        public virtual async Task<ICollection<CustomerqAttachment>> CustomerqAttachmentCustomerqFKs(string sqlFilter = "")
        {
            // The filter text must pass CRUD.IsFilterCondition before it is concatenated into the
            // query. If it does not, the method throws before any database call.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.CustomerqAttachment("SELECT * FROM tbCustomerqAttachment WHERE CustomerqFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
        }
        #endregion
        #endregion

        #region Static Methods
        /// <summary>
        /// This is static, so setting it changes the procedure named in every command built
        /// afterwards by ALL and the Row methods. Only code inside this class can read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "appErpWeb.BasicSignIn";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
                ", @tableName = 'Customerq', " +
                "@search = " + Utils.valNull(search) + ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
                ", @tableName = 'Customerq', " +
                "@search = " + Utils.valNull(search) + ", @isFirst = 1, @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
                ", @tableName = 'Customerq', " +
                "@search = " + Utils.valNull(search) + ", @isLast = 1, @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
                ", @tableName = 'Customerq', " +
                "@search = " + Utils.valNull(search) + ", @previous = 1, @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
                ", @tableName = 'Customerq', " +
                "@search = " + Utils.valNull(search) + ", @next = 1, @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion

        public DateTime? ActualEndTime { get; set; }
        public DateTime? ActualStartTime { get; set; }
        public int CourierCustomerFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Nullable, unlike the other two keys. ToStringUrlParameters and its lazy parent property
        /// test this key for null rather than for a value below 1.
        /// </summary>
        public int? DateConfirmedFK { get; set; }
        public int DateRequestedFK { get; set; }
        /// <summary>
        /// Values below 1 are written out as an empty EntryID. This id is also the CustomerqFK used
        /// to load attachments.
        /// </summary>
        public int EntryID { get; set; }
        public DateTime? EstimatedStartTime { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsPriority { get; set; }
        public string Notes { get; set; }
        public string PaymentRef { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always written by ToStringUrlParameters, even when it is 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
