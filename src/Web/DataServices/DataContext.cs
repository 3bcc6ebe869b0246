using System.ServiceModel.DomainServices.Client;

namespace WebinarProject.Web.DataServices
{
    /// <summary>
    /// The client context of the web project's DataService.
    /// </summary>
    public class DataContext : DomainContext
    {
        private readonly EntitySet<Task> _tasks = new EntitySet<Task>();

        public EntitySet<Task> Tasks { get { return _tasks; } }

        public EntityQuery<Task> GetTasksQuery()
        {
            return new EntityQuery<Task>(_tasks);
        }
    }
}
