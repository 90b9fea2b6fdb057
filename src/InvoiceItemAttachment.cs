/*
 * Maps one row of dbo.tbInvoiceItemAttachment for Entity Framework and MVC validation, and builds
 * the SQL text used to read this row type. The static builders emit EXEC strings for a shared data
 * procedure; each starts with the code 7 and the current session's user and session values, and
 * they depend only on session state and the static procedure name. Instance members write the row
 * as ampersand-separated name=value text, and ToString, ToStringJson and ToStringUrl are all
 * derived from it. The two navigation properties load their parent rows on first read through DTO
 * queries and keep them in private fields.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
using Newtonsoft.Json;
using System.Globalization;
using Newtonsoft.Json.Schema;

namespace ErpWeb.Services.Models
{
	[Table("tbInvoiceItemAttachment", Schema = "dbo")]
	public class InvoiceItemAttachment 
	{
		public InvoiceItemAttachment()
		{
		}

		/// <summary>
		/// Static, so every instance and thread shares one procedure name; setting SysDataSP
		/// changes the text that all later static builders emit.
		/// </summary>
		private static string sysDataSP = "Sys_Data";

		/// <summary>
		/// Cache behind InvoiceItemInvoiceItemFK, filled only when a lookup finds a row.
		/// </summary>
		private InvoiceItem invoiceItemInvoiceItemFK;

		/// <summary>
		/// Cache behind InvoiceItemAttachmentTypeAttachmentType, filled the same way.
		/// </summary>
		private InvoiceItemAttachmentType invoiceItemAttachmentTypeAttachmentType;

        public static string SysDataSP
        {
            // The getter is private, so other code can replace the procedure name but cannot read
            // it back.
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        /// <summary>
        /// Arguments go out in the order 7, user entry ID, session ID, search, page number, page
        /// size; for example pageNo 2 and pageSize 25 end the text with ", 2, 25". Invariant
        /// culture keeps the number text independent of the server culture.
        /// </summary>
        public static string ALL(String search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " 7, " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same leading arguments as ALL, but the page-number slot carries 0 and the page-size slot
        /// 0, and id follows as a seventh argument; RowFirst(42) ends with ", 0, 0, 42".
        /// </summary>
        public static string RowFirst(int id, String search = "")
		{
            return "EXEC " + SysDataSP + " 7, " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", 0, 0, " + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Differs from RowFirst only in the -1 in the page-number slot, so RowLast(42) ends with
        /// ", -1, 0, 42".
        /// </summary>
        public static string RowLast(int id, String search = "")
		{
            return "EXEC " + SysDataSP + " 7, " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", -1, 0, " + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Puts -2 in the page-number slot; the rest matches RowFirst.
        /// </summary>
        public static string RowPrevious(int id, String search = "")
		{
            return "EXEC " + SysDataSP + " 7, " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", -2, 0, " + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Puts -3 in the page-number slot; the rest matches RowFirst.
        /// </summary>
        public static string RowNext(int id, String search = "")
		{
            return "EXEC " + SysDataSP + " 7, " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", -3, 0, " + id.ToString(CultureInfo.InvariantCulture);
        }


		/// <summary>
		/// The database assigns this identity key, and ToStringUrlParameters leaves it out while it
		/// is below 1, as it is on a row not yet inserted.
		/// </summary>
		[
            RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"),
			Key,
            DatabaseGenerated(DatabaseGeneratedOption.Identity),	
			Display(Name = "Id")
		]
		public int EntryID { get; set; }

		/// <summary>
		/// ForeignKey points at the navigation property InvoiceItemInvoiceItemFK, which loads its
		/// parent by this value; values below 1 make that property return null.
		/// </summary>
		[
            RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"),
            Required,
			Display(Name="Invoice Item"),
			ForeignKey("InvoiceItemInvoiceItemFK")
		]
		public int InvoiceItemFK { get; set; }

		// Read by DTO.InvoiceItemAttachment(string).
		public int AttachmentFK { get; set; }

		/// <summary>
		/// Required, so an empty filename fails model validation before any save.
		/// </summary>
		[
            Required,
			MaxLength(250),
			Display(Name="Filename"),
			DataType(DataType.MultilineText)
		]
		public string Filename { get; set; }

		[
            RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"),
            Display(Name="File Size")
		]
		public int? FileSize { get; set; }

		[
			MaxLength(150),
			Display(Name="Mime Type")
		]
		public string MimeType { get; set; }

		[
			MaxLength(50),
			Display(Name="Notes")
		]
		public string Notes { get; set; }

		[
            RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"),
            Display(Name="Attachment Type")
		]
		public int? AttachmentType { get; set; }

		[
            RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"),
			Display(Name="Created By")
		]
		public int? CreatedBy { get; set; }

		[
			Display(Name="Created On"),
			DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true),
			DataType(DataType.Date)
		]
		public DateTime? CreatedOn { get; set; }

		[
            RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"),
			Display(Name="Updated By")
		]
		public int? UpdatedBy { get; set; }

		[
			Display(Name="Updated On"),
			DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true),
			DataType(DataType.Date)
		]
		public DateTime? UpdatedOn { get; set; }

		/// <summary>
		/// Always written by ToStringUrlParameters, even when 0, unlike the optional columns.
		/// </summary>
		[
            HiddenInput,
			Display(Name="Sys Row Version")
		]
		public long SysRowVersion { get; set; }

		[
			MaxLength(150),
			Display(Name="Sys Ref")
		]
		public string SysRef { get; set; }

		/// <summary>
		/// Always written by ToStringUrlParameters, as "True" or "False".
		/// </summary>
		[
            Required,
			Display(Name="Deleted?")
		]
		public bool IsDeleted { get; set; }

        /// <summary>
        /// Neither this nor AttachmentFK appears in the _SelectSQL column list or in the
        /// ToStringUrlParameters output.
        /// </summary>
        public string Base64Data { get; set; }

        public string _ModelName
        {
            get
            {
                return "InvoiceItemAttachment";
            }
        }

        public string _TableName
        {
            get
            {
                return "Invoice Item Attachments";
            }
        }

        /// <summary>
        /// The trailing space lets a caller append a WHERE or ORDER BY clause directly.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return "SELECT [EntryID], [InvoiceItemFK], [Filename], [FileSize], [MimeType], [Notes], [AttachmentType], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef] FROM [dbo].[tbInvoiceItemAttachment] ";
            }
        }
        /// <summary>
        /// Uses the form without parents, so it runs no parent queries; double quotes in values
        /// become single quotes, and doubled ampersands collapse to one.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace("\"", "'").Replace("&&", "&").Replace("\"", "");
        }

        /// <summary>
        /// Turns each pair into a quoted key and value: EntryID 5, IsDeleted false and
        /// SysRowVersion 1 give
        /// ",\"EntryID\":\"5\",\"IsDeleted\":\"False\",\"SysRowVersion\":\"1\"," plus the outer
        /// quotes, so the caller must trim or wrap the ends. With the default withParents true, the
        /// parents are loaded and spliced in.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\"", "'").Replace("&&", "&").Replace("\"", "\\\"").Replace("=", "\":\"").Replace("&", "\",\"");
        }

        /// <summary>
        /// Output starts with "&amp;" and every pair ends with "&amp;". EntryID and InvoiceItemFK
        /// are skipped below 1, nullable fields are skipped without a value, and strings are
        /// skipped when null or empty. Dates use the current culture's default format. With
        /// withParents true, the parent's own output is nested and the referenced row must exist,
        /// because its ToStringUrlParameters is called on the loaded object.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
+ "&"
+ ((EntryID < 1) ? string.Empty : "EntryID=" + EntryID.ToString() + "&")
+ ((InvoiceItemFK < 1) ? string.Empty : withParents ? "InvoiceItemInvoiceItemFK=" + InvoiceItemInvoiceItemFK.ToStringUrlParameters(withParents) + "&" : "InvoiceItemInvoiceItemFKEntryID=" + InvoiceItemFK + "&")
+ (string.IsNullOrEmpty(Filename) ? string.Empty : "Filename=" + Filename + "&")
+ (!FileSize.HasValue ? string.Empty : "FileSize=" + FileSize + "&")
+ (string.IsNullOrEmpty(MimeType) ? string.Empty : "MimeType=" + MimeType + "&")
+ (string.IsNullOrEmpty(Notes) ? string.Empty : "Notes=" + Notes + "&")
+ (!AttachmentType.HasValue ? string.Empty : withParents ? "InvoiceItemAttachmentTypeAttachmentType=" + InvoiceItemAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "InvoiceItemAttachmentTypeAttachmentTypeEntryID=" + AttachmentType + "&")
+ (!CreatedBy.HasValue ? string.Empty : "CreatedBy=" + CreatedBy + "&")
+ (!CreatedOn.HasValue ? string.Empty : "CreatedOn=" + CreatedOn + "&")
+ (!UpdatedBy.HasValue ? string.Empty : "UpdatedBy=" + UpdatedBy + "&")
+ (!UpdatedOn.HasValue ? string.Empty : "UpdatedOn=" + UpdatedOn + "&")
+ "IsDeleted=" + IsDeleted + "&" +
"SysRowVersion=" + SysRowVersion + "&"
+ (string.IsNullOrEmpty(SysRef) ? string.Empty : "SysRef=" + SysRef + "&") 
+ ""
;

        }

        /// <summary>
        /// Removing every "&amp;" joins the pairs with no separator, e.g.
        /// "EntryID=5IsDeleted=FalseSysRowVersion=1".
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("&", "");
        }

				[ForeignKey("InvoiceItemFK")]
		[InverseProperty("InvoiceItemAttachmentInvoiceItemFKs")]
		public virtual InvoiceItem InvoiceItemInvoiceItemFK
		{
			get {
				// Returns null without a query for 0 or negative keys.
				if (this.InvoiceItemFK < 1)
					return null;
                // The cache is not reset when InvoiceItemFK changes, so an object loaded earlier
                // is still returned after a key change.
                InvoiceItem parent = invoiceItemInvoiceItemFK;

				if (parent == null)
				{
				    // FirstOrDefault yields null when no row matches; the cache then stays empty,
				    // and the next read queries again.
				    parent = invoiceItemInvoiceItemFK = DTO.InvoiceItem_X("SELECT * FROM tbInvoiceItem WHERE EntryID="+ this.InvoiceItemFK.ToString()).FirstOrDefault();
				}
				return parent;
			}
		}
		[ForeignKey("AttachmentType")]
		[InverseProperty("InvoiceItemAttachmentAttachmentTypes")]
		public virtual InvoiceItemAttachmentType InvoiceItemAttachmentTypeAttachmentType
		{
			get {
				// Returns null without a query when AttachmentType has no value.
				if (!this.AttachmentType.HasValue)
					return null;
                InvoiceItemAttachmentType parent = invoiceItemAttachmentTypeAttachmentType;

				if (parent == null)
				{
				    // As with the invoice item, a lookup that finds no row leaves the cache empty,
				    // so the next read queries again.
				    parent = invoiceItemAttachmentTypeAttachmentType = DTO.InvoiceItemAttachmentType_X("SELECT * FROM tbInvoiceItemAttachmentType WHERE EntryID="+ this.AttachmentType.ToString()).FirstOrDefault();
				}
				return parent;
			}
		}

    }
}
