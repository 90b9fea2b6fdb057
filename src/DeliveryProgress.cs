/*
 * Maps one row of tbDeliveryProgress and turns it into query-string and JSON-like text. Parent
 * rows are loaded lazily through DTO helpers from SELECT text built on the foreign-key values, and
 * attachments are fetched on demand with a WHERE fragment. Static helpers only build exec text for
 * one stored procedure, each carrying the session user and session ID, for paging and moving
 * between rows.
 */
namespace ErpWeb.Services.Models {
	using System.Linq;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Globalization; 
	using System.Web;
	using System.Threading.Tasks;
	 	using ErpWeb.Services.MyCode;
	using ErpWeb.Services.Models;
	
	
	// Table: tbDeliveryProgress
	[Table(@"tbDeliveryProgress", Schema = "dbo")]
	public class DeliveryProgress
	{
		#region Model Properties

		public string _ModelName { get { return "ErpWeb.Services.Models.DeliveryProgress"; } }

		public string _TableName { get { return "tbDeliveryProgress"; } }

		public string _SelectSQL { get { return "SELECT [tbDeliveryProgress].* FROM tbDeliveryProgress"; } }

		#endregion

		#region Json Serializations
		
		// Returns query string to re-construct the row
		public override string ToString() {
			// Uses the parameter string without parents, encodes braces as %7B and %7D, and drops
			// double quotes.
			return ToStringUrlParameters().Replace("{", "%7B").Replace("}", "%7D").Replace("\"", "");
		}
		
		// Returns json string 
		public string ToStringJson(bool withParents = true) {
			// Parents are inlined by default, then each & becomes `", "` and each = becomes `":
			// "`, so "&EntryID=5" turns into `", "EntryID": "5"`; the leading separator and the
			// missing outer braces mean callers receive a fragment, not a whole object.
			return ToStringUrlParameters(withParents).Replace("{", "%7B").Replace("}", "%7D").Replace("&", "\", \"").Replace("=", "\": \"").Replace("%2C", ",");
		}
		
