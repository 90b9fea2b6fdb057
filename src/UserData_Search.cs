namespace ErpWeb.Services.Models {
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using ErpWeb.Services.MyCode;

    /// <summary>
    /// Builds the query string for a user search. Each property that is null is left out, so only
    /// the criteria the caller set are sent.
    /// </summary>
    public partial class UserData_Search {
      // Search

			#if REPEAT // built in UserData_Search.Criteria.cs
			public int? EntryID_1 { get; set; }
			#endif
			/// <summary>
			/// The _1/_2 pairs on numeric and date fields look like range bounds, but the receiving
			/// side decides how each pair is matched.
			/// </summary>
			#if REPEAT // built in UserData_Search.Criteria.cs
			public int? EntryID_2 { get; set; }
			public string Email_1 { get; set; }
			public string FirstName_1 { get; set; }
			public string MiddleName_1 { get; set; }
			public string LastName_1 { get; set; }
			public string DisplayName_1 { get; set; }
			public int? TitleFK_1 { get; set; }
			public int? TitleFK_2 { get; set; }
			public DateTime? BirthDate_1 { get; set; }
			public DateTime? BirthDate_2 { get; set; }
			public string CompanyName_1 { get; set; }
			public bool? IsAdmin_1 { get; set; }
			public bool? IsActive_1 { get; set; }
			public bool? IsEmailVerified_1 { get; set; }
			public bool? IsSuspended_1 { get; set; }
			public bool? IsAgreeWithTermsAndConditions_1 { get; set; }
			public bool? IsSubscribeToNewsLetter_1 { get; set; }
			public string EmailGuid_1 { get; set; }
			public string Password_1 { get; set; }
			public string ReadOnlyPassword_1 { get; set; }
			public string SmsPassword_1 { get; set; }
			public string ipAddress_1 { get; set; }
			public bool? IsEmployee_1 { get; set; }
			public bool? IsCustomer_1 { get; set; }
			public string DeviceToken_1 { get; set; }
			public string Email_2 { get; set; }
			public string FirstName_2 { get; set; }
			public string MiddleName_2 { get; set; }
			public string LastName_2 { get; set; }
			public string DisplayName_2 { get; set; }
			public string CompanyName_2 { get; set; }
			public bool? IsAdmin_2 { get; set; }
			public bool? IsActive_2 { get; set; }
			public bool? IsEmailVerified_2 { get; set; }
			public bool? IsSuspended_2 { get; set; }
			public bool? IsAgreeWithTermsAndConditions_2 { get; set; }
			public bool? IsSubscribeToNewsLetter_2 { get; set; }
			public string EmailGuid_2 { get; set; }
			public string Password_2 { get; set; }
			public string ReadOnlyPassword_2 { get; set; }
			public string SmsPassword_2 { get; set; }
			public string ipAddress_2 { get; set; }
			public bool? IsEmployee_2 { get; set; }
			public bool? IsCustomer_2 { get; set; }
			public string DeviceToken_2 { get; set; }
			#endif
      /// <summary>
      /// The SP value heads every query string this class builds, before the session values.
      /// </summary>
      #if REPEAT // built in UserData_Search.Criteria.cs
      private string SysDataSP = "";
      #endif
      // /Search
  
      public string Search() {
        // Fixed order: SP, then the session user id and session id, then the criteria. Non-null
        // nullable ints and bools go through ToString, so booleans arrive as "True" or "False". Of
        // the _2 properties, only EntryID_2, TitleFK_2 and BirthDate_2 are appended. The other _2
        // properties set on this object never reach the query string. For example, with EntryID_1
        // = 5 and Email_1 set and everything else null, the string gets exactly two criteria after
        // the session pair: &EntryID_1= and &Email_1=.
        string criteria = "SP=" + SysDataSP
					+ "&UserEntryIDSession=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
					+ "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
                    + (EntryID_1 == null ? "" : "&EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                    + (EntryID_2 == null ? "" : "&EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                    + (Email_1 == null ? "" : "&Email_1=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(Email_1, false)))
                    + (FirstName_1 == null ? "" : "&FirstName_1=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(FirstName_1, false)))
                    + (MiddleName_1 == null ? "" : "&MiddleName_1=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(MiddleName_1, false)))
                    + (LastName_1 == null ? "" : "&LastName_1=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(LastName_1, false)))
                    + (DisplayName_1 == null ? "" : "&DisplayName_1=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(DisplayName_1, false)))
                    + (TitleFK_1 == null ? "" : "&TitleFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(TitleFK_1.ToString(), true))
                    + (TitleFK_2 == null ? "" : "&TitleFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(TitleFK_2.ToString(), true))
                    + (BirthDate_1 == null ? "" : "&BirthDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(BirthDate_1)))
                    + (BirthDate_2 == null ? "" : "&BirthDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(BirthDate_2)))
                    + (CompanyName_1 == null ? "" : "&CompanyName_1=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(CompanyName_1, false)))
                    + (IsAdmin_1 == null ? "" : "&IsAdmin_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsAdmin_1.ToString(), true))
                    + (IsActive_1 == null ? "" : "&IsActive_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsActive_1.ToString(), true))
                    + (IsEmailVerified_1 == null ? "" : "&IsEmailVerified_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsEmailVerified_1.ToString(), true))
                    + (IsSuspended_1 == null ? "" : "&IsSuspended_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsSuspended_1.ToString(), true))
                    + (IsAgreeWithTermsAndConditions_1 == null ? "" : "&IsAgreeWithTermsAndConditions_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsAgreeWithTermsAndConditions_1.ToString(), true))
                    + (IsSubscribeToNewsLetter_1 == null ? "" : "&IsSubscribeToNewsLetter_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsSubscribeToNewsLetter_1.ToString(), true))
                    + (EmailGuid_1 == null ? "" : "&EmailGuid_1=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(EmailGuid_1, false)))
                    + (Password_1 == null ? "" : "&Password_1=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(Password_1, false)))
                    + (ReadOnlyPassword_1 == null ? "" : "&ReadOnlyPassword_1=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(ReadOnlyPassword_1, false)))
                    + (SmsPassword_1 == null ? "" : "&SmsPassword_1=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(SmsPassword_1, false)))
                    + (ipAddress_1 == null ? "" : "&ipAddress_1=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(ipAddress_1, false)))
                    + (IsEmployee_1 == null ? "" : "&IsEmployee_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsEmployee_1.ToString(), true))
                    + (IsCustomer_1 == null ? "" : "&IsCustomer_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsCustomer_1.ToString(), true))
                    + (DeviceToken_1 == null ? "" : "&DeviceToken_1=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(DeviceToken_1, false)));
        // The result has no leading "?", so callers append it as it is.
        return criteria;
      }
    } // CLASS
} // NAMESPACE
