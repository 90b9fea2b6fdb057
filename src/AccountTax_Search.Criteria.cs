/*
 * Holds lower (_1) and upper (_2) bounds for an account-tax search and turns them into one command
 * string. The MVC binder fills the nullable properties from the form but, because of the Bind
 * attribute, never SysDataSP, which callers set in code or leave at its default. Search quotes the
 * procedure name and passes the session's user id and session id. It then appends an ISNULL
 * comparison for each bound it reads that is set, so an empty form adds no conditions.
 * GenericCompare on each numeric upper bound asks that it be at least its lower bound.
 */
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class AccountTax_Search
    {
        /// <summary>
        /// Backing fields, hidden from the debugger's variable windows; null means the bound was
        /// left empty, and Search writes nothing for it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _TaxTypeFK_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _TaxAuthorityFK_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _AccountChartFK_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool? _IsDebitTax_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool? _IsCreditTax_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID_2 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _TaxTypeFK_2 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _TaxAuthorityFK_2 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _AccountChartFK_2 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool? _IsDebitTax_2 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool? _IsCreditTax_2 = null;
        /// <summary>
        /// Procedure run by Search unless a caller sets SysDataSP.
        /// </summary>
        string _SysDataSP = "SYSUsers_Select";
        public AccountTax_Search()
        {
        }

		/// <summary>
		/// Start of the EntryID range; the pattern accepts only digits, so a negative value fails
		/// validation.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "EntryID")]
		public int? EntryID_1 {
			get { return _EntryID_1; }
			set {
				_EntryID_1 = value;
			}
		}
		[Display(Name = "TaxTypeFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? TaxTypeFK_1 {
			get { return _TaxTypeFK_1; }
			set {
				_TaxTypeFK_1 = value;
			}
		}
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "TaxAuthorityFK")]
		public int? TaxAuthorityFK_1 {
			get { return _TaxAuthorityFK_1; }
			set {
				_TaxAuthorityFK_1 = value;
			}
		}
		[Display(Name = "AccountChartFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AccountChartFK_1 {
			get { return _AccountChartFK_1; }
			set {
				_AccountChartFK_1 = value;
			}
		}
		/// <summary>
		/// Nullable so the form can leave it unset; when set, it is sent as a lower bound.
		/// </summary>
		[Display(Name = "IsDebitTax")]
		public bool? IsDebitTax_1 {
			get { return _IsDebitTax_1; }
			set {
				_IsDebitTax_1 = value;
			}
		}
		[Display(Name = "IsCreditTax")]
		public bool? IsCreditTax_1 {
			get { return _IsCreditTax_1; }
			set {
				_IsCreditTax_1 = value;
			}
		}
    /// <summary>
    /// End of the EntryID range; GenericCompare fails validation when it is below EntryID_1.
    /// </summary>
    [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "EntryID")]
		public int? EntryID_2 {
			get { return _EntryID_2; }
			set {
				_EntryID_2 = value;
			}
		}
    [GenericCompare(CompareToPropertyName = "TaxTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "TaxTypeFK")]
		public int? TaxTypeFK_2 {
			get { return _TaxTypeFK_2; }
			set {
				_TaxTypeFK_2 = value;
			}
		}
    [GenericCompare(CompareToPropertyName = "TaxAuthorityFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "TaxAuthorityFK")]
		public int? TaxAuthorityFK_2 {
			get { return _TaxAuthorityFK_2; }
			set {
				_TaxAuthorityFK_2 = value;
			}
		}
    [GenericCompare(CompareToPropertyName = "AccountChartFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "AccountChartFK")]
		public int? AccountChartFK_2 {
			get { return _AccountChartFK_2; }
			set {
				_AccountChartFK_2 = value;
			}
		}
    [Display(Name = "IsDebitTax")]
		public bool? IsDebitTax_2 {
			get { return _IsDebitTax_2; }
			set {
				_IsDebitTax_2 = value;
			}
		}
    [Display(Name = "IsCreditTax")]
		public bool? IsCreditTax_2 {
			get { return _IsCreditTax_2; }
			set {
				_IsCreditTax_2 = value;
			}
		}
    /// <summary>
    /// Public setter and private getter: callers can change the procedure, but only Search reads
    /// it.
    /// </summary>
    public string SysDataSP {
      private get {
        return _SysDataSP;
      }
      set {
        _SysDataSP = value;
      }
    }
    /// <summary>
    /// Bracket-quotes each dot-separated part of a procedure name. Each part is trimmed, loses any
    /// leading [ and trailing ], has inner ] doubled and is wrapped again. So dbo.SYSUsers_Select
    /// and [dbo].[SYSUsers_Select] both give [dbo].[SYSUsers_Select], and a]b gives [a]]b]. A null
    /// name is treated as empty and gives [].
    /// </summary>
    private static string QuoteProcedureName(string name)
    {
      string[] parts = (name ?? "").Split('.');
      for (int i = 0; i < parts.Length; i++)
        parts[i] = "[" + parts[i].Trim().TrimStart('[').TrimEnd(']').Replace("]", "]]") + "]";
      return string.Join(".", parts);
    }
    public string Search()
    {  
      // The user and session ids follow @EntryID= and @SessionID= without quotes, each read with
      // an empty default. Each set bound adds and ISNULL(column,0) compared with the bound, so a
      // NULL column counts as 0: TaxTypeFK_1 = 3 makes a row with no TaxTypeFK fail. Booleans
      // reach valNull as True or False, from bool's ToString.
      string w = "exec " + QuoteProcedureName(SysDataSP) + " @EntryID=" + Utils.GetSessionValue (Sessions.UserEntryID, "") + ",@SessionID=" + Utils.GetSessionValue (Sessions.SessionID, "") 
				 + (_EntryID_1==null ? "" : " and ISNULL(EntryID,0) >= " + Utils.valNull(_EntryID_1.ToString(), true))                      
				 + (_EntryID_2==null ? "" : " and ISNULL(EntryID,0) <= " + Utils.valNull(_EntryID_2.ToString(), true))                      
				 + (_TaxTypeFK_1==null ? "" : " and ISNULL(TaxTypeFK,0) >= " + Utils.valNull(_TaxTypeFK_1.ToString(), true))                      
				 + (_TaxTypeFK_2==null ? "" : " and ISNULL(TaxTypeFK,0) <= " + Utils.valNull(_TaxTypeFK_2.ToString(), true))                      
				 + (_TaxAuthorityFK_1==null ? "" : " and ISNULL(TaxAuthorityFK,0) >= " + Utils.valNull(_TaxAuthorityFK_1.ToString(), true))                      
				 + (_TaxAuthorityFK_2==null ? "" : " and ISNULL(TaxAuthorityFK,0) <= " + Utils.valNull(_TaxAuthorityFK_2.ToString(), true))                      
				 + (_AccountChartFK_1==null ? "" : " and ISNULL(AccountChartFK,0) >= " + Utils.valNull(_AccountChartFK_1.ToString(), true))                      
				 + (_AccountChartFK_2==null ? "" : " and ISNULL(AccountChartFK,0) <= " + Utils.valNull(_AccountChartFK_2.ToString(), true))                      
				 + (_IsDebitTax_1==null ? "" : " and ISNULL(IsDebitTax,0) >= " + Utils.valNull(_IsDebitTax_1.ToString(), true))                      
				 + (_IsCreditTax_1==null ? "" : " and ISNULL(IsCreditTax,0) >= " + Utils.valNull(_IsCreditTax_1.ToString(), true))                      
      ;
			return w;
    }
	}
}
