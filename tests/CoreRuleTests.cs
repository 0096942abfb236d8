/*
 * Runs the repositories against the LIMS database configured under Lims.Name and checks what they
 * return or throw. Most facts first add rows under a name, country or ID made for that fact, so
 * they read back only their own rows. Database errors are checked in three mapped forms: a bad
 * sortBy gives RepositoryValidationException wrapping SqlException 50000 state 1, saving a removed
 * row gives ConcurrencyViolationException, and any other error gives RepositoryFailureException.
 * The last facts test helpers with no repository call between them: GetDataValue on a raw reader,
 * and ToDataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using Bravenor.LIMS.DAL.DataAccess;
using Bravenor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using Xunit;

namespace LIMS.Tests
{
    /// <summary>Opening by database name, transactions, database errors, the bulk-upload DataTable and safe column
    /// reads, and the rules under the conventional jobs: paging, sort and RCount,
    /// a NULL column, a search's list filter and each argument it takes, the three outcomes of HandleSqlException, a transaction that rolls back.</summary>
    public class CoreRuleTests
    {
        /// <summary>
        /// Active is set to true here. The row added without it in
        /// ANullColumnLeavesThePropertyUnset reads back with Active null, so the two cases can be
        /// told apart.
        /// </summary>
        private static AccreditationBody Body(string name, string country)
        {
            return new AccreditationBody { AccreditationBodyName = name, Country = country, Active = true };
        }

        [Fact]
        public void OpensARepositoryOnAConfiguredDatabaseByNameOnly()
        {
            // Only the exception type is asserted. The constructor fails as soon as the name
            // matches no configured database, before any call is made.
            Assert.Throws<InvalidOperationException>(() => new AccreditationBodyRepository("NoSuchDatabase"));
        }

        [Fact]
        public void SearchPagesFromOneSortsAndCountsEveryMatch()
        {
            AccreditationBodyRepository bodies = new AccreditationBodyRepository(Lims.Name);
            // The "N" format gives 32 hex digits with no hyphens. Searching by this country
            // therefore matches only the five rows added below.
            string country = "Paging" + Guid.NewGuid().ToString("N");
            foreach (string name in new[] { "b", "e", "a", "d", "c" }) bodies.Add(Body(name, country));

            // The arguments 2, 2 ask for page 2 with two rows per page. Sorted descending, the
            // rows are e,d | c,b | a, so page 2 is c,b. RCount is 5 on each row because it counts
            // every match, not only the page.
            List<AccreditationBody> page2 = bodies.GetAccreditationBodySearch(null, null, country, null, null, null, null, null, 2, 2, "AccreditationBodyName DESC");
            Assert.Equal(new[] { "c", "b" }, page2.Select(b => b.AccreditationBodyName));
            Assert.All(page2, b => Assert.Equal(5, b.RCount));

            // A page size of 0 returns every match on page 1, here sorted ascending.
            List<AccreditationBody> all = bodies.GetAccreditationBodySearch(null, null, country, null, null, null, null, null, 1, 0, "AccreditationBodyName");
            Assert.Equal(new[] { "a", "b", "c", "d", "e" }, all.Select(b => b.AccreditationBodyName));

            // Every read that takes sortBy answers a column that is none with 50000 state 1, whatever its repository makes of
            // that (a mapper that cannot name sortBy throws ArgumentException); one whose factory sends no sortBy, or that
            // swallows database errors, returns.
            List<string> others = new List<string>();
            foreach (RepositoryJobs r in RepositoryJobs.All())
                foreach (MethodInfo read in r.SortingMethods)
                    try { r.Call(read, r.SearchArguments(read, null, 10, "NoSuchColumn")); }
                    catch (RepositoryValidationException ex) when (ex.InnerException is SqlException s && s.Number == 50000 && s.State == 1) { }
                    catch (ArgumentException ex) when (ex.Message.Contains("sortBy")) { }
                    catch (Exception ex) { others.Add(r + "." + read.Name + ": " + ex.GetType().Name + ": " + ex.Message); }
            // Failures are collected rather than thrown at once. This single assertion then lists
            // every offending method with its exception type and message.
            Assert.True(others.Count == 0, string.Join("\n", others));
        }

        [Fact]
        public void ANullColumnLeavesThePropertyUnset()
        {
            AccreditationBodyRepository bodies = new AccreditationBodyRepository(Lims.Name);
            AccreditationBody body = new AccreditationBody { AccreditationBodyName = "NoCountry" };
            // Country and Active are never set, so they are stored as NULL.
            bodies.Add(body);
            AccreditationBody read = bodies.GetAccreditationBodyByAccreditationBodyID(body.AccreditationBodyID);
            Assert.Equal("NoCountry", read.AccreditationBodyName);
            Assert.Null(read.Country);
            // Active reads back as null, not false, so the property must be nullable and a NULL
            // column leaves it unset.
            Assert.Null(read.Active);
        }

        [Fact]
        public void AValidationErrorNamesTheEntityProperty()
        {
            AccreditationBodyRepository bodies = new AccreditationBodyRepository(Lims.Name);
            RepositoryValidationException ex = Assert.Throws<RepositoryValidationException>(
                () => bodies.GetAccreditationBodySearch(null, null, null, null, null, null, null, null, 1, 10, "NoSuchColumn"));
            // The property named is the capitalised SortBy, although the search argument is
            // sortBy.
            Assert.Equal("SortBy", ex.PropertyName);
        }

        [Fact]
        public void SavingARowThatIsGoneIsAConcurrencyViolation()
        {
            AccreditationBodyRepository bodies = new AccreditationBodyRepository(Lims.Name);
            AccreditationBody body = Body("Gone", "NZ");
            bodies.Add(body);
            bodies.Remove(body.AccreditationBodyID);
            // The entity still holds the key of the removed row. Saving it finds nothing to
            // update, which the repository reports as a concurrency violation.
            Assert.Throws<ConcurrencyViolationException>(() => bodies.Save(body));

            // CurrencyRateConversionRepository passes its database errors on in the same way.
            CurrencyRateConversionRepository rates = new CurrencyRateConversionRepository(Lims.Name);
            CurrencyRateConversion rate = new CurrencyRateConversion { FromCurrencyID = 1, ToCurrencyID = 2, Ratio = 1.5m };
            rates.Add(rate);
            rates.Remove(rate.CurrencyRateConversionID);
            // The same sequence (add, remove, then save) is run through a second repository.
            Assert.Throws<ConcurrencyViolationException>(() => rates.Save(rate));
        }

        /// <summary>Each column a read or an add maps goes to its own property.</summary>
        [Fact]
        public void ReadsAndAddsCarryEachColumnToItsOwnProperty()
        {
            ClientContact contact = new ClientContact { FirstName = "Ann", LastName = "Lee", ClientID = Stored.NewID() };
            new ClientContactRepository(Lims.Name).Add(contact);
            ClientContact read = new ClientContactRepository(Lims.Name).GetAllFromClientContact().Single(c => c.ClientContactID == contact.ClientContactID);
            // The first and last names are joined in order, so a swap between the two columns
            // would fail the check.
            Assert.Equal("Ann Lee", read.FirstName + " " + read.LastName);

            ResultReporting reporting = new ResultReporting { JobID = Stored.NewID(), SampleCategoryID = 4, SampleFlags = 8 };
            new ResultReportingRepository(Lims.Name).Add(reporting);
            ResultReporting reported = new ResultReportingRepository(Lims.Name).GetAllFromResultReporting().Single(r => r.ResultReportingID == reporting.ResultReportingID);
            // The two int columns are given different values, 4 and 8, so a swap between them
            // would show.
            Assert.Equal(new int?[] { 4, 8 }, new[] { reported.SampleCategoryID, reported.SampleFlags });

            EquationSetDetail detail = new EquationSetDetail { EquationSetID = Stored.NewID(), EquationID = 3, Active = true };
            new EquationSetDetailRepository(Lims.Name).Add(detail);
            Assert.True(new EquationSetDetailRepository(Lims.Name).GetEquationSetDetailByEquationSetDetailID(detail.EquationSetDetailID).Active);

            ContractDetailRepository contractDetails = new ContractDetailRepository(Lims.Name);
            ContractDetail discounted = new ContractDetail { ContractID = Stored.NewID(), Discount = 12.5m, DiscountType = "Percent" };
            contractDetails.Add(discounted);
            ContractDetail byID = contractDetails.GetContractDetailByContractDetailID(discounted.ContractDetailID);
            ContractDetail inAll = contractDetails.GetAllFromContractDetail().Single(d => d.ContractDetailID == discounted.ContractDetailID);
            // Both Discount and DiscountType are checked through the read by ID and through the
            // read of all rows, since each read maps its columns separately.
            Assert.Equal(new object[] { 12.5m, "Percent", 12.5m, "Percent" }, new object[] { byID.Discount, byID.DiscountType, inAll.Discount, inAll.DiscountType });

            DocumentRepository documents = new DocumentRepository(Lims.Name);
            Document document = new Document { BelongsTo = Stored.NewName("Doc"), TemplateFile = new byte[] { 1, 2, 3 } };
            documents.Add(document);
            // The row found by the search (first argument DocumentID, page 1, size 0) is saved
            // back unchanged. The TemplateFile bytes must survive that round trip.
            documents.Save(documents.GetDocumentSearch(document.DocumentID, null, null, null, 1, 0, null).Single());
            Assert.Equal(new byte[] { 1, 2, 3 }, documents.GetDocumentByDocumentID(document.DocumentID).TemplateFile);
        }

        [Fact]
        public void ASearchFiltersByEachListItGets()
        {
            ClientContactRepository contacts = new ClientContactRepository(Lims.Name);
            int client = Stored.NewID(), first = Stored.NewID(), second = Stored.NewID();
            // One client has three contacts, each at its own location, and the third location is
            // left out of the filter.
            foreach (int location in new[] { first, second, Stored.NewID() })
                contacts.Add(new ClientContact { ClientID = client, LocationID = location, FirstName = "Located" });
            // The last argument is the comma-separated list "first,second". Only the contacts at
            // those two locations may come back.
            List<ClientContact> found = contacts.GetClientContactSearch(null, client, null, null, null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, null, null, null, 1, 0, null, null, null, first + "," + second);
            // The results are sorted before comparing because the order of the search is not
            // asserted.
            Assert.Equal(new[] { first, second }, found.Select(c => c.LocationID).OrderBy(l => l));
        }

        [Fact]
        public void ASearchFiltersByEachArgumentItTakes()
        {
            ObjectXMLRepository xmls = new ObjectXMLRepository(Lims.Name);
            string belongsTo = Stored.NewName("Xml");
            foreach (string data in new[] { "<a>keep</a>", "<a>drop</a>" })
                xmls.Add(new ObjectXML { BelongsTo = belongsTo, ObjectXMLData = data });
            // The text "keep" must match only the row whose data holds it. belongsTo narrows the
            // search to the two rows added here.
            List<ObjectXML> xml = xmls.GetObjectXMLSearch(null, null, null, null, "keep", belongsTo, null, null, null, null, null, null);
            Assert.Equal(new[] { "<a>keep</a>" }, xml.Select(x => x.ObjectXMLData));

            string name = Stored.NewName("Sample");
            int location = Stored.NewID();
            // There are three performas: active at the location, inactive at the location, and
            // active at another location.
            foreach (Performa performa in new[] { new Performa { Active = true, LocationID = location }, new Performa { Active = false, LocationID = location },
                new Performa { Active = true, LocationID = Stored.NewID() } })
            {
                new PerformaRepository(Lims.Name).Add(performa);
                // Each sample name joins Active and LocationID to the shared prefix. The name left
                // after the search shows which performa passed, for example the prefix followed by
                // "True" and the location.
                new PerformaSampleRepository(Lims.Name).Add(new PerformaSample { PerformaID = performa.PerformaID, SampleName = name + performa.Active + performa.LocationID });
            }
            // All three sample names start with the prefix, so only the active flag and the
            // location can drop rows.
            List<PerformaSample> samples = new PerformaSampleRepository(Lims.Name).GetPerformaSampleSearch(true, location, name, null, 1, 0, null);
            Assert.Equal(new[] { name + true + location }, samples.Select(s => s.SampleName));
        }

        [Fact]
        public void AnyOtherDatabaseErrorIsARepositoryFailure()
        {
            AccreditationBodyRepository bodies = new AccreditationBodyRepository(Lims.Name);
            AccreditationBody body = Body("Twice", "NZ");
            bodies.Add(body);
            // This is an Insert row carrying the key of a body already stored. The database
            // rejects it with an error that is neither a validation nor a concurrency one.
            string again = "<Rows><AccreditationBody ActionRequired=\"Insert\" AccreditationBodyID=\"" + body.AccreditationBodyID + "\" /></Rows>";
            Assert.Throws<RepositoryFailureException>(() => bodies.ProcessManyAccreditationBodyXML(again));
        }

        [Fact]
        public void AddsManyInOneTransactionAndRollsAllBackOnAFailure()
        {
            SampleRepository samples = new SampleRepository(Lims.Name);
            Job job = Stored.Job(Stored.NewID());
            Func<string, Sample> sample = no => new Sample { JobID = job.JobID, LocationID = job.LocationID, ClientSampleNo = no };

            List<Sample> two = new List<Sample> { sample("one"), sample("two") };
            samples.AddMultiple(two);
            // AddMultiple writes each generated key back into its entity.
            Assert.All(two, s => Assert.NotEqual(0, s.SampleID));

            // The null entry throws only after "three" has been handled. The check below shows
            // that "three" was not kept, so the whole batch was rolled back.
            Assert.Throws<NullReferenceException>(() => samples.AddMultiple(new List<Sample> { sample("three"), null }));
            Assert.Equal(new[] { "one", "two" }, samples.GetSamplesByJobID(job.JobID).Select(s => s.ClientSampleNo).OrderBy(no => no));
        }

        [Fact]
        public void ReadsInsideTheCallersTransaction()
        {
            SampleRepository samples = new SampleRepository(Lims.Name);
            Job job = Stored.Job(Stored.NewID());
            using (DbConnection connection = samples.GetDBConnection())
            {
                connection.Open();
                using (DbTransaction transaction = connection.BeginTransaction())
                {
                    // The add and the read both pass the caller's transaction.
                    samples.Add(new Sample { JobID = job.JobID, LocationID = job.LocationID, ClientSampleNo = "InTx" }, transaction);
                    // The read inside the transaction sees the row that has not yet been
                    // committed.
                    Assert.Equal("InTx", Assert.Single(samples.GetSamplesByJobID(job.JobID, transaction)).ClientSampleNo);
                    transaction.Rollback();
                    // Read without the transaction after Rollback, the job has no samples.
                    Assert.Empty(samples.GetSamplesByJobID(job.JobID));
                }
            }
        }

        [Fact]
        public void GetDataValueGivesTheDefaultForNullOrMissingColumns()
        {
            AccreditationBody body = new AccreditationBody { AccreditationBodyName = "Columns" };
            new AccreditationBodyRepository(Lims.Name).Add(body);
            Database db = DatabaseFactory.CreateDatabase(Lims.Name);
            // This is a plain SQL command through Enterprise Library, so GetDataValue is tested on
            // a raw reader and not through a repository.
            DbCommand command = db.GetSqlStringCommand("SELECT AccreditationBodyID, Country FROM AccreditationBody WHERE AccreditationBodyName = 'Columns'");
            using (IDataReader reader = db.ExecuteReader(command))
            {
                Assert.True(reader.Read());
                Assert.Equal(body.AccreditationBodyID, reader.GetDataValue<int>("AccreditationBodyID"));
                // A NULL column gives the type's default, which is null for string.
                Assert.Null(reader.GetDataValue<string>("Country"));
                // A column missing from the result gives the default too, which is 0 for int.
                Assert.Equal(0, reader.GetDataValue<int>("Missing"));
            }
        }

        [Fact]
        public void BulkUploadTableHasAColumnAPropertyAndNullsAsDbNull()
        {
            DataTable table = new[] { Body("Bulk", null) }.ToDataTable();
            // DataColumn cannot hold a Nullable<T> type. The nullable Active property therefore
            // becomes a column of its underlying bool.
            Assert.Equal(typeof(bool), table.Columns["Active"].DataType);
            Assert.Equal("Bulk", table.Rows[0]["AccreditationBodyName"]);
            // A null property value is stored as DBNull.Value, not as null.
            Assert.Equal(DBNull.Value, table.Rows[0]["Country"]);
        }
    }
}
