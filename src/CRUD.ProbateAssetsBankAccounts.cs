/*
 * Reads, deletes and verifies ProbateAssetsBankAccounts rows and creates
 * ProbateAssetsBankAccountsDistribution rows, through overloads that share names and differ only
 * in parameter types. Select overloads build query text, pass it to Utils.V and map the reader
 * with DTO.ProbateAssetsBankAccounts. The overload taking a model returns a count: it runs
 * BusinessLogic.ValidateBeforePost for Delete, then ProbateAssetsBankAccountsVerify, and only then
 * Utils.M. The distribution create builds field, value, audit and filter strings in parallel for
 * Utils.I.
 */
using A;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region ProbateAssetsBankAccounts Create Update Delete Select

        /// <summary>
        /// Select all records from table ProbateAssetsBankAccounts. But favor using paging function so as to not clobber the server.
        /// </summary>
        /// <returns> List of ProbateAssetsBankAccounts </returns>
        public static async Task<List<Models.ProbateAssetsBankAccounts>> ProbateAssetsBankAccounts()
        {
            // Page 1 with 25 rows and an empty search are passed to ALL, rather than the Utils
            // default page settings.
            string query = Models.ProbateAssetsBankAccounts.ALL("",1,25);
            var dt = await ErpWeb.Services.MyCode.Utils.V(query);
            var ret = DTO.ProbateAssetsBankAccounts(dt);
            return ret;
        }

        /// <summary>
        /// Select records from table ProbateAssetsBankAccounts by EntryID
        /// Primary Key.
        /// </summary>
        /// <returns> List of ProbateAssetsBankAccounts </returns>
        public static async Task<List<Models.ProbateAssetsBankAccounts>> ProbateAssetsBankAccounts(int EntryID)
        {
            // ProbateAssetsBankAccountsVerify relies on this overload and expects exactly one row
            // back.
            string query = OTWB.B(2387817)+ EntryID.ToString(CultureInfo.InvariantCulture);

            var dt = await ErpWeb.Services.MyCode.Utils.V(query);
            var ret = DTO.ProbateAssetsBankAccounts(dt);
            return ret;
        }

        public static async Task<List<Models.ProbateAssetsBankAccounts>> ProbateAssetsBankAccounts(string Search, int from, int to, string OrderBy)
        {
            // Every character except word characters, dots, square brackets, commas and spaces is
            // removed, and null becomes empty. For example, "[Amount] desc;--" becomes "[Amount]
            // desc". The result is appended to the ALL text with no separator added here.
            OrderBy = Regex.Replace(OrderBy ?? "", @"[^\w\.\[\], ]", "");
            string query = Models.ProbateAssetsBankAccounts.ALL(Search, from, to) + OrderBy;
            var dt = await ErpWeb.Services.MyCode.Utils.V(query);
            var ret = DTO.ProbateAssetsBankAccounts(dt);
            return ret;
        }

        public static async Task<List<Models.ProbateAssetsBankAccounts>> ProbateAssetsBankAccounts(string Search, string OrderBy, int Direction, int from, int to)
        {
            // The same character filtering applies. Here OrderBy sits between two fixed fragments,
            // followed by Direction in invariant format.
            OrderBy = Regex.Replace(OrderBy ?? "", @"[^\w\.\[\], ]", "");
            string query = Models.ProbateAssetsBankAccounts.ALL(Search, from, to) + OTWB.B(1493668) + OrderBy + OTWB.B(1493675) + Direction.ToString(CultureInfo.InvariantCulture);
            var dt = await ErpWeb.Services.MyCode.Utils.V(query);
            var ret = DTO.ProbateAssetsBankAccounts(dt);
            return ret;
        }

        public static async Task<List<Models.ProbateAssetsBankAccounts>> ProbateAssetsBankAccounts(string Search, int from, int to)
        {
            string query = Models.ProbateAssetsBankAccounts.ALL(Search, from, to);
            var dt = await ErpWeb.Services.MyCode.Utils.V(query);
            var ret = DTO.ProbateAssetsBankAccounts(dt);
            return ret;
        }

        public static async Task<List<Models.ProbateAssetsBankAccounts>> ProbateAssetsBankAccounts(string fromEntryID, string toEntryID)
        {
            // Each bound must either match the OTWB.B(1525) text case-insensitively or parse as an
            // int. For example, "12" passes and "12x" throws. A null argument fails at ToLower
            // with NullReferenceException. Only bounds that passed reach the query text.
            if (fromEntryID.ToLower() != OTWB.B(1525) && !int.TryParse(fromEntryID, out _))
            throw new Exception(OTWB.B(2013802));
            if (toEntryID.ToLower() != OTWB.B(1525) && !int.TryParse(toEntryID, out _))
            throw new Exception(OTWB.B(1495302));
            string query = OTWB.B(2387955)+ fromEntryID + OTWB.B(1494385) + toEntryID;
            var dt = await ErpWeb.Services.MyCode.Utils.V(query);
            var ret = DTO.ProbateAssetsBankAccounts(dt);
            return ret;
        }

        /// <summary>
        /// Delete record to table ProbateAssetsBankAccounts by EntryID
        /// Primary Key
        /// </summary>
        /// <returns> Number of records affected.</returns>
        public static async Task<int> ProbateAssetsBankAccounts(ProbateAssetsBankAccounts C)
        {
            // This overload shares its name with the selects but takes a model and returns the
            // affected count. ValidateBeforePost for Delete runs first, then Verify, and either
            // one can throw before anything is deleted.
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);

            string CustomFilterAppender="",SP="";



            var db = await CRUD.ProbateAssetsBankAccountsVerify(C);

			//Forming Query
			CustomFilterAppender=C.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(CustomFilterAppender))
            CustomFilterAppender=OTWB.B(1525);
            SP=SP+OTWB.B(1492638)+CustomFilterAppender;
            // The first five characters of SP are cut, leaving a filter on EntryID alone, which is
            // passed with the table text to Utils.M.
            int ret = await Utils.M( OTWB.B(2387754),SP.Substring(5).Replace( OTWB.B(1492606), OTWB.B(1492621) ) );
            return ret;
        }

        /// <summary>
        /// Checks that the record in table ProbateAssetsBankAccounts exists, is unchanged and may be changed by the updating user.
        /// </summary>
        /// <param name="C">Record with the EntryID, SysRowVersion and UpdatedBy to check.</param>
        /// <returns>ProbateAssetsBankAccounts Model object as stored in the database.</returns>
        public static async Task<ProbateAssetsBankAccounts> ProbateAssetsBankAccountsVerify(ProbateAssetsBankAccounts C)
        {
            //Checking if the record exists in the database.
            var D = await CRUD.ProbateAssetsBankAccounts(C.EntryID);
            // Zero rows or several rows for the EntryID both throw.
            if ( D == null || D.Count != 1)
                throw new Exception(OTWB.B(1492669));
            var db =  D[0];

            // A differing SysRowVersion means the row changed after the caller read it, so
            // verification stops here.
            if (db.SysRowVersion != C.SysRowVersion)
                throw new Exception(OTWB.B(1492740));

			// The Config lookup for the updater comes before any user check. If it returns any
			// row, verification succeeds and the user and profile queries are skipped.
			if ( C.UpdatedBy.HasValue && db.CreatedBy.HasValue && db.CreatedBy.Value != C.UpdatedBy.Value )
			{
				var config = await DTO.Config( OTWB.B(14533) + C.UpdatedBy.Value.ToString() + OTWB.B(14705) );
				if ( config != null && config.Count > 0 )
					return db;

				var users = await DTO.UserData( OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + db.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString() );
				// Only an active, undeleted first user row leads to the profile query. Otherwise
				// the stored row is returned without it.
				if ( users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted )
				{
					var dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync( OTWB.B(1492892) + C.UpdatedBy.Value.ToString() + OTWB.B(2226) + db.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "" );
					// Verification throws when the updater-and-creator query returns nothing or
					// its first cell equals OTWB.B(1534).
					if ( dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534) )
						throw new Exception(OTWB.B(1492988));
				}
			}

            return db;
        }


        #endregion

		#region ProbateAssetsBankAccountsDistribution Create Update Delete Select
		/// <summary>
		/// Create record in ProbateAssetsBankAccountsDistribution table.
		/// </summary>
		/// <param name="C">Model ProbateAssetsBankAccountsDistribution to Create. </param>
		/// <returns>List of ProbateAssetsBankAccountsDistribution.</returns>
		public static async Task<List<Models.ProbateAssetsBankAccountsDistribution>> ProbateAssetsBankAccountsDistribution(ProbateAssetsBankAccountsDistribution C)
        {
            // Create validation runs before any text is built, so a rejected model never reaches
            // Utils.I.
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);

			// P collects column fragments, V values, B audit fragments, and L the filter. Only the
			// two foreign keys are appended to L, so they alone form the filter.
			string L = "", V = "", F="", P = "", B="";

			#region Foreign Key
			F = ErpWeb.Services.MyCode.Utils.valNull(C.ProbateAssetsBankAccountsFK.ToString(CultureInfo.InvariantCulture), true);
			L=L + OTWB.B(2388097)+F;
			V=V + OTWB.B(2226)+ F;
			P=P + OTWB.B(2388168);
			B=B + OTWB.B(2388227)+ F;
			F = ErpWeb.Services.MyCode.Utils.valNull(C.ProbateRelativesFK.ToString(CultureInfo.InvariantCulture), true);
			L=L + OTWB.B(2388292)+F;
			V=V + OTWB.B(2226)+ F;
			P=P + OTWB.B(2388345);
			B=B + OTWB.B(2388386)+ F;
			#endregion

			#region Reguler Fields
			F = ErpWeb.Services.MyCode.Utils.valNull(C.AmountDue.ToString(CultureInfo.InvariantCulture), true);
            V=V + OTWB.B(2226)+ F; 
			P=P + OTWB.B(1795124);
			B=B + OTWB.B(1795147)+ F;
			F = ErpWeb.Services.MyCode.Utils.valNull(C.CreatedBy.ToString(), true);
            V=V + OTWB.B(2226)+ F; 
			P=P + OTWB.B(1492285);
			B=B + OTWB.B(1492308)+ F;
			F = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(C.CreatedOn));
            V=V + OTWB.B(2226)+ F; 
			P=P + OTWB.B(1492337);
			B=B + OTWB.B(1492360)+ F;
			// The last three columns take fixed OTWB.B values and ignore C, with the same column
			// and audit fragments this class uses for UpdatedBy, UpdatedOn and IsDeleted.
			F = OTWB.B(1525);
            V=V + OTWB.B(2226)+ F; 
			P=P + OTWB.B(1492389);
			B=B + OTWB.B(1492412)+ F;
			F = OTWB.B(1525);
            V=V + OTWB.B(2226)+ F; 
			P=P + OTWB.B(1492441);
			B=B + OTWB.B(1492464)+ F;
			F = OTWB.B(1534);
            V=V + OTWB.B(2226)+ F; 
			P=P + OTWB.B(1492493);
			B=B + OTWB.B(1492516)+ F;
			#endregion

			//Insert Record in database
			var data = await ErpWeb.Services.MyCode.Utils.I(OTWB.B(2388433), P.Substring(2), V.Substring(2), B.Substring(2), L.Substring(5).Replace( OTWB.B(1492606), OTWB.B(1492621) ));

			// In the call above, P, V and B lose their first two characters and L its first five.
			// L always has both foreign-key fragments, so the cut stays within the string.
			return DTO.ProbateAssetsBankAccountsDistribution(data); 
        }

        #endregion

    }
}
