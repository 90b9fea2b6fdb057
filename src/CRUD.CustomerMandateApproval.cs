/*
 * Reads CustomerMandateApproval rows and checks whether a proposed change is still allowed. The
 * SQL fragments and messages come from B calls with numeric keys. Caller values are placed between
 * those fragments, the result runs through Utils.V, and DTO maps the reader. Filter validates
 * twenty values before it concatenates them. Validate reloads the row by EntryID and applies the
 * concurrency and ownership rules.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static A.OTWB;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		public static async Task<List<CustomerMandateApproval>> CustomerMandateApproval()
		{
			return DTO.CustomerMandateApproval(
				await Utils.V(
					ErpWeb.Services.Models.CustomerMandateApproval.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)
				)
			);
		}
		public static async Task<List<CustomerMandateApproval>> CustomerMandateApproval(int EntryID)
		{
			// The text from B(2438685) is followed directly by the EntryID, formatted with the
			// invariant culture.
			return DTO.CustomerMandateApproval(
				await Utils.V(
					B(2438685) + EntryID.ToString(CultureInfo.InvariantCulture)
				)
			);
		}
		/// <summary>
		/// True when the lowercased value equals the text from B(1525) or parses as an integer.
		/// B(1525) is also the default used for missing session values.
		/// </summary>
		private static bool IsNumberOrEmpty(string Value)
		{
			return Value.ToLower() == B(1525) || int.TryParse(Value, out _);
		}
		public static async Task<List<CustomerMandateApproval>> Filter(string Value1, string Value2, string Value3, string Value4, string Value5, string Value6, string Value7, string Value8, string Value9, string Value10, string Value11, string Value12, string Value13, string Value14, string Value15, string Value16, string Value17, string Value18, string Value19, string Value20)
		{
			// Checks run in order and throw at the first failure. Value3 is the exception to the
			// integer rule: it must be a date or the B(1525) text.
			if (!IsNumberOrEmpty(Value1)) throw new Exception(B(2438819));
			if (!IsNumberOrEmpty(Value2)) throw new Exception(B(2438938));
			if (Value3.ToLower() != B(1525) && !DateTime.TryParse(Value3, out _)) throw new Exception(B(2439051));
			if (!IsNumberOrEmpty(Value4)) throw new Exception(B(2439172));
			if (!IsNumberOrEmpty(Value5)) throw new Exception(B(2439283));
			if (!IsNumberOrEmpty(Value6)) throw new Exception(B(2439394));
			if (!IsNumberOrEmpty(Value7)) throw new Exception(B(2439507));
			if (!IsNumberOrEmpty(Value8)) throw new Exception(B(2439622));
			if (!IsNumberOrEmpty(Value9)) throw new Exception(B(2439745));
			if (!IsNumberOrEmpty(Value10)) throw new Exception(B(2439858));
			if (!IsNumberOrEmpty(Value11)) throw new Exception(B(2439971));
			if (!IsNumberOrEmpty(Value12)) throw new Exception(B(2440086));
			if (!IsNumberOrEmpty(Value13)) throw new Exception(B(2440191));
			if (!IsNumberOrEmpty(Value14)) throw new Exception(B(2440314));
			if (!IsNumberOrEmpty(Value15)) throw new Exception(B(2440441));
			if (!IsNumberOrEmpty(Value16)) throw new Exception(B(2440562));
			if (!IsNumberOrEmpty(Value17)) throw new Exception(B(2440673));
			if (!IsNumberOrEmpty(Value18)) throw new Exception(B(2440780));
			if (!IsNumberOrEmpty(Value19)) throw new Exception(B(2440885));
			if (!IsNumberOrEmpty(Value20)) throw new Exception(B(2441002));

			// Each validated value is placed between two B text segments. The last segment comes
			// from B(1508159).
			return DTO.CustomerMandateApproval(
				await Utils.V(
					B(2441107) + Value1 + B(2441311) + Value2 + B(2437979) + Value3 + B(2441388) + Value4 + B(2441481) + Value5 + B(2441582) + Value6 + B(2441685) + Value7 + B(2441790) + Value8 + B(2441903) + Value9 + B(2442006) + Value10 + B(2442109) + Value11 + B(2442214) + Value12 + B(2442309) + Value13 + B(2442422) + Value14 + B(2442539) + Value15 + B(2442650) + Value16 + B(2442751) + Value17 + B(2442848) + Value18 + B(2442943) + Value19 + B(2443050) + Value20 + B(1508159)
				)
			);
		}
		public static async Task<List<CustomerMandateApproval>> CustomerMandateApproval(string Search, int Page, int Size)
		{
			return DTO.CustomerMandateApproval(
			  await Utils.V(
				ErpWeb.Services.Models.CustomerMandateApproval.ALL(Search, Page, Size)
			  )
			);
		}
		public static async Task<List<CustomerMandateApproval>> CustomerMandateApproval(string Search, string WHERE, int Value, int Page, int Size)
		{
			return DTO.CustomerMandateApproval(
				await Utils.V(
					ErpWeb.Services.Models.CustomerMandateApproval.ALL(Search, Page, Size) + B(1493668) + WHERE + B(1493675) + Value.ToString(CultureInfo.InvariantCulture)
				)
			);
		}
		public static async Task<List<CustomerMandateApproval>> CustomerMandateApproval(string Search, int Page, int Size, string WHERE)
		{
			return DTO.CustomerMandateApproval(
				await Utils.V(
					ErpWeb.Services.Models.CustomerMandateApproval.ALL(Search, Page, Size) + WHERE
				)
			);
		}
		/// <summary>
		/// Returns the stored row when the caller's copy is current and the change is permitted;
		/// otherwise it throws with a B message.
		/// </summary>
		public static async Task<CustomerMandateApproval> Validate(CustomerMandateApproval CustomerMandateApproval)
		{
			List<CustomerMandateApproval> Data = await CRUD.CustomerMandateApproval(CustomerMandateApproval.EntryID);

			// Anything other than exactly one stored row throws.
			if (Data == null || Data.Count != 1)
			{
				throw new Exception(B(1492669));
			}

			CustomerMandateApproval _CustomerMandateApproval = Data[0];
			// The SysRowVersion comparison runs before any ownership check, so a stale copy fails
			// first.
			if (_CustomerMandateApproval.SysRowVersion != CustomerMandateApproval.SysRowVersion)
			{
				throw new Exception(B(1492740));
			}
			else if (CustomerMandateApproval.UpdatedBy == null || _CustomerMandateApproval.CreatedBy == null || _CustomerMandateApproval.CreatedBy.Value == CustomerMandateApproval.UpdatedBy.Value)
			{
				// The stored row is returned early when either id is missing or the updater
				// created the row.
				return _CustomerMandateApproval;
			}
			else
			{
				// A non-empty Config result skips the user and permission queries and falls
				// through to return the stored row.
				List<Config> config = await DTO.Config(B(14533) + CustomerMandateApproval.UpdatedBy.Value + B(14705));
				if (config == null || config.Count == 0)
				{
					List<UserData> Users = await DTO.UserData(B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, B(1525)) + B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, B(1525)) + B(393186) + _CustomerMandateApproval.CreatedBy.Value + B(16452) + 1 + B(16477) + 1);
					// The permission query runs only for an active, not-deleted user, and it
					// receives both the updater and the creator. An empty result, or a first value
					// equal to the B(1534) text, throws.
					if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
					{
						DataTable Table = await ErpWeb.Services.MyCode.Utils.GetDTAsync(B(1492892) + CustomerMandateApproval.UpdatedBy.Value + B(2226) + _CustomerMandateApproval.CreatedBy.Value + B(1492969), false, "", "");
						if (Table == null || Table.Rows.Count == 0 || Table.Rows[0][0].ToString() == B(1534))
						{
							throw new Exception(B(1492988));
						}
					}
				}
			}

			// Reached when every check that ran has passed or the checks were skipped.
			return _CustomerMandateApproval;
		}
	}
}
