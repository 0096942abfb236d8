// Part of the stand-in for SQL Server holding the LIMS database (see Engine.cs): the procedures written by hand for
// the job locks, summaries and priority lists, the JSON queries and the other procedures of the Job*, Json* and
// LegacyQCSample* repositories that follow no naming convention.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;

namespace LimsSqlServer
{
    internal static partial class Procedures
    {
        // ---- Locks ----

        /// <summary>Locks the job (IsLocked, LockedBy, LockedOn; a null LockedOn is now) and writes its audit: one Audit
        /// row for the job and location, one AuditDetail row of the audit type. No such job: 50000 state 1 on JobID.</summary>
        [Procedure("LockJobWithAudit")]
        static DataTable LockJobWithAudit(ProcedureCall call)
        {
            LockJob(call);
            return null;
        }

        /// <summary>Locks the job as LockJobWithAudit does when TobeLocked, then returns the job with the names of the
        /// rows its IDs point to.</summary>
        [Procedure("GetAndLockJobWithDetail")]
        static DataTable GetAndLockJobWithDetail(ProcedureCall call)
        {
            if (call["TobeLocked"] != null && Convert.ToBoolean(call["TobeLocked"], CultureInfo.InvariantCulture)) LockJob(call);
            DataTable job = call.Query("SELECT * FROM [Job] WHERE [JobID] = @p0", ToLong(call["JobID"]));
            FillLookup(call, job, "ClientName", "Client", "ClientID", "ClientID", "ClientName");
            FillLookup(call, job, "SiteName", "Site", "SiteID", "SiteID", "SiteName");
            FillLookup(call, job, "ContractNumber", "Contract", "ContractID", "ContractID", "ContractNumber");
            FillLookup(call, job, "ContractDescription", "Contract", "ContractID", "ContractID", "Description");
            FillLookup(call, job, "CoalTypeName", "CoalType", "CoalTypeID", "CoalTypeID", "CoalTypeName");
            FillLookup(call, job, "ExportCoalTypeName", "CoalType", "CoalTypeID", "ExportCoalTypeID", "CoalTypeName");
            FillLookup(call, job, "BerthName", "Berth", "BerthID", "BerthID", "BerthName");
            FillLookup(call, job, "LoadPortName", "LoadPort", "LoadPortID", "LoadPortID", "LoadPortName");
            FillLookup(call, job, "LoadPortDescription", "LoadPort", "LoadPortID", "LoadPortID", "LoadPortDescription");
            FillLookup(call, job, "BuyerName", "Buyer", "BuyerID", "BuyerID", "BuyerName");
            // ClientAddress: the address lines of the row ClientAddressID names, joined with ", ".
            string[] parts = { "AddressLine1", "AddressLine2", "AddressLine3", "City", "State", "PostalCode", "Country" };
            EnsureColumn(job, "ClientAddress", typeof(string));
            foreach (DataRow row in job.Rows)
            {
                if (row.Table.Columns.Contains("ClientAddressID") && !(row["ClientAddressID"] is DBNull) && TableOrNull("Address") != null)
                {
                    DataTable address = call.Query("SELECT * FROM [Address] WHERE [AddressID] = @p0", row["ClientAddressID"]);
                    if (address.Rows.Count > 0)
                        row["ClientAddress"] = string.Join(", ", parts.Where(p => address.Columns.Contains(p) && !(address.Rows[0][p] is DBNull)
                            && address.Rows[0][p].ToString().Length > 0).Select(p => address.Rows[0][p].ToString()));
                }
            }
            return job;
        }

        static void LockJob(ProcedureCall call)
        {
            long jobID = ToLong(call["JobID"]);
            string lockedBy = call["LockedBy"] as string;
            DateTime when = call["LockedOn"] == null ? DateTime.Now : Convert.ToDateTime(call["LockedOn"], CultureInfo.InvariantCulture);
            string set = "[LockedBy] = @p0, [LockedOn] = @p1" + (Schema.Has("Job", "IsLocked") ? ", [IsLocked] = 1" : "");
            if (call.Execute("UPDATE [Job] SET " + set + " WHERE [JobID] = @p2", lockedBy, when, jobID) == 0)
                throw call.ValidationError("JobID", "Job " + jobID + " does not exist.");
            long auditID = call.Insert("Audit", new Dictionary<string, object>
            {
                { "JobID", jobID }, { "LocationID", call["CurrentLocationID"] }, { "AuditDescription", call["AuditDescription"] },
                { "BelongsTo", "Job" }, { "CreatedBy", lockedBy }, { "CreatedOn", when },
            });
            call.Insert("AuditDetail", new Dictionary<string, object>
            {
                { "AuditID", auditID }, { "AuditTypeID", call["AuditTypeID"] }, { "Description", call["AuditDetailDescription"] },
                { "CreatedBy", lockedBy }, { "CreatedOn", when },
            });
        }

        // ---- Summaries ----

        /// <summary>The jobs of the status (and of the client, location and priority when given), each with its count
        /// of samples (TotalSamples) and of worksheet messages (TotalMessage). The priority is matched against the
        /// job's PriorityStatusID, the plainest reading of a "priority" filter on jobs.</summary>
        [Procedure("GetJobSummaryByStatus")]
        static DataTable GetJobSummaryByStatus(ProcedureCall call)
        {
            List<object> args = new List<object> { call["statusID"] };
            string where = "[StatusID] = @p0";
            if (call["clientID"] != null) { args.Add(call["clientID"]); where += " AND [ClientID] = @p" + (args.Count - 1); }
            if (call["locationID"] != null) { args.Add(call["locationID"]); where += " AND [LocationID] = @p" + (args.Count - 1); }
            if (!string.IsNullOrEmpty(call["priority"] as string) && Schema.Has("Job", "PriorityStatusID"))
            { args.Add(call["priority"]); where += " AND CAST([PriorityStatusID] AS TEXT) = @p" + (args.Count - 1); }
            DataTable jobs = call.Query("SELECT * FROM [Job] WHERE " + where + " ORDER BY [JobID]", args.ToArray());
            FillCount(call, jobs, "TotalSamples", "Sample");
            FillCount(call, jobs, "TotalMessage", "JobWorksheetMessage");
            return jobs;
        }

