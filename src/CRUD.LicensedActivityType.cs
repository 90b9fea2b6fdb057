using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
  public partial class CRUD
  {           
    /// <summary>
    /// This function creates a record in the Activity Type table.
    /// </summary>
    /// <param name="LicensedActivityType"></param>
    /// <returns></returns>
    async public static Task<List<LicensedActivityType>> Create(LicensedActivityType LicensedActivityType)
    {
      await BusinessLogic.ValidateBeforePost(LicensedActivityType, Utils.CrudAction.Create);
      
      string S = "";
      string F = "";
      string B = "";
      string V = "";
      string D = "" ;

      F = Utils.valNull(LicensedActivityType.LicensedActivityTypeName );
      D += global::A.OTWB.B(2735625) + F;
      S += ",LicensedActivityTypeName";
      B += "," + F;
      V += " ,[LicensedActivityTypeName] = " + F;

      F = Utils.valNull(LicensedActivityType.ParentFK.ToString(), true);
      D += global::A.OTWB.B(1515402) + F;
      S += ",ParentFK";
      B += "," + F;
      V += " ,[ParentFK] = " + F;

      F = Utils.valNull(LicensedActivityType.CreatedBy.ToString(), true);
      S += global::A.OTWB.B(1492285);
      B += "," + F;
      V += ",CreatedBy=" + F;

      F = Utils.valNull(Utils.ToDateString(LicensedActivityType.CreatedOn));
      S += global::A.OTWB.B(1492337);
      B += "," + F;
      V += ",CreatedOn=" + F;

      F = "null";
      S += global::A.OTWB.B(1492389);
      B += "," + F;
      V += " ,UpdatedBy  = " + F;

      F = "null";
      S += global::A.OTWB.B(1492441);
      B += "," + F;
      V += " ,UpdatedOn  = " + F;

      F = "0";
      S += global::A.OTWB.B(1492493);
      B += "," + F;
      V += " ,[IsDeleted] = " + F;

      SqlDataReader Rs = await Utils.I(global::A.OTWB.B(2735802), S.Substring(1), B.Substring(1), V.Substring(1), D.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

      return DTO.LicensedActivityType(Rs);
    }

    /// <summary>
    /// This function modifies a record in the Activity Type table.
    /// A record is considered to be not modified if all
    /// the fields received are identical to the original ones.
    /// </summary>
    /// <param name="LicensedActivityType"></param>
    /// <returns></returns>
    async public static Task<List<LicensedActivityType>> Edit(LicensedActivityType LicensedActivityType)
    {
      await BusinessLogic.ValidateBeforePost(LicensedActivityType, Utils.CrudAction.Edit);
      
      string S = "";
      string F = "";
      string B = "";
      LicensedActivityType LicensedActivityTypeOriginal = await CRUD.ValidatedLicensedActivityType(LicensedActivityType);

      F = Utils.valNull(LicensedActivityType.EntryID.ToString(CultureInfo.InvariantCulture), true);
      B += global::A.OTWB.B(1492638) + F;

      F = Utils.valNull(LicensedActivityType.LicensedActivityTypeName );
      if (F != Utils.valNull(LicensedActivityTypeOriginal.LicensedActivityTypeName ))
        S += " ,[LicensedActivityTypeName] = " + F;

      F = Utils.valNull(LicensedActivityType.ParentFK.ToString(), true);
      if (F != Utils.valNull(LicensedActivityTypeOriginal.ParentFK.ToString(), true))
        S += " ,[ParentFK] = " + F + "";

      F = Utils.valNull(LicensedActivityType.UpdatedBy.ToString(), true);
      if (F != Utils.valNull(LicensedActivityTypeOriginal.UpdatedBy.ToString(), true))
        S += " ,UpdatedBy  = " + F + "";

      F = Utils.valNull(Utils.ToDateString(LicensedActivityType.UpdatedOn));
      if (F != Utils.valNull(Utils.ToDateString(LicensedActivityTypeOriginal.UpdatedOn)))
        S += " ,UpdatedOn  = " + F + "";

      F = Utils.valNull(LicensedActivityType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
      if (F != Utils.valNull(LicensedActivityTypeOriginal.IsDeleted.ToString(CultureInfo.InvariantCulture), true))
        S += " ,[IsDeleted] = " + F + "";      

      if (S == "") //the record has not been modified.
        return null; 
      SqlDataReader Rs = await Utils.K(global::A.OTWB.B(2735802), S.Substring(2), B.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

      return DTO.LicensedActivityType(Rs);
    }

    /// <summary>
    /// This function deletes a record in the Activity Type table.
    /// </summary>
    /// <param name="LicensedActivityType"></param>
    /// <returns></returns>
    async public static Task<int> Delete(LicensedActivityType LicensedActivityType)
    {
      await BusinessLogic.ValidateBeforePost(LicensedActivityType, Utils.CrudAction.Delete);
      
      string S = "";
      string R = "";
      LicensedActivityType local = await CRUD.ValidatedLicensedActivityType(LicensedActivityType);
      R = LicensedActivityType.EntryID.ToString(CultureInfo.InvariantCulture);
      if (string.IsNullOrEmpty(R)) R = "null";
      S += global::A.OTWB.B(1492638) + R;
      return await Utils.M(global::A.OTWB.B(2735802), S.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));       
    }

    /// <summary>
    /// Obtains the stored record of an Activity Type and checks
    /// that the received record may be written over it.
    /// </summary>
    /// <param name="LicensedActivityType">The received record.</param>
    /// <returns>The stored record.</returns>
    async private static Task<LicensedActivityType> ValidatedLicensedActivityType(LicensedActivityType LicensedActivityType)
    {
      List<LicensedActivityType> LicensedActivityTypes = await CRUD.LicensedActivityType(LicensedActivityType.EntryID);
      //the record doesn't exist
      if (LicensedActivityTypes == null || LicensedActivityTypes.Count != 1)
        throw new Exception(global::A.OTWB.B(1492669));

      LicensedActivityType original = LicensedActivityTypes[0];
      if (original.SysRowVersion != LicensedActivityType.SysRowVersion)
        throw new Exception(global::A.OTWB.B(1492740));

      if (LicensedActivityType.UpdatedBy.HasValue && original.CreatedBy.HasValue && original.CreatedBy.Value != LicensedActivityType.UpdatedBy.Value)
      {
        List<Config> configs = await DTO.Config(global::A.OTWB.B(14533) + LicensedActivityType.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
        if (configs != null && configs.Count > 0)
          return original;

        List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, "null") + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, "null") + global::A.OTWB.B(393186) + original.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + "1" + global::A.OTWB.B(16477) + "1");
        if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
        {
          DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + LicensedActivityType.UpdatedBy.Value.ToString() + "," + original.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
          if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
            throw new Exception(global::A.OTWB.B(1492988));
        }
      }

      return original;
    }


    /// <summary>
    /// This function retrieves all activity types.
    /// </summary>
    async public static Task<List<LicensedActivityType>> LicensedActivityType()
    {           
      SqlDataReader Rs = await Utils.V(ErpWeb.Services.Models.LicensedActivityType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
      return DTO.LicensedActivityType(Rs);
    }

    /// <summary>
    /// This method obtains a range of records in the Activity Type table.
    /// </summary>
    /// <param name="aux">Fields used to sort.</param>
    /// <param name="start">Passed on as the second argument of the query.</param>
    /// <param name="count">Passed on as the third argument of the query.</param>
    /// <returns>List of Activity Type.</returns>
    async public static Task<List<LicensedActivityType>> LicensedActivityTypes(string aux, int start, int count)
    {
      SqlDataReader Rs = await Utils.V(ErpWeb.Services.Models.LicensedActivityType.ALL(aux, start, count));
      return DTO.LicensedActivityType(Rs);
    }

    /// <summary>
    /// This method obtains a list of records in the
    /// Activity Type table, of type List of LicensedActivityType.
    /// </summary>
    /// <param name="EntryID">Entry ID of the record.</param>
    /// <returns>Activity Type type List of LicensedActivityType.</returns>
    async public static Task<List<LicensedActivityType>> LicensedActivityType(int EntryID)
    {                
      SqlDataReader Rs = await Utils.V(global::A.OTWB.B(2735855)+EntryID.ToString(CultureInfo.InvariantCulture));
      return DTO.LicensedActivityType(Rs);
    }

    /// <summary>
    /// This function retrieves an activity type based on its name.
    /// This one is tricky because name is a string type instead of int type.
    /// To do this, this function uses single quotes around the name.
    /// </summary>
    /// <returns>List of ActivityType.</returns>
    async public static Task<List<LicensedActivityType>> LicensedActivityType(string aux, string entryID)
    {
      if (aux.ToLower() != global::A.OTWB.B(1525) && aux.Length > 250)
        throw new Exception(global::A.OTWB.B(2735936));
	  int i=0;
      if (entryID.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(entryID, out i))
        throw new Exception(global::A.OTWB.B(1516294));
      SqlDataReader Rs = await Utils.V(global::A.OTWB.B(2736080) + Utils.SingleQuotesExceptNull(aux) + global::A.OTWB.B(1516751) + entryID + global::A.OTWB.B(1508159));
      return DTO.LicensedActivityType(Rs);
    }
  }
}
