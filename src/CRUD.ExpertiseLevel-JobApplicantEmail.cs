/*
 * Reads expertise levels and inserts, updates and deletes job-applicant email rows. Each method
 * concatenates query text and column lists, hands them to MyCode.Utils helpers, and turns what
 * they return into model lists through DTO. The readers build each query from OTWB.B strings plus
 * parameter text, and caller-supplied ordering or filter text must pass IsFilterCondition first.
 * The three write methods each start with BusinessLogic.ValidateBeforePost for their CrudAction.
 * Update and delete then fetch the stored row through GetEditableJobApplicantEmail before touching
 * it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
  public partial class CRUD
  {
    public static async Task<List<ExpertiseLevel>> GetExpertiseLevel(int ID)
    {
      // ID is formatted with the invariant culture, so the digits appended to the query never pick
      // up culture-specific characters.
      return DTO.ExpertiseLevel(await MyCode.Utils.V(global::A.OTWB.B(2470350) + ID.ToString(CultureInfo.InvariantCulture)));
    }

    public static async Task<List<ExpertiseLevel>> GetExpertiseLevelsByCategory(string Category)
    {
      // Category is lower-cased and compared with one OTWB.B string, which is exempt from the
      // 150-character limit. Any other value longer than 150 characters throws before a query
      // runs, and a null Category fails at ToLower.
      if (Category.ToLower() != global::A.OTWB.B(1525) && Category.Length > 150)
      {
        throw new Exception(global::A.OTWB.B(2470465));
      }
      return DTO.ExpertiseLevel(await MyCode.Utils.V(global::A.OTWB.B(2470597) + MyCode.Utils.SingleQuotesExceptNull(Category)));
    }

    public static async Task<List<ExpertiseLevel>> GetExpertiseLevels(
      string Category,
      int UserID,
      int Viewer)
    {
      // The base query from ExpertiseLevel.ALL is used unchanged, so category, user and viewer are
      // the only inputs that shape it.
      return DTO.ExpertiseLevel(await MyCode.Utils.V(Models.ExpertiseLevel.ALL(Category, UserID, Viewer)));
    }

    public static async Task<List<ExpertiseLevel>> GetExpertiseLevelsPage(
      string Category,
      string OrderBy,
      int Page,
      int UserID,
      int Viewer)
    {
        // OrderBy is spliced into the query text, so IsFilterCondition checks it first; a rejected
        // value throws before anything is queried.
        if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
      // The query is the ALL text, then an OTWB.B separator, OrderBy, a second separator and Page
      // in invariant digits, in that order.
      return DTO.ExpertiseLevel(await MyCode.Utils.V(Models.ExpertiseLevel.ALL(Category, UserID, Viewer) + global::A.OTWB.B(1493668) + OrderBy + global::A.OTWB.B(1493675) + Page.ToString(CultureInfo.InvariantCulture)));
    }

    public static async Task<List<ExpertiseLevel>> GetExpertiseLevelsSorted(
      string Category,
      int UserID,
      int Viewer,
      string SortColumn)
    {
      if (!IsFilterCondition(SortColumn)) throw new Exception("Invalid filter");
      // SortColumn is appended directly after the ALL text with no separator, so any spacing or
      // keywords it needs must be inside SortColumn itself.
      return DTO.ExpertiseLevel(await MyCode.Utils.V(Models.ExpertiseLevel.ALL(Category, UserID, Viewer) + SortColumn));
    }

    public static async Task<List<JobApplicantEmail>> InsertJobApplicantEmail(JobApplicantEmail item)
    {
      // Validation runs before any text is built, so a rejected item throws without reaching the
      // insert.
      await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Create);
      // Four lists grow in lockstep: values gets each value, columns each column, updates each
      // assignment, and where only the email. Every column append must stay paired with its value
      // append, or the two lists fall out of order.
      string columns = "";
      string where = "";
      string value = "";
      string values = "";
      string updates = "";
      value = MyCode.Utils.valNull(item.JobApplicantFK.ToString(CultureInfo.InvariantCulture), true);
      values = values + global::A.OTWB.B(2226) + value;
      columns += global::A.OTWB.B(2470735);
      updates = updates + global::A.OTWB.B(2470768) + value;
      // EmailAddress is the only field added to where, so the last argument to Utils.I is built
      // from the email alone.
      value = MyCode.Utils.valNull(item.EmailAddress.ToString(CultureInfo.InvariantCulture), true);
      where = where + global::A.OTWB.B(1498018) + value;
      values = values + global::A.OTWB.B(2226) + value;
      columns += global::A.OTWB.B(1498059);
      updates = updates + global::A.OTWB.B(1498088) + value;
      value = MyCode.Utils.valNull(item.CreatedBy.ToString(), true);
      values = values + global::A.OTWB.B(2226) + value;
      columns += global::A.OTWB.B(1492285);
      updates = updates + global::A.OTWB.B(1492308) + value;
      value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(item.CreatedOn));
      values = values + global::A.OTWB.B(2226) + value;
      columns += global::A.OTWB.B(1492337);
      updates = updates + global::A.OTWB.B(1492360) + value;
      // The last three slots take fixed OTWB.B values rather than anything from item.
      value = global::A.OTWB.B(1525);
      values = values + global::A.OTWB.B(2226) + value;
      columns += global::A.OTWB.B(1492389);
      updates = updates + global::A.OTWB.B(1492412) + value;
      value = global::A.OTWB.B(1525);
      values = values + global::A.OTWB.B(2226) + value;
      columns += global::A.OTWB.B(1492441);
      updates = updates + global::A.OTWB.B(1492464) + value;
      value = global::A.OTWB.B(1534);
      values = values + global::A.OTWB.B(2226) + value;
      columns += global::A.OTWB.B(1492493);
      updates = updates + global::A.OTWB.B(1492516) + value;
      // The Substring calls trim fixed-length leading text from each list before it is passed on,
      // and where also has one OTWB.B string replaced by another.
      return DTO.JobApplicantEmail(await MyCode.Utils.I(global::A.OTWB.B(2470807), columns.Substring(2), values.Substring(2), updates.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
    }

    public static async Task<List<JobApplicantEmail>> UpdateJobApplicantEmail(JobApplicantEmail item)
    {
      await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Edit);
      string updates = "";
      string where = "";
      string newValue = "";
      string oldValue = "";
      // existing is the stored row. Each field below is compared with it after both sides pass
      // through the same valNull formatting, so only differing fields enter updates.
      JobApplicantEmail existing = await CRUD.GetEditableJobApplicantEmail(item);
      // The row to change is identified by EntryID alone.
      newValue = MyCode.Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
      where = where + global::A.OTWB.B(1492638) + newValue;
      newValue = MyCode.Utils.valNull(item.JobApplicantFK.ToString(CultureInfo.InvariantCulture), true);
      oldValue = MyCode.Utils.valNull(existing.JobApplicantFK.ToString(CultureInfo.InvariantCulture), true);
      if (newValue != oldValue)
        updates = updates + global::A.OTWB.B(2470768) + newValue;
      newValue = MyCode.Utils.valNull(item.EmailAddress.ToString(CultureInfo.InvariantCulture), true);
      oldValue = MyCode.Utils.valNull(existing.EmailAddress.ToString(CultureInfo.InvariantCulture), true);
      if (newValue != oldValue)
        updates = updates + global::A.OTWB.B(1498088) + newValue;
      newValue = MyCode.Utils.valNull(item.UpdatedBy.ToString(), true);
      oldValue = MyCode.Utils.valNull(existing.UpdatedBy.ToString(), true);
      if (newValue != oldValue)
        updates = updates + global::A.OTWB.B(1492412) + newValue;
      newValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(item.UpdatedOn));
      oldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(existing.UpdatedOn));
      if (newValue != oldValue)
        updates = updates + global::A.OTWB.B(1492464) + newValue;
      newValue = MyCode.Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
      oldValue = MyCode.Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
      if (newValue != oldValue)
        updates = updates + global::A.OTWB.B(1492516) + newValue;
      // When no field differs, the method returns null instead of an empty list and sends no
      // write, so callers must handle a null result.
      if (updates == "")
        return (List<JobApplicantEmail>) null;
      return DTO.JobApplicantEmail(await MyCode.Utils.K(global::A.OTWB.B(2470807), updates.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
    }

    public static async Task<int> DeleteJobApplicantEmail(JobApplicantEmail item)
    {
      await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Delete);
      string where = "";
      string entryId = "";
      // The fetched row is not kept, but awaiting the call means an exception from
      // GetEditableJobApplicantEmail stops the delete before Utils.M runs.
      await CRUD.GetEditableJobApplicantEmail(item);
      entryId = item.EntryID.ToString(CultureInfo.InvariantCulture);
      if (string.IsNullOrEmpty(entryId))
        entryId = global::A.OTWB.B(1525);
      where = where + global::A.OTWB.B(1492638) + entryId;
      return await MyCode.Utils.M(global::A.OTWB.B(2470807), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
    }
  }
}
