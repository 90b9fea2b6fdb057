/*
 * Describes an alert type as an Entity Framework entity with MVC display and validation
 * attributes, and builds text from its values. ToStringUrlParameters produces a single quoted
 * name=value string, and ToString, ToStringJson and ToStringUrl reshape that string with plain
 * text replacements. The child-table methods load related customer and vehicle alerts by this
 * row's EntryID. The static methods only build EXEC command text for the SysDataSP procedure,
 * using the current user and session values; running that text is left to the caller.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{

    [Table("tbAlertType", Schema = "dbo")]
    public partial class AlertType
    {
        // Lookup fields of BusinessLogic.ValidateBeforePost (BusinessLogic.BiometricIrisAttachmentType-DirectLoanRequestAttachment.cs); not columns of this table
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? alert_type_id => EntryID;
        /// <summary>
        /// Stored separately from AlertTypeName, so setting one never changes the other, whereas
        /// alert_type_id always reads EntryID.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string alert_type_name { get; set; }

        #region Properties

        /// <summary>
        /// The database assigns this identity value on insert. ToStringUrlParameters treats any
        /// value below 1 as unsaved and writes -1.
        /// </summary>
        [Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID
        {
            get;
            set;
        }

        /// <summary>
        /// Required and MaxLength(250) are checked by validation, and MultilineText makes MVC
        /// editor templates render a text area.
        /// </summary>
        [Display(Name = "Alert Type Name")]
        [Required]
		[DataType(DataType.MultilineText)]
		[MaxLength(250)]
        public string AlertTypeName
        {
            get;
            set;
        }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy
        {
            get;
            set;
        }

        /// <summary>
        /// The Date type and the dd-MMM-yyyy format hide the time in views and edit fields. The
        /// serializers still write the full DateTime.ToString text, which depends on the current
        /// culture.
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn
        {
            get;
            set;
        }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy
        {
            get;
            set;
        }

        [Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn
        {
            get;
            set;
        }

        /// <summary>
        /// Serialized as True or False via bool.ToString.
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted
        {
            get;
            set;
        }

        /// <summary>
        /// HiddenInput keeps the value in posted forms so it survives a round trip through an edit
        /// view.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion
        {
            get;
            set;
        }

        #endregion
        
        #region Serialization/Deserialization

        /// <summary>
        /// These expression-bodied, get-only names have no setter, so Entity Framework does not map
        /// them as columns by convention.
        /// </summary>
        public string _ModelName => "AlertType";

        public string _TableName => "tbAlertType";

        public string _SelectSQL => "SELECT * FROM erp.tbAlertType ";

        /// <summary>
        /// Serialize the AlertType object into a string
        /// </summary>
        public override string ToString()
        {
            // For example, 'EntryID'='5', first becomes 'EntryID':"5', then 'EntryID':"5", and
            // finally EntryID:"5", once the remaining single quotes are stripped. Null fields keep
            // their =null form.
            return ToStringUrlParameters().Replace("='", ":\"").Replace("',", "\",").Replace("'", "");
        }

        /// <summary>
        /// Serialize the AlertType object into a Json string
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Uses the same quote replacements as ToString but keeps the single quotes, and breaks
            // lines after every comma and brace. The withParents value is passed through to
            // ToStringUrlParameters.
            return ToStringUrlParameters(withParents).Replace("='", ":\"").Replace("',", "\",").Replace(",", ",\n ").Replace("{", "{\n ").Replace("}", "\n }");
        }

        /// <summary>
        /// Serialize the AlertType object into a url string
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Every field appears in a fixed order, each followed by a comma except the last. Null
            // nullable values and an empty AlertTypeName are written as the bare word null. Values
            // are concatenated as they are, without escaping.
            return "{" +
                /*EntryID*/(EntryID >= 1 ? ("'EntryID'='" + EntryID.ToString() + "',") : "'EntryID'='-1',") +
                /*AlertTypeName*/(string.IsNullOrEmpty(AlertTypeName) ? "'AlertTypeName'=null," : ("'AlertTypeName'='" + AlertTypeName + "',")) +
                /*CreatedBy*/(CreatedBy == null ? "'CreatedBy'=null," : ("'CreatedBy'='" + CreatedBy.ToString() + "',")) +
                /*CreatedOn*/(CreatedOn == null ? "'CreatedOn'=null," : ("'CreatedOn'='" + CreatedOn.ToString() + "',")) +
                /*UpdatedBy*/(UpdatedBy == null ? "'UpdatedBy'=null," : ("'UpdatedBy'='" + UpdatedBy.ToString() + "',")) +
                /*UpdatedOn*/(UpdatedOn == null ? "'UpdatedOn'=null," : ("'UpdatedOn'='" + UpdatedOn.ToString() + "',")) +
                "'IsDeleted'='" + IsDeleted.ToString() + "'," +
                "'SysRowVersion'='" + SysRowVersion.ToString() + "'" +
            "}";
        }

        /// <summary>
        /// Serialize the AlertType object into a url string
        /// </summary>
        public string ToStringUrl()
        {
            // Removes only the opening {', the '=' separators and the closing '}; other quotes and
            // commas remain.
            return ToStringUrlParameters().Replace("{'", "").Replace("'='", "").Replace("'}", "");
        }
		#endregion
		
		#region Parent Tables
		#endregion

		#region Child Tables
		/// <summary>
		/// Queries on every call rather than caching. It passes the column name AlertTypeFK, this
		/// row's EntryID and the optional SQL filter to DataHelper.ObjectListAsync.
		/// </summary>
		public virtual  async Task<ICollection<CustomerAlert>> CustomerAlertAlertTypeFKs(string sqlFilter = "")
		{
			return await DataHelper.ObjectListAsync<CustomerAlert>(null, "AlertTypeFK", EntryID, sqlFilter);
		}

		/// <summary>
		/// Same lookup as CustomerAlertAlertTypeFKs, applied to VehicleAlert rows.
		/// </summary>
		public virtual  async Task<ICollection<VehicleAlert>> VehicleAlertAlertTypeFKs(string sqlFilter = "")
		{
			return await DataHelper.ObjectListAsync<VehicleAlert>(null, "AlertTypeFK", EntryID, sqlFilter);
		}

		#endregion


        #region Generated Custom Stored Procedures

        /// <summary>
        /// Static, so assigning it changes the procedure name in every command that AlertType
        /// builds afterwards. The getter is private, so other code can set it but not read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = @"spAlertType";
        /// <summary>
        /// The user and session values are wrapped in single quotes, and the search text goes
        /// through Utils.valNull. The paging numbers use the invariant culture, so pageNo 2 and
        /// pageSize 25 always end the text with ", 2, 25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"EXEC " + SysDataSP +
                " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                ", '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ", " + Utils.valNull(search) +
                ", " + pageNo.ToString(CultureInfo.InvariantCulture) +
                ", " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Arguments are the user, the session, the search text and then the id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return @"EXEC " + SysDataSP +
                " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                ", '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ", " + Utils.valNull(search) +
                ", " + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Builds exactly the same text as RowFirst for the same id and search.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return @"EXEC " + SysDataSP +
                " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                ", '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ", " + Utils.valNull(search) +
                ", " + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Builds exactly the same text as RowFirst for the same id and search.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC " + SysDataSP +
                " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                ", '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ", " + Utils.valNull(search) +
                ", " + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Builds exactly the same text as RowFirst for the same id and search.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return @"EXEC " + SysDataSP +
                " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                ", '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ", " + Utils.valNull(search) +
                ", " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
        /// <summary>
        /// Has no attributes and is not written by any of the serializers above.
        /// </summary>
        public string SysRef { get; set; }
    }
	
}
