/*
 * Maps a row of the dbo tbTaxResidency table onto an object, builds text forms of it, and builds
 * the command strings used to page through such rows. ToStringUrlParameters is the single builder:
 * ToString, ToStringJson and ToStringUrl all start from its output and only swap or strip
 * fragments, so a change to one field's fragment reaches every form. The two parent properties
 * load the linked Customer and AddressLocation through DTO once and cache them.
 * ToStringUrlParameters reads those parents when asked to include them. The static command
 * builders all share SysDataSP and read the current user and session from the session store.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using System.Globalization;
using System.Security.Policy;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Data.SqlClient;



namespace ErpWeb.Services.Models
{
    [Table("tbTaxResidency", Schema = "dbo")]
    public partial class TaxResidency
    {
        // ——— Properties Models
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int              _EntryID;
        /// <summary>
        /// Key of the parent Customer. Values below 1 mean there is no parent: the text forms leave
        /// the column out entirely, and CustomerCustomerFK returns null without a lookup.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int              _CustomerFK;
        /// <summary>
        /// Key of the parent AddressLocation. Below 1 it is treated the same way as _CustomerFK.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int              _AddressLocationFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime         _DateStarted;
        /// <summary>
        /// Null while no stop date is set. The text forms then write a fixed fragment in place of a
        /// date.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime?        _DateStopped;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string           _ResidencyID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string           _Notes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?             _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime?        _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?             _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime?        _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool             _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long             _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string           _SysRef;


        /// <summary>
        /// These three are read-only properties with no backing field. Each read calls A.OTWB.B
        /// again.
        /// </summary>
        public string _ModelName      => global::A.OTWB.B(616306);
        public string _TableName      => global::A.OTWB.B(616331);
        public string _SelectSQL      => global::A.OTWB.B(616360);

        /// <summary>
        /// Static, so it holds one value shared by every instance and is set when the type is first
        /// used.
        /// </summary>
        private static string _AppName = global::A.OTWB.B(616495);

        /// <summary>
        /// Takes the form without parents and applies three Replace calls in order: two fragment
        /// swaps, then removal of the fragment that closes each value. Each Replace works on the
        /// previous result, so reordering them can change the output.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false)
                  .Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394))
                  .Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419))
                  .Replace(global::A.OTWB.B(6461) , "");
        }
        /// <summary>
        /// Unlike the other forms, this defaults to including parents, so each parent's own full
        /// form is nested inside this one. After the same two swaps as ToString, it swaps three
        /// further fragments. It keeps the per-value closing fragments that ToString strips.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                  .Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394))
                  .Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419))
                  .Replace(global::A.OTWB.B(3788) , global::A.OTWB.B(11900))
                  .Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604))
                  .Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079))
                  ;
        }
        /// <summary>
        /// Writes every column as a fragment between a fixed opening and closing string. An absent
        /// value gets its own fixed fragment; absent means EntryID below 1, a null nullable, or a
        /// null or empty string. A present value is written as a label, the value and a closing
        /// fragment. A foreign key below 1 adds nothing at all.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Values are inserted unchanged, and dates and numbers use ToString() with the current
            // culture, so the text can differ between cultures. Example: with CustomerFK 7 and
            // withParents false, the customer part is a label, then 7, then the closing fragment.
            // With withParents true it is another label, then the Customer's own
            // ToStringUrlParameters(true), then a different closing fragment.
            return  global::A.OTWB.B(8419)
                  + (EntryID                  < 1   ? global::A.OTWB.B(15109) : (global::A.OTWB.B(15084) + EntryID.ToString() + global::A.OTWB.B(6461)))
                  + (CustomerFK               < 1   ? ""        : !withParents ? (global::A.OTWB.B(182200) + CustomerFK.ToString() + global::A.OTWB.B(6461)) :
                                                                                                    (global::A.OTWB.B(182231) +
                                                                                                     CustomerCustomerFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607) )
                                                                                       )
                  + (AddressLocationFK        < 1   ? ""        : !withParents ? (global::A.OTWB.B(243497) + AddressLocationFK.ToString() + global::A.OTWB.B(6461)) :
                                                                                                    (global::A.OTWB.B(243542) +
                                                                                                     AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607) )
                                                                                       )
                   
                  + global::A.OTWB.B(177704) + DateStarted.ToString() + global::A.OTWB.B(6461)
                  + (!(DateStopped.HasValue)                ? global::A.OTWB.B(177770) : (global::A.OTWB.B(177737) + DateStopped.ToString() + global::A.OTWB.B(6461)))
                  + (string.IsNullOrEmpty(ResidencyID) ? global::A.OTWB.B(616460) : (global::A.OTWB.B(616427) + ResidencyID + global::A.OTWB.B(6461)))
                  + (string.IsNullOrEmpty(Notes           ) ? global::A.OTWB.B(15845)  : (global::A.OTWB.B(15824) + Notes + global::A.OTWB.B(6461)))          
                  + (!CreatedBy.HasValue                    ? global::A.OTWB.B(15897)  : (global::A.OTWB.B(15868) + CreatedBy.ToString() + global::A.OTWB.B(6461)))
                  + (!CreatedOn.HasValue                    ? global::A.OTWB.B(15957)  : (global::A.OTWB.B(15928) + CreatedOn.ToString() + global::A.OTWB.B(6461)))
                  + (!UpdatedBy.HasValue                    ? global::A.OTWB.B(16017)  : (global::A.OTWB.B(15988) + UpdatedBy.ToString() + global::A.OTWB.B(6461)))
                  + (!UpdatedOn.HasValue                    ? global::A.OTWB.B(16077)  : (global::A.OTWB.B(16048) + UpdatedOn.ToString() + global::A.OTWB.B(6461)))
                  + global::A.OTWB.B(16108) + IsDeleted.ToString()
                  + global::A.OTWB.B(16137) + SysRowVersion.ToString()     + global::A.OTWB.B(6461)
                  + (string.IsNullOrEmpty(SysRef          ) ? global::A.OTWB.B(16199)  : (global::A.OTWB.B(16176) + SysRef + global::A.OTWB.B(6461)))
                  + global::A.OTWB.B(16224)
                  ;
        }

        /// <summary>
        /// Strips the opening, the closing and every per-value closing fragment from the form
        /// without parents. What remains is the labels and values joined together.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                  .Replace(global::A.OTWB.B(8419) , "")
                  .Replace(global::A.OTWB.B(16224), "")
                  .Replace(global::A.OTWB.B(6461) , "")
                  ;
        }

        // ——— Parent(s)


        [ForeignKey("CustomerFK")]
        [InverseProperty("TaxResidencyCustomerFKs")]
        public virtual Customer CustomerCustomerFK
        {
            // Below 1 it returns null and does no lookup. Otherwise it returns the cached
            // Customer, or runs DTO.Customer_X with a fixed fragment plus the key and keeps the
            // first row. A lookup that finds nothing leaves the cache null, so the next read
            // queries again. The cache is not cleared when CustomerFK changes.
            get 
            { 
                return CustomerFK < 1 ? null : _CustomerCustomerFK ?? 
                      (_CustomerCustomerFK = DTO.Customer_X(global::A.OTWB.B(182262) + CustomerFK.ToString()).FirstOrDefault());  
            }
        }                                                
        /// <summary>
        /// Cache behind CustomerCustomerFK. Null means either not loaded yet or not found.
        /// </summary>
        Customer        _CustomerCustomerFK;


        [ForeignKey("AddressLocationFK")]
        [InverseProperty("TaxResidencyAddressLocationFKs")]
        public virtual AddressLocation AddressLocationAddressLocationFK
        {
            // Works like CustomerCustomerFK: AddressLocationFK below 1 gives null; otherwise it
            // returns the cached row or the first row from DTO.AddressLocation_X.
            get 
            { 
                return AddressLocationFK < 1 ? null : _AddressLocationAddressLocationFK ?? 
                      (_AddressLocationAddressLocationFK = DTO.AddressLocation_X(global::A.OTWB.B(243587) + AddressLocationFK.ToString()).FirstOrDefault());  
            }
        }                                                
        /// <summary>
        /// Cache behind AddressLocationAddressLocationFK. It stays filled even if AddressLocationFK
        /// is changed later.
        /// </summary>
        AddressLocation _AddressLocationAddressLocationFK;





        // ——— SP
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Builds a command string without running it. The string is a fixed start, then
            // SysDataSP, then the user entry ID and session ID from the session (each with the
            // same fallback), then the search text passed through MyCode.Utils.valNull, then the
            // page number and size. Numbers use InvariantCulture. Example: ALL("", 2, 50) ends
            // with the page fragment and 2, then the size fragment and 50.
            return global::A.OTWB.B(5722)
                 + SysDataSP
                 + global::A.OTWB.B(16373)
                 + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
                 + global::A.OTWB.B(16392)
                 + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                 + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search)
                 + global::A.OTWB.B(16452) + pageNo  .ToString(CultureInfo.InvariantCulture)
                 + global::A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture)
                 ;
        }

        public static string RowFirst(int id, string search = "")
        {
            // Same prefix as ALL. Instead of paging values, it appends one fixed fragment followed
            // by id.
            return global::A.OTWB.B(5722)
                 + SysDataSP
                 + global::A.OTWB.B(16373)
                 + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
                 + global::A.OTWB.B(16392)
                 + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                 + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search)
                 + global::A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture)
                 ;
        }

        public static string RowLast(int id, string search = "")
        {
            // Same as RowFirst except for the fragment placed before id.
            return global::A.OTWB.B(5722)
                 + SysDataSP
                 + global::A.OTWB.B(16373)
                 + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
                 + global::A.OTWB.B(16392)
                 + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                 + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search)
                 + global::A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture)
                 ;
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Same as RowFirst except for the fragment placed before id.
            return global::A.OTWB.B(5722)
                 + SysDataSP
                 + global::A.OTWB.B(16373)
                 + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
                 + global::A.OTWB.B(16392)
                 + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                 + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search)
                 + global::A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture)
                 ;
        }

        public static string RowNext(int id, string search = "")
        {
            // Same as RowFirst except for the fragment placed before id. The four Row builders
            // differ only in that fragment.
            return global::A.OTWB.B(5722)
                 + SysDataSP
                 + global::A.OTWB.B(16373)
                 + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
                 + global::A.OTWB.B(16392)
                 + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                 + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search)
                 + global::A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture)
                 ;
        }




        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        /// <summary>
        /// ToStringUrlParameters treats values below 1 as having no entry and writes its fixed
        /// fragment instead.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int AddressLocationFK { get { return _AddressLocationFK; } set { _AddressLocationFK = value; } }
        /// <summary>
        /// Setting this does not reset the cached CustomerCustomerFK.
        /// </summary>
        public int CustomerFK { get { return _CustomerFK; } set { _CustomerFK = value; } }
        public DateTime DateStarted { get { return _DateStarted; } set { _DateStarted = value; } }
        public DateTime? DateStopped { get { return _DateStopped; } set { _DateStopped = value; } }
        public string ResidencyID { get { return _ResidencyID; } set { _ResidencyID = value; } }
        /// <summary>
        /// Static and shared by every instance and every command builder. If it is never set it is
        /// null, and the concatenation then inserts nothing in its place.
        /// </summary>
        public static string SysDataSP { get; set; }
        /// <summary>
        /// Auto-property with no column field behind it. None of the text forms include it.
        /// </summary>
        public string Name { get; set; }
    }
}
