/*
 * Turns a job search object into a command for the GetJobOPSearch stored procedure. When the
 * database reports a bad parameter, it translates that parameter's name back to a property name.
 * The repository creates the search object and hands it to this factory through ISelectionFactory.
 * It also passes the same factory to its SQL error handler as the name mapper, so both directions
 * depend on the parameter names written here.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Data;

    internal sealed class GetJobOPSearchSelectionFactory : ISelectionFactory<GetJobOPSearchIdentity>,
                                             IDbToBusinessEntityNameMapper
    {
        public GetJobOPSearchSelectionFactory()
        {
        }
        /// <summary>
        /// Adds one input parameter per search property, twenty-five in all, and marks none as
        /// output. Unlike the insert and update factories, nullable values here go straight into
        /// the overload that takes a value, with no null check.
        /// </summary>
        public System.Data.Common.DbCommand ConstructSelectCommand(Database db, GetJobOPSearchIdentity domainObject)
        {
            var selectCommand = db.GetStoredProcCommand("GetJobOPSearch");
            db.AddInParameter(selectCommand, "JobName", DbType.String, domainObject.JobName);
            db.AddInParameter(selectCommand, "ClientID", DbType.Int32, domainObject.ClientID);
            db.AddInParameter(selectCommand, "Lab", DbType.Int32, domainObject.Lab);
            db.AddInParameter(selectCommand, "ReceivedDateFrom", DbType.DateTime, domainObject.ReceivedDateFrom);
            db.AddInParameter(selectCommand, "ReceivedDateTo", DbType.DateTime, domainObject.ReceivedDateTo);
            db.AddInParameter(selectCommand, "JobTypeID", DbType.Int32, domainObject.JobTypeID);
            db.AddInParameter(selectCommand, "JobStatusID", DbType.Int32, domainObject.JobStatusID);
            db.AddInParameter(selectCommand, "ProductID", DbType.Int32, domainObject.ProductID);
            db.AddInParameter(selectCommand, "GradeID", DbType.Int32, domainObject.GradeID);
            // From here most parameter names start in lower case. The mapper below matches names
            // exactly, so these spellings and its case labels must change together.
            db.AddInParameter(selectCommand, "operationType", DbType.String, domainObject.OperationType);
            db.AddInParameter(selectCommand, "jobCoordinator", DbType.String, domainObject.JobCoordinator);
            db.AddInParameter(selectCommand, "overtimeApproved", DbType.Boolean, domainObject.OvertimeApproved);
            db.AddInParameter(selectCommand, "overtimeCharged", DbType.Boolean, domainObject.OvertimeCharged);
            db.AddInParameter(selectCommand, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(selectCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(selectCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(selectCommand, "sortBy", DbType.String, domainObject.SortBy);
            db.AddInParameter(selectCommand, "sourceSystemJobName", DbType.String, domainObject.SourceSystemJobName);
            db.AddInParameter(selectCommand, "sourceSystemID", DbType.Int64, domainObject.SourceSystemID);
            db.AddInParameter(selectCommand, "assetName", DbType.String, domainObject.AssetName);
            db.AddInParameter(selectCommand, "extraBlankAt", DbType.Int32, domainObject.ExtraBlankAt);
            db.AddInParameter(selectCommand, "flagsOperator", DbType.Int32, domainObject.FlagsOperator);
            db.AddInParameter(selectCommand, "sampleAssetName", DbType.String, domainObject.SampleAssetName);
            db.AddInParameter(selectCommand, "terminalID", DbType.Int32, domainObject.TerminalID);
            db.AddInParameter(selectCommand, "MultipleLocationIds", DbType.String, domainObject.MultipleLocationIds);
            return selectCommand;
        }
        /// <summary>
        /// Matches names by exact, case-sensitive comparison and knows ten of the parameters. Any
        /// other name, such as "JobName", or "OperationType" with a capital O, throws
        /// ArgumentException with the given name as ParamName. In the repository's error handler,
        /// that ArgumentException then takes the place of the validation exception.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "operationType":
                    return "OperationType";
                case "jobCoordinator":
                    return "JobCoordinator";
                case "overtimeApproved":
                    return "OvertimeApproved";
                case "overtimeCharged":
                    return "OvertimeCharged";
                case "flags":
                    return "Flags";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                case "extraBlankAt":
                    return "ExtraBlankAt";
                case "flagsOperator":
                    return "FlagsOperator";
                default:
                    // string.Format gets no arguments, so the resource text is the message as it
                    // stands, and the rejected name travels only in the exception's ParamName.
                    throw new ArgumentException(
                        string.Format(
                            CultureInfo.CurrentCulture,
                            Generic.GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
    }
}
