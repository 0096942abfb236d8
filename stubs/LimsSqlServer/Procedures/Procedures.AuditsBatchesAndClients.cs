// Part of the stand-in for SQL Server holding the LIMS database: the procedures outside the naming conventions
// that the repositories call (analyses, audits, batches, batch objects, caveats, clients, cross standard
// calculation templates, custom functions). Each computes its answer from its inputs and the tables. Where the rule
// cannot be read from the callers, the comment at the procedure says which plain reading of its name is taken.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace LimsSqlServer
{
    internal static partial class Procedures
    {
        // ---- helpers ----

        /// <summary>A date given as text (any invariant form); null for none; SQL Server's conversion error for other text.</summary>
        static DateTime? DateParameter(ProcedureCall call, string parameterName)
        {
            string text = call[parameterName] as string ?? (call[parameterName] == null ? null : Convert.ToString(call[parameterName], CultureInfo.InvariantCulture));
            if (string.IsNullOrWhiteSpace(text)) return null;
            if (!DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date))
                throw Errors.Create(241, 1, "Conversion failed when converting date and/or time from character string.", call.Name);
            return date;
        }

        /// <summary>The rows of the table whose column named by fieldName ("ID" or none for the key) holds one of the
        /// IDs of the list parameter (comma-separated, a JSON array or an XML list), with RCount when asked for.</summary>
        static DataTable RowsByListField(ProcedureCall call, string table, string listParameter, bool count)
        {
            Table t = Schema.Get(table);
            string fieldName = call["fieldName"] as string;
            Column column = string.IsNullOrEmpty(fieldName) || fieldName.Equals("ID", StringComparison.OrdinalIgnoreCase) ? t.Key : t.Find(fieldName);
            if (column == null) throw Errors.Create(207, 1, "Invalid column name '" + fieldName + "'.", call.Name);
            List<object> args = new List<object>();
            string ids = ProcedureCall.In(ProcedureCall.ListValues(Convert.ToString(call[listParameter], CultureInfo.InvariantCulture)).Select(v => Engine.Convert(v, column, listParameter)), args);
            return call.Query("SELECT *" + (count ? ", COUNT(*) OVER () AS RCount" : "") + " FROM [" + table + "] WHERE [" + column.Name + "] IN " + ids
                + " ORDER BY " + (t.Key != null ? "[" + t.Key.Name + "]" : "rowid"), args.ToArray());
        }

        // ---- clients ----

        /// <summary>The clients that a ClientMapping or JobClient row links to the given BelongsTo and RecordID. Both
        /// tables carry the pair; the plain reading of the name takes the clients named by either.</summary>
        [Procedure("GetClientListByBelongsToAndRecordID")]
        static DataTable GetClientListByBelongsToAndRecordID(ProcedureCall call)
        {
            List<object> args = new List<object>();
            string belongsTo = ProcedureCall.Arg(call["belongsTo"], args), recordID = ProcedureCall.Arg(Convert.ToString(call["recordID"], CultureInfo.InvariantCulture), args);
            List<string> sources = new List<string>();
            foreach (string link in new[] { "ClientMapping", "JobClient" })
                if (Schema.Has(link, "ClientID") && Schema.Has(link, "BelongsTo") && Schema.Has(link, "RecordID"))
                    sources.Add("SELECT ClientID FROM [" + link + "] WHERE BelongsTo = " + belongsTo + " AND CAST(RecordID AS TEXT) = " + recordID);
            if (sources.Count == 0) sources.Add("SELECT NULL");
            return call.Query("SELECT t.* FROM [Client] t WHERE t.ClientID IN (" + string.Join(" UNION ", sources) + ") ORDER BY t.ClientID", args.ToArray());
        }

        /// <summary>The clients of the job: the client the job row names, and those its JobClient rows add.</summary>
        [Procedure("GetClientListByJobID")]
        static DataTable GetClientListByJobID(ProcedureCall call)
        {
            string sources = "SELECT ClientID FROM [Job] WHERE JobID = @p0";
            if (Schema.Has("JobClient", "JobID")) sources += " UNION SELECT ClientID FROM [JobClient] WHERE JobID = @p0";
            return call.Query("SELECT t.* FROM [Client] t WHERE t.ClientID IN (" + sources + ") ORDER BY t.ClientID", call["jobID"]);
        }

        /// <summary>The clients of the jobs that have a digest of the given code created between startDate and endDate
        /// (each bound left out when not given; an end date without a time takes in that whole day). The date the
        /// name speaks of is read as the digest's CreatedOn.</summary>
        [Procedure("GetClientByDigestSearch")]
        static DataTable GetClientByDigestSearch(ProcedureCall call)
        {
            List<object> args = new List<object>();
            string where = "d.DigestCode = " + ProcedureCall.Arg(call["digestCode"], args);
            DateTime? start = DateParameter(call, "startDate"), end = DateParameter(call, "endDate");
            if (start != null) where += " AND d.CreatedOn >= " + ProcedureCall.Arg(start.Value, args);
            if (end != null)
                where += end.Value.TimeOfDay == TimeSpan.Zero ? " AND d.CreatedOn < " + ProcedureCall.Arg(end.Value.AddDays(1), args) : " AND d.CreatedOn <= " + ProcedureCall.Arg(end.Value, args);
            return call.Query("SELECT t.* FROM [Client] t WHERE t.ClientID IN (SELECT j.ClientID FROM [JobDigest] d JOIN [Job] j ON j.JobID = d.JobID WHERE "
                + where + ") ORDER BY t.ClientID", args.ToArray());
        }

        // ---- analyses ----

        /// <summary>The analysis of that ID. An analysis is keyed by its code and location and has no ID column, so the
        /// ID is read as the row's identity number (its order of insertion, SQLite's rowid).</summary>
        [Procedure("GetAnalysisByAnalysisID")]
        static DataTable GetAnalysisByAnalysisID(ProcedureCall call)
        {
            return call.Query("SELECT * FROM [Analysis] WHERE rowid = @p0", call["analysisID"]);
        }

        // ---- audits ----

        /// <summary>The column list of Audit, which DeletedAudit (the removed audits, DeletedAudit.columns) repeats.</summary>
        static string AuditColumnList()
        {
            return string.Join(", ", Schema.Get("Audit").Columns.Select(c => "[" + c.Name + "]"));
        }

        /// <summary>DeleteAudit, as the convention does it (by key; state 2 when the audit is not there), keeping the
        /// removed row in DeletedAudit so that RecoverAudit can restore it.</summary>
        [Procedure("DeleteAudit")]
        static DataTable DeleteAudit(ProcedureCall call)
        {
            object auditID = call["auditID"];
            string columns = AuditColumnList();
            call.Execute("DELETE FROM [DeletedAudit] WHERE AuditID = @p0", auditID);
            call.Execute("INSERT INTO [DeletedAudit] (" + columns + ") SELECT " + columns + " FROM [Audit] WHERE AuditID = @p0", auditID);
            if (call.Execute("DELETE FROM [Audit] WHERE AuditID = @p0", auditID) == 0)
                throw call.ConcurrencyError("Audit " + auditID + " was not found: it was deleted already or its key is wrong.");
            return null;
        }

        /// <summary>Restores a removed audit (kept by DeleteAudit) under its own AuditID; state 2 when no removed audit
        /// has that key.</summary>
        [Procedure("RecoverAudit")]
        static DataTable RecoverAudit(ProcedureCall call)
        {
            object auditID = call["auditID"];
            string columns = AuditColumnList();
            if (call.Execute("INSERT INTO [Audit] (" + columns + ") SELECT " + columns + " FROM [DeletedAudit] WHERE AuditID = @p0"
                + " AND NOT EXISTS (SELECT 1 FROM [Audit] WHERE AuditID = @p0)", auditID) == 0)
                throw call.ConcurrencyError("Audit " + auditID + " was not found among the removed audits.");
            call.Execute("DELETE FROM [DeletedAudit] WHERE AuditID = @p0", auditID);
            return null;
        }

        // ---- batches ----

        /// <summary>"the batch is in the scheme": a BatchTemplateAnalysis row of the batch names the scheme (any batch
        /// when no scheme is given).</summary>
        static string InSchemeCondition(ProcedureCall call, List<object> args)
        {
            if (call["schemeID"] == null) return "";
            string scheme = ProcedureCall.Arg(call["schemeID"], args);
            string viaTemplate = "EXISTS (SELECT 1 FROM [BatchTemplateAnalysis] a WHERE a.BatchID = t.BatchID AND a.SchemeID = " + scheme + ")";
            return " AND " + (Schema.Has("Batch", "SchemeID") ? "(t.SchemeID = " + scheme + " OR " + viaTemplate + ")" : viaTemplate);
        }

        /// <summary>The batch of that key, when it is in the scheme.</summary>
        [Procedure("GetBatchByBatchIDAndSchemeID")]
        static DataTable GetBatchByBatchIDAndSchemeID(ProcedureCall call)
        {
            List<object> args = new List<object>();
            string where = "t.BatchID = " + ProcedureCall.Arg(call["batchID"], args);
            where += InSchemeCondition(call, args);
            return call.Query("SELECT t.* FROM [Batch] t WHERE " + where + " ORDER BY t.BatchID", args.ToArray());
        }

        /// <summary>The batches of that name (whatever its case) that are in the scheme.</summary>
        [Procedure("GetBatchByBatchNameAndSchemeID")]
        static DataTable GetBatchByBatchNameAndSchemeID(ProcedureCall call)
        {
            List<object> args = new List<object>();
            string where = "lower(t.Name) = lower(" + ProcedureCall.Arg(call["batchName"], args) + ")";
            where += InSchemeCondition(call, args);
            return call.Query("SELECT t.* FROM [Batch] t WHERE " + where + " ORDER BY t.BatchID", args.ToArray());
        }

        /// <summary>Each row element of the XML is a batch object to add; they are inserted into BatchObjects and
        /// returned as they now stand.</summary>
        [Procedure("InsertManyBatchObjects")]
        static DataTable InsertManyBatchObjects(ProcedureCall call)
        {
            List<Dictionary<string, string>> rows;
            try { rows = ProcedureCall.XmlRows(call["XML"] as string); }
            catch (System.Xml.XmlException ex) { throw call.ValidationError("XML", ex.Message); }
            List<object> keys = rows.Select(row => (object)call.Insert("BatchObjects", row.ToDictionary(p => p.Key, p => (object)p.Value, StringComparer.OrdinalIgnoreCase))).ToList();
            List<object> args = new List<object>();
            return call.Query("SELECT * FROM [BatchObjects] WHERE BatchObjectsID IN " + ProcedureCall.In(keys, args) + " ORDER BY BatchObjectsID", args.ToArray());
        }

        // ---- caveats ----

        /// <summary>The caveats that ObjectToCaveat links to the reporting templates of the list (BelongsTo
        /// 'ReportingTemplate', RecordID the template's ID), each with the ReportingTemplateID it came by. The link
        /// table is read as the plain meaning of the name: it is the only table joining caveats to other objects.</summary>
        [Procedure("GetCaveatsByReportingTemplateIDs")]
        static DataTable GetCaveatsByReportingTemplateIDs(ProcedureCall call)
        {
            List<object> args = new List<object>();
            string ids = ProcedureCall.In(ProcedureCall.ListValues(Convert.ToString(call["reportingTemplateIDs"], CultureInfo.InvariantCulture)), args);
            string columns = string.Join(", ", Schema.Get("Caveat").Columns.Where(c => !c.Name.Equals("ReportingTemplateID", StringComparison.OrdinalIgnoreCase)).Select(c => "c.[" + c.Name + "]"));
            return call.Query("SELECT " + columns + ", CAST(o.RecordID AS INTEGER) AS ReportingTemplateID FROM [ObjectToCaveat] o JOIN [Caveat] c ON c.CaveatID = o.CaveatID"
                + " WHERE o.BelongsTo = 'ReportingTemplate' AND CAST(o.RecordID AS TEXT) IN " + ids
                + " ORDER BY CAST(o.RecordID AS INTEGER), o.SequenceNo, c.Sequence, c.CaveatID", args.ToArray());
        }

        // ---- cross standard calculation templates ----

        /// <summary>The template details whose column named by fieldName ("ID" for the key) holds one of the IDs
        /// (a comma-separated list, a JSON array or an XML list).</summary>
        [Procedure("GetManyCrossStandardCalculationTemplateDetailsByIDs")]
        static DataTable GetManyCrossStandardCalculationTemplateDetailsByIDs(ProcedureCall call)
        {
            return RowsByListField(call, "CrossStandardCalculationTemplateDetail", "iDs", false);
        }

        // ---- custom functions ----

        /// <summary>GetCustomFunctionSearch: custom functions whose name contains customFunctionName; roleID, roleName
        /// and userName keep those that an ObjectCustomFunction row gives to that role or user (its Value equal to the
        /// role's ID or name, or the user name), the only table that joins custom functions to other objects. Sorted
        /// by sortBy ("Col [ASC|DESC], ..."), paged when pageSize > 0 (pages from 1), each row with RCount.</summary>
        [Procedure("GetCustomFunctionSearch")]
        static DataTable GetCustomFunctionSearch(ProcedureCall call)
        {
            List<object> args = new List<object>();
            List<string> where = new List<string>();
            if (call["customFunctionName"] != null)
                where.Add("instr(lower(t.CustomFunctionName), lower(" + ProcedureCall.Arg(call["customFunctionName"], args) + ")) > 0");
            foreach (string name in new[] { "roleID", "roleName", "userName" })
                if (call[name] != null)
                    where.Add("EXISTS (SELECT 1 FROM [ObjectCustomFunction] o WHERE o.CustomFunctionID = t.CustomFunctionID AND CAST(o.Value AS TEXT) = "
                        + ProcedureCall.Arg(Convert.ToString(call[name], CultureInfo.InvariantCulture), args) + ")");
            return Engine.SearchRows(call, Schema.Get("CustomFunction"), where, args);
        }
    }
}
