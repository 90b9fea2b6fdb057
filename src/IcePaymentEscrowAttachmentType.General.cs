/*
 * Models rows of the tbIcePaymentEscrowAttachmentType table. ToStringUrlParameters writes the
 * fields as "&Name=value" pairs, and ToString, ToStringJson and ToStringUrl reshape that one
 * string by text replacement. A child query loads through DTO the attachments whose AttachmentType
 * equals this row's EntryID. The static builders and the search class return the text of a
 * stored-procedure call named "sp" plus SysDataSP, which starts with the session user and session
 * ID. The search class then adds one named parameter for each filter that is set.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	#region " Model - IcePaymentEscrowAttachmentType "
	[Table(name: "tbIcePaymentEscrowAttachmentType", Schema = "dbo")]
	public partial class IcePaymentEscrowAttachmentType
	{
		public IcePaymentEscrowAttachmentType() { }

        public string _ModelName => "IcePaymentEscrowAttachmentType";
        public string _TableName => "tbIcePaymentEscrowAttachmentType";
        public string _SelectSQL => "SELECT TOP 100 * FROM [dbIce].[dbo].[tbIcePaymentEscrowAttachmentType]";


		/// <summary>
		/// Turns the leading "&amp;EntryID=" into "EntryID:", every other "&amp;" into "|", and
		/// removes every "=", including any inside values. For example,
		/// "&amp;EntryID=5&amp;IsRequired=True&amp;IsDeleted=False&amp;SysRowVersion=3&amp;"
		/// becomes "EntryID:5|IsRequiredTrue|IsDeletedFalse|SysRowVersion3|".
		/// </summary>
		public override string ToString()
		{
            return this.ToStringUrlParameters()
                           .Replace("&EntryID=", "EntryID:")
                           .Replace("&", "|")
                           .Replace("=", "");
		}

        /// <summary>
        /// ToStringUrlParameters does not use withParents for this type, so the flag does not
        /// change the result here. Unlike ToString, this keeps "=", strips single and double
        /// quotes, and replaces each comma with "|;^;|".
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents)
                           .Replace("&EntryID=", "EntryID:")
                           .Replace("&", "|")
                           .Replace("'", "")
                           .Replace("\"", "")
                           .Replace(",","|;^;|");
        }

        /// <summary>
        /// EntryID is written only when it is 1 or more, strings only when non-empty, and nullable
        /// fields only when they have a value. IsRequired, IsDeleted and SysRowVersion are always
        /// written. The result always ends with a trailing "&amp;", which ToString turns into a
        /// final "|".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
		{
			string url = "";
			url += (this.EntryID >= 1) ? "&EntryID=" + this.EntryID + "" : "";
			url += (string.IsNullOrEmpty(this.IcePaymentEscrowAttachmentTypeName)) ? "" : "&IcePaymentEscrowAttachmentTypeName=" + this.IcePaymentEscrowAttachmentTypeName + "";
			url += "&IsRequired=" + this.IsRequired + "";
			url += (!this.CreatedBy.HasValue) ? "" : "&CreatedBy=" + this.CreatedBy.ToString() + "";
			// A nullable DateTime's ToString formats with the current culture, so this text can
			// differ between servers.
			url += (!this.CreatedOn.HasValue) ? "" : "&CreatedOn=" + this.CreatedOn.ToString() + "";
			url += (!this.UpdatedBy.HasValue) ? "" : "&UpdatedBy=" + this.UpdatedBy.ToString() + "";
			url += (!this.UpdatedOn.HasValue) ? "" : "&UpdatedOn=" + this.UpdatedOn.ToString() + "";
			url += "&IsDeleted=" + this.IsDeleted + "";
			url += "&SysRowVersion=" + this.SysRowVersion + "";
			url += "&";
			return url;
		}

        /// <summary>
        /// Removing every "&amp;" leaves no separator between fields, for example
        /// "EntryID=5IsRequired=True…".
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters()
                           .Replace("&", "");
        }

        #region "Children"

        /// <summary>
        /// A null filter becomes empty. The filter is appended after the AttachmentType condition,
        /// so it has to continue that WHERE clause, for example "AND IsDeleted = 0".
        /// </summary>
        public virtual async Task<ICollection<IcePaymentEscrowAttachment>> IcePaymentEscrowAttachmentAttachmentTypes(string sqlFilter = "")
        {
			sqlFilter = sqlFilter ?? "";
            return await DTO.IcePaymentEscrowAttachment($"SELECT * FROM tbIcePaymentEscrowAttachment WHERE [tbIcePaymentEscrowAttachment].[AttachmentType] = {this.EntryID} " + sqlFilter);
        }
		#endregion

		#region "Stored Procedures"

        /// <summary>
        /// This is static, so setting it changes the procedure name for every later call on this
        /// class. With the default, the name is "spSysData". The private getter means only this
        /// class reads it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "SysData";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
			return "sp" +
                       SysDataSP +
                       " 1, " +
                       Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " +
                       Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " +
                       Services.MyCode.Utils.valNull(search) + ", 'ALL', " +
                       "@pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " +
                       "@pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

		public static string RowFirst(int id, string search = "")
        {
			return "sp" +
                       SysDataSP +
                       " 1, " +
                       Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " +
                       Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " +
                       Services.MyCode.Utils.valNull(search) + ", 'FIRST', " +
                       "@iD = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

		public static string RowLast(int id, string search = "")
        {
			return "sp" +
                       SysDataSP +
                       " 1, " +
                       Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " +
                       Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " +
                       Services.MyCode.Utils.valNull(search) + ", 'LAST', " +
                       "@iD = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

		/// <summary>
		/// RowLast, RowPrevious and RowNext differ from RowFirst only in the action word. The id
		/// gives the row the procedure moves from.
		/// </summary>
		public static string RowPrevious(int id, string search = "")
        {
			return "sp" +
                       SysDataSP +
                       " 1, " +
                       Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " +
                       Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " +
                       Services.MyCode.Utils.valNull(search) + ", 'PREVIOUS', " +
                       "@iD = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

		public static string RowNext(int id, string search = "")
        {
			return "sp" +
                       SysDataSP +
                       " 1, " +
                       Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " +
                       Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " +
                       Services.MyCode.Utils.valNull(search) + ", 'NEXT', " +
                       "@iD = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
		#endregion
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		/// <summary>
		/// The child query uses this as its key. A value below 1 is left out of every string form.
		/// </summary>
		public int EntryID { get; set; }
		public string IcePaymentEscrowAttachmentTypeName { get; set; }
		public bool IsDeleted { get; set; }
		public bool IsRequired { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}
	#endregion

	#region " Search - IcePaymentEscrowAttachmentType "
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class IcePaymentEscrowAttachmentType_Search
	{
		public IcePaymentEscrowAttachmentType_Search() { }

        /// <summary>
        /// Each search instance has its own copy. Bind(Exclude) keeps the MVC model binder from
        /// setting it from request data.
        /// </summary>
        public string SysDataSP { private get; set; } = "SysData";

        public string Search()
        {
			return "sp" +
                       SysDataSP +
					   " 1, " +
					   Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " +
					   Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + 
					   ((this.EntryID_1 == null) ? "" : 	", @EntryID_1 = " + Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true) + "") + 
					   ((this.EntryID_2 == null) ? "" : 	", @EntryID_2 = " + Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true) + "") + 
					   ((this.IcePaymentEscrowAttachmentTypeName_1 == null) ? "" : 	", @IcePaymentEscrowAttachmentTypeName_1 = " + Services.MyCode.Utils.valNull(this.IcePaymentEscrowAttachmentTypeName_1, false) + "") + 
					   ((this.IsRequired_1 == null) ? "" : 	", @IsRequired_1 = " + Services.MyCode.Utils.valNull(this.IsRequired_1.ToString(), true) + "") +
                   "";
					}

		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string IcePaymentEscrowAttachmentTypeName_1 { get; set; }
		/// <summary>
		/// This is passed as "True" or "False", the text that bool's ToString gives, through the
		/// numeric form of valNull.
		/// </summary>
		public bool? IsRequired_1 { get; set; }
	}
	#endregion

}
