/*
 * Builds the command for the UpdateAnalysis stored procedure from an Analysis entity, and maps
 * that procedure's parameter names back to Analysis property names. ConstructUpdateCommand reads
 * the entity's properties and adds one typed input parameter per field.
 * MapDbParameterToBusinessEntityProperty does the reverse lookup, from a parameter name to a
 * property name. The two members share no state, so one instance can serve any number of entities.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class AnalysisUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Analysis>
    {
        /// <summary>
        /// Adds eleven input parameters in a fixed order, each with a DbType. A null string or an
        /// empty nullable is still added, only with no value, so every path through the method
        /// yields the full set of eleven names. The command is returned without being run;
        /// executing it is left to the caller.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, Analysis analysis)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateAnalysis");

            // When Active is null, an 'active' parameter is still added, just without a value.
            // When it is set, the bool is boxed into the value argument.
            if (!analysis.Active.HasValue)
            {
                db.AddInParameter(command, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(command, "active", DbType.Boolean, analysis.Active);
            }

            if (analysis.AnalysisCode == null)
            {
                db.AddInParameter(command, "analysisCode", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "analysisCode", DbType.String, analysis.AnalysisCode);
            }

            if (analysis.AnalysisDescription == null)
            {
                db.AddInParameter(command, "analysisDescription", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "analysisDescription", DbType.String, analysis.AnalysisDescription);
            }

            if (analysis.AnalysisName == null)
            {
                db.AddInParameter(command, "analysisName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "analysisName", DbType.String, analysis.AnalysisName);
            }

            // analysisTypeID has no null branch, so whatever value the entity holds is sent as it
            // is.
            db.AddInParameter(command, "analysisTypeID", DbType.Int32, analysis.AnalysisTypeID);

            if (analysis.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, analysis.CreatedBy);
            }

            if (!analysis.CreatedOn.HasValue)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, analysis.CreatedOn);
            }

            if (analysis.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, analysis.LastUpdatedBy);
            }

            if (!analysis.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, analysis.LastUpdatedOn);
            }

            if (!analysis.Flags.HasValue)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, analysis.Flags);
            }

            // locationID also has no null branch and is always sent with the entity's current
            // value.
            db.AddInParameter(command, "locationID", DbType.Int32, analysis.LocationID);

            return command;
        }

        /// <summary>
        /// Translates one of the parameter names used above into the Analysis property it came
        /// from. The switch compares strings exactly, so case matters: 'flags' returns 'Flags', but
        /// 'Flags' or 'analysisID' falls to the default. The default throws ArgumentException, with
        /// the rejected string set as its parameter name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "active":
                    return "Active";

                case "analysisCode":
                    return "AnalysisCode";

                case "analysisDescription":
                    return "AnalysisDescription";

                case "analysisName":
                    return "AnalysisName";

                case "analysisTypeID":
                    return "AnalysisTypeID";

                case "createdBy":
                    return "CreatedBy";

                case "createdOn":
                    return "CreatedOn";

                case "lastUpdatedBy":
                    return "LastUpdatedBy";

                case "lastUpdatedOn":
                    return "LastUpdatedOn";

                case "locationID":
                    return "LocationID";

                case "flags":
                    return "Flags";

                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