		// Returns query string to re-construct the row
		public string ToStringUrlParameters(bool withParents = false) {
			// Nullable or empty values emit the key with no value, while a foreign key below 1 (or
			// a null VehicleFK) is left out entirely; with withParents the parent's own string,
			// built recursively, takes the place of the key. Values are appended without URL
			// encoding, and dates and decimals use the current culture's ToString.
			return "" 
				+ (this.EntryID < 1 ? "&EntryID=" : "&EntryID=" + this.EntryID.ToString() + "")
				+ (PickupRequestScheduleFK < 1 ? "" : withParents ? "" + PickupRequestSchedulePickupRequestScheduleFK.ToStringUrlParameters(withParents) + "" : "&PickupRequestScheduleFK=" + PickupRequestScheduleFK.ToString() + "")
				+ (DeliveryActionFK < 1 ? "" : withParents ? "" + DeliveryActionDeliveryActionFK.ToStringUrlParameters(withParents) + "" : "&DeliveryActionFK=" + DeliveryActionFK.ToString() + "")
				+ "&ActionOn=" + ActionOn.ToString() + ""
				+ (!ActionBy.HasValue ? "&ActionBy=" : "&ActionBy=" + ActionBy.ToString() + "")
				+ (!Lat.HasValue ? "&Lat=" : "&Lat=" + Lat.ToString() + "")
				+ (!Lng.HasValue ? "&Lng=" : "&Lng=" + Lng.ToString() + "")
				+ (!VehicleFK.HasValue ? "" : withParents ? "" + VehicleVehicleFK.ToStringUrlParameters(withParents) + "" : "&VehicleFK=" + VehicleFK.ToString() + "")
				+ (string.IsNullOrEmpty(Notes) ? "&Notes=" : "&Notes=" + Notes + "")
				+ (!CreatedBy.HasValue ? "&CreatedBy=" : "&CreatedBy=" + CreatedBy.ToString() + "")
				+ (!CreatedOn.HasValue ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn.ToString() + "")
				+ (!UpdatedBy.HasValue ? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
				+ (!UpdatedOn.HasValue ? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
				+ "&IsDeleted=" + IsDeleted.ToString() + ""
				+ "&SysRowVersion=" + SysRowVersion.ToString() + ""
				+ (string.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&SysRef=" + SysRef + "")
				+ (string.IsNullOrEmpty(GoogleStreetName) ? "&GoogleStreetName=" : "&GoogleStreetName=" + GoogleStreetName + "")
				+ "";
		}
		
		// Returns query string to re-construct the row
		public string ToStringUrl() {
			// Same parameter string with braces and double quotes removed rather than encoded.
			return ToStringUrlParameters().Replace("{", "").Replace("}", "")
				.Replace("\"", "");
		}
		#endregion

		#region Associations

		/// <summary>
		/// Queries again on every call, with no caching; for EntryID 7 and filter "X=1" the
		/// condition passed is "DeliveryProgressFK=7 AND DeliveryProgressAttachment.IsDeleted=0 AND
		/// (X=1)", and an empty filter adds nothing.
		/// </summary>
		public virtual async Task<ICollection<DeliveryProgressAttachment>> DeliveryProgressAttachmentDeliveryProgressFKs(string sqlFilter = "") {
			return await DTO.DeliveryProgressAttachment(
				 "DeliveryProgressFK=" + this.EntryID.ToString()
				+ " AND DeliveryProgressAttachment.IsDeleted=0" 
				+ (sqlFilter == "" ? "" : " AND (" + sqlFilter + ")")
				);
		}							

		#endregion

		#region Foreign Keys

		/// <summary>
		/// Cache for the parent row, filled on the first read of the property below.
		/// </summary>
		private PickupRequestSchedule _PickupRequestSchedulePickupRequestScheduleFK;
		[ForeignKey("PickupRequestScheduleFK"), InverseProperty("DeliveryProgressPickupRequestScheduleFKs")]
		public virtual PickupRequestSchedule PickupRequestSchedulePickupRequestScheduleFK 
		{
			get
			{
				// Returns null without querying when the key is below 1. If no row is found,
				// FirstOrDefault stores null, so the next read queries again. Once a row is loaded
				// it stays cached even if PickupRequestScheduleFK is later changed.
				return PickupRequestScheduleFK < 1 ? null : this._PickupRequestSchedulePickupRequestScheduleFK ?? (this._PickupRequestSchedulePickupRequestScheduleFK = DTO.PickupRequestSchedule_X("SELECT * FROM tbPickupRequestSchedule WHERE EntryID=" + PickupRequestScheduleFK.ToString()).FirstOrDefault());
			}
		}

		private DeliveryAction _DeliveryActionDeliveryActionFK;
		[ForeignKey("DeliveryActionFK"), InverseProperty("DeliveryProgressDeliveryActionFKs")]
		public virtual DeliveryAction DeliveryActionDeliveryActionFK 
		{
			get
			{
				// Same lazy pattern as the schedule parent: no query for a key below 1, and the
				// first loaded row is kept.
				return DeliveryActionFK < 1 ? null : this._DeliveryActionDeliveryActionFK ?? (this._DeliveryActionDeliveryActionFK = DTO.DeliveryAction_X("SELECT * FROM tbDeliveryAction WHERE EntryID=" + DeliveryActionFK.ToString()).FirstOrDefault());
			}
		}

		private Vehicle _VehicleVehicleFK;
		[ForeignKey("VehicleFK"), InverseProperty("DeliveryProgressVehicleFKs")]
		public virtual Vehicle VehicleVehicleFK 
		{
			get
			{
				// Only a null VehicleFK skips the lookup, so a value of 0 still runs the query.
				return !VehicleFK.HasValue ? null : this._VehicleVehicleFK ?? (this._VehicleVehicleFK = DTO.Vehicle_X("SELECT * FROM tbVehicle WHERE EntryID=" + VehicleFK.ToString()).FirstOrDefault());
			}
		}

		#endregion

		#region Stored Procedures

		/// <summary>
		/// Procedure name shared by every command builder below.
		/// </summary>
		private static string SysDataSP = "sp_tbDeliveryProgress_MX";
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return @"exec " + SysDataSP 
			    + @" @WebUserFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue<string>(Sessions.UserEntryID, "0") 
			    + @", @SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue<string>(Sessions.SessionID, "0")
			    + @", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) 
			    + @", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) 
			    + @", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "") {
			return @"exec " + SysDataSP 
			    + @" @WebUserFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue<string>(Sessions.UserEntryID, "0") 
			    + @", @SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue<string>(Sessions.SessionID, "0")
			    + @", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) 
			    + @", @FirstRowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		public static string RowLast(int id, string search = "") {
			return @"exec " + SysDataSP 
			    + @" @WebUserFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue<string>(Sessions.UserEntryID, "0") 
			    + @", @SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue<string>(Sessions.SessionID, "0")
			    + @", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) 
			    + @", @LastRowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		public static string RowPrevious(int id, string search = "") {
			return @"exec " + SysDataSP 
			    + @" @WebUserFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue<string>(Sessions.UserEntryID, "0") 
			    + @", @SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue<string>(Sessions.SessionID, "0")
			    + @", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) 
			    + @", @PreviousRowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		public static string RowNext(int id, string search = "") {
			return @"exec " + SysDataSP 
			    + @" @WebUserFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue<string>(Sessions.UserEntryID, "0") 
			    + @", @SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue<string>(Sessions.SessionID, "0")
			    + @", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) 
			    + @", @NextRowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		#endregion

		#region schema

		/// <summary>
		/// A value below 1 is written as an empty EntryID in the parameter string.
		/// </summary>
		public int EntryID { get; set; }

		/// <summary>
		/// Below 1 means no parent: the key is left out of the string and the lazy lookup is
		/// skipped.
		/// </summary>
		public int PickupRequestScheduleFK { get; set; }

		/// <summary>
		/// Same below-1 rule as PickupRequestScheduleFK.
		/// </summary>
		public int DeliveryActionFK { get; set; }

		public DateTime ActionOn { get; set; }

		public int? ActionBy { get; set; }

		public decimal? Lat { get; set; }

		public decimal? Lng { get; set; }

		public int? VehicleFK { get; set; }

		public string Notes { get; set; }

		public int? CreatedBy { get; set; }

		public DateTime? CreatedOn { get; set; }

		public int? UpdatedBy { get; set; }

		public DateTime? UpdatedOn { get; set; }

		public bool IsDeleted { get; set; }

		/// <summary>
		/// Written into the parameter string as a plain number.
		/// </summary>
		public long SysRowVersion { get; set; }

		public string SysRef { get; set; }

		public string GoogleStreetName { get; set; }


		#endregion
		/// <summary>
		/// This property and RegDateTime sit outside the schema region and never appear in the
		/// parameter or JSON strings.
		/// </summary>
		public bool? IsCancel { get; set; }
		public DateTime? RegDateTime { get; set; }
	}
}
