using System;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
   /// <summary>
   /// Class to maintain values to be searched for table:
   /// Table: tbNoncorporateIdentification, Model: NoncorporateIdentification
   /// </summary>
   public partial class NoncorporateIdentification_Search
   {
      private string procedurePrefix = "";

      #if REPEAT // built in NoncorporateIdentification_Search.Criteria.cs
      public NoncorporateIdentification_Search()
      {
      }
      #endif

      public string Search()
      {
         string sql = "EXEC " + SysDataSP +
                      "DataSelect" +
                      ", @TableName='" + table_tbNoncorporateIdentification.TableName +
                      "', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                      ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                      (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                      (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                      (NoncorporateFK_1 == null ? "" : ",@NoncorporateFK_1=" + Utils.valNull(NoncorporateFK_1.ToString(), true)) +
                      (NoncorporateFK_2 == null ? "" : ",@NoncorporateFK_2=" + Utils.valNull(NoncorporateFK_2.ToString(), true)) +
                      (IdentificationTypeFK_1 == null ? "" : ",@IdentificationTypeFK_1=" + Utils.valNull(IdentificationTypeFK_1.ToString(), true)) +
                      (IdentificationTypeFK_2 == null ? "" : ",@IdentificationTypeFK_2=" + Utils.valNull(IdentificationTypeFK_2.ToString(), true)) +
                      (IssuedBy_1 == null ? "" : ",@IssuedBy_1=" + Utils.valNull(IssuedBy_1.ToString(), true)) +
                      (IssuedBy_2 == null ? "" : ",@IssuedBy_2=" + Utils.valNull(IssuedBy_2.ToString(), true)) +
                      (RefCode_1 == null ? "" : ",@RefCode_1=" + Utils.valNull(RefCode_1, false)) +
                      (RefCode_2 == null ? "" : ",@RefCode_2=" + Utils.valNull(RefCode_2, false)) +
                      (IssuedDate_1 == null ? "" : ",@IssuedDate_1=" + Utils.valNull(Utils.ToDateString(IssuedDate_1))) +
                      (IssuedDate_2 == null ? "" : ",@IssuedDate_2=" + Utils.valNull(Utils.ToDateString(IssuedDate_2))) +
                      (ExpiryDate_1 == null ? "" : ",@ExpiryDate_1=" + Utils.valNull(Utils.ToDateString(ExpiryDate_1))) +
                      (ExpiryDate_2 == null ? "" : ",@ExpiryDate_2=" + Utils.valNull(Utils.ToDateString(ExpiryDate_2))) +
                      (StateOfIssue_1 == null ? "" : ",@StateOfIssue_1=" + Utils.valNull(StateOfIssue_1.ToString(), true)) +
                      (StateOfIssue_2 == null ? "" : ",@StateOfIssue_2=" + Utils.valNull(StateOfIssue_2.ToString(), true))
                      ;

         return sql;
      }

      #if REPEAT // built in NoncorporateIdentification_Search.Criteria.cs
      public int? EntryID_1 { get; set; }
      public int? EntryID_2 { get; set; }
      public int? NoncorporateFK_1 { get; set; }
      public int? NoncorporateFK_2 { get; set; }
      public int? IdentificationTypeFK_1 { get; set; }
      public int? IdentificationTypeFK_2 { get; set; }
      public int? IssuedBy_1 { get; set; }
      public int? IssuedBy_2 { get; set; }
      public string RefCode_1 { get; set; }
      public DateTime? IssuedDate_1 { get; set; }
      public DateTime? IssuedDate_2 { get; set; }
      public DateTime? ExpiryDate_1 { get; set; }
      public DateTime? ExpiryDate_2 { get; set; }
      public int? StateOfIssue_1 { get; set; }
      public int? StateOfIssue_2 { get; set; }
      #endif
   }
}
