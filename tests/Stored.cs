using System;
using System.Threading;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace LIMS.Tests
{
    /// <summary>Rows the job tests store first, through the repositories' Add, under keys no other test uses.</summary>
    internal static class Stored
    {
        private static int last = 1000000;

        /// <summary>An ID (location, suite, ...) that no other test stores under.</summary>
        public static int NewID() { return Interlocked.Increment(ref last); }

        public static string NewName(string prefix) { return prefix + Guid.NewGuid().ToString("N"); }

        public static Job Job(int locationID, int clientID = 0, DateTime? received = null, int? priority = null)
        {
            Job job = new Job { JobName = NewName("Job"), LocationID = locationID, ClientID = clientID, DateReceived = received, ProductionListPriority = priority };
            new JobRepository(Lims.Name).Add(job);
            return job;
        }

        public static Sample Sample(Job job, int sequence, string clientSampleNo)
        {
            Sample sample = new Sample { JobID = job.JobID, LocationID = job.LocationID, SampleSequence = sequence, ClientSampleNo = clientSampleNo };
            new SampleRepository(Lims.Name).Add(sample);
            return sample;
        }
    }
}
