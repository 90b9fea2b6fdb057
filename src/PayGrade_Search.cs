/*
 * Turns the filled-in PayGrade search criteria into one EXEC statement for the procedure named in
 * SysDataSP. Each criterion that is not null adds one named parameter, so criteria left unset
 * never appear in the call.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	public partial class PayGrade_Search
	{
		public string Search()
		{
			// The call always starts with the user entry id and session id from the session as two
			// quoted positional arguments. Every criterion after them is named, so the order in
			// which they are appended does not matter to the procedure.
			string S = "EXEC "+ SysDataSP +" '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'";
			// Numeric criteria come in _1/_2 pairs, and each one is sent on its own. Setting only
			// EntryID_1 = 3 appends just ', @EntryID_1= ' plus valNull("3", true).
			S += EntryID_1 == null ? "" : ", @EntryID_1= " + MyCode.Utils.valNull(EntryID_1.ToString(), true);
			S += EntryID_2 == null ? "" : ", @EntryID_2= " + MyCode.Utils.valNull(EntryID_2.ToString(), true);
			// GradeName has no _2 partner. It is the only criterion passed with false as valNull's
			// second argument, and it is sent as given, without ToString.
			S += GradeName_1 == null ? "" : ", @GradeName_1= " + MyCode.Utils.valNull(GradeName_1, false);
			S += PayGroupFK_1 == null ? "" : ", @PayGroupFK_1= " + MyCode.Utils.valNull(PayGroupFK_1.ToString(), true);
			S += PayGroupFK_2 == null ? "" : ", @PayGroupFK_2= " + MyCode.Utils.valNull(PayGroupFK_2.ToString(), true);
			S += DepartmentFK_1 == null ? "" : ", @DepartmentFK_1= " + MyCode.Utils.valNull(DepartmentFK_1.ToString(), true);
			S += DepartmentFK_2 == null ? "" : ", @DepartmentFK_2= " + MyCode.Utils.valNull(DepartmentFK_2.ToString(), true);
			S += UserdataFK_1 == null ? "" : ", @UserdataFK_1= " + MyCode.Utils.valNull(UserdataFK_1.ToString(), true);
			S += UserdataFK_2 == null ? "" : ", @UserdataFK_2= " + MyCode.Utils.valNull(UserdataFK_2.ToString(), true);
			S += NextHigherStepWithinGrade_1 == null ? "" : ", @NextHigherStepWithinGrade_1= " + MyCode.Utils.valNull(NextHigherStepWithinGrade_1.ToString(), true);
			S += NextHigherStepWithinGrade_2 == null ? "" : ", @NextHigherStepWithinGrade_2= " + MyCode.Utils.valNull(NextHigherStepWithinGrade_2.ToString(), true);
			S += NextHigherGrade_1 == null ? "" : ", @NextHigherGrade_1= " + MyCode.Utils.valNull(NextHigherGrade_1.ToString(), true);
			S += NextHigherGrade_2 == null ? "" : ", @NextHigherGrade_2= " + MyCode.Utils.valNull(NextHigherGrade_2.ToString(), true);
			S += PaySalaryScaleFK_1 == null ? "" : ", @PaySalaryScaleFK_1= " + MyCode.Utils.valNull(PaySalaryScaleFK_1.ToString(), true);
			S += PaySalaryScaleFK_2 == null ? "" : ", @PaySalaryScaleFK_2= " + MyCode.Utils.valNull(PaySalaryScaleFK_2.ToString(), true);
			S += GradeLevel_1 == null ? "" : ", @GradeLevel_1= " + MyCode.Utils.valNull(GradeLevel_1.ToString(), true);
			S += GradeLevel_2 == null ? "" : ", @GradeLevel_2= " + MyCode.Utils.valNull(GradeLevel_2.ToString(), true);
			S += GradeStep_1 == null ? "" : ", @GradeStep_1= " + MyCode.Utils.valNull(GradeStep_1.ToString(), true);
			S += GradeStep_2 == null ? "" : ", @GradeStep_2= " + MyCode.Utils.valNull(GradeStep_2.ToString(), true);
			S += RankFK_1 == null ? "" : ", @RankFK_1= " + MyCode.Utils.valNull(RankFK_1.ToString(), true);
			S += RankFK_2 == null ? "" : ", @RankFK_2= " + MyCode.Utils.valNull(RankFK_2.ToString(), true);
			// IsTaxFree has only a _1 criterion and is the last parameter appended.
			S += IsTaxFree_1 == null ? "" : ", @IsTaxFree_1= " + MyCode.Utils.valNull(IsTaxFree_1.ToString(), true);
			return S;
		}
	}
}
