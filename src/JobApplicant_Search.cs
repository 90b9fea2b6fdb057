using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using ErpWeb.Services.MyCode;
using System.Web;
using System.Web.UI;
using System.Dynamic;

namespace ErpWeb.Services.Models
{
    #region JobApplicant_Search
    public partial class JobApplicant_Search
    {
        private string _sysKey = "";

        public String Search()
        {
            return "EXEC [dbo].spSysData" + SysDataSP + @"
            @Realm = 'JobApplicant_Search',
            @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
            @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + (this.EntryID_1.HasValue ? @",
            @EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), true) : "")
            + (this.EntryID_2.HasValue ? @",
            @EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), true) : "")
            + (this.ApplicantFullName_1 is null ? "" : @",
            @ApplicantFullName_1 = " + Utils.valNull(this.ApplicantFullName_1, false))
            + (this.FirstName_1 is null ? "" : @",
            @FirstName_1 = " + Utils.valNull(this.FirstName_1, false))
            + (this.LastName_1 is null ? "" : @",
            @LastName_1 = " + Utils.valNull(this.LastName_1, false))
            + (this.TitleFK_1.HasValue ? @",
            @TitleFK_1 = " + Utils.valNull(this.TitleFK_1.ToString(), true) : "")
            + (this.TitleFK_2.HasValue ? @",
            @TitleFK_2 = " + Utils.valNull(this.TitleFK_2.ToString(), true) : "")
            + (this.BirthDate_1.HasValue ? @",
            @BirthDate_1 = " + Utils.valNull(Utils.ToDateString(this.BirthDate_1)) : "")
            + (this.BirthDate_2.HasValue ? @",
            @BirthDate_2 = " + Utils.valNull(Utils.ToDateString(this.BirthDate_2)) : "")
            + (this.Sex_1 is null ? "" : @",
            @Sex_1 = " + Utils.valNull(this.Sex_1, false))
            + (this.PlacefBirth_1 is null ? "" : @",
            @PlacefBirth_1 = " + Utils.valNull(this.PlacefBirth_1, false))
            + (this.Nationality_1.HasValue ? @",
            @Nationality_1 = " + Utils.valNull(this.Nationality_1.ToString(), true) : "")
            + (this.Nationality_2.HasValue ? @",
            @Nationality_2 = " + Utils.valNull(this.Nationality_2.ToString(), true) : "")
            + (this.ContactAddress_1 is null ? "" : @",
            @ContactAddress_1 = " + Utils.valNull(this.ContactAddress_1, false))
            + (this.Notes_1 is null ? "" : @",
            @Notes_1 = " + Utils.valNull(this.Notes_1, false))
            + (this.NoncorporateFK_1.HasValue ? @",
            @NoncorporateFK_1 = " + Utils.valNull(this.NoncorporateFK_1.ToString(), true) : "")
            + (this.NoncorporateFK_2.HasValue ? @",
            @NoncorporateFK_2 = " + Utils.valNull(this.NoncorporateFK_2.ToString(), true) : "");
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _ApplicantFullName_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _ApplicantFullName_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _FirstName_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _FirstName_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _LastName_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _LastName_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _TitleFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _TitleFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _BirthDate_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _BirthDate_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _Sex_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _Sex_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _PlacefBirth_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _PlacefBirth_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _Nationality_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _Nationality_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _ContactAddress_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _ContactAddress_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _Notes_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _Notes_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _NoncorporateFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _NoncorporateFK_2;

        #region EntryID
        public Nullable<Int32> EntryID_1
        {
            get { return _EntryID_1; }
            set { this._EntryID_1 = value; }
        }

        public Nullable<Int32> EntryID_2
        {
            get { return _EntryID_2; }
            set { this._EntryID_2 = value; }
        }
        #endregion EntryID

        #region ApplicantFullName
        public String ApplicantFullName_1
        {
            get { return _ApplicantFullName_1; }
            set { this._ApplicantFullName_1 = value; }
        }

        public String ApplicantFullName_2
        {
            get { return _ApplicantFullName_2; }
            set { this._ApplicantFullName_2 = value; }
        }
        #endregion ApplicantFullName

        #region FirstName
        public String FirstName_1
        {
            get { return _FirstName_1; }
            set { this._FirstName_1 = value; }
        }

        public String FirstName_2
        {
            get { return _FirstName_2; }
            set { this._FirstName_2 = value; }
        }
        #endregion FirstName

        #region LastName
        public String LastName_1
        {
            get { return _LastName_1; }
            set { this._LastName_1 = value; }
        }

        public String LastName_2
        {
            get { return _LastName_2; }
            set { this._LastName_2 = value; }
        }
        #endregion LastName

        #region TitleFK
        public Nullable<Int32> TitleFK_1
        {
            get { return _TitleFK_1; }
            set { this._TitleFK_1 = value; }
        }

        public Nullable<Int32> TitleFK_2
        {
            get { return _TitleFK_2; }
            set { this._TitleFK_2 = value; }
        }
        #endregion TitleFK

        #region BirthDate
        public Nullable<DateTime> BirthDate_1
        {
            get { return _BirthDate_1; }
            set { this._BirthDate_1 = value; }
        }

        #if REPEAT // built in JobApplicant_Search.Criteria.cs
        public Nullable<DateTime> BirthDate_2
        {
            get { return _BirthDate_2; }
            set { this._BirthDate_2 = value; }
        }
        #endif
        #endregion BirthDate

        #region Sex
        public String Sex_1
        {
            get { return _Sex_1; }
            set { this._Sex_1 = value; }
        }

        public String Sex_2
        {
            get { return _Sex_2; }
            set { this._Sex_2 = value; }
        }
        #endregion Sex

        #region PlacefBirth
        public String PlacefBirth_1
        {
            get { return _PlacefBirth_1; }
            set { this._PlacefBirth_1 = value; }
        }

        public String PlacefBirth_2
        {
            get { return _PlacefBirth_2; }
            set { this._PlacefBirth_2 = value; }
        }
        #endregion PlacefBirth

        #region Nationality
        public Nullable<Int32> Nationality_1
        {
            get { return _Nationality_1; }
            set { this._Nationality_1 = value; }
        }

        public Nullable<Int32> Nationality_2
        {
            get { return _Nationality_2; }
            set { this._Nationality_2 = value; }
        }
        #endregion Nationality

        #region ContactAddress
        public String ContactAddress_1
        {
            get { return _ContactAddress_1; }
            set { this._ContactAddress_1 = value; }
        }

        public String ContactAddress_2
        {
            get { return _ContactAddress_2; }
            set { this._ContactAddress_2 = value; }
        }
        #endregion ContactAddress

        #region Notes
        public String Notes_1
        {
            get { return _Notes_1; }
            set { this._Notes_1 = value; }
        }

        public String Notes_2
        {
            get { return _Notes_2; }
            set { this._Notes_2 = value; }
        }
        #endregion Notes

        #region NoncorporateFK
        public Nullable<Int32> NoncorporateFK_1
        {
            get { return _NoncorporateFK_1; }
            set { this._NoncorporateFK_1 = value; }
        }

        public Nullable<Int32> NoncorporateFK_2
        {
            get { return _NoncorporateFK_2; }
            set { this._NoncorporateFK_2 = value; }
        }
        #endregion NoncorporateFK
    }
    #endregion JobApplicant_Search
}
