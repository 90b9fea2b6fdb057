using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Collections;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    #region Model TaxTransTaxNubans
    /// <summary>
    /// This model represent the search input parameters of the data entity properties.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxTransTaxNuban_Search
    {
        #region Constructors and core methods

        public TaxTransTaxNuban_Search()
        {
        }
    
        /// <summary>
        /// This method is used to build the search string, which make use of the search parameters of the TaxTransTaxNuban class
        /// </summary>
        /// <returns>The search string</returns>
        public string Search()
        {
            // A criterion is written only when its nullable value is set, or when its string is
            // not null. An empty Notes_1 is still sent. Session values are read at call time.
            return "{\n" +
    		@"""sysDataSP"": """ + this.SysDataSP + @""",\n" +
    		@"""sysUserEntryName"": """ + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @""",\n" +
    		@"""sessionID"": """ + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @""",\n" +
    		(!this.EntryID_1.HasValue ? "" : @"""entryID_1"": " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true) + @",\n") +
    		(!this.EntryID_2.HasValue ? "" : @"""entryID_2"": " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true) + @",\n") +
    		(!this.TaxTransTaxTypeFK_1.HasValue ? "" : @"""taxTransTaxTypeFK_1"": " + ErpWeb.Services.MyCode.Utils.valNull(this.TaxTransTaxTypeFK_1.ToString(), true) + @",\n") +
    		(!this.TaxTransTaxTypeFK_2.HasValue ? "" : @"""taxTransTaxTypeFK_2"": " + ErpWeb.Services.MyCode.Utils.valNull(this.TaxTransTaxTypeFK_2.ToString(), true) + @",\n") +
    		(!this.TaxAuthorityFK_1.HasValue ? "" : @"""taxAuthorityFK_1"": " + ErpWeb.Services.MyCode.Utils.valNull(this.TaxAuthorityFK_1.ToString(), true) + @",\n") +
    		(!this.TaxAuthorityFK_2.HasValue ? "" : @"""taxAuthorityFK_2"": " + ErpWeb.Services.MyCode.Utils.valNull(this.TaxAuthorityFK_2.ToString(), true) + @",\n") +
    		(!this.CbnCode_1.HasValue ? "" : @"""cbnCode_1"": " + ErpWeb.Services.MyCode.Utils.valNull(this.CbnCode_1.ToString(), true) + @",\n") +
    		(!this.CbnCode_2.HasValue ? "" : @"""cbnCode_2"": " + ErpWeb.Services.MyCode.Utils.valNull(this.CbnCode_2.ToString(), true) + @",\n") +
    		(!this.Nuban_1.HasValue ? "" : @"""nuban_1"": " + ErpWeb.Services.MyCode.Utils.valNull(this.Nuban_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + @",\n") +
    		(!this.Nuban_2.HasValue ? "" : @"""nuban_2"": " + ErpWeb.Services.MyCode.Utils.valNull(this.Nuban_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + @",\n") +
    		(this.Notes_1 == null ? "" : @"""notes_1"": " + ErpWeb.Services.MyCode.Utils.valNull(this.Notes_1) + @",\n") + "}";
        }
    
        #endregion
    
        #region Private methods
        
        #region Private properties
        
        /// <summary>
        /// The name of the stored procedure/function for retrieving the data of database
        /// </summary>
        private string _sysDataSP = "uspTaxTransTaxNuban_Select";
        /// <summary>
        /// The ranging from the first row
        /// </summary>
        private System.Nullable<int> _entryID_1;
        /// <summary>
        /// The ranging of the last row
        /// </summary>
        private System.Nullable<int> _entryID_2;
        /// <summary>
        /// The ranging from the first row
        /// </summary>
        private System.Nullable<int> _taxTransTaxTypeFK_1;
        /// <summary>
        /// The ranging of the last row
        /// </summary>
        private System.Nullable<int> _taxTransTaxTypeFK_2;
        /// <summary>
        /// The ranging from the first row
        /// </summary>
        private System.Nullable<int> _taxAuthorityFK_1;
        /// <summary>
        /// The ranging of the last row
        /// </summary>
        private System.Nullable<int> _taxAuthorityFK_2;
        /// <summary>
        /// The ranging from the first row
        /// </summary>
        private System.Nullable<int> _cbnCode_1;
        /// <summary>
        /// The ranging of the last row
        /// </summary>
        private System.Nullable<int> _cbnCode_2;
        /// <summary>
        /// The ranging from the first row
        /// </summary>
        private System.Nullable<decimal> _nuban_1;
        /// <summary>
        /// The ranging of the last row
        /// </summary>
        private System.Nullable<decimal> _nuban_2;
        /// <summary>
        /// TaxTransTaxNubans search criteria for Notes
        /// </summary>
        private string _notes_1;
        /// <summary>
        /// TaxTransTaxNubans search criteria for Notes
        /// </summary>
        private string _notes_2;
        
        #endregion
    
        #region Public properties
        
        /// <summary>
        /// The name of the stored procedure/function for retrieving the data of database
        /// </summary>
        public string SysDataSP
        {
            // The getter is private, so the procedure name can be set from outside but is only
            // read inside Search. It is kept per instance, unlike the static one on
            // TaxTransTaxType.
            private get
            {
                return this._sysDataSP;
            }
            set
            {
                this._sysDataSP = value;
            }
        }

        public System.Nullable<int> EntryID_1
        {
            get
            {
                return this._entryID_1;
            }
            set
            {
                this._entryID_1 = value;
            }
        }

        public System.Nullable<int> EntryID_2
        {
            get
            {
                return this._entryID_2;
            }
            set
            {
                this._entryID_2 = value;
            }
        }

        public System.Nullable<int> TaxTransTaxTypeFK_1
        {
            get
            {
                return this._taxTransTaxTypeFK_1;
            }
            set
            {
                this._taxTransTaxTypeFK_1 = value;
            }
        }

        public System.Nullable<int> TaxTransTaxTypeFK_2
        {
            get
            {
                return this._taxTransTaxTypeFK_2;
            }
            set
            {
                this._taxTransTaxTypeFK_2 = value;
            }
        }

        public System.Nullable<int> TaxAuthorityFK_1
        {
            get
            {
                return this._taxAuthorityFK_1;
            }
            set
            {
                this._taxAuthorityFK_1 = value;
            }
        }

        public System.Nullable<int> TaxAuthorityFK_2
        {
            get
            {
                return this._taxAuthorityFK_2;
            }
            set
            {
                this._taxAuthorityFK_2 = value;
            }
        }

        public System.Nullable<int> CbnCode_1
        {
            get
            {
                return this._cbnCode_1;
            }
            set
            {
                this._cbnCode_1 = value;
            }
        }

        public System.Nullable<int> CbnCode_2
        {
            get
            {
                return this._cbnCode_2;
            }
            set
            {
                this._cbnCode_2 = value;
            }
        }

        public System.Nullable<decimal> Nuban_1
        {
            get
            {
                return this._nuban_1;
            }
            set
            {
                this._nuban_1 = value;
            }
        }

        public System.Nullable<decimal> Nuban_2
        {
            get
            {
                return this._nuban_2;
            }
            set
            {
                this._nuban_2 = value;
            }
        }

        public string Notes_1
        {
            get
            {
                return this._notes_1;
            }
            set
            {
                this._notes_1 = value;
            }
        }

        public string Notes_2
        {
            get
            {
                return this._notes_2;
            }
            set
            {
                this._notes_2 = value;
            }
        }
    
        #endregion
        
        #endregion
    }
    
    #endregion
}

namespace ErpWeb.Services.Models
{
    #region Model TaxTransTaxTypes
    /// <summary>
    /// This is a helper class for JSON serialization/deserialization and provide the URL used until the current item.
    /// This class is used to represent a data entity model called TaxTransTaxType.
    /// </summary>
    [Table("tbTaxTransTaxType", Schema = "dbo")]
    public partial class TaxTransTaxType
    {
        #region Constructors and core methods
        
        public TaxTransTaxType()
        {
        }
    
        /// <summary>
        /// This method is used to build the object properties as a string, including the foreign keys
        /// </summary>
        public override string ToString()
        {
            // Strips every brace and every quote-comma pair from the parameter string, including
            // any brace inside TaxTypeName. For example, "taxTypeName": "VAT",\n becomes
            // "taxTypeName": "VAT\n.
            return this.ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(@""",", "");
        }
        
        /// <summary>
        /// This method is used to build the object properties as a string, including the foreign keys in a JSON format
        /// </summary>
        /// <param name="withParents">If true, it would include also the basic parent lookup tables of the current object</param>
        /// <returns>The data object properties as a JSON string</returns>
        public string ToStringJson(bool withParents = true)
        {
            // The same stripping as ToString, but a quote-comma becomes a comma-space and a
            // quote-colon-space becomes colon-space. For example, "taxRate": 7.50,\n keeps its
            // comma, while "VAT", turns into VAT, with one space.
            return this.ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace(@""",", ", ").Replace(@""": ", ": ");
        }
    
        /// <summary>
        /// This method is used to build the object properties as a string, including the foreign keys
        /// </summary>
        /// <param name="withParents">If true, it would include also the basic parent lookup tables of the current object</param>
        /// <returns>The data object properties as a string</returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // The properties are written in a fixed order, and every line ends in a comma and a
            // newline. The string callers above rely on this, because their Replace calls key on
            // the quote-comma and brace characters produced here.
            return "{" +
    			"\"entryID\": " + (EntryID < 1 ? "0" : EntryID.ToString()) + @",\n" +
    			"\"taxTypeName\": " + (string.IsNullOrEmpty(TaxTypeName) ? "null" : @"""" + TaxTypeName + @"""") + @",\n" +
    			"\"taxRate\": " + (this.TaxRate == null ? "null" : this.TaxRate.ToString()) + @",\n" +
    			"\"isMonthlyInvoiced\": " + IsMonthlyInvoiced.ToString().ToLower() + @",\n" +
    			"\"isAnnualyInvoiced\": " + IsAnnualyInvoiced.ToString().ToLower() + @",\n" +
    			"\"isTransactionBased\": " + IsTransactionBased.ToString().ToLower() + @",\n" +
    			"\"createdBy\": " + (!this.CreatedBy.HasValue ? "null" : this.CreatedBy.ToString()) + @",\n" +
    			"\"createdOn\": " + (!this.CreatedOn.HasValue ? "null" : this.CreatedOn.ToString()) + @",\n" +
    			"\"updatedBy\": " + (!this.UpdatedBy.HasValue ? "null" : this.UpdatedBy.ToString()) + @",\n" +
    			"\"updatedOn\": " + (!this.UpdatedOn.HasValue ? "null" : this.UpdatedOn.ToString()) + @",\n" +
    			"\"isDeleted\": " + IsDeleted.ToString().ToLower() + @",\n" +
    			"\"sysRowVersion\": " + SysRowVersion.ToString() + @",\n" +
    		"}";
        }
        
        /// <summary>
        /// This method is used to build the URL properties of the current TaxTransTaxType object
        /// </summary>
        /// <returns>The data object properties as a string, including the data object parent hierarchy</returns>
        public string ToStringUrl()
        {
            // This is always built from withParents false. Braces and quote-comma pairs are
            // removed exactly as in ToString.
            return this.ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace(@""",", "");
        }
    
        #endregion
        #region Public properties
        
        /// <summary>
        /// This property is used for the UI/HTTP data operations to define the current model name
        /// </summary>
        public string _ModelName
        {
            get
            {
                 return "TaxTransTaxType";
            }
        }
        
        /// <summary>
        /// This property is used for the UI/HTTP data operations to define the current table/view name
        /// </summary>
        public string _TableName
        {
            get
            {
                 return "tbTaxTransTaxType";
            }
        }
        
        /// <summary>
        /// This property is used for the UI/HTTP data operations to define the SQL SELECT statement
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                 // Each nested FOR JSON AUTO subquery returns one JSON text column per type row.
                 // TaxTransTaxDetails and TaxTransTaxNubans are filled from child rows whose
                 // TaxTransTaxTypeFK matches this row's EntryID.
                 return "SELECT *, (SELECT EntryID, TaxTransTaxDetailName, TaxAuthorityFK, EffectiveMonth, EffectiveYear, TaxRate, Amount FROM dbo.tbTaxTransTaxDetails WHERE (TaxTransTaxTypeFK = dbo.tbTaxTransTaxType.EntryID) FOR JSON AUTO) AS TaxTransTaxDetails, (SELECT EntryID, CbnCode, Nuban, Notes FROM dbo.tbTaxTransTaxNuban WHERE (TaxTransTaxTypeFK = dbo.tbTaxTransTaxType.EntryID) FOR JSON AUTO) AS TaxTransTaxNubans FROM dbo.tbTaxTransTaxType";
            }
        }
    
        #endregion
    	#region Navigational properties
    
    	/// <summary>
        /// The collection of the data model - parent/child referential integrity constrained objects
        /// </summary>
        public virtual async Task<ICollection<TaxTransTaxDetails>> TaxTransTaxDetailsTaxTransTaxTypeFKs(string sqlFilter = "")
    	{
    		Logger log = new Logger("TaxTransTaxType.TaxTransTaxDetailsTaxTransTaxTypeFKs");
    
    		try
    		{
    			log.LogDataModel("GetEntity", new { TaxTransTaxTypeFK = this.EntryID }, "");
    
    			// The filter is taken only from this.EntryID. An EntryID of 0 asks for rows with
    			// TaxTransTaxTypeFK 0.
    			string uri = $"odata/{Constants.ErpDbName()}/TaxTransTaxDetails/Default.GetTaxTransTaxDetailsListBasedOnWhereClause?$filter=(TaxTransTaxTypeFK eq {this.EntryID})";
    
    			var results = await Utils.GetHttpDataService(uri, log);
    
    			// A null response, or one with no "value" member, yields an empty list rather than
    			// null.
    			return results?["value"]?.ToObject<ICollection<TaxTransTaxDetails>>() ?? new List<TaxTransTaxDetails>();
    		}
    		catch (Exception ex)
    		{
    			// Any failure is logged and then turned into an empty list, so callers see the
    			// same result for a failure as for no child rows.
    			log.LogError(ex.GetExceptionMessages());
    			return new List<TaxTransTaxDetails>();
    		}
    	}
    	
    	/// <summary>
        /// The collection of the data model - parent/child referential integrity constrained objects
        /// </summary>
        public virtual async Task<ICollection<TaxTransTaxNuban>> TaxTransTaxNubanTaxTransTaxTypeFKs(string sqlFilter = "")
    	{
    		Logger log = new Logger("TaxTransTaxType.TaxTransTaxNubanTaxTransTaxTypeFKs");
    
    		try
    		{
    			log.LogDataModel("GetEntity", new { TaxTransTaxTypeFK = this.EntryID }, "");
    
    			// The filter is taken only from this.EntryID, just as for the tax details.
    			string uri = $"odata/{Constants.ErpDbName()}/TaxTransTaxNuban/Default.GetTaxTransTaxNubanListBasedOnWhereClause?$filter=(TaxTransTaxTypeFK eq {this.EntryID})";
    
    			var results = await Utils.GetHttpDataService(uri, log);
    
    			// A null response, or one with no "value" member, yields an empty list rather than
    			// null.
    			return results?["value"]?.ToObject<ICollection<TaxTransTaxNuban>>() ?? new List<TaxTransTaxNuban>();
    		}
    		catch (Exception ex)
    		{
    			// Any failure is logged and then turned into an empty list, so callers see the
    			// same result for a failure as for no bank account rows.
    			log.LogError(ex.GetExceptionMessages());
    			return new List<TaxTransTaxNuban>();
    		}
    	}
    
    	#endregion

        #region Stored procedure requests

        /// <summary>
        /// The name of the stored procedure/function for retrieving the data of database
        /// </summary>
        private static string _sysDataSP = "uspTaxTransTaxType_Select";

        /// <summary>
        /// The name of the stored procedure/function for retrieving the data of database
        /// </summary>
        public static string SysDataSP
        {
            // The getter is private, so only this class reads the procedure name. Because the
            // backing field is static, setting it changes the procedure for every later request in
            // the process.
            private get
            {
                return _sysDataSP;
            }
            set
            {
                _sysDataSP = value;
            }
        }

        /// <summary>
        /// This method is used to build the request string for a page of rows
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Session values are read when the call is made, so the request carries the current
            // user's entry and session IDs. pageNo and pageSize are passed through without range
            // checks. With the defaults, the request asks for page 1 with 25 rows.
            return "{\n" +
    		@"""sysDataSP"": """ + SysDataSP + @""",\n" +
    		@"""sysUserEntryName"": """ + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @""",\n" +
    		@"""sessionID"": """ + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @""",\n" +
    		@"""search"": " + ErpWeb.Services.MyCode.Utils.valNull(search) + @",\n" +
    		@"""pageNo"": " + pageNo.ToString(CultureInfo.InvariantCulture) + @",\n" +
    		@"""pageSize"": " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// This method is used to build the request string for the first row
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            // This request differs from the other row requests only in its last key, rowFirst. The
            // stored procedure chooses the row based on which key is present.
            return "{\n" +
    		@"""sysDataSP"": """ + SysDataSP + @""",\n" +
    		@"""sysUserEntryName"": """ + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @""",\n" +
    		@"""sessionID"": """ + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @""",\n" +
    		@"""search"": " + ErpWeb.Services.MyCode.Utils.valNull(search) + @",\n" +
    		@"""rowFirst"": " + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// This method is used to build the request string for the last row
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            // The last key is rowLast. The id is written with InvariantCulture, so it never
            // carries group separators.
            return "{\n" +
    		@"""sysDataSP"": """ + SysDataSP + @""",\n" +
    		@"""sysUserEntryName"": """ + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @""",\n" +
    		@"""sessionID"": """ + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @""",\n" +
    		@"""search"": " + ErpWeb.Services.MyCode.Utils.valNull(search) + @",\n" +
    		@"""rowLast"": " + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// This method is used to build the request string for the previous row
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            // The last key is rowPrevious. The id is the row that the move starts from.
            return "{\n" +
    		@"""sysDataSP"": """ + SysDataSP + @""",\n" +
    		@"""sysUserEntryName"": """ + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @""",\n" +
    		@"""sessionID"": """ + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @""",\n" +
    		@"""search"": " + ErpWeb.Services.MyCode.Utils.valNull(search) + @",\n" +
    		@"""rowPrevious"": " + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// This method is used to build the request string for the next row
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            // The last key is rowNext. The id is the row that the move starts from.
            return "{\n" +
    		@"""sysDataSP"": """ + SysDataSP + @""",\n" +
    		@"""sysUserEntryName"": """ + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @""",\n" +
    		@"""sessionID"": """ + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @""",\n" +
    		@"""search"": " + ErpWeb.Services.MyCode.Utils.valNull(search) + @",\n" +
    		@"""rowNext"": " + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion
    
        #region Private fields
        /// <summary>
        /// The integer entity row identifier generated by the database server and the primary key of this data entity
        /// </summary>
        private int _entryID;
        /// <summary>
        /// The Tax name according to Tax type
        /// </summary>
        private string _taxTypeName;
        /// <summary>
        /// The current Value Added Tax rate
        /// </summary>
        private System.Nullable<decimal> _taxRate;
        /// <summary>
        /// If checked this entry will be used for monthly invoice
        /// </summary>
        private bool _isMonthlyInvoiced;
        /// <summary>
        /// If checked this entry will be used for annual invoice
        /// </summary>
        private bool _isAnnualyInvoiced;
        /// <summary>
        /// If checked this entry will be accounted despite the amount
        /// </summary>
        private bool _isTransactionBased;
        /// <summary>
        /// The foreign key - Identifier of the user who created this change
        /// </summary>
        private System.Nullable<int> _createdBy;
        /// <summary>
        /// The date when this change was recorded
        /// </summary>
        private System.Nullable<System.DateTime> _createdOn;
        /// <summary>
        /// The foreign key - Identifier of the user who made the last change
        /// </summary>
        private System.Nullable<int> _updatedBy;
        /// <summary>
        /// The date when the last change was recorded
        /// </summary>
        private System.Nullable<System.DateTime> _updatedOn;
        /// <summary>
        /// Checked, if the current row entry is marked as deleted by a user, otherwise it is not checked
        /// </summary>
        private bool _isDeleted;
        /// <summary>
        /// The database record version indicator, that increments automatically everytime when a record/row is updated
        /// </summary>
        private long _sysRowVersion;
        #endregion
        #region Public properties
        /// <summary>
        /// EntryID is a non-nullable int, so an unset key reads as 0. The serializers treat any
        /// value below 1 as 0.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.Column("EntryID", TypeName="int")]
        [Required(AllowEmptyStrings = true)]
        public int EntryID
        {
            get
            {
                return this._entryID;
            }
            set
            {
                this._entryID = value;
            }
        }
    
        /// <summary>
        /// A TaxTypeName longer than 50 characters fails StringLength validation. The nvarchar(50)
        /// column holds the same limit.
        /// </summary>
        [StringLength(50)]
        [System.ComponentModel.DataAnnotations.Schema.Column("TaxTypeName", TypeName="nvarchar(50)")]
        [Required(AllowEmptyStrings = true)]
        public string TaxTypeName
        {
            get
            {
                return this._taxTypeName;
            }
            set
            {
                this._taxTypeName = value;
            }
        }
    
        /// <summary>
        /// The decimal(12, 2) column keeps two decimal places. A null value is written as the
        /// literal null.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.Column("TaxRate", TypeName="decimal(12, 2)")]
        public System.Nullable<decimal> TaxRate
        {
            get
            {
                return this._taxRate;
            }
            set
            {
                this._taxRate = value;
            }
        }
    
        [System.ComponentModel.DataAnnotations.Schema.Column("IsMonthlyInvoiced", TypeName="bit")]
        [Required(AllowEmptyStrings = true)]
        public bool IsMonthlyInvoiced
        {
            get
            {
                return this._isMonthlyInvoiced;
            }
            set
            {
                this._isMonthlyInvoiced = value;
            }
        }
    
        [System.ComponentModel.DataAnnotations.Schema.Column("IsAnnualyInvoiced", TypeName="bit")]
        [Required(AllowEmptyStrings = true)]
        public bool IsAnnualyInvoiced
        {
            get
            {
                return this._isAnnualyInvoiced;
            }
            set
            {
                this._isAnnualyInvoiced = value;
            }
        }
    
        [System.ComponentModel.DataAnnotations.Schema.Column("IsTransactionBased", TypeName="bit")]
        [Required(AllowEmptyStrings = true)]
        public bool IsTransactionBased
        {
            get
            {
                return this._isTransactionBased;
            }
            set
            {
                this._isTransactionBased = value;
            }
        }
    
        [System.ComponentModel.DataAnnotations.Schema.Column("CreatedBy", TypeName="int")]
        public System.Nullable<int> CreatedBy
        {
            get
            {
                return this._createdBy;
            }
            set
            {
                this._createdBy = value;
            }
        }
    
        [System.ComponentModel.DataAnnotations.Schema.Column("CreatedOn", TypeName="datetime")]
        public System.Nullable<System.DateTime> CreatedOn
        {
            get
            {
                return this._createdOn;
            }
            set
            {
                this._createdOn = value;
            }
        }
    
        [System.ComponentModel.DataAnnotations.Schema.Column("UpdatedBy", TypeName="int")]
        public System.Nullable<int> UpdatedBy
        {
            get
            {
                return this._updatedBy;
            }
            set
            {
                this._updatedBy = value;
            }
        }
    
        [System.ComponentModel.DataAnnotations.Schema.Column("UpdatedOn", TypeName="datetime")]
        public System.Nullable<System.DateTime> UpdatedOn
        {
            get
            {
                return this._updatedOn;
            }
            set
            {
                this._updatedOn = value;
            }
        }
    
        [System.ComponentModel.DataAnnotations.Schema.Column("IsDeleted", TypeName="bit")]
        [Required(AllowEmptyStrings = true)]
        public bool IsDeleted
        {
            get
            {
                return this._isDeleted;
            }
            set
            {
                this._isDeleted = value;
            }
        }
    
        /// <summary>
        /// SysRowVersion is written out as it stands in ToStringUrlParameters, including the value
        /// 0 on a new object.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.Column("SysRowVersion", TypeName="bigint")]
        [Required(AllowEmptyStrings = true)]
        public long SysRowVersion
        {
            get
            {
                return this._sysRowVersion;
            }
            set
            {
                this._sysRowVersion = value;
            }
        }
        #endregion
    }
    #endregion
}


namespace ErpWeb.Services.Models
{
    #region Model TaxTransTaxTypes search
    /// <summary>
    /// This model represent the search input parameters of the data entity properties.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxTransTaxType_Search
    {
        #region Constructors and core methods

        public TaxTransTaxType_Search()
        {
        }
    
        /// <summary>
        /// This method is used to build the search string, which make use of the search parameters of the TaxTransTaxType class
        /// </summary>
        /// <returns>The search string</returns>
        public string Search()
        {
            // A criterion is written only when it is set. TaxTypeName_1 is sent even when it is
            // empty, because only null is skipped. The session values are read when Search runs.
            return "{\n" +
       		@"""sysDataSP"": """ + this.SysDataSP + @""",\n" +
       		@"""sysUserEntryName"": """ + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @""",\n" +
       		@"""sessionID"": """ + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @""",\n" +
       		(!this.EntryID_1.HasValue ? "" : @"""entryID_1"": " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true) + @",\n") +
       		(!this.EntryID_2.HasValue ? "" : @"""entryID_2"": " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true) + @",\n") +
       		(this.TaxTypeName_1 == null ? "" : @"""taxTypeName_1"": " + ErpWeb.Services.MyCode.Utils.valNull(this.TaxTypeName_1) + @",\n") +
       		(!this.TaxRate_1.HasValue ? "" : @"""taxRate_1"": " + ErpWeb.Services.MyCode.Utils.valNull(this.TaxRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + @",\n") +
       		(!this.TaxRate_2.HasValue ? "" : @"""taxRate_2"": " + ErpWeb.Services.MyCode.Utils.valNull(this.TaxRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + @",\n") +
       		(!this.IsMonthlyInvoiced_1.HasValue ? "" : @"""isMonthlyInvoiced_1"": " + ErpWeb.Services.MyCode.Utils.valNull(this.IsMonthlyInvoiced_1.ToString(), true) + @",\n") +
       		(!this.IsAnnualyInvoiced_1.HasValue ? "" : @"""isAnnualyInvoiced_1"": " + ErpWeb.Services.MyCode.Utils.valNull(this.IsAnnualyInvoiced_1.ToString(), true) + @",\n") +
       		(!this.IsTransactionBased_1.HasValue ? "" : @"""isTransactionBased_1"": " + ErpWeb.Services.MyCode.Utils.valNull(this.IsTransactionBased_1.ToString(), true) + @",\n") + "}";
        }
    
        #endregion
    
        #region Private methods
        
        #region Private properties
        
        /// <summary>
        /// The name of the stored procedure/function for retrieving the data of database
        /// </summary>
        private string _sysDataSP = "uspTaxTransTaxType_Select";
        /// <summary>
        /// The ranging from the first row
        /// </summary>
        private System.Nullable<int> _entryID_1;
        /// <summary>
        /// The ranging of the last row
        /// </summary>
        private System.Nullable<int> _entryID_2;
        /// <summary>
        /// TaxTransTaxTypes search criteria for TaxTypeName
        /// </summary>
        private string _taxTypeName_1;
        /// <summary>
        /// TaxTransTaxTypes search criteria for TaxTypeName
        /// </summary>
        private string _taxTypeName_2;
        /// <summary>
        /// The ranging from the first row
        /// </summary>
        private System.Nullable<decimal> _taxRate_1;
        /// <summary>
        /// The ranging of the last row
        /// </summary>
        private System.Nullable<decimal> _taxRate_2;
        /// <summary>
        /// The default value is false and no necessity to define for search
        /// </summary>
        private System.Nullable<bool> _isMonthlyInvoiced_1;
        /// <summary>
        /// The default value is false and no necessity to define for search
        /// </summary>
        private System.Nullable<bool> _isMonthlyInvoiced_2;
        /// <summary>
        /// The default value is false and no necessity to define for search
        /// </summary>
        private System.Nullable<bool> _isAnnualyInvoiced_1;
        /// <summary>
        /// The default value is false and no necessity to define for search
        /// </summary>
        private System.Nullable<bool> _isAnnualyInvoiced_2;
        /// <summary>
        /// The default value is false and no necessity to define for search
        /// </summary>
        private System.Nullable<bool> _isTransactionBased_1;
        /// <summary>
        /// The default value is false and no necessity to define for search
        /// </summary>
        private System.Nullable<bool> _isTransactionBased_2;
        
        #endregion
    
        #region Public properties
        
        /// <summary>
        /// The name of the stored procedure/function for retrieving the data of database
        /// </summary>
        public string SysDataSP
        {
            // The getter is private, so only Search reads it. The value defaults to
            // uspTaxTransTaxType_Select for each new instance.
            private get
            {
                return this._sysDataSP;
            }
            set
            {
                this._sysDataSP = value;
            }
        }

        public System.Nullable<int> EntryID_1
        {
            get
            {
                return this._entryID_1;
            }
            set
            {
                this._entryID_1 = value;
            }
        }

        public System.Nullable<int> EntryID_2
        {
            get
            {
                return this._entryID_2;
            }
            set
            {
                this._entryID_2 = value;
            }
        }

        public string TaxTypeName_1
        {
            get
            {
                return this._taxTypeName_1;
            }
            set
            {
                this._taxTypeName_1 = value;
            }
        }

        public string TaxTypeName_2
        {
            get
            {
                return this._taxTypeName_2;
            }
            set
            {
                this._taxTypeName_2 = value;
            }
        }

        public System.Nullable<decimal> TaxRate_1
        {
            get
            {
                return this._taxRate_1;
            }
            set
            {
                this._taxRate_1 = value;
            }
        }

        public System.Nullable<decimal> TaxRate_2
        {
            get
            {
                return this._taxRate_2;
            }
            set
            {
                this._taxRate_2 = value;
            }
        }

        public System.Nullable<bool> IsMonthlyInvoiced_1
        {
            get
            {
                return this._isMonthlyInvoiced_1;
            }
            set
            {
                this._isMonthlyInvoiced_1 = value;
            }
        }

        public System.Nullable<bool> IsMonthlyInvoiced_2
        {
            get
            {
                return this._isMonthlyInvoiced_2;
            }
            set
            {
                this._isMonthlyInvoiced_2 = value;
            }
        }

        public System.Nullable<bool> IsAnnualyInvoiced_1
        {
            get
            {
                return this._isAnnualyInvoiced_1;
            }
            set
            {
                this._isAnnualyInvoiced_1 = value;
            }
        }

        public System.Nullable<bool> IsAnnualyInvoiced_2
        {
            get
            {
                return this._isAnnualyInvoiced_2;
            }
            set
            {
                this._isAnnualyInvoiced_2 = value;
            }
        }

        public System.Nullable<bool> IsTransactionBased_1
        {
            get
            {
                return this._isTransactionBased_1;
            }
            set
            {
                this._isTransactionBased_1 = value;
            }
        }

        public System.Nullable<bool> IsTransactionBased_2
        {
            get
            {
                return this._isTransactionBased_2;
            }
            set
            {
                this._isTransactionBased_2 = value;
            }
        }
    
        #endregion
        
        #endregion
    }
    
    #endregion
}
