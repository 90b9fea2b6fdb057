/*
 * Maps one row of dbo.tbEnumerationArea to a model whose data annotations drive validation and
 * display, and builds raw SQL text for reading related rows. Three parent records, keyed by
 * EnumeratedBy, AddressStreetFK and TargetIndustryFK, are fetched lazily through DTO helpers and
 * cached in private fields on first read. Child EnumerationCustomer rows are queried again on
 * every call. The static members produce EXEC statements for the shared SysDataSP procedure, each
 * sending the session's user and session IDs ahead of the search, paging or row-navigation
 * arguments. The string methods all start from one brace-wrapped key:value text and rewrite it by
 * character replacement.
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
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// The table name here is repeated in _TableName for hand-built SQL, so renaming the table
	/// means changing both.
	/// </summary>
	[Table("tbEnumerationArea", Schema = "dbo")]
    public class EnumerationArea
    {

        #region Generated Properties
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private Int32 _entryID;

		/// <summary>
		/// The database assigns this on insert, so an unsaved instance holds 0, which
		/// ToStringUrlParameters treats as absent by skipping values below 1.
		/// </summary>
		[DatabaseGenerated(DatabaseGeneratedOption.Identity), Key]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Id")]
		public Int32 EntryID { get { return _entryID; } set { _entryID = value; } }
		
		
		
		
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private Int32 _enumeratedBy;

		/// <summary>
		/// Non-nullable, so it always holds a number, but NoncorporateEnumeratedBy only queries
		/// when the value is at least 1 and returns null otherwise.
		/// </summary>
		[Required]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Enumerated By")]
		[ForeignKey("NoncorporateEnumeratedBy")]
		public Int32 EnumeratedBy { get { return _enumeratedBy; } set { _enumeratedBy = value; } }
		
		
		
		
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private Int32? _addressStreetFK;

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Address Street")]
		public Int32? AddressStreetFK { get { return _addressStreetFK; } set { _addressStreetFK = value; } }
		
		
		
		
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private Int32? _targetIndustryFK;

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Target Industry")]
		public Int32? TargetIndustryFK { get { return _targetIndustryFK; } set { _targetIndustryFK = value; } }
		
		
		
		
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private DateTime _dateStarted;

		[Required]
		[DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "Date Started")]
		public DateTime DateStarted { get { return _dateStarted; } set { _dateStarted = value; } }
		
		
		
		
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private String _notes;

		[DataType(DataType.MultilineText), Display(Name = "Notes"), MaxLength(250)]
		public String Notes{ get { return _notes; } set { _notes = value; } }
		
		
		
		
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private Int32? _createdBy;

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Created By")]
		public Int32? CreatedBy { get { return _createdBy; } set { _createdBy = value; } }
		
		
		
		
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private DateTime? _createdOn;

		[DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "Created On")]
		public DateTime? CreatedOn { get { return _createdOn; } set { _createdOn = value; } }
		
		
		
		
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private Int32? _updatedBy;

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Updated By")]
		public Int32? UpdatedBy { get { return _updatedBy; } set { _updatedBy = value; } }
		
		
		
		
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private DateTime? _updatedOn;

		[DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get { return _updatedOn; } set { _updatedOn = value; } }
		
		
		
		
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private Boolean _isDeleted;

		[Required]
		[Display(Name = "Deleted?")]
		public Boolean IsDeleted { get { return _isDeleted; } set { _isDeleted = value; } }
		
		
		
		
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private Int64 _sysRowVersion;

		/// <summary>
		/// HiddenInput keeps the value in forms as a hidden field, so it is posted back along with
		/// the edited fields.
		/// </summary>
		[HiddenInput, Display(Name = "Sys Row Version")]
		public Int64 SysRowVersion { get { return _sysRowVersion; } set { _sysRowVersion = value; } }
		
		
		
		
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private String _sysRef;
		[Display(Name = "Sys Ref"), MaxLength(150)]
		public String SysRef{ get { return _sysRef; } set { _sysRef = value; } }
		
		
		
		
		public String _ModelName
		{
			get { return "EnumerationArea"; }
		}

		public String _TableName
		{
			get { return "tbEnumerationArea"; }
		}		

		public String _SelectSQL
		{
			// The trailing space lets callers append a WHERE clause directly.
			get { return "SELECT * FROM " + _TableName + " ";}
		}
		
		/// <summary>
		/// Cache behind NoncorporateEnumeratedBy, filled on first read and then kept for the life
		/// of the instance.
		/// </summary>
		private Noncorporate _NoncorporateEnumeratedBy;

		
		
		private AddressStreet _AddressStreetAddressStreetFK;

		
		
		private IndustryClassification _IndustryClassificationTargetIndustryFK;

		

		
		
		
		
    		public override string ToString()
    		{
    			return ToStringUrlParameters().Replace("\"", "'").Replace("{", "").Replace(",", "");
    		}
    		/// <summary>
    		/// withParents defaults to true, so foreign keys are expanded into their parent
    		/// records. Trace: {EntryID:5, loses its brace to become EntryID:5, then the comma
    		/// gives EntryID:5", and the colon gives EntryID: "5", so each value ends up
    		/// double-quoted.
    		/// </summary>
    		public string ToStringJson(bool withParents = true)
    		{
    			return ToStringUrlParameters(withParents).Replace("\"", "'").Replace("{", "").Replace("}", "")		
				.Replace(",", "\", ")
				.Replace(":", ": \"");
    		}
    		
    		
    		/// <summary>
    		/// EntryID and EnumeratedBy below 1 and null foreign keys are left out entirely, while
    		/// other null or empty fields are written as null. With withParents each foreign key's
    		/// value becomes the parent's own text, built recursively with the same flag. Example:
    		/// EntryID 0, EnumeratedBy 7, no street or industry and no Notes gives
    		/// {EnumeratedBy:7,DateStarted:…,Notes:null,… with a comma after every entry, including
    		/// the last. DateTime values use the current culture's default format.
    		/// </summary>
    		public string ToStringUrlParameters(bool withParents = false)
    		{
    			return "{"
    			+(EntryID < 1 ? "" : "EntryID:" + EntryID.ToString() +",")
				+(EnumeratedBy < 1 ? "" : !withParents ? "EnumeratedBy:" + EnumeratedBy.ToString() +"," : "EnumeratedBy:" + NoncorporateEnumeratedBy.ToStringUrlParameters(withParents) +",")
				+(!AddressStreetFK.HasValue ? "" : !withParents ? "AddressStreetFK:" + AddressStreetFK.ToString() +"," : "AddressStreetFK:" + AddressStreetAddressStreetFK.ToStringUrlParameters(withParents) +",")
				+(!TargetIndustryFK.HasValue ? "" : !withParents ? "TargetIndustryFK:" + TargetIndustryFK.ToString() +"," : "TargetIndustryFK:" + IndustryClassificationTargetIndustryFK.ToStringUrlParameters(withParents) +",")
				+("DateStarted:" + DateStarted.ToString() +",")
				+(string.IsNullOrEmpty(Notes) ? "Notes:null," : "Notes:\"" + Notes +"\",")
				+(!CreatedBy.HasValue ? "CreatedBy:null," : "CreatedBy:" + CreatedBy.ToString() +",")
				+(!CreatedOn.HasValue ? "CreatedOn:null," : "CreatedOn:" + CreatedOn.ToString() +",")
				+(!UpdatedBy.HasValue ? "UpdatedBy:null," : "UpdatedBy:" + UpdatedBy.ToString() +",")
				+(!UpdatedOn.HasValue ? "UpdatedOn:null," : "UpdatedOn:" + UpdatedOn.ToString() +",")
				+("IsDeleted:" + IsDeleted.ToString() +",")
				+("SysRowVersion:" + SysRowVersion.ToString() +",")
				+(string.IsNullOrEmpty(SysRef) ? "SysRef:null," : "SysRef:\"" + SysRef +"\",")
				+"}";
    		}

    		public string ToStringUrl()
    		{
    			// Removing braces and commas leaves the key:value pairs joined with no separator.
    			return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(",", "");
    		}
        #endregion Generated Properties

        #region Generated Children
		
		
		/// <summary>
		/// sqlFilter is appended directly after the EntryID comparison, so it must begin with its
		/// own leading space and connective, such as " AND …" or " ORDER BY …".
		/// </summary>
		public virtual async Task<ICollection<EnumerationCustomer>> EnumerationCustomerEnumerationAreaFKs(string sqlFilter = "")
		{
			return DTO.EnumerationCustomer_X("SELECT * FROM tbEnumerationCustomer WHERE EnumerationAreaFK = " + this.EntryID + sqlFilter);
		}
		
        #endregion Generated Children

        #region Generated Parents

     	/// <summary>
     	/// Pairs with the ForeignKey on EnumeratedBy. InverseProperty names the collection on
     	/// Noncorporate that holds the reverse side.
     	/// </summary>
     	[ForeignKey("EnumeratedBy")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("EnumerationAreaEnumeratedBys")]
    	public virtual Noncorporate NoncorporateEnumeratedBy
		{
			get
			{
				if(EnumeratedBy>=1){
					// The query runs only while nothing is cached. A lookup that finds no row
					// leaves the field null, so the next read queries again. A cached parent stays
					// even if EnumeratedBy changes later.
					if (_NoncorporateEnumeratedBy == null)
						_NoncorporateEnumeratedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + EnumeratedBy.ToString()).FirstOrDefault();
					return _NoncorporateEnumeratedBy;
				}
				
				return null;
			}
		}		
		[ForeignKey("AddressStreetFK")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("EnumerationAreaAddressStreetFKs")]
    	public virtual AddressStreet AddressStreetAddressStreetFK
		{
			get
			{
				// Same lazy lookup as NoncorporateEnumeratedBy, but on a nullable key: null skips
				// the query and returns null.
				if(AddressStreetFK !=null){
					if (_AddressStreetAddressStreetFK == null)
						_AddressStreetAddressStreetFK = DTO.AddressStreet_X("SELECT * FROM tbAddressStreet WHERE EntryID = " + AddressStreetFK.ToString()).FirstOrDefault();
					return _AddressStreetAddressStreetFK;
				}
				
				return null;
			}
		}		
		[ForeignKey("TargetIndustryFK")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("EnumerationAreaTargetIndustryFKs")]
    	public virtual IndustryClassification IndustryClassificationTargetIndustryFK
		{
			get
			{
				if(TargetIndustryFK !=null){
					if (_IndustryClassificationTargetIndustryFK == null)
						_IndustryClassificationTargetIndustryFK = DTO.IndustryClassification_X("SELECT * FROM tbIndustryClassification WHERE EntryID = " + TargetIndustryFK.ToString()).FirstOrDefault();
					return _IndustryClassificationTargetIndustryFK;
				}
				
				return null;
			}
		}		
		
		
		
        #endregion Generated Parents

        #region Generated Search
		#region SP Name
		/// <summary>
		/// Static, so setting SysDataSP renames the procedure for every EnumerationArea statement
		/// built afterwards in the process. The private getter keeps reads inside this class.
		/// </summary>
		private static string _SysDataSP = "p_SysData";
		public static string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#endregion
		
		#region procedure ALL
        /// <summary>
        /// Arguments reach the procedure by position: the 'EnumerationArea' selector, the session's
        /// user ID (empty text when unset), the quoted session ID, the search text, then page
        /// number and size. Example: pageNo 2 and pageSize 25 end the statement with , 2, 25.
        /// Invariant culture keeps the numbers free of group separators.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
            {
                return "EXEC " + SysDataSP + " 'EnumerationArea', " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " +
                ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ", " +
                ErpWeb.Services.MyCode.Utils.valNull(search) + ", " +
                pageNo.ToString(CultureInfo.InvariantCulture) + ", " +
                pageSize.ToString(CultureInfo.InvariantCulture);
            }
		#endregion
		
		#region procedure RowFirst
        /// <summary>
        /// Same leading arguments as ALL, with the selector suffixed _First and the current row's
        /// id in place of the paging values.
        /// </summary>
        public static string RowFirst(int id, string search = "")
            {
                return "EXEC " + SysDataSP + " 'EnumerationArea_First', " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " +
                ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ", " +
                ErpWeb.Services.MyCode.Utils.valNull(search) + ", " +
                id.ToString(CultureInfo.InvariantCulture);
            }
		#endregion
		
		#region procedure RowLast
        /// <summary>
        /// Same arguments as RowFirst, with the _Last selector.
        /// </summary>
        public static string RowLast(int id, string search = "")
            {
                return "EXEC " + SysDataSP + " 'EnumerationArea_Last', " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " +
                ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ", " +
                ErpWeb.Services.MyCode.Utils.valNull(search) + ", " +
                id.ToString(CultureInfo.InvariantCulture);
            }
		#endregion
		
		#region procedure RowPrevious
        /// <summary>
        /// Same arguments as RowFirst, with the _Prev selector.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
            {
                return "EXEC " + SysDataSP + " 'EnumerationArea_Prev', " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " +
                ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ", " +
                ErpWeb.Services.MyCode.Utils.valNull(search) + ", " +
                id.ToString(CultureInfo.InvariantCulture);
            }
		#endregion

		#region procedure RowNext
        /// <summary>
        /// Same arguments as RowFirst, with the _Next selector.
        /// </summary>
        public static string RowNext(int id, string search = "")
            {
                return "EXEC " + SysDataSP + " 'EnumerationArea_Next', " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " +
                ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ", " +
                ErpWeb.Services.MyCode.Utils.valNull(search) + ", " +
                id.ToString(CultureInfo.InvariantCulture);
            }
		#endregion

		#endregion

        /// <summary>
        /// These four properties carry no annotations and are not written by ToStringUrlParameters,
        /// so they never appear in the string forms.
        /// </summary>
        public DateTime? EnumerationDate { get; set; }
        public string NoncorporateCustomerName { get; set; }
        public int? OrganizationFK { get; set; }
        public DateTime? ReportedFraudulentActivityDate { get; set; }
	}
}
