/*
 * Maps a tbQueueLocation row, which holds foreign keys to a Queue and an AddressLocation, and
 * builds the text of EXEC commands for a stored procedure named in a settable static string. An
 * instance writes its fields out as query-string text, which the ToString variants reshape. Its
 * parent Queue and AddressLocation, and its ProcessorDateq children, are loaded by passing SQL
 * text to DTO methods. QueueLocation_Search turns optional filter values into an EXEC command, and
 * the children are fetched through a ProcessorDateq_Search command.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// [Scheduling.] Queue allocated at Location
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "POCO")]
    [Table("tbQueueLocation", Schema = "dbo")]
    public class QueueLocation
    {
        /// <summary>
        /// Key of the row; serialization treats any value below 1 as unset and leaves the EntryID
        /// pair out, as it does for the two foreign keys.
        /// </summary>
        public int EntryID { get; set; }
        public int QueueFK { get; set; }
        public int AddressLocationFK { get; set; }
        public string Notes { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        /// <summary>
        /// Caches the parent loaded by QueueQueueFK. Nothing clears it, so once it is filled it
        /// keeps being returned even if QueueFK is changed later.
        /// </summary>
        private Queue _QueueQueueFK;
        private AddressLocation _AddressLocationAddressLocationFK;

        /// <summary>
        /// Initializes a new instance of the QueueLocation class.
        /// </summary>
        public QueueLocation()
        {
        }
        
        /// <summary>
        /// One value shared by every instance and by all the static command builders; setting
        /// SysDataSP changes it for every later command built in the process.
        /// </summary>
        private static string _SysDataSP = "WebRd.Asp_Scheduling_tbQueueLocation";
        
        public string _ModelName { get { return "QueueLocation"; } }
        
        public string _TableName { get { return "tbQueueLocation"; } }
        
        public string _SelectSQL { get { return "SELECT W.* FROM tbQueueLocation W"; } }

        public override string ToString()
        {
            // Strips every "=", including any inside values. With EntryID 5 and no other values
            // set, the text becomes "?EntryID5&Notes':null:'&CreatedBy':null:'&…&IsDeleted
            // False&SysRowVersion0&SysRef':null:'&" (a bool concatenates as "False").
            return ToStringUrlParameters().Replace("?&", "?").Replace("&&", "").Replace("=", "");
        }
        
        public string ToStringJson(bool withParents = true)
        {
            // Defaults to withParents true, so each parent key above zero triggers the parent
            // getter and nests that parent's own text. That nested text ends in "&" and the
            // separator adds another, and the "&&" replace removes both. The last three replaces
            // drop "&" next to quote characters.
            return ToStringUrlParameters(withParents).Replace("?&", "?").Replace("&&", "").Replace("&', '", "', '").Replace("\'&", "\'").Replace("&\'", "\'");
        }
        
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Key order is fixed. The keys and foreign keys are left out when below 1, while empty
            // strings and missing nullable values are written as ':null:'. AddressLocationFK is
            // written under the key "AddressFK". With withParents, a parent key of 1 or more whose
            // getter returns null makes the nested call throw a NullReferenceException.
            return
                "?" +
                (EntryID < 1?
                    "":
                    "EntryID=" + EntryID + "&") +
                (QueueFK < 1?
                    "":
                    withParents?
                        "QueueFK=" + QueueQueueFK.ToStringUrlParameters(withParents) + "&":
                        "QueueFK=" + QueueFK + "&") +
                (AddressLocationFK < 1?
                    "":
                    withParents?
                        "AddressFK=" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "&":
                        "AddressFK=" + AddressLocationFK + "&") +
                (string.IsNullOrEmpty(Notes)?
                    "Notes=':null:'&":
                    "Notes='" + Notes + "'&") +
                (!CreatedBy.HasValue?
                    "CreatedBy=':null:'&":
                    "CreatedBy=" + CreatedBy + "&") +
                (!CreatedOn.HasValue?
                    "CreatedOn=':null:'&":
                    "CreatedOn='" + CreatedOn + "'&") +
                (!UpdatedBy.HasValue?
                    "UpdatedBy=':null:'&":
                    "UpdatedBy=" + UpdatedBy + "&") +
                (!UpdatedOn.HasValue?
                    "UpdatedOn=':null:'&":
                    "UpdatedOn='" + UpdatedOn + "'&") +
                "IsDeleted=" + IsDeleted + "&" +
                "SysRowVersion=" + SysRowVersion + "&" +
                (string.IsNullOrEmpty(SysRef)?
                    "SysRef=':null:'&":
                    "SysRef='" + SysRef + "'&") +
                "";
        }
        
        /// <summary>
        /// Removes every "?" and "&amp;", so fields run together, e.g.
        /// "EntryID=5Notes=':null:'CreatedBy=':null:'…".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        
        /// <summary>
        /// ProcessorDateq_QueueLocationFK (cascade delete) backreferences
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<ProcessorDateq>> ProcessorDateqQueueLocationFKs(string sqlFilter = "")
        {
            
            // Uses the row's own EntryID as the child filter and awaits DTO.ProcessorDateq on the
            // EXEC text that search.Search() builds. For a new row with EntryID 0, the filter
            // value is 0.
            ProcessorDateq_Search search = new ProcessorDateq_Search() { QueueLocationFK_1 = EntryID };
            var ret = await DTO.ProcessorDateq(search.Search());

            return ret;
        }
        
        /// <summary>
        /// QueueFK Queue.QueueLocationQueueFK 
        /// </summary>
        [ForeignKey("QueueFK")]
        [InverseProperty("QueueLocationQueueFKs")]
        public virtual Queue QueueQueueFK
        {
            get
            {
                // Keys below 1 give null without touching DTO or the cache.
                if (QueueFK >= 1)
                {
                    // Because of ??, a lookup that returns null leaves the cache empty, so the
                    // next read sends the SELECT to DTO.Queue_X again.
                    return _QueueQueueFK ?? (_QueueQueueFK = DTO.Queue_X("SELECT * FROM tbQueue WHERE EntryID = " + QueueFK).FirstOrDefault());
                }
                else
                    return null;
            }
        }
        
        /// <summary>
        /// AddressLocationFK AddressLocation.QueueLocationAddressLocationFK 
        /// </summary>
        [ForeignKey("AddressLocationFK")]
        [InverseProperty("QueueLocationAddressLocationFKs")]
        public virtual AddressLocation AddressLocationAddressLocationFK
        {
            get
            {
                if (AddressLocationFK >= 1)
                {
                    // Works like QueueQueueFK: a null result is not cached, and a result that is
                    // found stays cached even if AddressLocationFK changes.
                    return _AddressLocationAddressLocationFK ?? (_AddressLocationAddressLocationFK = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID = " + AddressLocationFK).FirstOrDefault());
                }
                else
                    return null;
            }
        }
    
        
        
        /// <summary>
        /// The getter is private, so outside code can replace the procedure name but cannot read it
        /// back.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public static string ALL(
            string search = "",
            int pageNo = 1,
            int pageSize = 25)
        {
            return
                @"EXEC " + SysDataSP +
                    " @ClientUserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                    ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                    ", @search = " + Services.MyCode.Utils.valNull(search) +
                    ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        public static string RowFirst(
            int id,
            string search = "")
        {
            return
                @"EXEC " + SysDataSP +
                    " @ClientUserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                    ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                    ", @search = " + Services.MyCode.Utils.valNull(search) +
                    ", @recordID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        /// <summary>
        /// Builds the same parameter list as RowPrevious and RowNext, so the text alone does not
        /// say which row is wanted.
        /// </summary>
        public static string RowLast(
            int id,
            string search = "")
        {
            return
                @"EXEC " + SysDataSP +
                    " @ClientUserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                    ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                    ", @search = " + Services.MyCode.Utils.valNull(search) +
                    ", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        public static string RowPrevious(
            int id,
            string search = "")
        {
            return
                @"EXEC " + SysDataSP +
                    " @ClientUserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                    ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                    ", @search = " + Services.MyCode.Utils.valNull(search) +
                    ", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        
        public static string RowNext(
            int id,
            string search = "")
        {
            return
                @"EXEC " + SysDataSP +
                    " @ClientUserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                    ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                    ", @search = " + Services.MyCode.Utils.valNull(search) +
                    ", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
    
    /// <summary>
    /// SearchTable for 'QueueLocation'
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class QueueLocation_Search
    {
        /// <summary>
        /// Each filter comes as an _1/_2 pair, and Search appends a parameter only for values that
        /// are not null.
        /// </summary>
        [Required]
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        [Required]
        public int? QueueFK_1 { get; set; }
        public int? QueueFK_2 { get; set; }
        [Required]
        public int? AddressLocationFK_1 { get; set; }
        public int? AddressLocationFK_2 { get; set; }
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }

        /// <summary>
        /// Per instance, unlike the static copy on QueueLocation, and the Bind attribute keeps MVC
        /// model binding from filling it from request values.
        /// </summary>
        private string _SysDataSP = "WebRd.Asp_Scheduling_tbQueueLocation";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
            
        public string Search()
        {
            return
                @"EXEC " + SysDataSP +
                    " @ClientUserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                    ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                    (EntryID_1 == null? "": ", @EntryID_1 = " + Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                    (EntryID_2 == null? "": ", @EntryID_2 = " + Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                    (QueueFK_1 == null ? "" : ", @QueueFK_1 = " + Services.MyCode.Utils.valNull(QueueFK_1.ToString(), true)) +
                    (QueueFK_2 == null ? "" : ", @QueueFK_2 = " + Services.MyCode.Utils.valNull(QueueFK_2.ToString(), true)) +
                    (AddressLocationFK_1 == null ? "" : ", @LocationFK_1 = " + Services.MyCode.Utils.valNull(AddressLocationFK_1.ToString(), true)) +
                    (AddressLocationFK_2 == null ? "" : ", @LocationFK_2 = " + Services.MyCode.Utils.valNull(AddressLocationFK_2.ToString(), true)) +
                    (Notes_1 == null ? "" : ", @Notes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false));              
        }
        
        
        public QueueLocation_Search()
        {
        }
    }
}
