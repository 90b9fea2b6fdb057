/*
 * Reads EmployeeStaging rows, checks a staging row before it is changed, and inserts
 * PayHistoryStaging rows. Every read overload passes query text to MyCode.Utils.V and maps the
 * result with DTO.EmployeeStaging. Post_UI reloads the stored row by EntryID, compares
 * SysRowVersion and, when the updater is not the creator, runs the Config, UserData and DataTable
 * checks; it returns the stored copy and writes nothing itself. ALL checks seven filter texts
 * before building one query from them. Insert_UI validates first, then builds five text lists
 * field by field for MyCode.Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
  public partial class CRUD
  {
    // <summary>
    // Update EmployeeStaging Data from UI
    // </summary>
    public static async Task<EmployeeStaging> Post_UI(EmployeeStaging eA)
    {
      // Throws unless the lookup by EntryID returns exactly one row.
      List<EmployeeStaging> ES = await EmployeeStaging(eA.EntryID);
      if (ES == null || ES.Count != 1) throw new Exception(A.OTWB.B(1492669));
      EmployeeStaging eB = ES[0];
      // A differing SysRowVersion means the caller's copy does not match the stored row, and the
      // change is refused.
      if (eB.SysRowVersion != eA.SysRowVersion) throw new Exception(A.OTWB.B(1492740));
      // The nested checks run only when both ids have values and the updater is not the creator.
      if (eA.UpdatedBy != null && eB.CreatedBy != null)
        if( eB.CreatedBy.Value != eA.UpdatedBy.Value )
        {
          List<Config> LC= await DTO.Config(A.OTWB.B(14533) + eA.UpdatedBy.Value + A.OTWB.B(14705));
          // A non-empty Config result ends the checks here. An empty or null result leads on to
          // the user lookup.
          if( LC == null || LC.Count == 0)
          {
            List<UserData> LS = await DTO.UserData(A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + A.OTWB.B(393186) + eB.CreatedBy.Value + A.OTWB.B(16452) + 1 + A.OTWB.B(16477) + 1);
            // The DataTable check runs only for an existing creator who is active and not deleted.
            if (LS != null && LS.Count > 0 && LS[0].IsActive && !LS[0].IsDeleted)
            {
              DataTable dt = await  MyCode.Utils.GetDTAsync(A.OTWB.B(1492892) + eA.UpdatedBy.Value + A.OTWB.B(2226) + eB.CreatedBy.Value + A.OTWB.B(1492969));
              // Rejects the change when the table is null or empty, or when its first cell reads
              // as the A.OTWB.B(1534) text.
              if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == A.OTWB.B(1534)) throw new Exception(A.OTWB.B(1492988));
            }
          }
        }

      // Returns the stored row eB, not the caller's eA.
      return eB;
    }

    

    public static async Task<List<EmployeeStaging>> EmployeeStaging()
    {

      // Uses an empty first argument with the default page number and page size.
      var RDR = await MyCode.Utils.V(ErpWeb.Services.Models.EmployeeStaging.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
      return DTO.EmployeeStaging(RDR);
    }
    public static async Task<List<EmployeeStaging>> EmployeeStaging( int EmployeeStagingPK)
    {

      // The key is appended in invariant culture, so its text does not change with the server
      // culture.
      var RDR = await MyCode.Utils.V(A.OTWB.B(2484814) + EmployeeStagingPK.ToString(CultureInfo.InvariantCulture));
      return DTO.EmployeeStaging(RDR);
    }
    public static async Task<List<EmployeeStaging>> ALL(string Code, string Name, string SuspensionDateFrom, string SuspensionDateTo, string EmployeeBankAccData, string EmployeeBankAccData2, string EmployeeBankAccData3)
    {
      // Each argument must equal the A.OTWB.B(1525) text after ToLower or parse as its expected
      // type. Code, Name, EmployeeBankAccData and EmployeeBankAccData3 must parse as Int32, and
      // the two suspension dates and EmployeeBankAccData2 as DateTime. For example, Name "abc"
      // throws. DateTime.TryParse follows the current thread culture, so the accepted date formats
      // depend on the server settings.
      if(Code.ToLower() != A.OTWB.B(1525) && !Int32.TryParse(Code, out int cd))
      {
        throw new Exception(A.OTWB.B(1521893));
      }
      if (Name.ToLower() != A.OTWB.B(1525) && !Int32.TryParse(Name, out int nm))
      {
        throw new Exception(A.OTWB.B(2484931));
      }
      if (SuspensionDateFrom.ToLower() != A.OTWB.B(1525) && !DateTime.TryParse(SuspensionDateFrom, out DateTime sdf))
      {
        throw new Exception(A.OTWB.B(2485038));
      }
      if (SuspensionDateTo.ToLower() != A.OTWB.B(1525) && !DateTime.TryParse(SuspensionDateTo, out DateTime sdt))
      {
        throw new Exception(A.OTWB.B(2485153));
      }
      if (EmployeeBankAccData.ToLower() != A.OTWB.B(1525) && !Int32.TryParse(EmployeeBankAccData, out int eb))
      {
        throw new Exception(A.OTWB.B(2485264));
      }
      if (EmployeeBankAccData2.ToLower() != A.OTWB.B(1525) && !DateTime.TryParse(EmployeeBankAccData2, out DateTime eb2))
      {
        throw new Exception(A.OTWB.B(2485369));
      }
      if (EmployeeBankAccData3.ToLower() != A.OTWB.B(1525) && !Int32.TryParse(EmployeeBankAccData3, out int eb3))
      {
        throw new Exception(A.OTWB.B(2485492));
      }
      // After all seven checks pass, the original strings, not the parsed values, are joined into
      // the query text in a fixed order.
      var RDR = await MyCode.Utils.V(A.OTWB.B(2485583)  + Code + A.OTWB.B(2485706) + Name + A.OTWB.B(2485795) + SuspensionDateFrom + A.OTWB.B(2484231) + SuspensionDateTo + A.OTWB.B(2485870) + EmployeeBankAccData + A.OTWB.B(2485957) + EmployeeBankAccData2 + A.OTWB.B(2486089) + EmployeeBankAccData3 + A.OTWB.B(1508159));
      return DTO.EmployeeStaging(RDR);

    }
    public static async Task<List<EmployeeStaging>> EmployeeStaging(string Code, int PageNumber, int PageSize)
    {

      var RDR = await MyCode.Utils.V( ErpWeb.Services.Models.EmployeeStaging.ALL(Code, PageNumber, PageSize));
      return DTO.EmployeeStaging(RDR);
    }
    public static async Task<List<EmployeeStaging>> EmployeeStaging(string Code, string Suspended, int SuspInd, int PageNumber, int PageSize)
    {
        if (!IsFilterCondition(Suspended)) throw new Exception("Invalid filter");
      // Suspended must pass IsFilterCondition before it is appended. SuspInd is written in
      // invariant culture.
      var RDR = await MyCode.Utils.V(ErpWeb.Services.Models.EmployeeStaging.ALL(Code, PageNumber, PageSize) + A.OTWB.B(1493668) + Suspended + A.OTWB.B(1493675) + SuspInd.ToString(CultureInfo.InvariantCulture));
      return DTO.EmployeeStaging(RDR);
    }

    public static async Task<List<EmployeeStaging>> EmployeeStaging(string Code, int PageNumber, int PageSize, string AdditionalFilter)
    {

      // The checked filter is appended directly after the text that ALL returns.
      if (!IsFilterCondition(AdditionalFilter)) throw new Exception("Invalid filter");
      var RDR = await MyCode.Utils.V(ErpWeb.Services.Models.EmployeeStaging.ALL(Code, PageNumber, PageSize) + AdditionalFilter);
      return DTO.EmployeeStaging(RDR);
    }

    /// <summary>
    /// Insert to PayHistory List
    /// </summary>
    public static async Task<List<PayHistoryStaging>> Insert_UI(PayHistoryStaging eA)
    {
      // Validation runs before any text is built, so a rejected entity never reaches
      // MyCode.Utils.I.
      await BusinessLogic.ValidateBeforePost(eA, MyCode.Utils.CrudAction.Create);

      string sN = "";
      string sV = "";
      string sVal = "";
      string sU = "";
      string sUV = "";

      // Each field adds its value to sU behind the A.OTWB.B(2226) separator, a column text to sN
      // and a prefixed pair to sV. sUV collects pairs only for PayItemFK, EmployeeFK, pYear,
      // pMonth and EmployeeStagingFK.
      sVal = MyCode.Utils.valNull(eA.PayItemFK.ToString(CultureInfo.InvariantCulture), true);
      sUV += A.OTWB.B(2033452) + sVal;
      sU += A.OTWB.B(2226) + sVal;
      sN += A.OTWB.B(1547333);
      sV += A.OTWB.B(1547356) + sVal;

      // The invariant culture keeps a fractional Amount, such as 1234.5, written with a dot
      // whatever the server culture.
      sVal = MyCode.Utils.valNull(eA.Amount.ToString(CultureInfo.InvariantCulture), true);
      sU += A.OTWB.B(2226) + sVal;
      sN += A.OTWB.B(1501457);
      sV += A.OTWB.B(1501474) + sVal;

      sVal = MyCode.Utils.valNull(eA.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
      sUV += A.OTWB.B(1521580) + sVal;
      sU += A.OTWB.B(2226) + sVal;
      sN += A.OTWB.B(1521617);
      sV += A.OTWB.B(1521642) + sVal;

      sVal = MyCode.Utils.valNull(eA.PayGradeFK.ToString(CultureInfo.InvariantCulture), true);
      sU += A.OTWB.B(2226) + sVal;
      sN += A.OTWB.B(2098374);
      sV += A.OTWB.B(2098399) + sVal;

      sVal = MyCode.Utils.valNull(eA.pYear.ToString(CultureInfo.InvariantCulture), true);
      sUV += A.OTWB.B(1635938) + sVal;
      sU += A.OTWB.B(2226) + sVal;
      sN += A.OTWB.B(1635965);
      sV += A.OTWB.B(1635980) + sVal;

      sVal = MyCode.Utils.valNull(eA.pMonth.ToString(CultureInfo.InvariantCulture), true);
      sUV += A.OTWB.B(1636479) + sVal;
      sU += A.OTWB.B(2226) + sVal;
      sN += A.OTWB.B(1636508);
      sV += A.OTWB.B(1636525) + sVal;

      // These keys use the parameterless ToString, unlike the invariant-culture calls used for
      // PayItemFK, Amount and the other keys above.
      sVal = MyCode.Utils.valNull(eA.DeductionBeneficiaryAccountFK.ToString(), true);
      sU += A.OTWB.B(2226) + sVal;
      sN += A.OTWB.B(2032307);
      sV += A.OTWB.B(2032370) + sVal;

      sVal = MyCode.Utils.valNull(eA.PayGradeAmountFK.ToString(), true);
      sU += A.OTWB.B(2226) + sVal;
      sN += A.OTWB.B(2486192);
      sV += A.OTWB.B(2486229) + sVal;

      sVal = MyCode.Utils.valNull(eA.PayItemDeductionBeneficiaryFK.ToString(), true);
      sU += A.OTWB.B(2226) + sVal;
      sN += A.OTWB.B(2483316);
      sV += A.OTWB.B(2483379) + sVal;

      sVal = MyCode.Utils.valNull(eA.PayItemScheduleFK.ToString(), true);
      sU += A.OTWB.B(2226) + sVal;
      sN += A.OTWB.B(2483448);
      sV += A.OTWB.B(2483487) + sVal;

      sVal = MyCode.Utils.valNull(eA.PayGradeEmployeeFK.ToString(), true);
      sU += A.OTWB.B(2226) + sVal;
      sN += A.OTWB.B(2483960);
      sV += A.OTWB.B(2484001) + sVal;

      sVal = MyCode.Utils.valNull(eA.EmployeeStagingFK.ToString(CultureInfo.InvariantCulture), true);
      sUV += A.OTWB.B(2486272) + sVal;
      sU += A.OTWB.B(2226) + sVal;
      sN += A.OTWB.B(2486323);
      sV += A.OTWB.B(2486362) + sVal;

      sVal = MyCode.Utils.valNull(eA.CreatedBy.ToString(), true);
      sU += A.OTWB.B(2226) + sVal;
      sN += A.OTWB.B(1492285);
      sV += A.OTWB.B(1492308) + sVal;

      sVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(eA.CreatedOn));
      sU += A.OTWB.B(2226) + sVal;
      sN += A.OTWB.B(1492337);
      sV += A.OTWB.B(1492360) + sVal;

      // The last three positions get fixed A.OTWB.B texts, not properties of eA.
      sVal = A.OTWB.B(1525);
      sU += A.OTWB.B(2226) + sVal;
      sN += A.OTWB.B(1492389);
      sV += A.OTWB.B(1492412) + sVal;

      sVal = A.OTWB.B(1525);
      sU += A.OTWB.B(2226) + sVal;
      sN += A.OTWB.B(1492441);
      sV += A.OTWB.B(1492464) + sVal;

      sVal = A.OTWB.B(1534);
      sU += A.OTWB.B(2226) + sVal;
      sN += A.OTWB.B(1492493);
      sV += A.OTWB.B(1492516) + sVal;

      // Substring(2) on sN, sU and sV and Substring(5) on sUV remove the leading characters that
      // the first separator or prefix added. The reader is mapped by DTO.PayHistoryStaging.
      var RDR = await MyCode.Utils.I(A.OTWB.B(2486407), (  sN.Substring(2)), ( sU.Substring(2)), ( sV.Substring(2)), (   sUV.Substring(5)).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
      return DTO.PayHistoryStaging(RDR);
    }
  }

}
