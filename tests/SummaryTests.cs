/*
 * Stores jobs, samples, results, elements, charges, digests, tracking rows and storage rows under
 * fresh IDs and names, then reads them back through the summary, priority, production-list,
 * top-jobs and storage repositories. Each test puts its rows under a location or client number
 * from Stored.NewID, so the computed counts cover only its own rows. The expected values come from
 * the counts traced in each test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using Xunit;

namespace LIMS.Tests
{
    /// <summary>Summaries: the job summary, the priority lists of a location, the production list, the top jobs and the
    /// storage item list and report, each computed from the rows stored first.</summary>
    public class SummaryTests
    {
        /// <summary>
        /// Adds a result for the job on element 26 (Fe). A null entry stands for a result with no
        /// value, and the optional formatted text and standard ID let a test mark a result as not
        /// reported or as a check.
        /// </summary>
        private static void AddResult(Job job, string digest, string analysis, decimal? entry, string formatted = null, int? standardID = null)
        {
            new ResultRepository(Lims.Name).Add(new Result
            {
                JobID = job.JobID, LocationID = job.LocationID, ElementID = 26, ElementSymbol = "Fe", DigestCode = digest, AnalysisCode = analysis,
                Entry = entry, FormatedEntry = formatted, StandardID = standardID
            });
        }

        /// <summary>
        /// Adds an analysis line to the job, unreported unless the caller says otherwise.
        /// </summary>
        private static void AddElement(Job job, string analysis, bool reported = false)
        {
            new JobElementRepository(Lims.Name).Add(new JobElement { JobID = job.JobID, LocationID = job.LocationID, AnalysisCode = analysis, Reported = reported });
        }

        [Fact]
        public void JobSummaryCountsTheSamplesResultsElementsAndChargesOfTheClientsJobsInTheRange()
        {
            // A fresh client number lets the summary search, which takes the client as text, find
            // only this test's jobs.
            int client = Stored.NewID();
            Job job = Stored.Job(Stored.NewID(), client, new DateTime(2026, 2, 10));
            // This second job is received after the searched range ends, so Assert.Single below
            // expects it to be left out.
            Stored.Job(job.LocationID, client, new DateTime(2026, 4, 1));
            Stored.Sample(job, 1, "S1");
            Stored.Sample(job, 2, "S2");
            // Three results: two under D1, one of them without an entry and formatted "NR", and
            // one under D2. This gives 3 determinations, 1 NR and the digest text "D1:2, D2:1".
            AddResult(job, "D1", "A", 1m);
            AddResult(job, "D1", "A", null, "NR");
            AddResult(job, "D2", "A", 2m);
            // Two elements, one of them reported, give 2 total and 1 reportable.
            AddElement(job, "A", true);
            AddElement(job, "B");
            // The invoice is expected to be the sum of the charges: 10 + 5.5 = 15.5.
            new JobChargeRepository(Lims.Name).Add(new JobCharge { JobID = job.JobID, Total = 10m });
            new JobChargeRepository(Lims.Name).Add(new JobCharge { JobID = job.JobID, Total = 5.5m });

            Summary summary = Assert.Single(new SummaryRepository(Lims.Name).Search(new DateTime(2026, 2, 1), new DateTime(2026, 3, 1), client.ToString()));
            Assert.Equal(job.JobID, summary.JobId);
            Assert.Equal(2, summary.TotalSample);
            Assert.Equal(3, summary.Determinations);
            Assert.Equal(1, summary.DeterminationsNR);
            Assert.Equal("D1:2, D2:1", summary.DigestDetCount);
            Assert.Equal(new[] { 2, 1 }, new[] { summary.TotalElements, summary.ReportableElements });
            Assert.Equal(15.5m, summary.Invoice);
        }

        [Fact]
        public void PriorityDigestCountsCountResultsInAndOutPerDigestInPriorityOrder()
        {
            int location = Stored.NewID();
            // The job created first gets priority 2 and the one created second gets priority 1.
            // The list is expected in priority order, with `first` ahead, so creation order alone
            // cannot pass the test.
            Job later = Stored.Job(location, priority: 2), first = Stored.Job(location, priority: 1);
            foreach (Job job in new[] { later, first })
                new JobDigestRepository(Lims.Name).Add(new JobDigest { JobID = job.JobID, DigestCode = "D1", Stage = 2 });
            // For `later`, entries 1 and 2 count as in, the null entry as not in, and entry 3 with
            // a standard as a check that is in. That makes 2, 1, 1, 0 and 4 determinations in all;
            // Stage 2 comes from the digest row.
            AddResult(later, "D1", "A", 1m);
            AddResult(later, "D1", "A", 2m);
            AddResult(later, "D1", "A", null);
            AddResult(later, "D1", "A", 3m, standardID: 5);
            // The only result for `first` has no entry, so it is expected as 0 in and 1 not in.
            AddResult(first, "D1", "A", null);

            List<JobDigestStatistic> counts = new JobDigestStatisticRepository(Lims.Name).GetJobDigestStatistic(location);

            Assert.Equal(new[] { first.JobID, later.JobID }, counts.Select(c => c.JobID));
            JobDigestStatistic digest = counts[1];
            Assert.Equal(new[] { 2, 1, 1, 0, 4, 2 }, new[] { digest.ResultsIN, digest.ResultsNOTIN, digest.CheckResultsIN, digest.CheckResultsNOTIN, digest.Determin, digest.Stage });
            Assert.Equal(new[] { 0, 1 }, new[] { counts[0].ResultsIN, counts[0].ResultsNOTIN });
        }

        [Fact]
        public void PriorityJobElementsAndTrackingFollowTheProductionListPriority()
        {
            int location = Stored.NewID();
            Job later = Stored.Job(location, priority: 2), first = Stored.Job(location, priority: 1);
            // A2 is added before A1, but the expected order is by job priority and then by
            // analysis code: first's A3, then later's A1 and A2.
            AddElement(later, "A2");
            AddElement(later, "A1");
            AddElement(first, "A3");
            Assert.Equal(new[] { first.JobID + "A3", later.JobID + "A1", later.JobID + "A2" },
                new JobElementRepository(Lims.Name).GetPriorityJobElements(location).Select(e => e.JobID + e.AnalysisCode));

            TrackingProcess process = new TrackingProcess { TrackingProcessName = Stored.NewName("Process") };
            new TrackingProcessRepository(Lims.Name).Add(process);
            Status received = new Status { StatusName = "Received" }, done = new Status { StatusName = "Done" };
            new StatusRepository(Lims.Name).Add(received);
            new StatusRepository(Lims.Name).Add(done);
            JobTrackingWorkflow workflow = new JobTrackingWorkflow { JobID = later.JobID, AnalysisLocationID = location, TrackingProcessID = process.TrackingProcessID };
            new JobTrackingWorkflowRepository(Lims.Name).Add(workflow);
            JobTrackingWorkflowDetail current = null;
            // Each status gets its own detail row. `current` ends as the "Done" row, which the
            // tracking read is expected to report as the job's current detail.
            foreach (Status status in new[] { received, done })
            {
                current = new JobTrackingWorkflowDetail { JobTrackingWorkflowID = workflow.JobTrackingWorkflowID, StatusID = status.StatusID, UpdatedBy = "me", UpdatedOn = DateTime.Now };
                new JobTrackingWorkflowDetailRepository(Lims.Name).Add(current);
            }

            // Only `later` has a workflow, so exactly one tracking row is expected.
            JobPriorityTrackingStatus tracking = Assert.Single(new JobTrackingStatusRepository(Lims.Name).GetPriorityJobTracking(location));
            Assert.Equal(later.JobID, tracking.JobID);
            Assert.Equal(process.TrackingProcessName, tracking.TrackingProcessName);
            Assert.Equal(current.JobTrackingWorkflowDetailID, tracking.CurrentJobTrackingWorkflowDetailID);
            Assert.Equal("Done", tracking.StatusName);
        }

        [Fact]
        public void ProductionListAndTopJobsCountTheSamplesOfEachJob()
        {
            int location = Stored.NewID();
            // `job` was received three days ago and `empty` one day ago. Sorting by DateReceived
            // puts `job` first with Age 3.
            Job job = Stored.Job(location, received: DateTime.Now.AddDays(-3)), empty = Stored.Job(location, received: DateTime.Now.AddDays(-1));
            new SampleRepository(Lims.Name).AddMultiple(
                Enumerable.Range(1, 30).Select(i => new Sample { JobID = job.JobID, LocationID = location, SampleSequence = i, ClientSampleNo = "S" + i.ToString("00") }).ToList());
            AddElement(job, "A");

            List<ProductionList> list = new ProductionListRepository(Lims.Name).GetProductionList(location, sortBy: "DateReceived");
            Assert.Equal(new[] { job.JobID, empty.JobID }, list.Select(p => p.JobID));
            Assert.Equal(new object[] { 30, "S01", "S30", 1, 3 }, new object[] { list[0].JobSampleCount, list[0].FirstClientSampleNo, list[0].LastClientSampleNo, list[0].JobElementCount, list[0].Age });
            // A job with no samples still appears in the list, with a sample count of 0.
            Assert.Equal(0, list[1].JobSampleCount);

            // The top-jobs call gets a null argument and is expected to return the 30-sample job
            // first, with SamplesCount 30.
            List<Job> top = new JobRepository(Lims.Name).GetTopJobsWithMostSamples(null);
            Assert.Equal(job.JobID, top[0].JobID);
            Assert.Equal(30, top[0].SamplesCount);
        }

        [Fact]
        public void StorageItemListAndReportGiveTheDaysHeldAndBillable()
        {
            // `action` is a fresh storage action number. The report later takes it as text to
            // filter by the job's storage regime.
            int location = Stored.NewID(), action = Stored.NewID();
            Client client = new Client { ClientName = Stored.NewName("Client") };
            new ClientRepository(Lims.Name).Add(client);
            Job job = Stored.Job(location, client.ClientID);
            Sample sample = Stored.Sample(job, 1, "S1");
            StorageItem shelf = new StorageItem { StorageItemName = Stored.NewName("Shelf"), LocationID = location };
            new StorageItemRepository(Lims.Name).Add(shelf);
            // The sample went into store ten days ago and no leaving date is set, so it counts as
            // still held.
            new StorageMovementRepository(Lims.Name).Add(new StorageMovement { BelongsTo = "Sample", RecordID = sample.SampleID, StorageItemID = shelf.StorageItemID, InToStoreOn = DateTime.Now.AddDays(-10) });
            // Three free days turn 10 days held into 10 − 3 = 7 billable days, as the assertion
            // below expects.
            JobStorageRegime regime = new JobStorageRegime { JobID = job.JobID, FreeDays = 3, StorageActionID = action };
            new JobStorageRegimeRepository(Lims.Name).Add(regime);
            Assert.Contains(new JobStorageRegimeRepository(Lims.Name).GetAllFromJobStorage(), r => r.JobStorageRegimeID == regime.JobStorageRegimeID && r.FreeDays == 3);

            StorageItemListRepository storage = new StorageItemListRepository(Lims.Name);
            // Only the job filter is set; the other filters are passed as null.
            StorageItemList row = Assert.Single(storage.GetStorageItemList(job.JobID, null, null, null, null, null, null, null));
            Assert.Equal(new object[] { shelf.StorageItemName, "S1", client.ClientName, 10, 7 },
                new object[] { row.StorageItemName, row.ClientSampleNo, row.ClientName, row.CurrentDaysHeld, row.DaysBillable });

            // The two report calls differ only in the in-storage flag. The sample is still in
            // store, so true is expected to return it and false to return nothing.
            Func<bool, List<StorageItemList>> report = inStorage => storage.GetStorageItemListReport(job.JobID, null, null, null, null, null, null, null,
                action.ToString(), null, null, location, null, null, inStorage, null, null);
            Assert.Equal(sample.SampleID, Assert.Single(report(true)).SampleID);
            Assert.Empty(report(false));
        }
    }
}
