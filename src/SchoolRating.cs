/*
 * Maps one rating row, which links a school, a rating item and the customer who rated, with a
 * score and notes, and builds strings from it. ToStringUrlParameters is the core serializer, and
 * ToString, ToStringJson and ToStringUrl rewrite its output. Three navigation properties load the
 * related School, SchoolRatingItem and Customer on first read and cache them in private fields.
 * The static methods build Exec calls for a procedure name shared by every instance, stamped with
 * the current session user and session id.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
  [Table( "tbSchoolRating", Schema = "dbo" )]
  public partial class SchoolRating
  {
						#region Instance

						/// <summary>
						/// This field is static, so a new value set through SysDataSP applies to
						/// every SchoolRating call string in the process, and only this class can
						/// read it.
						/// </summary>
						static string _SysDataSP = "cusp_SysData_SchoolRating";
						public static string SysDataSP
						{
								set	{ _SysDataSP = value; }
								private get { return _SysDataSP; }
						}
						public SchoolRating() { }

						/// <summary>
						/// Per-instance caches for the navigation properties below; each stays null
						/// until its getter finds a row.
						/// </summary>
						private School _School;
						private SchoolRatingItem _SchoolRatingItem;
						private Customer _Customer;

						#endregion // Instance


    #region Props

		public string			_ModelName	=> nameof( SchoolRating );
		public string			_TableName	=> "tbSchoolRating";
		/// <summary>
		/// Selects every table column plus SysRowID again under the alias _MySysRowID.
		/// </summary>
		public string			_SelectSQL	=> "SELECT tbSchoolRating.*, tbSchoolRating.SysRowID AS _MySysRowID FROM tbSchoolRating";
		#endregion // Props


		#region EF Methods

		public override string ToString()
    {
			// Order matters: "%252f" contains no "%2f", so the first Replace turns "%2f" into "/"
			// and only then does the second turn "%252f" into "%2f". After that, every "&null=1"
			// marker is removed.
			return ToStringUrlParameters().Replace("%2f", "/").Replace("%252f", "%2f").Replace("&null=1", "");
    }
    public string ToStringJson( bool withParents = true )
    {
			// Expands parents by default and keeps the "&null=1" markers. It rewrites literal
			// backslash sequences: a backslash followed by r is removed, backslash-n becomes
			// "%0D%0A" and backslash-t becomes "%013".
			return ToStringUrlParameters( withParents ).Replace("%2f", "/").Replace("%252f", "%2f").Replace("\\r", "").Replace("\\n", "%0D%0A").Replace("\\t", "%013");
    }
    public string ToStringUrlParameters( bool withParents = false )
    {
			// Each field is written as "&Name=value&null=1" only when it is set: ints must be at
			// least 1, nullable values non-null and strings non-empty. "&EntryID=" always appears,
			// even with no value, and IsDeleted and SysRowVersion are always written. With
			// withParents, a set key is replaced by the parent's own serialization between "-1"
			// markers. For example, SchoolFK = 7 gives "&SchoolSchoolFK=-1&EntryID=7&null=1…&-1",
			// which reads the navigation property and may query the database.
			return "&EntryID=" + ( EntryID < 1 ? "" : EntryID.ToString() + "&null=1" )
				+ ( SchoolFK < 1 ? ""	: withParents ? "&SchoolSchoolFK=-1" + SchoolSchoolFK.ToStringUrlParameters( withParents ) + "-1"	: "&SchoolFK="	+ SchoolFK.ToString() + "&null=1" )
				+ ( SchoolRatingItemFK < 1 ? "" : withParents ? "&SchoolRatingItemSchoolRatingItemFK=-1" + SchoolRatingItemSchoolRatingItemFK.ToStringUrlParameters( withParents ) + "-1"	: "&SchoolRatingItemFK="	+ SchoolRatingItemFK.ToString() + "&null=1" )
				+ ( AssignedRating < 1 ? "" : "&AssignedRating="	+ AssignedRating.ToString() + "&null=1" )
				+ ( RatedBy < 1 ? "" : withParents ? "&CustomerRatedBy=-1" + CustomerRatedBy.ToStringUrlParameters( withParents ) + "-1"	: "&RatedBy="	+ RatedBy.ToString() + "&null=1" )
				+ (string.IsNullOrEmpty( Notes )  ? "" : "&Notes="	 + Notes + "&null=1" )				+ ( CreatedBy == null ? "" : "&CreatedBy="	 + CreatedBy.ToString() + "&null=1" )				+ ( CreatedOn == null ? "" : "&CreatedOn="	 + CreatedOn.ToString() + "&null=1" )				+ ( UpdatedBy == null ? "" : "&UpdatedBy="	 + UpdatedBy.ToString() + "&null=1" )				+ ( UpdatedOn == null ? "" : "&UpdatedOn="	 + UpdatedOn.ToString() + "&null=1" )
				+ "&IsDeleted=" + IsDeleted.ToString()
				+ "&SysRowVersion=" + SysRowVersion.ToString() + "&null=1"
				+ (string.IsNullOrEmpty( SysRef )  ? "" : "&SysRef="	 + SysRef + "&null=1" )
				+ "&";
    }
    public string ToStringUrl()
    {
			// Drops the "&EntryID=" label and then every ampersand, so the field texts run
			// together.
			return ToStringUrlParameters().Replace("&EntryID=",		"").Replace("&", "").Replace( "&null=1", "" );
    }

		[ForeignKey( "SchoolFK" )]
		[InverseProperty( "SchoolRatingSchoolFKs" )]
		public virtual School SchoolSchoolFK
		{
			get	{
				// A key below 1 means there is no parent, so no query runs. A null result is not
				// cached, so a missing row is queried again on every read.
				if ( SchoolFK < 1 )	return null;
				School value = this._School;
				if ( value == null )
					value = this._School = DTO.School_X( "SELECT * FROM tbSchool WHERE EntryID = " + this.SchoolFK.ToString() ).FirstOrDefault();

				return value;
			}
		}

		[ForeignKey( "SchoolRatingItemFK" )]
		[InverseProperty( "SchoolRatingSchoolRatingItemFKs" )]
		public virtual SchoolRatingItem SchoolRatingItemSchoolRatingItemFK
		{
			get	{
				if ( SchoolRatingItemFK < 1 )	return null;
				SchoolRatingItem value = this._SchoolRatingItem;
				if ( value == null )
					value = this._SchoolRatingItem = DTO.SchoolRatingItem_X( "SELECT * FROM tbSchoolRatingItem WHERE EntryID = " + this.SchoolRatingItemFK.ToString() ).FirstOrDefault();

				return value;
			}
		}

		[ForeignKey( "RatedBy" )]
		[InverseProperty( "SchoolRatingRatedBys" )]
		public virtual Customer CustomerRatedBy
		{
			get	{
				if ( RatedBy < 1 )	return null;
				Customer value = this._Customer;
				if ( value == null )
					value = this._Customer = DTO.Customer_X( "SELECT * FROM tbCustomer WHERE EntryID = " + this.RatedBy.ToString() ).FirstOrDefault();

				return value;
			}
		}


    #endregion // EF Methods



		#region DTO Methods

		public static string ALL( string search = "", int pageNo = 1, int pageSize = 25 )
		{
				// Example: ALL("", 2, 25) ends in ", @PageNo = 2, @PageSize = 25"; invariant
				// culture keeps the numbers free of locale formatting.
				return "Exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue( Sessions.UserEntryID ) + ", @SessionID = " + Utils.GetSessionValue( Sessions.SessionID )
						+ ", @Search = " + Utils.valNull( search )
						+ ", @PageNo = " + pageNo.ToString( System.Globalization.CultureInfo.InvariantCulture )
						+ ", @PageSize = " + pageSize.ToString( System.Globalization.CultureInfo.InvariantCulture )
						;
		}
		public static string RowFirst( int id, string search = "" )
		{
				// RowFirst, RowLast, RowPrevious and RowNext differ only in the name of the
				// parameter that carries id; search goes through valNull as in ALL.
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
  	public int AssignedRating { get; set; }
  	public int? CreatedBy { get; set; }
  	public DateTime? CreatedOn { get; set; }
  	/// <summary>
  	/// EntryID and the foreign keys below are treated as unset when under 1, both in the
  	/// serializers and in the navigation getters.
  	/// </summary>
  	public int EntryID { get; set; }
  	public bool IsDeleted { get; set; }
  	public string Notes { get; set; }
  	public int RatedBy { get; set; }
  	public int SchoolFK { get; set; }
  	public int SchoolRatingItemFK { get; set; }
  	public string SysRef { get; set; }
  	public long SysRowVersion { get; set; }
  	public int? UpdatedBy { get; set; }
  	public DateTime? UpdatedOn { get; set; }
  }
}
