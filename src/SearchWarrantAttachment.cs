/*
 * Maps a row of dbo.tbSearchWarrantAttachment onto properties whose attributes drive validation,
 * display and key mapping. The two parent navigation properties load their rows lazily through DTO
 * queries keyed by SearchWarrantFK and AttachmentType, and cache them in private fields. Every
 * text form (ToString, ToStringJson, ToStringUrl) is derived from ToStringUrlParameters by
 * character replacement, so a change there changes them all. The static methods only build EXEC
 * strings for the procedure named by the shared SysDataSP; running them is up to the caller.
 */
using System.Linq;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table( "tbSearchWarrantAttachment" , Schema = "dbo")]
    public class SearchWarrantAttachment
    {
        public SearchWarrantAttachment()
        {

        }

        /// <summary>
        /// Static, so a value set through SysDataSP applies to every instance and every later call
        /// of ALL and the Row methods.
        /// </summary>
        private static string _SysDataSP = "[WEB.cupSearchWarrantAttachment_Data]";

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Id")]
        [DatabaseGeneratedAttribute(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
		[Key()]
        public int EntryID { get; set; }

        /// <summary>
        /// Ties this key to SearchWarrantSearchWarrantFK; a value below 1 is treated as no parent
        /// both there and in ToStringUrlParameters.
        /// </summary>
        [ForeignKey("SearchWarrantSearchWarrantFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required()]
        [Display(Name = "Search Warrant")]
        public int SearchWarrantFK { get; set; }

        [Required()]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Filename")]
        public string Filename { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "File Size")]
        public int? FileSize { get; set; }


        [MaxLength(150)]
        [Display(Name = "Mime Type")]
        public string MimeType { get; set; }


        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Attachment Type")]
        public int? AttachmentType { get; set; }


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }


        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }


        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }


        [Required()]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden form field so the value survives a round trip through an edit form;
        /// ToStringUrlParameters always writes it, even when 0.
        /// </summary>
        [System.Web.Mvc.HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }


        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        /// <summary>
        /// Cache behind SearchWarrantSearchWarrantFK; stays null until a lookup finds a row.
        /// </summary>
        private SearchWarrant SearchWarrant;
        public string Base64Data { get; set; }

        private SearchWarrantAttachmentType SearchWarrantAttachmentType;
        public string _ModelName
        {
            get
            {
                return "SearchWarrantAttachment";
            }
        }
        public string _TableName
        {
            get
            {
                return "tbSearchWarrantAttachment";
            }
        }
        public string _SelectSQL
        {
            get
            {
                // No WHERE clause, so it selects every row, including those with IsDeleted set.
                return "SELECT * FROM dbo.tbSearchWarrantAttachment";
            }
        }

        // Override the ToString method for 'Unique' values of the table...\\
        public override string ToString()
        {
            // Uses withParents false, so keys stay plain numbers. Example:
            // ?EntryID=5&Filename=a.pdf&...&SysRef=&= becomes EntryID: 5, Filename: a.pdf, ...,
            // SysRef: , : ; any &, = or ? inside a value is replaced too.
            return ToStringUrlParameters().Replace("&", ", ").Replace("=", ": ").Replace("?", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Defaults withParents to true, nesting each parent's own string. Replacement order
            // matters: existing single quotes are escaped first (it's becomes it\'s), then double
            // quotes become single quotes, and only then does ≠ become a double quote.
            return ToStringUrlParameters(withParents).Replace("&", ", ").Replace("=", ": ").Replace("'", @"\'").Replace("\"", @"'").Replace("≠", "\"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Emits Key=value& pairs in fixed column order after a leading ? and ends with a lone
            // =. Null or empty values still write the key with nothing after =, except
            // SearchWarrantFK below 1 and a null AttachmentType, which are left out. With
            // withParents, those keys are replaced by the parent's ToStringUrlParameters output
            // (starting with ?), withParents is passed on, and reading the parent runs its lazy
            // lookup.
            return "?" +
                    (EntryID < 1 ? "EntryID=&" : "EntryID=" + EntryID + "&") +
                    (SearchWarrantFK < 1 ? "" : (withParents ? "SearchWarrant=" + SearchWarrantSearchWarrantFK.ToStringUrlParameters(withParents) + "&" :  "SearchWarrantFK=" + SearchWarrantFK + "&")) +
                    (string.IsNullOrEmpty(Filename)  ? "Filename=&" : "Filename=" + Filename + "&") +
                    (!FileSize.HasValue ? "FileSize=&" : "FileSize=" + FileSize + "&") +
                    (string.IsNullOrEmpty(MimeType) ? "MimeType=&" : "MimeType=" + MimeType + "&") +
                    (string.IsNullOrEmpty(Notes) ? "Notes=&" : "Notes=" + Notes + "&") +
                    (!AttachmentType.HasValue ? "" : (withParents ? "SearchWarrantAttachmentType=" + SearchWarrantAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" :  "AttachmentType=" + AttachmentType + "&")) +
                    (!CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + CreatedBy + "&") +
                    (!CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + CreatedOn + "&") +
                    (!UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy + "&") +
                    (!UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn + "&") +
                    "IsDeleted=" + IsDeleted + "&SysRowVersion=" + SysRowVersion + "&" +
                    (string.IsNullOrEmpty(SysRef)  ? "SysRef=&" : "SysRef=" + SysRef + "&") +
                    "=";
        }

        // ToString method for paths in url...for when the Class is given new parameters after saving....\\
        public string ToStringUrl()
        {
            // Removes ? and every & but keeps =, so pairs run together: EntryID=5Filename=a.pdf...
            // and an empty SysRef ends the string with SysRef==.
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }


		[InverseProperty("SearchWarrantAttachmentSearchWarrantFKs")]
		[ForeignKey("SearchWarrantFK")]
        public virtual SearchWarrant SearchWarrantSearchWarrantFK
		{
			get
			{
				// Zero or negative keys mean no parent, so no query runs.
				if (SearchWarrantFK < 1)
				{
					return null;
				}
				else
				{
		            // Queries once and keeps the row in the private field; if nothing matches,
		            // FirstOrDefault gives null, the field stays null and the next read queries
		            // again.
		            return SearchWarrant ?? ( SearchWarrant = DTO.SearchWarrant_X("SELECT * FROM tbSearchWarrant WHERE EntryID = " + SearchWarrantFK).FirstOrDefault());
				}
			}
		}


		[InverseProperty("SearchWarrantAttachmentAttachmentTypes")]
		[ForeignKey("AttachmentType")]
        public virtual SearchWarrantAttachmentType SearchWarrantAttachmentTypeAttachmentType
		{
			get
			{
				// Only null skips the lookup; unlike SearchWarrantFK, a 0 or negative value still
				// runs a query.
				if (AttachmentType == null)
				{
					return null;
				}
				else
				{
		            return SearchWarrantAttachmentType ?? ( SearchWarrantAttachmentType = DTO.SearchWarrantAttachmentType_X("SELECT * FROM tbSearchWarrantAttachmentType WHERE EntryID = " + AttachmentType).FirstOrDefault());
				}
			}
		}



        public static string SysDataSP
        {
            // Private getter: outside code can change the procedure name but cannot read it.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Arguments are positional: 0, the session user entry id, the session id through
            // SingleQuotesExceptNull, the search text through valNull, then page number and size;
            // both GetSessionValue calls pass "1" as their second argument. InvariantCulture keeps
            // the numbers as plain digits whatever the thread culture.
            return "EXEC dbo." + SysDataSP + " 0, " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"1") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID,"1")) + ", " + MyCode.Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowFirst(int id, string search = "")
        {
            // Same leading arguments as ALL, but page number and size go as 0, followed by the
            // keyword ROW_FIRST and the current id; RowLast, RowPrevious and RowNext differ only
            // in that keyword.
            return "EXEC dbo." + SysDataSP + " 0, " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"1") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID,"1")) + ", " + MyCode.Utils.valNull(search) + ", 0, 0, 'ROW_FIRST', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC dbo." + SysDataSP + " 0, " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"1") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID,"1")) + ", " + MyCode.Utils.valNull(search) + ", 0, 0, 'ROW_LAST', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC dbo." + SysDataSP + " 0, " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"1") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID,"1")) + ", " + MyCode.Utils.valNull(search) + ", 0, 0, 'ROW_PREVIOUS', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC dbo." + SysDataSP + " 0, " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"1") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID,"1")) + ", " + MyCode.Utils.valNull(search) + ", 0, 0, 'ROW_NEXT', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

    }


}
