// Part of the stand-in for SQL Server holding the LIMS database: the procedures outside the naming conventions
// called by the repositories (Document, DryCalSampleResult, EmailSpooler, EmailSpoolerDetail, EmailTemplate, EquationSetDetail,
// ImportExport, InvoiceCalConfigDetail, InvoiceDetail, InvoiceGroup). Each computes its result from its input and
// the tables; where the rule cannot be read from the code, the comment at the procedure says which reading is taken.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace LimsSqlServer
{
    internal static partial class Procedures
    {
        /// <summary>ImportExportRepository.Add: an insert under another name; the new key goes to importExportID.</summary>
        [Procedure("CreateImportExport")]
        static DataTable CreateImportExport(ProcedureCall call)
        {
            var values = new Dictionary<string, object>();
            foreach (string column in new[] { "FileName", "FilePath", "Name", "Header", "DataTemplate", "CreatedBy", "CreatedOn", "LastUpdatedBy", "LastUpdatedOn", "LocationID" })
                values[column] = call[column];
            call.SetOutput("importExportID", (int)call.Insert("ImportExport", values));
            return null;
        }

        /// <summary>EquationSetDetailRepository.Remove: deletes the detail by its key, within the given equation set
        /// when one is sent; no such row is a concurrency error, as for any Delete{T}.</summary>
        [Procedure("DeleteEquationSetDetailExtended")]
        static DataTable DeleteEquationSetDetailExtended(ProcedureCall call)
        {
            int deleted = call.Execute("DELETE FROM EquationSetDetail WHERE EquationSetDetailID = @p0 AND (@p1 IS NULL OR EquationSetID = @p1)",
                call["equationSetDetailID"], call["equationSetID"]);
            if (deleted == 0) throw call.ConcurrencyError("The equation set detail does not exist or has been changed by another user.");
            return null;
        }

        /// <summary>DocumentRepository.SaveOrInsert. No key is sent, so a document is known by BelongsTo, DocumentTypeID
        /// and LocationID (plainest reading): the matching row is updated, or a new one is inserted.</summary>
        [Procedure("UpdateOrInsertDocument")]
        static DataTable UpdateOrInsertDocument(ProcedureCall call)
        {
            DataTable existing = call.Query("SELECT DocumentID FROM Document WHERE BelongsTo IS @p0 AND DocumentTypeID IS @p1 AND LocationID IS @p2",
                call["belongsTo"], call["documentTypeID"], call["locationID"]);
            if (existing.Rows.Count == 0)
            {
                var values = new Dictionary<string, object>();
                foreach (string column in new[] { "BelongsTo", "CreatedBy", "CreatedOn", "DocumentTypeID", "FileName", "FilePath", "Flags", "LastUpdatedBy", "LastUpdatedOn", "LocationID", "TemplateFile" })
                    values[column] = call[column];
                call.Insert("Document", values);
                return null;
            }
            foreach (DataRow row in existing.Rows)
                call.Execute("UPDATE Document SET FileName = @p0, FilePath = @p1, Flags = @p2, LastUpdatedBy = @p3, LastUpdatedOn = @p4, TemplateFile = @p5 WHERE DocumentID = @p6",
                    call["fileName"], call["filePath"], call["flags"], call["lastUpdatedBy"], call["lastUpdatedOn"], call["templateFile"], row["DocumentID"]);
            return null;
        }

        /// <summary>EmailSpoolerRepository.UpdateEmailSpoolersXML: one XML row an e-mail, by EmailSpoolerID. The columns a
        /// row carries are written; a row carrying only the key marks the e-mail sent (IsSent, SentOn), the plainest
        /// reading of "update the spooled e-mails". Returns the e-mails as they now stand.</summary>
        [Procedure("UpdateEmailSpoolersXML")]
        static DataTable UpdateEmailSpoolersXML(ProcedureCall call)
        {
            DataTable shape = call.Query("SELECT * FROM EmailSpooler WHERE 0");
            var ids = new List<object>();
            foreach (Dictionary<string, string> item in ProcedureCall.XmlRows((string)call["XML"]))
            {
                object id = InvoiceAndSpoolerHelpers.Value(shape, item, "EmailSpoolerID");
                if (id == null) continue;
                Dictionary<string, object> values = InvoiceAndSpoolerHelpers.Values(shape, item, "EmailSpoolerID");
                if (values.Count == 0)
                {
                    values["IsSent"] = true;
                    values["SentOn"] = DateTime.Now;
                }
                InvoiceAndSpoolerHelpers.Update(call, "EmailSpooler", "EmailSpoolerID", id, values);
                ids.Add(id);
            }
            return InvoiceAndSpoolerHelpers.Select(call, "EmailSpooler", "EmailSpoolerID", ids);
        }

        /// <summary>DryCalSampleResultRepository.ProcessManyDryCalSampleResultsXMLString: one XML row a result from the
        /// instrument. A row whose DryCalSampleResultID names a stored row updates it, any other row is inserted
        /// (plainest reading of "process"). Returns the rows as they now stand.</summary>
        [Procedure("ProcessDryCalSampleResultsXML")]
        static DataTable ProcessDryCalSampleResultsXML(ProcedureCall call)
        {
            DataTable shape = call.Query("SELECT * FROM DryCalSampleResult WHERE 0");
            var ids = new List<object>();
            foreach (Dictionary<string, string> item in ProcedureCall.XmlRows((string)call["XML"]))
            {
                object id = InvoiceAndSpoolerHelpers.Value(shape, item, "DryCalSampleResultID");
                Dictionary<string, object> values = InvoiceAndSpoolerHelpers.Values(shape, item, "DryCalSampleResultID");
                if (id != null && call.Query("SELECT 1 FROM DryCalSampleResult WHERE DryCalSampleResultID = @p0", id).Rows.Count > 0)
                    InvoiceAndSpoolerHelpers.Update(call, "DryCalSampleResult", "DryCalSampleResultID", id, values);
                else
                    id = call.Insert("DryCalSampleResult", values);
                ids.Add(id);
            }
            return InvoiceAndSpoolerHelpers.Select(call, "DryCalSampleResult", "DryCalSampleResultID", ids);
        }

        /// <summary>EmailTemplateRepository.SearchReportingTemplateByDivisionIdAndLocationIds: the division's templates whose
        /// LocationID is in the JSON list multipleLocationIDs, with RCount, which the search factory it reuses reads.</summary>
        [Procedure("GetEmailTemplateByDivisionIDAndLocationIDs")]
        static DataTable GetEmailTemplateByDivisionIDAndLocationIDs(ProcedureCall call)
        {
            List<string> locations = ProcedureCall.ListValues((string)call["multipleLocationIDs"]);
            var args = new List<object> { call["divisionID"] };
            args.AddRange(locations);
            return call.Query("SELECT *, COUNT(*) OVER () AS RCount FROM EmailTemplate WHERE DivisionID = @p0 AND CAST(LocationID AS TEXT) IN (" +
                (locations.Count == 0 ? "NULL" : string.Join(", ", locations.Select((v, i) => "@p" + (i + 1)))) + ") ORDER BY EmailTemplateID", args.ToArray());
        }

        /// <summary>EmailSpoolerDetailRepository.GetManyEmailSpoolerDetailByBelongsToAndRecordIDs: the repository sends the
        /// BelongsTo value in fieldName and the record IDs in xmlIDS; the details of that BelongsTo whose RecordID is
        /// listed.</summary>
        [Procedure("GetManyEmailSpoolerDetailByBelongsToAndRecordIDs")]
        static DataTable GetManyEmailSpoolerDetailByBelongsToAndRecordIDs(ProcedureCall call)
        {
            return call.Query("SELECT * FROM EmailSpoolerDetail WHERE " + InvoiceAndSpoolerHelpers.DetailsOf(call) + " ORDER BY EmailSpoolerDetailID", InvoiceAndSpoolerHelpers.DetailArgs(call));
        }

        /// <summary>EmailSpoolerRepository.GetManyEmailSpoolerByBelongsToAndRecordIDs ("Emails having matching BelongsTo and
        /// Id"): the e-mails that have a detail of that BelongsTo (sent in fieldName) whose RecordID is listed in xmlIDS.</summary>
        [Procedure("GetManyEmailSpoolerByBelongsToAndRecordIDs")]
        static DataTable GetManyEmailSpoolerByBelongsToAndRecordIDs(ProcedureCall call)
        {
            return call.Query("SELECT * FROM EmailSpooler WHERE EmailSpoolerID IN (SELECT EmailSpoolerID FROM EmailSpoolerDetail WHERE " + InvoiceAndSpoolerHelpers.DetailsOf(call) + ") ORDER BY EmailSpoolerID",
                InvoiceAndSpoolerHelpers.DetailArgs(call));
        }

        /// <summary>InvoiceGroupRepository.GetInvoiceGroupByContractID: the invoice groups joined to the contract
        /// through ContractInvoiceGroups.</summary>
        [Procedure("GetInvoiceGroupsByContractID")]
        static DataTable GetInvoiceGroupsByContractID(ProcedureCall call)
        {
            return call.Query("SELECT g.* FROM InvoiceGroup g WHERE g.InvoiceGroupID IN (SELECT InvoiceGroupID FROM ContractInvoiceGroups WHERE ContractID = @p0) ORDER BY g.InvoiceGroupID",
                call["contractID"]);
        }

        /// <summary>InvoiceCalConfigDetailRepository.GetInvoiceCalConfigDetailByContractandNotFlags: the invoice calculation
        /// details of the contract whose Flags carry none of the given bits. A detail belongs to the contract through its
        /// InvoiceCalConfig's cost item category: the contract's own or one of its contract details' (plainest reading).</summary>
        [Procedure("GetInvoiceCalConfigDetailByContarctIDAndNotTestCharge")]
        static DataTable GetInvoiceCalConfigDetailByContarctIDAndNotTestCharge(ProcedureCall call)
        {
            return InvoiceAndSpoolerHelpers.InvoiceCalConfigDetailsOfContract(call, "(COALESCE(d.Flags, 0) & @p1) = 0");
        }

        /// <summary>InvoiceCalConfigDetailRepository.GetInvoiceCalConfigDetailByContractandWithFlags: as the one above, the
        /// details whose Flags carry all the given bits.</summary>
        [Procedure("GetInvoiceCalConfigDetailByContarctIDAndWithFlagCharge")]
        static DataTable GetInvoiceCalConfigDetailByContarctIDAndWithFlagCharge(ProcedureCall call)
        {
            return InvoiceAndSpoolerHelpers.InvoiceCalConfigDetailsOfContract(call, "(COALESCE(d.Flags, 0) & @p1) = @p1");
        }

        /// <summary>InvoiceDetailRepository.GetGroupedInvoicesByInvoiceID: the invoice's lines (only those whose Active
        /// equals the flag, when one is sent) grouped by cost code, description, unit and amount, with UnitNum and SubTotal
        /// summed; the first line's key stands for the group.</summary>
        [Procedure("GetGroupedInvoicesByInvoiceID")]
        static DataTable GetGroupedInvoicesByInvoiceID(ProcedureCall call)
        {
            DataTable lines = call.Query("SELECT * FROM InvoiceDetail WHERE InvoiceID = @p0 AND (@p1 IS NULL OR Active = @p1) ORDER BY InvoiceDetailID",
                call["invoiceID"], call["active"]);
            DataTable result = InvoiceAndSpoolerHelpers.InvoiceDetailShape(call);
            foreach (var group in lines.Rows.Cast<DataRow>().GroupBy(r => string.Join("\u0001", new[] { "CostCode", "CostDesc", "CostItemUnitID", "CostAmount", "JobID", "GST", "TaxRateCode" }.Select(c => Convert.ToString(r[c], CultureInfo.InvariantCulture)))))
            {
                DataRow first = group.First();
                var values = new Dictionary<string, object>();
                foreach (DataColumn column in lines.Columns) values[column.ColumnName] = first[column];
                values["UnitNum"] = group.Sum(r => InvoiceAndSpoolerHelpers.Dec(r["UnitNum"]));
                values["SubTotal"] = group.Sum(r => InvoiceAndSpoolerHelpers.Dec(r["SubTotal"]));
                InvoiceAndSpoolerHelpers.AddRow(result, values);
            }
            return InvoiceAndSpoolerHelpers.Counted(result);
        }

        /// <summary>InvoiceDetailRepository.GetCostItemFromJobCharge: the job's charges (JobCharge, the job's items:
        /// defectives, credits) shaped as new invoice detail lines for the caller to store; nothing is written here.
        /// Code, description and unit come from the charge's CostItem.</summary>
        [Procedure("GetCostItemFromJobCharge")]
        static DataTable GetCostItemFromJobCharge(ProcedureCall call)
        {
            DataTable charges = call.Query("SELECT j.JobChargeID, j.JobID, j.Description, j.Qty, j.Price, j.Total, j.InvoiceID, j.BelongsTo, j.RecordID, " +
                "c.CostCode, c.CostDesc, c.CostItemUnitID, c.Flags FROM JobCharge j LEFT JOIN CostItem c ON c.CostItemID = j.CostItemID WHERE j.JobID = @p0 ORDER BY j.JobChargeID",
                call["jobID"]);
            DataTable result = InvoiceAndSpoolerHelpers.InvoiceDetailShape(call);
            foreach (DataRow charge in charges.Rows)
            {
                decimal units = InvoiceAndSpoolerHelpers.Dec(charge["Qty"]);
                decimal price = InvoiceAndSpoolerHelpers.Dec(charge["Price"]);
                InvoiceAndSpoolerHelpers.AddRow(result, new Dictionary<string, object>
                {
                    ["Active"] = true, ["JobID"] = charge["JobID"], ["InvoiceID"] = charge["InvoiceID"],
                    ["CostCode"] = charge["CostCode"], ["CostDesc"] = charge["Description"] is string d ? d : charge["CostDesc"],
                    ["CostItemUnitID"] = charge["CostItemUnitID"], ["CostAmount"] = price, ["UnitNum"] = units,
                    ["SubTotal"] = charge["Total"] is DBNull ? price * units : InvoiceAndSpoolerHelpers.Dec(charge["Total"]),
                    ["BelongsTo"] = charge["BelongsTo"], ["RecordID"] = charge["RecordID"], ["Flags"] = charge["Flags"],
                });
            }
            return InvoiceAndSpoolerHelpers.Counted(result);
        }

        /// <summary>InvoiceDetailRepository.GetCostItemForTest: the contract's cost items for the job's tests with the
        /// given invoice basis. A contract detail is a test's cost item when its ObjectKey holds the test's SuiteID
        /// (plainest reading of the ObjectKey/ObjectType/ObjectVal triple); the contract's own details come before its
        /// parent's. One line a cost item, UnitNum the number of tests.</summary>
        [Procedure("GetCostItemForTest")]
        static DataTable GetCostItemForTest(ProcedureCall call)
        {
            DataTable tests = call.Query("SELECT SuiteID, COUNT(*) AS Tests FROM Test WHERE JobID = @p0 AND (@p1 IS NULL OR InvoiceBasis = @p1) GROUP BY SuiteID ORDER BY SuiteID",
                call["jobID"], call["InvoiceBasis"]);
            DataTable result = InvoiceAndSpoolerHelpers.InvoiceDetailShape(call);
            foreach (DataRow test in tests.Rows)
            {
                string suite = Convert.ToString(test["SuiteID"], CultureInfo.InvariantCulture);
                foreach (DataRow detail in InvoiceAndSpoolerHelpers.ContractDetails(call, "ObjectKey = @p1", suite).Rows)
                    InvoiceAndSpoolerHelpers.AddRow(result, InvoiceAndSpoolerHelpers.ContractLine(call, detail, InvoiceAndSpoolerHelpers.Dec(test["Tests"])));
            }
            return InvoiceAndSpoolerHelpers.Counted(result);
        }

        /// <summary>InvoiceDetailRepository.GetFixedNPrepNPakgInvoices: the contract's fixed, preparation, disposal and
        /// packaging cost items (contract details of no test, ObjectKey empty, whose cost item category code or
        /// description starts with FIX, PREP, DISP or PACK), for a job that has tests with the given invoice basis. A
        /// fixed item counts once, the others once a sample of the job (plainest reading).</summary>
        [Procedure("GetFixedNPrepNPakgInvoices")]
        static DataTable GetFixedNPrepNPakgInvoices(ProcedureCall call)
        {
            DataTable result = InvoiceAndSpoolerHelpers.InvoiceDetailShape(call);
            if (call["InvoiceBasis"] != null &&
                call.Query("SELECT 1 FROM Test WHERE JobID = @p0 AND InvoiceBasis = @p1", call["jobID"], call["InvoiceBasis"]).Rows.Count == 0)
                return InvoiceAndSpoolerHelpers.Counted(result);
            decimal samples = InvoiceAndSpoolerHelpers.Dec(call.Query("SELECT COUNT(*) AS Samples FROM Sample WHERE JobID = @p0", call["jobID"]).Rows[0][0]);
            DataTable categories = call.Query("SELECT CostItemCategoryID, UPPER(COALESCE(CostItemCategoryCode, '')) AS Code, UPPER(COALESCE(CostItemCategoryDesc, '')) AS Description FROM CostItemCategory");
            var kinds = new Dictionary<string, string>();
            foreach (DataRow category in categories.Rows)
            {
                string kind = new[] { "FIX", "PREP", "DISP", "PACK" }.FirstOrDefault(p => ((string)category["Code"]).StartsWith(p, StringComparison.Ordinal) || ((string)category["Description"]).StartsWith(p, StringComparison.Ordinal));
                if (kind != null) kinds[Convert.ToString(category["CostItemCategoryID"], CultureInfo.InvariantCulture)] = kind;
            }
            foreach (DataRow detail in InvoiceAndSpoolerHelpers.ContractDetails(call, "COALESCE(ObjectKey, '') = ''", null).Rows)
            {
                if (kinds.TryGetValue(Convert.ToString(detail["CostItemCategoryID"], CultureInfo.InvariantCulture), out string kind))
                    InvoiceAndSpoolerHelpers.AddRow(result, InvoiceAndSpoolerHelpers.ContractLine(call, detail, kind == "FIX" ? 1m : samples));
            }
            return InvoiceAndSpoolerHelpers.Counted(result);
        }

        /// <summary>InvoiceDetailRepository.GetInvoiceDetailByCostItem ("the ColSamp and Prep cost item records for a
        /// sample"): the contract's cost items of the given category, each counted over the job's rows of tableName
        /// (default Sample) whose fieldname column (default JobID) holds the job; a cost item with CostItemCriteria on
        /// that table counts only the rows whose FieldName holds the criterion's Value. tableFields, tableFields2 and
        /// fieldCount only shape the real procedure's dynamic SQL; they, invoiceCalConfigDetailID, receivedByRequired and
        /// locationID are not used here. Table and column names must name a table and column of the schema.</summary>
        [Procedure("GetCostItemByCriteria")]
        static DataTable GetCostItemByCriteria(ProcedureCall call)
        {
            string table = (string)call["tableName"] ?? "Sample";
            string jobColumn = (string)call["fieldname"] ?? "JobID";
            DataTable rows = call.Query("SELECT * FROM " + InvoiceAndSpoolerHelpers.Identifier(call, table, "tableName") + " WHERE " + InvoiceAndSpoolerHelpers.Identifier(call, jobColumn, "fieldname", table) + " = @p0", call["jobID"]);
            DataTable result = InvoiceAndSpoolerHelpers.InvoiceDetailShape(call);
            foreach (DataRow detail in InvoiceAndSpoolerHelpers.ContractDetails(call, "CostItemCategoryID = @p1", call["costItemCategory"]).Rows)
            {
                DataTable criteria = call.Query("SELECT FieldName, Value FROM CostItemCriteria WHERE CostItemID = @p0 AND TableName = @p1", detail["CostItemID"], table);
                int count = rows.Rows.Cast<DataRow>().Count(row => criteria.Rows.Cast<DataRow>().All(c =>
                    rows.Columns.Contains((string)c["FieldName"]) && string.Equals(Convert.ToString(row[(string)c["FieldName"]], CultureInfo.InvariantCulture), Convert.ToString(c["Value"], CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase)));
                if (count > 0) InvoiceAndSpoolerHelpers.AddRow(result, InvoiceAndSpoolerHelpers.ContractLine(call, detail, count));
            }
            return InvoiceAndSpoolerHelpers.Counted(result);
        }

        /// <summary>The helpers of the procedures above.</summary>
        private static class InvoiceAndSpoolerHelpers
        {
            internal static string DetailsOf(ProcedureCall call)
            {
                int count = ProcedureCall.ListValues((string)call["xmlIDS"]).Count;
                return "BelongsTo = @p0 AND CAST(RecordID AS TEXT) IN (" + (count == 0 ? "NULL" : string.Join(", ", Enumerable.Range(1, count).Select(i => "@p" + i))) + ")";
            }

            internal static object[] DetailArgs(ProcedureCall call)
            {
                return new[] { call["fieldName"] }.Concat(ProcedureCall.ListValues((string)call["xmlIDS"])).ToArray();
            }

            internal static DataTable InvoiceCalConfigDetailsOfContract(ProcedureCall call, string flagsCondition)
            {
                return call.Query("SELECT d.* FROM InvoiceCalConfigDetail d JOIN InvoiceCalConfig c ON c.InvoiceCalConfigID = d.InvoiceCalConfigID " +
                    "WHERE c.CostItemCategoryID IN (SELECT CostItemCategoryID FROM Contract WHERE ContractID = @p0 " +
                    "UNION SELECT CostItemCategoryID FROM ContractDetail WHERE ContractID = @p0) AND " + flagsCondition + " ORDER BY d.InvoiceCalConfigDetailID",
                    call["contractID"], call["flags"] ?? 0);
            }

            // The contract's active details matching the condition (@p1 = value), or, when it has none, its parent contract's.
            internal static DataTable ContractDetails(ProcedureCall call, string condition, object value)
            {
                foreach (object contract in new[] { call["contractID"], call["parentContractID"] })
                {
                    if (contract == null) continue;
                    DataTable details = call.Query("SELECT * FROM ContractDetail WHERE ContractID = @p0 AND COALESCE(Active, 1) <> 0 AND " + condition + " ORDER BY ContractDetailID",
                        contract, value);
                    if (details.Rows.Count > 0) return details;
                }
                return call.Query("SELECT * FROM ContractDetail WHERE 0");
            }

            // A new invoice line for a contract detail: its cost, units times amount as SubTotal, and the call's GST and job.
            internal static Dictionary<string, object> ContractLine(ProcedureCall call, DataRow detail, decimal units)
            {
                decimal amount = Dec(detail["CostAmount"]);
                return new Dictionary<string, object>
                {
                    ["Active"] = true, ["ContractDetailID"] = detail["ContractDetailID"], ["JobID"] = call["jobID"], ["GST"] = call["gST"],
                    ["CostCode"] = detail["CostCode"], ["CostDesc"] = detail["CostDesc"], ["CostItemUnitID"] = detail["CostItemUnitID"],
                    ["CostAmount"] = amount, ["UnitNum"] = units, ["SubTotal"] = amount * units, ["Discount"] = detail["Discount"],
                    ["DiscountType"] = detail["DiscountType"], ["FlexItemNumber"] = detail["FlexItemNumber"], ["Flags"] = detail["Flags"],
                };
            }

            // The columns GetAllFromInvoiceDetailFactory and GetGroupedInvoicesByInvoiceIDFactory read: the table's, plus those it lacks.
            internal static DataTable InvoiceDetailShape(ProcedureCall call)
            {
                DataTable shape = call.Query("SELECT * FROM InvoiceDetail WHERE 0");
                foreach (string column in new[] { "ExtraData", "ClientSampleNo", "TranslatedDesc" })
                    if (!shape.Columns.Contains(column)) shape.Columns.Add(column, typeof(string));
                if (!shape.Columns.Contains("LanguageID")) shape.Columns.Add("LanguageID", typeof(int));
                if (!shape.Columns.Contains("RCount")) shape.Columns.Add("RCount", typeof(int));
                return shape;
            }

            internal static DataTable Counted(DataTable table)
            {
                foreach (DataRow row in table.Rows) row["RCount"] = table.Rows.Count;
                return table;
            }

            internal static void AddRow(DataTable table, IDictionary<string, object> values)
            {
                DataRow row = table.NewRow();
                foreach (DataColumn column in table.Columns)
                {
                    object value = values.TryGetValue(column.ColumnName, out object v) ? v : null;
                    if (value == null || value is DBNull) continue;
                    row[column] = column.DataType == typeof(byte[]) ? value : Convert.ChangeType(value, column.DataType, CultureInfo.InvariantCulture);
                }
                table.Rows.Add(row);
            }

            internal static decimal Dec(object value)
            {
                return value == null || value is DBNull ? 0m : Convert.ToDecimal(value, CultureInfo.InvariantCulture);
            }

            // A table or column name given as a value: it must name one of the schema, or the call fails as a validation error.
            internal static string Identifier(ProcedureCall call, string name, string parameterName, string table = null)
            {
                DataTable names = table == null
                    ? call.Query("SELECT name FROM sqlite_master WHERE type = 'table' AND name = @p0 COLLATE NOCASE", name)
                    : call.Query("SELECT name FROM pragma_table_info(@p0) WHERE name = @p1 COLLATE NOCASE", table, name);
                if (names.Rows.Count == 0) throw call.ValidationError(parameterName, "'" + name + "' is not a " + (table == null ? "table" : "column of " + table) + ".");
                return "[" + (string)names.Rows[0][0] + "]";
            }

            // The value of an XML row's element or attribute named like the column (any case), converted to the column's type.
            internal static object Value(DataTable shape, Dictionary<string, string> item, string column)
            {
                string text = item.Where(p => string.Equals(p.Key, column, StringComparison.OrdinalIgnoreCase)).Select(p => p.Value).FirstOrDefault();
                if (string.IsNullOrEmpty(text)) return null;
                Type type = shape.Columns[column].DataType;
                if (type == typeof(bool)) return text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
                if (type == typeof(byte[])) return Convert.FromBase64String(text);
                if (type == typeof(Guid)) return Guid.Parse(text);
                return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            }

            // Every column of the table that the XML row carries, but the key.
            internal static Dictionary<string, object> Values(DataTable shape, Dictionary<string, string> item, string key)
            {
                var values = new Dictionary<string, object>();
                foreach (DataColumn column in shape.Columns)
                    if (!string.Equals(column.ColumnName, key, StringComparison.OrdinalIgnoreCase) && item.Keys.Any(k => string.Equals(k, column.ColumnName, StringComparison.OrdinalIgnoreCase)))
                        values[column.ColumnName] = Value(shape, item, column.ColumnName);
                return values;
            }

            internal static void Update(ProcedureCall call, string table, string key, object id, Dictionary<string, object> values)
            {
                if (values.Count == 0) return;
                var columns = values.Keys.ToList();
                var args = columns.Select(c => values[c]).Concat(new[] { id }).ToArray();
                call.Execute("UPDATE " + table + " SET " + string.Join(", ", columns.Select((c, i) => "[" + c + "] = @p" + i)) + " WHERE " + key + " = @p" + columns.Count, args);
            }

            internal static DataTable Select(ProcedureCall call, string table, string key, List<object> ids)
            {
                if (ids.Count == 0) return call.Query("SELECT * FROM " + table + " WHERE 0");
                return call.Query("SELECT * FROM " + table + " WHERE " + key + " IN (" + string.Join(", ", ids.Select((id, i) => "@p" + i)) + ") ORDER BY " + key, ids.ToArray());
            }
        }
    }
}
