/*
 * Reads, updates and deletes WsNqrRequestTrans rows. SQL is built from OTWB.B fragments and sent
 * through Utils.V, Utils.K and Utils.M, with DTO.WsNqrRequestTrans mapping each reader. Update and
 * delete both validate with BusinessLogic.ValidateBeforePost and then call GetRecordForUpdate.
 * That guard reloads the stored row by EntryID, requires exactly one match and an equal
 * SysRowVersion, and checks the editor's rights when the editor is not the creator. The update
 * sends only fields that differ from the stored row, keyed by EntryID, and returns null when
 * nothing changed.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using A;

namespace ErpWeb.Services.Models
{
  public partial class CRUD
  {
    /// <summary>
    /// By-key lookup used by GetRecordForUpdate; the id is appended as an invariant-culture
    /// integer.
    /// </summary>
    public static async Task<List<WsNqrRequestTrans>> WsNqrRequestTrans(int aEntryID)
    {
      var R = await Utils.V(A.OTWB.B(2352552) + aEntryID.ToString(CultureInfo.InvariantCulture));
      return DTO.WsNqrRequestTrans(R);
    }

    public static async Task<List<WsNqrRequestTrans>> WsNqrRequestTrans()
    {
      var R = await Utils.V(Models.WsNqrRequestTrans.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
      return DTO.WsNqrRequestTrans(R);
    }

    /// <summary>
    /// With the defaults it returns the first page of 25 rows with no filter; the filter text is
    /// passed to ALL unchanged.
    /// </summary>
    public static async Task<List<WsNqrRequestTrans>> WsNqrRequestTrans(string aFilterWhere = "", int aPageNumber = 1, int aPageSize = 25)
    {
      var R = await Utils.V(Models.WsNqrRequestTrans.ALL(aFilterWhere, aPageNumber, aPageSize));
      return DTO.WsNqrRequestTrans(R);
    }

    public static async Task<List<WsNqrRequestTrans>> WsNqrRequestTrans(string aWsNqrRequestFK, string aRowCnt)
    {
      // Each argument must parse as an integer unless it equals the OTWB.B(1525) text after
      // ToLower. filterVal is only a scratch target for TryParse.
      if (aWsNqrRequestFK.ToLower() != A.OTWB.B(1525) && !int.TryParse(aWsNqrRequestFK, out int filterVal)) throw new Exception(A.OTWB.B(2352627));
      if (aRowCnt.ToLower() != A.OTWB.B(1525) && !int.TryParse(aRowCnt, out filterVal)) throw new Exception(A.OTWB.B(2352716));
      // Both values are appended as given once they have passed the checks above.
      var R = await Utils.V(A.OTWB.B(2352789) + aWsNqrRequestFK + A.OTWB.B(2352204) + aRowCnt);
      return DTO.WsNqrRequestTrans(R);
    }

    /// <summary>
    /// Throws unless the stored row exists exactly once and has the caller's SysRowVersion. The
    /// returned row is the baseline that Post compares against.
    /// </summary>
    private static async Task<WsNqrRequestTrans> GetRecordForUpdate(WsNqrRequestTrans aWsNqrRequestTrans)
    {
      List<WsNqrRequestTrans> LhoRecs = await WsNqrRequestTrans(aWsNqrRequestTrans.EntryID);
      if (LhoRecs == null || LhoRecs.Count != 1) throw new Exception(A.OTWB.B(1492669));
      WsNqrRequestTrans lhoRec = LhoRecs[0];
      if (lhoRec.SysRowVersion != aWsNqrRequestTrans.SysRowVersion) throw new Exception(A.OTWB.B(1492740));
      // A self-edit, or a missing UpdatedBy or CreatedBy, skips the rights checks entirely.
      if (aWsNqrRequestTrans.UpdatedBy.HasValue && lhoRec.CreatedBy.HasValue && lhoRec.CreatedBy.Value != aWsNqrRequestTrans.UpdatedBy.Value)
      {
        List<Config> rKey = await DTO.Config(A.OTWB.B(14533) + aWsNqrRequestTrans.UpdatedBy.Value.ToString() + A.OTWB.B(14705));
        // When a config row exists for the editor, the remaining rights checks are skipped.
        if (rKey == null || rKey.Count == 0)
        {
          List<UserData> xDat = await DTO.UserData(A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) +
                                                   A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) +
                                                   A.OTWB.B(393186) + lhoRec.CreatedBy.Value.ToString() +
                                                   A.OTWB.B(16452) + 1.ToString() + A.OTWB.B(16477) + 1.ToString());
          // The table check runs only for an active, non-deleted user record; otherwise the stored
          // row is returned without it.
          if (xDat != null && xDat.Count > 0 && xDat[0].IsActive && (!xDat[0].IsDeleted))
          {
            DataTable tbl = await Utils.GetDTAsync(A.OTWB.B(1492892) + aWsNqrRequestTrans.UpdatedBy.Value.ToString() + A.OTWB.B(2226) + lhoRec.CreatedBy.Value.ToString() + A.OTWB.B(1492969), false);
            // An empty result, or a first cell equal to the OTWB.B(1534) text, refuses the editor.
            if (tbl == null || tbl.Rows.Count == 0 || tbl.Rows[0][0].ToString() == A.OTWB.B(1534)) throw new Exception(A.OTWB.B(1492988));
            tbl = null;
          }
        }
      }
      return lhoRec;
    }

    /// <summary>
    /// Returns the count from Utils.M once validation and the guard have passed.
    /// </summary>
    public static async Task<int> WsNqrRequestTransDelete(WsNqrRequestTrans aWsNqrRequestTrans)
    {
      await BusinessLogic.ValidateBeforePost(aWsNqrRequestTrans, Utils.CrudAction.Delete);
      string qryWhere = "", qryStr = "";
      // The record is not used further; the call enforces the existence, version and rights rules
      // before deleting.
      WsNqrRequestTrans lhoRec = await GetRecordForUpdate(aWsNqrRequestTrans);
      // The key string is the EntryID after a fixed fragment; five leading characters are cut
      // before it goes to Utils.M.
      qryStr = aWsNqrRequestTrans.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(qryStr)) qryStr = A.OTWB.B(1525); qryWhere += A.OTWB.B(1492638) + qryStr;
      return await Utils.M(A.OTWB.B(2352505), qryWhere.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
    }

    /// <summary>
    /// Returns the rows read back after the update, or null when no field changed.
    /// </summary>
    public static async Task<List<WsNqrRequestTrans>> WsNqrRequestTransPost(WsNqrRequestTrans aWsNqrRequestTrans)
    {
      await BusinessLogic.ValidateBeforePost(aWsNqrRequestTrans, Utils.CrudAction.Edit);
      string qryWhat = "", qryRow = "", qryStr = "", recordStr = "";
      WsNqrRequestTrans lhoRec = await GetRecordForUpdate(aWsNqrRequestTrans), currRec = aWsNqrRequestTrans;
      // qryRow holds only EntryID and picks the row. It is never compared, so the key is not
      // changed here.
      qryStr = Utils.valNull(currRec.EntryID.ToString(CultureInfo.InvariantCulture), true); qryRow += A.OTWB.B(1492638) + qryStr;
      // From here each field adds a fragment and its new value to qryWhat only when its valNull
      // text differs. These are the same fragments Create puts in z, so both paths name the
      // columns alike.
      qryStr = Utils.valNull(currRec.WsNqrRequestFK.ToString(CultureInfo.InvariantCulture), true); recordStr = Utils.valNull(lhoRec.WsNqrRequestFK.ToString(CultureInfo.InvariantCulture), true);
      if (qryStr != recordStr) qryWhat += A.OTWB.B(2230511) + qryStr;
      qryStr = Utils.valNull(currRec.RowCnt.ToString(CultureInfo.InvariantCulture), true); recordStr = Utils.valNull(lhoRec.RowCnt.ToString(CultureInfo.InvariantCulture), true);
      if (qryStr != recordStr) qryWhat += A.OTWB.B(2352250) + qryStr;
      qryStr = Utils.valNull(currRec.account_name); recordStr = Utils.valNull(lhoRec.account_name);
      if (qryStr != recordStr) qryWhat += A.OTWB.B(2348895) + qryStr;
      qryStr = Utils.valNull(currRec.account_number); recordStr = Utils.valNull(lhoRec.account_number);
      if (qryStr != recordStr) qryWhat += A.OTWB.B(2348963) + qryStr;
      qryStr = Utils.valNull(currRec.bank_no); recordStr = Utils.valNull(lhoRec.bank_no);
      if (qryStr != recordStr) qryWhat += A.OTWB.B(2349065) + qryStr;
      qryStr = Utils.valNull(currRec.contact); recordStr = Utils.valNull(lhoRec.contact);
      if (qryStr != recordStr) qryWhat += A.OTWB.B(2349265) + qryStr;
      qryStr = Utils.valNull(currRec.email); recordStr = Utils.valNull(lhoRec.email);
      if (qryStr != recordStr) qryWhat += A.OTWB.B(2349305) + qryStr;
      qryStr = Utils.valNull(currRec.name); recordStr = Utils.valNull(lhoRec.name);
      if (qryStr != recordStr) qryWhat += A.OTWB.B(2349543) + qryStr;
      // Stored nullable numbers become empty text before valNull, so a null stored value can still
      // be compared with the new one.
      qryStr = Utils.valNull(currRec.phone.ToString(), true); recordStr = Utils.valNull(lhoRec.phone?.ToString(CultureInfo.InvariantCulture) ?? "", true);
      if (qryStr != recordStr) qryWhat += A.OTWB.B(2350689) + qryStr;
      qryStr = Utils.valNull(currRec.sub_amount.ToString(), true); recordStr = Utils.valNull(lhoRec.sub_amount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
      if (qryStr != recordStr) qryWhat += A.OTWB.B(2350931) + qryStr;
      qryStr = Utils.valNull(currRec.sub_email); recordStr = Utils.valNull(lhoRec.sub_email);
      if (qryStr != recordStr) qryWhat += A.OTWB.B(2352296) + qryStr;
      qryStr = Utils.valNull(currRec.sub_fixed.ToString(), true); recordStr = Utils.valNull(lhoRec.sub_fixed.ToString(), true);
      if (qryStr != recordStr) qryWhat += A.OTWB.B(2350985) + qryStr;
      qryStr = Utils.valNull(currRec.sub_name); recordStr = Utils.valNull(lhoRec.sub_name);
      if (qryStr != recordStr) qryWhat += A.OTWB.B(2352346) + qryStr;
      qryStr = Utils.valNull(currRec.sub_phone_number.ToString(), true); recordStr = Utils.valNull(lhoRec.sub_phone_number?.ToString(CultureInfo.InvariantCulture) ?? "", true);
      if (qryStr != recordStr) qryWhat += A.OTWB.B(2352410) + qryStr;
      qryStr = Utils.valNull(currRec.tin); recordStr = Utils.valNull(lhoRec.tin);
      if (qryStr != recordStr) qryWhat += A.OTWB.B(2351173) + qryStr;
      // UpdatedBy, UpdatedOn and IsDeleted are compared like any other field, so they are written
      // only when the caller sends values that differ from the stored ones.
      qryStr = Utils.valNull(currRec.UpdatedBy.ToString(), true); recordStr = Utils.valNull(lhoRec.UpdatedBy.ToString(), true);
      if (qryStr != recordStr) qryWhat += A.OTWB.B(1492412) + qryStr;
      qryStr = Utils.valNull(Utils.ToDateString(currRec.UpdatedOn)); recordStr = Utils.valNull(Utils.ToDateString(lhoRec.UpdatedOn));
      if (qryStr != recordStr) qryWhat += A.OTWB.B(1492464) + qryStr;
      qryStr = Utils.valNull(currRec.IsDeleted.ToString(CultureInfo.InvariantCulture), true); recordStr = Utils.valNull(lhoRec.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
      if (qryStr != recordStr) qryWhat += A.OTWB.B(1492516) + qryStr;
      qryStr = Utils.valNull(currRec.usr_notes); recordStr = Utils.valNull(lhoRec.usr_notes);
      if (qryStr != recordStr) qryWhat += A.OTWB.B(2352476) + qryStr;
      qryStr = Utils.valNull(currRec.EdReference); recordStr = Utils.valNull(lhoRec.EdReference);
      if (qryStr != recordStr) qryWhat += A.OTWB.B(2351709) + qryStr;

      // With no differences no write is sent; Utils.K runs only when qryWhat has content.
      if (qryWhat == "") return null; else
      {
        // Two leading characters are cut from qryWhat and five from qryRow, which also gets one
        // replacement applied.
        SqlDataReader R = await Utils.K(A.OTWB.B(2352505), qryWhat.Substring(2), qryRow.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
        return DTO.WsNqrRequestTrans(R);
      };
    }
  }
}
