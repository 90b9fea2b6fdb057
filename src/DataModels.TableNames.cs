namespace ErpWeb.Services.Models
{
    /// <summary>The tables and queries of the course data that CRUD.CourseProceedings-CourseAttendance.cs names DataModels.TableNames.X.</summary>
    public static class DataModels
    {
        public static class TableNames
        {
            /// <summary>The table of CourseProceedings (as its _TableName).</summary>
            public static string CourseProceedings => new CourseProceedings()._TableName;

            /// <summary>
            /// The read of the course attendance, followed by its condition. A hidden string of the program: declared
            /// only so that its callers compile; it is not in this repository, so it throws when read.
            /// </summary>
            public static string CourseAttendance { get { throw global::A.OTWB.Hidden(); } }
        }
    }

    /// <summary>The kinds of a user's access (CRUD.CourseProceedings-CourseAttendance.cs).</summary>
    public enum UATypes
    {
        FormView
    }
}
