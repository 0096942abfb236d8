/*
 * Checks, for each repository that RepositoryJobs.All() yields, that its conventional data methods
 * behave alike, with one test per job. Each test passes ForEach a selector and a job. The selector
 * returns the method the job needs, or null to skip that repository. The job throws on failure.
 * ForEach counts the runs, gathers every exception as "Repository.Method: Type: message" and
 * asserts once at the end. Most jobs first create rows through Added, which calls the repository's
 * add method and checks that a non-default key came back, then read the rows back through other
 * methods and compare keys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;

namespace LIMS.Tests
{
    /// <summary>Add, read by key, read all, read by other columns, search, save, remove and the XML batch, for
    /// every repository in the build that offers them; each test names the repository and
    /// method that broke.</summary>
    public class ConventionalJobTests
    {
        /// <summary>
        /// A repository is skipped when the selector gives null or when "Repository.Method" is
        /// listed in writtenOtherwise. The ran check makes a test fail, rather than pass empty,
        /// when no repository qualifies. Failures are collected instead of thrown, so one broken
        /// repository does not hide the rest: with 2 broken out of 40 run, the message starts "2 of
        /// 40 failed:" and lists both.
        /// </summary>
        private static void ForEach(Func<RepositoryJobs, MethodInfo> needs, Action<RepositoryJobs, MethodInfo> job, params string[] writtenOtherwise)
        {
            List<string> failures = new List<string>();
            int ran = 0;
            foreach (RepositoryJobs r in RepositoryJobs.All())
            {
                MethodInfo method = needs(r);
                if (method == null || writtenOtherwise.Contains(r + "." + method.Name)) continue;
                ran++;
                try { job(r, method); }
                catch (Exception ex) { failures.Add(r + "." + method.Name + ": " + ex.GetType().Name + ": " + ex.Message); }
            }
            Assert.True(ran > 0, "no repository offers this job");
            Assert.True(failures.Count == 0, failures.Count + " of " + ran + " failed:\n" + string.Join("\n", failures));
        }

        private static object Added(RepositoryJobs r, string text)
        {
            object entity = r.NewEntity(text);
            r.Call(r.AddMethod, entity);
            // Without a key property there is nothing to check, so the entity is returned as it
            // is.
            if (r.Key == null) return entity;
            object key = r.Key.GetValue(entity);
            // A missing key or the default of its type counts as not filled in: for an int? key
            // the underlying type is int, so both null and 0 fail, while 17 passes.
            if (key == null || key.Equals(Activator.CreateInstance(Nullable.GetUnderlyingType(r.Key.PropertyType) ?? r.Key.PropertyType)))
                throw new Exception("no new key came back");
            return entity;
        }

        [Fact]
        public void AddGivesTheNewKeyBack()
        {
            ForEach(r => r.Key != null ? r.AddMethod : null, (r, add) =>
            {
                object first = Added(r, "first"), second = Added(r, "second");
                // Two adds must give distinct keys, which also catches an add that hands back the
                // same value each time.
                if (Equals(r.Key.GetValue(first), r.Key.GetValue(second))) throw new Exception("two adds gave the same key");
            });
        }

        [Fact]
        public void ReadByKeyGivesTheStoredEntity()
        {
            ForEach(r => r.AddMethod != null ? r.GetByKeyMethod : null, (r, get) =>
            {
                object entity = Added(r, "byKey");
                object read = r.Call(get, r.Key.GetValue(entity));
                if (read == null || !Equals(r.Key.GetValue(read), r.Key.GetValue(entity)))
                    throw new Exception("the stored row did not come back");
            });
        }

        [Fact]
        public void ReadAllHoldsTheStoredEntity()
        {
            ForEach(r => r.AddMethod != null && r.Key != null ? r.GetAllMethod : null, (r, all) =>
            {
                object key = r.Key.GetValue(Added(r, "all"));
                IList rows = (IList)r.Call(all);
                if (!rows.Cast<object>().Any(x => Equals(r.Key.GetValue(x), key))) throw new Exception(rows.Count + " rows, none with the new key");
            });
        }

        [Fact]
        public void SearchFindsByKeyWithItsCount()
        {
            ForEach(r => r.AddMethod != null && r.Key != null ? r.SearchMethod : null, (r, search) =>
            {
                object key = r.Key.GetValue(Added(r, "search"));
                IList rows = (IList)r.Call(search, r.SearchArguments(search, key, 10));
                if (!rows.Cast<object>().Any(x => Equals(r.Key.GetValue(x), key))) throw new Exception(rows.Count + " rows, none with the new key");
                PropertyInfo count = r.Entity.GetProperty("RCount");
                // RCount is read from the first row returned, not necessarily the added one; a
                // null RCount counts as 0 and fails.
                if (count != null && Convert.ToInt32(count.GetValue(rows[0]) ?? 0) < 1) throw new Exception("RCount " + count.GetValue(rows[0]));
            },
            // These searches read their rows with the get-all row factory, which reads no RCount (their comments say so).
            "TrackingProcessRepository.GetTrackingProcessSearch", "TrackingProcessWorkflowRepository.GetTrackingProcessWorkflowSearch");
        }

        [Fact]
        public void SaveStoresTheChange()
        {
            ForEach(r => r.AddMethod != null && r.GetByKeyMethod != null ? r.SaveMethod : null, (r, save) =>
            {
                object entity = Added(r, "before");
                PropertyInfo stored = r.StoredProperty(entity, r.Call(r.GetByKeyMethod, r.Key.GetValue(entity)));
                if (stored == null) throw new Exception("no column reads back as added");
                // The read-back check uses Equals on boxed values, so a string column must return
                // "after" exactly and any other column the boxed int 4.
                object after = stored.PropertyType == typeof(string) ? "after" : 4;
                stored.SetValue(entity, after);
                r.Call(save, entity);
                object read = r.Call(r.GetByKeyMethod, r.Key.GetValue(entity));
                if (!Equals(stored.GetValue(read), after)) throw new Exception(stored.Name + " reads back as '" + stored.GetValue(read) + "'");
            });
        }

        [Fact]
        public void RemoveDeletesTheEntity()
        {
            ForEach(r => r.AddMethod != null && r.GetByKeyMethod != null ? r.RemoveMethod : null, (r, remove) =>
            {
                object key = r.Key.GetValue(Added(r, "remove"));
                r.Call(remove, key);
                object read = r.Call(r.GetByKeyMethod, key);
                // Passes when the read gives null or a row with some other key.
                if (read != null && Equals(r.Key.GetValue(read), key)) throw new Exception("still there after Remove");
            },
            // Written to do nothing (its comment says so): a link is removed by site and client.
            "SiteToClientRepository.Remove");
        }

        [Fact]
        public void XmlBatchInsertsUpdatesAndDeletes()
        {
            ForEach(r => r.AddMethod != null && (r.Key != null || r.GetAllMethod != null) ? r.BatchMethod : null, (r, batch) =>
            {
                // Read back by key, or, without a generated key, among all rows by the whole numbers that are the entity's own.
                Func<object, object> find = entity => r.Key == null
                    ? ((IList)r.Call(r.GetAllMethod)).Cast<object>().FirstOrDefault(row => r.Entity.GetProperties().Any(p => p.Name != "RCount" && (p.GetValue(entity) is int || p.GetValue(entity) is long) && Equals(p.GetValue(row), p.GetValue(entity))))
                    : r.GetByKeyMethod == null ? null : r.Call(r.GetByKeyMethod, r.Key.GetValue(entity));
                object changed = Added(r, "batchUpdate"), gone = Added(r, "batchDelete");
                object before = find(changed);
                PropertyInfo stored = before == null ? null : r.StoredProperty(changed, before);
                // Only a string property is changed for the update; otherwise stored is set to
                // null and the update check at the end is skipped.
                if (stored != null && stored.PropertyType == typeof(string)) stored.SetValue(changed, "batchUpdated");
                else stored = null;
                string xml = "<Rows>" + r.BatchRow("Insert", r.NewEntity("batchInsert")) + r.BatchRow("Update", changed) + r.BatchRow("Delete", gone) + "</Rows>";
                IList rows = (IList)r.Call(batch, xml);
                // One row per action is expected back. When the entity has an ActionRequired
                // property, its values are sorted, so the order of the returned rows does not
                // matter, and nulls are dropped.
                if (rows.Count != 3) throw new Exception(rows.Count + " rows came back for three actions");
                PropertyInfo action = r.Entity.GetProperty("ActionRequired");
                string[] actions = action == null ? new string[0] : rows.Cast<object>().Select(x => (string)action.GetValue(x)).Where(x => x != null).OrderBy(x => x).ToArray();
                if (actions.Length > 0 && string.Join(",", actions) != "Delete,Insert,Update") throw new Exception("ActionRequired came back as " + string.Join(",", actions));
                // With a key but no read-by-key method the rows cannot be found again, so only the
                // returned rows are checked.
                if (r.Key != null && r.GetByKeyMethod == null) return;
                object read = find(gone);
                if (read != null && (r.Key == null || Equals(r.Key.GetValue(read), r.Key.GetValue(gone)))) throw new Exception("the deleted row is still there");
                if (stored != null && (string)stored.GetValue(find(changed)) != "batchUpdated")
                    throw new Exception(stored.Name + " was not updated");
            },
            // Keyed by its four text columns, the first of which the update above would change.
            "MasterConfigMappingRepository.ProcessManyMasterConfigMappingXML");
        }
    }
}
