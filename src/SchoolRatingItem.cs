/*
 * Maps a rating item table row and builds strings from it. These are URL-style key/value text of
 * its columns, a query for the ratings that point to it, and stored procedure calls for paging and
 * moving between rows. ToString, ToStringJson and ToStringUrl all start from ToStringUrlParameters
 * and rewrite its output with string replacements. The static DTO methods share one static
 * procedure name and put the current user and session values first.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
  [Table( "tbSchoolRatingItem", Schema = "dbo" )]
  public partial class SchoolRatingItem
  {
						#region Instance

						/// <summary>
						/// Static, so setting SysDataSP changes the procedure name for every caller
						/// in the process, not just one instance.
						/// </summary>
						static string _SysDataSP = "cusp_SysData_SchoolRatingItem";
						public static string SysDataSP
						{
								set	{ _SysDataSP = value; }
								private get { return _SysDataSP; }
						}
						public SchoolRatingItem() { }

						#endregion // Instance


    #region Props

		public string			_ModelName	=> nameof( SchoolRatingItem );
		public string			_TableName	=> "tbSchoolRatingItem";
		/// <summary>
		/// Besides all columns, the query returns SysRowID a second time under the alias
		/// _MySysRowID.
		/// </summary>
		public string			_SelectSQL	=> "SELECT tbSchoolRatingItem.*, tbSchoolRatingItem.SysRowID AS _MySysRowID FROM tbSchoolRatingItem";
		#endregion // Props


		#region EF Methods

		public override string ToString()
    {
			// The replacement order matters: "%2f" becomes "/" first, and only then does "%252f"
			// become "%2f", so the second result is not turned into "/". The "&null=1" markers are
			// removed here but kept by ToStringJson.
			return ToStringUrlParameters().Replace("%2f", "/").Replace("%252f", "%2f").Replace("&null=1", "");
    }
    public string ToStringJson( bool withParents = true )
    {
			// The replacements act on two-character text sequences, a backslash then r, n or t,
			// not on control characters: "\r" text is dropped and "\n" text becomes "%0D%0A".
			return ToStringUrlParameters( withParents ).Replace("%2f", "/").Replace("%252f", "%2f").Replace("\\r", "").Replace("\\n", "%0D%0A").Replace("\\t", "%013");
    }
    public string ToStringUrlParameters( bool withParents = false )
    {
			// An EntryID below 1 leaves "&EntryID=" with no value. Null nullable columns and a
			// null or empty name are left out. IsDeleted and SysRowVersion are always written.
			// Example: EntryID 7, name "A", all else null, IsDeleted false and SysRowVersion 3
			// gives
			// "&EntryID=7&null=1&SchoolRatingItemName=A&null=1&IsDeleted=False&SysRowVersion=3&".
			// Dates use current-culture formatting.
			return "&EntryID=" + ( EntryID < 1 ? "" : EntryID.ToString() + "&null=1" )
				+ (string.IsNullOrEmpty( SchoolRatingItemName )  ? "" : "&SchoolRatingItemName="	 + SchoolRatingItemName + "&null=1" )				+ ( CreatedBy == null ? "" : "&CreatedBy="	 + CreatedBy.ToString() + "&null=1" )				+ ( CreatedOn == null ? "" : "&CreatedOn="	 + CreatedOn.ToString() + "&null=1" )				+ ( UpdatedBy == null ? "" : "&UpdatedBy="	 + UpdatedBy.ToString() + "&null=1" )				+ ( UpdatedOn == null ? "" : "&UpdatedOn="	 + UpdatedOn.ToString() + "&null=1" )
				+ "&IsDeleted=" + IsDeleted.ToString()
				+ "&SysRowVersion=" + SysRowVersion.ToString()
				+ "&";
    }
    public string ToStringUrl()
    {
			// Removes the "&EntryID=" prefix and then every ampersand, so the remaining fields run
			// together without separators.
			return ToStringUrlParameters().Replace("&EntryID=",		"").Replace("&", "").Replace( "&null=1", "" );
    }

	public virtual async Task<ICollection<SchoolRating>> SchoolRatingSchoolRatingItemFKs( string sqlFilter = "" )
	{
		// The check runs even for an empty filter, before the empty case is handled, and a
		// rejected filter throws instead of returning an empty collection.
		if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
		// EntryID goes in as a SqlParameter, while an accepted filter is appended after AND as raw
		// text.
		return DTO.SchoolRating(await MyCode.Utils.V("SELECT * FROM [dbo].[tbSchoolRating] WHERE [SchoolRatingItemFK] = @EntryID" + (sqlFilter == "" ? "" : " AND " + sqlFilter), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
	}

    #endregion // EF Methods



		#region DTO Methods

		/// <summary>
		/// Page number and size use invariant culture, so the digits carry no culture-specific
		/// separators. The defaults ask for page 1 with 25 rows.
		/// </summary>
		public static string ALL( string search = "", int pageNo = 1, int pageSize = 25 )
		{
				return "Exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue( Sessions.UserEntryID ) + ", @SessionID = " + Utils.GetSessionValue( Sessions.SessionID )
						+ ", @Search = " + Utils.valNull( search )
						+ ", @PageNo = " + pageNo.ToString( System.Globalization.CultureInfo.InvariantCulture )
						+ ", @PageSize = " + pageSize.ToString( System.Globalization.CultureInfo.InvariantCulture )
						;
		}
		/// <summary>
		/// RowFirst, RowLast, RowPrevious and RowNext build the same call and differ only in which
		/// named argument carries id.
		/// </summary>
		public static string RowFirst( int id, string search = "" )
		{
				return "Exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue( Sessions.UserEntryID ) + ", @SessionID = " + Utils.GetSessionValue( Sessions.SessionID ) + ", @Search = " + Utils.valNull( search ) + ", @RowFirst = " + id.ToString( System.Globalization.CultureInfo.InvariantCulture );
		}
		public static string RowLast( int id, string search = "" )
		{
				return "Exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue( Sessions.UserEntryID ) + ", @SessionID = " + Utils.GetSessionValue( Sessions.SessionID ) + ", @Search = " + Utils.valNull( search ) + ", @RowLast = " + id.ToString( System.Globalization.CultureInfo.InvariantCulture );
		}
		public static string RowPrevious( int id, string search = "" )
		{
				return "Exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue( Sessions.UserEntryID ) + ", @SessionID = " + Utils.GetSessionValue( Sessions.SessionID ) + ", @Search = " + Utils.valNull( search ) + ", @RowPrevious = " + id.ToString( System.Globalization.CultureInfo.InvariantCulture );
		}
		public static string RowNext( int id, string search = "" )
		{
				return "Exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue( Sessions.UserEntryID ) + ", @SessionID = " + Utils.GetSessionValue( Sessions.SessionID ) + ", @Search = " + Utils.valNull( search ) + ", @RowNext = " + id.ToString( System.Globalization.CultureInfo.InvariantCulture );
		}

		#endregion // DTO Methods

  	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
  	public int? CreatedBy { get; set; }
  	public DateTime? CreatedOn { get; set; }
  	/// <summary>
  	/// ToStringUrlParameters treats values below 1 as unset.
  	/// </summary>
  	public int EntryID { get; set; }
  	public bool IsDeleted { get; set; }
  	public string SchoolRatingItemName { get; set; }
  	/// <summary>
  	/// Always written by ToStringUrlParameters, even when zero.
  	/// </summary>
  	public long SysRowVersion { get; set; }
  	public int? UpdatedBy { get; set; }
  	public DateTime? UpdatedOn { get; set; }
  }
}
