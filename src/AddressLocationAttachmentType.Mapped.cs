/*
 * Maps an attachment type row and renders it as text or SQL. Its private backing fields are hidden
 * from debugger views. ToStringUrlParameters writes every field as key=value pairs, and ToString,
 * ToStringJson and ToStringUrl only rewrite that output. AddressLocationAttachmentAttachmentTypes
 * loads the child attachments with an optional SQL filter. The static builders return EXEC text
 * with named parameters for the procedure in SysDataSP.
 */
using System;
using System.Collections.Generic;

using SD = System.Diagnostics;
using SDA = System.ComponentModel.DataAnnotations;
using SDAS = System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [SDAS.Table("tbAddressLocationAttachmentType", Schema = "dbo")]
    public partial class AddressLocationAttachmentType
    {
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        private int _EntryID;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        private string _AddressLocationAttachmentTypeName;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        private bool _IsRequired;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        /// <summary>
        /// This default procedure name is static, so it is shared by every instance and request.
        /// </summary>
        private static string _SysDataSP = "dbo.SpAddressLocationAttachmentType_Search";

        public string _ModelName
        {
            get { return "AddressLocationAttachmentType"; }
        }
        public string _TableName
        {
            get { return "[tbAddressLocationAttachmentType]"; }
        }
        public string _SelectSQL
        {
            get { return @"SELECT tbAddressLocationAttachmentType.EntryID, tbAddressLocationAttachmentType.AddressLocationAttachmentTypeName, tbAddressLocationAttachmentType.IsRequired, tbAddressLocationAttachmentType.CreatedBy, tbAddressLocationAttachmentType.CreatedOn, tbAddressLocationAttachmentType.UpdatedBy, tbAddressLocationAttachmentType.UpdatedOn, tbAddressLocationAttachmentType.IsDeleted, tbAddressLocationAttachmentType.SysRowVersion FROM tbAddressLocationAttachmentType"; }
        }

        /// <summary>
        /// Example: EntryID 4, name Invoice and IsRequired true give 'EntryID=4,
        /// AddressLocationAttachmentTypeName=Invoice, IsRequired=True, CreatedBy=, ...', with
        /// double quotes stripped.
        /// </summary>
        public override string ToString() {
            return ToStringUrlParameters().Replace("&", ", ").Replace("?", "").Replace("\"", "");
        }

        /// <summary>
        /// First turns '&amp;' into ', ' and drops '?'. It then rewrites '=' to ': ', changes
        /// double quotes to single quotes and adds a space after each '}'.
        /// </summary>
        public string ToStringJson(bool withParents = true) {
                return ToStringUrlParameters(withParents).Replace("&", ", ").Replace("?", "").Replace("=", ": ").Replace("\"", "'").Replace("}", "} ");
        }

        /// <summary>
        /// Every key is always written, with an empty value when the field is null, and an EntryID
        /// below 1 is written as 0. The string ends at SysRowVersion with no trailing '&amp;'. The
        /// output does not depend on withParents.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
            +"EntryID="+(EntryID >= 1 ? EntryID.ToString():"0") + "&"
            + (string.IsNullOrEmpty(AddressLocationAttachmentTypeName) ? "AddressLocationAttachmentTypeName=&" : "AddressLocationAttachmentTypeName="+ AddressLocationAttachmentTypeName + "&")
            + "IsRequired="+IsRequired + "&"
            + (!CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy="+CreatedBy + "&")
            + (!CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn="+CreatedOn + "&")
            + (!UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy="+UpdatedBy + "&")
            + (!UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn="+UpdatedOn + "&")
            + "IsDeleted=" + IsDeleted + "&"
            + "SysRowVersion=" + SysRowVersion;
        }

        public string ToStringUrl(){
            // Removing every '&' joins the pairs with no separator, e.g.
            // 'EntryID=4AddressLocationAttachmentTypeName=Invoice'.
            return ToStringUrlParameters().Replace("?","").Replace("&","");
        }






        /// <summary>
        /// Returns null, not an empty collection, when the count property is below 1, so callers
        /// must check for null. The method contains no await, so the query runs before the task is
        /// returned.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<AddressLocationAttachment>> AddressLocationAttachmentAttachmentTypes(string sqlFilter = "")
        {
            System.Collections.Generic.ICollection<AddressLocationAttachment> vList;
            if (AddressLocationAttachmentAttachmentTypesCount >= 1)
            {
                // sqlFilter is ANDed in parentheses after the parent predicate, and any
                // ParentItemFilter placeholder inside it is replaced by that predicate. Example:
                // EntryID 4 and the filter 'IsDeleted=0 OR ParentItemFilter' give '...
                // AttachmentType=4 AND (IsDeleted=0 OR
                // tbAddressLocationAttachment.AttachmentType=4)'.
                vList = DTO.AddressLocationAttachment_X(@"SELECT * FROM tbAddressLocationAttachment WHERE [tbAddressLocationAttachment].AttachmentType=" + this.EntryID.ToString()
                + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter.Replace("ParentItemFilter", @"tbAddressLocationAttachment.AttachmentType=" + this.EntryID.ToString()) + ")"));
            }
            else
            {
                vList = null;
            }

            return vList;
        }


		/// <summary>
		/// Uses named parameters, so argument order in the text does not matter. Both session
		/// values are read with "1" as the second argument, and the page numbers use the invariant
		/// culture.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return @"EXEC " + SysDataSP + @" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, @"1") + @", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, @"1") + @", @Search=" + Utils.valNull(search) + @", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + @", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			return @"EXEC " + SysDataSP + @" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, @"1") + @", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, @"1") + @", @Search=" + Utils.valNull(search) + @", @SelectRowFirst=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return @"EXEC " + SysDataSP + @" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, @"1") + @", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, @"1") + @", @Search=" + Utils.valNull(search) + @", @SelectRowLast=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return @"EXEC " + SysDataSP + @" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, @"1") + @", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, @"1") + @", @Search=" + Utils.valNull(search) + @", @SelectRowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return @"EXEC " + SysDataSP + @" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, @"1") + @", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, @"1") + @", @Search=" + Utils.valNull(search) + @", @SelectRowNext=" + id.ToString(CultureInfo.InvariantCulture);
		}





    }
}
