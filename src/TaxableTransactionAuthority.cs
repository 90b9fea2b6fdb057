/*
 * Maps a row of the dbo tbTaxableTransactionAuthority table, which links a TaxableTransaction to a
 * TaxAuthority, and builds text forms and paging command strings for it. ToStringUrlParameters
 * builds every text form; the other three only swap or strip fragments in its output. The two
 * parent properties load their rows through DTO on first read and cache them, and
 * ToStringUrlParameters nests their own forms when withParents is true. The static command
 * builders share SysDataSP and read the current user and session.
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
    [Table("tbTaxableTransactionAuthority", Schema = "dbo")]
    public partial class TaxableTransactionAuthority
    {
        // ——— Properties Models
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int              _EntryID;
        /// <summary>
        /// Key of the parent TaxableTransaction. Below 1 means there is no parent, so it is left
        /// out of the text forms and the parent property returns null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int              _TaxableTransactionFK;
        /// <summary>
        /// Key of the parent TaxAuthority, with the same rule for values below 1.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int              _TaxAuthorityFK;
        /// <summary>
        /// Null or empty is written as a fixed absent fragment. Otherwise the text is inserted as
        /// it is.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string           _ReportingFormUrl;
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
        /// Read-only properties with no backing field. Each read calls A.OTWB.B again.
        /// </summary>
        public string _ModelName      => global::A.OTWB.B(615560);
        public string _TableName      => global::A.OTWB.B(615615);
        public string _SelectSQL      => global::A.OTWB.B(615674);
        /// <summary>The table (as _TableName), which CRUD.TaxableTransaction.cs writes its rows to.</summary>
        public static string TABLE => new TaxableTransactionAuthority()._TableName;

        /// <summary>
        /// Static, so one value is shared by all instances.
        /// </summary>
        private static string _AppName = global::A.OTWB.B(616076);

        /// <summary>
        /// Takes the form without parents and applies two fragment swaps, then removes the
        /// per-value closing fragment. Each Replace acts on the previous result, so the order
        /// matters.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false)
                  .Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394))
                  .Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419))
                  .Replace(global::A.OTWB.B(6461) , "");
        }
        /// <summary>
        /// Includes parents by default, so each parent's own form is nested inside this one. After
        /// the two swaps that ToString also makes, it swaps three further fragments and keeps the
        /// per-value closing fragments.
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
        /// Writes the columns between a fixed opening and closing string. An absent value gets a
        /// fixed fragment; absent means EntryID below 1, a null nullable, or a null or empty
        /// string. A present value is written as a label, the value and a closing fragment. Foreign
        /// keys below 1 add nothing.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Values use ToString() with the current culture and are not escaped. Example: with
            // TaxAuthorityFK 3 and withParents false, the output holds a label, then 3, then a
            // closing fragment. With withParents true it holds another label, then the
            // TaxAuthority's own ToStringUrlParameters(true), then a different closing fragment.
            return  global::A.OTWB.B(8419)
                  + (EntryID                  < 1   ? global::A.OTWB.B(15109) : (global::A.OTWB.B(15084) + EntryID.ToString() + global::A.OTWB.B(6461)))
                  + (TaxableTransactionFK     < 1   ? ""        : (!withParents ? (global::A.OTWB.B(615771) + TaxableTransactionFK.ToString() + global::A.OTWB.B(6461)) 
                                                                                                  : (global::A.OTWB.B(615822) +
                                                                                                     TaxableTransactionTaxableTransactionFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607) )
                                                                                       ))
                                                     
                  + (TaxAuthorityFK           < 1   ? ""        : (!withParents ? (global::A.OTWB.B(236778) + TaxAuthorityFK.ToString() + global::A.OTWB.B(6461)) 
                                                                                                  : (global::A.OTWB.B(236817) +
                                                                                                     TaxAuthorityTaxAuthorityFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607) )
                                                                                       ))
                   
                  + (string.IsNullOrEmpty(ReportingFormUrl) ? global::A.OTWB.B(615916) : (global::A.OTWB.B(615873) + ReportingFormUrl + global::A.OTWB.B(6461)))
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
        /// Removes the opening, the closing and the per-value closing fragments from the form
        /// without parents, leaving labels and values joined.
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


        [ForeignKey("TaxableTransactionFK")]
        [InverseProperty("TaxableTransactionAuthorityTaxableTransactionFKs")]
        public virtual TaxableTransaction TaxableTransactionTaxableTransactionFK
        {
            // Returns null with no lookup when TaxableTransactionFK is below 1. Otherwise it
            // returns the cached row, or the first row from DTO.TaxableTransaction_X called with a
            // fixed fragment plus the key. If nothing is found the cache stays null and the next
            // read queries again.
            get 
            { 
                return TaxableTransactionFK < 1 ? null : _TaxableTransactionTaxableTransactionFK ?? 
                      (_TaxableTransactionTaxableTransactionFK = DTO.TaxableTransaction_X(global::A.OTWB.B(615961) + TaxableTransactionFK.ToString()).FirstOrDefault());  
            }
        }                                                
        /// <summary>
        /// Cache behind TaxableTransactionTaxableTransactionFK. It is not cleared when
        /// TaxableTransactionFK changes.
        /// </summary>
        TaxableTransaction  _TaxableTransactionTaxableTransactionFK;


        [ForeignKey("TaxAuthorityFK")]
        [InverseProperty("TaxableTransactionAuthorityTaxAuthorityFKs")]
        public virtual TaxAuthority TaxAuthorityTaxAuthorityFK
        {
            // Same pattern for the TaxAuthority parent: a key below 1 gives null, otherwise it
            // returns the cached row or the first row from DTO.TaxAuthority_X.
            get 
            { 
                return TaxAuthorityFK < 1 ? null : _TaxAuthorityTaxAuthorityFK ?? 
                      (_TaxAuthorityTaxAuthorityFK = DTO.TaxAuthority_X(global::A.OTWB.B(237041) + TaxAuthorityFK.ToString()).FirstOrDefault());  
            }
        }                                                
        /// <summary>
        /// Cache behind TaxAuthorityTaxAuthorityFK. Null means not loaded yet or not found.
        /// </summary>
        TaxAuthority        _TaxAuthorityTaxAuthorityFK;





        // ——— SP
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Builds a command string without running it. The string is a fixed start, then
            // SysDataSP, then the session's user entry ID and session ID (each with the same
            // fallback), then the search text passed through MyCode.Utils.valNull, then the page
            // number and size written with InvariantCulture. Example: ALL("x", 1, 25) ends with
            // the page fragment and 1, then the size fragment and 25.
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
            // Same prefix as ALL. Instead of paging values, it appends a fixed fragment followed
            // by id in InvariantCulture.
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
            // differ only there.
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
        /// Values below 1 are written by ToStringUrlParameters as the fixed no-entry fragment.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string ReportingFormUrl { get { return _ReportingFormUrl; } set { _ReportingFormUrl = value; } }
        /// <summary>
        /// Static, so it is shared by every instance and by all the command builders. If it is
        /// unset it is null and adds nothing to the command.
        /// </summary>
        public static string SysDataSP { get; set; }
        /// <summary>
        /// Setting this leaves any TaxAuthority already cached in place.
        /// </summary>
        public int TaxAuthorityFK { get { return _TaxAuthorityFK; } set { _TaxAuthorityFK = value; } }
        /// <summary>
        /// Setting this leaves any TaxableTransaction already cached in place.
        /// </summary>
        public int TaxableTransactionFK { get { return _TaxableTransactionFK; } set { _TaxableTransactionFK = value; } }
        /// <summary>
        /// Auto-property with no column field. It is not part of any text form.
        /// </summary>
        public string Name { get; set; }
    }
}
