/*
 * Holds one row of the membership category table and builds the SQL text that the rest of the
 * program runs to read such rows. The plain fields are exposed through properties at the end of
 * the class. The three parent rows (category type, currency, fee frequency) are loaded lazily
 * through the DTO helpers and cached in private fields. The ToString family all start from
 * ToStringUrlParameters and only trim or escape its output differently. Static builders such as
 * ALL and RowNext return EXECUTE strings for the shared SysDataSP procedure without running them.
 */
using System.Linq;
namespace ErpWeb.Services.Models
{

    /// <summary>
    /// Model Class for the Table tbMembershipCategory
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table(name: "tbMembershipCategory", Schema = "dbo")]
    public partial class MembershipCategory
    {
        /// <summary>
        /// Backing field for EntryID; the serializers treat values below 1 as a row that has not
        /// been saved yet.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _EntryID;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _MembershipCategoryTypeFK;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? _MembershipFee;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CurrencyFK;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _MembershipFeeFrequencyFK;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime _StartDate;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _EndDate;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> _CreatedBy;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _CreatedOn;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> _UpdatedBy;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _UpdatedOn;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

        /// <summary>
        /// Kept as a long and written out verbatim by ToStringUrlParameters; nothing in this class
        /// changes it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long _SysRowVersion;       

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SysRef;

        /// <summary>
        /// Cache for the lazily loaded parent rows. Each stays null until its getter first finds a
        /// row, and it is kept for the life of the instance.
        /// </summary>
        private MembershipCategoryType _MembershipCategoryTypeMembershipCategoryTypeFK;
        private Currency _CurrencyCurrencyFK;
        private Frequency _FrequencyMembershipFeeFrequencyFK;        

        /// <summary>
        /// Static, so replacing it through SysDataSP changes the procedure named by every builder
        /// below at once.
        /// </summary>
        private static string _SysDataSP = "dbo.pSysData";
                
        /// <summary>
        /// Fixed metadata strings: the model name, the qualified table name and the statement that
        /// selects rows for this model.
        /// </summary>
        public string _ModelName { get { return "MembershipCategory"; } }
        public string _TableName { get { return "dbo.tbMembershipCategory"; } }
        public string _SelectSQL { get { return "EXECUTE dbo.pMembershipCategory_X"; } }

		/// <summary>
        /// Returns a String that represents the current Object.
        /// </summary>
        /// <returns>String</returns>
        public override string ToString()
		{
		    // Uses the flat form (withParents false), tightens the brace padding and drops every
		    // "&amp;" from the text.
		    return ToStringUrlParameters(false).Replace("{ ", "{").Replace(" }", "}").Replace("&amp;", "");
		}

        /// <summary>
        /// Returns a Json String that represents the current Object.
        /// </summary>
        /// <param name="withParents">Including Parents When Creating Json</param>
        /// <returns>String</returns>
        public string ToStringJson(bool withParents = true)
        {
            // Builds on the parent-expanded form by default. It removes the padding after "{", ":"
            // and "," and before "}", then escapes single quotes as \'. For example "{ EntryID:5,
            // SysRef:A'B, }" becomes "{EntryID:5,SysRef:A\'B,}".
            return ToStringUrlParameters(withParents)
                .Replace("{ ", "{")
                .Replace(" }", "}")
                .Replace(": ", ":")
                .Replace(", ", ",")
                .Replace("'", @"\'");
        }
		
		/// <summary>
        /// Returns a Url Parameters String that represents the current Object.
        /// </summary>
        /// <param name="withParents">Including Parents When Creating Url Parameters</param>
        /// <returns>String</returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each column becomes "Name:value,". A nullable column without a value prints
            // "Name:null,", and EntryID below 1 prints "EntryID:null,". The three foreign keys are
            // left out entirely when unset (type key below 1, others null). With withParents set,
            // the parent object's own ToStringUrlParameters output is nested in place of the key,
            // which triggers that parent's lazy load. With withParents false, EntryID 7 and no
            // currency gives "{ EntryID:7,MembershipCategoryTypeFK:3,...".
            return "{ " + (EntryID < 1 ? "EntryID:null," : "EntryID:" + EntryID.ToString() + ",") 
            + (MembershipCategoryTypeFK < 1 ? "" : (withParents ? "MembershipCategoryTypeFK:" + MembershipCategoryTypeMembershipCategoryTypeFK.ToStringUrlParameters(withParents) + "," : "MembershipCategoryTypeFK:" + MembershipCategoryTypeFK.ToString() + ",")) 
            + (MembershipFee == null ? "MembershipFee:null," : "MembershipFee:" + MembershipFee.ToString() + ",") 
            + (CurrencyFK == null ? "" : (withParents ? "CurrencyFK:" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "," : "CurrencyFK:" + CurrencyFK.ToString() + ",")) 
            + (MembershipFeeFrequencyFK == null ? "" : (withParents ? "MembershipFeeFrequencyFK:" + FrequencyMembershipFeeFrequencyFK.ToStringUrlParameters(withParents) + "," : "MembershipFeeFrequencyFK:" + MembershipFeeFrequencyFK.ToString() + ",")) 
            + "StartDate:" + StartDate.ToString() + "," 
            + (EndDate == null ? "EndDate:null," : "EndDate:" + EndDate.ToString() + ",") 
            + (CreatedBy == null ? "CreatedBy:null," : "CreatedBy:" + CreatedBy.ToString() + ",") 
            + (CreatedOn == null ? "CreatedOn:null," : "CreatedOn:" + CreatedOn.ToString() + ",") 
            + (UpdatedBy == null ? "UpdatedBy:null," : "UpdatedBy:" + UpdatedBy.ToString() + ",") 
            + (UpdatedOn == null ? "UpdatedOn:null," : "UpdatedOn:" + UpdatedOn.ToString() + ",") 
            + "IsDeleted:" + IsDeleted + "," 
            + "SysRowVersion:" + SysRowVersion + "," 
            + (string.IsNullOrEmpty(SysRef) ? "SysRef:null" : "SysRef:" + SysRef + ",")
            + " }";
        }
        
        /// <summary>
        /// Returns a URL Safe Parameters String that represents the current Object.
        /// </summary>
        /// <returns>String</returns>
        public string ToStringUrl()
	    {
	        // Removes the surrounding "{ " and " }" completely rather than tightening them,
	        // leaving only the comma-joined Name:value pairs.
	        return ToStringUrlParameters().Replace("{ ","").Replace(" }","").Replace("&amp;","");
	    }

        #region MembershipCorporateMembershipCategoryFKs
        /// <summary>
        /// An empty sqlFilter runs the default statement, which does not mention this row's
        /// EntryID. Any other value is passed to DTO.MembershipCorporate as the whole command, so
        /// the caller supplies both the procedure and any restriction.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<MembershipCorporate>> MembershipCorporateMembershipCategoryFKs(string sqlFilter = "")
        {
            var sql = sqlFilter == "" ? "EXECUTE dbo.pMembershipCorporate_X NULL" : sqlFilter;
            return await DTO.MembershipCorporate(sql);
        }
        #endregion
                
        #region MembershipNoncorporateMembershipCategoryFKs
        /// <summary>
        /// Same pattern as the corporate list: an empty filter runs the default statement and
        /// anything else replaces it completely.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<MembershipNoncorporate>> MembershipNoncorporateMembershipCategoryFKs(string sqlFilter = "")
        {
            var sql = sqlFilter == "" ? "EXECUTE dbo.pMembershipNoncorporate_X NULL" : sqlFilter;
            return await DTO.MembershipNoncorporate(sql);
        }
        #endregion        
                
        #region MembershipCategoryTypeMembershipCategoryTypeFK
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("MembershipCategoryTypeFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("MembershipCategoryMembershipCategoryTypeFKs")]
        public virtual MembershipCategoryType MembershipCategoryTypeMembershipCategoryTypeFK 
        {
              get
              {
                  // The key is a non-nullable int, so 0 or a negative value means "no parent", and
                  // no query is run.
                  if (MembershipCategoryTypeFK < 1)
                      return null;
                  // The ?? assignment runs the lookup only while the cache is null. If the lookup
                  // finds no row, FirstOrDefault yields null, nothing is cached, and the next read
                  // queries again.
                  return this._MembershipCategoryTypeMembershipCategoryTypeFK ?? (this._MembershipCategoryTypeMembershipCategoryTypeFK = DTO.MembershipCategoryType_X("SELECT * FROM tbMembershipCategoryType WHERE EntryID = " + MembershipCategoryTypeFK).FirstOrDefault());
              }
        }
                
        #endregion
        
        
                
        #region CurrencyCurrencyFK
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("CurrencyFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("MembershipCategoryCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK 
        {
              get
              {
                  // Only null skips the lookup here, so a CurrencyFK of 0 still runs the query. It
                  // most likely finds no row and returns null.
                  if (CurrencyFK == null)
                      return null;
                  // Works like the category type getter: the result is cached on the first hit,
                  // and an empty result is retried on later reads.
                  return this._CurrencyCurrencyFK ?? (this._CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK).FirstOrDefault());
              }
        }
                
        #endregion
        
        
                
        #region FrequencyMembershipFeeFrequencyFK
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("MembershipFeeFrequencyFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("MembershipCategoryMembershipFeeFrequencyFKs")]
        public virtual Frequency FrequencyMembershipFeeFrequencyFK 
        {
              get
              {
                  // Null means no frequency is linked. Otherwise the tbFrequency row is fetched
                  // once and cached in _FrequencyMembershipFeeFrequencyFK.
                  if (MembershipFeeFrequencyFK == null)
                      return null;
                  return this._FrequencyMembershipFeeFrequencyFK ?? (this._FrequencyMembershipFeeFrequencyFK = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID = " + MembershipFeeFrequencyFK).FirstOrDefault());
              }
        }
                
        #endregion
        
        
        public static string ALL(string search="", int pageNo = 1, int pageSize = 25)
        {
          return "EXECUTE " + SysDataSP + " 'MembershipCategory_S', '" + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + "', '" + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") + "', @CountRecords=0, @Search = " + MyCode.Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search="")
        {
          return "EXECUTE " + SysDataSP + " 'MembershipCategory_S', '" + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + "', '" + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") + "', @CountRecords=0, @Search = " + MyCode.Utils.valNull(search) + ", @EntryID_1 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search="")
        {
          return "EXECUTE " + SysDataSP + " 'MembershipCategory_S', '" + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + "', '" + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") + "', @CountRecords=0, @Search = " + MyCode.Utils.valNull(search) + ", @EntryID_2 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search="")
        {
          return "EXECUTE " + SysDataSP + " 'MembershipCategory_S', '" + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + "', '" + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") + "', @CountRecords=0, @Search = " + MyCode.Utils.valNull(search) + ", @EntryID_3 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search="")
        {
          return "EXECUTE " + SysDataSP + " 'MembershipCategory_S', '" + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + "', '" + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") + "', @CountRecords=0, @Search = " + MyCode.Utils.valNull(search) + ", @EntryID_4 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public System.Nullable<int> CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public System.Nullable<System.DateTime> CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        /// <summary>
        /// ToStringUrlParameters writes any value below 1 as null.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        /// <summary>
        /// Static wrapper over _SysDataSP. The setter affects all later calls to the static
        /// builders.
        /// </summary>
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public System.Nullable<int> UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public System.Nullable<System.DateTime> UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CurrencyFK { get { return _CurrencyFK; } set { _CurrencyFK = value; } }
        public System.Nullable<System.DateTime> EndDate { get { return _EndDate; } set { _EndDate = value; } }
        /// <summary>
        /// Values below 1 make the category type getter return null and drop this key from
        /// ToStringUrlParameters.
        /// </summary>
        public int MembershipCategoryTypeFK { get { return _MembershipCategoryTypeFK; } set { _MembershipCategoryTypeFK = value; } }
        public decimal? MembershipFee { get { return _MembershipFee; } set { _MembershipFee = value; } }
        public int? MembershipFeeFrequencyFK { get { return _MembershipFeeFrequencyFK; } set { _MembershipFeeFrequencyFK = value; } }
        public System.DateTime StartDate { get { return _StartDate; } set { _StartDate = value; } }
        // Columns read by BusinessLogic.LoanRepaymentSchedule-MembershipCategory.cs that no file declared.
        public string CategoryName { get; set; }
        public string Entries { get; set; }
        public string Description { get; set; }
    } //MembershipCategory
} // ErpWeb.Services.Models
