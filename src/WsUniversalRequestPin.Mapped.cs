using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	///<summary>
	///Represents the entity framework model: 'WsUniversalRequestPinModel'
	///</summary>
	[Table("tbWsUniversalRequestPin", Schema = "dbo")]
	public partial class WsUniversalRequestPin
	{
		public WsUniversalRequestPin()
		{
		}

		[Key]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		public int EntryID { get; set; }

		[ForeignKey("WsUniversalRequestWsUniversalRequestFK")]
		[Display(Name = "Ws Universal Request")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		public int WsUniversalRequestFK { get; set; }

		[MaxLength(50)]
		[Display(Name = "Unique Ref")]
		[Required]
		public string UniqueRef { get; set; }

		[DataType(DataType.Currency)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
		[Display(Name = "Amount")]
		[Required]
		public decimal Amount { get; set; }

		[MaxLength(50)]
		[Display(Name = "PIN")]
		public string PIN { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get; set; }

		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }

		[HiddenInput()]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }

		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; }

		public string _ModelName { get { return "WsUniversalRequestPin"; } }
		public string _TableName { get { return "tbWsUniversalRequestPin"; } }
		#if REPEAT // built in WsUniversalRequestPin.cs
		public string _SelectSQL { get { return @"SELECT [tbWsUniversalRequestPin].[EntryID],[tbWsUniversalRequestPin].[WsUniversalRequestFK],[tbWsUniversalRequestPin].[UniqueRef],[tbWsUniversalRequestPin].[Amount],[tbWsUniversalRequestPin].[PIN],[tbWsUniversalRequestPin].[CreatedBy],[tbWsUniversalRequestPin].[CreatedOn],[tbWsUniversalRequestPin].[UpdatedBy],[tbWsUniversalRequestPin].[UpdatedOn],[tbWsUniversalRequestPin].[IsDeleted],[tbWsUniversalRequestPin].[SysRowVersion],[tbWsUniversalRequestPin].[SysRef]"; } }
		#endif
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("\"", "'").Replace("{~", "{").Replace(", ", ",");
		}

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("\"", "'").Replace("{~", "{").Replace("~}", "}").Replace("|", "&").Replace("<br />", "\n");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			return "{~" + 
			(EntryID < 1 ? "" : $"id={EntryID}, ") +
			(WsUniversalRequestFK < 1 ? "" : (withParents ? $"WsUniversalRequestFK={WsUniversalRequestWsUniversalRequestFK.ToStringUrlParameters(withParents)}, " : $"WsUniversalRequestFK={WsUniversalRequestFK}, ")) +
			(string.IsNullOrEmpty(UniqueRef) ? "" : $"UniqueRef={UniqueRef}, ") +
			(Amount == 0 ? "" : $"Amount={Amount}, ") +
			(string.IsNullOrEmpty(PIN) ? "" : $"PIN={PIN}, ") +
			(CreatedBy == null ? "" : $"CreatedBy={CreatedBy}, ") +
			(CreatedOn == null ? "" : $"CreatedOn={CreatedOn}, ") +
			(UpdatedBy == null ? "" : $"UpdatedBy={UpdatedBy}, ") +
			(UpdatedOn == null ? "" : $"UpdatedOn={UpdatedOn}, ") +
			$"IsDeleted={IsDeleted}, " +
			$"SysRowVersion={SysRowVersion}, " +
			(string.IsNullOrEmpty(SysRef) ? "" : $"SysRef={SysRef}") +
			"~}";
		}

		public string ToStringUrl()
		{
			return ToStringUrlParameters()
				.Replace("{~", "")
				.Replace("~}", "")
				.Replace(", ", "|")
			;
		}

		///<summary>
		///Generates a 'live' collection of WsUniversalRequestTrans for WsUniversalRequestTransWsUniversalRequestPinFK on the foreign key values
		///</summary>
		///<returns>
		///A 'live' Task of collection of WsUniversalRequestTrans
		///</returns>
		public virtual async System.Threading.Tasks.Task<ICollection<WsUniversalRequestTrans>> WsUniversalRequestTransWsUniversalRequestPinFKs(string sqlFilter = "")
		{
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
			{
				sqlFilter = $"and {sqlFilter}";
			}
			List<WsUniversalRequestTrans> objs = await ErpWeb.Services.Models.DTO.WsUniversalRequestTrans($"SELECT * FROM tbWsUniversalRequestTrans WHERE WsUniversalRequestPinFK = {EntryID.ToString()} {sqlFilter}");
			return objs;
		}

		///<summary>
		///Generates a 'live' instance of WsUniversalRequest for WsUniversalRequestWsUniversalRequestFK on the foreign key values
		///</summary>
		///<returns>
		///A 'live' instance of type WsUniversalRequest
		///</returns>
		#if REPEAT // built in WsUniversalRequestPin.cs
		[ForeignKey("WsUniversalRequestFK")]
		[InverseProperty("WsUniversalRequestPinWsUniversalRequestFKs")]
		public virtual WsUniversalRequest WsUniversalRequestWsUniversalRequestFK {
			get { return WsUniversalRequestFK < 1 ? null : WsUniversalRequestFK1 ?? (WsUniversalRequestFK1 = DTO.WsUniversalRequest_X($"SELECT * FROM tbWsUniversalRequest WHERE EntryID = {WsUniversalRequestFK.ToString()}").FirstOrDefault()); }
		}
		#endif
		private WsUniversalRequest WsUniversalRequestFK1;

		///<summary>
		///Gets or sets name of the stored procedure used to get the data
		///</summary>
		///<returns>
		///A string of the stored procedure name
		///</returns>
		public static string SysDataSP { private get; set; } = "uspWsUniversalRequestPin_List";

		///<summary>
		///Returns the statement that lists the rows of table WsUniversalRequestPin, one page at a time
		///</summary>
		///<returns>
		///A statement string
		///</returns>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return $"EXEC {SysDataSP} {  Utils.GetSessionValue(Sessions.UserEntryID) },'{  Utils.GetSessionValue(Sessions.SessionID) }', {Utils.valNull(search)}, {  pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) }, {  pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) }";
		}

		///<summary>
		///Returns the statement that gets the first row of table WsUniversalRequestPin, relative to the row identified by 'id'
		///</summary>
		///<returns>
		///A statement string
		///</returns>
		public static string RowFirst(int id, string search = "")
		{
			return $"EXEC {SysDataSP} {  Utils.GetSessionValue(Sessions.UserEntryID) },'{  Utils.GetSessionValue(Sessions.SessionID) }', {Utils.valNull(search)}, 1, {  id.ToString(System.Globalization.CultureInfo.InvariantCulture) }";
		}

		///<summary>
		///Returns the statement that gets the last row of table WsUniversalRequestPin, relative to the row identified by 'id'
		///</summary>
		///<returns>
		///A statement string
		///</returns>
		public static string RowLast(int id, string search = "")
		{
			return $"EXEC {SysDataSP} {  Utils.GetSessionValue(Sessions.UserEntryID) },'{  Utils.GetSessionValue(Sessions.SessionID) }', {Utils.valNull(search)}, 2, {  id.ToString(System.Globalization.CultureInfo.InvariantCulture) }";
		}

		///<summary>
		///Returns the statement that gets the row of table WsUniversalRequestPin before the row identified by 'id'
		///</summary>
		///<returns>
		///A statement string
		///</returns>
		public static string RowPrevious(int id, string search = "")
		{
			return $"EXEC {SysDataSP} {  Utils.GetSessionValue(Sessions.UserEntryID) },'{  Utils.GetSessionValue(Sessions.SessionID) }', {Utils.valNull(search)}, 3, {  id.ToString(System.Globalization.CultureInfo.InvariantCulture) }";
		}

		///<summary>
		///Returns the statement that gets the row of table WsUniversalRequestPin after the row identified by 'id'
		///</summary>
		///<returns>
		///A statement string
		///</returns>
		public static string RowNext(int id, string search = "")
		{
			return $"EXEC {SysDataSP} {  Utils.GetSessionValue(Sessions.UserEntryID) },'{  Utils.GetSessionValue(Sessions.SessionID) }', {Utils.valNull(search)}, 4, {  id.ToString(System.Globalization.CultureInfo.InvariantCulture) }";
		}
	}
}