        /// <summary>The ten jobs with the most samples, most first. The widget user's key selects nothing in the tables
        /// (the filters kept for a widget user carry no rule the code gives), so the list is over all jobs.</summary>
        [Procedure("WIDGET_GetTopJobsWithMostSamples")]
        static DataTable GetTopJobsWithMostSamples(ProcedureCall call)
        {
            return Retype(call.Query("SELECT j.[JobID], j.[JobName], COUNT(*) AS SamplesCount FROM [Job] j JOIN [Sample] s ON s.[JobID] = j.[JobID]"
                + " GROUP BY j.[JobID], j.[JobName] ORDER BY SamplesCount DESC, j.[JobID] LIMIT 10"),
                "JobID", typeof(long), "SamplesCount", typeof(int));
        }

        /// <summary>Per job digest of the location and analysis code of its results: results with an entry (IN) and
        /// without (NOTIN), results with a catch weight and without, the same for check results (those against a
        /// standard, StandardID set), the latest update, the count of determinations and the digest's stage. Jobs come
        /// in production-list priority order (the plainest reading of "priority": all digests, priority first).</summary>
        [Procedure("GetPriorityDigestCounts")]
        static DataTable GetPriorityDigestCounts(ProcedureCall call)
        {
            string sum = "SUM(CASE WHEN r.[StandardID] IS {0} AND r.[{1}] IS {2} THEN 1 ELSE 0 END) AS {3}";
            string[] counts =
            {
                string.Format(sum, "NULL", "Entry", "NOT NULL", "ResultsIN"), string.Format(sum, "NULL", "Entry", "NULL", "ResultsNOTIN"),
                string.Format(sum, "NULL", "CatchWeight", "NOT NULL", "WeightsIN"), string.Format(sum, "NULL", "CatchWeight", "NULL", "WeightsNOTIN"),
                string.Format(sum, "NOT NULL", "Entry", "NOT NULL", "CheckResultsIN"), string.Format(sum, "NOT NULL", "Entry", "NULL", "CheckResultsNOTIN"),
                string.Format(sum, "NOT NULL", "CatchWeight", "NOT NULL", "CheckWeightsIN"), string.Format(sum, "NOT NULL", "CatchWeight", "NULL", "CheckWeightsNOTIN"),
            };
            DataTable table = call.Query("SELECT d.[JobID], d.[DigestCode], COALESCE(r.[AnalysisCode], '') AS AnalysisCode, " + string.Join(", ", counts)
                + ", COALESCE(MAX(COALESCE(r.[LastUpdatedOn], r.[CreatedOn])), d.[LastUpdatedOn], d.[CreatedOn]) AS UpdatedOn, COUNT(*) AS Determin,"
                + " COALESCE(d.[Stage], 0) AS Stage FROM [JobDigest] d JOIN [Job] j ON j.[JobID] = d.[JobID]"
                + " JOIN [Result] r ON r.[JobID] = d.[JobID] AND r.[DigestCode] = d.[DigestCode]"
                + " WHERE COALESCE(d.[LocationID], j.[LocationID]) = @p0"
                + " GROUP BY d.[JobDigestID], d.[JobID], d.[DigestCode], r.[AnalysisCode], d.[Stage]"
                + " ORDER BY j.[ProductionListPriority] IS NULL, j.[ProductionListPriority], d.[JobID], d.[DigestCode], r.[AnalysisCode]", call["locationID"]);
            return Retype(table, "JobID", typeof(long), "UpdatedOn", typeof(DateTime), "ResultsIN", typeof(int), "ResultsNOTIN", typeof(int),
                "WeightsIN", typeof(int), "WeightsNOTIN", typeof(int), "CheckResultsIN", typeof(int), "CheckResultsNOTIN", typeof(int),
                "CheckWeightsIN", typeof(int), "CheckWeightsNOTIN", typeof(int), "Determin", typeof(int), "Stage", typeof(int));
        }

        /// <summary>The analysis codes of the job elements of the location, one row a job and code, in production-list
        /// priority order (the plainest reading: every job of the location, priority first).</summary>
        [Procedure("GetPriorityJobElements")]
        static DataTable GetPriorityJobElements(ProcedureCall call)
        {
            return Retype(call.Query("SELECT e.[AnalysisCode], e.[JobID], e.[LocationID] FROM [JobElement] e JOIN [Job] j ON j.[JobID] = e.[JobID]"
                + " WHERE e.[LocationID] = @p0 AND e.[AnalysisCode] IS NOT NULL GROUP BY e.[JobID], e.[AnalysisCode], e.[LocationID]"
                + " ORDER BY MIN(j.[ProductionListPriority]) IS NULL, MIN(j.[ProductionListPriority]), e.[JobID], e.[AnalysisCode]", call["locationID"]),
                "JobID", typeof(long), "LocationID", typeof(int));
        }

        /// <summary>The tracking workflows whose analysis location is the location, each with its tracking process's
        /// name and its current (latest) detail row with that status's name, in production-list priority order.</summary>
        [Procedure("GetPriorityJobTracking")]
        static DataTable GetPriorityJobTracking(ProcedureCall call)
        {
            return Retype(call.Query("SELECT w.[JobID], COALESCE(p.[TrackingProcessName], '') AS TrackingProcessName, COALESCE(w.[ConnectingString], '')"
                + " AS ConnectingString, w.[AnalysisLocationID], w.[TrackingProcessID], d.[JobTrackingWorkflowDetailID] AS CurrentJobTrackingWorkflowDetailID,"
                + " d.[StatusID], COALESCE(s.[StatusName], '') AS StatusName, COALESCE(d.[UpdatedBy], '') AS UpdatedBy, d.[UpdatedOn]"
                + " FROM [JobTrackingWorkflow] w JOIN [Job] j ON j.[JobID] = w.[JobID]"
                + " JOIN [JobTrackingWorkflowDetail] d ON d.[JobTrackingWorkflowDetailID] = (SELECT MAX(x.[JobTrackingWorkflowDetailID])"
                + " FROM [JobTrackingWorkflowDetail] x WHERE x.[JobTrackingWorkflowID] = w.[JobTrackingWorkflowID])"
                + " LEFT JOIN [TrackingProcess] p ON p.[TrackingProcessID] = w.[TrackingProcessID] LEFT JOIN [Status] s ON s.[StatusID] = d.[StatusID]"
                + " WHERE w.[AnalysisLocationID] = @p0 ORDER BY j.[ProductionListPriority] IS NULL, j.[ProductionListPriority], w.[JobID], w.[Sequence]",
                call["locationID"]), "JobID", typeof(long), "AnalysisLocationID", typeof(int), "TrackingProcessID", typeof(int),
                "CurrentJobTrackingWorkflowDetailID", typeof(int), "StatusID", typeof(int), "UpdatedOn", typeof(DateTime));
        }

