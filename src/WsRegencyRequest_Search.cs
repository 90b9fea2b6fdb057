namespace ErpWeb.Services.Models
{
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class WsRegencyRequest_Search
  {
    #if REPEAT // built in WsRegencyRequest_Search.Criteria.cs
    private string sysDataSP = "Select";
    #endif

    public WsRegencyRequest_Search()
    {
    }

    public string SysDataSP
    {
      private get => this.sysDataSP;
      set => this.sysDataSP = value;
    }

    public string Search()
    {
      string userEntryId = ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Undefined");
      string str = ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "Undefined");
      string[] strArray = new string[21];
      strArray[0] = "Exec ";
      strArray[1] = this.SysDataSP;
      strArray[2] = " @UserEntryID=";
      strArray[3] = userEntryId;
      strArray[4] = ", @SessionID=";
      strArray[5] = str;
      int index = 6;
      string str1;
      if (this.EntryID_1.HasValue)
      {
        int? entryId1 = this.EntryID_1;
        str1 =  ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(entryId1.ToString(),  true);
      }
      else
        str1 = "";
      strArray[index] = str1;
      strArray[7] = !this.EntryID_2.HasValue ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(),  true);
      strArray[8] = !this.WsRegencyAPIFK_1.HasValue ? "" : ", @WsRegencyAPIFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.WsRegencyAPIFK_1.ToString(),  true);
      strArray[9] = !this.WsRegencyAPIFK_2.HasValue ? "" : ", @WsRegencyAPIFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.WsRegencyAPIFK_2.ToString(),  true);
      strArray[10] = this.UserName_1 == null ? "" : ", @UserName_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.UserName_1,  false);
      strArray[11] = this.EncryptedPassword_1 == null ? "" : ", @EncryptedPassword_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.EncryptedPassword_1,  false);
      strArray[12] = this.GrantType_1 == null ? "" : ", @GrantType_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.GrantType_1,  false);
      strArray[13] = this.TokenType_1 == null ? "" : ", @TokenType_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.TokenType_1,  false);
      strArray[14] = this.ExpiresIn_1 == null ? "" : ", @ExpiresIn_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.ExpiresIn_1,  false);
      strArray[15] = !this.Issued_1.HasValue ? "" : ", @Issued_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.Issued_1));
      strArray[16] = !this.Issued_2.HasValue ? "" : ", @Issued_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.Issued_2));
      strArray[17] = !this.Expires_1.HasValue ? "" : ", @Expires_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.Expires_1));
      strArray[18] = !this.Expires_2.HasValue ? "" : ", @Expires_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.Expires_2));
      strArray[19] = this.Error_1 == null ? "" : ", @Error_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.Error_1,  false);
      strArray[20] = this.ErrorDescription_1 == null ? "" : ", @ErrorDescription_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.ErrorDescription_1,  false);
      return string.Concat(strArray);
    }
  }
}
