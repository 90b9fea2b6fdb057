/*
 * Represents one row of dbo.tbJob as an entity whose data annotations drive both the database
 * mapping and MVC form display and validation. Parent records are loaded on first read through DTO
 * query calls and cached in private fields. Child records are fetched on demand by async methods
 * that build a SQL statement from this row's EntryID plus an optional caller filter, checked first
 * by CRUD.IsFilterCondition. A family of ToString methods flattens the field values into
 * ampersand-separated key=value text, optionally expanding parents recursively between ZZZ
 * markers. Static builders append session, search and paging parameters to the shared static
 * SysDataSP name to form data-call strings for list paging and row navigation.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using ErpWeb.Services;



namespace ErpWeb.Services.Models
{ 
// --------------------------------------
// Models/Job.cs
// --------------------------------------
// Base accessor class for Job
// --------------------------------------

[Table("tbJob", Schema="dbo")]
  public partial class Job
  {


/// <summary>
/// Hidden from debugger variable windows so only the EntryID property shows; each scalar backing
/// field below carries the same attribute for the same reason.
/// </summary>
[field: DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
     private System.Int32 _EntryID;

     /// <summary>
     /// Primary key assigned by the database on insert, so a new Job holds 0 until saved, and
     /// ToStringUrlParameters prints any value below 1 as NULL. The pattern accepts digits only, so
     /// a form value of 42 passes while -3 or 4.5 is rejected with the message shown.
     /// </summary>
     [Display(Name="Id")]
     [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
         [Key, RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers" )]
            public System.Int32 EntryID { get { return _EntryID; } set { _EntryID = value;  }  }


      
/// <summary>
/// Nullable self-reference to another Job row; null means the job has no parent and makes
/// JobParentFK return null without running a query.
/// </summary>
[field: DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
     private System.Int32? _ParentFK;

     /// <summary>
     /// The ForeignKey attribute names the JobParentFK navigation property, so the mapping pairs
     /// this column with that property.
     /// </summary>
     [Display(Name="Parent")]  
                 [ForeignKey("JobParentFK")]
     [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers" )]
            public System.Int32? ParentFK { get { return _ParentFK; } set { _ParentFK = value;  }  }


      
/// <summary>
/// Backing value for the job's name, the only string field marked Required.
/// </summary>
[field: DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
     private System.String _JobName;

     /// <summary>
     /// Required rejects null and, by default, an empty string; MaxLength caps it at 250
     /// characters, and MultilineText asks editor templates to render a text area instead of a
     /// single-line box.
     /// </summary>
     [Required()]
     [Display(Name="Job Name")]  
     [DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
		  [MaxLength(250)]
            public System.String JobName { get { return _JobName; } set { _JobName = value;  }  }


      
/// <summary>
/// Nullable key of the related employee row, read by the EmployeeEmployeeFK lookup.
/// </summary>
[field: DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
     private System.Int32? _EmployeeFK;

     /// <summary>
     /// As with ParentFK, a null value skips the EmployeeEmployeeFK lookup and leaves the key out
     /// of ToStringUrlParameters entirely.
     /// </summary>
     [Display(Name="Employee")]  
     [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers" )]
            public System.Int32? EmployeeFK { get { return _EmployeeFK; } set { _EmployeeFK = value;  }  }


	      
/// <summary>
/// Nullable key of the related department row, read by the DepartmentDepartmentFK lookup.
/// </summary>
[field: DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
     private System.Int32? _DepartmentFK;

     /// <summary>
     /// A null value makes DepartmentDepartmentFK return null and drops the key from the serialised
     /// text; the digit-only pattern applies when a value is posted.
     /// </summary>
     [Display(Name="Department")]  
     [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers" )]
            public System.Int32? DepartmentFK { get { return _DepartmentFK; } set { _DepartmentFK = value;  }  }


	      
/// <summary>
/// Nullable key of the related customer row, read by the CustomerCustomerFK lookup.
/// </summary>
[field: DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
     private System.Int32? _CustomerFK;

     /// <summary>
     /// A null value makes CustomerCustomerFK return null without querying and omits the key from
     /// ToStringUrlParameters.
     /// </summary>
     [Display(Name="Customer")]  
     [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers" )]
            public System.Int32? CustomerFK { get { return _CustomerFK; } set { _CustomerFK = value;  }  }


	      
/// <summary>
/// Nullable user key for the creator; no navigation property is declared for it.
/// </summary>
[field: DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
     private System.Int32? _CreatedBy;

     /// <summary>
     /// Unlike the foreign keys above, a null here is still written out as CreatedBy=NULL by
     /// ToStringUrlParameters.
     /// </summary>
     [Display(Name="Created By")]  
     [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers" )]
            public System.Int32? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value;  }  }


      
/// <summary>
/// Nullable creation timestamp; _SelectSQL reads it back as ISO 8601 text.
/// </summary>
[field: DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
     private System.DateTime? _CreatedOn;

     /// <summary>
     /// The display format shows day, abbreviated month name and four-digit year, in edit fields
     /// too because ApplyFormatInEditMode is set; the Date data type tells templates to treat the
     /// value as a date without a time.
     /// </summary>
     [Display(Name="Created On")]  
     [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		  [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
            public System.DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value;  }  }


      
/// <summary>
/// Nullable user key for the last editor, serialised like CreatedBy.
/// </summary>
[field: DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
     private System.Int32? _UpdatedBy;

     /// <summary>
     /// A null value is written as UpdatedBy=NULL rather than being omitted.
     /// </summary>
     [Display(Name="Updated By")]  
     [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers" )]
            public System.Int32? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value;  }  }


      
/// <summary>
/// Nullable timestamp of the last update, converted to ISO 8601 text by _SelectSQL.
/// </summary>
[field: DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
     private System.DateTime? _UpdatedOn;

	    
     /// <summary>
     /// Same day, month-name and year format as CreatedOn, applied in edit mode as well.
     /// </summary>
     [Display(Name="Updated On")]  
     [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		  [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
            public System.DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value;  }  }


      
/// <summary>
/// Soft-delete flag; being a non-nullable bool it never serialises as NULL.
/// </summary>
[field: DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
     private System.Boolean _IsDeleted;

     /// <summary>
     /// Written as True or False by bool.ToString in the serialisers.
     /// </summary>
     [Display(Name="Deleted?")]  
     [Required()]
            public System.Boolean IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value;  }  }


      
/// <summary>
/// Non-nullable 64-bit value, selected with the other columns in _SelectSQL.
/// </summary>
[field: DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
     private System.Int64 _SysRowVersion;

     /// <summary>
     /// HiddenInput makes MVC editor templates render this as a hidden field, so the value goes
     /// back with a posted form without being shown for editing.
     /// </summary>
     [Display(Name="Sys Row Version")]  
     [HiddenInput()]
            public System.Int64 SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value;  }  }


      
/// <summary>
/// Free-text reference; null and empty both serialise as SysRef=NULL.
/// </summary>
[field: DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
     private System.String _SysRef;

     /// <summary>
     /// Limited to 150 characters when validated.
     /// </summary>
     [Display(Name="Sys Ref")]  
		  [MaxLength(150)]
            public System.String SysRef { get { return _SysRef; } set { _SysRef = value;  }  }


      
/// <summary>
/// Nullable money value; a null serialises as PostedAmount=NULL.
/// </summary>
[field: DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
     private System.Decimal? _PostedAmount;

     /// <summary>
     /// The 0.00 format shows two decimals in display and edit, so 12.5 appears as 12.50 and 3.456
     /// as 3.46; the serialisers use decimal.ToString instead and keep the stored scale.
     /// </summary>
     [DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
		  [DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
     [Display(Name="Posted Amount")]  
            public System.Decimal? PostedAmount { get { return _PostedAmount; } set { _PostedAmount = value;  }  }


      
/// <summary>
/// Nullable key of the related contract award row, read by the ContractAwardContractAwardFK lookup.
/// </summary>
[field: DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
     private System.Int32? _ContractAwardFK;

     /// <summary>
     /// A null value skips the lookup and leaves the key out of ToStringUrlParameters.
     /// </summary>
     [Display(Name="Contract Award")]  
     [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers" )]
            public System.Int32? ContractAwardFK { get { return _ContractAwardFK; } set { _ContractAwardFK = value;  }  }


      
/// <summary>
/// Cache for the parent Job; it stays null until JobParentFK is read while ParentFK has a value and
/// a matching row is found.
/// </summary>
private Job _JobParentFK;

	
        /// <summary>
        /// ForeignKey ties this navigation to ParentFK, and InverseProperty names JobParentFKs as
        /// the member on the other end of the link.
        /// </summary>
        [ForeignKey("ParentFK")]
        [InverseProperty("JobParentFKs")]
    public virtual Job JobParentFK {
        // Returns null at once when ParentFK is empty; otherwise returns the cached parent or runs
        // the lookup and caches its first result. A lookup that finds no row stores null, so the
        // next read queries again instead of reusing the miss.
        get { return this.ParentFK.HasValue ? _JobParentFK  ?? (_JobParentFK = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID = " + this.ParentFK.ToString()).FirstOrDefault() ) : null; }
    }
    
/// <summary>
/// Cache for the related Employee, filled on the first read of EmployeeEmployeeFK.
/// </summary>
private Employee _EmployeeEmployeeFK;

	
        /// <summary>
        /// Maps this navigation to EmployeeFK and names JobEmployeeFKs as its counterpart on
        /// Employee.
        /// </summary>
        [ForeignKey("EmployeeFK")]
        [InverseProperty("JobEmployeeFKs")]
    public virtual Employee EmployeeEmployeeFK {
        // Queries tbEmployee by the EntryID held in EmployeeFK only when that key has a value,
        // then reuses the cached object; an empty result keeps the cache null and is retried on
        // the next read.
        get { return this.EmployeeFK.HasValue ? _EmployeeEmployeeFK  ?? (_EmployeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + this.EmployeeFK.ToString()).FirstOrDefault() ) : null; }
    }
    
/// <summary>
/// Cache for the related Department, filled on the first read of DepartmentDepartmentFK.
/// </summary>
private Department _DepartmentDepartmentFK;

	
        /// <summary>
        /// Maps this navigation to DepartmentFK and names JobDepartmentFKs as its counterpart on
        /// Department.
        /// </summary>
        [ForeignKey("DepartmentFK")]
        [InverseProperty("JobDepartmentFKs")]
    public virtual Department DepartmentDepartmentFK {
        // Same lazy pattern against tbDepartment: no query while DepartmentFK is null, one query
        // on first use, and the cached object afterwards.
        get { return this.DepartmentFK.HasValue ? _DepartmentDepartmentFK  ?? (_DepartmentDepartmentFK = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID = " + this.DepartmentFK.ToString()).FirstOrDefault() ) : null; }
    }
    
/// <summary>
/// Cache for the related Customer, filled on the first read of CustomerCustomerFK.
/// </summary>
private Customer _CustomerCustomerFK;

	
        /// <summary>
        /// Maps this navigation to CustomerFK and names JobCustomerFKs as its counterpart on
        /// Customer.
        /// </summary>
        [ForeignKey("CustomerFK")]
        [InverseProperty("JobCustomerFKs")]
    public virtual Customer CustomerCustomerFK {
        // Looks up tbCustomer by CustomerFK on first use and keeps the first row returned; a null
        // key returns null without a query.
        get { return this.CustomerFK.HasValue ? _CustomerCustomerFK  ?? (_CustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + this.CustomerFK.ToString()).FirstOrDefault() ) : null; }
    }
    
/// <summary>
/// Cache for the related ContractAward, filled on the first read of ContractAwardContractAwardFK.
/// </summary>
private ContractAward _ContractAwardContractAwardFK;

	
        /// <summary>
        /// Maps this navigation to ContractAwardFK and names JobContractAwardFKs as its counterpart
        /// on ContractAward.
        /// </summary>
        [ForeignKey("ContractAwardFK")]
        [InverseProperty("JobContractAwardFKs")]
    public virtual ContractAward ContractAwardContractAwardFK {
        // Looks up tbContractAward by ContractAwardFK on first use and caches the result;
        // ToStringUrlParameters reads this when expanding parents.
        get { return this.ContractAwardFK.HasValue ? _ContractAwardContractAwardFK  ?? (_ContractAwardContractAwardFK = DTO.ContractAward_X("SELECT * FROM tbContractAward WHERE EntryID = " + this.ContractAwardFK.ToString()).FirstOrDefault() ) : null; }
    }
    
	
	/// <summary>
	/// Static, so one value is shared by every Job instance and every request; ALL and the Row
	/// methods put it at the front of the strings they build.
	/// </summary>
	private static string _SysDataSP = "Job_Data";
	/// <summary>
	/// Outside code can replace the name but cannot read it back, because only the setter is
	/// public; a change affects every later call built by this class.
	/// </summary>
	public static string SysDataSP {
      private get { return _SysDataSP; }
      set { _SysDataSP = value; }
    }

	/// <summary>
	/// Fixed model name, the same for every instance.
	/// </summary>
	public string _ModelName {
		get { return "Job"; }
	}
	/// <summary>
	/// Fixed table name, matching the Table attribute on the class.
	/// </summary>
	public string _TableName {
		get { return "tbJob"; }
	}

    // The SELECT query used to pull data from the backend dbo.tbJob table.
    // NB Formats datetimes as ISO 8601 to avoid mdm/yyyy confusion
	public string _SelectSQL {
	    // Style 126 converts the two datetime columns to ISO 8601 text, and the aliases keep the
	    // original column names so results can still be matched by name. The string stops after
	    // the column list with a trailing space and no FROM clause, so callers must append one. It
	    // also selects rowguid, which has no property on this class.
	    get { return "select rowguid, EntryID, ParentFK, JobName, EmployeeFK, DepartmentFK, CustomerFK, CreatedBy, convert(nvarchar,CreatedOn,126) as [CreatedOn], UpdatedBy, convert(nvarchar,UpdatedOn,126) as [UpdatedOn], IsDeleted, SysRowVersion, SysRef, PostedAmount, ContractAwardFK ";}
	}


	/// <summary>
	/// Takes the non-expanded ToStringUrlParameters text, turns newlines into HTML breaks and
	/// spaces into non-breaking-space entities, then removes every ampersand.
	/// </summary>
	public override string ToString() {
		// Used for debugging
		return this.ToStringUrlParameters().Replace("\n", "<br />").Replace(" ", "&nbsp;").Replace("&", "");
	}

    // Use with JQuery getJSON(...), where data is returned as a collection of JSON
    public string ToStringJson(bool withParents = true) {
        // Parent expansion is on by default here. The replacements run in order: newlines and
        // spaces become HTML, existing &quot; entities get a leading backslash, every ampersand is
        // followed by a newline, and the ZZZ markers around nested parents are removed last so the
        // nested text sits inline.
        return this.ToStringUrlParameters(withParents).Replace("\n", "<br />").Replace(" ", "&nbsp;").Replace("&quot;", "\\&quot;").Replace("&", "&\n").Replace("ZZZ", "");
    }

    /// <summary>
    /// Concatenates one &amp;key=value segment per field in declaration order. With withParents
    /// false, EntryID 5, JobName Alpha, EmployeeFK 3 and the other foreign keys null, the text
    /// starts &amp;EntryID=5&amp;JobName=Alpha&amp;EmployeeFK=3&amp;CreatedBy=NULL; null foreign
    /// keys are left out entirely, while other null fields print NULL.
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false) {
		// Format object status and values for output to Http GET in URL string, OR printed value
		String s = "";
		// With withParents true, each present foreign key is replaced by the related object's own
		// ToStringUrlParameters(true) wrapped in ZZZ markers, so a chain of ParentFK links expands
		// recursively and each level may run a lookup query. The expansion needs the related row
		// to exist; if a lookup returns null, the nested call throws NullReferenceException.
		s = s
			+ ""
            + (EntryID >= 1 ? "&EntryID=" + EntryID.ToString()+"" : "&EntryID=NULL") 
            + (!ParentFK.HasValue ? ""
                    : (withParents ? "&JobParentFK=ZZZ" + JobParentFK.ToStringUrlParameters(withParents) + "ZZZ" : "&ParentFK=" + ParentFK.ToString()+""))
            + (String.IsNullOrEmpty(JobName) ? "&JobName=NULL" : "&JobName=" + JobName+"") 
            + (!EmployeeFK.HasValue ? ""
                    : (withParents ? "&EmployeeEmployeeFK=ZZZ" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "ZZZ" : "&EmployeeFK=" + EmployeeFK.ToString()+""))
            + (!DepartmentFK.HasValue ? ""
                    : (withParents ? "&DepartmentDepartmentFK=ZZZ" + DepartmentDepartmentFK.ToStringUrlParameters(withParents) + "ZZZ" : "&DepartmentFK=" + DepartmentFK.ToString()+""))
            + (!CustomerFK.HasValue ? ""
                    : (withParents ? "&CustomerCustomerFK=ZZZ" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "ZZZ" : "&CustomerFK=" + CustomerFK.ToString()+""))
            + (!CreatedBy.HasValue ? "&CreatedBy=NULL" : "&CreatedBy=" + CreatedBy.ToString()+"") 
            + (!CreatedOn.HasValue ? "&CreatedOn=NULL" : "&CreatedOn=" + CreatedOn.ToString()+"") 
            + (!UpdatedBy.HasValue ? "&UpdatedBy=NULL" : "&UpdatedBy=" + UpdatedBy.ToString()+"") 
            + (!UpdatedOn.HasValue ? "&UpdatedOn=NULL" : "&UpdatedOn=" + UpdatedOn.ToString()+"") 
            + "&IsDeleted=" + IsDeleted.ToString()+"" 
            + "&SysRowVersion=" + SysRowVersion.ToString() + "" 
            + (String.IsNullOrEmpty(SysRef) ? "&SysRef=NULL" : "&SysRef=" + SysRef+"") 
            + (!PostedAmount.HasValue ? "&PostedAmount=NULL" : "&PostedAmount=" + PostedAmount.ToString()+"") 
            + (!ContractAwardFK.HasValue ? ""
                    : (withParents ? "&ContractAwardContractAwardFK=ZZZ" + ContractAwardContractAwardFK.ToStringUrlParameters(withParents) + "ZZZ" : "&ContractAwardFK=" + ContractAwardFK.ToString()+""))
			+ ""
			;
		// Dates and the amount are formatted with the current culture's ToString, so the same row
		// can produce different text under different cultures.
		return s;
	}


	/// <summary>
	/// Flat, single-line form of the field values, built from the default non-expanded
	/// ToStringUrlParameters.
	/// </summary>
	public string ToStringUrl() {
		// Format object status and values for output to Http GET in URL string, OR printed value
		String s = ToStringUrlParameters();
        // Removing the ampersands joins the segments directly, so &EntryID=5&JobName=Alpha becomes
        // EntryID=5JobName=Alpha; the ZZZ removal only matters for text that already contains
        // those markers.
        s = s.Replace("&", "").Replace("ZZZ", "");
        return s;
	}


        	// Child lists ...
        
        public virtual async Task<ICollection<BankDeposit>> BankDepositJobFKs(string sqlFilter="") {
            // Throws before any query is built if CRUD.IsFilterCondition rejects the filter; every
            // child-list loader below opens with this same guard.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<BankDeposit> collection;
				// A non-blank filter gets an and prefix unless it already starts with one,
				// compared case-insensitively after trimming: IsDeleted = 0 becomes and IsDeleted
				// = 0, while AND IsDeleted = 0 is left unchanged. A blank or whitespace-only
				// filter is left as it is.
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Selects bank deposits whose JobFK equals this row's EntryID, adds the filter,
				// and sorts by EntryID so repeated calls list rows in the same order.
				collection = await DTO.BankDeposit("SELECT * FROM tbBankDeposit WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<BankTransaction>> BankTransactionJobFKs(string sqlFilter="") {
            // Guard, prefixing and ordering work as in BankDepositJobFKs; only the table and the
            // returned type change.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<BankTransaction> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Bank transactions linked through their JobFK column to this job.
				collection = await DTO.BankTransaction("SELECT * FROM tbBankTransaction WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<Budget>> BudgetJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<Budget> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Budget rows whose JobFK equals this EntryID, sorted by EntryID.
				collection = await DTO.Budget("SELECT * FROM tbBudget WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<CreditNotesTransaction>> CreditNotesTransactionJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<CreditNotesTransaction> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Credit note transactions for this job, using the same JobFK match and filter
				// handling.
				collection = await DTO.CreditNotesTransaction("SELECT * FROM tbCreditNotesTransaction WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<GLTrans>> GLTransJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<GLTrans> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// General ledger transaction rows tied to this job through JobFK.
				collection = await DTO.GLTrans("SELECT * FROM tbGLTrans WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<GoodsIssuance>> GoodsIssuanceJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<GoodsIssuance> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Goods issuance rows for this job; an empty result gives an empty collection from
				// the DTO call.
				collection = await DTO.GoodsIssuance("SELECT * FROM tbGoodsIssuance WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<Invoice>> InvoiceJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<Invoice> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Invoices whose JobFK points at this job.
				collection = await DTO.Invoice("SELECT * FROM tbInvoice WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<InvoiceDetails>> InvoiceDetailsJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<InvoiceDetails> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Invoice detail lines carrying this job directly in their own JobFK column.
				collection = await DTO.InvoiceDetails("SELECT * FROM tbInvoiceDetails WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<InvoiceRequest>> InvoiceRequestJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<InvoiceRequest> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Invoice requests linked to this job through JobFK.
				collection = await DTO.InvoiceRequest("SELECT * FROM tbInvoiceRequest WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<Job>> JobParentFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<Job> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Direct child jobs, the inverse of JobParentFK: rows whose ParentFK equals this
				// EntryID. Only one level is returned, so grandchildren need a further call on
				// each child.
				collection = await DTO.Job("SELECT * FROM tbJob WHERE ParentFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<JobAccountingTaxFees>> JobAccountingTaxFeesJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<JobAccountingTaxFees> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Accounting and tax fee rows linked through JobFK; compare
				// JobAccountingTaxFeesCostAllocations, which matches a different column.
				collection = await DTO.JobAccountingTaxFees("SELECT * FROM tbJobAccountingTaxFees WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        /// <summary>
        /// Selects rows by CostAllocation rather than JobFK, so the same table can yield a
        /// different set from JobAccountingTaxFeesJobFKs.
        /// </summary>
        public virtual async Task<ICollection<JobAccountingTaxFees>> JobAccountingTaxFeesCostAllocations(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<JobAccountingTaxFees> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// EntryID goes in as the SqlParameter @CostAllocation instead of being written
				// into the text, while the filter is still appended as text before Order By; the
				// DTO overload used here takes the awaited result and is not awaited itself.
				collection = DTO.JobAccountingTaxFees(await MyCode.Utils.V("select * from tbJobAccountingTaxFees where CostAllocation = @CostAllocation " + sqlFilter + " Order By EntryID", new System.Data.SqlClient.SqlParameter("@CostAllocation", this.EntryID)));
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<JobAdvancePayment>> JobAdvancePaymentJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<JobAdvancePayment> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Advance payments whose JobFK is this job.
				collection = await DTO.JobAdvancePayment("SELECT * FROM tbJobAdvancePayment WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<JobAdvancePayment>> JobAdvancePaymentSettlementJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<JobAdvancePayment> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Matches SettlementJobFK instead of JobFK, so a payment can be listed here for
				// one job and in JobAdvancePaymentJobFKs for another or the same job.
				collection = await DTO.JobAdvancePayment("SELECT * FROM tbJobAdvancePayment WHERE SettlementJobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<JobAdvert>> JobAdvertJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<JobAdvert> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Job advert rows tied to this job through JobFK.
				collection = await DTO.JobAdvert("SELECT * FROM tbJobAdvert WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<JobAirfare>> JobAirfareJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<JobAirfare> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Airfare rows for this job, sorted by EntryID.
				collection = await DTO.JobAirfare("SELECT * FROM tbJobAirfare WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<JobAllowance>> JobAllowanceJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<JobAllowance> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Allowance rows linked through JobFK.
				collection = await DTO.JobAllowance("SELECT * FROM tbJobAllowance WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<JobAuditFees>> JobAuditFeesJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<JobAuditFees> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Audit fee rows linked through JobFK; JobAuditFeesCostAllocations selects by
				// CostAllocation instead.
				collection = await DTO.JobAuditFees("SELECT * FROM tbJobAuditFees WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        public virtual async Task<ICollection<JobAuditFees>> JobAuditFeesCostAllocations(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// No Order By is appended, so rows come back in whatever order the database
				// returns them, and the DTO result is returned directly.
				return DTO.JobAuditFees(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobAuditFees] WHERE CostAllocation = @EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<JobBandwidth>> JobBandwidthJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<JobBandwidth> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Bandwidth rows tied to this job through JobFK.
				collection = await DTO.JobBandwidth("SELECT * FROM tbJobBandwidth WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<JobBuildingInsurance>> JobBuildingInsuranceJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<JobBuildingInsurance> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Building insurance rows for this job.
				collection = await DTO.JobBuildingInsurance("SELECT * FROM tbJobBuildingInsurance WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<JobBuildingMtce>> JobBuildingMtceJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<JobBuildingMtce> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Building maintenance rows linked through JobFK.
				collection = await DTO.JobBuildingMtce("SELECT * FROM tbJobBuildingMtce WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<JobContractPayment>> JobContractPaymentJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<JobContractPayment> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Contract payment rows whose JobFK is this EntryID.
				collection = await DTO.JobContractPayment("SELECT * FROM tbJobContractPayment WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<JobCustomsClearance>> JobCustomsClearanceJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<JobCustomsClearance> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Customs clearance rows for this job.
				collection = await DTO.JobCustomsClearance("SELECT * FROM tbJobCustomsClearance WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<JobDrivingLicense>> JobDrivingLicenseJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<JobDrivingLicense> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Driving licence rows linked through JobFK.
				collection = await DTO.JobDrivingLicense("SELECT * FROM tbJobDrivingLicense WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<JobElectricty>> JobElectrictyJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<JobElectricty> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Electricity rows for this job, under the table name spelled as in the query.
				collection = await DTO.JobElectricty("SELECT * FROM tbJobElectricty WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<JobEntertainement>> JobEntertainementJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<JobEntertainement> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Entertainment rows for this job, under the table name spelled as in the query.
				collection = await DTO.JobEntertainement("SELECT * FROM tbJobEntertainement WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<JobEquipmentMtce>> JobEquipmentMtceJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<JobEquipmentMtce> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Equipment maintenance rows linked through JobFK.
				collection = await DTO.JobEquipmentMtce("SELECT * FROM tbJobEquipmentMtce WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<JobFuelSupply>> JobFuelSupplyJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<JobFuelSupply> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Fuel supply rows for this job.
				collection = await DTO.JobFuelSupply("SELECT * FROM tbJobFuelSupply WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<JobGenFuel>> JobGenFuelJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<JobGenFuel> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Generator fuel rows tied to this job.
				collection = await DTO.JobGenFuel("SELECT * FROM tbJobGenFuel WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<JobGenMtce>> JobGenMtceJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<JobGenMtce> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Generator maintenance rows tied to this job.
				collection = await DTO.JobGenMtce("SELECT * FROM tbJobGenMtce WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<JobHotelStay>> JobHotelStayJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<JobHotelStay> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Hotel stay rows for this job, with the same filter and ordering rules.
				collection = await DTO.JobHotelStay("SELECT * FROM tbJobHotelStay WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<JobLegalFees>> JobLegalFeesJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<JobLegalFees> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Legal fee rows linked through JobFK.
				collection = await DTO.JobLegalFees("SELECT * FROM tbJobLegalFees WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<JobMedical>> JobMedicalJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<JobMedical> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Medical rows for this job.
				collection = await DTO.JobMedical("SELECT * FROM tbJobMedical WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<JobSoftwareDevelopmentFees>> JobSoftwareDevelopmentFeesJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<JobSoftwareDevelopmentFees> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Software development fee rows linked through JobFK.
				collection = await DTO.JobSoftwareDevelopmentFees("SELECT * FROM tbJobSoftwareDevelopmentFees WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<JobSoftwareLicenseFees>> JobSoftwareLicenseFeesJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<JobSoftwareLicenseFees> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Software licence fee rows linked through JobFK.
				collection = await DTO.JobSoftwareLicenseFees("SELECT * FROM tbJobSoftwareLicenseFees WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<JobSupplies>> JobSuppliesJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<JobSupplies> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Supplies rows for this job.
				collection = await DTO.JobSupplies("SELECT * FROM tbJobSupplies WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<JobTax>> JobTaxJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<JobTax> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Tax rows whose JobFK is this EntryID.
				collection = await DTO.JobTax("SELECT * FROM tbJobTax WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<JobTelephone>> JobTelephoneJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<JobTelephone> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Telephone rows for this job.
				collection = await DTO.JobTelephone("SELECT * FROM tbJobTelephone WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<JobTradingLicensePermits>> JobTradingLicensePermitsJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<JobTradingLicensePermits> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Trading licence and permit rows linked through JobFK.
				collection = await DTO.JobTradingLicensePermits("SELECT * FROM tbJobTradingLicensePermits WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<JobTraining>> JobTrainingJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<JobTraining> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Training rows for this job.
				collection = await DTO.JobTraining("SELECT * FROM tbJobTraining WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<JobTransportFare>> JobTransportFareJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<JobTransportFare> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Reads from an object in another schema, as named in the query text, rather than
				// a tb-prefixed dbo table; the guard, filter prefixing and ordering are the same.
				collection = await DTO.JobTransportFare("SELECT * FROM Vendure.JobTransportFare WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<JobVehicleFuel>> JobVehicleFuelJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<JobVehicleFuel> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Vehicle fuel rows tied to this job.
				collection = await DTO.JobVehicleFuel("SELECT * FROM tbJobVehicleFuel WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<JobVehicleInsurance>> JobVehicleInsuranceJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<JobVehicleInsurance> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Vehicle insurance rows tied to this job.
				collection = await DTO.JobVehicleInsurance("SELECT * FROM tbJobVehicleInsurance WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<JobVehicleLicense>> JobVehicleLicenseJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<JobVehicleLicense> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Vehicle licence rows tied to this job.
				collection = await DTO.JobVehicleLicense("SELECT * FROM tbJobVehicleLicense WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

        	// Child lists ...
        
        public virtual async Task<ICollection<JobVehicleMtce>> JobVehicleMtceJobFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				List<JobVehicleMtce> collection;
				if (sqlFilter.Trim()!="" && !(sqlFilter.Trim().ToLower().StartsWith("and "))) {  sqlFilter = "and " + sqlFilter;  }
				// Vehicle maintenance rows tied to this job, with the same JobFK match and EntryID
				// ordering as the rest.
				collection = await DTO.JobVehicleMtce("SELECT * FROM tbJobVehicleMtce WHERE JobFK = " + this.EntryID.ToString() + sqlFilter + " Order By EntryID");
				return collection;
		}

    
    	// Xlg = SysDataSP + xLgParms
    	// ---------------------------------
    	// Builds the data call for the list of Job filtered by webuser logged in
    
    	public static string ALL(
    		string search = ""
    		, int pageNo = 1									// From 1, On first page is 1st Page
    		, int pageSize = 25
    	) 
    	{
    			// The query string carries the session's user and session ids, the search text and
    			// the page. valNull is applied to search before EscapeDataString percent-encodes
    			// it, so a b&c is sent as a%20b%26c; pageNo counts from 1, and both numbers use
    			// the invariant culture.
    			string xLgParms =
    				"?UserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
    				+ "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")
    				+ "&search=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search)) 
    				+ "&pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                    + "&pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
    			;
    
    			// With the default name, page 2 and size 25, the result reads
    			// Job_Data?UserFK=...&SessionID=...&search=...&pageNo=2&pageSize=25. SysDataSP is
    			// read at call time, so an earlier assignment to it changes the target.
    			return SysDataSP + xLgParms;
    	}
    
    	// Xlg = SysDataSP + xLgRowParms
    	// ---------------------------------
    	// Builds the data call for the first id in list
    
    	public static string RowFirst(
    		int id									// paramater compared to Job.EntryID
    		, string search = ""
    	) 
    	{
    			// Same user, session and search prefix as ALL but with no paging; RowFirstForId
    			// carries the reference id.
    			string xLgRowParms =
    				"?UserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
    				+ "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")
    				+ "&search=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search)) 
    				+ "&RowFirstForId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
    			;
    
    			// For id 17 the string ends in &RowFirstForId=17, prefixed by the current
    			// SysDataSP.
    			return SysDataSP + xLgRowParms;
    	}
    
    	// Xlg = SysDataSP + xLgRowParms
    	// ---------------------------------
    	// Builds the data call for the last id in list
    
    	public static string RowLast(
    		int id									// paramater compared to Job.EntryID
    		, string search = ""
    	) 
    	{
    			// Same prefix as RowFirst; only the key changes to RowLastForId.
    			string xLgRowParms =
    				"?UserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
    				+ "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")
    				+ "&search=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search)) 
    				+ "&RowLastForId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    
    			// For id 17 the string ends in &RowLastForId=17, so the search text must match the
    			// one used for the list for the row to be chosen from the same set.
    			return SysDataSP + xLgRowParms;
    	}
    
    	// Xlg = SysDataSP + xLgRowParms
    	// ---------------------------------
    
    	public static string RowPrevious(
    		int id									// paramater compared to Job.EntryID
    		, string search = ""
    	) 
    	{
    			// Builds the step-back call: the same user, session and search prefix with
    			// RowPreviousForId holding the current id.
    			string xLgRowParms =
    				"?UserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
    				+ "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")
    				+ "&search=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search)) 
    				+ "&RowPreviousForId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    
    			// For id 17 the string ends in &RowPreviousForId=17 after the current SysDataSP
    			// and session values.
    			return SysDataSP + xLgRowParms;
    	}
    
    	// Xlg = SysDataSP + xLgRowParms
    	// ---------------------------------
    
    	public static string RowNext(
    		int id									// paramater compared to Job.EntryID
    		, string search = ""
    	) 
    	{
    			// Builds the step-forward call with RowNextForId holding the current id; no paging
    			// parameters are sent.
    			string xLgRowParms =
    				"?UserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
    				+ "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")
    				+ "&search=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search)) 
    				+ "&RowNextForId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    
    			// For id 17 the string ends in &RowNextForId=17, with the digits formatted in the
    			// invariant culture.
    			return SysDataSP + xLgRowParms;
    	}
	}
}
