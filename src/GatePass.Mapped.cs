/*
 * Maps gate pass records of the dbo.tbGatePass table, and builds text forms of a record and
 * parameter strings for a data stored procedure. ToStringUrlParameters is the base serializer,
 * writing each column as &Name='value' or &Name=null. ToString, ToStringJson and ToStringUrl each
 * post-process that one string with Replace calls, so a change to its format changes all three.
 * The static ALL and Row helpers need no instance: they combine the shared SysDataSP name with the
 * session's user and session IDs, plus either paging values or a navigation direction and the
 * current id.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbGatePass", Schema = "dbo")]
    public partial class GatePass // Database
    {

        /// <summary>
        /// Identity key filled in by the database, so an unsaved record holds 0, which
        /// ToStringUrlParameters writes as null.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID { get; set; }



        [Display(Name = "Gate Pass ID")]
        [MaxLength(50)]
        [Required]
        public string GatePassID { get; set; }



        [Display(Name = "Visitor Mobile")]
        [MaxLength(50)]
        public string VisitorMobile { get; set; }



        [Display(Name = "Serial No")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SerialNo { get; set; }



        /// <summary>
        /// Non-nullable, so it is always serialized as a quoted value and never as null.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Expected Date")]
        [Required]
        public DateTime ExpectedDate { get; set; }



        [Display(Name = "Revoked?")]
        [Required]
        public bool IsRevoked { get; set; }



        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }



        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }



        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }



        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }



        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }



        /// <summary>
        /// Rendered as a hidden input by the MVC templates, so the value is posted back with the
        /// form without being shown for editing.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }








        public string _ModelName
        {
            get
            {
                return "GatePass";
            }
        }


        public string _TableName
        {
            get
            {
                return "tbGatePass";
            }
        }


        /// <summary>
        /// Selects the same twelve columns as the mapped properties, in declaration order, with no
        /// filter.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return @"select [EntryID],[GatePassID],[VisitorMobile],[SerialNo],[ExpectedDate],[IsRevoked],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysRowVersion] from [dbo].[tbGatePass]";
            }
        }






        /// <summary>
        /// Static, so one value serves every GatePass instance and every request in the process.
        /// Assigning it changes the SP parameter of all later ALL and Row calls.
        /// </summary>
        public static string SysDataSP { private get; set; } = "asGatePassSysData_Get";


        /// <summary>
        /// Flattens the parameter string: ampersands and quotes vanish and = becomes :. A record
        /// with EntryID 7 and GatePassID GP1 therefore starts "EntryID:7GatePassID:GP1", with no
        /// separator between fields.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("&", "").Replace("=", ":").Replace("'", "");

        }


        /// <summary>
        /// Keeps the quotes that ToString strips, so the same record starts
        /// "EntryID:'7'GatePassID:'GP1'". The withParents flag is passed straight through to
        /// ToStringUrlParameters.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", "").Replace("=", ":").Replace("'null'", "null").Replace("IsDeleted:0", "IsDeleted:false").Replace("IsDeleted:1", "IsDeleted:true");
        }


        /// <summary>
        /// Writes every column in table order. Null or empty values become a bare null and all
        /// others are wrapped in single quotes, while ExpectedDate, IsRevoked, IsDeleted and
        /// SysRowVersion are always quoted. An EntryID below 1 counts as unsaved and is written as
        /// null. Values use the default ToString, so dates follow the current culture and bools
        /// appear as True or False.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&EntryID=" + (EntryID < 1 ? "null" : "'" + EntryID.ToString() + "'") +
                    "&GatePassID=" + (string.IsNullOrEmpty(GatePassID) ? "null" : "'" + GatePassID + "'") +
                    "&VisitorMobile=" + (string.IsNullOrEmpty(VisitorMobile) ? "null" : "'" + VisitorMobile + "'") +
                    "&SerialNo=" + (!SerialNo.HasValue ? "null" : "'" + SerialNo.ToString() + "'") +
                    "&ExpectedDate=" + "'" + ExpectedDate.ToString() + "'" +
                    "&IsRevoked=" + "'" + IsRevoked.ToString() + "'" +
                    "&CreatedBy=" + (!CreatedBy.HasValue ? "null" : "'" + CreatedBy.ToString() + "'") +
                    "&CreatedOn=" + (!CreatedOn.HasValue ? "null" : "'" + CreatedOn.ToString() + "'") +
                    "&UpdatedBy=" + (!UpdatedBy.HasValue ? "null" : "'" + UpdatedBy.ToString() + "'") +
                    "&UpdatedOn=" + (!UpdatedOn.HasValue ? "null" : "'" + UpdatedOn.ToString() + "'") +
                    "&IsDeleted=" + "'" + IsDeleted.ToString() + "'" +
                    "&SysRowVersion=" + "'" + SysRowVersion.ToString() + "'" +
            "";
        }

        /// <summary>
        /// Drops the ampersands, then removes the text EntryID=null so that an unsaved record
        /// leaves out its id, then strips the quotes.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                .Replace("&", "")
                .Replace("EntryID=null", "")
                .Replace("'", "");
        }


        /// <summary>
        /// Builds a paging request. The search text passes through valNull and is then escaped with
        /// Uri.EscapeDataString, so spaces or &amp; in it cannot split the parameter list. Page
        /// values use the invariant culture, and the defaults ask for page 1 of 25 rows.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "SP=" + SysDataSP +
                    "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                    "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) +
                    "&Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
                    "&PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
                    "&PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }


        /// <summary>
        /// Asks the procedure for the first row, passing Navigate=First and the current id.
        /// RowLast, RowPrevious and RowNext build the identical string except for the Navigate
        /// value.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "SP=" + SysDataSP + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&Navigate=First&Id=" + id.ToString(CultureInfo.InvariantCulture);
        }


        public static string RowLast(int id, string search = "")
        {
            return "SP=" + SysDataSP + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&Navigate=Last&Id=" + id.ToString(CultureInfo.InvariantCulture);
        }


        public static string RowPrevious(int id, string search = "")
        {
            return "SP=" + SysDataSP + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&Navigate=Previous&Id=" + id.ToString(CultureInfo.InvariantCulture);
        }


        public static string RowNext(int id, string search = "")
        {
            return "SP=" + SysDataSP + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&Navigate=Next&Id=" + id.ToString(CultureInfo.InvariantCulture);
        }



    }
}
