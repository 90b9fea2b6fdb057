/*
 * Maps one mandate row of the dbo table tbBankAccountMandate: the account link, a maximum amount,
 * per-period flags and audit columns, each kept in a private field behind a plain property.
 * ToStringUrlParameters is the one builder of the text form, and ToString, ToStringJson and
 * ToStringUrl each run Replace calls over its output. The related CustomerBankAccount is loaded on
 * demand through DTO and cached on the instance, while child BankAccountMandateClass rows are
 * requested by this row's EntryID. Static methods build command strings from the shared SysDataSP,
 * the current session's user and session values, search text, and paging or row-id arguments.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table(name: "tbBankAccountMandate", Schema = "dbo")]
    public partial class BankAccountMandate
    {

        /// <summary>
        /// Each of these three is computed on every read from a fixed argument to global::A.OTWB.B
        /// and has no setter, so they cannot differ between instances.
        /// </summary>
        public string _ModelName { get  { return global::A.OTWB.B(275912); } }
        public string _TableName { get { return global::A.OTWB.B(275949); } }
        public string _SelectSQL { get { return global::A.OTWB.B(275990); } }

        /// <summary>
        /// Static, so every instance and the ALL and Row methods share one value.
        /// BankAccountMandate_Search sets up its own separate field from the same argument.
        /// </summary>
        private static string _SysDataSP = global::A.OTWB.B(276296);


#region "Properties"
        #region "Getters/Setters Private"

        // EntryID
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _EntryID;
        // CustomerBankAccountFK
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _CustomerBankAccountFK;
        // MaxAmount
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal _MaxAmount;
        // IsPerTransaction
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _IsPerTransaction;
        // IsPerDay
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _IsPerDay;
        // IsPerWeek
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _IsPerWeek;
        // IsPerMonth
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _IsPerMonth;
        // IsPerYear
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _IsPerYear;
        // CreatedBy
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CreatedBy;
        // CreatedOn
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _CreatedOn;
        // UpdatedBy
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _UpdatedBy;
        // UpdatedOn
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _UpdatedOn;
        // IsDeleted
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _IsDeleted;
        // SysRowVersion
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private long _SysRowVersion;
        // SysRef
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _SysRef;

        /// <summary>
        /// Cache for CustomerBankAccountCustomerBankAccountFK; stays null until a lookup returns a
        /// row.
        /// </summary>
        private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;
        #endregion
        #region "Getters/Setters"

        #region Foreign Keys so you can get the full table

        	// Foreign Keys so you can get the full table
        [ForeignKey("CustomerBankAccountFK")]
        [InverseProperty("BankAccountMandateCustomerBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            get
            {
                // An FK below 1 returns null at once, with no lookup. Otherwise the cached account
                // is returned. DTO.CustomerBankAccount_X is called only while the cache is null,
                // with a filter ending in the FK digits, and its first result is stored and
                // returned. If that call yields no row the cache stays null, so every later read
                // repeats the lookup.
                return CustomerBankAccountFK < 1 ? null : _CustomerBankAccountCustomerBankAccountFK ?? 
                       (_CustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X(global::A.OTWB.B(22075) + CustomerBankAccountFK.ToString()).FirstOrDefault());
            }
        }

        #endregion

        #endregion
        #endregion

        #region "Required Code for Web API"

        // Enable changes to the default intellisense on string listings
        public override string ToString()
        {
            // Uses the form without parents, so ToString never starts the account lookup. The last
            // Replace removes every B(6461) piece, which ToStringUrlParameters appends after most
            // field values.
            return ToStringUrlParameters().Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(6461), ""); 
        }

        /// <summary>
        /// This is designed for the intellisense on a drop down.
        /// </summary>
        /// <returns></returns>
        public string ToStringJson(bool withParents=true)
        {
            // withParents defaults to true here, unlike in ToStringUrlParameters, so the nested
            // account text is included and one DTO lookup may run. The five Replace calls run in
            // order, each on the previous result, so changing their order can change the output.
            return ToStringUrlParameters(withParents).Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900)).Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604)).Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079)); 
        }

        /// <summary>
        /// The is the necessary part of the ToString and ToStringJSON
        /// </summary>
        /// <returns></returns>
        public string ToStringUrlParameters(bool withParents=false)
        {
            // The output opens with the B(8419) piece and closes with B(16224), and most field
            // pieces end with B(6461). Sentinels pick the case. EntryID or MaxAmount below 1
            // writes a fixed piece without the value, so MaxAmount 0.50m renders like 0.
            // CustomerBankAccountFK below 1 writes nothing. Null audit fields and a null or empty
            // SysRef write their own fixed pieces. The five flags, IsDeleted and SysRowVersion are
            // always written. With withParents true and an FK of at least 1, the referenced
            // account must exist, because its own ToStringUrlParameters is called.
            return global::A.OTWB.B(8419) + (EntryID < 1 ? global::A.OTWB.B(15109) :     global::A.OTWB.B(15084) + EntryID.ToString() + global::A.OTWB.B(6461) ) + (CustomerBankAccountFK < 1 ? "" : !withParents ? global::A.OTWB.B(21307) + CustomerBankAccountFK.ToString() + global::A.OTWB.B(6461)
        : global::A.OTWB.B(21360) + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607) ) + (MaxAmount < 1m ? global::A.OTWB.B(276098) :     global::A.OTWB.B(276069) + MaxAmount.ToString() + global::A.OTWB.B(6461) ) + global::A.OTWB.B(276129) + IsPerTransaction.ToString() + global::A.OTWB.B(276172) + IsPerDay.ToString() + global::A.OTWB.B(276201) + IsPerWeek.ToString() + global::A.OTWB.B(276232) + IsPerMonth.ToString() + global::A.OTWB.B(276265) + IsPerYear.ToString() + global::A.OTWB.B(6461) + (CreatedBy == null ? global::A.OTWB.B(15897) :     global::A.OTWB.B(15868) + CreatedBy.ToString() + global::A.OTWB.B(6461) ) + (CreatedOn == null ? global::A.OTWB.B(15957) :     global::A.OTWB.B(15928) + CreatedOn.ToString() + global::A.OTWB.B(6461) ) + (UpdatedBy == null ? global::A.OTWB.B(16017) :     global::A.OTWB.B(15988) + UpdatedBy.ToString() + global::A.OTWB.B(6461) ) + (UpdatedOn == null ? global::A.OTWB.B(16077) :     global::A.OTWB.B(16048) + UpdatedOn.ToString() + global::A.OTWB.B(6461) ) + global::A.OTWB.B(16108) + IsDeleted.ToString() + global::A.OTWB.B(16137) + SysRowVersion.ToString() + global::A.OTWB.B(6461) + (string.IsNullOrEmpty(SysRef) ? global::A.OTWB.B(16199) :     global::A.OTWB.B(16176) + SysRef + global::A.OTWB.B(6461) ) + global::A.OTWB.B(16224) ;
        }

        public string ToStringUrl()
        {
            // Removes the opening, closing and B(6461) pieces from the form without parents, so it
            // never reads the account property.
            return ToStringUrlParameters(false).Replace(global::A.OTWB.B(8419), "").Replace(global::A.OTWB.B(16224), "").Replace(global::A.OTWB.B(6461), ""); 
        }

#endregion

#region "Functions/Sub Procedures"

#region "Foreign Keys in Child Classes"

#region "BankAccountMandateClassBankAccountMandateFKs"
        // ApiController Lookup Function for BankAccountMandateClass
        ///<summary>
        /// The Foreign Key is found in the class BankAccountMandateClass
        /// under the field named BankAccountMandateClassBankAccountMandateFKs
        /// </summary>
        public virtual async Task<ICollection<BankAccountMandateClass>> BankAccountMandateClassBankAccountMandateFKs(string sqlFilter="")
        {
            // The filter is built from this row's EntryID alone. An unsaved row with EntryID 0
            // still makes the call, with 0.
            return await DTO.BankAccountMandateClass(global::A.OTWB.B(22173) + EntryID.ToString());
        }
#endregion
#endregion

        /// <summary>
        /// Builds the paged-list string. pageNo and pageSize are written as given, with no check
        /// for zero or negative values. The defaults append 1 and 25.
        /// </summary>
        public static string ALL(string search = "",  int pageNo=1, int pageSize=25)
        {
            // The pieces go in this order: fixed prefix, the static SysDataSP, the session user
            // entry ID, the session ID, the search text passed through Utils.valNull, then page
            // number and page size. InvariantCulture keeps those digits independent of the request
            // culture.
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + global::A.OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        // Need to be sure the SQL is sorted!!!
        public static string RowFirst(int id, string search = "")
        {
            // Uses the same prefix as ALL up to the search text, then ends with the B(16506) piece
            // and the id in place of paging values. RowLast, RowPrevious and RowNext differ only
            // in that final piece.
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        // Need to be sure the SQL is sorted!!!
        public static string RowLast(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        // Need to be sure the SQL is sorted!!!
        public static string RowPrevious(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        // Need to be sure the SQL is sorted!!!
        public static string RowNext(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        /// <summary>
        /// A value below 1 means no account: the lookup property returns null and
        /// ToStringUrlParameters leaves the field out.
        /// </summary>
        public int CustomerBankAccountFK { get { return _CustomerBankAccountFK; } set { _CustomerBankAccountFK = value; } }
        /// <summary>
        /// Below 1 it is rendered as a fixed piece without the number, but the child lookup uses
        /// the value as it is.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public bool IsPerDay { get { return _IsPerDay; } set { _IsPerDay = value; } }
        public bool IsPerMonth { get { return _IsPerMonth; } set { _IsPerMonth = value; } }
        public bool IsPerTransaction { get { return _IsPerTransaction; } set { _IsPerTransaction = value; } }
        public bool IsPerWeek { get { return _IsPerWeek; } set { _IsPerWeek = value; } }
        public bool IsPerYear { get { return _IsPerYear; } set { _IsPerYear = value; } }
        /// <summary>
        /// Any amount below 1 is rendered without its value by ToStringUrlParameters.
        /// </summary>
        public decimal MaxAmount { get { return _MaxAmount; } set { _MaxAmount = value; } }
        /// <summary>
        /// Static wrapper over _SysDataSP. Setting it changes the value that ALL and the Row
        /// methods use for every later caller in the process.
        /// </summary>
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
}
