/*
 * Holds one stamp duty row of dbo.tbStampDuty: the contract, the paying party, the amount, the due
 * date, an optional bill link, audit columns and a delete flag. The text builders turn the row
 * into a loose JSON-like string and can expand parent rows in place of their keys. The parent
 * getters load the contract, party and bill through DTO queries on first read and keep the result
 * in private fields. The static methods build command text for the Admin.Sp_SysData procedure from
 * the current session's user and session ID.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	[System.ComponentModel.DataAnnotations.Schema.Table("tbStampDuty", Schema = "dbo")]
	public class StampDuty
	{
		private static string SysDataSP = "CB33D9FE-3D47-452D-BF3F-598F23ABF9C3";

		public int EntryID {get; set; }


		public int ContractFK {get; set; }


		public int PayableBy {get; set; }


		public decimal AssessedStampDuty {get; set; }


		public DateTime DueDate {get; set; }


		public int? BillDetailsFK {get; set; }


		public int? CreatedBy {get; set; }


		public DateTime? CreatedOn {get; set; }


		public int? UpdatedBy {get; set; }


		public DateTime? UpdatedOn {get; set; }


		public bool IsDeleted {get; set; }


		public long SysRowVersion {get; set; }


		public string SysRef {get; set; }


		public string Notes {get; set; }


		public string _ModelName => "StampDuty";

		public string _TableName => "[dbo].[tbStampDuty]";

		/// <summary>
		/// The text ends in WHERE, so a caller must append a condition before running it.
		/// </summary>
		public string _SelectSQL => "SELECT * FROM [dbo].[tbStampDuty] WHERE " ;


		/// <summary>
		/// These backing fields cache the parent objects loaded by the getters below.
		/// </summary>
		private Contract ContractContractFKField;

		private ContractParty ContractPartyPayableByField;

		private BillDetails BillDetailsBillDetailsFKField;


		//Default constructor
		public StampDuty()
		{
		}


		public override string ToString() {
			// Strips every comma, including any inside values, so the result is for display and
			// cannot be parsed back.
			return ToStringUrlParameters().Replace("\"", "'").Replace("{", "{").Replace(",", "");
		}

		public string ToStringJson(bool withParents = true) {
			// Defaults to expanding parents, so it can run one query per parent the first time
			// each parent is read. Line breaks and tabs become spaces.
			return ToStringUrlParameters(withParents).Replace("\"", "'").Replace("{", "{").Replace("\r", " ").Replace("\n", " ").Replace("\t", " ");
		}

		/// <summary>
		/// Builds the text by adding one field at a time. Each fragment ends in a comma, so the
		/// result ends in ",}". Keys below 1 and a zero amount are left out. Null audit fields and
		/// empty strings are written as NULL. String values are appended without quotes. For
		/// example, EntryID 5 with ContractFK 0 starts "{"EntryID":5," and has no contract entry.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false) {
			string json = "{";
			json += EntryID >= 1 ? "\"EntryID\":" + EntryID.ToString() + "," : "";
			// With withParents, the key's value is replaced by the parent's own text, nested under
			// the navigation property's name.
			json += ContractFK < 1 ? "" : withParents ? "\"" + nameof(ContractContractFK) + "\": " + ContractContractFK.ToStringUrlParameters(withParents) + "," : "\"ContractFK\":" + ContractFK.ToString() + ",";
			json += PayableBy < 1 ? "" : withParents ? "\"" + nameof(ContractPartyPayableBy) + "\": " + ContractPartyPayableBy.ToStringUrlParameters(withParents) + "," : "\"PayableBy\":" + PayableBy.ToString() + ",";
			json += AssessedStampDuty == 0 ? "" : "\"AssessedStampDuty\":" + AssessedStampDuty.ToString() + ",";
			json += "\"" + nameof(DueDate) + "\":";
			json += DueDate.ToString() + ",";
			json += !BillDetailsFK.HasValue ? "" : withParents ? "\"" + nameof(BillDetailsBillDetailsFK) + "\": " + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "," : "\"BillDetailsFK\":" + BillDetailsFK.ToString() + ",";
			json += !CreatedBy.HasValue ? "\"CreatedBy\":NULL," : "\"CreatedBy\":" + CreatedBy.ToString() + ",";
			json += !CreatedOn.HasValue ? "\"CreatedOn\":NULL," : "\"CreatedOn\":" + CreatedOn.ToString() + ",";
			json += !UpdatedBy.HasValue ? "\"UpdatedBy\":NULL," : "\"UpdatedBy\":" + UpdatedBy.ToString() + ",";
			json += !UpdatedOn.HasValue ? "\"UpdatedOn\":NULL," : "\"UpdatedOn\":" + UpdatedOn.ToString() + ",";
			json += "\"" + nameof(IsDeleted) + "\":";
			json += IsDeleted.ToString() + ",";
			json += "\"" + nameof(SysRowVersion) + "\":";
			json += SysRowVersion.ToString() + ",";
			json += string.IsNullOrEmpty(SysRef) ? "\"SysRef\":NULL," : "\"SysRef\":" + SysRef + ",";
			json += (string.IsNullOrEmpty(Notes) ? "\"Notes\":NULL," : "\"Notes\":" + Notes + ",") + "}";
			return json;
		}

		public string ToStringUrl() {
			// Removes braces and all commas, leaving a run of key:value pairs with no separators.
			return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(",", "");
		}


		#region Methods to navigate through objects

		/// <summary>
		/// Loads the payments whose StampDutyFK equals this EntryID and rejects any filter that
		/// CRUD.IsFilterCondition does not accept. For EntryID 7 and the filter "Amount &gt; 0",
		/// the query ends in "StampDutyFK = 7  AND Amount &gt; 0".
		/// </summary>
		public async virtual Task<ICollection<StampDutyPayments>> StampDutyPaymentsStampDutyFKs(string sqlFilter = "") {
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return await DTO.StampDutyPayments("SELECT * FROM tbStampDutyPayments WHERE StampDutyFK = " + EntryID + " " + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
		}


		#region SQL DataAccess - Parent Relationships - CANNOT BE DONE AUTOMATICALLY

		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("ContractFK")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("StampDutyContractFKs")]
		public virtual Contract ContractContractFK
		{
			get
			{
				// Gives null when the key is below 1. Otherwise it loads the first matching row
				// once. A null result is not cached, so the next read queries again. A cached
				// object is kept even if ContractFK changes later.
				return ContractFK < 1 ? null : ContractContractFKField == null ? ContractContractFKField = DTO.Contract_X("SELECT * FROM tbContract WHERE [EntryID]=" + ContractFK.ToString()).FirstOrDefault() : ContractContractFKField;
			}
		}

		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("PayableBy")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("StampDutyPayableBys")]
		public virtual ContractParty ContractPartyPayableBy
		{
			get
			{
				// Uses the same lazy load-and-cache pattern as the contract getter, keyed on
				// PayableBy.
				return PayableBy < 1 ? null : ContractPartyPayableByField == null ? ContractPartyPayableByField = DTO.ContractParty_X("SELECT * FROM tbContractParty WHERE [EntryID]=" + PayableBy.ToString()).FirstOrDefault() : ContractPartyPayableByField;
			}
		}


		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("BillDetailsFK")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("StampDutyBillDetailsFKs")]
		public virtual BillDetails BillDetailsBillDetailsFK
		{
			get
			{
				// Gives null only when BillDetailsFK has no value, so a key of 0 still runs a
				// query.
				return BillDetailsFK == null ? null : BillDetailsBillDetailsFKField == null ? BillDetailsBillDetailsFKField = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE [EntryID]=" + (BillDetailsFK??0).ToString()).FirstOrDefault() : BillDetailsBillDetailsFKField;
			}
		}


		#endregion


		#endregion


		#region SQL DataAccess

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			// Numbers are formatted with the invariant culture. The session ID passes through
			// SingleQuotesExceptNull and the search text through valNull before both are joined
			// into the command.
			return "[Admin].[Sp_SysData] @Data ='" + SysDataSP + "', @UserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
					", @Search=" + MyCode.Utils.valNull(search) +
					", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
					", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}


		public static string RowFirst(int id, string search = "") {
			// Has the same prefix as ALL with no paging. The single @First argument carries the
			// row id. RowLast, RowPrevious and RowNext differ only in which of these arguments
			// they send.
			return "[Admin].[Sp_SysData] @Data ='" + SysDataSP + "', @UserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + MyCode.Utils.valNull(search) +
					", @First=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "") {
			return "[Admin].[Sp_SysData] @Data ='" + SysDataSP + "', @UserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + MyCode.Utils.valNull(search) +
					", @Last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "") {
			return "[Admin].[Sp_SysData] @Data ='" + SysDataSP + "', @UserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + MyCode.Utils.valNull(search) +
					", @Previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "") {
			return "[Admin].[Sp_SysData] @Data ='" + SysDataSP + "', @UserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + MyCode.Utils.valNull(search) +
					", @Next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}


		#endregion

	}

}
