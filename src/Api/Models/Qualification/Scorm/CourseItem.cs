/*
 * Shapes course state as a manifest id, location, suspend data and a completion flag. The get
 * response adds course content, the put request adds nothing, and CourseStatusBase carries only
 * the flag.
 */
namespace MineVik.Api.Models.Qualification.Scorm
{
    public class CourseData
    {
        public string ManifestId { get; set; }
        public string Location { get; set; }
        public string SuspendData { get; set; }
        public bool IsCourseComplete { get; set; }
    }

    public class CourseStatusBase
    {
        public bool IsCourseComplete { get; set; }
    }

    public class GetCourseResponse : CourseData
    {
        public string CourseContent { get; set; }
    }

    public class PutCourseRequest : CourseData { }
}
