/*
 * Exercises the job repository and its neighbours against the LIMS database: reads by name, by a
 * JSON array of keys and by location, locking a job while writing an audit and its detail row,
 * reading and locking in one call, recovering a removed audit, and a sample search by job. Each
 * test makes its own rows through Stored with IDs from Stored.NewID and filters its reads by those
 * IDs, so its assertions look only at what it created although the database is shared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using Xunit;

namespace LIMS.Tests
{
    /// <summary>Reads by other columns and by a list of keys, job locks with their audit, and
    /// the recovery of a removed audit.</summary>
    public class JobOperationTests
    {
        [Fact]
        public void ReadsJobsByNameAndByAListOfKeys()
        {
            int location = Stored.NewID();
            // All three jobs share one location, so the reads below must tell them apart by name
            // or key, not by location.
            Job first = Stored.Job(location), second = Stored.Job(location), other = Stored.Job(location);
            JobRepository jobs = new JobRepository(Lims.Name);

            // Exactly one match is expected, so this relies on each job made by Stored.Job
            // carrying a name of its own.
            Assert.Equal(new[] { second.JobID }, jobs.GetManyJobByJobName(second.JobName).Select(j => j.JobID));
            // The keys go in as JSON array text such as [5,9]; second is left out to show it is
            // not returned, and the IDs are sorted because the read's order is not asserted.
            Assert.Equal(new[] { first.JobID, other.JobID }, jobs.GetManyJobByJsonJobIDs("[" + first.JobID + "," + other.JobID + "]").Select(j => j.JobID).OrderBy(id => id));

            ResultHistoryRepository history = new ResultHistoryRepository(Lims.Name);
            long result = Stored.NewID();
            DateTime on = new DateTime(2026, 5, 6, 7, 8, 9);
            // Two history rows for one result an hour apart, and a third for another result that
            // must not appear in the read by this result's key.
            history.Add(new ResultHistory { ResultID = result, LastUpdatedOn = on });
            history.Add(new ResultHistory { ResultID = result, LastUpdatedOn = on.AddHours(1) });
            history.Add(new ResultHistory { ResultID = Stored.NewID(), LastUpdatedOn = on });
            Assert.Equal(new DateTime?[] { on, on.AddHours(1) }, history.GetResultHistoryByResultID(result).Select(h => h.LastUpdatedOn).OrderBy(d => d));

            // The reads by location, and the weighing search by flags, give only the asked location's or flags' rows.
            int asked = Stored.NewID();
            // Two locations are made, the asked one and another; each gets a category, a status
            // and a status type named after it, so a read that ignored the location would give the
            // wrong name or two types.
            foreach (int l in new[] { asked, Stored.NewID() })
            {
                new SampleCategoryRepository(Lims.Name).Add(new SampleCategory { SampleCategoryName = "Category" + l, LocationID = l });
                new StatusRepository(Lims.Name).Add(new Status { StatusName = "Status" + l, LocationID = l });
                new StatusTypeRepository(Lims.Name).Add(new StatusType { StatusTypeName = "Type" + l, LocationID = l });
                // Both weighing rows belong to first's job and location and differ only in Flags:
                // 2 on the asked pass, 1 on the other.
                new WeighingDataRepository(Lims.Name).Add(new WeighingData { JobID = first.JobID, LocationID = location, Flags = l == asked ? 2 : 1 });
            }
            Assert.Equal("Category" + asked, new SampleCategoryRepository(Lims.Name).GetSampleCategoryByLocationID(asked).SampleCategoryName);
            Assert.Equal("Status" + asked, new StatusRepository(Lims.Name).GetStatusByLocationID(asked).StatusName);
            Assert.Equal(new[] { "Type" + asked }, new StatusTypeRepository(Lims.Name).GetStatusTypeByLocationID(asked).Select(t => t.StatusTypeName));
            // The third argument, 2, acts as the flags filter, so only the row flagged 2 comes
            // back though both rows share the job.
            Assert.Equal(new int?[] { 2 }, new WeighingDataRepository(Lims.Name).GetWeighingDataSearch(first.JobID, null, 2, null, null, 1, 0, null).Select(w => w.Flags));
        }

        [Fact]
        public void LockJobWithAuditSetsTheLockAndWritesTheAudit()
        {
            int location = Stored.NewID();
            Job job = Stored.Job(location);
            DateTime lockedOn = new DateTime(2026, 5, 6, 7, 8, 9);
            // Locks as locker at a fixed time, with audit description Locked, detail text Locked
            // in test, the job's location and 7 last; the detail check below shows 7 lands in
            // AuditTypeID.
            new JobRepository(Lims.Name).LockJobWithAudit(job.JobID, "locker", lockedOn, "Locked", "Locked in test", location, 7);

            Job read = new JobRepository(Lims.Name).GetJobByJobID(job.JobID);
            Assert.Equal("locker", read.LockedBy);
            Assert.Equal(lockedOn, read.LockedOn);
            Assert.True(read.IsLocked);
            // The audit search is filtered by the job's key, and exactly one audit, the one
            // written by the lock, is expected.
            Audit audit = Assert.Single(new AuditRepository(Lims.Name).GetAuditSearch(null, null, null, null, job.JobID, null, null, 1, 0, null, null));
            Assert.Equal("Locked", audit.AuditDescription);
            Assert.Equal(location, audit.LocationID);
            List<ILSql> detail = new List<ILSql>();
            string[] fields = { "AuditTypeID", "Description" };
            // The detail row is read by raw SQL on the audit's key; fields lists the columns, in
            // order, whose values fill each row's SearchItem.
            new ILSqlRepository(Lims.Name).DoSearch(ref detail, "SELECT AuditTypeID, Description FROM AuditDetail WHERE AuditID = " + audit.AuditID, ref fields);
            Assert.Equal(new object[] { 7, "Locked in test" }, Assert.Single(detail).SearchItem);
        }

        [Fact]
        public void GetAndLockJobWithDetailLocksAndReturnsTheJobWithItsClient()
        {
            int location = Stored.NewID();
            Client client = new Client { ClientName = Stored.NewName("Client") };
            new ClientRepository(Lims.Name).Add(client);
            // The job is tied to the new client so the read can be checked for the client's name.
            Job job = Stored.Job(location, client.ClientID);

            // The arguments after the key follow LockJobWithAudit's, with true before the user and
            // null where that call takes the lock time.
            Job read = new JobRepository(Lims.Name).GetAndLockJobWithDetail(job.JobID, true, "reader", null, "Opened", "Opened in test", location, 8);

            Assert.Equal(job.JobName, read.JobName);
            // ClientName comes from the client row, showing the read joins the job to its client.
            Assert.Equal(client.ClientName, read.ClientName);
            Assert.Equal("reader", read.LockedBy);
            Assert.True(read.IsLocked);
            Assert.Equal("Opened", Assert.Single(new AuditRepository(Lims.Name).GetAuditSearch(null, null, null, null, job.JobID, null, null, 1, 0, null, null)).AuditDescription);
        }

        [Fact]
        public void RecoveryRestoresARemovedAudit()
        {
            AuditRepository audits = new AuditRepository(Lims.Name);
            Audit audit = new Audit { AuditDescription = Stored.NewName("Audit"), LocationID = Stored.NewID() };
            audits.Add(audit);
            // After Remove the read by key gives null, yet the row can still be brought back by
            // Recovery.
            audits.Remove(audit.AuditID);
            Assert.Null(audits.GetAuditByAuditID(audit.AuditID));

            audits.Recovery(audit.AuditID);

            Assert.Equal(audit.AuditDescription, audits.GetAuditByAuditID(audit.AuditID).AuditDescription);
            // Recovering an audit that is already restored throws ConcurrencyViolationException.
            Assert.Throws<ConcurrencyViolationException>(() => audits.Recovery(audit.AuditID));
        }

        [Fact]
        public void SampleMMTSearchByJobGivesOnlyThatJobsSamples()
        {
            int location = Stored.NewID();
            Job job = Stored.Job(location), other = Stored.Job(location);
            SampleMMTRepository mmts = new SampleMMTRepository(Lims.Name);
            Sample asked = Stored.Sample(job, 1, "A"), elsewhere = Stored.Sample(other, 1, "B");
            mmts.Add(new SampleMMT { SampleID = asked.SampleID, PackageStatus = "Sealed" });
            // Both samples are marked Sealed, so only the job filter can keep the other job's
            // sample out of the search.
            mmts.Add(new SampleMMT { SampleID = elsewhere.SampleID, PackageStatus = "Sealed" });

            Assert.Equal(new[] { asked.SampleID }, mmts.GetSampleMMTSearch(job.JobID, "Sealed", null, 1, 0, null).Select(m => m.SampleID));
        }
    }
}
