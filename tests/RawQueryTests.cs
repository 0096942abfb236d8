/*
 * Stores three accreditation bodies under a fresh country name, then checks raw SQL text run
 * through ILSqlRepository and JSON query documents run through JsonRepository and ILSqlRepository
 * against those rows. Every query filters on that country, so rows stored by other tests never
 * reach the expected lists.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text.Json;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using Xunit;

namespace LIMS.Tests
{
    /// <summary>Raw SQL text through ILSqlRepository, JSON queries through JsonRepository.</summary>
    public class RawQueryTests
    {
        /// <summary>Bodies named b, a and c, of a country of their own.</summary>
        private static List<AccreditationBody> Bodies()
        {
            string country = Stored.NewName("Country");
            // The bodies are added in the order b, a, c. The unsorted generic search later expects
            // exactly this order, while the sorted queries expect a-b-c or c-b-a.
            List<AccreditationBody> bodies = new[] { "b", "a", "c" }.Select(name => new AccreditationBody { AccreditationBodyName = name, Country = country, Active = true }).ToList();
            bodies.ForEach(body => new AccreditationBodyRepository(Lims.Name).Add(body));
            return bodies;
        }

        /// <summary>
        /// Reads a JSON array of row objects and returns the named string property of each row, in
        /// array order. GetProperty throws if a row lacks the property.
        /// </summary>
        private static string[] Names(string json, string property)
        {
            return JsonDocument.Parse(json).RootElement.EnumerateArray().Select(row => row.GetProperty(property).GetString()).ToArray();
        }

        /// <summary>The non-query runs in the repository's own transaction, which must keep its change.</summary>
        [Fact]
        public void RawSqlGivesRowsAsSearchFieldsAndANonQuerysRowCount()
        {
            string country = Bodies()[0].Country;
            ILSqlRepository sql = new ILSqlRepository(Lims.Name);
            List<ILSql> changed = new List<ILSql>();
            string[] none = null;
            // Only a and c match, so one ILSql is expected back with ReturnValue 2, the affected
            // row count. No field names are passed.
            sql.DoSearchWithTransaction(ref changed, "UPDATE AccreditationBody SET Active = 0 WHERE Country = '" + country + "' AND AccreditationBodyName <> 'b'", ref none);
            Assert.Equal(2, Assert.Single(changed).ReturnValue);

            List<ILSql> rows = new List<ILSql>();
            string[] fields = { "AccreditationBodyName", "Active" };
            // The field names give the two columns; each row's SearchItem is expected to hold
            // their values in that order.
            sql.DoSearch(ref rows, "SELECT AccreditationBodyName, Active FROM AccreditationBody WHERE Country = '" + country + "' ORDER BY AccreditationBodyName", ref fields);
            // b alone stays True, which shows that the update's change was kept after its
            // transaction.
            Assert.Equal(new[] { "a:False", "b:True", "c:False" }, rows.Select(r => r.SearchItem[0] + ":" + r.SearchItem[1]));
        }

        [Fact]
        public void JsonQueriesSearchFilterAndRunAProcedure()
        {
            List<AccreditationBody> bodies = Bodies();
            string country = bodies[0].Country;
            JsonRepository json = new JsonRepository(Lims.Name);
            string query = "{\"table\": \"AccreditationBody\", \"where\": {\"Country\": \"" + country + "\"}, \"columns\": [\"AccreditationBodyName\"], \"sortBy\": \"AccreditationBodyName DESC\"}";

            // DoSearch yields the result in pieces that join into one JSON array; the descending
            // sort gives c, b, a.
            Assert.Equal(new[] { "c", "b", "a" }, Names(string.Concat(json.DoSearch(query)), "AccreditationBodyName"));
            Assert.Equal(string.Concat(json.DoSearch(query)), new ILSqlRepository(Lims.Name).DoSearch(query));
            // Sorting by an unknown column is expected to raise a SqlException carrying the number
            // and state checked below.
            SqlException unknown = Assert.Throws<SqlException>(() => json.DoSearch(query.Replace("AccreditationBodyName DESC", "NoSuchColumn")));
            Assert.Equal(new[] { 50000, 1 }, new[] { unknown.Number, unknown.State });
            // No sort is given, so the rows are expected in the order they were added: b, a, c.
            string[] generic = Names(string.Concat(json.DoGenericSearch("AccreditationBody", "{\"Country\": \"" + country + "\"}")), "AccreditationBodyName");
            Assert.Equal(new[] { "b", "a", "c" }, generic);

            // bodies[1] is "a", and Add has set its ID, so the procedure is expected to return
            // just that row.
            Assert.Equal(new[] { "a" }, Names(string.Concat(json.ExecuteQuery("GetAccreditationBodyByAccreditationBodyID", "{\"accreditationBodyID\": " + bodies[1].AccreditationBodyID + "}")), "AccreditationBodyName"));
        }
    }
}