        /// <summary>Sets the stage of one job digest; no such digest: 50000 state 2.</summary>
        [Procedure("UpdateJobDigestStage")]
        static DataTable UpdateJobDigestStage(ProcedureCall call)
        {
            if (call.Execute("UPDATE [JobDigest] SET [Stage] = @p0 WHERE [JobDigestID] = @p1", call["stage"], call["jobDigestID"]) == 0)
                throw call.ConcurrencyError("JobDigest " + call["jobDigestID"] + " was not found.");
            return null;
        }

        /// <summary>Inserts every row of the XML into JobStorageRegime and returns them as stored.</summary>
        [Procedure("InsertManyJobStorageRegime")]
        static DataTable InsertManyJobStorageRegime(ProcedureCall call)
        {
            return call.Call("InsertManyJobStorageRegimeXML", new Dictionary<string, object> { { "XML", call["XML"] } });
        }

        // ---- JSON ----
        // GetSearchByJson takes one JSON object: {"table": "Job", "where": {"StatusID": 3, ...}, "columns": ["JobID", ...],
        // "sortBy": "JobID DESC, ...", "top": 10}; only "table" is needed. GetGenericSearchByJson takes the table as its
        // queryMode and the "where" object as its queryData. Filters are equalities (null matches NULL). Both answer as
        // SQL Server's FOR JSON does: the rows as one JSON array, cut into rows of at most 2033 characters in one column.

        [Procedure("GetSearchByJson")]
        static DataTable GetSearchByJson(ProcedureCall call)
        {
            JsonElement query = ParseJson(call, "queryString", call["queryString"] as string);
            if (query.ValueKind != JsonValueKind.Object) throw call.ValidationError("queryString", "A JSON object is expected.");
            return JsonSearch(call, "queryString", PropertyOf(query, "table"), PropertyOf(query, "where"), PropertyOf(query, "columns"),
                PropertyOf(query, "sortBy"), PropertyOf(query, "top"));
        }

        [Procedure("GetGenericSearchByJson")]
        static DataTable GetGenericSearchByJson(ProcedureCall call)
        {
            JsonElement where = ParseJson(call, "queryData", string.IsNullOrWhiteSpace(call["queryData"] as string) ? "{}" : (string)call["queryData"]);
            JsonElement table = JsonDocument.Parse(JsonSerializer.Serialize(call["queryMode"] as string)).RootElement;
            return JsonSearch(call, "queryMode", table, where, default(JsonElement), default(JsonElement), default(JsonElement));
        }

        /// <summary>Runs the procedure that queryMode names with the parameters of the JSON object queryData, and returns
        /// its rows as JSON (an empty array when it returns none), the plainest reading of "execute query by JSON".</summary>
        [Procedure("ExecuteQueryByJson")]
        static DataTable ExecuteQueryByJson(ProcedureCall call)
        {
            string mode = call["queryMode"] as string;
            if (string.IsNullOrWhiteSpace(mode) || Engine.SameName(mode, "ExecuteQueryByJson")) throw call.ValidationError("queryMode", "A procedure name is expected.");
            JsonElement data = ParseJson(call, "queryData", string.IsNullOrWhiteSpace(call["queryData"] as string) ? "{}" : (string)call["queryData"]);
            if (data.ValueKind != JsonValueKind.Object) throw call.ValidationError("queryData", "A JSON object is expected.");
            Dictionary<string, object> parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (JsonProperty property in data.EnumerateObject()) parameters[property.Name] = ClrValueOf(property.Value);
            return ForJson(call.Call(mode, parameters));
        }

        static DataTable JsonSearch(ProcedureCall call, string parameter, JsonElement tableName, JsonElement where, JsonElement columns, JsonElement sortBy, JsonElement top)
        {
            Table table = tableName.ValueKind == JsonValueKind.String ? TableOrNull(tableName.GetString()) : null;
            if (table == null) throw call.ValidationError(parameter, "No table '" + (tableName.ValueKind == JsonValueKind.Undefined ? "" : tableName.ToString()) + "'.");
            List<object> args = new List<object>();
            List<string> conditions = new List<string>();
            if (where.ValueKind == JsonValueKind.Object)
                foreach (JsonProperty property in where.EnumerateObject())
                {
                    Column column = ColumnOf(call, parameter, table, property.Name);
                    object value = ClrValueOf(property.Value);
                    if (value == null) { conditions.Add("[" + column.Name + "] IS NULL"); continue; }
                    args.Add(Engine.Convert(value, column, property.Name));
                    conditions.Add("[" + column.Name + "] = @p" + (args.Count - 1));
                }
            string select = columns.ValueKind == JsonValueKind.Array && columns.GetArrayLength() > 0
                ? string.Join(", ", columns.EnumerateArray().Select(c => "[" + ColumnOf(call, parameter, table, c.ToString()).Name + "]")) : "*";
            List<string> order = Engine.SortBy(call, "sortBy", sortBy.ValueKind == JsonValueKind.String ? sortBy.GetString() : null, table, "");
            order.Add(table.Key != null ? "[" + table.Key.Name + "]" : "rowid");
            string sql = "SELECT " + select + " FROM [" + table.Name + "]" + (conditions.Count > 0 ? " WHERE " + string.Join(" AND ", conditions) : "")
                + " ORDER BY " + string.Join(", ", order) + (top.ValueKind == JsonValueKind.Number ? " LIMIT " + ProcedureCall.Arg(top.GetInt32(), args) : "");
            return ForJson(call.Query(sql, args.ToArray()));
        }

