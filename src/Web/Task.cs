using System;

namespace WebinarProject.Web
{
    /// <summary>
    /// A task as the web project's DataService serves it.
    /// </summary>
    public class Task
    {
        public string Name { get; set; }
        public DateTime Due { get; set; }
    }
}
