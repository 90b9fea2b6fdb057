/*
 * Maps one row of dbo.tbBailConditions, a set of notes tied to a bail request, and carries the
 * text builders the screens use for it. Instance members serialise the field values into URL-style
 * and JSON-like strings and load the parent BailRequest on first access through DTO.BailRequest_X.
 * Static members build procedure-call text for paging and row navigation from the shared SysDataSP
 * name plus the user and session ids held in the session. The table, key and foreign-key
 * attributes describe the mapping, and EntryID is generated by the database as an identity.
 */
using System.Linq;
using System;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using Newtonsoft.Json.Converters;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbBailConditions", Schema = "dbo")]
    public class BailConditions
    {

        /// <summary>
        /// Stays 0 until the database assigns the identity; ToStringUrlParameters treats any value
        /// below 1 as empty.
        /// </summary>
        int _BailConditionsEntryID;

		
		/// <summary>
		/// Id (integer)
		/// </summary>
		[Display(Name = @"Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID
        {
            get { return this._BailConditionsEntryID; }
            set { this._BailConditionsEntryID = value; }
        }
        /// <summary>
        /// A value below 1 means no parent: the BailRequestBailRequestFK getter then returns null
        /// without a query, and ToStringUrlParameters leaves the key out entirely.
        /// </summary>
        int _BailConditionsBailRequestFK;

		
		/// <summary>
		/// Bail Request (integer)
		/// </summary>
        [ForeignKey("BailRequestBailRequestFK")]
		[Display(Name = @"Bail Request")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
        public int BailRequestFK
        {
            get { return this._BailConditionsBailRequestFK; }
            set { this._BailConditionsBailRequestFK = value; }
        }
        /// <summary>
        /// [AllowHtml] lets MVC request validation accept markup in this field; it is required and
        /// limited to 2000 characters.
        /// </summary>
        string _BailConditionsNotes;

		
		/// <summary>
		/// Notes (nvarchar 2000(null))
		/// </summary>
		[Display(Name = @"Notes")]
		[MaxLength(2000)]
		[AllowHtml]
		[DataType(DataType.MultilineText)]
		[Required]
		public string Notes
        {
            get { return this._BailConditionsNotes; }
            set { this._BailConditionsNotes = value; }
        }
        int? _BailConditionsCreatedBy;

		
		/// <summary>
		/// Created By (integer)
		/// </summary>
		[Display(Name = @"Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy
        {
            get { return this._BailConditionsCreatedBy; }
            set { this._BailConditionsCreatedBy = value; }
        }
        DateTime? _BailConditionsCreatedOn;

		
		/// <summary>
		/// Created On (datetime(null))
		/// </summary>
		[Display(Name = @"Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn
        {
            get { return this._BailConditionsCreatedOn; }
            set { this._BailConditionsCreatedOn = value; }
        }
        int? _BailConditionsUpdatedBy;

		
		/// <summary>
		/// Updated By (integer)
		/// </summary>
		[Display(Name = @"Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy
        {
            get { return this._BailConditionsUpdatedBy; }
            set { this._BailConditionsUpdatedBy = value; }
        }
        DateTime? _BailConditionsUpdatedOn;

		
		/// <summary>
		/// Updated On (datetime(null))
		/// </summary>
		[Display(Name = @"Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn
        {
            get { return this._BailConditionsUpdatedOn; }
            set { this._BailConditionsUpdatedOn = value; }
        }
        bool _BailConditionsIsDeleted;

		
		/// <summary>
		/// Deleted? (bit)
		/// </summary>
		[Display(Name = @"Deleted?")]
		[Required]
		public bool IsDeleted
        {
            get { return this._BailConditionsIsDeleted; }
            set { this._BailConditionsIsDeleted = value; }
        }
        /// <summary>
        /// Rendered as a hidden input, so a posted form carries it back; ToStringUrlParameters
        /// always writes it, 0 included.
        /// </summary>
        long _BailConditionsSysRowVersion;

		
		/// <summary>
		/// Sys Row Version (timestamp 8)
		/// </summary>
		[Display(Name = @"Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion
        {
            get { return this._BailConditionsSysRowVersion; }
            set { this._BailConditionsSysRowVersion = value; }
        }
        string _BailConditionsSysRef;

		
		/// <summary>
		/// Sys Ref (varchar 150(null))
		/// </summary>
		[Display(Name = @"Sys Ref")]
		[MaxLength(150)]
		public string SysRef
        {
            get { return this._BailConditionsSysRef; }
            set { this._BailConditionsSysRef = value; }
        }

               
		/// <summary>
        /// Used for calls to SetupList (which is called from the #MainTemplate.cstxt and #MasterTemplate.cstxt)  
		/// </summary>
		public string _ModelName
        {
            get
            {
                return "BailConditions";
            }
        }

        /// <summary>
        /// Used in Search form 
        /// </summary>
        public string _TableName
        {
            get
            {
                return "tbBailConditions";
            }
        }

        /// <summary>
        /// Text of a query on the table-valued function Fn_BailConditions, whose argument list is
        /// whatever Sessions.SP_Params holds.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return "select * from Fn_BailConditions(" + Sessions.SP_Params + ")";
            }
        }

        #region ToString - For creating URL parameters from field values eg. Id=3&BuildingId=2
        
        /// <summary>
        /// Converts to string with Url Parameters including Type and Id for the Base Object (NOT foreign keys as joined Ids - only the actual ids)
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Every "+" from ToStringUrlParameters becomes "~add~", and a "~hsh~" inside a value
            // becomes "#"; parents are not expanded because withParents defaults to false there.
            return
                ToStringUrlParameters()
                    .Replace("+", "~add~")
                    .Replace("~hsh~", "#")
                    .Replace("+", "");
        }

        /// <summary>
        /// Converts to a Json object without the ending } and witht start { i.e. {Id=4,BuildingId=9,Building={Id=9,State=NSW}}
        /// </summary>
        /// <param name="withParents"></param>
        /// <returns></returns>
        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so a BailRequestFK of 1 or more loads the parent
            // and nests its own parameter string; then "+" becomes "~add~", "&" becomes "~amp~",
            // "=" becomes ":" and ",null," becomes ,"",.
            return
                ToStringUrlParameters(withParents)
                    .Replace("+", "~add~")
                    .Replace("~hsh~", "#")
                    .Replace("&", "~amp~")
                    .Replace("=", ":")
                    .Replace(",null,", ",\"\",")
                ;

        }
        
        /// <summary>
        /// Converts to string with Url Parameters including Type and Id for the Base Object (NOT foreign keys as joined Ids - only the actual ids)
        /// </summary>
        /// <param name="withParents"></param>
        /// <returns></returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each field is written as "&Name=value+", with an empty value for null or empty
            // fields and for ids below 1, and the leading "#" and trailing "&" bracket the whole
            // string. Dates use DateTime.ToString with the current culture, not the display
            // format. Example: EntryID 5, BailRequestFK 0, Notes "x", IsDeleted false,
            // SysRowVersion 0 and the rest null give
            // "#&EntryID=5+&Notes=x+&CreatedBy=+&CreatedOn=+&UpdatedBy=+&UpdatedOn=+&IsDeleted=False&SysRowVersion=0+&SysRef=+&".
            return (""
              + "#" //Don't change this!

              + (EntryID < 1 ? "&EntryID=+" : "&EntryID=" + EntryID.ToString() + "+")
              + (BailRequestFK < 1 ? "" : (withParents ? "&BailRequestBailRequestFK=" + BailRequestBailRequestFK.ToStringUrlParameters(withParents) + "+" : "&BailRequestFK=" + BailRequestFK.ToString() + "+"))
              + (string.IsNullOrEmpty(Notes) ? "&Notes=+" : "&Notes=" + Notes + "+")
              + (CreatedBy == null ? "&CreatedBy=+" : "&CreatedBy=" + CreatedBy.ToString() + "+")
              + (CreatedOn == null ? "&CreatedOn=+" : "&CreatedOn=" + CreatedOn.ToString() + "+")
              + (UpdatedBy == null ? "&UpdatedBy=+" : "&UpdatedBy=" + UpdatedBy.ToString() + "+")
              + (UpdatedOn == null ? "&UpdatedOn=+" : "&UpdatedOn=" + UpdatedOn.ToString() + "+")
              + "&IsDeleted=" + IsDeleted.ToString()
              + "&SysRowVersion=" + SysRowVersion.ToString()
              + "+"
              + (string.IsNullOrEmpty(SysRef) ? "&SysRef=+" : "&SysRef=" + SysRef + "+")

              + "&"); //Don't change this!
        }

        /// <summary>
        /// Don't use this ToString method if you are going to convert to Json
        /// Converts to string with Url Parameters including Type and Id for the Base Object (NOT foreign keys as joined Ids - only the actual ids)
        /// </summary>
        /// <returns></returns>
        public string ToStringUrl()
        {
            // Strips every "#", "&" and "+", so the fields run together: the example above becomes
            // "EntryID=5Notes=xCreatedBy=CreatedOn=UpdatedBy=UpdatedOn=IsDeleted=FalseSysRowVersion=0SysRef=".
            return
                ToStringUrlParameters(false)
                    .Replace("#", "")
                    .Replace("&", "")
                    .Replace("+", "");
        }

        #endregion
            

        /// <summary>
        /// Cache for the parent row, filled on the first read of BailRequestBailRequestFK.
        /// </summary>
        BailRequest _BailConditionsBailRequestBailRequestFK;
   
        [ForeignKey("BailRequestFK")]
        [InverseProperty("BailConditionsBailRequestFKs")]
        public virtual BailRequest BailRequestBailRequestFK
        {
            get
            {
                if (BailRequestFK < 1)
                    return null;
                // A miss from FirstOrDefault leaves the cache null, so the next read queries
                // again. A found row is returned on later reads without a query, even if
                // BailRequestFK changes afterwards.
                if (_BailConditionsBailRequestBailRequestFK == null)
                    _BailConditionsBailRequestBailRequestFK = DTO.BailRequest_X("SELECT * FROM tbBailRequest WHERE EntryID=" + BailRequestFK.ToString()).FirstOrDefault();
                return _BailConditionsBailRequestBailRequestFK;
            }
        }


        /// <summary>
        /// Static, so one procedure name is shared by every instance and by every caller of ALL and
        /// the Row methods; the setter changes it for all of them, while only this class can read
        /// it.
        /// </summary>
        private static string _SysDataSP = "SysData_BailConditions ";

        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return ""
              + " " + SysDataSP
              + " @UserEntryID=" + Utils.GetSessionValue<string>(Sessions.UserEntryID)
              + ",@SessionID=" + Utils.GetSessionValue<string>(Sessions.SessionID)
              + ",@Search=" + Utils.valNull(search)
              + ",@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) //Starts with page number 1
              + ",@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return ""
              + " " + SysDataSP
              + " @UserEntryID=" + Utils.GetSessionValue<string>(Sessions.UserEntryID)
              + ",@SessionID=" + Utils.GetSessionValue<string>(Sessions.SessionID)
              + ",@Search=" + Utils.valNull(search)
              + ",@RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return ""
              + " " + SysDataSP
              + " @UserEntryID=" + Utils.GetSessionValue<string>(Sessions.UserEntryID)
              + ",@SessionID=" + Utils.GetSessionValue<string>(Sessions.SessionID)
              + ",@Search=" + Utils.valNull(search)
              + ",@RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return ""
              + " " + SysDataSP
              + " @UserEntryID=" + Utils.GetSessionValue<string>(Sessions.UserEntryID)
              + ",@SessionID=" + Utils.GetSessionValue<string>(Sessions.SessionID)
              + ",@Search=" + Utils.valNull(search)
              + ",@RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return ""
              + " " + SysDataSP
              + " @UserEntryID=" + Utils.GetSessionValue<string>(Sessions.UserEntryID)
              + ",@SessionID=" + Utils.GetSessionValue<string>(Sessions.SessionID)
              + ",@Search=" + Utils.valNull(search)
              + ",@RowNext=" + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
