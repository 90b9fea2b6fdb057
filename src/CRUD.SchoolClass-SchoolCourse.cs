/*
 * Searches and pages SchoolClass rows, and creates, updates and deletes SchoolCourse rows, by
 * joining OTWB.B strings with caller values and handing the text to the Utils helpers, whose
 * readers DTO turns into lists. Searches either validate their inputs or pass a condition through
 * IsFilterCondition before appending it. The SchoolCourse writers follow a fixed order:
 * ValidateBeforePost first, then, for update and delete, the stored row from SchoolCourse(data),
 * and last the column, value and assignment lists with their leading separators cut off.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Web;
using OTWB = A.OTWB;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Each argument must equal the OTWB.B(1525) text in any letter case or pass its own check,
		/// or the method throws. class_number must parse as an int because it is appended unquoted,
		/// while namefahrsi is limited to 50 characters and quoted through SingleQuotesExceptNull.
		/// A null argument fails at ToLower.
		/// </summary>
		public static async Task<List<SchoolClass>> SearchClasses(string class_number, string namefahrsi)
		{
			int parsedClassNumber;
			if (class_number.ToLower() != OTWB.B(1525) && !int.TryParse(class_number, out parsedClassNumber))
			{
				throw new Exception(OTWB.B(1722920));
			}
			if (namefahrsi.ToLower() != OTWB.B(1525) && namefahrsi.Length > 50)
			{
				throw new Exception(OTWB.B(1723005));
			}
			return DTO.SchoolClass(await Utils.V(OTWB.B(1723114) + class_number + OTWB.B(1722689) + Utils.SingleQuotesExceptNull(namefahrsi)));
		}

		public static async Task<List<SchoolClass>> SchoolClasses(string like, int take = 50, int skip = 0)
		{
			// take and skip are passed to ALL as its second and third arguments, in that order;
			// they default to 50 and 0.
			return DTO.SchoolClass(await Utils.V(Models.SchoolClass.ALL(like, take, skip)));
		}

		public static async Task<List<SchoolClass>> FilterClasses(string class_number = null, string namefahrsi = null, int schoolFK = 0, int take = 50, int skip = 0)
		{
			// Quotes in namefahrsi are doubled. A null namefahrsi adds nothing at that point,
			// because null concatenates as empty. schoolFK defaults to 0 and is written with the
			// invariant culture.
			return DTO.SchoolClass(await Utils.V(Models.SchoolClass.ALL(class_number, take, skip) + OTWB.B(1493668) + namefahrsi?.Replace("'", "''") + OTWB.B(1493675) + schoolFK.ToString(CultureInfo.InvariantCulture)));
		}

		public static async Task<List<SchoolClass>> PagingClasses(string like, int take = 50, int skip = 0, string orderby = null)
		{
			// orderby is appended verbatim, so it must pass IsFilterCondition.
			if (!IsFilterCondition(orderby)) throw new Exception("Invalid filter");
			return DTO.SchoolClass(await Utils.V(Models.SchoolClass.ALL(like, take, skip) + orderby));
		}

		public static async Task<List<SchoolCourse>> CREATE(SchoolCourse data)
		{
			await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Create);
			// strCols, strOperator and strNotEq each get eleven entries, one per column, in the
			// same order. strVals gets only SchoolFK, CourseName and ParentFK, and it goes last in
			// the Utils.I call.
			string strCols = "";
			string strVals = "";
			string strOperator = "";
			string strNotEq = "";
			string strArg = "";
			strArg = Utils.valNull(data.SchoolFK.ToString(CultureInfo.InvariantCulture), true);
			strVals += OTWB.B(1721031) + strArg;
			strOperator = strOperator + OTWB.B(2226) + strArg;
			strCols += OTWB.B(1721064);
			strNotEq += OTWB.B(1721085) + strArg;
			strArg = Utils.valNull(data.CourseName);
			strVals += OTWB.B(1723233) + strArg;
			strOperator = strOperator + OTWB.B(2226) + strArg;
			strCols += OTWB.B(1723270);
			strNotEq += OTWB.B(1723295) + strArg;
			strArg = Utils.valNull(data.CourseGradePoint.ToString(), true);
			strOperator = strOperator + OTWB.B(2226) + strArg;
			strCols += OTWB.B(1723326);
			strNotEq += OTWB.B(1723363) + strArg;
			strArg = Utils.valNull(data.RegistrationFee.ToString(), true);
			strOperator = strOperator + OTWB.B(2226) + strArg;
			strCols += OTWB.B(1723406);
			strNotEq += OTWB.B(1723441) + strArg;
			strArg = Utils.valNull(data.SchoolDegreeFK.ToString(), true);
			strOperator = strOperator + OTWB.B(2226) + strArg;
			strCols += OTWB.B(1706932);
			strNotEq += OTWB.B(1706965) + strArg;
			strArg = Utils.valNull(data.CreatedBy.ToString(), true);
			strOperator = strOperator + OTWB.B(2226) + strArg;
			strCols += OTWB.B(1492285);
			strNotEq += OTWB.B(1492308) + strArg;
			strArg = Utils.valNull(Utils.ToDateString(data.CreatedOn));
			strOperator = strOperator + OTWB.B(2226) + strArg;
			strCols += OTWB.B(1492337);
			strNotEq += OTWB.B(1492360) + strArg;
			// The three columns between CreatedOn and ParentFK take fixed OTWB.B values rather
			// than anything from data.
			strArg = OTWB.B(1525);
			strOperator = strOperator + OTWB.B(2226) + strArg;
			strCols += OTWB.B(1492389);
			strNotEq += OTWB.B(1492412) + strArg;
			strArg = OTWB.B(1525);
			strOperator = strOperator + OTWB.B(2226) + strArg;
			strCols += OTWB.B(1492441);
			strNotEq += OTWB.B(1492464) + strArg;
			strArg = OTWB.B(1534);
			strOperator = strOperator + OTWB.B(2226) + strArg;
			strCols += OTWB.B(1492493);
			strNotEq += OTWB.B(1492516) + strArg;
			strArg = Utils.valNull(data.ParentFK.ToString(), true);
			strVals += OTWB.B(1515402) + strArg;
			strOperator = strOperator + OTWB.B(2226) + strArg;
			strCols += OTWB.B(1515435);
			strNotEq += OTWB.B(1515456) + strArg;
			// Substring(2) and Substring(5) cut the first separator off each list before the call.
			SqlDataReader result = await Utils.I(OTWB.B(1723482), strCols.Substring(2), strOperator.Substring(2), strNotEq.Substring(2), strVals.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
			return DTO.SchoolCourse(result);
		}

		public static async Task<List<SchoolCourse>> Update(SchoolCourse data)
		{
			await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Edit);
			string NewValues = "";
			string Where = "";
			SchoolCourse oldio;
			// oldio, from SchoolCourse(data), is the baseline that the new values are compared
			// with.
			oldio = await SchoolCourse(data);
			string arg = Utils.valNull(data.EntryID.ToString(CultureInfo.InvariantCulture), true);
			Where += OTWB.B(1492638) + arg;
			arg = Utils.valNull(data.SchoolFK.ToString(CultureInfo.InvariantCulture), true);
			string arg_R = Utils.valNull(oldio.SchoolFK.ToString(CultureInfo.InvariantCulture), true);
			// Each of the nine fields is added to NewValues only when its valNull text differs
			// from oldio's. CreatedBy and CreatedOn are not compared.
			if (arg != arg_R)
			{
				NewValues = NewValues + OTWB.B(1721085) + arg;
			}
			arg = Utils.valNull(data.CourseName);
			arg_R = Utils.valNull(oldio.CourseName);
			if (arg != arg_R)
			{
				NewValues = NewValues + OTWB.B(1723295) + arg;
			}
			arg = Utils.valNull(data.CourseGradePoint.ToString(), true);
			arg_R = Utils.valNull(oldio.CourseGradePoint.ToString(), true);
			if (arg != arg_R)
			{
				NewValues = NewValues + OTWB.B(1723363) + arg;
			}
			arg = Utils.valNull(data.RegistrationFee.ToString(), true);
			arg_R = Utils.valNull(oldio.RegistrationFee.ToString(), true);
			if (arg != arg_R)
			{
				NewValues = NewValues + OTWB.B(1723441) + arg;
			}
			arg = Utils.valNull(data.SchoolDegreeFK.ToString(), true);
			arg_R = Utils.valNull(oldio.SchoolDegreeFK.ToString(), true);
			if (arg != arg_R)
			{
				NewValues = NewValues + OTWB.B(1706965) + arg;
			}
			arg = Utils.valNull(data.UpdatedBy.ToString(), true);
			arg_R = Utils.valNull(oldio.UpdatedBy.ToString(), true);
			if (arg != arg_R)
			{
				NewValues = NewValues + OTWB.B(1492412) + arg;
			}
			arg = Utils.valNull(Utils.ToDateString(data.UpdatedOn));
			arg_R = Utils.valNull(Utils.ToDateString(oldio.UpdatedOn));
			if (arg != arg_R)
			{
				NewValues = NewValues + OTWB.B(1492464) + arg;
			}
			arg = Utils.valNull(data.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			arg_R = Utils.valNull(oldio.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (arg != arg_R)
			{
				NewValues = NewValues + OTWB.B(1492516) + arg;
			}
			arg = Utils.valNull(data.ParentFK.ToString(), true);
			arg_R = Utils.valNull(oldio.ParentFK.ToString(), true);
			if (arg != arg_R)
			{
				NewValues = NewValues + OTWB.B(1515456) + arg;
			}
			// With no differences, nothing is sent and null is returned.
			if (!(NewValues == ""))
			{
				SqlDataReader result = await Utils.K(OTWB.B(1723482), NewValues.Substring(2), Where.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
				return DTO.SchoolCourse(result);
			}
			return null;
		}

		public static async Task<int> DELETE(SchoolCourse data)
		{
			await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Delete);
			string Where = "";
			SchoolCourse oldio;
			// SchoolCourse(data) is awaited before the condition is built, so anything it throws
			// stops the delete.
			oldio = await SchoolCourse(data);
			string arg;
			arg = data.EntryID.ToString(CultureInfo.InvariantCulture);
			// Empty EntryID text falls back to the OTWB.B(1525) string.
			string empty = string.IsNullOrEmpty(arg) ? OTWB.B(1525) : arg;
			Where += OTWB.B(1492638) + empty;
			int result = await Utils.M(OTWB.B(1723482), Where.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
			return result;
		}
	}
}
