/*
 * Represents one row of tbPaySalaryScale and renders it as text in two ways. ToStringUrlParameters
 * is the single source that ToString, ToStringJson and ToStringUrl post-process with string
 * replacements, so a field added there appears in all three. The static methods build EXEC command
 * text for the procedure named by the static SysDataSP, whose setter is public; setting it once
 * changes the command from every later call. Each builder reads the current user's entry ID and
 * session ID through MyCode.Utils.GetSessionValue at the moment it runs.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// There are no comments for PaySalaryScale in the schema.
    /// </summary>
	[Table("tbPaySalaryScale",Schema = "dbo")]
	public class PaySalaryScale
	{
        /// <summary>
        /// There are no comments for _ModelName in the schema.
        /// </summary>
        public string _ModelName => "PaySalaryScale";
        /// <summary>
        /// There are no comments for _TableName in the schema.
        /// </summary>
        public string _TableName => "tbPaySalaryScale";
        /// <summary>
        /// There are no comments for _SelectSQL in the schema.
        /// </summary>
        public string _SelectSQL => "SELECT t1.*, t2.SysFullName FROM Recruitment.dbo.tbPaySalaryScale t1 LEFT JOIN Security.dbo.tbSysEntries t2 ON t1.SysEntryID = t2.SysEntryID ";

        /// <summary>
        /// There are no comments for EntryID in the schema.
        /// </summary>
        public int EntryID
		{
			// A value of zero or less counts as unassigned, and ToStringUrlParameters then leaves
			// the EntryID pair out entirely.
			get;
			set;
		}
        /// <summary>
        /// There are no comments for SalaryScaleName in the schema.
        /// </summary>
        public string SalaryScaleName
        {
            get;
            set;
        }
        /// <summary>
        /// There are no comments for CreatedBy in the schema.
        /// </summary>
        public int? CreatedBy
		{
			get;
			set;
		}
        /// <summary>
        /// There are no comments for CreatedOn in the schema.
        /// </summary>
        public System.DateTime? CreatedOn
		{
			// Serialized with ToString and no format, so the text follows the current thread
			// culture's date pattern.
			get;
			set;
		}
        /// <summary>
        /// There are no comments for UpdatedBy in the schema.
        /// </summary>
        public int? UpdatedBy
		{
			get;
			set;
		}
        /// <summary>
        /// There are no comments for UpdatedOn in the schema.
        /// </summary>
        public System.DateTime? UpdatedOn
		{
			get;
			set;
		}
        /// <summary>
        /// There are no comments for IsDeleted in the schema.
        /// </summary>
        public bool IsDeleted
		{
			get;
			set;
		}
        /// <summary>
        /// There are no comments for SysRowVersion in the schema.
        /// </summary>
        public long SysRowVersion
		{
			get;
			set;
		}

		#region Custom Properties
        /// <summary>
        /// There are no comments for IsPensionExcluded in the schema.
        /// </summary>
        public bool IsPensionExcluded
        {
            get;
            set;
        }
		#endregion
		#region JSON Model

        /// <summary>
        /// Escapes every double quote with a backslash and strips the opening brace from
        /// ToStringUrlParameters, while the closing brace stays; with EntryID 5 the output starts
        /// \"EntryID\":\"5\",\"SalaryScaleName\":\".
        /// </summary>
        public override string ToString() {
			return ToStringUrlParameters().Replace(@"""",@"\""").Replace("{","").Replace(":\"\"",":null");
		}

		/// <summary>
		/// Runs the same quote escaping and opening-brace removal as ToString, then two further
		/// Replace passes for the :"null" and Date": patterns, and hands withParents on to
		/// ToStringUrlParameters.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
            return ToStringUrlParameters(withParents).Replace(@"""",@"\""").Replace("{","").Replace(":\"\"",":null").Replace(":\"null\"",":null").Replace("Date\":",@"Date\"":");
		}

		/// <summary>
		/// Concatenates the columns in declaration order, quoting every value whatever its type and
		/// inserting it without escaping; null strings and empty nullables become "" because
		/// concatenation and Nullable ToString both yield an empty string. EntryID 7, name A and
		/// the rest null or zero gives
		/// {"EntryID":"7","SalaryScaleName":"A","CreatedBy":"",...,"IsDeleted":"False","SysRowVersion":"0","IsPensionExcluded":"False"};
		/// with EntryID 0 the text opens with "SalaryScaleName".
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false){
			return "{"
+(EntryID<=0?"":@"""EntryID"":"""+EntryID+@""",")+"\"SalaryScaleName\":\""+SalaryScaleName+@""""+",\"CreatedBy\":\""+CreatedBy.ToString()+@""""+",\"CreatedOn\":\""+CreatedOn.ToString()+@""""+",\"UpdatedBy\":\""+UpdatedBy.ToString()+@""""+",\"UpdatedOn\":\""+UpdatedOn.ToString()+@""""+",\"IsDeleted\":\""+IsDeleted+@""""+",\"SysRowVersion\":\""+SysRowVersion+@""""+",\"IsPensionExcluded\":\""+IsPensionExcluded+@""""+"}";
		}

		/// <summary>
		/// Drops the opening brace, turns every comma into &amp; and deletes all quotes, so the
		/// example above becomes
		/// EntryID:7&amp;SalaryScaleName:A&amp;CreatedBy:&amp;...&amp;IsPensionExcluded:False} with
		/// colons and the closing brace kept.
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("{","").Replace(",","&").Replace(@"""","");

		}

		#endregion
		#region Relation Methods

		public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PayGrade>> PayGradePaySalaryScaleFKs(string sqlFilter = "")
		{
            return new System.Collections.Generic.List<PayGrade>();
		}

		#endregion
		#region SysDataSP
		
		/// <summary>
		/// There are no comments for SysDataSP in the schema.
		/// </summary>
		public static string SysDataSP { private get; set; } = ("ModelSysDataSP");

		#endregion

        public static string ALL(string search = "", int pageNo=1, int pageSize=25) {
            return "EXEC " + SysDataSP + " @Args = 'Method:ALL;SysEntryID:" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ";UserSessionID:" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ";ModelName:PaySalaryScale;SearchParameters:" + MyCode.Utils.valNull(search) + ";PageNo:" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)+ ";PageSize:" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        /// <summary>
        /// There are no comments for RowFirst in the schema.
        /// </summary>
        public static string RowFirst (int id,string search = "") {
            // Same shape as ALL, with Method:RowFirst and the given id as EntryID in place of the
            // paging pairs.
            return "EXEC " + SysDataSP + " @Args = 'Method:RowFirst;SysEntryID:" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ";UserSessionID:" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ";ModelName:PaySalaryScale;SearchParameters:" + MyCode.Utils.valNull(search) + ";EntryID:" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        /// <summary>
        /// There are no comments for RowLast in the schema.
        /// </summary>
        public static string RowLast(int id,string search="") {
            // Differs from RowFirst only in the Method value.
            return "EXEC " + SysDataSP + " @Args = 'Method:RowLast;SysEntryID:" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ";UserSessionID:" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ";ModelName:PaySalaryScale;SearchParameters:" + MyCode.Utils.valNull(search) + ";EntryID:" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        /// <summary>
        /// There are no comments for RowPrevious in the schema.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            // Differs from RowFirst only in the Method value.
            return "EXEC " + SysDataSP + " @Args = 'Method:RowPrevious;SysEntryID:" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ";UserSessionID:" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ";ModelName:PaySalaryScale;SearchParameters:" + MyCode.Utils.valNull(search) + ";EntryID:" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        /// <summary>
        /// There are no comments for RowNext in the schema.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            // Differs from RowFirst only in the Method value.
            return "EXEC " + SysDataSP + " @Args = 'Method:RowNext;SysEntryID:" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ";UserSessionID:" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ";ModelName:PaySalaryScale;SearchParameters:" + MyCode.Utils.valNull(search) + ";EntryID:" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
    }
}
