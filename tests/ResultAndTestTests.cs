/*
 * Creates tests and results from XML batches and checks what later calls do to them: instrument
 * rows written into results by sample sequence, weights restored from weighing details into
 * results, and searches on transaction logs and weighing alerts by single filters. Each test
 * builds its own job and samples through Stored, and the Results helper turns a list of samples
 * into one result each for a given element symbol through ResultRepository.CreateAndGetResults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using Xunit;

namespace LIMS.Tests
{
    /// <summary>Tests and results created from XML, instrument readings and weights taken into results.</summary>
    public class ResultAndTestTests
    {
        /// <summary>One result for the element symbol of each sample, created from XML.</summary>
        private static List<Result> Results(Job job, string symbol, params Sample[] samples)
        {
            // Each sample becomes one Result element with the job's key and location, a fixed
            // ElementID of 26 and DigestCode D1, and Reportable given as 1, which the created
            // result shows as true.
            string rows = string.Concat(samples.Select(s => "<Result JobID=\"" + job.JobID + "\" SampleID=\"" + s.SampleID + "\" LocationID=\"" + job.LocationID
                                                          + "\" ElementID=\"26\" ElementSymbol=\"" + symbol + "\" DigestCode=\"D1\" Reportable=\"1\" />"));
            // The rows are wrapped in a Results root and the created results come back with their
            // keys filled.
            return new ResultRepository(Lims.Name).CreateAndGetResults("<Results>" + rows + "</Results>");
        }

        [Fact]
        public void CreatesTestsAndResultsFromXml()
        {
            Job job = Stored.Job(Stored.NewID());
            Sample sample = Stored.Sample(job, 1, "S1");
            // The {0} placeholder is filled with the suite per test, so the two Test elements
            // differ only in SuiteID.
            string test = "<Test JobID=\"" + job.JobID + "\" SampleID=\"" + sample.SampleID + "\" LocationID=\"" + job.LocationID + "\" SuiteID=\"{0}\" />";

            List<Test> tests = new TestRepository(Lims.Name).CreateAndGetTests("<Tests>" + string.Format(test, 11) + string.Format(test, 12) + "</Tests>");
            Assert.Equal(new[] { 11, 12 }, tests.Select(t => t.SuiteID));
            Assert.All(tests, t => Assert.Equal(sample.SampleID, t.SampleID));
            // Both created tests must carry distinct positive keys.
            Assert.Equal(2, tests.Select(t => t.TestID).Distinct().Count(id => id > 0));

            Result result = Assert.Single(Results(job, "Fe", sample));
            Assert.Equal("Fe", result.ElementSymbol);
            Assert.True(result.Reportable);
            // Reading back by key confirms the result was stored against the sample.
            Assert.Equal(sample.SampleID, new ResultRepository(Lims.Name).GetResultByResultID(result.ResultID).SampleID);
        }

        [Fact]
        public void InstrumentRowsFillTheResultsOfTheJobsSamplesInSequence()
        {
            Job job = Stored.Job(Stored.NewID());
            // Three samples with sequences 1 to 3 in one job, each given one Fe result.
            Sample[] samples = { Stored.Sample(job, 1, "S1"), Stored.Sample(job, 2, "S2"), Stored.Sample(job, 3, "S3") };
            List<Result> results = Results(job, "Fe", samples);
            ResultRepository repository = new ResultRepository(Lims.Name);

            // The first raw row is skipped; the next two go onto the samples from sequence 2 on.
            repository.ResultInstrumentUpdateXML("<Run><Row Fe=\"9\" /><Row Fe=\"1.5\" /><Row Fe=\"2.5\" /></Run>", 2, 1, 2, job.JobID);

            // Results are read in the order they were created, so the expected list lines up with
            // sequences 1, 2 and 3.
            Assert.Equal(new decimal?[] { null, 1.5m, 2.5m }, results.Select(r => repository.GetResultByResultID(r.ResultID).Entry));
        }

        [Fact]
        public void RestoredWeightsComeBackWithTheResultsForWeighing()
        {
            Job job = Stored.Job(Stored.NewID());
            Sample sample = Stored.Sample(job, 1, "S1");
            // The sample has a Wt result to be weighed and an Fe result, which the weighing read
            // below must leave out.
            Result weighed = Results(job, "Wt", sample).Single();
            Results(job, "Fe", sample);
            WeighingData weighing = new WeighingData { JobID = job.JobID, LocationID = job.LocationID };
            new WeighingDataRepository(Lims.Name).Add(weighing);
            // The detail ties the weighing to the Wt result with entry 12.5 and text 12.50, the
            // values the restore is expected to copy.
            new WeighingDataDetailRepository(Lims.Name).Add(new WeighingDataDetail
            {
                WeighingDataID = weighing.WeighingDataID, ResultID = weighed.ResultID, SampleID = sample.SampleID, ElementSymbol = "Wt", Entry = 12.5m, FormattedEntry = "12.50"
            });

            new WeighingDataRepository(Lims.Name).ReStoreWeight(job.JobID, "Wt");

            // Sample keys are passed as text; expecting one result shows the Fe result is not
            // returned.
            Result read = Assert.Single(new ResultRepository(Lims.Name).GetResultForWeighing(sample.SampleID.ToString(), "Wt"));
            Assert.Equal(weighed.ResultID, read.ResultID);
            Assert.Equal(12.5m, read.Entry);
            // Result's property is FormatedEntry and the detail's is FormattedEntry; both must
            // carry the same text.
            Assert.Equal("12.50", read.FormatedEntry);
        }

        [Fact]
        public void TransactionLogSearchFiltersBySourceSystemNameAndExternalTransactionID()
        {
            TransactionLogRepository repository = new TransactionLogRepository(Lims.Name);
            TransactionLog first = new TransactionLog { SourceSystemName = Stored.NewName("Source"), ExternalTransactionID = Stored.NewName("External") };
            TransactionLog second = new TransactionLog { SourceSystemName = Stored.NewName("Source"), ExternalTransactionID = Stored.NewName("External") };
            repository.Add(first);
            repository.Add(second);

            // Only the source system name and the external transaction ID are passed; every other
            // filter stays null.
            Func<string, string, List<TransactionLog>> search = (sourceSystemName, externalTransactionID) => repository.GetTransactionLogSearch(
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
                sourceSystemName, externalTransactionID, null, null, null);
            // Each search sets one of the two filters, and the two logs got separate NewName
            // values, so exactly one row matches.
            Assert.Equal(first.TransactionLogID, Assert.Single(search(first.SourceSystemName, null)).TransactionLogID);
            Assert.Equal(second.TransactionLogID, Assert.Single(search(null, second.ExternalTransactionID)).TransactionLogID);
        }

        [Fact]
        public void WeighingAlertSearchFiltersByFlags()
        {
            WeighingAlertRepository repository = new WeighingAlertRepository(Lims.Name);
            Job job = Stored.Job(Stored.NewID());
            // Alerts on the same job differ only in Flags, 4 against 8.
            WeighingAlert flagged = new WeighingAlert { JobID = job.JobID, LocationID = job.LocationID, Flags = 4 };
            repository.Add(flagged);
            repository.Add(new WeighingAlert { JobID = job.JobID, LocationID = job.LocationID, Flags = 8 });

            // With the job key first and 4 as the flags filter, only the alert flagged 4 should
            // come back.
            List<WeighingAlert> found = repository.GetWeighingAlertSearch(job.JobID, null, null, null, 4, 1, null, null, null, null, null);
            Assert.Equal(flagged.WeighingAlertID, Assert.Single(found).WeighingAlertID);
        }
    }
}
