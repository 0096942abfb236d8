// Part of the stand-in for SQL Server holding the LIMS database (see Engine.cs): the procedures outside the naming
// conventions that the repositories call (Test, WeighingData, Workflow, WorkflowNode, WorkflowNodeAnalysis,
// UserToRole, WidgetQueryFilter). UpdateTestsXML and UpdateWorkflowNodesXML are XML batches the engine runs by its
// convention (Update + {T}s + XML).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace LimsSqlServer
{
    internal static partial class Procedures
    {
        /// <summary>A JSON array of the numbers of a list (comma-separated, JSON or XML), for "IN (SELECT value FROM json_each(@pN))".</summary>
        static string NumberList(object text)
        {
            return "[" + string.Join(",", ProcedureCall.ListValues(text as string).Select(long.Parse)) + "]";
        }

        /// <summary>A JSON array of the texts of a list, for "IN (SELECT value FROM json_each(@pN))".</summary>
        static string TextList(object text)
        {
            return System.Text.Json.JsonSerializer.Serialize(ProcedureCall.ListValues(text as string));
        }

        /// <summary>Creates one test for each row of the XML (the columns it names; the key is generated) and returns
        /// the new tests.</summary>
        [Procedure("CreateAndGetTests")]
        static DataTable CreateAndGetTests(ProcedureCall call)
        {
            List<long> keys = ProcedureCall.XmlRows(call["XML"] as string)
                .Select(row => call.Insert("Test", row.Where(p => !p.Key.Equals("TestID", StringComparison.OrdinalIgnoreCase))
                    .ToDictionary(p => p.Key, p => (object)(p.Value.Length == 0 ? null : p.Value)))).ToList();
            return call.Query("SELECT * FROM [Test] WHERE [TestID] IN (SELECT value FROM json_each(@p0)) ORDER BY [TestID]",
                "[" + string.Join(",", keys) + "]");
        }

        /// <summary>Creates the tests of the XML (xmlIDS) and, for each, one result for every element of the test's
        /// suite (its SuiteID is the scheme whose SchemeElement rows give the elements). fieldName (the caller's
        /// createResultFrom) is not read: the code says no more of it than its name, so the plainest reading, results
        /// from the suite's elements, is taken. Returns the new tests with ActionRequired "Insert".</summary>
        [Procedure("CreateTestsAndResults")]
        static DataTable CreateTestsAndResults(ProcedureCall call)
        {
            List<long> keys = new List<long>();
            foreach (Dictionary<string, string> row in ProcedureCall.XmlRows(call["xmlIDS"] as string))
            {
                long testID = call.Insert("Test", row.Where(p => !p.Key.Equals("TestID", StringComparison.OrdinalIgnoreCase))
                    .ToDictionary(p => p.Key, p => (object)(p.Value.Length == 0 ? null : p.Value)));
                keys.Add(testID);
                call.Execute(@"INSERT INTO [Result] ([ResultID], [LocationID], [JobID], [SampleID], [TestID], [ElementID], [DigestCode],
                    [AnalysisCode], [ElementSymbol], [ElementName], [ReportedName], [Reportable], [DetectionLimit], [ResultIncrement],
                    [SignificantFigure], [PrintWorkSheet], [WeightColumn], [AllowNegatives], [ReportOrder], [EquationID],
                    [CreatedBy], [CreatedOn])
                    SELECT (SELECT COALESCE(MAX([ResultID]), 0) FROM [Result]) + ROW_NUMBER() OVER (ORDER BY e.[SchemeElementID]),
                        t.[LocationID], t.[JobID], t.[SampleID], t.[TestID], e.[ElementID], e.[DigestCode], COALESCE(t.[AnalysisCode], e.[AnalysisCode]),
                        e.[ElementSymbol], e.[ElementName], e.[ReportedName], e.[Reported], e.[DetectionLimit], e.[ResultIncrement],
                        e.[SignificantFigure], e.[PrintWorkSheet], e.[WeightColumn], e.[AllowNegatives], e.[ReportOrder], e.[EquationID],
                        t.[CreatedBy], t.[CreatedOn]
                    FROM [Test] t JOIN [SchemeElement] e ON e.[SchemeID] = t.[SuiteID]
                    WHERE t.[TestID] = @p0", testID);
            }
            return call.Query("SELECT *, 'Insert' AS [ActionRequired] FROM [Test] WHERE [TestID] IN (SELECT value FROM json_each(@p0)) ORDER BY [TestID]",
                "[" + string.Join(",", keys) + "]");
        }

        /// <summary>The tests of the samples of the JSON list; with checkJob true only those of the sample's own job.</summary>
        [Procedure("GetManyTestsByManyJsonSampleIDs")]
        static DataTable GetManyTestsByManyJsonSampleIDs(ProcedureCall call)
        {
            bool checkJob = call["checkJob"] != null && Convert.ToBoolean(call["checkJob"]);
            return call.Query(@"SELECT t.* FROM [Test] t WHERE t.[SampleID] IN (SELECT value FROM json_each(@p0))
                AND (@p1 = 0 OR EXISTS (SELECT 1 FROM [Sample] s WHERE s.[SampleID] = t.[SampleID] AND s.[JobID] = t.[JobID]))
                ORDER BY t.[TestID]", NumberList(call["jsonSampleIDs"]), checkJob ? 1 : 0);
        }

        /// <summary>The tests whose {objectType}ID column (objectType "Sample", "Job", "Test", ...) equals id.</summary>
        [Procedure("GetManyTestsByIDAndObjectType")]
        static DataTable GetManyTestsByIDAndObjectType(ProcedureCall call)
        {
            string objectType = (call["objectType"] as string ?? "").Trim();
            Table test = Schema.Get("Test");
            Column column = test.Find(objectType + "ID");
            if (objectType.Length == 0 || column == null) throw call.ValidationError("objectType", "No test column for object type " + objectType);
            return call.Query("SELECT * FROM [Test] WHERE [" + column.Name + "] = @p0 ORDER BY [TestID]", call["id"]);
        }

        /// <summary>The tests of a batch: its BatchObjects rows name them, as the test itself (ObjectType "Test",
        /// ObjectID the TestID) or through the sample the row holds (SampleID).</summary>
        [Procedure("GetTestsByBatchID")]
        static DataTable GetTestsByBatchID(ProcedureCall call)
        {
            return call.Query(@"SELECT t.* FROM [Test] t WHERE
                t.[TestID] IN (SELECT [ObjectID] FROM [BatchObjects] WHERE [BatchID] = @p0 AND [ObjectType] = 'Test')
                OR t.[SampleID] IN (SELECT [SampleID] FROM [BatchObjects] WHERE [BatchID] = @p0 AND [SampleID] IS NOT NULL)
                ORDER BY t.[TestID]", call["batchID"]);
        }

        /// <summary>The tests of the listed samples whose suite is one of the listed schemes (a suite is a scheme).</summary>
        [Procedure("GetTestsBySampleIDsAndSuiteIDs")]
        static DataTable GetTestsBySampleIDsAndSuiteIDs(ProcedureCall call)
        {
            return call.Query(@"SELECT * FROM [Test] WHERE [SampleID] IN (SELECT value FROM json_each(@p0))
                AND [SuiteID] IN (SELECT value FROM json_each(@p1)) ORDER BY [TestID]",
                NumberList(call["sampleIDs"]), NumberList(call["schemeIDs"] ?? call["suiteIDs"]));
        }

        /// <summary>The analyses of the workflow nodes listed (comma-separated, JSON or XML) in workflowNodeID; the
        /// repository hands a list under this singular name.</summary>
        [Procedure("GetManyWorkflowNodeAnalysisByWorkflowNodeID")]
        static DataTable GetManyWorkflowNodeAnalysisByWorkflowNodeID(ProcedureCall call)
        {
            return call.Query("SELECT * FROM [WorkflowNodeAnalysis] WHERE [WorkflowNodeID] IN (SELECT value FROM json_each(@p0)) ORDER BY [WorkflowNodeAnalysisID]",
                NumberList(call["workflowNodeID"]));
        }

        /// <summary>The configurations of the workflow node analyses listed in workflowNodeAnalysisID (a list under a
        /// singular name, as above).</summary>
        [Procedure("GetManyWorkflowNodeAnalysisConfigurationByWorkflowNodeAnalysisID")]
        static DataTable GetManyWorkflowNodeAnalysisConfigurationByWorkflowNodeAnalysisID(ProcedureCall call)
        {
            return call.Query(@"SELECT * FROM [WorkflowNodeAnalysisConfiguration] WHERE [WorkflowNodeAnalysisID] IN (SELECT value FROM json_each(@p0))
                ORDER BY [WorkflowNodeAnalysisConfigurationID]", NumberList(call["workflowNodeAnalysisID"]));
        }

        /// <summary>Removes a workflow with what hangs under it: its stages and nodes, and the nodes' analyses (with
        /// their configurations), cost items and labels. No such workflow: 50000 state 2, as for DeleteWorkflow.</summary>
        [Procedure("DeleteWorkflowCustom")]
        static DataTable DeleteWorkflowCustom(ProcedureCall call)
        {
            object workflowID = call["WorkflowID"];
            if (call.Query("SELECT 1 FROM [Workflow] WHERE [WorkflowID] = @p0", workflowID).Rows.Count == 0)
                throw call.ConcurrencyError("The workflow to delete is not there.");
            foreach (DataRow node in call.Query("SELECT [WorkflowNodeID] FROM [WorkflowNode] WHERE [WorkflowID] = @p0", workflowID).Rows)
                DeleteNodeTree(call, node[0]);
            call.Execute("DELETE FROM [WorkflowStage] WHERE [WorkflowID] = @p0", workflowID);
            call.Execute("DELETE FROM [Workflow] WHERE [WorkflowID] = @p0", workflowID);
            return null;
        }

        /// <summary>Removes a workflow node with its analyses (and their configurations), cost items and labels.</summary>
        [Procedure("DeleteWorkflowNodeCustom")]
        static DataTable DeleteWorkflowNodeCustom(ProcedureCall call)
        {
            object nodeID = call["workflowNodeID"];
            if (call.Query("SELECT 1 FROM [WorkflowNode] WHERE [WorkflowNodeID] = @p0", nodeID).Rows.Count == 0)
                throw call.ConcurrencyError("The workflow node to delete is not there.");
            DeleteNodeTree(call, nodeID);
            return null;
        }

        /// <summary>Removes a workflow node analysis with its configurations.</summary>
        [Procedure("DeleteWorkflowNodeAnalysisCustom")]
        static DataTable DeleteWorkflowNodeAnalysisCustom(ProcedureCall call)
        {
            object analysisID = call["workflowNodeAnalysisID"];
            if (call.Query("SELECT 1 FROM [WorkflowNodeAnalysis] WHERE [WorkflowNodeAnalysisID] = @p0", analysisID).Rows.Count == 0)
                throw call.ConcurrencyError("The workflow node analysis to delete is not there.");
            call.Execute("DELETE FROM [WorkflowNodeAnalysisConfiguration] WHERE [WorkflowNodeAnalysisID] = @p0", analysisID);
            call.Execute("DELETE FROM [WorkflowNodeAnalysis] WHERE [WorkflowNodeAnalysisID] = @p0", analysisID);
            return null;
        }

        static void DeleteNodeTree(ProcedureCall call, object nodeID)
        {
            call.Execute(@"DELETE FROM [WorkflowNodeAnalysisConfiguration] WHERE [WorkflowNodeAnalysisID] IN
                (SELECT [WorkflowNodeAnalysisID] FROM [WorkflowNodeAnalysis] WHERE [WorkflowNodeID] = @p0)", nodeID);
            call.Execute("DELETE FROM [WorkflowNodeAnalysis] WHERE [WorkflowNodeID] = @p0", nodeID);
            call.Execute("DELETE FROM [WorkflowNodeCostItem] WHERE [WorkflowNodeID] = @p0", nodeID);
            call.Execute("DELETE FROM [WorkflowNodeLabel] WHERE [WorkflowNodeID] = @p0", nodeID);
            call.Execute("DELETE FROM [WorkflowNode] WHERE [WorkflowNodeID] = @p0", nodeID);
        }

        /// <summary>The weighing sessions of a job with their detail rows (one row a detail; a session without detail
        /// once, its detail columns null). XML lists element symbols; null or empty: every element.</summary>
        [Procedure("GetWeighingDataByJobIDandXML")]
        static DataTable GetWeighingDataByJobIDandXML(ProcedureCall call)
        {
            string xml = call["XML"] as string;
            bool all = string.IsNullOrWhiteSpace(xml);
            return call.Query(@"SELECT w.*, d.[WeighingDataDetailID], d.[SampleID], d.[ResultID], d.[ElementSymbol], d.[Entry],
                    d.[FormattedEntry], d.[ClientSampleNo]
                FROM [WeighingData] w LEFT JOIN [WeighingDataDetail] d ON d.[WeighingDataID] = w.[WeighingDataID]
                WHERE w.[JobID] = @p0 AND (@p1 = 1 OR d.[ElementSymbol] IN (SELECT value FROM json_each(@p2)))
                ORDER BY w.[WeighingDataID], d.[WeighingDataDetailID]", call["jobID"], all ? 1 : 0, all ? "[]" : TextList(xml));
        }

        /// <summary>Stores the weights taken for a job back into its results: each result named by a weighing
        /// detail of the job (for the element symbols of the XML; null or empty: all) takes that detail's Entry and
        /// FormattedEntry, the latest detail winning.</summary>
        [Procedure("ReStoreWeight")]
        static DataTable ReStoreWeight(ProcedureCall call)
        {
            string xml = call["XML"] as string;
            bool all = string.IsNullOrWhiteSpace(xml);
            call.Execute(@"UPDATE [Result] SET
                    [Entry] = (SELECT d.[Entry] FROM [WeighingDataDetail] d JOIN [WeighingData] w ON w.[WeighingDataID] = d.[WeighingDataID]
                        WHERE d.[ResultID] = [Result].[ResultID] AND w.[JobID] = @p0 ORDER BY d.[WeighingDataDetailID] DESC LIMIT 1),
                    [FormatedEntry] = (SELECT d.[FormattedEntry] FROM [WeighingDataDetail] d JOIN [WeighingData] w ON w.[WeighingDataID] = d.[WeighingDataID]
                        WHERE d.[ResultID] = [Result].[ResultID] AND w.[JobID] = @p0 ORDER BY d.[WeighingDataDetailID] DESC LIMIT 1)
                WHERE [ResultID] IN (SELECT d.[ResultID] FROM [WeighingDataDetail] d JOIN [WeighingData] w ON w.[WeighingDataID] = d.[WeighingDataID]
                    WHERE w.[JobID] = @p0 AND (@p1 = 1 OR d.[ElementSymbol] IN (SELECT value FROM json_each(@p2))))",
                call["jobID"], all ? 1 : 0, all ? "[]" : TextList(xml));
            return null;
        }

        /// <summary>The roles of a user name; a null divisionID: in every division.</summary>
        [Procedure("GetUserToRoleByUserNameDivision")]
        static DataTable GetUserToRoleByUserNameDivision(ProcedureCall call)
        {
            return call.Query(@"SELECT * FROM [UserToRole] WHERE [UserName] = @p0 COLLATE NOCASE AND (@p1 IS NULL OR [DivisionID] = @p1)
                ORDER BY [UserToRoleID]", call["username"], call["divisionID"]);
        }

        /// <summary>The query filters of a widget, each with Data: the values the user saved for it (FilterValues of
        /// the WidgetFilterUser row of the user's DashboardWidgetUser for that widget; null when none). No table holds a
        /// business unit code, so businessUnitCode narrows nothing here.</summary>
        [Procedure("GetWidgetQueryFiltersByWidgetIDWithData")]
        static DataTable GetWidgetQueryFiltersByWidgetIDWithData(ProcedureCall call)
        {
            return call.Query(@"SELECT q.[WidgetQueryFilterID], q.[WidgetID], q.[ParameterDisplayName], q.[ParameterName], q.[SelectionType],
                    q.[ControlType], q.[Active], q.[CreatedBy], q.[CreatedOn], q.[LastUpdatedBy], q.[LastUpdatedOn],
                    (SELECT f.[FilterValues] FROM [WidgetFilterUser] f JOIN [DashboardWidgetUser] u ON u.[DashboardWidgetUserID] = f.[DashboardWidgetUserID]
                     WHERE f.[WidgetQueryFilterID] = q.[WidgetQueryFilterID] AND u.[WidgetID] = q.[WidgetID] AND u.[UserName] = @p1 COLLATE NOCASE
                     ORDER BY f.[WidgetFilterUserID] DESC LIMIT 1) AS [Data]
                FROM [WidgetQueryFilter] q WHERE q.[WidgetID] = @p0 ORDER BY q.[WidgetQueryFilterID]", call["widgetID"], call["userName"]);
        }
    }
}
