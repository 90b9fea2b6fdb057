/*
 * Guards and reads wsRmtAccountEnquiryIn rows and creates wsRmtAccountEnquiryOut rows, taking SQL
 * fragments and messages from OTWB.B by number. UpdateWsRmtAccountEnquiryIn is the gate that
 * WsRmtAccountEnquiryInUpdateById and WsRmtAccountEnquiryInDeleteById rely on: it returns the
 * stored row only when exactly one row matches, its SysRowVersion is unchanged and the updater
 * passes the user checks. The read overloads validate caller input before building the query text.
 * The create method builds column, value, pair and condition lists the same way the BusinessRule
 * insert does.
 */
using A;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;

using Newtonsoft.Json;

using System.Data.SqlTypes;
using System.Xml.Serialization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
		#region Update WsRmtAccountEnquiryIn
		/// <summary>
		/// Zero or several rows throw, as does a SysRowVersion differing from the one C was read
		/// with.
		/// </summary>
		public static async Task<WsRmtAccountEnquiryIn> UpdateWsRmtAccountEnquiryIn(WsRmtAccountEnquiryIn C)
		{
			List<WsRmtAccountEnquiryIn> V = await WsRmtAccountEnquiryIn(C.EntryID);
			WsRmtAccountEnquiryIn ED;
			if (V == null || V.Count != 1) throw new Exception(OTWB.B(1492669));
			ED = V[0];
			if (ED.SysRowVersion != C.SysRowVersion) throw new Exception(OTWB.B(1492740));

			// Runs only when both user ids are set and differ. If the Config lookup returns
			// nothing and the session's UserData row is active and not deleted, the rule lookup
			// must return a row whose first column differs from the OTWB.B(1534) text, or the edit
			// throws; every other branch returns the stored row.
			if (C.UpdatedBy.HasValue && ED.CreatedBy.HasValue && ED.CreatedBy.Value != C.UpdatedBy.Value)
			{
					List<Config> Cf = await DTO.Config(OTWB.B(14533) + C.UpdatedBy.Value.ToString() + OTWB.B(14705));
					if (Cf == null || Cf.Count == 0)
					{
						List<UserData> R = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + ED.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
						if (R != null && R.Count > 0 && R[0].IsActive && !R[0].IsDeleted)
						{
							DataTable Dt = await Utils.GetDTAsync(OTWB.B(1492892) + C.UpdatedBy.Value.ToString() + OTWB.B(2226) + ED.CreatedBy.Value.ToString() + OTWB.B(1492969));
							if (Dt == null || Dt.Rows.Count == 0 || Dt.Rows[0][0].ToString() == OTWB.B(1534))
							{
								throw new Exception(OTWB.B(1492988));
							}
						}
					}
			}
			return ED;
		}
		#endregion

		#region Read WsRmtAccountEnquiryIn
		public static async Task<List<WsRmtAccountEnquiryIn>> WsRmtAccountEnquiryIn()
		{
			// Reads page 1 with 25 rows using a fixed OTWB.B filter.
			SqlDataReader R = await Utils.V(Models.WsRmtAccountEnquiryIn.ALL(OTWB.B(1536), 1, 25));
			return DTO.WsRmtAccountEnquiryIn(R);
		}
		public static async Task<List<WsRmtAccountEnquiryIn>> WsRmtAccountEnquiryIn(int EntryID)
		{
			SqlDataReader R = await Utils.V(OTWB.B(1919082) + EntryID.ToString(CultureInfo.InvariantCulture));
			return DTO.WsRmtAccountEnquiryIn(R);
		}
		/// <summary>
		/// A key equal to the OTWB.B(1525) text after lowering skips its check; otherwise
		/// WsRmtAccountEnquiryHdrFK must parse as an int, accountNo may hold at most 400 characters
		/// and responseCode at most 50.
		/// </summary>
		public static async Task<List<WsRmtAccountEnquiryIn>> WsRmtAccountEnquiryIn(String WsRmtAccountEnquiryHdrFK, String accountNo, String responseCode)
		{
			if (WsRmtAccountEnquiryHdrFK.ToLower() != OTWB.B(1525) && !Int32.TryParse(WsRmtAccountEnquiryHdrFK, out _))
			{
				throw new Exception(OTWB.B(1919165));
			}
			if (accountNo.ToLower() != OTWB.B(1525) && accountNo.Length > 400)
			{
				throw new Exception(OTWB.B(1919274));
			}
			if (responseCode.ToLower() != OTWB.B(1525) && responseCode.Length > 50)
			{
				throw new Exception(OTWB.B(1919387));
			}
			// The foreign key goes in unquoted, while accountNo and responseCode pass through
			// SingleQuotesExceptNull.
			SqlDataReader R = await Utils.V(OTWB.B(1919494) + WsRmtAccountEnquiryHdrFK + OTWB.B(1918791) + Utils.SingleQuotesExceptNull(accountNo) + OTWB.B(1918878) + Utils.SingleQuotesExceptNull(responseCode));
			return DTO.WsRmtAccountEnquiryIn(R);
		}
		public static async Task<List<WsRmtAccountEnquiryIn>> WsRmtAccountEnquiryIn(string s, int i, int pagesize)
		{
			SqlDataReader R = await Utils.V(Models.WsRmtAccountEnquiryIn.ALL(s, i, pagesize));
			return DTO.WsRmtAccountEnquiryIn(R);
		}
		public static async Task<List<WsRmtAccountEnquiryIn>> WsRmtAccountEnquiryIn(string s, String w, int top, int i, int pagesize)
		{
			// w goes between two OTWB.B fragments only after IsFilterCondition accepts it, with
			// top appended last in invariant form.
			if (!IsFilterCondition(w)) throw new Exception("Invalid filter");
			SqlDataReader R = await Utils.V(Models.WsRmtAccountEnquiryIn.ALL(s, i, pagesize) + OTWB.B(1493668) + w + OTWB.B(1493675) + top.ToString(CultureInfo.InvariantCulture));
			return DTO.WsRmtAccountEnquiryIn(R);
		}
		public static async Task<List<WsRmtAccountEnquiryIn>> WsRmtAccountEnquiryIn(string s, int i, int pagesize, String w)
		{
			if (!IsFilterCondition(w)) throw new Exception("Invalid filter");
			SqlDataReader R = await Utils.V(Models.WsRmtAccountEnquiryIn.ALL(s, i, pagesize) + w);
			return DTO.WsRmtAccountEnquiryIn(R);
		}
		#endregion

		#region Create WsRmtAccountEnquiryOut
		/// <summary>
		/// Inserts a wsRmtAccountEnquiryOut row after create validation: qF collects column text,
		/// sqP the valNull values after the OTWB.B(2226) separator, s1 the column-and-value pairs
		/// and C1 the condition, which only WsRmtAccountEnquiryHdrFK and accountNo enter.
		/// </summary>
		public static async Task<List<WsRmtAccountEnquiryOut>> CreateWsRmtAccountEnquiryOut(WsRmtAccountEnquiryOut C)
		{
			await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);
			String qF = OTWB.B(1919604), C1 = OTWB.B(1919610), sqP = OTWB.B(1919622), s1 = OTWB.B(1919645);
			String eyP = Utils.valNull(C.WsRmtAccountEnquiryHdrFK.ToString(CultureInfo.InvariantCulture), true);
			C1 = C1 + OTWB.B(1918614) + eyP;
			sqP = sqP + OTWB.B(2226) + eyP;
			qF = qF + OTWB.B(1918679);
			s1 = s1 + OTWB.B(1918732) + eyP;
			eyP = Utils.valNull(C.accountName);
			sqP = sqP + OTWB.B(2226) + eyP;
			qF = qF + OTWB.B(1919658);
			s1 = s1 + OTWB.B(1919685) + eyP;
			eyP = Utils.valNull(C.accountNo);
			C1 = C1 + OTWB.B(1918791) + eyP;
			sqP = sqP + OTWB.B(2226) + eyP;
			qF = qF + OTWB.B(1918826);
			s1 = s1 + OTWB.B(1918849) + eyP;
			eyP = Utils.valNull(C.responseId);
			sqP = sqP + OTWB.B(2226) + eyP;
			qF = qF + OTWB.B(1919718);
			s1 = s1 + OTWB.B(1919743) + eyP;
			eyP = Utils.valNull(C.responseCode);
			sqP = sqP + OTWB.B(2226) + eyP;
			qF = qF + OTWB.B(1919774);
			s1 = s1 + OTWB.B(1919803) + eyP;
			eyP = Utils.valNull(C.status);
			sqP = sqP + OTWB.B(2226) + eyP;
			qF = qF + OTWB.B(1517550);
			s1 = s1 + OTWB.B(1517567) + eyP;
			eyP = Utils.valNull(C.responseDescription);
			sqP = sqP + OTWB.B(2226) + eyP;
			qF = qF + OTWB.B(1919838);
			s1 = s1 + OTWB.B(1919881) + eyP;
			eyP = Utils.valNull(C.CreatedBy.ToString(), true);
			sqP = sqP + OTWB.B(2226) + eyP;
			qF = qF + OTWB.B(1492285);
			s1 = s1 + OTWB.B(1492308) + eyP;
			eyP = Utils.valNull(Utils.ToDateString(C.CreatedOn));
			sqP = sqP + OTWB.B(2226) + eyP;
			qF = qF + OTWB.B(1492337);
			s1 = s1 + OTWB.B(1492360) + eyP;
			// The last three columns get fixed OTWB.B values rather than anything taken from C.
			eyP = OTWB.B(1525);
			sqP = sqP + OTWB.B(2226) + eyP;
			qF = qF + OTWB.B(1492389);
			s1 = s1 + OTWB.B(1492412) + eyP;
			eyP = OTWB.B(1525);
			sqP = sqP + OTWB.B(2226) + eyP;
			qF = qF + OTWB.B(1492441);
			s1 = s1 + OTWB.B(1492464) + eyP;
			eyP = OTWB.B(1534);
			sqP = sqP + OTWB.B(2226) + eyP;
			qF = qF + OTWB.B(1492493);
			s1 = s1 + OTWB.B(1492516) + eyP;
			// Substring(2) drops the first two characters of qF, sqP and s1 and Substring(5) the
			// first five of C1, counts that depend on the text each list starts with.
			SqlDataReader R = await Utils.I(OTWB.B(1919930), qF.Substring(2), sqP.Substring(2), s1.Substring(2), C1.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
			return DTO.WsRmtAccountEnquiryOut(R);
		}
		#endregion
	}
}
