/*
 * Defines the attachment-type lookup row for bank account balances, and the SQL text used to read
 * those rows. The entity class carries Entity Framework and MVC annotations for the table's
 * columns and offers three text forms of a row: JSON, a query string, and a slash path. Its static
 * builders produce EXEC statements for spDataBankAccountBalanceAttachmentType, filled from the
 * shared SysDataSP value and the current session's user and session IDs. A companion search class
 * turns optional bounds into the same EXEC text, followed by appended column conditions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using ErpWeb.Services;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

using Newtonsoft.Json.Linq;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Maps to dbo.tbBankAccountBalanceAttachmentType. Properties without NotMapped are columns,
    /// while the underscore-prefixed read-only properties give the names and base query that
    /// callers use.
    /// </summary>
    [Table("tbBankAccountBalanceAttachmentType", Schema="dbo")]
    public class BankAccountBalanceAttachmentType
    {
        // Lookup fields of BusinessLogic.ValidateBeforePost (BusinessLogic.BiometricIrisAttachmentType-DirectLoanRequestAttachment.cs); not columns of this table
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string account_balance_name { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? bank_account_balance_id { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string bank_account_balance_name { get; set; }
      
        public BankAccountBalanceAttachmentType()
        {          
		}

        #region properties generated from columns in the database

        /// <summary>
        /// Static, so every instance and all the static SQL builders share one value, starting from
        /// Utils.DefaultDBConnectionString. Setting it through SysDataSP changes every statement
        /// built afterwards in the process.
        /// </summary>
        private static string _SysDataSP = Utils.DefaultDBConnectionString;
        /// <summary>
        /// Identity column, so the database assigns it and an unsaved object holds 0. The text
        /// helpers below print any value below 1 as empty.
        /// </summary>
        [Key]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }
        
        [MaxLength(150)]
        [Required]
        [Display(Name = "Bank Account Balance Attachment Type Name")]
        public string BankAccountBalanceAttachmentTypeName { get; set; }
        
        [Display(Name = "Required?")]
        [Required]
        public bool IsRequired { get; set; }

        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public Nullable<int> CreatedBy { get; set; }

        /// <summary>
        /// ApplyFormatInEditMode makes edit fields show the dd-MMM-yyyy form as well, not only
        /// read-only views.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public Nullable<DateTime> CreatedOn { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public Nullable<int> UpdatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public Nullable<DateTime> UpdatedOn { get; set; }
        
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }
        
        /// <summary>
        /// HiddenInput makes MVC editors emit this as a hidden field, so the value goes back with a
        /// posted form.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        #endregion

        #region read-only properties like (_TableName, _ModelName, _SelectSQL)

        // Plural of model name
        public string _ModelName 
		{
			get 
			{
				return "BankAccountBalanceAttachmentTypes";
			}
		}

        // Equal to Database Table Name
        public string _TableName
        {
            get
            {
                 return "tbBankAccountBalanceAttachmentType";
            }
        }

        // A Select SQL statement to fetch rows from database
        public string _SelectSQL
        {
            // Returns every row with a nolock hint and no filter on IsDeleted, so callers add any
            // WHERE clause themselves.
            get
            {
                return "select * from tbBankAccountBalanceAttachmentType with(nolock)";
            }
        }
        #endregion

        #region ToString, ToStringJson, ToStringUrlParameters, ToStringUrl, ToStringUrlParameters, and SysDataSP

        public override string ToString()
        {
            // Builds on the query string. With EntryID 5 and name Deed,
            // "EntryID=5&BankAccountBalanceAttachmentTypeName=Deed&IsRequired=True&…" becomes
            // "EntryID5, BankAccountBalanceAttachmentTypeNameDeed, IsRequired=True, …". Only the
            // first two keys lose their "=".
            return ToStringUrlParameters(false).Replace("EntryID=", "EntryID").Replace("BankAccountBalanceAttachmentTypeName=", "BankAccountBalanceAttachmentTypeName").Replace("&", ", ");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Every value goes in as a string. EntryID below 1 and null nullables become "",
            // booleans become "True" or "False", and dates use DateTime.ToString under the current
            // culture.
            var values = new Dictionary<string, string>
            {
                { "EntryID", EntryID < 1 ? "" : EntryID.ToString() },
                { "BankAccountBalanceAttachmentTypeName", string.IsNullOrEmpty(BankAccountBalanceAttachmentTypeName) ? "" : BankAccountBalanceAttachmentTypeName },
                { "IsRequired", IsRequired.ToString() },
                { "CreatedBy", CreatedBy == null ? "" : CreatedBy.ToString() },
                { "CreatedOn", CreatedOn == null ? "" : CreatedOn.ToString() },
                { "UpdatedBy", UpdatedBy == null ? "" : UpdatedBy.ToString() },
                { "UpdatedOn", UpdatedOn == null ? "" : UpdatedOn.ToString() },
                { "IsDeleted", IsDeleted.ToString() },
                { "SysRowVersion", SysRowVersion.ToString() }
            };
            return JsonConvert.SerializeObject(values);
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Always emits all nine keys in fixed order, and an empty value still keeps its
            // "key=". ToString and ToStringUrl depend on that exact layout for their Replace
            // calls.
            var res =   "EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&" +
						"BankAccountBalanceAttachmentTypeName=" + (string.IsNullOrEmpty(BankAccountBalanceAttachmentTypeName) ? "" : BankAccountBalanceAttachmentTypeName) + "&" +
						"IsRequired=" + IsRequired.ToString() + "&" +
						"CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString()) + "&" +
						"CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString()) + "&" +
						"UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString()) + "&" +
						"UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString()) + "&" +
						"IsDeleted=" + IsDeleted.ToString() + "&" +
						"SysRowVersion=" + SysRowVersion.ToString();
            return res;
        }

		public string ToStringUrl()
        {
            // Removes the first two key names and turns "&" into "/". EntryID 5 and name Deed give
            // "5/Deed/IsRequired=True/CreatedBy=/…", and the remaining keys stay in the path.
            return ToStringUrlParameters(false).Replace("EntryID=", "").Replace("BankAccountBalanceAttachmentTypeName=", "").Replace("&", "/");
        }

        public static string SysDataSP
        {
            // The getter is private, so code outside this class can set the shared value but
            // cannot read it back.
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        #endregion

        #region Navigational Properties to get Sub-Records or Parent records

        public virtual async Task<ICollection<BankAccountBalanceAttachment>> BankAccountBalanceAttachmentAttachmentTypes(string sqlFilter = "")
        {
            // Reads child attachment rows whose AttachmentType equals this EntryID, passed as a
            // SqlParameter. A non-empty sqlFilter is wrapped in parentheses after AND, so an OR
            // inside it stays limited to this type. For example, "IsDeleted = 0" gives "... WHERE
            // AttachmentType = @EntryID AND (IsDeleted = 0)". The text goes to Utils.V, and the
            // awaited result is passed to DTO.BankAccountBalanceAttachment.
            var res = DTO.BankAccountBalanceAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbBankAccountBalanceAttachment] WHERE AttachmentType = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
            return res;
        }
        #endregion

        #region DB Records(s) to Read any number of records

        // SQL to get all rows or just one page
        // storedProc spDataBankAccountBalanceAttachmentType
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Argument order is SysDataSP in single quotes, the session user ID, the session ID,
            // search, page number and page size. The numbers use the invariant culture so the SQL
            // text is the same on any server locale. For example, page 2 of 25 ends in ", 2, 25".
            var res = "EXEC spDataBankAccountBalanceAttachmentType '" + SysDataSP + "', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return res;
        }

        // SQL to get first row
        // storedProc spDataBankAccountBalanceAttachmentType
        public static string RowFirst(int id, string search = "")
        {
            // Same call as ALL, but the page-number slot holds the code -10 and the page-size slot
            // holds id. The row-navigation builders differ only in that code.
            var res = "EXEC spDataBankAccountBalanceAttachmentType '" + SysDataSP + "', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", -10, " +  id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return res;
        }

        // SQL to get last row
        // storedProc spDataBankAccountBalanceAttachmentType
        public static string RowLast(int id, string search = "")
        {
            // Code -20 in the page slot, with id in the size slot.
            var res = "EXEC spDataBankAccountBalanceAttachmentType '" + SysDataSP + "', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", -20, " +  id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return res;
        }

        // SQL to get previous row
        // storedProc spDataBankAccountBalanceAttachmentType
        public static string RowPrevious(int id, string search = "")
        {
            // Code -30 in the page slot. id is the row the procedure moves back from.
            var res = "EXEC spDataBankAccountBalanceAttachmentType '" + SysDataSP + "', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", -30, " +  id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return res;
        }

        // SQL to get next row
        // storedProc spDataBankAccountBalanceAttachmentType
        public static string RowNext(int id, string search = "")
        {
            // Code -40 in the page slot. id is the row the procedure moves forward from.
            var res = "EXEC spDataBankAccountBalanceAttachmentType '" + SysDataSP + "', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", -40, " +  id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return res;
        }
        #endregion
    }

    /// <summary>
    /// Bind Exclude keeps MVC model binding from filling SysDataSP from request data, so only
    /// server code can set it. Fields ending in _1 and _2 are the lower and upper ends of a range.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BankAccountBalanceAttachmentType_Search
    {
        // The following values for each column is added to search query
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "BankAccountBalanceAttachmentTypeName")]
        public string BankAccountBalanceAttachmentTypeName_1 { get; set; }

        [Display(Name = "IsRequired")]
        public Nullable<bool> IsRequired_1 { get; set; }

        /// <summary>
        /// Validation fails when EntryID_2 is below EntryID_1.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Nullable<int> EntryID_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "BankAccountBalanceAttachmentTypeName")]
        public string BankAccountBalanceAttachmentTypeName_2 { get; set; }

        [Display(Name = "IsRequired")]
        public Nullable<bool> IsRequired_2 { get; set; }

		// Sys SP passed into the search query
		public string SysDataSP { private get; set; } = Utils.DefaultDBConnectionString;
 
        // Convert search object into SQL query
        public string Search()
        {
            // Starts with the same three leading EXEC arguments as ALL, then adds one " and
            // [table].[column] …" piece for each non-null field. For example, EntryID_1 3 with
            // EntryID_2 empty adds only the ">=" condition with Utils.valNull of "3". The name
            // uses like with valNull(…, false), while the other fields use valNull(…, true).
            var res =  
			"EXEC spDataBankAccountBalanceAttachmentType '" + SysDataSP + "', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
						(EntryID_1 == null ? "" : " and [tbBankAccountBalanceAttachmentType].[EntryID] >= " +  Utils.valNull(EntryID_1.ToString(),true)) + 
						(EntryID_2 == null ? "" : " and [tbBankAccountBalanceAttachmentType].[EntryID] <= " + Utils.valNull(EntryID_2.ToString(),true)) + 
						(BankAccountBalanceAttachmentTypeName_1 == null ? "" : " and [tbBankAccountBalanceAttachmentType].[BankAccountBalanceAttachmentTypeName] like " + Utils.valNull(BankAccountBalanceAttachmentTypeName_1.ToString(),false)) + 
						(IsRequired_1 == null ? "" : " and [tbBankAccountBalanceAttachmentType].[IsRequired] = " + Utils.valNull(IsRequired_1.ToString(),true));
            return res;
        }
    }
}
