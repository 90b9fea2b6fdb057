/*
 * Represents one row of tbBillBoardSizeAttachmentType and renders it as text in several forms, all
 * derived from ToStringUrlParameters by string replacements.
 * BillBoardSizeAttachmentAttachmentTypes passes a filter tied to this row's EntryID to
 * DTO.BillBoardSizeAttachment_X to get the matching attachments. The static members only build SQL
 * text. Each returns an exec call to dbo.p00000_Model in one mode, with the session's user and
 * session IDs and the static SysDataSP, which every instance shares and which must be set before
 * any builder runs.
 */
using System;
using System.Collections.Generic;
using System.Web;

using System.Data.Entity;
using System.Data.SqlClient;

using System.Xml.Serialization;

using System.Data.OleDb;


using ErpWeb.Services.MyCode;

using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;

using Newtonsoft.Json;
using System.Dynamic;
namespace ErpWeb.Services.Models
{
    [Table("tbBillBoardSizeAttachmentType", Schema = "dbo")]
    public partial class BillBoardSizeAttachmentType 
    {
        #region Attributes
        
        /// <summary>
        /// The default of -1 is below 1, so ToStringUrlParameters leaves EntryID out until a key of
        /// 1 or more is assigned.
        /// </summary>
        public int EntryID { get; set; } = -1;
        public string BillBoardSizeAttachmentTypeName { get; set; } = "";
        public bool IsRequired { get; set; } = false;
        /// <summary>
        ///  
        /// Default: null
        ///</summary>
        public int? CreatedBy { get; set; } = null;
        /// <summary>
        ///  
        /// Default: null
        ///</summary>
        public DateTime? CreatedOn { get; set; } = null;
        /// <summary>
        ///  
        /// Default: null
        ///</summary>
        public int? UpdatedBy { get; set; } = null;
        /// <summary>
        ///  
        /// Default: null
        ///</summary>
        public DateTime? UpdatedOn { get; set; } = null;
        public bool IsDeleted { get; set; } = false;
        public long SysRowVersion { get; set; } = -1;
        /// <summary>
        /// Fragment that keeps only rows whose IsDeleted is 0; it uses alias A, the same alias as
        /// _SelectSQL.
        /// </summary>
        private static string _sqlFilter = " A.IsDeleted = 0 ";

        

        #endregion  Attributes
        
        
        #region Methods

        public  string _ModelName { get { return "BillBoardSizeAttachmentType" ; } }
        public  string _TableName { get { return "tbBillBoardSizeAttachmentType" ; } }
        /// <summary>
        /// Lists every mapped column under alias A with no WHERE clause, so any filter has to be
        /// appended after it.
        /// </summary>
        public  string _SelectSQL { get { return " SELECT A.EntryID, A.BillBoardSizeAttachmentTypeName, A.IsRequired, A.CreatedBy, A.CreatedOn, A.UpdatedBy, A.UpdatedOn, A.IsDeleted, A.SysRowVersion FROM tbBillBoardSizeAttachmentType A ";} }

       	
            public override string ToString() {
                // Swaps double quotes for single ones and "(" for "{", then strips every comma.
                // For a row whose audit fields are all null, the four "null," markers collapse
                // into "nullnullnullnull".
                return ToStringUrlParameters().Replace("\"","'").Replace("(","{").Replace(",","");
            }
            
