/*
 * Holds one pensioner verification row and turns it into text and service requests. The three
 * string properties give its name, table and base query, and the static methods read rows by
 * verification mode or build URLs against SysDataSP that carry session values and a filter. Four
 * parent getters load the pensioner, verifier, mode and role rows on first read and keep them.
 * ToStringUrlParameters builds a marked-up text of the fields that ToString, ToStringJson and
 * ToStringUrl each rewrite. PensionerVerification_Search turns its criteria into a comma-separated
 * parameter string on the same URL.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Net.Http;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbPensionerVerification", Schema = "dbo")]
    public partial class PensionerVerification
    {
		/// <summary>
		/// Parent caches. Each is filled on the first read of its getter and never cleared, so
		/// changing an FK after that read still returns the earlier parent.
		/// </summary>
		private Pensioner _Pensioner;
		private Customer _CustomerVerifiedBy;
		private VerificationMode _VerificationMode;
		private VerificationRole _VerificationRole;
		private static string _DataSource = "";

		/// <summary>
		/// Fixed names for this model, and the base query that
		/// PensionerVerificationVerificationModeFKsAsync extends with a WHERE clause.
		/// </summary>
		public string _ModelName => "PensionerVerification";
		public string _TableName => "tbPensionerVerification";
		public string _SelectSQL => "SELECT * FROM [dbo].[fnPensionerVerification]";

		public static async Task<List<PensionerVerification>> PensionerVerificationVerificationModeFKsAsync(string verificationModeFK, string sqlFilter = "")
		{
			return DTO.PensionerVerification(await ErpWeb.Services.MyCode.Utils.V(new PensionerVerification()._SelectSQL + " WHERE VerificationModeFK = @VerificationModeFK" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@VerificationModeFK", verificationModeFK)));
		}


		/// <summary>
		/// Uses the text without parents. The field markers hold no "=" or "&amp;", so these swaps
		/// touch only values. Notes "a=b" comes out as "a⇌b", and any apostrophes are removed.
		/// </summary>
		public override string ToString() => this.ToStringUrlParameters().Replace("=", "⇌").Replace("&", "╬").Replace("'", "");
		/// <summary>
		/// Unlike the other text methods, this defaults to including parents. Order matters: "**"
		/// must go before "*" or each half would be matched alone. "~" must go before "*" because
		/// the "*" replacement inserts a "~" that would otherwise be rewritten again.
		/// </summary>
		public string ToStringJson(bool withParents = true) => this.ToStringUrlParameters(withParents).Replace("=", "⇌").Replace("&", "╬").Replace("**", "=\",").Replace("~", "\":\"").Replace("*", "\"~\"");
		
		/// <summary>
		/// Each field is written as **Name**value' and text or nullable fields as **Name** ~
		/// *value', with ~ '' when null or empty. EntryID below 1 is left out, and so are FKs below
		/// 1 or a null VerificationModeFK. When withParents is true, an FK is replaced by the
		/// parent's own text plus "-&gt;", which reads the parent getter and may run its query.
		/// EntryID 7 and PensionerFK 3 without parents start "**EntryID**7'**PensionerFK**3'".
		/// VerifiedOn and the nullable dates use the current culture's format.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false) =>
			"" +			
            ((EntryID >= 1) ? "**EntryID**" + EntryID.ToString() + "'" : "") +
			((PensionerFK < 1 )? "" : ((withParents == true) ? "**PensionerPensionerFK**" + PensionerPensionerFK.ToStringUrlParameters(withParents) + "->" : "**PensionerFK**" + PensionerFK.ToString() + "'")) +
			((VerifiedByFK < 1 )? "" : ((withParents == true) ? "**CustomerVerifiedByFK**" + CustomerVerifiedByFK.ToStringUrlParameters(withParents) + "->" : "**VerifiedByFK**" + VerifiedByFK.ToString() + "'")) +
            "**VerifiedOn**" + VerifiedOn.ToString() + "'" +
			"**IsVerifiedOk**" + IsVerifiedOk.ToString() + "'" +
			((string.IsNullOrEmpty(Notes)) ? "**Notes** ~ ''" : "**Notes** ~ *" + Notes + "'") +
			((CreatedBy == null) ? "**CreatedBy** ~ ''" : "**CreatedBy** ~ *" + CreatedBy.ToString() + "'") +
			((CreatedOn == null) ? "**CreatedOn** ~ ''" : "**CreatedOn** ~ *" + CreatedOn.ToString() + "'") +
			((UpdatedBy == null) ? "**UpdatedBy** ~ ''" : "**UpdatedBy** ~ *" + UpdatedBy.ToString() + "'") +
			((UpdatedOn == null) ? "**UpdatedOn** ~ ''" : "**UpdatedOn** ~ *" + UpdatedOn.ToString() + "'") +			
			"**IsDeleted**" + IsDeleted.ToString() + "'" +
			"**SysRowVersion**" + SysRowVersion.ToString() + "'" +
			((string.IsNullOrEmpty(SysRef)) ? "**SysRef** ~ ''" : "**SysRef** ~ *" + SysRef + "'") +
            ((VerificationModeFK == null) ? "" : ((withParents == true) ? "**VerificationModeVerificationModeFK**" + VerificationModeVerificationModeFK.ToStringUrlParameters(withParents) + "->" : "**VerificationModeFK**" + VerificationModeFK.ToString() + "'")) +
			((string.IsNullOrEmpty(HashKey)) ? "**HashKey**" : "**HashKey**" + HashKey + "'") +
			((VerificationRoleFK < 1 )? "" : ((withParents == true) ? "**VerificationRoleVerificationRoleFK**" + VerificationRoleVerificationRoleFK.ToStringUrlParameters(withParents) + "->" : "**VerificationRoleFK**" + VerificationRoleFK.ToString() + "'")) +
			"" +
			"";
			
		/// <summary>
		/// Only "**" and "'" are stripped, so "**EntryID**7'" becomes "EntryID7". Text fields keep
		/// their " ~ *" marks.
		/// </summary>
		public string ToStringUrl()
		{
			string data = this.ToStringUrlParameters()
				.Replace("**", "")
				.Replace("'", "");
			
			return data;
		}

		[ForeignKey ("PensionerFK")]
		[InverseProperty("PensionerVerificationPensionerFKs")]
		public virtual Pensioner PensionerPensionerFK
		{
			// An FK below 1 returns null without a query. If no tbPensioner row matches,
			// FirstOrDefault gives null and the cache stays empty, so every later read queries
			// again.
			get
			{			
				if (this.PensionerFK < 1)	return null;
				else
				{
					if (_Pensioner == null)
                        _Pensioner = DTO.Pensioner_X("SELECT * FROM tbPensioner WHERE EntryID = "+this.PensionerFK).FirstOrDefault();

					return _Pensioner;
				}
			}
		}

		/// <summary>
		/// Nothing about this row is added here. The list depends only on sqlFilter as passed to
		/// DataHelper.GetListAsync.
		/// </summary>
		public virtual async Task<ICollection<PensionerVerificationAttachment>> PensionerVerificationAttachmentPensionerVerificationFKs(string sqlFilter = "")
        {
            return await DataHelper.GetListAsync<PensionerVerificationAttachment>(sqlFilter);            
        }

		[ForeignKey ("VerifiedByFK")]
		[InverseProperty("PensionerVerificationVerifiedByFKs")]
		public virtual Customer CustomerVerifiedByFK
		{
			// Same load-once pattern as the pensioner getter, reading tbCustomer by VerifiedByFK.
			get
			{			
				if (this.VerifiedByFK < 1)	return null;
				else
				{
					if (_CustomerVerifiedBy == null)
                        _CustomerVerifiedBy = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + this.VerifiedByFK).FirstOrDefault();

					return _CustomerVerifiedBy;
				}
			}
		}

		[ForeignKey ("VerificationModeFK")]
		[InverseProperty("PensionerVerificationVerificationModeFKs")]
		public virtual VerificationMode VerificationModeVerificationModeFK
		{
			get
			{
				// The FK is nullable, so only null skips the query. A value of 0 still queries
				// tbVerificationMode.
				if (this.VerificationModeFK == null) return null;
				else
				{
					if (_VerificationMode == null)
                        _VerificationMode = DTO.VerificationMode_X("SELECT * FROM tbVerificationMode WHERE EntryID = "+this.VerificationModeFK).FirstOrDefault();

					return _VerificationMode;
				}
			}
		}

		[ForeignKey ("VerificationRoleFK")]
		[InverseProperty("PensionerVerificationVerificationRoleFKs")]
		public virtual VerificationRole VerificationRoleVerificationRoleFK
		{
			// Same pattern against tbVerificationRole. A role FK below 1 means no role, and the
			// getter returns null.
			get
			{			
				if (this.VerificationRoleFK < 1)	return null;
				else
				{
					if (_VerificationRole == null)
                        _VerificationRole = DTO.VerificationRole_X("SELECT * FROM tbVerificationRole WHERE EntryID = "+this.VerificationRoleFK).FirstOrDefault();

					return _VerificationRole;
				}
			}
		}


		// Static METHODS

		
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => $"{SysDataSP}?entryType=&sessionUser={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}&sessionID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")}&filter={System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search))}&action=list&pageNoInteger={pageNo.ToString(CultureInfo.InvariantCulture)}&pageSizeInteger={pageSize.ToString(CultureInfo.InvariantCulture)}";
		
		/// <summary>
		/// Passes "1" as GetSessionValue's second argument for both the user and the session. The
		/// search text goes through valNull and is then escaped with Uri.EscapeDataString. The id
		/// is written in invariant culture, so 1234 stays "1234" with no group separator.
		/// </summary>
		public static string RowFirst(int id, string search = "") => $"{SysDataSP}?entryType=&sessionUser={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}&sessionID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")}&filter={System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search))}&action=first&IDInteger={id.ToString(CultureInfo.InvariantCulture)}";
		
		/// <summary>
		/// Same request as RowFirst except action=last.
		/// </summary>
		public static string RowLast(int id, string search = "") => $"{SysDataSP}?entryType=&sessionUser={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}&sessionID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")}&filter={System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search))}&action=last&IDInteger={id.ToString(CultureInfo.InvariantCulture)}";

		/// <summary>
		/// Same request as RowFirst except action=previous.
		/// </summary>
		public static string RowPrevious(int id, string search = "") => $"{SysDataSP}?entryType=&sessionUser={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}&sessionID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")}&filter={System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search))}&action=previous&IDInteger={id.ToString(CultureInfo.InvariantCulture)}";
		
		/// <summary>
		/// Same request as RowFirst except action=next.
		/// </summary>
		public static string RowNext(int id, string search = "") => $"{SysDataSP}?entryType=&sessionUser={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}&sessionID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")}&filter={System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search))}&action=next&IDInteger={id.ToString(CultureInfo.InvariantCulture)}";

		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		/// <summary>
		/// ToStringUrlParameters treats values below 1 as a row without an id and omits them.
		/// </summary>
		public int EntryID { get; set; }
		public string HashKey { get; set; }
		public bool IsDeleted { get; set; }
		public bool IsVerifiedOk { get; set; }
		public string Notes { get; set; }
		/// <summary>
		/// Zero or less means no pensioner, and the getter returns null.
		/// </summary>
		public int PensionerFK { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		/// <summary>
		/// Nullable, unlike the other FKs, so "no mode" is null rather than a value below 1.
		/// </summary>
		public int? VerificationModeFK { get; set; }
		public int VerificationRoleFK { get; set; }
		public int VerifiedByFK { get; set; }
		public DateTime VerifiedOn { get; set; }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}

	public partial class PensionerVerification_Search
	{
		private string _DataSource = "";

		public PensionerVerification_Search()
		{
			
		}

		public string Search()
		{				
			string search = "" + SysDataSP + "?entryType=&sessionUser=";
			search += "" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "&sessionID=";
			search += "" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1");

			// This first criterion has no leading comma. Every later one is prefixed with ",".
			search += (EntryID_1 == null) ? "" : "@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true);
			search += (EntryID_2 == null) ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true);
			search += (PensionerFK_1 == null) ? "" : ",@PensionerFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(PensionerFK_1.ToString(), true);
			search += (PensionerFK_2 == null) ? "" : ",@PensionerFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(PensionerFK_2.ToString(), true);
			search += (VerifiedByFK_1 == null) ? "" : ",@VerifiedByFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(VerifiedByFK_1.ToString(), true);
			search += (VerifiedByFK_2 == null) ? "" : ",@VerifiedByFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(VerifiedByFK_2.ToString(), true);
			// Dates are formatted by ToDateString first and then passed to valNull without the
			// second argument.
			search += (VerifiedOn_1 == null) ? "" : ",@VerifiedOn_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(VerifiedOn_1));
			search += (VerifiedOn_2 == null) ? "" : ",@VerifiedOn_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(VerifiedOn_2));
			search += (IsVerifiedOk_1 == null) ? "" : ",@IsVerifiedOk_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsVerifiedOk_1.ToString(), true);
			// The text criteria Notes_1 and HashKey_1 pass false to valNull, while the numeric and
			// flag criteria pass true.
			search += (Notes_1 == null) ? "" : ",@Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false);
			search += (VerificationModeFK_1 == null) ? "" : ",@VerificationModeFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(VerificationModeFK_1.ToString(), true);
			search += (VerificationModeFK_2 == null) ? "" : ",@VerificationModeFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(VerificationModeFK_2.ToString(), true);
			search += (HashKey_1 == null) ? "" : ",@HashKey_1=" + ErpWeb.Services.MyCode.Utils.valNull(HashKey_1, false);
			search += (VerificationRoleFK_1 == null) ? "" : ",@VerificationRoleFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(VerificationRoleFK_1.ToString(), true);
			search += (VerificationRoleFK_2 == null) ? "" : ",@VerificationRoleFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(VerificationRoleFK_2.ToString(), true);
			
			return search;				
		}

	}
}