        static Column ColumnOf(ProcedureCall call, string parameter, Table table, string name)
        {
            Column column = table.Find(name);
            if (column == null) throw call.ValidationError(parameter, "No column '" + name + "' in " + table.Name + ".");
            return column;
        }

        static JsonElement ParseJson(ProcedureCall call, string parameter, string text)
        {
            try { return JsonDocument.Parse(text ?? "").RootElement; }
            catch (JsonException ex) { throw call.ValidationError(parameter, ex.Message); }
        }

        static JsonElement PropertyOf(JsonElement element, string name)
        {
            foreach (JsonProperty property in element.EnumerateObject())
                if (property.Name.Equals(name, StringComparison.OrdinalIgnoreCase)) return property.Value;
            return default(JsonElement);
        }

        static object ClrValueOf(JsonElement value)
        {
            switch (value.ValueKind)
            {
                case JsonValueKind.Null: case JsonValueKind.Undefined: return null;
                case JsonValueKind.True: return true;
                case JsonValueKind.False: return false;
                case JsonValueKind.Number: return value.TryGetInt64(out long whole) ? (object)whole : value.GetDecimal();
                case JsonValueKind.String: return value.GetString();
                default: return value.GetRawText();
            }
        }

        /// <summary>The rows as one JSON array of objects (NULL columns left out, as FOR JSON does), in chunks of 2033
        /// characters, one a row.</summary>
        static DataTable ForJson(DataTable rows)
        {
            MemoryStream stream = new MemoryStream();
            using (Utf8JsonWriter writer = new Utf8JsonWriter(stream))
            {
                writer.WriteStartArray();
                if (rows != null)
                    foreach (DataRow row in rows.Rows)
                    {
                        writer.WriteStartObject();
                        foreach (DataColumn column in rows.Columns)
                        {
                            object value = row[column];
                            if (value is DBNull) continue;
                            if (value is bool flag) writer.WriteBoolean(column.ColumnName, flag);
                            else if (value is DateTime date) writer.WriteString(column.ColumnName, date.ToString("yyyy-MM-ddTHH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture));
                            else if (value is string || value is Guid || value is byte[]) writer.WriteString(column.ColumnName, value is byte[] bytes ? Convert.ToBase64String(bytes) : value.ToString());
                            else writer.WriteNumber(column.ColumnName, Convert.ToDecimal(value, CultureInfo.InvariantCulture));
                        }
                        writer.WriteEndObject();
                    }
                writer.WriteEndArray();
            }
            string json = Encoding.UTF8.GetString(stream.ToArray());
            DataTable result = new DataTable();
            result.Columns.Add("JSON_F52E2B61-18A1-11d1-B105-00805F49916B", typeof(string));
            for (int start = 0; start < json.Length; start += 2033) result.Rows.Add(json.Substring(start, Math.Min(2033, json.Length - start)));
            return result;
        }

        // ---- Job writes ----

        /// <summary>Inserts the job from the inputs that are Job columns, and by operationControl its JobVerifuel row
        /// (bit 1: ProductGradeID, BunkerDate, DensityType) and JobTank row (bit 2: TankID), and a JobLocation row when
        /// JobLocation_Type is given; the new key goes to jobID.</summary>
        [Procedure("InsertJobBunk")]
        static DataTable InsertJobBunk(ProcedureCall call)
        {
            long jobID = call.Insert("Job", InputsByName(call));
            int control = call["operationControl"] == null ? 0 : Convert.ToInt32(call["operationControl"], CultureInfo.InvariantCulture);
            if ((control & 1) != 0)
                call.Insert("JobVerifuel", new Dictionary<string, object> { { "JobID", jobID }, { "ProductGradeID", call["JobVerifuel_ProductGradeID"] },
                    { "BunkerDate", call["JobVerifuel_BunkerDate"] }, { "DensityType", call["JobVerifuel_DensityType"] } });
            if ((control & 2) != 0)
                call.Insert("JobTank", new Dictionary<string, object> { { "JobID", jobID }, { "TankID", call["JobTank_TankID"] } });
            if (call["JobLocation_Type"] != null && TableOrNull("JobLocation") != null)
                call.Insert("JobLocation", new Dictionary<string, object> { { "JobID", jobID }, { "Type", call["JobLocation_Type"] } });
            call.SetOutput("jobID", jobID);
            return null;
        }

        /// <summary>Inserts the job from the inputs that are Job columns and its JobVerifuel row from those that are
        /// JobVerifuel columns; the new job key goes to jobID.</summary>
        [Procedure("InsertJobVerifuelIncludedJob")]
        static DataTable InsertJobVerifuelIncludedJob(ProcedureCall call)
        {
            Dictionary<string, object> inputs = InputsByName(call);
            inputs.Remove("JobID");
            long jobID = call.Insert("Job", inputs);
            inputs["JobID"] = jobID;
            call.Insert("JobVerifuel", inputs);
            call.SetOutput("jobID", jobID);
            return null;
        }

        /// <summary>Sets the inputs that are Job columns (targets, estimate, priority, client, site, date received) on
        /// the job JobID; no such job: 50000 state 2.</summary>
        [Procedure("UpdateJobTFDEFD")]
        static DataTable UpdateJobTFDEFD(ProcedureCall call)
        {
            Table job = TableOrNull("Job");
            List<object> args = new List<object> { ToLong(call["JobID"]) };
            List<string> sets = new List<string>();
            foreach (KeyValuePair<string, object> input in InputsByName(call))
            {
                Column column = job.Find(input.Key);
                if (column == null || column == job.Key) continue;
                args.Add(Engine.Convert(input.Value, column, input.Key));
                sets.Add("[" + column.Name + "] = @p" + (args.Count - 1));
            }
            if (call.Execute("UPDATE [Job] SET " + string.Join(", ", sets) + " WHERE [JobID] = @p0", args.ToArray()) == 0)
                throw call.ConcurrencyError("Job " + args[0] + " was not found.");
            return null;
        }

        /// <summary>Each row of jobXML names a JobID and its PrepOrder: the job's sample preparations take that order,
        /// and the job takes priorityID as its PriorityStatusID (the plainest reading of the pair).</summary>
        [Procedure("UpdateJobPrepOrderXML")]
        static DataTable UpdateJobPrepOrderXML(ProcedureCall call)
        {
            foreach (Dictionary<string, string> row in XmlRowsOf(call, "jobXML"))
            {
                string jobID;
                if (!row.TryGetValue("JobID", out jobID) || jobID.Length == 0) throw call.ValidationError("jobXML", "Each row needs JobID.");
                string order;
                if (row.TryGetValue("PrepOrder", out order) && Schema.Has("JobSamplePreparation", "PrepOrder"))
                    call.Execute("UPDATE [JobSamplePreparation] SET [PrepOrder] = @p0 WHERE [JobID] = @p1", order.Length == 0 ? null : long.Parse(order, CultureInfo.InvariantCulture), long.Parse(jobID, CultureInfo.InvariantCulture));
                if (call["priorityID"] != null && Schema.Has("Job", "PriorityStatusID"))
                    call.Execute("UPDATE [Job] SET [PriorityStatusID] = @p0 WHERE [JobID] = @p1", call["priorityID"], long.Parse(jobID, CultureInfo.InvariantCulture));
            }
            return null;
        }

        /// <summary>Inserts the job's tracking workflows (XMLJobTrackingWorkflow rows, for the job JobId) and their
        /// detail rows (XMLJobTrackingWorkflowDetail): a detail row names its JobTrackingWorkflowID, or the
        /// TrackingProcessID of a workflow of this call, or else belongs to the workflow at its own position.</summary>
        [Procedure("InsertJobTrackingXML")]
        static DataTable InsertJobTrackingXML(ProcedureCall call)
        {
            List<long> added = new List<long>();
            Dictionary<string, long> byProcess = new Dictionary<string, long>();
            foreach (Dictionary<string, string> row in XmlRowsOf(call, "XMLJobTrackingWorkflow"))
            {
                Dictionary<string, object> values = row.ToDictionary(p => p.Key, p => (object)(p.Value.Length == 0 ? null : p.Value), StringComparer.OrdinalIgnoreCase);
                values["JobID"] = call["JobId"];
                values.Remove("JobTrackingWorkflowID");
                long id = call.Insert("JobTrackingWorkflow", values);
                added.Add(id);
                string process;
                if (row.TryGetValue("TrackingProcessID", out process) && !byProcess.ContainsKey(process)) byProcess[process] = id;
            }
            int position = 0;
            foreach (Dictionary<string, string> row in XmlRowsOf(call, "XMLJobTrackingWorkflowDetail"))
            {
                Dictionary<string, object> values = row.ToDictionary(p => p.Key, p => (object)(p.Value.Length == 0 ? null : p.Value), StringComparer.OrdinalIgnoreCase);
                string workflow, process;
                if (!row.TryGetValue("JobTrackingWorkflowID", out workflow) || workflow.Length == 0)
                {
                    if (row.TryGetValue("TrackingProcessID", out process) && byProcess.ContainsKey(process)) values["JobTrackingWorkflowID"] = byProcess[process];
                    else if (position < added.Count) values["JobTrackingWorkflowID"] = added[position];
                    else throw call.ValidationError("XMLJobTrackingWorkflowDetail", "A detail row names no JobTrackingWorkflowID.");
                }
                values.Remove("JobTrackingWorkflowDetailID");
                call.Insert("JobTrackingWorkflowDetail", values);
                position++;
            }
            return null;
        }

        /// <summary>Gives the job one JobQCRule a detail of each QC rule set of the list QCRuleSetID, copied from the
        /// detail (method, equation, prefix, error text, flag colour, comments).</summary>
        [Procedure("InsertIntoJobQCByQCRuleSetIDs")]
        static DataTable InsertIntoJobQCByQCRuleSetIDs(ProcedureCall call)
        {
            foreach (string setID in ProcedureCall.ListValues(call["QCRuleSetID"] as string))
                foreach (DataRow detail in call.Query("SELECT * FROM [QCRuleSetDetail] WHERE [QCRuleSetID] = @p0 ORDER BY [QCRuleSetDetailID]", long.Parse(setID, CultureInfo.InvariantCulture)).Rows)
                {
                    Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    foreach (string name in new[] { "QCRuleSetID", "QCRuleSetDetailID", "QCRuleMethodID", "Equation", "EquationPrefix", "ErrorDescription", "FlagColour", "Comments" })
                        if (detail.Table.Columns.Contains(name)) values[name] = detail[name] is DBNull ? null : detail[name];
                    values["JobID"] = call["JobID"];
                    values["CreatedOn"] = DateTime.Now;
                    call.Insert("JobQCRule", values);
                }
            return null;
        }

        /// <summary>Removes the job workflow node and the analyses, cost items and labels that hang on it; no such node:
        /// 50000 state 2.</summary>
        [Procedure("DeleteJobWorkflowNodeCustom")]
        static DataTable DeleteJobWorkflowNodeCustom(ProcedureCall call)
        {
            object id = call["JobWorkflowNodeID"];
            foreach (string child in new[] { "JobWorkflowNodeAnalysis", "JobWorkflowNodeCostItem", "JobWorkflowNodeLabel" })
                if (Schema.Has(child, "JobWorkflowNodeID")) call.Execute("DELETE FROM [" + child + "] WHERE [JobWorkflowNodeID] = @p0", id);
            if (call.Execute("DELETE FROM [JobWorkflowNode] WHERE [JobWorkflowNodeID] = @p0", id) == 0)
                throw call.ConcurrencyError("JobWorkflowNode " + id + " was not found.");
            return null;
        }

        /// <summary>Applies the rows of the XML (JobSamplePreparation columns by JobSamplePreparationID) as the Update
        /// batch does.</summary>
        [Procedure("UpdateManyJobSamplePreparationPrepChecksXML")]
        static DataTable UpdateManyJobSamplePreparationPrepChecksXML(ProcedureCall call)
        {
            return call.Call("UpdateManyJobSamplePreparationXML", new Dictionary<string, object> { { "XML", call["XML"] } });
        }

        // ---- Job reads ----

        /// <summary>GetJobSearch with the same filters (the engine's search: filters that name no Job column pass over).</summary>
        [Procedure("GetJobMineralsSearch")]
        static DataTable GetJobMineralsSearch(ProcedureCall call)
        {
            return call.Call("GetJobSearch", InputsByName(call));
        }

        /// <summary>The jobs that share the given fuel-sample details (each given detail must match; none given, no
        /// job): asset, terminal and other terminal on the job; product grade, seal number and sampling day on one of
        /// its samples; bunker day on its JobVerifuel; fuel tank on its JobTank.</summary>
        [Procedure("GetJobDuplicationSearch")]
        static DataTable GetJobDuplicationSearch(ProcedureCall call)
        {
            List<object> args = new List<object>();
            List<string> where = new List<string>();
            Action<string, string, string, bool> match = (input, table, column, day) =>
            {
                object value = call[input];
                if (value == null || (value is string text && text.Length == 0) || !Schema.Has(table, column)) return;
                args.Add(day ? Convert.ToDateTime(value, CultureInfo.InvariantCulture).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : value);
                string test = (day ? "substr(x.[" + column + "], 1, 10)" : "x.[" + column + "]") + " = @p" + (args.Count - 1);
                where.Add(table == "Job" ? test.Replace("x.", "j.") : "EXISTS (SELECT 1 FROM [" + table + "] x WHERE x.[JobID] = j.[JobID] AND " + test + ")");
            };
            match("assetID", "Job", "AssetID", false);
            match("terminalID", "Job", "TerminalID", false);
            match("terminalOther", "Job", "TerminalOther", false);
            match("productGradeID", "Sample", "ProductGradeID", false);
            match("sealNumber", "Sample", "SealNumber", false);
            match("samplingDate", "Sample", "SampleingDate", true);
            match("bunkerDate", "JobVerifuel", "BunkerDate", true);
            match("fuelTankID", "JobTank", "TankID", false);
            if (where.Count == 0) return call.Query("SELECT [JobID] FROM [Job] WHERE 0");
            return Retype(call.Query("SELECT j.[JobID] FROM [Job] j WHERE " + string.Join(" AND ", where) + " ORDER BY j.[JobID]", args.ToArray()), "JobID", typeof(long));
        }

        /// <summary>The job's fuel-verification row with the columns of its job.</summary>
        [Procedure("GetJobVerifuelAndDetailByJobID")]
        static DataTable GetJobVerifuelAndDetailByJobID(ProcedureCall call)
        {
            return FillFromJob(call, call.Query("SELECT * FROM [JobVerifuel] WHERE [JobID] = @p0", call["JobID"]));
        }

        /// <summary>The detail rows of the job's tracking workflows.</summary>
        [Procedure("GetJobTrackingWorkflowDetailByJobID")]
        static DataTable GetJobTrackingWorkflowDetailByJobID(ProcedureCall call)
        {
            return call.Query("SELECT d.* FROM [JobTrackingWorkflowDetail] d JOIN [JobTrackingWorkflow] w ON w.[JobTrackingWorkflowID] = d.[JobTrackingWorkflowID]"
                + " WHERE w.[JobID] = @p0 ORDER BY d.[JobTrackingWorkflowDetailID]", call["JobID"]);
        }

        /// <summary>The digest codes of the job digests of the client's jobs received between startDate and endDate
        /// (either may be null: no bound).</summary>
        [Procedure("GetJobDigestByClientSearch")]
        static DataTable GetJobDigestByClientSearch(ProcedureCall call)
        {
            List<object> args = new List<object> { call["clientID"] };
            string where = "j.[ClientID] = @p0";
            if (call["startDate"] != null) { args.Add(Convert.ToDateTime(call["startDate"], CultureInfo.InvariantCulture)); where += " AND j.[DateReceived] >= @p" + (args.Count - 1); }
            if (call["endDate"] != null) { args.Add(Convert.ToDateTime(call["endDate"], CultureInfo.InvariantCulture)); where += " AND j.[DateReceived] <= @p" + (args.Count - 1); }
            return call.Query("SELECT DISTINCT d.[DigestCode] FROM [JobDigest] d JOIN [Job] j ON j.[JobID] = d.[JobID] WHERE " + where + " ORDER BY d.[DigestCode]", args.ToArray());
        }

        /// <summary>The lab section analyses of the jobs of the list jobIDs, with the names of their lab section, scheme
        /// and status.</summary>
        [Procedure("GetJobLabSectionAanlysisByManyJobID")]
        static DataTable GetJobLabSectionAanlysisByManyJobID(ProcedureCall call)
        {
            List<string> ids = ProcedureCall.ListValues(call["jobIDs"] as string);
            DataTable rows = call.Query("SELECT * FROM [JobLabSectionAnalysis] WHERE [JobID] IN (" + string.Join(", ", ids.Select((v, i) => "@p" + i))
                + (ids.Count == 0 ? "NULL" : "") + ") ORDER BY [JobID]", ids.Select(v => (object)long.Parse(v, CultureInfo.InvariantCulture)).ToArray());
            FillLookup(call, rows, "LabSectionName", "LabSection", "LabSectionID", "LabSectionID", "LabSectionName");
            FillLookup(call, rows, "SchemeName", "Scheme", "SchemeID", "SchemeID", "SchemeName");
            FillLookup(call, rows, "StatusName", "Status", "StatusID", "StatusID", "StatusName");
            return rows;
        }

        /// <summary>The job standard histories of the standard CRMs of the list standardCRMID, with their job's name and
        /// scheme's name, sorted by sortBy and paged as the searches are, each row with RCount.</summary>
        [Procedure("GetJobStandardHistorySearchByStandardCRMID")]
        static DataTable GetJobStandardHistorySearchByStandardCRMID(ProcedureCall call)
        {
            Table table = TableOrNull("JobStandardHistory");
            List<string> ids = ProcedureCall.ListValues(Convert.ToString(call["standardCRMID"], CultureInfo.InvariantCulture));
            List<object> args = ids.Select(v => (object)long.Parse(v, CultureInfo.InvariantCulture)).ToList();
            List<string> order = Engine.SortBy(call, "sortBy", call["sortBy"] as string, table, "");
            order.Add("[JobStandardHistoryID]");
            string sql = "SELECT *, COUNT(*) OVER () AS RCount FROM [JobStandardHistory] WHERE [StandardCRMID] IN ("
                + (ids.Count == 0 ? "NULL" : string.Join(", ", ids.Select((v, i) => "@p" + i))) + ") ORDER BY " + string.Join(", ", order) + Engine.Page(call, args);
            DataTable rows = call.Query(sql, args.ToArray());
            FillLookup(call, rows, "JobName", "Job", "JobID", "JobID", "JobName");
            FillLookup(call, rows, "SchemeName", "Scheme", "SchemeID", "SchemeID", "SchemeName");
            return rows;
        }

        /// <summary>The results of the client's legacy QC samples.</summary>
        [Procedure("GetLegacyQCSampleResultByClientID")]
        static DataTable GetLegacyQCSampleResultByClientID(ProcedureCall call)
        {
            return call.Query("SELECT r.* FROM [LegacyQCSampleResult] r JOIN [LegacyQCSample] s ON s.[LegacyQCSampleID] = r.[LegacyQCSampleID]"
                + " WHERE s.[ClientID] = @p0 ORDER BY r.[LegacyQCSampleResultID]", call["clientID"]);
        }

        // The sample preparations of jobs, each with what its job, client, samples and ovens give (PreparationRows).

        [Procedure("GetAllFromJobSamplePrepStatus")]
        static DataTable GetAllFromJobSamplePrepStatus(ProcedureCall call)
        {
            return PreparationRows(call, "1 = 1");
        }

        /// <summary>The sample preparations of the jobs of the location (all when locationID is null).</summary>
        [Procedure("GetAllFromJobSamplePreparationMinerals")]
        static DataTable GetAllFromJobSamplePreparationMinerals(ProcedureCall call)
        {
            return call["locationID"] == null ? PreparationRows(call, "1 = 1")
                : PreparationRows(call, "[JobID] IN (SELECT [JobID] FROM [Job] WHERE [LocationID] = @p0)", call["locationID"]);
        }

        [Procedure("GetJobSamplePreparationByClientID")]
        static DataTable GetJobSamplePreparationByClientID(ProcedureCall call)
        {
            return PreparationRows(call, "[JobID] IN (SELECT [JobID] FROM [Job] WHERE [ClientID] = @p0)", call["clientID"]);
        }

        /// <summary>The sample preparations of the jobs that match every option given: location, client and work type
        /// equal, job name and a sample's client sample number contain the text.</summary>
        [Procedure("GetJobSamplePreparationByCustomSearchOptions")]
        static DataTable GetJobSamplePreparationByCustomSearchOptions(ProcedureCall call)
        {
            List<object> args = new List<object>();
            List<string> where = new List<string>();
            foreach (string[] option in new[] { new[] { "locationID", "j.[LocationID] = @p" }, new[] { "clientID", "j.[ClientID] = @p" },
                new[] { "worktypeID", "j.[WorkTypeID] = @p" }, new[] { "jobName", "instr(lower(j.[JobName]), lower(@p{0})) > 0" },
                new[] { "clientSampleNo", "EXISTS (SELECT 1 FROM [Sample] s WHERE s.[JobID] = j.[JobID] AND instr(lower(s.[ClientSampleNo]), lower(@p{0})) > 0)" } })
            {
                if (call[option[0]] == null || (call[option[0]] is string text && text.Length == 0)) continue;
                args.Add(call[option[0]]);
                where.Add(option[1].Contains("{0}") ? string.Format(option[1], args.Count - 1) : option[1] + (args.Count - 1));
            }
            return PreparationRows(call, "[JobID] IN (SELECT j.[JobID] FROM [Job] j" + (where.Count > 0 ? " WHERE " + string.Join(" AND ", where) : "") + ")", args.ToArray());
        }

        static DataTable PreparationRows(ProcedureCall call, string where, params object[] args)
        {
            DataTable rows = FillFromJob(call, call.Query("SELECT * FROM [JobSamplePreparation] WHERE " + where + " ORDER BY [JobSamplePreparationID]", args));
            FillLookup(call, rows, "JobStatusID", "Job", "JobID", "JobID", "StatusID");
            FillLookup(call, rows, "JobPriority", "Job", "JobID", "JobID", "PriorityStatusID");
            FillLookup(call, rows, "JobCreatedOn", "Job", "JobID", "JobID", "CreatedOn");
            FillLookup(call, rows, "ClientName", "Client", "ClientID", "ClientID", "ClientName");
            if (Schema.Has("Job", "GradeID") && Schema.Has("Grade", "GradeName"))
                FillFromQuery(call, rows, "GradeName", "SELECT g.[GradeName] FROM [Job] j JOIN [Grade] g ON g.[GradeID] = j.[GradeID] WHERE j.[JobID] = @p0");
            if (Schema.Has("Job", "ProductID") && Schema.Has("Product", "ProductName"))
                FillFromQuery(call, rows, "ProductName", "SELECT p.[ProductName] FROM [Job] j JOIN [Product] p ON p.[ProductID] = j.[ProductID] WHERE j.[JobID] = @p0");
            FillCount(call, rows, "SampleCount", "Sample");
            FillCount(call, rows, "JobMessageCount", "JobWorksheetMessage");
            FillFromQuery(call, rows, "SplitSampleCount", "SELECT COUNT(*) FROM [Sample] WHERE [JobID] = @p0 AND [ParentSampleID] IS NOT NULL");
            FillFromQuery(call, rows, "WeighedSampleCount", "SELECT COUNT(*) FROM [Sample] WHERE [JobID] = @p0 AND COALESCE([InitialMass], [MassReceived]) IS NOT NULL");
            FillFromQuery(call, rows, "ClientSampleNo", "SELECT MIN([ClientSampleNo]) FROM [Sample] WHERE [JobID] = @p0");
            FillFromQuery(call, rows, "FirstClientSampleNo", "SELECT MIN([ClientSampleNo]) FROM [Sample] WHERE [JobID] = @p0");
            FillFromQuery(call, rows, "LastClientSampleNo", "SELECT MAX([ClientSampleNo]) FROM [Sample] WHERE [JobID] = @p0");
            FillFromQuery(call, rows, "SpecType", "SELECT MIN([SpecType]) FROM [Sample] WHERE [JobID] = @p0");
            if (Schema.Has("JobToOven", "OvenID") && Schema.Has("Oven", "OvenName"))
                FillFromQuery(call, rows, "JobOvens", "SELECT group_concat(o.[OvenName], ', ') FROM [JobToOven] t JOIN [Oven] o ON o.[OvenID] = t.[OvenID] WHERE t.[JobID] = @p0");
            if (rows.Columns.Contains("Age") && rows.Columns.Contains("DateReceived"))
                foreach (DataRow row in rows.Rows)
                    if (!(row["DateReceived"] is DBNull))
                        row["Age"] = Schema.ToClr((int)(DateTime.Now - (DateTime)Schema.ToClr(row["DateReceived"], typeof(DateTime))).TotalDays, rows.Columns["Age"].DataType);
            return rows;
        }

        /// <summary>Fills each column of the rows that is a Job column and NULL with the value of the row's job.</summary>
        static DataTable FillFromJob(ProcedureCall call, DataTable rows)
        {
            Table job = TableOrNull("Job");
            if (!rows.Columns.Contains("JobID")) return rows;
            List<DataColumn> columns = rows.Columns.Cast<DataColumn>().Where(c => job.Find(c.ColumnName) != null && c.ColumnName != "JobID").ToList();
            foreach (DataRow row in rows.Rows)
            {
                DataTable found = call.Query("SELECT * FROM [Job] WHERE [JobID] = @p0", row["JobID"]);
                if (found.Rows.Count == 0) continue;
                foreach (DataColumn column in columns)
                    if (row[column] is DBNull && found.Columns.Contains(column.ColumnName)) row[column] = Schema.ToClr(found.Rows[0][column.ColumnName], column.DataType);
            }
            return rows;
        }

        /// <summary>Fills column of each row with the first cell of sql run with the row's JobID (@p0), when the rows
        /// have that column.</summary>
        static void FillFromQuery(ProcedureCall call, DataTable rows, string column, string sql)
        {
            if (!rows.Columns.Contains(column)) return;
            foreach (DataRow row in rows.Rows)
            {
                DataTable found = call.Query(sql, row["JobID"]);
                row[column] = found.Rows.Count == 0 ? DBNull.Value : Schema.ToClr(found.Rows[0][0], rows.Columns[column].DataType);
            }
        }

        /// <summary>The inputs of the call by name ('@' taken off; the first of a name given twice).</summary>
        static Dictionary<string, object> InputsByName(ProcedureCall call)
        {
            Dictionary<string, object> inputs = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (System.Data.Common.DbParameter parameter in call.Parameters)
            {
                string name = parameter.ParameterName.Trim().TrimStart('@');
                if (parameter.Direction != ParameterDirection.Output && !inputs.ContainsKey(name)) inputs[name] = parameter.Value is DBNull ? null : parameter.Value;
            }
            return inputs;
        }

        static List<Dictionary<string, string>> XmlRowsOf(ProcedureCall call, string parameter)
        {
            try { return ProcedureCall.XmlRows(call[parameter] as string); }
            catch (System.Xml.XmlException ex) { throw call.ValidationError(parameter, ex.Message); }
        }

        // ---- Helpers ----

        static Table TableOrNull(string name)
        {
            Table table;
            return name != null && Schema.Tables.TryGetValue(name.Trim('[', ']'), out table) ? table : null;
        }

        static long ToLong(object value) { return Convert.ToInt64(value, CultureInfo.InvariantCulture); }

        /// <summary>The column of that name (added with the type when the table lacks it).</summary>
        static DataColumn EnsureColumn(DataTable table, string name, Type type)
        {
            return table.Columns.Contains(name) ? table.Columns[name] : table.Columns.Add(name, type);
        }

        /// <summary>Fills column (adding it when missing) of each row with valueColumn of the row of lookupTable whose
        /// lookupKey equals the row's keyColumn (null when there is none).</summary>
        static void FillLookup(ProcedureCall call, DataTable rows, string column, string lookupTable, string lookupKey, string keyColumn, string valueColumn)
        {
            DataColumn target = EnsureColumn(rows, column, typeof(string));
            if (!rows.Columns.Contains(keyColumn) || !Schema.Has(lookupTable, lookupKey) || !Schema.Has(lookupTable, valueColumn)) return;
            foreach (DataRow row in rows.Rows)
            {
                if (row[keyColumn] is DBNull) continue;
                DataTable found = call.Query("SELECT [" + valueColumn + "] FROM [" + lookupTable + "] WHERE [" + lookupKey + "] = @p0", row[keyColumn]);
                row[target] = found.Rows.Count == 0 ? DBNull.Value : Schema.ToClr(found.Rows[0][0], target.DataType);
            }
        }

        /// <summary>Fills column (int) of each row with the count of the rows of countTable that have the row's JobID.</summary>
        static void FillCount(ProcedureCall call, DataTable rows, string column, string countTable)
        {
            DataColumn target = EnsureColumn(rows, column, typeof(int));
            foreach (DataRow row in rows.Rows)
                row[target] = TableOrNull(countTable) == null ? 0
                    : Schema.ToClr(call.Query("SELECT COUNT(*) FROM [" + countTable + "] WHERE [JobID] = @p0", row["JobID"]).Rows[0][0], target.DataType);
        }

        /// <summary>Gives the named columns (name, type pairs) the CLR types their readers read.</summary>
        static DataTable Retype(DataTable table, params object[] namesAndTypes)
        {
            for (int i = 0; i < namesAndTypes.Length; i += 2)
            {
                string name = (string)namesAndTypes[i];
                Type type = (Type)namesAndTypes[i + 1];
                if (!table.Columns.Contains(name) || table.Columns[name].DataType == type) continue;
                DataColumn old = table.Columns[name];
                DataColumn typed = new DataColumn(name + "\u0001", type);
                table.Columns.Add(typed);
                typed.SetOrdinal(old.Ordinal);
                foreach (DataRow row in table.Rows) row[typed] = Schema.ToClr(row[old], type);
                table.Columns.Remove(old);
                typed.ColumnName = name;
            }
            return table;
        }
    }
}
