/*
 * Sends change notifications for school activity, curriculum, rating and rating-item records, and
 * runs a customer check for a WsTsaRcMdaList record. Each Send method first looks up an email
 * address and an SMS number for the record's table name and EntryID. It sends an email only when
 * the address is non-empty and an SMS only when the number is non-empty, so either, both or
 * neither may go out. The email body is built line by line: the actor line depends on the
 * CrudAction, and nullable fields are skipped when null.
 */
namespace ErpWeb.Services.Models{
  using System.Threading.Tasks;
  using ErpWeb.Services.MyCode;
  using static A.OTWB;
  public partial class BusinessLogic{
    /// <summary>
    /// The body opens with the record's EntryID, then the actor line. Create adds CreatedBy, Edit
    /// and Delete add UpdatedBy, and any other action adds no actor line. After that come SchoolFK,
    /// ActivityFK and the optional fields, each placed between the same fixed fragments.
    /// </summary>
    public static async Task SchoolActivitySend(SchoolActivity _T, Utils.CrudAction _CrudAction, string _Extra = "", bool _Flag = false){
      string clientName = Utils.GetClientName();
      string _EmailAddress = "";
      string _SmsNo = "";
      (_EmailAddress, _SmsNo) = await Utils.GetEmailSmsAddress(_T._TableName, _T.EntryID, _EmailAddress, _SmsNo);
      if (_EmailAddress != ""){
        if (_CrudAction == Utils.CrudAction.Create){};
        if (_CrudAction == Utils.CrudAction.Create){};
        if (_CrudAction == Utils.CrudAction.Create){};
        string _Body = B(3030200);
        _Body += B(2951020)+(_T.EntryID.ToString())+B(1490130);
        if (_CrudAction == Utils.CrudAction.Create) _Body += B(2951041)+(_T.CreatedBy.ToString())+B(1490130);
        if (_CrudAction == Utils.CrudAction.Edit) _Body += B(2951066)+(_T.UpdatedBy.ToString())+B(1490130);
        if (_CrudAction == Utils.CrudAction.Delete) _Body += B(2951089)+(_T.UpdatedBy.ToString())+B(1490130);
        _Body += B(3030073)+(_T.SchoolFK.ToString())+B(1490130);
        _Body += B(3030344)+(_T.ActivityFK.ToString())+B(1490130);
        // Capacity is nullable, so .Value is read only after the null check. A null capacity
        // leaves its line out of the body instead of throwing.
        if (_T.Capacity != null) _Body += B(3030365)+(_T.Capacity.Value.ToString(B(1485974)))+B(1490130);
        // DateSupplied is formatted without a null check because ToString(format) is called on it
        // directly. DateRemoved below is nullable, so it needs .Value and a guard.
        _Body += B(3030386)+((_T.DateSupplied).ToString(B(2953735)))+B(1490130);
        if (_T.DateRemoved != null) _Body += B(3030417)+((_T.DateRemoved.Value).ToString(B(2953735)))+B(1490130);
        if (_T.Notes != null) _Body += B(2953118)+(_T.Notes)+B(1490130);
        if (_T.SerialNo != null) _Body += B(3030446)+(_T.SerialNo)+B(1490130);
        if (_T.SysRef != null) _Body += B(2951187)+(_T.SysRef)+B(1490130);
        // The looked-up notification address goes in as the first argument. The current user's
        // email, fetched next, goes in as the second.
        string _from = _EmailAddress;
        string _Replyto = await CommonBusinessLogic.GetUserEmail();
        // The client name is upper-cased for the email here. The SMS text below uses it unchanged.
        await Utils.SendMail(_from, _Replyto, "", "", _Body, B(1490557)+clientName.ToUpper()+B(3030469), true, "");
      };
      // This check is independent of the email branch, so a record with only an SMS number still
      // gets a text message.
      if (_SmsNo != ""){
        await Utils.SendSMS(_SmsNo, B(3030500)+clientName+B(2951288), "", B(9421), "", "");
      };
    }

    public static async Task SchoolCurriculumValidate(SchoolCurriculum _T, Utils.CrudAction _CrudAction){
      if (_CrudAction == Utils.CrudAction.Create){};
      if (_CrudAction == Utils.CrudAction.Edit){};
      if (_CrudAction == Utils.CrudAction.Delete){};
    }

