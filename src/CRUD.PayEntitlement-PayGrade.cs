/*
 * Reads and deletes PayEntitlement rows, and inserts PayGrade rows, by joining the shared string
 * pieces of the CRUD partial class into SQL text. The query text goes to Utils.V, and
 * DTO.PayEntitlement or DTO.PayGrade turns the reader into a list. Write text goes, with the table
 * name, to Utils.M or Utils.I. A delete first runs ValidateBeforePost and then
 * PayEntitlementVerifyDelete, which reloads the stored row through the parameterized
 * PayEntitlement(int) and checks its version and the editor's rights. Sort text from callers must
 * pass IsSafeOrderText before it is appended.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

/// <summary>
/// Accepts null, empty or whitespace-only text, or a comma list of names, ignoring case. Names may
/// use letters, digits, underscores, dots and square brackets, and each may be followed by asc or
/// desc, with an optional leading "order by". For example "order by dbo.[Grade] desc, Name" passes.
/// "Name;x" fails, and so does "Name desc desc", because only one direction word may follow each
/// name.
/// </summary>
private static bool IsSafeOrderText(string text)
{
	return string.IsNullOrEmpty(text) || Regex.IsMatch(text, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase);
}

/// <summary>
/// Passes an empty search and Utils' default page number and size to PayEntitlement.ALL, so the
/// result is limited to that default page.
/// </summary>
public static async Task < List < PayEntitlement >> PayEntitlementAll()
{
	System.Data.SqlClient.SqlDataReader r = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PayEntitlement.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
	return DTO.PayEntitlement(r);
}

/// <summary>
/// The EntryID is formatted with the invariant culture and appended as text to
/// PayEntitlementSelectByEntryID. The verification path uses the parameterized PayEntitlement(int)
/// at the end of this file instead.
/// </summary>
public static async Task < List < PayEntitlement >> PayEntitlementByID(int EntryID)
{
	System.Data.SqlClient.SqlDataReader r = await ErpWeb.Services.MyCode.Utils.V(PayEntitlementSelectByEntryID + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
	return DTO.PayEntitlement(r);
}

public static async Task < List < PayEntitlement >> PayEntitlementSearch(string Search)
{
	// Search must not be null, since ToLower runs first. Text equal to DefaultText after
	// lower-casing is allowed at any length. Any other search longer than 50 characters, say 51,
	// throws SearchTooLongMessage before a query is built.
	if (Search.ToLower() != DefaultText && Search.Length > 50)
	{
		throw new Exception(SearchTooLongMessage);
	}
	System.Data.SqlClient.SqlDataReader r = await ErpWeb.Services.MyCode.Utils.V(SelectBySearch + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(Search));
	return DTO.PayEntitlement(r);
}

public static async Task < List < PayEntitlement >> PayEntitlementPage(string Search, int CurrentPage, int LimitedTo)
{
	System.Data.SqlClient.SqlDataReader r = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PayEntitlement.ALL(Search, CurrentPage, LimitedTo));
	return DTO.PayEntitlement(r);
}

/// <summary>
/// Order must pass IsSafeOrderText before it is joined in. The query becomes the ALL text, then
/// OrderByStart, Order, OrderBySeparator, and Sort written as an invariant integer; for example
/// Order "Name" and Sort 1 end in Name, the separator, then 1.
/// </summary>
public static async Task < List < PayEntitlement >> PayEntitlementPageSorted(string Search, string Order, int Sort, int CurrentPage, int LimitedTo)
{
	if (!IsSafeOrderText(Order)) throw new Exception("Invalid sort order.");
	System.Data.SqlClient.SqlDataReader r = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PayEntitlement.ALL(Search, CurrentPage, LimitedTo) + OrderByStart + Order + OrderBySeparator + Sort.ToString(System.Globalization.CultureInfo.InvariantCulture));
	return DTO.PayEntitlement(r);
}

/// <summary>
/// Unlike PayEntitlementPageSorted, the checked Order is appended directly after the ALL text with
/// nothing between them, so any keyword or spacing the query needs must be in Order itself.
/// </summary>
public static async Task < List < PayEntitlement >> PayEntitlementPageOrdered(string Search, int CurrentPage, int LimitedTo, string Order)
{
	if (!IsSafeOrderText(Order)) throw new Exception("Invalid sort order.");
	System.Data.SqlClient.SqlDataReader r = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PayEntitlement.ALL(Search, CurrentPage, LimitedTo) + Order);
	return DTO.PayEntitlement(r);
}

/// <summary>
/// Order matters here. ValidateBeforePost runs with the Delete action, then
/// PayEntitlementVerifyDelete throws on a missing row, a changed SysRowVersion or a refused rights
/// check. Only after both pass is the condition built and handed to Utils.M, whose result is
/// returned.
/// </summary>
public static async Task < int > PayEntitlementDelete(PayEntitlement o)
{
	await BusinessLogic.ValidateBeforePost(o, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
	string SQL = string.Empty, id = string.Empty;
	await PayEntitlementVerifyDelete(o);
	id = o.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
	if (string.IsNullOrEmpty(id)) id = DefaultText;
	SQL += DeleteCondition + id;
	// Substring(5) drops the first five characters of DeleteCondition plus the id, so
	// DeleteCondition must begin with a five-character lead. ConditionPrefixOld is then swapped
	// for ConditionPrefixNew.
	return await ErpWeb.Services.MyCode.Utils.M(PayEntitlementTable, SQL.Substring(5).Replace(ConditionPrefixOld, ConditionPrefixNew));
}

/// <summary>
/// Fetches the stored row by EntryID and requires exactly one match, else RecordNotFoundMessage. It
/// then compares SysRowVersion, so an edit based on an older read throws RowVersionChangedMessage.
/// The stored row is the result.
/// </summary>
public static async Task < PayEntitlement > PayEntitlementVerifyUpdate(PayEntitlement o)
{
	List < PayEntitlement > LO;
	LO = await PayEntitlement(o.EntryID);
	List < PayEntitlement > oldLO = LO;
	LO = null;
	if (oldLO == null || oldLO.Count != 1) throw new Exception(RecordNotFoundMessage);
	PayEntitlement oldPayEntitlement;
	oldPayEntitlement = oldLO[0];
	if (oldPayEntitlement.SysRowVersion != o.SysRowVersion) throw new Exception(RowVersionChangedMessage);
	// Rights are checked only when the updater and the stored creator both have values and differ.
	// Any Config row found for the updater ends the checks with success. Otherwise, when the
	// creator's UserData row is active and not deleted, the permission query over both ids must
	// return a first cell other than FlagText; a null or empty result also throws
	// UpdateNotAllowedMessage. That UserData row is read with the session's user and session ids,
	// or DefaultText when they are absent.
	if (o.UpdatedBy.HasValue && oldPayEntitlement.CreatedBy.HasValue && oldPayEntitlement.CreatedBy.Value != o.UpdatedBy.Value)
	{
		List < Config > LC;
		LC = await DTO.Config(ConfigQueryStart + o.UpdatedBy.Value.ToString() + ConfigQueryEnd);
		List < Config > configCollection = LC;
		LC = null;

		if (configCollection == null || configCollection.Count == 0)
		{
			List < UserData > LU;
			LU = await DTO.UserData(UserQueryPart1 + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, DefaultText) + UserQueryPart2 + MyCode.Utils.GetSessionValue(Sessions.SessionID, DefaultText) + UserQueryPart3 + oldPayEntitlement.CreatedBy.Value.ToString() + UserQueryPart4 + 1.ToString() + UserQueryPart5 + 1.ToString());
			List < UserData > userCollection = LU;
			LU = null;
			// If no such user row is found, or it is inactive or deleted, no permission query runs
			// and the stored row is returned.
			if (userCollection != null && userCollection.Count > 0 && userCollection[0].IsActive && !userCollection[0].IsDeleted)
			{
				DataTable dt;
				dt = await MyCode.Utils.GetDTAsync(PermissionQueryStart + o.UpdatedBy.Value.ToString() + Separator + oldPayEntitlement.CreatedBy.Value.ToString() + PermissionQueryEnd, false, string.Empty, string.Empty);
				if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == FlagText)
				{
					throw new Exception(UpdateNotAllowedMessage);
				}
				else
				{
					dt = null;
				}
			}

			userCollection = null;
		}

		configCollection = null;
	}

	return oldPayEntitlement;
}

/// <summary>
/// Builds four lists in one pass. Values and parameters get one entry per column in the same order,
/// and that shared order is what ties each value to its column. Assignments pairs each piece with
/// its value. Columns gathers only GradeName, DepartmentFK, UserdataFK, PaySalaryScaleFK,
/// GradeLevel and GradeStep as the condition for Utils.I.
/// </summary>
public static async Task < List < PayGrade >> PayGradeInsert(PayGrade o)
{
	await BusinessLogic.ValidateBeforePost(o, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
	string columns = string.Empty, parameters = string.Empty, values = string.Empty, temp = string.Empty, assignments = string.Empty;
	temp = ErpWeb.Services.MyCode.Utils.valNull(o.GradeName);
	columns += GradeNameCheck + temp;
	values += Separator + temp;
	parameters += GradeNameParameter;
	assignments += GradeNameAssignment + temp;
	// Non-string members go through valNull with its second argument true. GradeName and CreatedOn
	// (as a date string) use the one-argument form.
	temp = ErpWeb.Services.MyCode.Utils.valNull(o.PayGroupFK.ToString(), true);
	values += Separator + temp;
	parameters += PayGroupFKParameter;
	assignments += PayGroupFKAssignment + temp;
	temp = ErpWeb.Services.MyCode.Utils.valNull(o.CreatedBy.ToString(), true);
	values += Separator + temp;
	parameters += CreatedByParameter;
	assignments += CreatedByAssignment + temp;
	temp = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(o.CreatedOn));
	values += Separator + temp;
	parameters += CreatedOnParameter;
	assignments += CreatedOnAssignment + temp;
	// The three audit entries take fixed values, DefaultText twice and then FlagText, and nothing
	// from the input object.
	temp = DefaultText;
	values += Separator + temp;
	parameters += AuditParameter1;
	assignments += AuditAssignment1 + temp;
	temp = DefaultText;
	values += Separator + temp;
	parameters += AuditParameter2;
	assignments += AuditAssignment2 + temp;
	temp = FlagText;
	values += Separator + temp;
	parameters += AuditParameter3;
	assignments += AuditAssignment3 + temp;
	temp = ErpWeb.Services.MyCode.Utils.valNull(o.DepartmentFK.ToString(), true);
	columns += DepartmentFKCheck + temp;
	values += Separator + temp;
	parameters += DepartmentFKParameter;
	assignments += DepartmentFKAssignment + temp;
	temp = ErpWeb.Services.MyCode.Utils.valNull(o.UserdataFK.ToString(), true);
	columns += UserdataFKCheck + temp;
	values += Separator + temp;
	parameters += UserdataFKParameter;
	assignments += UserdataFKAssignment + temp;
	temp = ErpWeb.Services.MyCode.Utils.valNull(o.NextHigherStepWithinGrade.ToString(), true);
	values += Separator + temp;
	parameters += NextHigherStepWithinGradeParameter;
	assignments += NextHigherStepWithinGradeAssignment + temp;
	temp = ErpWeb.Services.MyCode.Utils.valNull(o.NextHigherGrade.ToString(), true);
	values += Separator + temp;
	parameters += NextHigherGradeParameter;
	assignments += NextHigherGradeAssignment + temp;
	temp = ErpWeb.Services.MyCode.Utils.valNull(o.PaySalaryScaleFK.ToString(), true);
	columns += PaySalaryScaleFKCheck + temp;
	values += Separator + temp;
	parameters += PaySalaryScaleFKParameter;
	assignments += PaySalaryScaleFKAssignment + temp;
	temp = ErpWeb.Services.MyCode.Utils.valNull(o.GradeLevel.ToString(), true);
	columns += GradeLevelCheck + temp;
	values += Separator + temp;
	parameters += GradeLevelParameter;
	assignments += GradeLevelAssignment + temp;
	temp = ErpWeb.Services.MyCode.Utils.valNull(o.GradeStep.ToString(), true);
	columns += GradeStepCheck + temp;
	values += Separator + temp;
	parameters += GradeStepParameter;
	assignments += GradeStepAssignment + temp;
	temp = ErpWeb.Services.MyCode.Utils.valNull(o.RankFK.ToString(), true);
	values += Separator + temp;
	parameters += RankFKParameter;
	assignments += RankFKAssignment + temp;
	temp = ErpWeb.Services.MyCode.Utils.valNull(o.IsTaxFree.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
	values += Separator + temp;
	parameters += IsTaxFreeParameter;
	assignments += IsTaxFreeAssignment + temp;
	// Substring(2) removes the two-character lead in front of the first parameter, value and
	// assignment entry, and Substring(5) removes the lead of GradeNameCheck. Each first piece must
	// start with that many characters, or the first column's text would be cut.
	System.Data.SqlClient.SqlDataReader r = await ErpWeb.Services.MyCode.Utils.I(PayGradeTable, parameters.Substring(2), values.Substring(2), assignments.Substring(2), columns.Substring(5).Replace(ConditionPrefixOld, ConditionPrefixNew));
	return DTO.PayGrade(r);
}

        /// <summary>
        /// Sends EntryID as an SqlParameter rather than joined text, so it reaches SQL Server as a
        /// typed int. PayEntitlementVerifyUpdate uses this lookup to find the stored row.
        /// </summary>
        public static async Task<List<PayEntitlement>> PayEntitlement(int EntryID)
        {
            return DTO.PayEntitlement(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbPayEntitlement] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }
}
