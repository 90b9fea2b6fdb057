/*
 * Checks and lists vehicle hackney fee rows and inserts vehicle image rows. SQL text is composed
 * from fixed strings returned by global::A.OTWB.B and object values, run through MyCode.Utils, and
 * mapped with DTO methods. The single-object VehicleHackneyFee overload loads the stored row by
 * EntryID and rejects a SysRowVersion mismatch. When the updater differs from the creator, it
 * consults config rows, then user data, then a final lookup. CreateVehicleImage validates first
 * and then builds four parallel strings for Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Security.Cryptography;
using System.IO;
using A;

using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using static ErpWeb.Services.Models.VehicleImage;


namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{

		#region VehicleHackneyFee
		/// <summary>
		/// Returns the stored row when every check passes. It throws if the row is missing, the row
		/// version differs, or the final lookup denies a user who is not the creator.
		/// </summary>
		public static async Task<VehicleHackneyFee> VehicleHackneyFee(VehicleHackneyFee obj)
		{
            //check record exists
            List<VehicleHackneyFee> objs = await VehicleHackneyFee(obj.EntryID);
            // Zero rows and several rows for the id both count as "No record found".
            if(objs == null || objs.Count != 1)
            {
                throw new Exception("No record found !!");
            }
            // The stored row supplies both the row version compared next and the CreatedBy used in
            // the permission checks.
            VehicleHackneyFee se = objs[0];//use this to compare the rowversion that is saved in the database
            if(se.SysRowVersion != obj.SysRowVersion)//the record was modified in the database
            {
                throw new Exception("The record was change by another user. Please close the form and open it again.");
            }

            // The permission branch is skipped when either user id is null or both ids are the
            // same user.
            if (obj.UpdatedBy == null || se.CreatedBy == null || se.CreatedBy.Value == obj.UpdatedBy.Value)
            {
                //do nothing, allow deletion
            }
            else
            {
                //row not created by this user, check if he's supervisor or not
                List<Config> configs = await DTO.Config(global::A.OTWB.B(14533) + obj.UpdatedBy.Value.ToString() +
                                                       global::A.OTWB.B(14705));
                // Any config row for the updating user returns the stored row at once, without the
                // user and lookup checks.
                if (configs != null && configs.Count > 0)
                {
                    return se;//do nothing, allow deletion
                }
                else
                {
                    //not supervisor
                    List<UserData> ulist = await DTO.UserData(global::A.OTWB.B(393123) +
                                                            MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) +
                                                            global::A.OTWB.B(16392) +
                                                            MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) +
                                                            global::A.OTWB.B(393186) +
                                                            se.CreatedBy.Value.ToString() +
                                                            global::A.OTWB.B(16452) + 1.ToString() +
                                                            global::A.OTWB.B(16477) + 1.ToString());
                    // If the creator's user row is missing, inactive or deleted, the method falls
                    // through and returns the stored row without the last lookup.
                    if(ulist != null && ulist.Count > 0 && ulist[0].IsActive && !ulist[0].IsDeleted)
                    {
                        DataTable dt = await MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) +
                                                                obj.UpdatedBy.Value.ToString() +
                                                                global::A.OTWB.B(2226) +
                                                                se.CreatedBy.Value.ToString() +
                                                                global::A.OTWB.B(1492969),
                                                                false);
                        // Passes only if the lookup returns a table with a row whose first cell
                        // differs from a fixed text. A null table, no rows, or a match all throw
                        // the privilege exception.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new Exception("You don't have privilege because the record you are deleting was created by another user !");
                        }
                        dt = null;
                    }
                }
            }
            return se;
		}

		/// <summary>
		/// Default listing with an empty filter, start index 1 and 25 rows.
		/// </summary>
		public static async Task<List<VehicleHackneyFee>> VehicleHackneyFee()
		{
			return await VehicleHackneyFee("", 1, 25);
		}

		/// <summary>
		/// Runs the paged SQL built by the model's ALL method unchanged.
		/// </summary>
		public static async Task<List<VehicleHackneyFee>> VehicleHackneyFee(string sql, int startRowIndex, int maximumRows)
		{
			string s = ErpWeb.Services.Models.VehicleHackneyFee.ALL(sql, startRowIndex, maximumRows);
			SqlDataReader reader = await MyCode.Utils.V(s);
			return DTO.VehicleHackneyFee(reader);
		}

		public static async Task<List<VehicleHackneyFee>> VehicleHackneyFee(int ID)
		{
			// The id is formatted with the invariant culture before it is joined to the fixed
			// query text.
			SqlDataReader reader = await MyCode.Utils.V(global::A.OTWB.B(2276256) + ID.ToString(CultureInfo.InvariantCulture));
			return DTO.VehicleHackneyFee(reader);
		}
		public static async Task<List<VehicleHackneyFee>> VehicleHackneyFee_Date_Range(string dateFrom, string dateTo)
		{
			// Each bound must equal a fixed text after lowercasing, or else parse. dateFrom must
			// parse as an integer and dateTo as a DateTime, so the two are checked differently.
			// For example, dateFrom "5" passes, but a date-shaped dateFrom throws.
			if (dateFrom.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(dateFrom, out int _))
			{
				throw new Exception(global::A.OTWB.B(1579550));
			}
			if (dateTo.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(dateTo, out DateTime _))
			{
				throw new Exception(global::A.OTWB.B(1513186));
			}
			// Both values are joined around a fixed separator in the order from, to.
			SqlDataReader reader = await MyCode.Utils.V(global::A.OTWB.B(2276377) +
				dateFrom + global::A.OTWB.B(1512789) + dateTo);
			return DTO.VehicleHackneyFee(reader);
		}
		public static async Task<List<VehicleHackneyFee>> VehicleHackneyFee_Search(
				string sql, string fieldName, int fieldValue, int startRowIndex, int maximumRows)
		{
			// Appends a fixed text, the field name, another fixed text and the integer value
			// (formatted with the invariant culture) to the paged query.
			SqlDataReader reader = await MyCode.Utils.V(ErpWeb.Services.Models.VehicleHackneyFee.ALL(sql, startRowIndex, maximumRows) +
							global::A.OTWB.B(1493668) + fieldName +
							global::A.OTWB.B(1493675) +
							fieldValue.ToString(CultureInfo.InvariantCulture));

			return DTO.VehicleHackneyFee(reader);
		}
		public static async Task<List<VehicleHackneyFee>> VehicleHackneyFee_Search(
				string sql, int startRowIndex, int maximumRows, string filter)
		{
			// The filter must pass IsFilterCondition before it is appended. Otherwise "Invalid
			// filter" is thrown and no query runs.
			if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
			SqlDataReader reader = await MyCode.Utils.V(ErpWeb.Services.Models.VehicleHackneyFee.ALL(sql, startRowIndex, maximumRows) + filter);

			return DTO.VehicleHackneyFee(reader);
		}
		#endregion

		#region Vehicle image
		/// <summary>
		/// Inserts one image row. n0, n3, n4 and n1 are passed to Utils.I in the same positions as
		/// the column, value, assignment and condition lists of the inspection attachment Create.
		/// </summary>
		public static async Task<List<VehicleImage>> CreateVehicleImage(VehicleImage obj)
		{
			await BusinessLogic.ValidateBeforePost(obj, MyCode.Utils.CrudAction.Create);
			string n0 = "", n1 = "", n3 = "", n4 = "";
			string s1 = null;
			// s1 is reused for each value in turn. Each value is appended to n3 after the same
			// separator text and to n4 after its own fixed text.
			s1 = MyCode.Utils.valNull(obj.CapturedBy.ToString(CultureInfo.InvariantCulture), true);
			// Only CapturedBy and DateCaptured are added to n1, so the condition given to Utils.I
			// covers just those two columns.
			n1 += global::A.OTWB.B(2276513) + s1; n3 += global::A.OTWB.B(2226) + s1; n0 += global::A.OTWB.B(2276550);
			n4 += global::A.OTWB.B(2276575) + s1;
			s1 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(obj.DateCaptured));
			n1 += global::A.OTWB.B(2276606) + s1; n3 += global::A.OTWB.B(2226) + s1; n0 += global::A.OTWB.B(2276647);
			n4 += global::A.OTWB.B(2276676) + s1;
			s1 = MyCode.Utils.valNull(obj.ProcessedBy.ToString(), true);
			n3 += global::A.OTWB.B(2226) + s1; n0 += global::A.OTWB.B(2066130);
			n4 += global::A.OTWB.B(2066157) + s1;
			s1 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(obj.DateProcessed));
			n3 += global::A.OTWB.B(2226) + s1; n0 += global::A.OTWB.B(2066190);
			n4 += global::A.OTWB.B(2066221) + s1;
			s1 = MyCode.Utils.valNull(obj.Filename);
			n3 += global::A.OTWB.B(2226) + s1; n0 += global::A.OTWB.B(1510219);
			n4 += global::A.OTWB.B(1510240) + s1;
			s1 = MyCode.Utils.valNull(obj.FileSize.ToString(), true);
			n3 += global::A.OTWB.B(2226) + s1; n0 += global::A.OTWB.B(1510267);
			n4 += global::A.OTWB.B(1510288) + s1;
			s1 = MyCode.Utils.valNull(obj.MimeType);
			n3 += global::A.OTWB.B(2226) + s1; n0 += global::A.OTWB.B(1510315);
			n4 += global::A.OTWB.B(1510336) + s1;
			s1 = MyCode.Utils.valNull(obj.Notes);
			n3 += global::A.OTWB.B(2226) + s1; n0 += global::A.OTWB.B(1493949);
			n4 += global::A.OTWB.B(1493964) + s1;
			s1 = MyCode.Utils.valNull(obj.CreatedBy.ToString(), true);
			n3 += global::A.OTWB.B(2226) + s1; n0 += global::A.OTWB.B(1492285);
			n4 += global::A.OTWB.B(1492308) + s1;
			s1 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(obj.CreatedOn));
			n3 += global::A.OTWB.B(2226) + s1; n0 += global::A.OTWB.B(1492337);
			n4 += global::A.OTWB.B(1492360) + s1;
			// These three columns take fixed texts instead of object properties. The first two use
			// the same text and the third a different one.
			s1 = global::A.OTWB.B(1525);
			n3 += global::A.OTWB.B(2226) + s1; n0 += global::A.OTWB.B(1492389);
			n4 += global::A.OTWB.B(1492412) + s1;
			s1 = global::A.OTWB.B(1525);
			n3 += global::A.OTWB.B(2226) + s1; n0 += global::A.OTWB.B(1492441);
			n4 += global::A.OTWB.B(1492464) + s1;
			s1 = global::A.OTWB.B(1534);
			n3 += global::A.OTWB.B(2226) + s1; n0 += global::A.OTWB.B(1492493);
			n4 += global::A.OTWB.B(1492516) + s1;
			s1 = MyCode.Utils.valNull(obj.GoogleStreetName);
			n3 += global::A.OTWB.B(2226) + s1; n0 += global::A.OTWB.B(1530009);
			n4 += global::A.OTWB.B(1530046) + s1;
			// Lat and Lng are nullable. A null becomes an empty string before valNull, and other
			// values use the invariant culture, so the decimal separator is always a point.
			s1 = MyCode.Utils.valNull(obj.Lat?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			n3 += global::A.OTWB.B(2226) + s1; n0 += global::A.OTWB.B(1498684);
			n4 += global::A.OTWB.B(1498695) + s1;
			s1 = MyCode.Utils.valNull(obj.Lng?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			n3 += global::A.OTWB.B(2226) + s1; n0 += global::A.OTWB.B(1498712);
			n4 += global::A.OTWB.B(1498723) + s1;
			// Substring(2) removes the first two characters from n0, n3 and n4, and Substring(5)
			// the first five from n1. A fixed replacement is applied to n1 before Utils.I runs,
			// and the returned reader is mapped to the result.
			SqlDataReader reader = await MyCode.Utils.I(global::A.OTWB.B(2276711),
				n0.Substring(2), n3.Substring(2), n4.Substring(2), n1.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			return DTO.VehicleImage(reader);
		}
		#endregion
	}
}
