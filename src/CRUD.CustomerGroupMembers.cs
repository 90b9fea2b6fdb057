/*
 * Reads customer-group-member records and inserts management rows for them. The read methods build
 * query text from the model's ALL pager, a fixed prefix or filter text checked by
 * IsFilterCondition, run it through Utils.V and map the reader with DTO.CustomerGroupMembers.
 * CustomerGroupMembersA(C) re-reads the stored row by EntryID and checks that the caller's copy is
 * current and that a different updater has access, returning the stored row. CustomerGroupMembersE
 * validates the model, then builds matching column, value and assignment lists and hands them to
 * Utils.I.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Returns the stored row for C.EntryID after these checks: exactly one row must exist, its
		/// SysRowVersion must equal C's, and when C.UpdatedBy and the stored CreatedBy are both set
		/// but differ, further lookups may reject the change. Every failed check throws.
		/// </summary>
		public static async Task<CustomerGroupMembers> CustomerGroupMembersA(CustomerGroupMembers C)
		{
			//validation before posting
			List<CustomerGroupMembers> I;
			CustomerGroupMembers O;
			try
			{
                // Uses the int overload, which queries by a parameterized EntryID.
                I = await CustomerGroupMembers(C.EntryID);

                // Zero rows and more than one row both count as not found; for example, an EntryID
                // with no stored row yields an empty list and throws here.
                if (I == null || I.Count!=1)
					throw new Exception(OTWB.B(1492669));

                // The single stored row is the value returned when every check passes.
                O = I[0];
                //user data must match
                if (O.SysRowVersion != C.SysRowVersion)
					throw new Exception(OTWB.B(1492740));
                // Runs only when someone other than the creator performs the update; if either id
                // is null, all ownership checks are skipped.
                if (C.UpdatedBy.HasValue && O.CreatedBy.HasValue
					&& O.CreatedBy.Value != C.UpdatedBy.Value)
                { 
					// A Config match for the updater's id skips the remaining checks; only when
					// none is found does the code go on to the user and access lookups.
					List<Config> c = await DTO.Config(OTWB.B(14533) + C.UpdatedBy.Value.ToString() + OTWB.B(14705));
                    if (c == null || c.Count == 0)
                    {
						// Looks up the current session user by the session's user id and session
						// id; if no active, undeleted user comes back, nothing is thrown and the
						// stored row is returned.
						List<UserData> u=await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(393186) + O.CreatedBy.Value.ToString() + OTWB.B(16452) + 1 + OTWB.B(16477) + 1);
						if (u != null && u.Count>0 && u[0].IsActive && !u[0].IsDeleted)
						{ 
							// Queries access between the updater and the record's creator; a null
							// table, no rows, or a first cell equal to the OTWB.B(1534) text
							// rejects the change.
							DataTable dt = await Utils.GetDTAsync(OTWB.B(1492892) + C.UpdatedBy.Value.ToString() + OTWB.B(2226) + O.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
							if (dt == null || dt.Rows.Count==0 || dt.Rows[0][0].ToString()== OTWB.B(1534))
								throw new Exception(OTWB.B(1492988));
						}
					}
				}
				return O;
			}
			catch (Exception x)
			{
				throw;
			}
		}

        /// <summary>
        /// Lists the first page, using the default page number and page size with an empty keyword.
        /// </summary>
        public static async Task<List<CustomerGroupMembers>> CustomerGroupMembersA()
        {
            try
            {
                SqlDataReader pDR = await Utils.V(ErpWeb.Services.Models.CustomerGroupMembers.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
                return DTO.CustomerGroupMembers(pDR);
            }
            catch (Exception eee)
            {
                throw;
            }
        }
        public static async Task<List<CustomerGroupMembers>> CustomerGroupMembersComplete(int CustomerGroupMembersID)
        {
            try
            {
                // The id is formatted with the invariant culture and appended to a fixed query
                // prefix.
                SqlDataReader pDR = await Utils.V(OTWB.B(1830860) + CustomerGroupMembersID.ToString(CultureInfo.InvariantCulture));
                return DTO.CustomerGroupMembers(pDR);
            }
            catch (Exception eee)
            {
                throw;
            }
        }
        /// <summary>
        /// Each argument must be either an integer text or the one placeholder text it is compared
        /// with case-insensitively; anything else throws before the query is built. The placeholder
        /// passes into the query as given.
        /// </summary>
        public static async Task<List<CustomerGroupMembers>> CustomerGroupMembers(string pIds, string pCustomerGroupMembersFKs)
        {
            try
            {
                // The `out int i` declared here is reused by the next check; only whether the
                // parse succeeds matters.
                if (pIds.ToLower()!=OTWB.B(1525) && !int.TryParse(pIds, out int i))
                    throw new Exception(OTWB.B(1562533));
                if (pCustomerGroupMembersFKs.ToLower() != OTWB.B(1525) && !int.TryParse(pCustomerGroupMembersFKs, out i))
                    throw new Exception(OTWB.B(1830987));

                SqlDataReader pDR = await Utils.V(OTWB.B(1831078) + pIds + OTWB.B(1830760) + pCustomerGroupMembersFKs);
                return DTO.CustomerGroupMembers(pDR);
            }
            catch (Exception eee)
            {
                throw;
            }
        }

        public static async Task<List<CustomerGroupMembers>> CustomerGroupMembers(string pKeyWord, int pPageNumber, int RecordsPerPage)
        {
            try
            {
                SqlDataReader pDR = await Utils.V(ErpWeb.Services.Models.CustomerGroupMembers.ALL(pKeyWord, pPageNumber, RecordsPerPage));
                return DTO.CustomerGroupMembers(pDR);
            }
            catch (Exception eee)
            {
                throw;
            }
        }
        /// <summary>
        /// p must pass IsFilterCondition before any query text is built. It is then placed between
        /// two fixed fragments after the paged query, followed by pId.
        /// </summary>
        public static async Task<List<CustomerGroupMembers>> CustomerGroupMembers(string pKeyWord, string p, int pId, int pPageNumber, int RecordsPerPage)
        {
            if (!IsFilterCondition(p)) throw new Exception("Invalid filter");
            try
            {
                SqlDataReader pDR = await Utils.V(ErpWeb.Services.Models.CustomerGroupMembers.ALL(pKeyWord, pPageNumber, RecordsPerPage) + OTWB.B(1493668) + p + OTWB.B(1493675) + pId.ToString(CultureInfo.InvariantCulture));
                return DTO.CustomerGroupMembers(pDR);
            }
            catch (Exception eee)
            {
                throw;
            }
        }
        /// <summary>
        /// The validated p is appended unchanged directly after the paged query text.
        /// </summary>
        public static async Task<List<CustomerGroupMembers>> CustomerGroupMembers(string pKeyWord, int pPageNumber, int RecordsPerPage, string p)
        {
            if (!IsFilterCondition(p)) throw new Exception("Invalid filter");
            try
            {
                SqlDataReader pDR = await Utils.V(ErpWeb.Services.Models.CustomerGroupMembers.ALL(pKeyWord, pPageNumber, RecordsPerPage) + p);
                return DTO.CustomerGroupMembers(pDR);
            }
            catch (Exception eee)
            {
                throw;
            }
        }
        /// <summary>
        /// Validates C for creation, then builds four strings in step: ins1 is the column list,
        /// ins2 the values, CMD the column assignments, and whr a condition over the management
        /// foreign key, the department and the start date.
        /// </summary>
        public static async Task<List<CustomerGroupMembersManagement>> CustomerGroupMembersE(CustomerGroupMembersManagement C)
        {
            //validation before posting
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);
            // Each fragment starts with a separator. The Substring calls at the end strip it: two
            // characters from the lists and five from the condition.
            string ins1, whr, val1, ins2, CMD;
            ins1 = whr = val1 = ins2 = CMD = "";
            val1 = Utils.valNull(C.CustomerGroupMembersFK.ToString(CultureInfo.InvariantCulture), true);
			whr += OTWB.B(1831212) + val1;
			ins2 += OTWB.B(2226) + val1;
			ins1 += OTWB.B(1831273);
			CMD += OTWB.B(1831322) + val1;
            val1 = Utils.valNull(C.DepartmentFK.ToString(CultureInfo.InvariantCulture), true);
			whr += OTWB.B(1596423) + val1;
			ins2 += OTWB.B(2226) + val1;
			ins1 += OTWB.B(1596464);
			CMD += OTWB.B(1596493) + val1;
            // Dates go through ToDateString and valNull without the true flag, unlike the numeric
            // fields.
            val1 = Utils.valNull(Utils.ToDateString(C.DateStarted));
            whr += OTWB.B(1494544) + val1; ins2 += OTWB.B(2226) + val1; ins1 += OTWB.B(1494583); CMD += OTWB.B(1494610) + val1;
            // DateStopped is inserted but kept out of whr, so only the first three fields take
            // part in that condition.
            val1 = Utils.valNull(Utils.ToDateString(C.DateStopped));
            ins2 += OTWB.B(2226) + val1; ins1 += OTWB.B(1494682); CMD += OTWB.B(1494709) + val1;
			val1 = Utils.valNull(C.CreatedBy.ToString(), true);
			ins2 += OTWB.B(2226) + val1; ins1 += OTWB.B(1492285); CMD += OTWB.B(1492308) + val1;
			val1 = Utils.valNull(Utils.ToDateString(C.CreatedOn));
			ins2 += OTWB.B(2226) + val1; ins1 += OTWB.B(1492337); CMD += OTWB.B(1492360) + val1;
			// UpdatedBy and UpdatedOn get the same fixed text, and IsDeleted a different fixed
			// text, whatever the model holds.
			val1 = OTWB.B(1525);
            ins2 += OTWB.B(2226) + val1; ins1 += OTWB.B(1492389); CMD += OTWB.B(1492412) + val1;
            val1 = OTWB.B(1525);
            ins2 += OTWB.B(2226) + val1; ins1 += OTWB.B(1492441); CMD += OTWB.B(1492464) + val1;
            val1 = OTWB.B(1534);
            ins2 += OTWB.B(2226) + val1; ins1 += OTWB.B(1492493); CMD += OTWB.B(1492516) + val1;

            // Passes the target table, the three lists and the condition, with each
            // OTWB.B(1492606) occurrence replaced by OTWB.B(1492621). The returned reader is
            // mapped to management records.
            SqlDataReader pDR = await Utils.I(OTWB.B(1831377), ins1.Substring(2), ins2.Substring(2), CMD.Substring(2), whr.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.CustomerGroupMembersManagement(pDR);
           }
    }
}