		public string ToStringJson(bool withParents = true)
        {
            // Keeps the commas, lowercases True and False and deletes every "null", so each null
            // audit field leaves a bare comma. The replacements run over the whole text, so a name
            // containing "null" or "True" changes as well.
            return ToStringUrlParameters(withParents).Replace("\"","'").Replace("(","{").Replace("True","true").Replace("False","false").Replace("null","");

        }
        
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Emits a brace-wrapped, newline-separated list of name:value pairs, each ending in a
            // comma. EntryID appears only when it is 1 or more, and the name only when it is
            // non-empty. A null audit field yields just "null," with no name and no line break.
            return "{" + 
                (EntryID >= 1 ? Environment.NewLine +  "EntryID:" +  EntryID.ToString() + "," : "") +   
                (!string.IsNullOrEmpty(BillBoardSizeAttachmentTypeName) ? Environment.NewLine +  "BillBoardSizeAttachmentTypeName: " + @"""" + BillBoardSizeAttachmentTypeName + @"""" + "," : "") +   
                (Environment.NewLine +  "IsRequired:" +  IsRequired + ",") +   
                (CreatedBy != null ? Environment.NewLine +  "CreatedBy:" +  CreatedBy + "," : "null,") +   
                (CreatedOn != null ? Environment.NewLine +  "CreatedOn:" +  CreatedOn + "," : "null,") +   
                (UpdatedBy != null ? Environment.NewLine +  "UpdatedBy:" +  UpdatedBy + "," : "null,") +   
                (UpdatedOn != null ? Environment.NewLine +  "UpdatedOn:" +  UpdatedOn + "," : "null,") +   
                (Environment.NewLine +  "IsDeleted:" +  IsDeleted + ",") + 
                (Environment.NewLine +  "SysRowVersion:" +  SysRowVersion + ",") + 
                Environment.NewLine + "}";
        }
        
        public string ToStringUrl()
        {
            // Removes the opening brace, the closing newline-and-brace and all commas, leaving
            // name:value lines that each start with a line break.
            return ToStringUrlParameters(false).Replace("{","").Replace(Environment.NewLine + "}","").Replace(",","");
        }

        #region Insert/Update/Delete Methods

        
        #endregion  Insert/Update/Delete Methods

        #endregion Methods
        /// <summary>
        /// Method to get list of BillBoardSizeAttachment
        /// </summary>
        public virtual async Task<ICollection<BillBoardSizeAttachment>> BillBoardSizeAttachmentAttachmentTypes(string sqlFilter = "")
        {

            // With sqlFilter "X = 1" and EntryID 7, the argument is " (X = 1)  AND
            // A.AttachmentType = 7". With an empty filter, it begins with the AND clause.
            return DTO.BillBoardSizeAttachment_X( (sqlFilter != "" ? " (" + sqlFilter + ") " : "") + " AND A.AttachmentType = " + EntryID);
        }

        #region SQL

        public static string ALL(string search = "" , int pageNo = 1 , int pageSize = 25)
        {
            // The session values come from Utils.GetSessionValue with "" as the fallback. The
            // paging numbers use the invariant culture, so ALL("", 2, 25) ends with ", @pageNo=2,
            // @pageSize=25".
            return  @"exec dbo.p00000_Model @ModeIn=N'list', @DataspaceIn=N'" + SysDataSP + @"', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + @", @UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + @", @search=" + Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {

            // Same prefix as ALL but in first mode, with id placed in @EntryID_1 after a line
            // break inside the verbatim string.
            return @"exec dbo.p00000_Model @ModeIn=N'first', @DataspaceIn=N'" + SysDataSP + @"', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + @", @UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + @", @search=" + Utils.valNull(search) + @"
	, @EntryID_1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
             
        }

        public static string RowLast(int id, string search = "")
        {

            // Identical to RowFirst except for the last mode.
            return @"exec dbo.p00000_Model @ModeIn=N'last', @DataspaceIn=N'" + SysDataSP + @"', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + @", @UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + @", @search=" + Utils.valNull(search) + @"
	, @EntryID_1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
             
        }

        public static string RowPrevious(int id, string search = "")
        {

            // Identical to RowFirst except for the previous mode.
            return @"exec dbo.p00000_Model @ModeIn=N'previous', @DataspaceIn=N'" + SysDataSP + @"', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + @", @UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + @", @search=" + Utils.valNull(search) + @"
	, @EntryID_1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
             
        }

        public static string RowNext(int id, string search = "")
        {

            // Identical to RowFirst except for the next mode.
            return @"exec dbo.p00000_Model @ModeIn=N'next', @DataspaceIn=N'" + SysDataSP + @"', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + @", @UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + @", @search=" + Utils.valNull(search) + @"
	, @EntryID_1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
             
        }
        #endregion SQL
        
        public static string SysDataSP { get; set; }
    }

}