    /// <summary>
    /// Follows the same lookup-then-send flow as SchoolActivitySend. The body lists SchoolYearFK
    /// and SchoolCourseFK unconditionally, and adds Notes and SysRef only when they are non-null.
    /// </summary>
    public static async Task SchoolCurriculumSend(SchoolCurriculum _T, Utils.CrudAction _CrudAction, string _Extra = "", bool _Flag = false){
      string clientName = Utils.GetClientName();
      string _EmailAddress = "";
      string _SmsNo = "";
      (_EmailAddress, _SmsNo) = await Utils.GetEmailSmsAddress(_T._TableName, _T.EntryID, _EmailAddress, _SmsNo);
      if (_EmailAddress != ""){
        if (_CrudAction == Utils.CrudAction.Create){};
        if (_CrudAction == Utils.CrudAction.Create){};
        if (_CrudAction == Utils.CrudAction.Create){};
        // Each entity starts its body with its own opening fragment. The EntryID and actor lines
        // that follow use the same fragments in all four Send methods.
        string _Body = B(3030583);
        _Body += B(2951020)+(_T.EntryID.ToString())+B(1490130);
        if (_CrudAction == Utils.CrudAction.Create) _Body += B(2951041)+(_T.CreatedBy.ToString())+B(1490130);
        if (_CrudAction == Utils.CrudAction.Edit) _Body += B(2951066)+(_T.UpdatedBy.ToString())+B(1490130);
        if (_CrudAction == Utils.CrudAction.Delete) _Body += B(2951089)+(_T.UpdatedBy.ToString())+B(1490130);
        _Body += B(3030731)+(_T.SchoolYearFK.ToString())+B(1490130);
        _Body += B(3030758)+(_T.SchoolCourseFK.ToString())+B(1490130);
        if (_T.Notes != null) _Body += B(2953118)+(_T.Notes)+B(1490130);
        if (_T.SysRef != null) _Body += B(2951187)+(_T.SysRef)+B(1490130);
        string _from = _EmailAddress;
        string _Replyto = await CommonBusinessLogic.GetUserEmail();
        await Utils.SendMail(_from, _Replyto, "", "", _Body, B(1490557)+clientName.ToUpper()+B(3030789), true, "");
      };
      if (_SmsNo != ""){
        await Utils.SendSMS(_SmsNo, B(3030824)+clientName+B(2951288), "", B(9421), "", "");
      };
    }

    public static async Task SchoolRatingValidate(SchoolRating _T, Utils.CrudAction _CrudAction){
      if (_CrudAction == Utils.CrudAction.Create){};
      if (_CrudAction == Utils.CrudAction.Edit){};
      if (_CrudAction == Utils.CrudAction.Delete){};
    }

    /// <summary>
    /// Same flow as the other Send methods. SchoolFK, SchoolRatingItemFK, AssignedRating and
    /// RatedBy are always listed, and Notes and SysRef only when non-null.
    /// </summary>
    public static async Task SchoolRatingSend(SchoolRating _T, Utils.CrudAction _CrudAction, string _Extra = "", bool _Flag = false){
      string clientName = Utils.GetClientName();
      string _EmailAddress = "";
      string _SmsNo = "";
      (_EmailAddress, _SmsNo) = await Utils.GetEmailSmsAddress(_T._TableName, _T.EntryID, _EmailAddress, _SmsNo);
      if (_EmailAddress != ""){
        if (_CrudAction == Utils.CrudAction.Create){};
        if (_CrudAction == Utils.CrudAction.Create){};
        if (_CrudAction == Utils.CrudAction.Create){};
        string _Body = B(3030911);
        _Body += B(2951020)+(_T.EntryID.ToString())+B(1490130);
        if (_CrudAction == Utils.CrudAction.Create) _Body += B(2951041)+(_T.CreatedBy.ToString())+B(1490130);
        if (_CrudAction == Utils.CrudAction.Edit) _Body += B(2951066)+(_T.UpdatedBy.ToString())+B(1490130);
        if (_CrudAction == Utils.CrudAction.Delete) _Body += B(2951089)+(_T.UpdatedBy.ToString())+B(1490130);
        _Body += B(3030073)+(_T.SchoolFK.ToString())+B(1490130);
        _Body += B(3031051)+(_T.SchoolRatingItemFK.ToString())+B(1490130);
        // AssignedRating and RatedBy are appended with no null guard, so their lines appear in
        // every rating email.
        _Body += B(3008801)+(_T.AssignedRating.ToString())+B(1490130);
        _Body += B(3003901)+(_T.RatedBy.ToString())+B(1490130);
        if (_T.Notes != null) _Body += B(2953118)+(_T.Notes)+B(1490130);
        if (_T.SysRef != null) _Body += B(2951187)+(_T.SysRef)+B(1490130);
        string _from = _EmailAddress;
        string _Replyto = await CommonBusinessLogic.GetUserEmail();
        await Utils.SendMail(_from, _Replyto, "", "", _Body, B(1490557)+clientName.ToUpper()+B(3031092), true, "");
      };
      if (_SmsNo != ""){
        await Utils.SendSMS(_SmsNo, B(3031119)+clientName+B(2951288), "", B(9421), "", "");
      };
    }

