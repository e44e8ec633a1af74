// Stand-ins for the notification hub client (Sage.Hub.Client) and the job manager's job kinds
// (Sage.JobManager): the hub reports finished or failed long-running jobs. No hub server can be
// had here, so the client cannot start and never reports a job.
using System;
using Sage.JobManager;

namespace Sage.JobManager
{
    public enum JobType
    {
        Report
    }

    public class JobNotification
    {
        public JobType JobType { get; set; }
        public string Message { get; set; }
    }
}

namespace Sage.Hub.Client
{
    public class HubClient
    {
        public static HubClient Instance { get; } = new HubClient();

        public Action<JobNotification> LRPCompleted { get; set; }

        public Action<JobNotification> LRPErrored { get; set; }

        public void Start()
        {
            throw new InvalidOperationException("The notification hub is not available.");
        }

        public void Stop()
        {
        }
    }
}
