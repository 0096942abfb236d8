// Part of the stand-in for SQL Server holding the LIMS database: the procedures outside the naming conventions
// that the repositories call (results, production list, notes, caveats, mills, name/value sets,
// preformed headers, report batch events, result spec limits). Each computes its answer from its inputs and the
// tables. Where the rule cannot be read from the callers, the comment at the procedure says which plain reading
// of its name is taken.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace LimsSqlServer
{
    internal static partial class Procedures
    {
        // ---- helpers ----

        /// <summary>The columns of a table, as the schema declares them (empty when there is no such table).</summary>
        static List<string> ColumnNames(string table)
        {
            return Schema.Tables.TryGetValue(table, out Table t) ? t.Columns.Select(c => c.Name).ToList() : new List<string>();
        }

        /// <summary>The rows of a table (alias t) matching the where clause, with the given extra columns (alias AS name);
        /// a table column named like an extra one is left out, so each name comes once.</summary>
        static DataTable SelectRows(ProcedureCall call, string table, string where, List<object> args,
            IDictionary<string, string> extra = null, string orderBy = null, bool count = false, string countName = "RCount")
        {
            extra = extra ?? new Dictionary<string, string>();
            List<string> select = ColumnNames(table).Where(c => !extra.Keys.Contains(c, StringComparer.OrdinalIgnoreCase)).Select(c => "t.[" + c + "]").ToList();
            select.AddRange(extra.Select(e => e.Value + " AS [" + e.Key + "]"));
            if (count) select.Add("COUNT(*) OVER () AS [" + countName + "]");
            string sql = "SELECT " + string.Join(", ", select) + " FROM [" + table + "] t"
                + (string.IsNullOrEmpty(where) ? "" : " WHERE " + where)
                + " ORDER BY " + (orderBy ?? "t.rowid");
            return call.Query(sql, args.ToArray());
        }

        /// <summary>A column of another table for the row the ID column names: "(SELECT x.col FROM table x WHERE x.key = expr)",
        /// NULL when that table or column does not exist.</summary>
        static string LookupSql(string table, string column, string key, string expression)
        {
            if (!Schema.Has(table, column) || !Schema.Has(table, key)) return "NULL";
            return "(SELECT x.[" + column + "] FROM [" + table + "] x WHERE x.[" + key + "] = " + expression + " LIMIT 1)";
        }

        /// <summary>Result rows with the sample columns the result readers take (ClientSampleNo, SampleCategoryID,
        /// SampleSequence, SampleBarcode from the sample the row names; SchemeElementName from the scheme element of its
        /// element) and RCOUNT, the number of rows.</summary>
        static DataTable ResultRows(ProcedureCall call, string where, List<object> args)
        {
            Dictionary<string, string> extra = new Dictionary<string, string>();
            foreach (string column in new[] { "ClientSampleNo", "SampleCategoryID", "SampleSequence", "SampleBarcode" })
                extra[column] = Schema.Has("Sample", column) ? LookupSql("Sample", column, "SampleID", "t.SampleID")
                    : Schema.Has("Result", column) ? "t.[" + column + "]" : "NULL";
            // SchemeElement keeps no SchemeElementName: the element name of the scheme element of the result's element.
            extra["SchemeElementName"] = LookupSql("SchemeElement", Schema.Has("SchemeElement", "SchemeElementName") ? "SchemeElementName" : "ElementName", "ElementID", "t.ElementID");
            return SelectRows(call, "Result", where, args, extra, "t.ResultID", true, "RCOUNT");
        }

        /// <summary>The XML rows, or, when the XML holds a bare list, one row a value under the given column name.</summary>
        static List<Dictionary<string, string>> RowsOrList(string xml, string column)
        {
            List<Dictionary<string, string>> rows = ProcedureCall.XmlRows(xml);
            if (rows.Count == 0 || rows.All(r => r.Count == 0))
                rows = ProcedureCall.ListValues(xml).Select(v => new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) { { column, v } }).ToList();
            return rows;
        }

        /// <summary>The where clause "t.[c] = @p AND ..." over the row's values whose names are columns of the table.</summary>
        static string MatchCondition(ProcedureCall call, string table, IDictionary<string, string> row, IEnumerable<string> keys, List<object> args)
        {
            List<string> terms = new List<string>();
            foreach (string key in keys)
                if (row.TryGetValue(key, out string value) && Schema.Has(table, key) && !string.IsNullOrEmpty(value))
                    terms.Add("[" + key + "] = " + ProcedureCall.Arg(value, args));
            return terms.Count == 0 ? null : string.Join(" AND ", terms);
        }

        /// <summary>Sets the row's values (those that name columns, other than the key) on the row of the table whose
        /// key column equals the row's key value. Returns the number of rows changed.</summary>
        static int UpdateRow(ProcedureCall call, string table, string key, IDictionary<string, string> row, Func<string, bool> allowed = null)
        {
            if (!row.TryGetValue(key, out string keyValue)) return 0;
            Table t = Schema.Get(table);
            List<object> args = new List<object>();
            List<string> sets = new List<string>();
            foreach (KeyValuePair<string, string> pair in row)
            {
                Column column = t.Find(pair.Key);
                if (column == null || string.Equals(column.Name, key, StringComparison.OrdinalIgnoreCase)) continue;
                if (allowed != null && !allowed(column.Name)) continue;
                sets.Add("[" + column.Name + "] = " + ProcedureCall.Arg(Engine.Convert(pair.Value, column, pair.Key), args));
            }
            if (sets.Count == 0) return 0;
            string where = "[" + key + "] = " + ProcedureCall.Arg(Engine.Convert(keyValue, t.Find(key), key), args);
            return call.Execute("UPDATE [" + table + "] SET " + string.Join(", ", sets) + " WHERE " + where, args.ToArray());
        }

        static object ValueOf(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) && !(row[column] is DBNull) ? row[column] : null;
        }

        // ---- results ----

        /// <summary>Each row element of the XML is a result to create: it is inserted into Result and the new rows are
        /// returned as they now stand.</summary>
        [Procedure("CreateAndGetResults")]
        static DataTable CreateAndGetResults(ProcedureCall call)
        {
            List<object> keys = new List<object>();
            foreach (Dictionary<string, string> row in ProcedureCall.XmlRows((string)call["XML"]))
                keys.Add(call.Insert("Result", row.ToDictionary(p => p.Key, p => (object)p.Value)));
            List<object> args = new List<object>();
            return ResultRows(call, "t.ResultID IN " + ProcedureCall.In(keys, args), args);
        }

        /// <summary>The results of the listed samples (sampleXML) for the listed element symbols (elementXML; every
        /// element when empty).</summary>
        [Procedure("GetResultForWeighing")]
        static DataTable GetResultForWeighing(ProcedureCall call)
        {
            List<object> args = new List<object>();
            string where = "t.SampleID IN " + ProcedureCall.In(ProcedureCall.ListValues((string)call["sampleXML"]), args);
            List<string> elements = ProcedureCall.ListValues((string)call["elementXML"]);
            if (elements.Count > 0) where += " AND t.ElementSymbol IN " + ProcedureCall.In(elements, args);
            return ResultRows(call, where, args);
        }

        /// <summary>Creates the results of a job: one result for each sample of the job and each element of the job
        /// (JobElement) that the sample has no result for yet, carrying the element's columns that Result also has.
        /// Returns the job's results.</summary>
        [Procedure("InsertJobResults")]
        static DataTable InsertJobResults(ProcedureCall call)
        {
            object jobID = call["jobID"];
            DataTable samples = call.Query("SELECT * FROM [Sample] WHERE JobID = @p0 ORDER BY SampleID", jobID);
            DataTable elements = ColumnNames("JobElement").Count == 0 ? new DataTable()
                : call.Query("SELECT * FROM [JobElement] WHERE JobID = @p0 ORDER BY rowid", jobID);
            foreach (DataRow sample in samples.Rows)
                foreach (DataRow element in elements.Rows)
                    CreateResult(call, jobID, sample, element, ValueOf(sample, "TestID"));
            List<object> args = new List<object>();
            return ResultRows(call, "t.JobID = " + ProcedureCall.Arg(jobID, args), args);
        }

        /// <summary>Inserts the result of one sample for one element (a row of JobElement, or of the test info XML) unless the
        /// sample already has a result for that element and digest.</summary>
        static void CreateResult(ProcedureCall call, object jobID, DataRow sample, DataRow element, object testID)
        {
            object sampleID = sample["SampleID"];
            object elementID = ValueOf(element, "ElementID");
            object digestCode = ValueOf(element, "DigestCode");
            if (Convert.ToInt64(call.Query("SELECT COUNT(*) FROM [Result] WHERE SampleID = @p0 AND ElementID IS @p1 AND DigestCode IS @p2", sampleID, elementID, digestCode).Rows[0][0]) > 0)
                return;
            Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (DataColumn column in element.Table.Columns)
                if (!column.ColumnName.EndsWith("ID", StringComparison.OrdinalIgnoreCase) || column.ColumnName.Equals("ElementID", StringComparison.OrdinalIgnoreCase)
                    || column.ColumnName.Equals("EquationID", StringComparison.OrdinalIgnoreCase) || column.ColumnName.EndsWith("UnitID", StringComparison.OrdinalIgnoreCase))
                    values[column.ColumnName] = ValueOf(element, column.ColumnName);
            values["ResultID"] = null;
            values["JobID"] = jobID;
            values["SampleID"] = sampleID;
            values["LocationID"] = ValueOf(sample, "LocationID") ?? ValueOf(element, "LocationID");
            values["TestID"] = testID;
            if (element.Table.Columns.Contains("Reported") && !values.ContainsKey("Reportable")) values["Reportable"] = ValueOf(element, "Reported");
            if (element.Table.Columns.Contains("UnitID"))
            {
                if (!values.ContainsKey("OriginalUnitID")) values["OriginalUnitID"] = ValueOf(element, "UnitID");
                if (!values.ContainsKey("ReportedUnitID")) values["ReportedUnitID"] = ValueOf(element, "UnitID");
            }
            call.Insert("Result", values);
        }

        /// <summary>Each row element of testInfoXML is a test of a sample of the job with one of its elements: the test
        /// (SampleID, SuiteID, ...) is inserted once per sample and suite, then the result of that sample for the
        /// element given in the row (ElementID, ElementSymbol, DigestCode, ...) is created under it. Returns the job's
        /// results.</summary>
        [Procedure("InsertTestAndResultsFromRennetraData")]
        static DataTable InsertTestAndResultsFromRennetraData(ProcedureCall call)
        {
            object jobID = call["jobID"];
            Dictionary<string, object> tests = new Dictionary<string, object>();
            foreach (Dictionary<string, string> row in ProcedureCall.XmlRows((string)call["testInfoXML"]))
            {
                row.TryGetValue("SampleID", out string sampleID);
                row.TryGetValue("SuiteID", out string suiteID);
                DataTable sample = call.Query("SELECT * FROM [Sample] WHERE SampleID = @p0", sampleID);
                if (sample.Rows.Count == 0) continue;
                string testKey = sampleID + "/" + suiteID;
                if (!tests.TryGetValue(testKey, out object testID))
                {
                    Dictionary<string, object> test = row.Where(p => Schema.Has("Test", p.Key)).ToDictionary(p => p.Key, p => (object)p.Value, StringComparer.OrdinalIgnoreCase);
                    test["TestID"] = null;
                    test["JobID"] = jobID;
                    test["LocationID"] = ValueOf(sample.Rows[0], "LocationID");
                    tests[testKey] = testID = call.Insert("Test", test);
                }
                DataTable element = new DataTable();
                foreach (string name in row.Keys.Where(k => Schema.Has("Result", k))) element.Columns.Add(name);
                element.Rows.Add(row.Keys.Where(k => Schema.Has("Result", k)).Select(k => (object)row[k]).ToArray());
                CreateResult(call, jobID, sample.Rows[0], element.Rows[0], testID);
            }
            List<object> args = new List<object>();
            return ResultRows(call, "t.JobID = " + ProcedureCall.Arg(jobID, args), args);
        }

        /// <summary>Takes instrument readings into the results of a job. Each row element of the XML is one instrument
        /// row: its attributes/children are element symbols with their readings. The first numberOfSampleSkipfromRaw
        /// rows are passed over, then up to numberOfsampleCountinJob rows are laid onto the samples of the job in
        /// SampleSequence order, starting at the sample whose sequence is startSampleSequanceFromJob. A reading sets
        /// Entry and InstrumentRawData of the sample's result for that element symbol.</summary>
        [Procedure("TransferDataForInstrument")]
        static DataTable TransferDataForInstrument(ProcedureCall call)
        {
            object jobID = call["JobID"];
            int start = Convert.ToInt32(call["startSampleSequanceFromJob"] ?? 1);
            int skip = Convert.ToInt32(call["numberOfSampleSkipfromRaw"] ?? 0);
            int count = Convert.ToInt32(call["numberOfsampleCountinJob"] ?? int.MaxValue);
            string order = Schema.Has("Sample", "SampleSequence") ? "SampleSequence" : "SampleID";
            List<object> samples = call.Query("SELECT SampleID FROM [Sample] WHERE JobID = @p0 AND " + order + " >= @p1 ORDER BY " + order + ", SampleID", jobID,
                order == "SampleSequence" ? start : 0).Rows.Cast<DataRow>().Select(r => r[0]).ToList();
            List<Dictionary<string, string>> raw = ProcedureCall.XmlRows(call["xml"]?.ToString()).Skip(Math.Max(skip, 0)).Take(Math.Max(count, 0)).ToList();
            bool rawColumn = Schema.Has("Result", "InstrumentRawData");
            for (int i = 0; i < raw.Count && i < samples.Count; i++)
                foreach (KeyValuePair<string, string> reading in raw[i])
                    call.Execute("UPDATE [Result] SET Entry = @p0" + (rawColumn ? ", InstrumentRawData = @p0" : "")
                        + " WHERE SampleID = @p1 AND ElementSymbol = @p2 COLLATE NOCASE", reading.Value, samples[i], reading.Key);
            return null;
        }

        /// <summary>Each row element of the XML names a result by ResultID with the values read from the balance (Entry,
        /// weights, ...): they are set on that result.</summary>
        [Procedure("UpdateResultXMLForBalance")]
        static DataTable UpdateResultXMLForBalance(ProcedureCall call)
        {
            foreach (Dictionary<string, string> row in ProcedureCall.XmlRows((string)call["XML"])) UpdateRow(call, "Result", "ResultID", row);
            return null;
        }

        /// <summary>Each row element of the XML names a result by ResultID with its new StatusID: the status (and the
        /// LastUpdated columns when given) is set on that result; other values in the row are left alone.</summary>
        [Procedure("UpdateResultXMLForStatus")]
        static DataTable UpdateResultXMLForStatus(ProcedureCall call)
        {
            foreach (Dictionary<string, string> row in ProcedureCall.XmlRows((string)call["XML"]))
                UpdateRow(call, "Result", "ResultID", row, c => c.Equals("StatusID", StringComparison.OrdinalIgnoreCase) || c.StartsWith("LastUpdated", StringComparison.OrdinalIgnoreCase));
            return null;
        }

        /// <summary>Deletes the results of the elements given in the XML: each row names ElementID (and JobID when given);
        /// a bare list gives element IDs.</summary>
        [Procedure("DeleteResultByElementIDXML")]
        static DataTable DeleteResultByElementIDXML(ProcedureCall call)
        {
            DeleteRows(call, "Result", RowsOrList((string)call["XML"], "ElementID"), "ElementID", "JobID");
            return null;
        }

        /// <summary>Deletes the results of the samples given in the XML: each row names SampleID (and JobID when given);
        /// a bare list gives sample IDs.</summary>
        [Procedure("DeleteResultBySampleIDXML")]
        static DataTable DeleteResultBySampleIDXML(ProcedureCall call)
        {
            DeleteRows(call, "Result", RowsOrList((string)call["XML"], "SampleID"), "SampleID", "JobID");
            return null;
        }

        static void DeleteRows(ProcedureCall call, string table, List<Dictionary<string, string>> rows, params string[] keys)
        {
            foreach (Dictionary<string, string> row in rows)
            {
                List<object> args = new List<object>();
                string where = MatchCondition(call, table, row, keys, args);
                if (where != null) call.Execute("DELETE FROM [" + table + "] WHERE " + where, args.ToArray());
            }
        }

        /// <summary>Each row element of the XML is an entry of a job standard: it is added to JobStandard.</summary>
        [Procedure("InsertJobStandardEntriesXML")]
        static DataTable InsertJobStandardEntriesXML(ProcedureCall call)
        {
            foreach (Dictionary<string, string> row in ProcedureCall.XmlRows((string)call["XML"]))
                call.Insert("JobStandard", row.ToDictionary(p => p.Key, p => (object)p.Value));
            return null;
        }

        /// <summary>Plainest reading of the name: each row element of the XML is a result handed to the integration; it
        /// is kept in ResultIntegration (its ResultID, JobID, SampleID, ElementSymbol, Entry and the row's XML text).</summary>
        [Procedure("InsertResultXMLIntoIntegartion")]
        static DataTable InsertResultXMLIntoIntegartion(ProcedureCall call)
        {
            InsertIntegrationRows(call, "ResultIntegration");
            return null;
        }

        /// <summary>As InsertResultXMLIntoIntegartion, into ResultIntegrationResult (the results the integration sends
        /// back).</summary>
        [Procedure("InsertResultXMLIntoIntegartionResult")]
        static DataTable InsertResultXMLIntoIntegartionResult(ProcedureCall call)
        {
            InsertIntegrationRows(call, "ResultIntegrationResult");
            return null;
        }

        static void InsertIntegrationRows(ProcedureCall call, string table)
        {
            foreach (System.Xml.Linq.XElement element in System.Xml.Linq.XElement.Parse((string)call["XML"]).Elements())
            {
                Dictionary<string, object> values = ProcedureCall.XmlRows("<r>" + element + "</r>")[0].ToDictionary(p => p.Key, p => (object)p.Value, StringComparer.OrdinalIgnoreCase);
                values[table + "ID"] = null;
                values["XML"] = element.ToString();
                call.Insert(table, values);
            }
        }

        /// <summary>Results of the samples the batch holds (BatchObjects.SampleID), and of the tests it holds as objects
        /// (ObjectType 'Test', ObjectID = TestID).</summary>
        [Procedure("GetResultByBatchID")]
        static DataTable GetResultByBatchID(ProcedureCall call)
        {
            List<object> args = new List<object>();
            string batch = ProcedureCall.Arg(call["batchID"], args);
            return ResultRows(call, "t.SampleID IN (SELECT SampleID FROM [BatchObjects] WHERE BatchID = " + batch + ") OR t.TestID IN (SELECT ObjectID FROM [BatchObjects] WHERE BatchID = "
                + batch + " AND ObjectType = 'Test')", args);
        }

        /// <summary>Results of the job whose sample is of the given sample category.</summary>
        [Procedure("GetResultByJobIDAndSampleCategoryID")]
        static DataTable GetResultByJobIDAndSampleCategoryID(ProcedureCall call)
        {
            List<object> args = new List<object>();
            return ResultRows(call, "t.JobID = " + ProcedureCall.Arg(call["jobID"], args) + " AND t.SampleID IN (SELECT SampleID FROM [Sample] WHERE SampleCategoryID = "
                + ProcedureCall.Arg(call["sampleCategoryID"], args) + ")", args);
        }

        [Procedure("GetResultByTestIDElementSymbol")]
        static DataTable GetResultByTestIDElementSymbol(ProcedureCall call)
        {
            List<object> args = new List<object>();
            return ResultRows(call, "t.TestID = " + ProcedureCall.Arg(call["testID"], args) + " AND t.ElementSymbol = " + ProcedureCall.Arg(call["elementSymbol"], args), args);
        }

        [Procedure("GetResultByTestIDSampleID")]
        static DataTable GetResultByTestIDSampleID(ProcedureCall call)
        {
            List<object> args = new List<object>();
            return ResultRows(call, "t.TestID = " + ProcedureCall.Arg(call["testID"], args) + " AND t.SampleID = " + ProcedureCall.Arg(call["sampleID"], args), args);
        }

        /// <summary>Results of the samples the client maps in ClientMapping (BelongsTo 'Sample', RecordID = SampleID).</summary>
        [Procedure("GetResultsByClientMappingSamples")]
        static DataTable GetResultsByClientMappingSamples(ProcedureCall call)
        {
            List<object> args = new List<object>();
            return ResultRows(call, "t.SampleID IN (SELECT RecordID FROM [ClientMapping] WHERE ClientID = " + ProcedureCall.Arg(call["clientID"], args)
                + " AND BelongsTo = 'Sample')", args);
        }

        [Procedure("GetResultsByManyJobIDs")]
        static DataTable GetResultsByManyJobIDs(ProcedureCall call)
        {
            List<object> args = new List<object>();
            return ResultRows(call, "t.JobID IN " + ProcedureCall.In(ProcedureCall.ListValues((string)call["jobIds"]), args), args);
        }

        /// <summary>Results of the listed samples whose test is of one of the listed suites (schemeIDs, Test.SuiteID) and
        /// whose element symbol is listed; an empty list does not filter.</summary>
        [Procedure("GetResultsBySampleIDsAndSuiteIDsAndElementSymbols")]
        static DataTable GetResultsBySampleIDsAndSuiteIDsAndElementSymbols(ProcedureCall call)
        {
            List<object> args = new List<object>();
            string where = "t.SampleID IN " + ProcedureCall.In(ProcedureCall.ListValues((string)call["sampleIDs"]), args);
            List<string> schemes = ProcedureCall.ListValues((string)call["schemeIDs"]);
            if (schemes.Count > 0) where += " AND t.TestID IN (SELECT TestID FROM [Test] WHERE SuiteID IN " + ProcedureCall.In(schemes, args) + ")";
            List<string> symbols = ProcedureCall.ListValues((string)call["elementSymbols"]);
            if (symbols.Count > 0) where += " AND t.ElementSymbol IN " + ProcedureCall.In(symbols, args);
            return ResultRows(call, where, args);
        }

        /// <summary>The job's reporting rows whose reported unit differs from the original unit.</summary>
        [Procedure("GetResultReportingByReportedUnitDiff")]
        static DataTable GetResultReportingByReportedUnitDiff(ProcedureCall call)
        {
            List<object> args = new List<object>();
            return SelectRows(call, "ResultReporting", "t.JobID = " + ProcedureCall.Arg(call["jobID"], args) + " AND t.ReportedUnitID IS NOT t.OriginalUnitID", args);
        }

        /// <summary>Adds a ResultHistory row under the audit for each result in resultXml (ResultID and its values). With
        /// deltasOnly a result whose Entry equals the Entry of its last history row is passed over.</summary>
        [Procedure("InsertResultHistoryDeltas")]
        static DataTable InsertResultHistoryDeltas(ProcedureCall call)
        {
            bool deltasOnly = Convert.ToBoolean(call["deltasOnly"] ?? false);
            foreach (Dictionary<string, string> row in ProcedureCall.XmlRows((string)call["resultXml"]))
            {
                if (!row.TryGetValue("ResultID", out string resultID)) continue;
                row.TryGetValue("Entry", out string entry);
                if (deltasOnly && Schema.Has("ResultHistory", "Entry"))
                {
                    DataTable last = call.Query("SELECT Entry FROM [ResultHistory] WHERE ResultID = @p0 ORDER BY rowid DESC LIMIT 1", resultID);
                    if (last.Rows.Count > 0 && string.Equals(Convert.ToString(ValueOf(last.Rows[0], "Entry")), entry ?? "")) continue;
                }
                Dictionary<string, object> values = row.ToDictionary(p => p.Key, p => (object)p.Value, StringComparer.OrdinalIgnoreCase);
                values["ResultHistoryID"] = null;
                values["AuditID"] = call["auditID"];
                call.Insert("ResultHistory", values);
            }
            return null;
        }

        /// <summary>Sets the given values on the history rows of the result (ResultID) under the audit (auditId, when
        /// given); the history has a key of its own, so the result and audit pick the rows. None: 50000 state 2.</summary>
        [Procedure("UpdateResultHistory")]
        static DataTable UpdateResultHistory(ProcedureCall call)
        {
            return UpdateWhere(call, "ResultHistory", new[] { "resultID", "auditId" });
        }

        /// <summary>The result's history rows as Get{T}By{Cols} answers them, but with LastUpdatedOn as a datetimeoffset
        /// (+00:00, as SQL Server converts a datetime): GetResultHistoryByResultIDFactory reads that column as a
        /// DateTimeOffset, while the search and get-all readers of the same table read it as a DateTime, and each call
        /// gets the type its reader takes.</summary>
        [Procedure("GetResultHistoryByResultID")]
        static DataTable GetResultHistoryByResultID(ProcedureCall call)
        {
            List<object> args = new List<object>();
            DataTable rows = SelectRows(call, "ResultHistory", "t.ResultID = " + ProcedureCall.Arg(call["resultID"], args), args, null, "t.ResultHistoryID", true);
            DataColumn date = rows.Columns["LastUpdatedOn"], offset = new DataColumn("LastUpdatedOn\u0001", typeof(DateTimeOffset));
            rows.Columns.Add(offset);
            offset.SetOrdinal(date.Ordinal);
            foreach (DataRow row in rows.Rows) row[offset] = row[date] is DateTime value ? new DateTimeOffset(value, TimeSpan.Zero) : DBNull.Value;
            rows.Columns.Remove(date);
            offset.ColumnName = "LastUpdatedOn";
            return rows;
        }

        /// <summary>ObjectLocking is keyed by RecordID and BelongsTo, the inputs of its Delete, but its update may send
        /// belongsTo null: the lock of the record (recordID) of the object (belongsTo, when given) is updated. None: 50000
        /// state 2.</summary>
        [Procedure("UpdateObjectLocking")]
        static DataTable UpdateObjectLocking(ProcedureCall call)
        {
            return UpdateWhere(call, "ObjectLocking", new[] { "recordID", "belongsTo" });
        }

        /// <summary>Sets every input that is a column on the rows whose key inputs (when given) match.</summary>
        static DataTable UpdateWhere(ProcedureCall call, string table, string[] keys)
        {
            Table t = Schema.Get(table);
            List<object> args = new List<object>();
            List<string> sets = new List<string>(), where = new List<string>();
            foreach (System.Data.Common.DbParameter p in call.Parameters)
            {
                Column column = t.Find(p.ParameterName);
                if (column == null) continue;
                object value = p.Value == null || p.Value is DBNull ? null : Engine.Convert(p.Value, column, p.ParameterName);
                if (keys.Contains(column.Name, StringComparer.OrdinalIgnoreCase)) { if (value != null) where.Add("[" + column.Name + "] = " + ProcedureCall.Arg(value, args)); }
                else sets.Add("[" + column.Name + "] = " + ProcedureCall.Arg(value, args));
            }
            if (where.Count == 0 || sets.Count == 0 || call.Execute("UPDATE [" + table + "] SET " + string.Join(", ", sets) + " WHERE " + string.Join(" AND ", where), args.ToArray()) == 0)
                throw call.ConcurrencyError(table + " was not found: it was deleted or its key is wrong.");
            return null;
        }

        // ---- result spec limits ----

        static string SpecLimitsOfSampleCondition(ProcedureCall call, List<object> args)
        {
            return "t.ResultID IN (SELECT ResultID FROM [Result] WHERE SampleID = " + ProcedureCall.Arg(call["sampleID"], args) + ") AND t.SpecID = " + ProcedureCall.Arg(call["specID"], args);
        }

        /// <summary>The spec limits of the results of the sample under the spec, with RCount.</summary>
        [Procedure("GetManyResultSpecLimitsBySampleIDAndSpecID")]
        static DataTable GetManyResultSpecLimitsBySampleIDAndSpecID(ProcedureCall call)
        {
            List<object> args = new List<object>();
            return SelectRows(call, "ResultSpecLimit", SpecLimitsOfSampleCondition(call, args), args, null, null, true);
        }

        [Procedure("DeleteResultSpecLimitsBySampleIDAndSpecID")]
        static DataTable DeleteResultSpecLimitsBySampleIDAndSpecID(ProcedureCall call)
        {
            List<object> args = new List<object>();
            call.Execute("DELETE FROM [ResultSpecLimit] WHERE " + SpecLimitsOfSampleCondition(call, args).Replace("t.", ""), args.ToArray());
            return null;
        }

        /// <summary>Each row element of the XML names a SampleID and a SpecID whose result spec limits are deleted.</summary>
        [Procedure("DeleteResultSpecLimitsBySampleIDsAndSpecIDs")]
        static DataTable DeleteResultSpecLimitsBySampleIDsAndSpecIDs(ProcedureCall call)
        {
            foreach (Dictionary<string, string> row in ProcedureCall.XmlRows((string)call["xml"]))
            {
                row.TryGetValue("SampleID", out string sampleID);
                row.TryGetValue("SpecID", out string specID);
                call.Execute("DELETE FROM [ResultSpecLimit] WHERE ResultID IN (SELECT ResultID FROM [Result] WHERE SampleID = @p0) AND SpecID = @p1", sampleID, specID);
            }
            return null;
        }

        // ---- production list ----

        /// <summary>The jobs of the location (and division) with their client, product, grade, age in days since
        /// received, counts of worksheet messages, samples and elements, and first/last client sample numbers. The
        /// list filters (clientID, productID, gradeID, statusID, labSectionID, jobTypeIDs) are comma-separated IDs;
        /// jobName and clientSampleNo match a part; the date ranges bound TargetDate (isTargetDate) and DateReceived;
        /// sortBy is "Column [ASC|DESC]". Plainest reading: every job that matches, oldest received first.</summary>
        [Procedure("GetProductionListSummary")]
        static DataTable GetProductionListSummary(ProcedureCall call)
        {
            List<object> args = new List<object>();
            List<string> where = new List<string> { "t.LocationID = " + ProcedureCall.Arg(call["locationID"], args) };
            if (call["divisionID"] != null && Schema.Has("Job", "DivisionID")) where.Add("t.DivisionID = " + ProcedureCall.Arg(call["divisionID"], args));
            if (call["jobName"] != null) where.Add("t.JobName LIKE '%' || " + ProcedureCall.Arg(call["jobName"], args) + " || '%'");
            foreach (string[] filter in new[] { new[] { "clientID", "ClientID" }, new[] { "productID", "ProductID" }, new[] { "gradeID", "GradeID" },
                new[] { "statusID", "StatusID" }, new[] { "labSectionID", "LabSectionID" }, new[] { "jobTypeIDs", "JobTypeID" } })
            {
                List<string> values = ProcedureCall.ListValues((string)call[filter[0]]);
                if (values.Count > 0 && Schema.Has("Job", filter[1])) where.Add("t.[" + filter[1] + "] IN " + ProcedureCall.In(values, args));
                else if (values.Count > 0 && Schema.Has("Job" + filter[1].Replace("ID", ""), filter[1]))
                    where.Add("t.JobID IN (SELECT JobID FROM [Job" + filter[1].Replace("ID", "") + "] WHERE [" + filter[1] + "] IN " + ProcedureCall.In(values, args) + ")");
            }
            string dateColumn = Convert.ToBoolean(call["isTargetDate"] ?? false) ? "TargetDate" : null;
            if (dateColumn != null && call["targetDateFrom"] != null) where.Add("t.TargetDate >= " + ProcedureCall.Arg(call["targetDateFrom"], args));
            if (dateColumn != null && call["targetDateTo"] != null) where.Add("t.TargetDate <= " + ProcedureCall.Arg(call["targetDateTo"], args));
            if (call["jobReceivedDateFrom"] != null) where.Add("t.DateReceived >= " + ProcedureCall.Arg(call["jobReceivedDateFrom"], args));
            if (call["jobReceivedDateTo"] != null) where.Add("t.DateReceived <= " + ProcedureCall.Arg(call["jobReceivedDateTo"], args));
            if (call["clientSampleNo"] != null)
                where.Add("t.JobID IN (SELECT JobID FROM [Sample] WHERE ClientSampleNo LIKE '%' || " + ProcedureCall.Arg(call["clientSampleNo"], args) + " || '%')");

            return ProductionListRows(call, string.Join(" AND ", where), args, (string)call["sortBy"], "t.DateReceived, t.JobID");
        }

        /// <summary>The production list rows of the jobs that match: the job's columns with its client, product and grade
        /// names, age in days since received, counts of worksheet messages, samples and elements, and first/last client
        /// sample numbers; sorted by sortBy over the job's columns and those names (Engine.SortBy), else by byDefault.</summary>
        static DataTable ProductionListRows(ProcedureCall call, string where, List<object> args, string sortBy, string byDefault)
        {
            Dictionary<string, string> extra = new Dictionary<string, string>
            {
                ["ClientName"] = LookupSql("Client", "ClientName", "ClientID", "t.ClientID"),
                ["ProductName"] = LookupSql("Product", "ProductName", "ProductID", "t.ProductID"),
                ["GradeName"] = LookupSql("Grade", "GradeName", "GradeID", "t.GradeID"),
                ["Age"] = "CAST(julianday('now', 'localtime') - julianday(t.DateReceived) AS INTEGER)",
                ["JobMessageCount"] = Schema.Has("JobWorksheetMessage", "JobID") ? "(SELECT COUNT(*) FROM [JobWorksheetMessage] m WHERE m.JobID = t.JobID)" : "0",
                ["FirstClientSampleNo"] = "(SELECT s.ClientSampleNo FROM [Sample] s WHERE s.JobID = t.JobID ORDER BY s.SampleID LIMIT 1)",
                ["LastClientSampleNo"] = "(SELECT s.ClientSampleNo FROM [Sample] s WHERE s.JobID = t.JobID ORDER BY s.SampleID DESC LIMIT 1)",
                ["JobSampleCount"] = "(SELECT COUNT(*) FROM [Sample] s WHERE s.JobID = t.JobID)",
                ["JobElementCount"] = Schema.Has("JobElement", "JobID") ? "(SELECT COUNT(*) FROM [JobElement] e WHERE e.JobID = t.JobID)" : "0",
            };
            foreach (string column in new[] { "StatusID", "DateFinished", "EstimatedDaysToFinish", "TargetDaysToFinish", "PriorityStatusID", "Flags",
                "ProductionListPriority", "SampleTypeID", "ProductID", "GradeID", "JobTypeID", "ActivatedOn", "ReceivedDateFromOMS", "TargetDate",
                "TargetDateApprovedOn", "CreatedOn", "ClientID", "DateReceived", "JobName" })
                if (!Schema.Has("Job", column)) extra[column] = "NULL";
            List<string> order = Engine.SortBy(call, "sortBy", sortBy, Schema.Get("Job"), "t.", extra.Keys.ToArray());
            return SelectRows(call, "Job", where, args, extra, order.Count == 0 ? byDefault : string.Join(", ", order));
        }

        /// <summary>The production list rows of the listed jobs (xmlIDS; fieldName names the job column, JobID when
        /// empty).</summary>
        [Procedure("GetManyProductionListByJobIDs")]
        static DataTable GetManyProductionListByJobIDs(ProcedureCall call)
        {
            List<object> args = new List<object>();
            string field = (string)call["fieldName"];
            if (string.IsNullOrEmpty(field) || !Schema.Has("Job", field)) field = "JobID";
            return ProductionListRows(call, "t.[" + field + "] IN " + ProcedureCall.In(ProcedureCall.ListValues((string)call["xmlIDS"]), args), args, null, "t.JobID");
        }

        // ---- notes, caveats, mills, name/value sets, report batch events ----

        /// <summary>The notes of the given type whose BelongsTo is one of the comma-separated list.</summary>
        [Procedure("GetSearchByBelongsToListAndNoteType")]
        static DataTable GetSearchByBelongsToListAndNoteType(ProcedureCall call)
        {
            List<object> args = new List<object>();
            string where = "t.BelongsTo IN " + ProcedureCall.In(ProcedureCall.ListValues((string)call["belongsToList"]), args);
            if (call["noteTypeID"] != null) where += " AND t.NoteTypeID = " + ProcedureCall.Arg(call["noteTypeID"], args);
            return SelectRows(call, "Note", where, args);
        }

        [Procedure("DeleteNoteByBelongsToAndNoteType")]
        static DataTable DeleteNoteByBelongsToAndNoteType(ProcedureCall call)
        {
            call.Execute("DELETE FROM [Note] WHERE BelongsTo = @p0 AND NoteTypeID = @p1", call["belongsTo"], call["noteTypeID"]);
            return null;
        }

        /// <summary>The caveats of the objects whose BelongsTo is one of the list, with the CaveatCode of the caveat.</summary>
        [Procedure("SearchObjectToCaveatByBelongsToCollection")]
        static DataTable SearchObjectToCaveatByBelongsToCollection(ProcedureCall call)
        {
            List<object> args = new List<object>();
            Dictionary<string, string> extra = new Dictionary<string, string> { ["CaveatCode"] = LookupSql("Caveat", "CaveatCode", "CaveatID", "t.CaveatID") };
            foreach (string column in new[] { "CaveatText", "JSONData" })
                if (!Schema.Has("ObjectToCaveat", column)) extra[column] = LookupSql("Caveat", column, "CaveatID", "t.CaveatID");
            return SelectRows(call, "ObjectToCaveat", "t.BelongsTo IN " + ProcedureCall.In(ProcedureCall.ListValues((string)call["belongsTos"]), args), args, extra, "t.SequenceNo, t.ObjectToCaveatID");
        }

        /// <summary>The caveats of the object (the generic many-by-IDs call carries belongsTo in fieldName) whose RecordID is
        /// one of the list (xmlIDS, or jsonIds for the JSON variant).</summary>
        [Procedure("GetManyObjectToCaveatsByBelongsToAndRecordIDs")]
        [Procedure("GetManyObjectToCaveatsByBelongsToAndJsonRecordIDs")]
        static DataTable GetManyObjectToCaveatsByBelongsToAndRecordIDs(ProcedureCall call)
        {
            List<object> args = new List<object>();
            string where = "t.BelongsTo = " + ProcedureCall.Arg(call["fieldName"], args) + " AND t.RecordID IN "
                + ProcedureCall.In(ProcedureCall.ListValues((string)(call["xmlIDS"] ?? call["jsonIds"])), args);
            Dictionary<string, string> extra = new Dictionary<string, string> { ["CaveatCode"] = LookupSql("Caveat", "CaveatCode", "CaveatID", "t.CaveatID") };
            return SelectRows(call, "ObjectToCaveat", where, args, extra, "t.SequenceNo, t.ObjectToCaveatID", true);
        }

        /// <summary>The mills used by the sample mills of the job's samples.</summary>
        [Procedure("GetMillByJobID")]
        static DataTable GetMillByJobID(ProcedureCall call)
        {
            List<object> args = new List<object>();
            return SelectRows(call, "Mill", "t.MillID IN (SELECT MillID FROM [SampleMill] WHERE SampleID IN (SELECT SampleID FROM [Sample] WHERE JobID = " + ProcedureCall.Arg(call["jobID"], args) + "))", args);
        }

        /// <summary>The details of the name/value sets of the given type.</summary>
        [Procedure("GetNameValueSetDetailByTypeID")]
        static DataTable GetNameValueSetDetailByTypeID(ProcedureCall call)
        {
            List<object> args = new List<object>();
            string column = Schema.Has("NameValueSet", "NameValueSetTypeID") ? "NameValueSetTypeID" : "TypeID";
            return SelectRows(call, "NameValueSetDetail", "t.NameValueSetID IN (SELECT NameValueSetID FROM [NameValueSet] WHERE [" + column + "] = "
                + ProcedureCall.Arg(call["nameValueSetTypeID"], args) + ")", args, null, "t.NameValueSetID, t.Sequance, t.NameValueSetDetailID");
        }

        /// <summary>Each row element of the XML is a report batch event (by ReportBatchEventID) with its new values; the
        /// updated events are returned as they now stand.</summary>
        [Procedure("UpdateReportBatchEventsXML")]
        static DataTable UpdateReportBatchEventsXML(ProcedureCall call)
        {
            List<object> keys = new List<object>();
            foreach (Dictionary<string, string> row in ProcedureCall.XmlRows((string)call["XML"]))
                if (UpdateRow(call, "ReportBatchEvent", "ReportBatchEventID", row) > 0) keys.Add(row["ReportBatchEventID"]);
            List<object> args = new List<object>();
            return SelectRows(call, "ReportBatchEvent", "t.ReportBatchEventID IN " + ProcedureCall.In(keys, args), args);
        }

        // ---- preformed headers ----

        /// <summary>The active preformed headers matching the given criteria. Plainest reading of "matching": each given
        /// (non-null) criterion that is a column of PreFormedHeader equals it; with FetchAll false only the first
        /// match (lowest PreFormedHeaderID) is returned. AssetName and FleetName come from the asset and fleet the row
        /// names.</summary>
        [Procedure("GetMatchingPreformedHeader")]
        [Procedure("GetMatchingPreformedHeaderForMMTSearch")]
        [Procedure("GetMatchingPreformedHeaderForVerifuelSearch")]
        static DataTable GetMatchingPreformedHeader(ProcedureCall call)
        {
            List<object> args = new List<object>();
            List<string> where = new List<string>();
            foreach (string name in new[] { "LocationID", "WorktypeID", "ClientID", "SiteID", "CoalTypeID", "Active", "ContractID", "ProductID", "GradeID",
                "DivisionID", "AssetID", "FleetID" })
                if (call[name] != null && Schema.Has("PreFormedHeader", name)) where.Add("t.[" + name + "] = " + ProcedureCall.Arg(call[name], args));
            Dictionary<string, string> extra = new Dictionary<string, string>();
            foreach (string[] join in new[] { new[] { "AssetName", "Asset", "AssetID" }, new[] { "FleetName", "FleetAsset", "FleetAssetID" } })
                if (!Schema.Has("PreFormedHeader", join[0])) extra[join[0]] = Schema.Has("PreFormedHeader", join[2]) ? LookupSql(join[1], join[0], join[2], "t.[" + join[2] + "]") : "NULL";
            DataTable rows = SelectRows(call, "PreFormedHeader", string.Join(" AND ", where), args, extra, "t.PreFormedHeaderID", true);
            if (call.Has("FetchAll") && !Convert.ToBoolean(call["FetchAll"] ?? false))
                while (rows.Rows.Count > 1) rows.Rows.RemoveAt(rows.Rows.Count - 1);
            return rows;
        }
    }
}