    public static async Task SchoolRatingItemValidate(SchoolRatingItem _T, Utils.CrudAction _CrudAction){
      if (_CrudAction == Utils.CrudAction.Create){};
      if (_CrudAction == Utils.CrudAction.Edit){};
      if (_CrudAction == Utils.CrudAction.Delete){};
    }

    /// <summary>
    /// The shortest body of the four: EntryID, the actor line for the action, and the item name.
    /// </summary>
    public static async Task SchoolRatingItemSend(SchoolRatingItem _T, Utils.CrudAction _CrudAction, string _Extra = "", bool _Flag = false){
      string clientName = Utils.GetClientName();
      string _EmailAddress = "";
      string _SmsNo = "";
      (_EmailAddress, _SmsNo) = await Utils.GetEmailSmsAddress(_T._TableName, _T.EntryID, _EmailAddress, _SmsNo);
      if (_EmailAddress != ""){
        if (_CrudAction == Utils.CrudAction.Create){};
        if (_CrudAction == Utils.CrudAction.Create){};
        if (_CrudAction == Utils.CrudAction.Create){};
        string _Body = B(3031198);
        _Body += B(2951020)+(_T.EntryID.ToString())+B(1490130);
        if (_CrudAction == Utils.CrudAction.Create) _Body += B(2951041)+(_T.CreatedBy.ToString())+B(1490130);
        if (_CrudAction == Utils.CrudAction.Edit) _Body += B(2951066)+(_T.UpdatedBy.ToString())+B(1490130);
        if (_CrudAction == Utils.CrudAction.Delete) _Body += B(2951089)+(_T.UpdatedBy.ToString())+B(1490130);
        // Concatenating a null SchoolRatingItemName gives an empty string in C#, so a null name
        // produces a line with nothing between its fragments instead of an exception.
        _Body += B(3031348)+(_T.SchoolRatingItemName)+B(1490130);
        string _from = _EmailAddress;
        string _Replyto = await CommonBusinessLogic.GetUserEmail();
        await Utils.SendMail(_from, _Replyto, "", "", _Body, B(1490557)+clientName.ToUpper()+B(3031399), true, "");
      };
      if (_SmsNo != ""){
        await Utils.SendSMS(_SmsNo, B(3031434)+clientName+B(2951288), "", B(9421), "", "");
      };
    }

    /// <summary>
    /// Unlike the other Send methods, this one looks up no addresses and sends no mail or SMS. It
    /// only runs the customer check below.
    /// </summary>
    public static async Task WsTsaRcMdaListSend(WsTsaRcMdaList _T, Utils.CrudAction _CrudAction){
      if (_CrudAction == Utils.CrudAction.Create){};
      if (_CrudAction == Utils.CrudAction.Edit){};
      if (_CrudAction == Utils.CrudAction.Delete){};
      // The check runs only when CorporateFK is non-null and passes CorporateCorporateFK along
      // with two false flags. When CorporateFK is null, the method finishes without awaiting
      // anything.
      if (_T.CorporateFK != null) await CommonBusinessLogic.ValidateCustomer(_T.CorporateCorporateFK, false, false);
    }
  }
}
