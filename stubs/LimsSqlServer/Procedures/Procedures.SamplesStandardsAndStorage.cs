// Part of the stand-in for SQL Server holding the LIMS database (see Engine.cs): the procedures outside the naming
// conventions that the repositories call (PerformaSample, Sample, SampleMill, SampleMMT, Scheme, SchemeElement, Spec,
// Standard, StandardCRM, StandardCRMCustom, StandardCRMDefault, StandardItem, StandardRevisionToAccreditationBody,
// StandardSetDetail, StorageItem, StorageItemList, SubmissionEmailEvent, SuiteInclusionExclusion, Summary).
// The XML batches InsertAndUpdateSampleXML, DeleteAndSelectSampleXML, InsertSampleMillXML, UpdateSpecsXML,
// UpdateSubContractsXML and UpdateSampleTemplateConfigurationsXML, and GetManySamplesByJsonSampleIDs,
// GetManySampleOCMsByJsonSampleIDs, GetManySampleOPsByJsonSampleIDs, GetSamplesByManyJobIDs and
// GetStandardCertByStandardIDAndCertNo, are run by the engine's conventions.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace LimsSqlServer
{
    internal static partial class Procedures
    {
        /// <summary>Helpers of the procedures below: rows of a table, typed result tables, values of a row.</summary>
        static class TableRows
        {
            public static DataTable Rows(ProcedureCall call, string table, string where = null, params object[] args)
            {
                return call.Query("SELECT * FROM [" + table + "]" + (where == null ? "" : " WHERE " + where), args);
            }

            /// <summary>An empty table with the columns (and types) of a table of the schema.</summary>
            public static DataTable Shape(ProcedureCall call, string table) { return Rows(call, table, "0"); }

            /// <summary>The rows of a table that pass a test, in a table of the same columns.</summary>
            public static DataTable Where(DataTable table, Func<DataRow, bool> test)
            {
                DataTable result = table.Clone();
                foreach (DataRow row in table.Rows) if (test(row)) result.ImportRow(row);
                return result;
            }

            /// <summary>Adds a row; each column takes the value named like it (whatever the case), converted to its type.</summary>
            public static void Add(DataTable table, IDictionary<string, object> values)
            {
                Dictionary<string, object> byName = new Dictionary<string, object>(values, StringComparer.OrdinalIgnoreCase);
                DataRow row = table.NewRow();
                foreach (DataColumn column in table.Columns)
                {
                    object value;
                    if (byName.TryGetValue(column.ColumnName, out value) && value != null && !(value is DBNull))
                        row[column] = Schema.ToClr(value, column.DataType);
                }
                table.Rows.Add(row);
            }

            /// <summary>The values of a row by column name (null for DBNull); none for a null row.</summary>
            public static Dictionary<string, object> Values(DataRow row)
            {
                Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                if (row != null)
                    foreach (DataColumn column in row.Table.Columns) values[column.ColumnName] = row[column] is DBNull ? null : row[column];
                return values;
            }

            public static object Get(DataRow row, string column)
            {
                return row == null || !row.Table.Columns.Contains(column) || row[column] is DBNull ? null : row[column];
            }

            public static long? Long(object value) { return value == null ? null : Convert.ToInt64(value, CultureInfo.InvariantCulture); }
            public static string Text(object value) { return value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture); }
            public static DateTime? Date(object value)
            {
                if (value == null) return null;
                if (value is DateTime) return (DateTime)value;
                DateTime date;
                return DateTime.TryParse(Text(value), CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date : null;
            }
            public static bool Flag(object value) { return value != null && Convert.ToBoolean(value, CultureInfo.InvariantCulture); }

            /// <summary>The items of a list parameter (comma-separated, JSON or XML), empty for none.</summary>
            public static List<string> List(object value) { return ProcedureCall.ListValues(Text(value)); }

            /// <summary>An empty list lets every value through; otherwise the value must be one of the items.</summary>
            public static bool In(List<string> items, object value)
            {
                return items.Count == 0 || (value != null && items.Contains(Text(value).Trim(), StringComparer.OrdinalIgnoreCase));
            }

            /// <summary>A text filter: null or empty lets every value through; otherwise the value contains it.</summary>
            public static bool Contains(object filter, object value)
            {
                string text = Text(filter);
                return string.IsNullOrEmpty(text) || (value != null && Text(value).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0);
            }

            /// <summary>A key filter: null lets every value through; otherwise the two are equal.</summary>
            public static bool Same(object filter, object value)
            {
                return filter == null || (value != null && Long(filter) == Long(value));
            }

            public static Dictionary<long, DataRow> ByKey(DataTable table, string key)
            {
                Dictionary<long, DataRow> rows = new Dictionary<long, DataRow>();
                foreach (DataRow row in table.Rows) { long? id = Long(Get(row, key)); if (id != null) rows[id.Value] = row; }
                return rows;
            }

            public static DataRow Find(Dictionary<long, DataRow> rows, object key)
            {
                long? id = Long(key);
                DataRow row;
                return id != null && rows.TryGetValue(id.Value, out row) ? row : null;
            }

            /// <summary>The kind of a sample from the name of its category: Standard, CheckSTD, Check, Repeat, Split, Blank,
            /// Missing, DamPrep, DamTran, Cavity, or null for an ordinary sample.</summary>
            public static string Kind(string categoryName)
            {
                string n = new string((categoryName ?? "").ToLowerInvariant().Where(char.IsLetter).ToArray());
                if (n.Contains("cavity")) return "Cavity";
                if (n.Contains("dam") && n.Contains("prep")) return "DamPrep";
                if (n.Contains("dam") && n.Contains("tran")) return "DamTran";
                if (n.Contains("missing")) return "Missing";
                if (n.Contains("check") && (n.Contains("std") || n.Contains("standard"))) return "CheckSTD";
                if (n.Contains("check")) return "Check";
                if (n.Contains("repeat") || n.Contains("duplicate")) return "Repeat";
                if (n.Contains("split")) return "Split";
                if (n.Contains("blank")) return "Blank";
                if (n.Contains("standard") || n.Contains("std")) return "Standard";
                return null;
            }

            /// <summary>The rows of the XML parameter; XML that does not parse is a validation error on that parameter.</summary>
            public static List<Dictionary<string, string>> Xml(ProcedureCall call, string parameterName)
            {
                try { return ProcedureCall.XmlRows(Text(call[parameterName])); }
                catch (System.Xml.XmlException ex) { throw call.ValidationError(parameterName, ex.Message); }
            }

            /// <summary>Writes the rows of an XML batch into a table by key: a row whose key names a stored row updates
            /// the columns it gives, any other row is inserted. Returns the keys in the order of the rows.</summary>
            public static List<long> Save(ProcedureCall call, string table, string parameterName)
            {
                Table t = Schema.Get(table);
                List<long> keys = new List<long>();
                foreach (Dictionary<string, string> row in Xml(call, parameterName))
                {
                    string keyText;
                    long? key = row.TryGetValue(t.Key.Name, out keyText) && keyText.Length > 0 ? Long(keyText) : null;
                    if (key != null && call.Query("SELECT 1 FROM [" + t.Name + "] WHERE [" + t.Key.Name + "] = @p0", key).Rows.Count > 0)
                    {
                        List<object> args = new List<object> { key };
                        List<string> sets = new List<string>();
                        foreach (KeyValuePair<string, string> pair in row)
                        {
                            Column column = t.Find(pair.Key);
                            if (column == null || column == t.Key) continue;
                            args.Add(Engine.Convert(pair.Value.Length == 0 ? null : pair.Value, column, pair.Key));
                            sets.Add("[" + column.Name + "] = @p" + (args.Count - 1));
                        }
                        if (sets.Count > 0)
                            call.Execute("UPDATE [" + t.Name + "] SET " + string.Join(", ", sets) + " WHERE [" + t.Key.Name + "] = @p0", args.ToArray());
                        keys.Add(key.Value);
                    }
                    else keys.Add(call.Insert(t.Name, row.ToDictionary(p => p.Key, p => (object)(p.Value.Length == 0 ? null : p.Value))));
                }
                return keys;
            }
        }

        // ---- Summary and storage lists ----

        /// <summary>One row a job received between startDate and endDate (clientid: a client ID or a list of them;
        /// locationID 0 and an empty jobTypeIDs list take every location and job type), counted from its samples,
        /// results, job elements and charges. The sample columns count the samples by the kind their category's name
        /// names (standard, repeat, split, blank, check, check STD, missing, damaged in preparation or in transit,
        /// cavity); SampleBreakUp and DigestDetCount list "name:count" a category and a digest; TotalPrepWeights counts
        /// the samples with an initial mass; DeterminationNR/IS/TF count the results whose formatted entry is NR, IS or TF (the
        /// plainest reading of those codes); JobInvoice sums the totals of the job's charges.</summary>
        [Procedure("GetJobSummary")]
        static DataTable GetJobSummary(ProcedureCall call)
        {
            DateTime? start = TableRows.Date(call["startDate"]), end = TableRows.Date(call["endDate"]);
            List<string> clients = TableRows.List(call["clientid"]), jobTypes = TableRows.List(call["jobTypeIDs"]);
            long location = TableRows.Long(call["locationID"]) ?? 0;
            Dictionary<long, DataRow> categories = TableRows.ByKey(TableRows.Rows(call, "SampleCategory"), "SampleCategoryID");
            DataTable result = TableRows.Shape(call, "Summary");
            foreach (DataRow job in TableRows.Rows(call, "Job", "1 ORDER BY [JobID]").Rows)
            {
                DateTime? received = TableRows.Date(TableRows.Get(job, "DateReceived"));
                if (received == null || (start != null && received < start) || (end != null && received > end)) continue;
                if (!TableRows.In(clients, TableRows.Get(job, "ClientID")) || !TableRows.In(jobTypes, TableRows.Get(job, "JobTypeID"))) continue;
                if (location != 0 && TableRows.Long(TableRows.Get(job, "LocationID")) != location) continue;
                object jobID = job["JobID"];
                DataTable samples = TableRows.Rows(call, "Sample", "[JobID] = @p0", jobID);
                DataTable results = TableRows.Rows(call, "Result", "[JobID] = @p0", jobID);
                DataTable elements = TableRows.Rows(call, "JobElement", "[JobID] = @p0", jobID);
                DataTable charges = TableRows.Rows(call, "JobCharge", "[JobID] = @p0", jobID);
                List<string> sampleCategories = samples.Rows.Cast<DataRow>()
                    .Select(s => TableRows.Text(TableRows.Get(TableRows.Find(categories, TableRows.Get(s, "SampleCategoryID")), "SampleCategoryName")) ?? "").ToList();
                Func<string, int> kind = k => sampleCategories.Count(c => TableRows.Kind(c) == k);
                Func<string, int> entered = code => results.Rows.Cast<DataRow>()
                    .Count(r => string.Equals((TableRows.Text(TableRows.Get(r, "FormatedEntry")) ?? "").Trim(), code, StringComparison.OrdinalIgnoreCase));
                TableRows.Add(result, new Dictionary<string, object>
                {
                    { "JobId", jobID }, { "DateReceived", received }, { "DateFinished", TableRows.Get(job, "DateFinished") },
                    { "SubJob", TableRows.Get(job, "ParentJobID") != null },
                    { "PreBooked", (TableRows.Long(TableRows.Get(job, "PrebookSummaryOrder")) ?? 0) != 0 },
                    { "TotalSample", samples.Rows.Count },
                    { "TotalPrepWeights", samples.Rows.Cast<DataRow>().Count(s => TableRows.Get(s, "InitialMass") != null) },
                    { "SampleBreakUp", string.Join(", ", sampleCategories.GroupBy(c => c.Length == 0 ? "None" : c).Select(g => g.Key + ":" + g.Count())) },
                    { "StandardSamples", kind("Standard") }, { "RepeatSamples", kind("Repeat") }, { "SplitSamples", kind("Split") },
                    { "BlankSamples", kind("Blank") }, { "CheckSamples", kind("Check") }, { "CheckSTDSamples", kind("CheckSTD") },
                    { "MissingSamples", kind("Missing") }, { "DamPrepSamples", kind("DamPrep") }, { "DamTranSamples", kind("DamTran") },
                    { "CavitySamples", kind("Cavity") },
                    { "TotalElements", elements.Rows.Count },
                    { "ReportableElements", elements.Rows.Cast<DataRow>().Count(e => TableRows.Flag(TableRows.Get(e, "Reported"))) },
                    { "Determinations", results.Rows.Count },
                    { "DeterminationNR", entered("NR") }, { "DeterminationIS", entered("IS") }, { "DeterminationTF", entered("TF") },
                    { "DigestDetCount", string.Join(", ", results.Rows.Cast<DataRow>().GroupBy(r => TableRows.Text(TableRows.Get(r, "DigestCode")) ?? "")
                        .Select(g => g.Key + ":" + g.Count())) },
                    { "JobInvoice", charges.Rows.Cast<DataRow>().Sum(c => Convert.ToDecimal(TableRows.Get(c, "Total") ?? 0m, CultureInfo.InvariantCulture)) },
                    { "JobTypeID", TableRows.Get(job, "JobTypeID") }
                });
            }
            return result;
        }

        /// <summary>One row a storage movement (a sample, a sample container or a job put into a storage item), with its
        /// storage item, the sample, job and client it names, and the job's storage regime (the sample's own regime
        /// first, else the job's): days held up to the movement out of store (or now), days billable beyond the regime's
        /// free days; SampleMessageCount counts the job's worksheet messages. The filters left null take every row; names
        /// match when they contain the text given.</summary>
        [Procedure("GetStorageItemList")]
        static DataTable GetStorageItemList(ProcedureCall call)
        {
            return StorageItemList(call, false);
        }

        /// <summary>GetStorageItemList with the report's filters: storageActionIDList (the regime's action), asOfDate (in store
        /// on that date; days are counted up to it), locationID (the storage item's), fromDate/toDate (put into store
        /// between), inStorage (still in store, or taken out), storageItemStateType (the name or ID of the storage item's
        /// status), clientSampleNo (contained). returnReport: taken as "only the movements taken out of store again" when
        /// true, the plainest reading of the name; null or false takes every row.</summary>
        [Procedure("GetStorageItemListReport")]
        static DataTable GetStorageItemListReport(ProcedureCall call)
        {
            return StorageItemList(call, true);
        }

        static DataTable StorageItemList(ProcedureCall call, bool report)
        {
            Dictionary<long, DataRow> items = TableRows.ByKey(TableRows.Rows(call, "StorageItem"), "StorageItemID");
            Dictionary<long, DataRow> samples = TableRows.ByKey(TableRows.Rows(call, "Sample"), "SampleID");
            Dictionary<long, DataRow> jobs = TableRows.ByKey(TableRows.Rows(call, "Job"), "JobID");
            Dictionary<long, DataRow> clients = TableRows.ByKey(TableRows.Rows(call, "Client"), "ClientID");
            Dictionary<long, DataRow> containers = TableRows.ByKey(TableRows.Rows(call, "SampleContainer"), "SampleContainerID");
            Dictionary<long, DataRow> statuses = TableRows.ByKey(TableRows.Rows(call, "Status"), "StatusID");
            List<DataRow> regimes = TableRows.Rows(call, "JobStorageRegime").Rows.Cast<DataRow>().ToList();
            List<DataRow> messages = TableRows.Rows(call, "JobWorksheetMessage").Rows.Cast<DataRow>().ToList();
            DateTime? asOf = report ? TableRows.Date(call["asOfDate"]) : null;
            DateTime? from = report ? TableRows.Date(call["fromDate"]) : null, to = report ? TableRows.Date(call["toDate"]) : null;
            List<string> actions = report ? TableRows.List(call["storageActionIDList"]) : new List<string>();
            DataTable result = TableRows.Shape(call, "StorageItemList");
            foreach (DataRow movement in TableRows.Rows(call, "StorageMovement", "1 ORDER BY [StorageMovementID]").Rows)
            {
                DataRow item = TableRows.Find(items, TableRows.Get(movement, "StorageItemID"));
                if (item == null) continue;
                string belongsTo = (TableRows.Text(TableRows.Get(movement, "BelongsTo")) ?? "").ToLowerInvariant();
                object record = TableRows.Get(movement, "RecordID");
                DataRow container = belongsTo.Contains("container") ? TableRows.Find(containers, record) : null;
                DataRow sample = container != null ? TableRows.Find(samples, TableRows.Get(container, "SampleID"))
                    : belongsTo.Contains("sample") ? TableRows.Find(samples, record) : null;
                DataRow job = sample != null ? TableRows.Find(jobs, TableRows.Get(sample, "JobID")) : belongsTo.Contains("job") ? TableRows.Find(jobs, record) : null;
                DataRow client = TableRows.Find(clients, TableRows.Get(job, "ClientID"));
                DataRow regime = regimes.FirstOrDefault(r => sample != null && TableRows.Same(TableRows.Get(r, "SampleID") ?? -1, sample["SampleID"]))
                    ?? regimes.FirstOrDefault(r => job != null && TableRows.Get(r, "SampleID") == null && TableRows.Same(TableRows.Get(r, "JobID") ?? -1, job["JobID"]));
                DateTime? inStore = TableRows.Date(TableRows.Get(movement, "InToStore")), outOfStore = TableRows.Date(TableRows.Get(movement, "OutOfStore"));

                if (!TableRows.Same(call["jobID"], TableRows.Get(job, "JobID")) || !TableRows.Same(call["storageItemID"], item["StorageItemID"])
                    || !TableRows.Same(call["clientID"], TableRows.Get(job, "ClientID") ?? TableRows.Get(item, "ClientID"))
                    || !TableRows.Same(call["storageMaterialTypeID"], TableRows.Get(item, "StorageMaterialTypeID") ?? TableRows.Get(regime, "StorageMaterialTypeID"))
                    || !TableRows.Contains(call["jobName"], TableRows.Get(job, "JobName")) || !TableRows.Contains(call["storageItemName"], TableRows.Get(item, "StorageItemName"))
                    || !TableRows.Contains(call["clientName"], TableRows.Get(client, "ClientName")) || !TableRows.Same(call["sampleID"], TableRows.Get(sample, "SampleID")))
                    continue;
                if (report)
                {
                    if (!TableRows.In(actions, TableRows.Get(regime, "StorageActionID"))) continue;
                    if (asOf != null && (inStore == null || inStore > asOf || (outOfStore != null && outOfStore <= asOf))) continue;
                    if (!TableRows.Same(call["locationID"], TableRows.Get(item, "LocationID"))) continue;
                    if ((from != null && (inStore == null || inStore < from)) || (to != null && (inStore == null || inStore > to))) continue;
                    if (call["inStorage"] != null && TableRows.Flag(call["inStorage"]) != (outOfStore == null)) continue;
                    if (TableRows.Flag(call["returnReport"]) && outOfStore == null) continue;
                    string state = TableRows.Text(call["storageItemStateType"]);
                    if (!string.IsNullOrEmpty(state) && state != TableRows.Text(TableRows.Get(item, "StatusID"))
                        && !string.Equals(state, TableRows.Text(TableRows.Get(TableRows.Find(statuses, TableRows.Get(item, "StatusID")), "StatusName")), StringComparison.OrdinalIgnoreCase))
                        continue;
                    if (!TableRows.Contains(call["clientSampleNo"], TableRows.Get(sample, "ClientSampleNo"))) continue;
                }

                int? daysHeld = inStore == null ? null : (int)Math.Floor(((outOfStore ?? asOf ?? DateTime.Now) - inStore.Value).TotalDays);
                long freeDays = TableRows.Long(TableRows.Get(regime, "FreeDays")) ?? 0;
                Dictionary<string, object> values = TableRows.Values(item);
                values["StorageMovementID"] = movement["StorageMovementID"];
                values["BelongsTo"] = TableRows.Get(movement, "BelongsTo");
                values["RecordID"] = record;
                values["BarcodeStorageMovement"] = TableRows.Get(movement, "Barcode");
                values["PreviousStorageItemID"] = TableRows.Get(movement, "PreviousStorageItemID");
                values["StatusStorageMovementID"] = TableRows.Get(movement, "StatusID");
                values["OutOfStore"] = outOfStore;
                values["OutOfStoreBy"] = TableRows.Get(movement, "OutOfStoreBy");
                values["InToStore"] = inStore;
                values["InToStoreBy"] = TableRows.Get(movement, "InToStoreBy");
                values["Description"] = TableRows.Get(movement, "Description");
                values["FlagsStorageMovement"] = TableRows.Get(movement, "Flags");
                values["CreatedStorageMovementBy"] = TableRows.Get(movement, "CreatedBy");
                values["CreatedStorageMovementOn"] = TableRows.Get(movement, "CreatedOn");
                values["LastUpdatedStorageMovementBy"] = TableRows.Get(movement, "LastUpdatedBy");
                values["LastUpdatedStorageMovementOn"] = TableRows.Get(movement, "LastUpdatedOn");
                values["DateAction"] = outOfStore ?? inStore ?? TableRows.Date(TableRows.Get(movement, "CreatedOn"));
                values["DaysHeld"] = daysHeld;
                values["DaysBillable"] = daysHeld == null ? (long?)null : Math.Max(0, daysHeld.Value - freeDays);
                values["JobID"] = TableRows.Get(job, "JobID");
                values["JobName"] = TableRows.Get(job, "JobName");
                values["ClientOrderNo"] = TableRows.Get(job, "ClientOrderNO");
                values["ProjectNo"] = TableRows.Get(job, "Project");
                values["DateFinished"] = TableRows.Get(job, "DateFinished");
                values["SampleID"] = TableRows.Get(sample, "SampleID");
                values["ClientSampleNo"] = TableRows.Get(sample, "ClientSampleNo");
                values["SampleTypeID"] = TableRows.Get(sample, "SampleTypeID") ?? TableRows.Get(regime, "SampleTypeID");
                values["SampleCnt"] = job != null ? samples.Values.Count(s => TableRows.Same(job["JobID"], TableRows.Get(s, "JobID"))) : sample != null ? 1 : 0;
                values["SampleContainerID"] = TableRows.Get(container, "SampleContainerID");
                values["ClientID"] = TableRows.Get(job, "ClientID") ?? TableRows.Get(item, "ClientID");
                values["ClientName"] = TableRows.Get(client, "ClientName");
                values["StorageItemClientName"] = TableRows.Get(TableRows.Find(clients, TableRows.Get(item, "ClientID")), "ClientName");
                values["FreeDays"] = TableRows.Get(regime, "FreeDays");
                values["HoldDays"] = TableRows.Get(regime, "HoldDays");
                values["StorageActionID"] = TableRows.Get(regime, "StorageActionID");
                values["StorageMaterialTypeID"] = TableRows.Get(item, "StorageMaterialTypeID") ?? TableRows.Get(regime, "StorageMaterialTypeID");
                values["SampleMessageCount"] = job == null ? 0 : messages.Count(m => TableRows.Same(job["JobID"], TableRows.Get(m, "JobID")));
                values["JsrBelongsTo"] = TableRows.Get(regime, "BelongsTo");
                values["JsrRecordID"] = TableRows.Text(TableRows.Get(regime, "RecordID"));
                TableRows.Add(result, values);
            }
            return result;
        }

        // ---- Samples ----

        /// <summary>The samples whose barcode the XML lists (the SampleBarcode or Barcode of each row, else the text of
        /// each element).</summary>
        [Procedure("GetManySampleIDFromBarcodeXML")]
        static DataTable GetManySampleIDFromBarcodeXML(ProcedureCall call)
        {
            string xml = TableRows.Text(call["XML"]);
            List<string> barcodes = (xml ?? "").TrimStart().StartsWith("<") ? TableRows.Xml(call, "XML").Select(r => r.ContainsKey("SampleBarcode") ? r["SampleBarcode"] : r.ContainsKey("Barcode") ? r["Barcode"] : null)
                .Where(b => b != null).ToList() : new List<string>();
            if (barcodes.Count == 0) barcodes = ProcedureCall.ListValues(xml);
            return TableRows.Where(TableRows.Rows(call, "Sample", "1 ORDER BY [SampleID]"),
                s => barcodes.Contains(TableRows.Text(TableRows.Get(s, "SampleBarcode")) ?? "\0", StringComparer.OrdinalIgnoreCase));
        }

        /// <summary>The listed samples (sampleIds: a list of keys). With shouldCalculateRootClientSampleNum, RootClientSampleNo
        /// is the client sample number of the sample's root (its ParentSampleID followed up to a sample that has none).</summary>
        [Procedure("GetSamplesBySampleIDs")]
        static DataTable GetSamplesBySampleIDs(ProcedureCall call)
        {
            List<string> ids = TableRows.List(call["sampleIds"]);
            return SamplesWithRoot(call, s => ids.Count > 0 && TableRows.In(ids, s["SampleID"]));
        }

        /// <summary>The samples with the listed client sample numbers (clientSampleNos), with RootClientSampleNo as in
        /// GetSamplesBySampleIDs.</summary>
        [Procedure("GetSamplesByClientSampleNos")]
        static DataTable GetSamplesByClientSampleNos(ProcedureCall call)
        {
            List<string> numbers = TableRows.List(call["clientSampleNos"]);
            return SamplesWithRoot(call, s => numbers.Count > 0 && TableRows.In(numbers, TableRows.Get(s, "ClientSampleNo")));
        }

        static DataTable SamplesWithRoot(ProcedureCall call, Func<DataRow, bool> test)
        {
            DataTable all = TableRows.Rows(call, "Sample", "1 ORDER BY [SampleID]");
            Dictionary<long, DataRow> byKey = TableRows.ByKey(all, "SampleID");
            DataTable result = TableRows.Where(all, test);
            if (!TableRows.Flag(call["shouldCalculateRootClientSampleNum"])) return result;
            foreach (DataRow row in result.Rows)
            {
                DataRow root = byKey[TableRows.Long(row["SampleID"]).Value];
                for (int depth = 0; depth < 100 && TableRows.Find(byKey, TableRows.Get(root, "ParentSampleID")) != null; depth++)
                    root = TableRows.Find(byKey, root["ParentSampleID"]);
                row["RootClientSampleNo"] = TableRows.Get(root, "ClientSampleNo") ?? DBNull.Value;
            }
            return result;
        }

        /// <summary>The samples of the job, in sample sequence, for its preparation list and weighing.</summary>
        [Procedure("GetPrepLOVAndWeighingSamplesByJobID")]
        static DataTable GetPrepLOVAndWeighingSamplesByJobID(ProcedureCall call)
        {
            return TableRows.Rows(call, "Sample", "[JobID] = @p0 ORDER BY [SampleSequence], [SampleID]", call["JobID"]);
        }

        /// <summary>The samples of the job with no result of the digest (and of the listed elements, when given) carrying
        /// any of the listed result flags (a list of flag values, OR-ed; an empty list means any flag).</summary>
        [Procedure("GetSampleWithNoFlags")]
        static DataTable GetSampleWithNoFlags(ProcedureCall call)
        {
            return SamplesWithNoFlags(call, call["ElementSymbol"], false);
        }

        /// <summary>GetSampleWithNoFlags without the standards: PrepValue, when given, lists the sample categories (IDs or
        /// names, as a preparation setting holds them) that are standards; else a category whose name names a standard
        /// (or check standard) is one. The plainest reading of the two names.</summary>
        [Procedure("GetSampleWithNoFlagsAndExcludeStd")]
        static DataTable GetSampleWithNoFlagsAndExcludeStd(ProcedureCall call)
        {
            return SamplesWithNoFlags(call, call["elementSymbol"], true);
        }

        /// <summary>The samples of the job whose results of the digest carry no flag, for printing.</summary>
        [Procedure("GetSampleWithNoFlagsForPrinting")]
        static DataTable GetSampleWithNoFlagsForPrinting(ProcedureCall call)
        {
            return SamplesWithNoFlags(call, null, false);
        }

        static DataTable SamplesWithNoFlags(ProcedureCall call, object elementSymbols, bool excludeStandards)
        {
            string digest = TableRows.Text(call["DigestCode"]);
            List<string> elements = TableRows.List(elementSymbols);
            long mask = TableRows.List(call["resultflags"]).Aggregate(0L, (m, f) => { long v; return long.TryParse(f, out v) ? m | v : m; });
            HashSet<long> flagged = new HashSet<long>();
            foreach (DataRow r in TableRows.Rows(call, "Result", "[JobID] = @p0", call["JobID"]).Rows)
            {
                if (!string.IsNullOrEmpty(digest) && !string.Equals(digest, TableRows.Text(TableRows.Get(r, "DigestCode")), StringComparison.OrdinalIgnoreCase)) continue;
                if (!TableRows.In(elements, TableRows.Get(r, "ElementSymbol"))) continue;
                long flags = TableRows.Long(TableRows.Get(r, "Flags")) ?? 0;
                if (mask == 0 ? flags != 0 : (flags & mask) != 0) flagged.Add(TableRows.Long(TableRows.Get(r, "SampleID")) ?? 0);
            }
            Dictionary<long, DataRow> categories = TableRows.ByKey(TableRows.Rows(call, "SampleCategory"), "SampleCategoryID");
            List<string> standards = TableRows.List(call["PrepValue"]);
            Func<DataRow, bool> standard = s =>
            {
                DataRow category = TableRows.Find(categories, TableRows.Get(s, "SampleCategoryID"));
                string name = TableRows.Text(TableRows.Get(category, "SampleCategoryName"));
                if (standards.Count > 0) return TableRows.Get(s, "SampleCategoryID") != null && (TableRows.In(standards, TableRows.Get(s, "SampleCategoryID")) || TableRows.In(standards, name ?? "\0"));
                string kind = TableRows.Kind(name);
                return kind == "Standard" || kind == "CheckSTD";
            };
            return TableRows.Where(TableRows.Rows(call, "Sample", "[JobID] = @p0 ORDER BY [SampleSequence], [SampleID]", call["JobID"]),
                s => !flagged.Contains(TableRows.Long(s["SampleID"]) ?? 0) && !(excludeStandards && standard(s)));
        }

        /// <summary>Sets the samples of the job to the job's sample status (SampleStatusID), else to the job's status. No
        /// result set.</summary>
        [Procedure("UpdateSampleStatusForAcceptedJob")]
        static DataTable UpdateSampleStatusForAcceptedJob(ProcedureCall call)
        {
            call.Execute("UPDATE [Sample] SET [StatusID] = (SELECT COALESCE(j.[SampleStatusID], j.[StatusID]) FROM [Job] j WHERE j.[JobID] = @p0), "
                + "[LastUpdatedOn] = @p1 WHERE [JobID] = @p0", call["jobID"], DateTime.Now);
            return null;
        }

        /// <summary>Sets the final condition of the listed samples (Verifuel) from their seal: "Sealed" when the sample
        /// has a seal number and its retained seal number is the same or missing, "Seal mismatch" when the two differ,
        /// "Unsealed" when it has none; the colour green, red or amber. The plainest reading: the code says no more than
        /// the name. No result set.</summary>
        [Procedure("VF_UpdateFinalSampleCondition")]
        static DataTable VF_UpdateFinalSampleCondition(ProcedureCall call)
        {
            foreach (string id in TableRows.List(call["sampleIDs"]))
            {
                DataTable rows = TableRows.Rows(call, "Sample", "[SampleID] = @p0", TableRows.Long(id));
                if (rows.Rows.Count == 0) continue;
                string seal = TableRows.Text(TableRows.Get(rows.Rows[0], "SealNumber")), retained = TableRows.Text(TableRows.Get(rows.Rows[0], "RetainedSealNumber"));
                string condition = string.IsNullOrEmpty(seal) ? "Unsealed" : string.IsNullOrEmpty(retained) || retained == seal ? "Sealed" : "Seal mismatch";
                string colour = condition == "Sealed" ? "Green" : condition == "Unsealed" ? "Amber" : "Red";
                call.Execute("UPDATE [Sample] SET [FinalCondition] = @p1, [FinalConditionColor] = @p2 WHERE [SampleID] = @p0", TableRows.Long(id), condition, colour);
            }
            return null;
        }

        /// <summary>Sets the initial mass (and any other column given) of the samples the XML names by SampleID, and returns
        /// them.</summary>
        [Procedure("UpdateSampleInitialMassXML")]
        static DataTable UpdateSampleInitialMassXML(ProcedureCall call)
        {
            List<long> keys = TableRows.Save(call, "Sample", "XML");
            return TableRows.Where(TableRows.Rows(call, "Sample", "1 ORDER BY [SampleID]"), s => keys.Contains(TableRows.Long(s["SampleID"]) ?? 0));
        }

        /// <summary>The mill rows of the samples of the job.</summary>
        [Procedure("GetSampleMillByJobID")]
        static DataTable GetSampleMillByJobID(ProcedureCall call)
        {
            return call.Query("SELECT m.* FROM [SampleMill] m JOIN [Sample] s ON s.[SampleID] = m.[SampleID] WHERE s.[JobID] = @p0 ORDER BY m.[SampleMillID]",
                TableRows.Long(call["jobID"]));
        }

        /// <summary>The MMT rows of the samples of the job (the job ID comes as text).</summary>
        [Procedure("GetManySampleMMTsByJobID")]
        static DataTable GetManySampleMMTsByJobID(ProcedureCall call)
        {
            return call.Query("SELECT m.* FROM [SampleMMT] m JOIN [Sample] s ON s.[SampleID] = m.[SampleID] WHERE s.[JobID] = @p0 ORDER BY m.[SampleID]",
                TableRows.Long(call["JobID"]));
        }

        /// <summary>GetSampleMMTSearch: the SampleMMT rows whose sample belongs to the job jobID (read through the sample's
        /// JobID, as GetManySampleMMTsByJobID does; nothing writes a job on a SampleMMT row), whose PackageStatus contains
        /// packageStatus and whose Flags equal flags, each filter left out when null. Sorted by sortBy ("Col [ASC|DESC],
        /// ..."), paged when pageSize > 0 (pages from 1), each row with RCount.</summary>
        [Procedure("GetSampleMMTSearch")]
        static DataTable GetSampleMMTSearch(ProcedureCall call)
        {
            List<object> args = new List<object>();
            List<string> where = new List<string>();
            if (call["jobID"] != null)
                where.Add("EXISTS (SELECT 1 FROM [Sample] s WHERE s.[SampleID] = t.[SampleID] AND s.[JobID] = " + ProcedureCall.Arg(call["jobID"], args) + ")");
            if (call["packageStatus"] != null)
                where.Add("instr(lower(t.[PackageStatus]), lower(" + ProcedureCall.Arg(call["packageStatus"], args) + ")) > 0");
            if (call["flags"] != null)
                where.Add("t.[Flags] = " + ProcedureCall.Arg(call["flags"], args));
            return Engine.SearchRows(call, Schema.Get("SampleMMT"), where, args);
        }

        // ---- Scheme, scheme elements, specs ----

        /// <summary>Changes the structure of the variants of the scheme (the schemes whose ParentID is schemeID) for the listed
        /// scheme elements of the scheme: changeMethod "Add" (or Insert) copies each element into every variant that lacks
        /// its element, "Remove" (or Delete) removes the variants' elements of the same element, "Update" copies the
        /// element's settings onto them. Returns the variants with ActionRequired set to the change made.</summary>
        [Procedure("UpdateVariantStructureChange")]
        static DataTable UpdateVariantStructureChange(ProcedureCall call)
        {
            object schemeID = call["schemeID"];
            string method = (TableRows.Text(call["changeMethod"]) ?? "").Trim().ToLowerInvariant();
            string action = method.StartsWith("add") || method.StartsWith("insert") ? "Insert" : method.StartsWith("remove") || method.StartsWith("delete") ? "Delete" : "Update";
            List<string> ids = TableRows.List(call["schemeElementIDs"]);
            DataTable variants = TableRows.Rows(call, "Scheme", "[ParentID] = @p0 ORDER BY [SchemeID]", schemeID);
            DataTable elements = TableRows.Where(TableRows.Rows(call, "SchemeElement", "[SchemeID] = @p0", schemeID), e => TableRows.In(ids, e["SchemeElementID"]));
            foreach (DataRow variant in variants.Rows)
                foreach (DataRow element in elements.Rows)
                {
                    DataTable same = call.Query("SELECT * FROM [SchemeElement] WHERE [SchemeID] = @p0 AND [ElementID] IS @p1 AND [DigestCode] IS @p2",
                        variant["SchemeID"], TableRows.Get(element, "ElementID"), TableRows.Get(element, "DigestCode"));
                    Dictionary<string, object> values = TableRows.Values(element);
                    values.Remove("SchemeElementID");
                    values["SchemeID"] = variant["SchemeID"];
                    if (action == "Delete")
                        foreach (DataRow row in same.Rows) call.Execute("DELETE FROM [SchemeElement] WHERE [SchemeElementID] = @p0", row["SchemeElementID"]);
                    else if (same.Rows.Count == 0) { if (action == "Insert") call.Insert("SchemeElement", values); }
                    else if (action == "Update")
                        foreach (DataRow row in same.Rows)
                        {
                            values["SchemeElementID"] = row["SchemeElementID"];
                            call.Call("UpdateSchemeElement", values);
                        }
                }
            DataTable result = variants.Copy();
            result.Columns.Add("ActionRequired", typeof(string));
            foreach (DataRow row in result.Rows) row["ActionRequired"] = action;
            return result;
        }

        /// <summary>The scheme of the preformed header (its SchemeID) and the schemes its details name (BelongsTo "Scheme"),
        /// active or not as asked (null takes both), with the columns of the scheme's digest and RCount.</summary>
        [Procedure("GetSchemeByPreformedHeaderIDSearch")]
        static DataTable GetSchemeByPreformedHeaderIDSearch(ProcedureCall call)
        {
            object header = call["preformedHeaderID"];
            HashSet<long> ids = new HashSet<long>();
            foreach (DataRow row in TableRows.Rows(call, "PreFormedHeader", "[PreFormedHeaderID] = @p0", header).Rows)
                if (TableRows.Long(TableRows.Get(row, "SchemeID")) != null) ids.Add(TableRows.Long(row["SchemeID"]).Value);
            foreach (DataRow row in TableRows.Rows(call, "PreFormedHeaderDetail", "[PreFormedHeaderID] = @p0 AND lower([BelongsTo]) = 'scheme'", header).Rows)
                if (TableRows.Long(TableRows.Get(row, "RecordID")) != null) ids.Add(TableRows.Long(row["RecordID"]).Value);
            DataTable schemes = TableRows.Where(TableRows.Rows(call, "Scheme", "1 ORDER BY [SchemeID]"),
                s => ids.Contains(TableRows.Long(s["SchemeID"]) ?? 0) && (call["active"] == null || TableRows.Flag(TableRows.Get(s, "Active")) == TableRows.Flag(call["active"])));
            Dictionary<string, DataRow> digests = TableRows.Rows(call, "Digest").Rows.Cast<DataRow>()
                .GroupBy(d => TableRows.Text(TableRows.Get(d, "DigestCode")) ?? "").ToDictionary(g => g.Key, g => g.First(), StringComparer.OrdinalIgnoreCase);
            DataTable result = schemes.Clone();
            result.Columns.Add("RCount", typeof(int));
            foreach (DataRow scheme in schemes.Rows)
            {
                Dictionary<string, object> values = TableRows.Values(scheme);
                DataRow digest;
                if (digests.TryGetValue(TableRows.Text(TableRows.Get(scheme, "DigestCode")) ?? "", out digest))
                {
                    foreach (string column in new[] { "ReportTemplateID", "DigestName", "DigestTypeID", "SamplePerPage", "SamplePerCell", "CatchWeight",
                        "CommonName", "ASMethod", "CLTReportHeader", "BatchLink", "Description" })
                        if (values.ContainsKey(column)) values[column] = values[column] ?? TableRows.Get(digest, column);
                    foreach (string column in new[] { "Active", "Flags", "LastUpdatedOn", "LastUpdatedBy", "CreatedOn", "CreatedBy" })
                        values["Digest" + column] = TableRows.Get(digest, column);
                }
                values["RCount"] = schemes.Rows.Count;
                TableRows.Add(result, values);
            }
            return result;
        }

        /// <summary>The scheme elements of the analysis (method) code at the location (the location comes as text; null
        /// takes every location), with the name of their scheme.</summary>
        [Procedure("GetSchemeElementsByMethodCode")]
        static DataTable GetSchemeElementsByMethodCode(ProcedureCall call)
        {
            DataTable result = TableRows.Where(TableRows.Rows(call, "SchemeElement", "1 ORDER BY [SchemeElementID]"),
                e => string.Equals(TableRows.Text(TableRows.Get(e, "AnalysisCode")), TableRows.Text(call["methodName"]), StringComparison.OrdinalIgnoreCase)
                    && (string.IsNullOrEmpty(TableRows.Text(call["locationID"])) || TableRows.Same(call["locationID"], TableRows.Get(e, "LocationID"))));
            Dictionary<long, DataRow> schemes = TableRows.ByKey(TableRows.Rows(call, "Scheme"), "SchemeID");
            foreach (DataRow row in result.Rows)
                if (row["SchemeName"] is DBNull && TableRows.Get(TableRows.Find(schemes, TableRows.Get(row, "SchemeID")), "SchemeName") != null)
                    row["SchemeName"] = TableRows.Find(schemes, row["SchemeID"])["SchemeName"];
            return result;
        }

        /// <summary>The specs the listed preformed headers name through their details (BelongsTo "Spec"), active or not as
        /// asked (null takes both). Spec has no Active column: a spec counts as active when it has a status (StatusID not
        /// null or 0), the plainest reading.</summary>
        [Procedure("GetSpecByPreformedHeaderIDsSearch")]
        static DataTable GetSpecByPreformedHeaderIDsSearch(ProcedureCall call)
        {
            List<string> headers = TableRows.List(call["preformedHeaderIDs"]);
            HashSet<long> ids = new HashSet<long>(TableRows.Rows(call, "PreFormedHeaderDetail", "lower([BelongsTo]) = 'spec'").Rows.Cast<DataRow>()
                .Where(d => headers.Count > 0 && TableRows.In(headers, TableRows.Get(d, "PreFormedHeaderID")) && TableRows.Long(TableRows.Get(d, "RecordID")) != null)
                .Select(d => TableRows.Long(d["RecordID"]).Value));
            return TableRows.Where(TableRows.Rows(call, "Spec", "1 ORDER BY [SpecID]"), s => ids.Contains(TableRows.Long(s["SpecID"]) ?? 0)
                && (call["active"] == null || TableRows.Flag(call["active"]) == ((TableRows.Long(TableRows.Get(s, "StatusID")) ?? 0) != 0)));
        }

        // ---- Standards ----

        /// <summary>The standards the job uses (its JobStandard rows).</summary>
        [Procedure("GetStandardByJobID")]
        static DataTable GetStandardByJobID(ProcedureCall call)
        {
            return call.Query("SELECT * FROM [Standard] WHERE [StandardID] IN (SELECT [StandardID] FROM [JobStandard] WHERE [JobID] = @p0) ORDER BY [StandardID]",
                TableRows.Long(call["jobID"]));
        }

        /// <summary>The standards the job uses for the digest (its JobStandard rows of that digest code).</summary>
        [Procedure("GetStandardByJobIDAndDigestCode")]
        static DataTable GetStandardByJobIDAndDigestCode(ProcedureCall call)
        {
            return call.Query("SELECT * FROM [Standard] WHERE [StandardID] IN (SELECT [StandardID] FROM [JobStandard] WHERE [JobID] = @p0 "
                + "AND lower([DigestCode]) = lower(@p1)) ORDER BY [StandardID]", TableRows.Long(call["jobID"]), TableRows.Text(call["digestCode"]));
        }

        /// <summary>The listed standards, each with the name of its location.</summary>
        [Procedure("GetLocationsByStandardIDs")]
        static DataTable GetLocationsByStandardIDs(ProcedureCall call)
        {
            List<string> ids = TableRows.List(call["standardIDs"]);
            DataTable result = TableRows.Where(TableRows.Rows(call, "Standard", "1 ORDER BY [StandardID]"), s => ids.Count > 0 && TableRows.In(ids, s["StandardID"]));
            result.Columns.Add("LocationName", typeof(string));
            Dictionary<long, DataRow> locations = TableRows.ByKey(TableRows.Rows(call, "Location"), "LocationID");
            foreach (DataRow row in result.Rows) row["LocationName"] = TableRows.Get(TableRows.Find(locations, TableRows.Get(row, "LocationID")), "LocationName") ?? DBNull.Value;
            return result;
        }

        /// <summary>Removes the StandardSetDetail rows of the pair (standardSetID, standardID); none there is a concurrency
        /// error, as for the other deletes by key.</summary>
        [Procedure("DeleteStandardSetDetailExtended")]
        static DataTable DeleteStandardSetDetailExtended(ProcedureCall call)
        {
            if (call.Execute("DELETE FROM [StandardSetDetail] WHERE [StandardSetID] = @p0 AND [StandardID] = @p1", call["standardSetID"], call["standardID"]) == 0)
                throw call.ConcurrencyError("StandardSetDetail " + call["standardSetID"] + "/" + call["standardID"] + " was not found: it was deleted already or its key is wrong.");
            return null;
        }

        /// <summary>Removes every link of the scheme-to-standard revision for the division; a null division takes every
        /// division (the plainest reading).</summary>
        [Procedure("DeleteStandardRevisionToAccreditationBodyBySchemeToStandardRevisionIDAndDivision")]
        static DataTable DeleteStandardRevisionToAccreditationBodyBySchemeToStandardRevisionIDAndDivision(ProcedureCall call)
        {
            call.Execute("DELETE FROM [StandardRevisionToAccreditationBody] WHERE [SchemeToStandardRevisionID] = @p0 AND (@p1 IS NULL OR [DivisionID] = @p1)",
                call["SchemeToStandardRevisionID"], call["DivisionID"]);
            return null;
        }

        /// <summary>Saves the settings of the standards the XML names by StandardID (an unknown one is added) and returns them.</summary>
        [Procedure("ProcessManyStandardSettingsXML")]
        static DataTable ProcessManyStandardSettingsXML(ProcedureCall call)
        {
            List<long> keys = TableRows.Save(call, "Standard", "XML");
            return TableRows.Where(TableRows.Rows(call, "Standard", "1 ORDER BY [StandardID]"), s => keys.Contains(TableRows.Long(s["StandardID"]) ?? 0));
        }

        /// <summary>The StandardItem rows of a standard read as the job-ID factory reads them (StandradID is the standard).</summary>
        static DataTable StandardItems(ProcedureCall call, Func<DataRow, bool> test)
        {
            DataTable result = TableRows.Where(TableRows.Rows(call, "StandardItem", "1 ORDER BY [StandardID], [StandardOrder], [StandardItemID]"), test);
            foreach (DataRow row in result.Rows) row["StandradID"] = row["StandardID"];
            return result;
        }

        /// <summary>The items of the standards the job uses (its JobStandard rows).</summary>
        [Procedure("GetAllFromStandardItemByJobID")]
        static DataTable GetAllFromStandardItemByJobID(ProcedureCall call)
        {
            HashSet<long> standards = new HashSet<long>(TableRows.Rows(call, "JobStandard", "[JobID] = @p0", TableRows.Long(call["JobID"])).Rows.Cast<DataRow>()
                .Select(r => TableRows.Long(TableRows.Get(r, "StandardID")) ?? 0));
            return StandardItems(call, r => standards.Contains(TableRows.Long(TableRows.Get(r, "StandardID")) ?? -1));
        }

        /// <summary>The items of the listed standards for the listed elements and digests (each a list; empty takes all).</summary>
        [Procedure("GetAllFromStandardItemByElementbyDigestByStandardID")]
        static DataTable GetAllFromStandardItemByElementbyDigestByStandardID(ProcedureCall call)
        {
            List<string> elements = TableRows.List(call["elementSymbol"]), digests = TableRows.List(call["digestcode"]), standards = TableRows.List(call["standardID"]);
            return StandardItems(call, r => TableRows.In(elements, TableRows.Get(r, "ElementSymbol")) && TableRows.In(digests, TableRows.Get(r, "DigestCode"))
                && TableRows.In(standards, TableRows.Get(r, "StandardID")));
        }

        /// <summary>The items of the standard (the parameter is spelt standradID).</summary>
        [Procedure("GetStandardItemByStandradID")]
        static DataTable GetStandardItemByStandradID(ProcedureCall call)
        {
            return StandardItems(call, r => TableRows.Same(call["standradID"] ?? -1, TableRows.Get(r, "StandardID")));
        }

        /// <summary>The StandardCRM rows that pass the list filters given (each a list; empty takes all), with OXIDEFACTOR
        /// (the stored oxide factor) for the readers that ask for it.</summary>
        static DataTable StandardCRMs(ProcedureCall call, object elements, object digests, object standards, object locations)
        {
            List<string> e = TableRows.List(elements), d = TableRows.List(digests), s = TableRows.List(standards), l = TableRows.List(locations);
            return TableRows.Where(TableRows.Rows(call, "StandardCRM", "1 ORDER BY [StandardID], [StandardCRMID]"),
                r => TableRows.In(e, TableRows.Get(r, "ElementSymbol")) && TableRows.In(d, TableRows.Get(r, "DigestCode")) && TableRows.In(s, TableRows.Get(r, "StandardID"))
                    && TableRows.In(l, TableRows.Get(r, "LocationID")));
        }

        [Procedure("GetStandardCRMByElementbyDigestByStandardID")]
        static DataTable GetStandardCRMByElementbyDigestByStandardID(ProcedureCall call)
        {
            return StandardCRMs(call, call["elementSymbol"], call["digestcode"], call["standardID"], call["locationID"]);
        }

        [Procedure("GetStandardCRMByDigestByStandardID")]
        static DataTable GetStandardCRMByDigestByStandardID(ProcedureCall call)
        {
            return StandardCRMs(call, null, call["digestcode"], call["standardID"], call["locationID"]);
        }

        [Procedure("GetStandardCRMByManyDigest")]
        static DataTable GetStandardCRMByManyDigest(ProcedureCall call)
        {
            return StandardCRMs(call, null, call["digestcode"], null, call["locationID"]);
        }

        /// <summary>The certified values of the element (a list) at the location: one row a StandardCRM row, with
        /// HasCertified telling whether a certified value is stored and oxfactor the stored oxide factor.</summary>
        [Procedure("GetStandardCRMByElement")]
        static DataTable GetStandardCRMByElement(ProcedureCall call)
        {
            return StandardCRMCustom(call, StandardCRMs(call, call["element"], null, null, call["locationID"]));
        }

        static DataTable StandardCRMCustom(ProcedureCall call, DataTable crms)
        {
            DataTable result = TableRows.Shape(call, "StandardCRMCustom");
            foreach (string column in new[] { "standardid", "certifiedValueUnitId", "NominalValueUnitId", "UncertifiedValueUnitId", "oxfactor", "SignificantFigure" })
                if (!result.Columns.Contains(column)) result.Columns.Add(column, column == "oxfactor" ? typeof(string) : typeof(int));
            if (!result.Columns.Contains("digestcode")) result.Columns.Add("digestcode", typeof(string));
            foreach (DataRow row in crms.Rows)
            {
                Dictionary<string, object> values = TableRows.Values(row);
                values["certifiedValueUnitId"] = values["CertifiedValueUnitID"];
                values["NominalValueUnitId"] = TableRows.Get(row, "NominalValueUnitId") ?? TableRows.Get(row, "NominalValueUnit");
                values["UncertifiedValueUnitId"] = values["UnCertifiedValueUnitID"];
                values["oxfactor"] = TableRows.Get(row, "OXIDEFACTOR") ?? TableRows.Get(row, "oxfactor");
                values["HasCertified"] = TableRows.Get(row, "CertifiedValue") != null;
                values["SigFigure"] = values["SignificantFigure"];
                TableRows.Add(result, values);
            }
            return result;
        }

        /// <summary>The certified values of the standard for the element (a list; empty takes all) at the location, in the
        /// shape of GetStandardCRMByElement.</summary>
        [Procedure("GetStandardCRMByStandardId")]
        static DataTable GetStandardCRMByStandardId(ProcedureCall call)
        {
            return StandardCRMCustom(call, StandardCRMs(call, call["element"], null, call["standardId"], call["locationID"]));
        }

        /// <summary>The default CRM values of the listed elements for the listed standards (each a list; empty takes all).</summary>
        [Procedure("StandardCRMDefaultByElementbyStandardID")]
        static DataTable StandardCRMDefaultByElementbyStandardID(ProcedureCall call)
        {
            List<string> elements = TableRows.List(call["elementSymbol"]), standards = TableRows.List(call["standardID"]);
            return TableRows.Where(TableRows.Rows(call, "StandardCRMDefault", "1 ORDER BY [StandardCRMDefaultID]"),
                r => TableRows.In(elements, TableRows.Get(r, "ElementSymbol")) && TableRows.In(standards, TableRows.Get(r, "StandardID")));
        }

        // ---- Storage items, submission e-mails, suites ----

        /// <summary>The storage items holding (by a storage movement still in store) a sample of the job or the job itself;
        /// with a scheme given, only when the job's scheme is that one.</summary>
        [Procedure("GetStorageItemByJobIDAndSchemeID")]
        static DataTable GetStorageItemByJobIDAndSchemeID(ProcedureCall call)
        {
            return StorageItemsHolding(call, null, TableRows.Long(call["jobID"]));
        }

        /// <summary>The storage items with the barcode (their own, or that of a movement into them); with a scheme given,
        /// only those holding a sample of a job of that scheme.</summary>
        [Procedure("GetStorageItemByBarCodeAndSchemeID")]
        static DataTable GetStorageItemByBarCodeAndSchemeID(ProcedureCall call)
        {
            return StorageItemsHolding(call, TableRows.Text(call["barCode"]) ?? "", null);
        }

        static DataTable StorageItemsHolding(ProcedureCall call, string barcode, long? jobID)
        {
            long? scheme = string.IsNullOrEmpty(TableRows.Text(call["schemeID"])) ? null : TableRows.Long(call["schemeID"]);
            Dictionary<long, DataRow> samples = TableRows.ByKey(TableRows.Rows(call, "Sample"), "SampleID");
            Dictionary<long, DataRow> jobs = TableRows.ByKey(TableRows.Rows(call, "Job"), "JobID");
            Dictionary<long, DataRow> containers = TableRows.ByKey(TableRows.Rows(call, "SampleContainer"), "SampleContainerID");
            Dictionary<long, List<DataRow>> heldJobs = new Dictionary<long, List<DataRow>>();
            Dictionary<long, List<string>> barcodes = new Dictionary<long, List<string>>();
            foreach (DataRow movement in TableRows.Rows(call, "StorageMovement").Rows)
            {
                long item = TableRows.Long(TableRows.Get(movement, "StorageItemID")) ?? 0;
                if (!barcodes.ContainsKey(item)) { barcodes[item] = new List<string>(); heldJobs[item] = new List<DataRow>(); }
                barcodes[item].Add(TableRows.Text(TableRows.Get(movement, "Barcode")));
                if (TableRows.Get(movement, "OutOfStore") != null) continue;
                string belongsTo = (TableRows.Text(TableRows.Get(movement, "BelongsTo")) ?? "").ToLowerInvariant();
                object record = TableRows.Get(movement, "RecordID");
                DataRow sample = belongsTo.Contains("container") ? TableRows.Find(samples, TableRows.Get(TableRows.Find(containers, record), "SampleID"))
                    : belongsTo.Contains("sample") ? TableRows.Find(samples, record) : null;
                DataRow job = sample != null ? TableRows.Find(jobs, TableRows.Get(sample, "JobID")) : belongsTo.Contains("job") ? TableRows.Find(jobs, record) : null;
                if (job != null) heldJobs[item].Add(job);
            }
            return TableRows.Where(TableRows.Rows(call, "StorageItem", "1 ORDER BY [StorageItemID]"), i =>
            {
                long id = TableRows.Long(i["StorageItemID"]) ?? 0;
                List<DataRow> held = heldJobs.ContainsKey(id) ? heldJobs[id] : new List<DataRow>();
                if (barcode != null && !string.Equals(TableRows.Text(TableRows.Get(i, "Barcode")), barcode, StringComparison.OrdinalIgnoreCase)
                    && !(barcodes.ContainsKey(id) && barcodes[id].Contains(barcode, StringComparer.OrdinalIgnoreCase))) return false;
                if (jobID != null) held = held.Where(j => TableRows.Same(jobID, j["JobID"])).ToList();
                if (scheme != null) held = held.Where(j => TableRows.Same(scheme, TableRows.Get(j, "SchemeID"))).ToList();
                return (jobID == null && scheme == null) || held.Count > 0;
            });
        }

        /// <summary>The events of the submission e-mail: those whose attachment (SubmissionEmailEventAttachmentID) is one of
        /// the e-mail's attachments.</summary>
        [Procedure("GetSubmissionEmailEventsBySubmissionEmailID")]
        static DataTable GetSubmissionEmailEventsBySubmissionEmailID(ProcedureCall call)
        {
            return call.Query("SELECT * FROM [SubmissionEmailEvent] WHERE [SubmissionEmailEventAttachmentID] IN (SELECT [SubmissionEmailAttachmentID] "
                + "FROM [SubmissionEmailAttachment] WHERE [SubmissionEmailID] = @p0) ORDER BY [SubmissionEmailEventID]", call["submissionEmailID"]);
        }

        /// <summary>Deletes the suite inclusion/exclusion rows whose keys IDs lists, inserts the rows of the XML, and returns
        /// the inserted rows.</summary>
        [Procedure("DeleteAndInsertSuiteSelectionFactory")]
        static DataTable DeleteAndInsertSuiteSelectionFactory(ProcedureCall call)
        {
            List<Dictionary<string, string>> rows = TableRows.Xml(call, "XML");
            foreach (string id in TableRows.List(call["IDs"]))
                call.Execute("DELETE FROM [SuiteInclusionExclusion] WHERE [SuiteInclusionExclusionID] = @p0", TableRows.Long(id));
            List<long> keys = rows
                .Select(row => call.Insert("SuiteInclusionExclusion", row.Where(p => !p.Key.Equals("SuiteInclusionExclusionID", StringComparison.OrdinalIgnoreCase))
                    .ToDictionary(p => p.Key, p => (object)(p.Value.Length == 0 ? null : p.Value)))).ToList();
            return TableRows.Where(TableRows.Rows(call, "SuiteInclusionExclusion", "1 ORDER BY [SuiteInclusionExclusionID]"),
                r => keys.Contains(TableRows.Long(r["SuiteInclusionExclusionID"]) ?? 0));
        }

        /// <summary>GetPerformaSampleSearch: performa samples of performaID whose SampleName (the column the insert writes and
        /// the search reads) contains performaSampleName; active and locationID are read as those of the sample's Performa,
        /// since a performa sample has neither. Sorted by sortBy ("Col [ASC|DESC], ..."), paged when pageSize > 0 (pages
        /// from 1), each row with RCount.</summary>
        [Procedure("GetPerformaSampleSearch")]
        static DataTable GetPerformaSampleSearch(ProcedureCall call)
        {
            List<object> args = new List<object>();
            List<string> where = new List<string>();
            if (call["performaID"] != null)
                where.Add("t.PerformaID = " + ProcedureCall.Arg(call["performaID"], args));
            if (call["performaSampleName"] != null)
                where.Add("instr(lower(t.SampleName), lower(" + ProcedureCall.Arg(call["performaSampleName"], args) + ")) > 0");
            foreach (string name in new[] { "Active", "LocationID" }) // inputs active and locationID
                if (call[name] != null)
                    where.Add("EXISTS (SELECT 1 FROM [Performa] p WHERE p.PerformaID = t.PerformaID AND p.[" + name + "] = " + ProcedureCall.Arg(call[name], args) + ")");
            return Engine.SearchRows(call, Schema.Get("PerformaSample"), where, args);
        }
    }
}
