/*
 * Builds the GetJobVerifuelSearch stored procedure command from a GetJobVerifuelSearchIdentity,
 * adding one typed input parameter per criterion. It also maps procedure parameter names back to
 * identity property names. Each parameter name must match the procedure's declared parameter, and
 * each DbType must fit the value's type. Nullable criteria are passed through without
 * substitution, so what "unset" means is decided by the procedure.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetJobVerifuelSearchSelectionFactory : ISelectionFactory<GetJobVerifuelSearchIdentity>,
        IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Reads every property of the identity once and adds no other parameters.
        /// </summary>
        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, GetJobVerifuelSearchIdentity domainObject)
        {
            // GetStoredProcCommand sets the command type to stored procedure, so parameters are
            // bound by name rather than by their position in this list.
            System.Data.Common.DbCommand cmd = db.GetStoredProcCommand("GetJobVerifuelSearch");
            // Most parameter names here are camelCase, but the Multiple...Ids parameters and
            // Flags/FlagsOperator are PascalCase. Each name must match the procedure's own
            // spelling.
            db.AddInParameter(cmd, "jobName", System.Data.DbType.String, domainObject.JobName );
            db.AddInParameter(cmd, "clientID", System.Data.DbType.Int32, domainObject.ClientID );
            db.AddInParameter(cmd, "lab", System.Data.DbType.Int32, domainObject.Lab );
            // The date range is passed as two separate DateTime parameters; this code does not
            // check that the from date is earlier than the to date.
            db.AddInParameter(cmd, "bunkerDateFrom", System.Data.DbType.DateTime, domainObject.BunkerDateFrom );
            db.AddInParameter(cmd, "bunkerDateTo", System.Data.DbType.DateTime, domainObject.BunkerDateTo );
            db.AddInParameter(cmd, "portID", System.Data.DbType.Int32, domainObject.PortID );
            db.AddInParameter(cmd, "sampleType", System.Data.DbType.Int32, domainObject.SampleType );
            db.AddInParameter(cmd, "sealNumber", System.Data.DbType.String, domainObject.SealNumber );
            db.AddInParameter(cmd, "supplier", System.Data.DbType.String, domainObject.Supplier );
            db.AddInParameter(cmd, "jobStatusID", System.Data.DbType.Int32, domainObject.JobStatusID );
            db.AddInParameter(cmd, "sampleStatusID", System.Data.DbType.Int32, domainObject.SampleStatusID );
            db.AddInParameter(cmd, "installationID", System.Data.DbType.String, domainObject.InstallationID );
            // The parameter name iMONumber must keep this exact casing to line up with the mapping
            // below.
            db.AddInParameter(cmd, "iMONumber", System.Data.DbType.String, domainObject.IMONumber );
            db.AddInParameter(cmd, "shipName", System.Data.DbType.String, domainObject.ShipName );
            db.AddInParameter(cmd, "contractName", System.Data.DbType.String, domainObject.ContractName );
            db.AddInParameter(cmd, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage );
            db.AddInParameter(cmd, "pageSize", System.Data.DbType.Int32, domainObject.PageSize );
            db.AddInParameter(cmd, "sortBy", System.Data.DbType.String, domainObject.SortBy );
            // Each multi-value list is sent as one String parameter instead of a table-valued
            // parameter.
            db.AddInParameter(cmd, "MultipleJobStatusIds", System.Data.DbType.String, domainObject.MultipleJobStatusIds );
            db.AddInParameter(cmd, "MultipleWorkTypeIds", System.Data.DbType.String, domainObject.MultipleWorkTypeIds );
            db.AddInParameter(cmd, "MultipleSampleStatusIds", System.Data.DbType.String, domainObject.MultipleSampleStatusIds );
            db.AddInParameter(cmd, "MultipleLocationIds", System.Data.DbType.String, domainObject.MultipleLocationIds );
            // This parameter is added before Flags and FlagsOperator, while the identity
            // constructor takes it last. The order here does not matter, because binding is by
            // name.
            db.AddInParameter(cmd, "MultipleJobPriorityStatusIds", System.Data.DbType.String, domainObject.MultipleJobPriorityStatusIds);
            db.AddInParameter(cmd, "Flags", System.Data.DbType.Int32, domainObject.Flags );
            db.AddInParameter(cmd, "FlagsOperator", System.Data.DbType.Int32, domainObject.FlagsOperator );
            return cmd;
        }

        /// <summary>
        /// Translates a procedure parameter name into the identity property name for the criteria
        /// listed.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only seventeen names are mapped. contractName, the Multiple...Ids names, Flags and
            // FlagsOperator have no case, so asking for any of them ends in the default branch.
            switch (dbParameter)
            {
                case "jobName":
                    return "JobName";
                case "clientID":
                    return "ClientID";
                case "lab":
                    return "Lab";
                case "bunkerDateFrom":
                    return "BunkerDateFrom";
                case "bunkerDateTo":
                    return "BunkerDateTo";
                case "portID":
                    return "PortID";
                case "sampleType":
                    return "SampleType";
                case "sealNumber":
                    return "SealNumber";
                case "supplier":
                    return "Supplier";
                case "jobStatusID":
                    return "JobStatusID";
                case "sampleStatusID":
                    return "SampleStatusID";
                case "installationID":
                    return "InstallationID";
                case "iMONumber":
                    return "IMONumber";
                case "shipName":
                    return "ShipName";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    // An unmapped name throws ArgumentException with the resource message and
                    // dbParameter as the parameter name.
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
