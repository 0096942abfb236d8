/*
 * Builds the command for the GetInstrumentWorkflowSearch stored procedure from a search identity,
 * adding one input parameter for each criterion. Nullable criteria go to AddInParameter unchecked.
 * The mapper translates a parameter name back when an error names one.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetInstrumentWorkflowSearchSelectionFactory : ISelectionFactory<GetInstrumentWorkflowSearchIdentity>
	{
        public DbCommand ConstructSelectCommand(Database db, GetInstrumentWorkflowSearchIdentity domainObject)
        {
            // The parameter names written here must match the procedure's own parameter names, and
            // the mapper below uses the same spellings.
            DbCommand command = db.GetStoredProcCommand("GetInstrumentWorkflowSearch");
            db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
            // flagsOperator is forwarded as an integer beside flags; the procedure, not this code,
            // decides how the two combine.
            db.AddInParameter(command, "flagsOperator", DbType.Int32, domainObject.FlagsOperator);
            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(command, "instrumentWorkflowManagerID", DbType.Int32, domainObject.InstrumentWorkflowManagerID);
            db.AddInParameter(command, "instrumentID", DbType.Int32, domainObject.InstrumentID);
            db.AddInParameter(command, "fileParserID", DbType.Int32, domainObject.FileParserID);
            db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(command, "instrumentWorkflowDescription", DbType.String, domainObject.InstrumentWorkflowDescription);
            // Paging and sort values are passed on without validation, so a null currentPage or
            // pageSize is forwarded like any other absent criterion.
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            return command;
        }
        /// <summary>
        /// Unlike the insert and update factories, this mapper returns each name unchanged, for
        /// example "locationID" gives "locationID", not "LocationID".
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "flags":
                    return "flags";
                case "flagsOperator":
                    return "flagsOperator";
                case "locationID":
                    return "locationID";
                case "instrumentWorkflowManagerID":
                    return "instrumentWorkflowManagerID";
                case "instrumentID":
                    return "instrumentID";
                case "fileParserID":
                    return "fileParserID";
                case "active":
                    return "active";
                case "instrumentWorkflowDescription":
                    return "instrumentWorkflowDescription";
                case "currentPage":
                    return "currentPage";
                case "pageSize":
                    return "pageSize";
                case "sortBy":
                    return "sortBy";
                default:
                    // Any other name throws ArgumentException with the resource message and the
                    // unknown name as its parameter name; the empty argument array means the
                    // message is used without substitutions.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, Array.Empty<object>()), dbParameter);
            }
        }
    }
}
