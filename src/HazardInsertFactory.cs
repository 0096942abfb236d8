/*
 * Builds the InsertHazard stored-procedure command from a Hazard, reads back the new key, and maps
 * the procedure's parameter names to Hazard property names. ConstructInsertCommand adds one input
 * parameter per stored property and sends no value when a reference or nullable property is null.
 * It also adds an output parameter for the generated ID. After the command has run, SetNewID
 * copies that output onto the Hazard, so both calls must work on the same command instance.
 * HazardRepository.HandleSqlException uses the name mapper to turn the parameter name in a
 * validation error into a property name.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;

    internal sealed class HazardInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Hazard>
    {
        public DbCommand ConstructInsertCommand(Database db, Hazard hazard)
        {
            DbCommand command = db.GetStoredProcCommand("InsertHazard");

            // A null string property adds the parameter with only a name and type, through the
            // overload that takes no value.
            if (hazard.HazardName == null)
            {
                db.AddInParameter(command, "hazardName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "hazardName", DbType.String, hazard.HazardName);
            }

            if (hazard.HazardDescription == null)
            {
                db.AddInParameter(command, "hazardDescription", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "hazardDescription", DbType.String, hazard.HazardDescription);
            }

            // DivisionID and Active have no null branch and are always sent with the entity's
            // value.
            db.AddInParameter(command, "divisionID", DbType.Int16, hazard.DivisionID);

            if (hazard.Category == null)
            {
                db.AddInParameter(command, "category", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "category", DbType.String, hazard.Category);
            }

            if (hazard.HazardImage == null)
            {
                db.AddInParameter(command, "hazardImage", DbType.Binary);
            }
            else
            {
                // The image uses the long AddParameter overload so it can set size -1, which
                // SqlClient treats as a MAX-length binary, and mark the parameter nullable.
                // Precision and scale of 0 are required arguments that apply only to numeric
                // types.
                db.AddParameter(command, "hazardImage", DbType.Binary, -1, ParameterDirection.Input, true, 0, 0, null, DataRowVersion.Default, hazard.HazardImage);
            }

            if (hazard.RegulationCode == null)
            {
                db.AddInParameter(command, "regulationCode", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "regulationCode", DbType.String, hazard.RegulationCode);
            }

            if (hazard.AdditionalTag == null)
            {
                db.AddInParameter(command, "additionalTag", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "additionalTag", DbType.String, hazard.AdditionalTag);
            }

            db.AddInParameter(command, "active", DbType.Boolean, hazard.Active);

            // Nullable value types are tested with HasValue. The valued branch passes the nullable
            // itself, which boxes to the underlying int.
            if (!hazard.Flags.HasValue)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, hazard.Flags);
            }

            // Both audit dates and names are supplied by the caller on the entity and are sent
            // exactly as set.
            if (!hazard.CreatedOn.HasValue)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, hazard.CreatedOn);
            }

            if (hazard.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, hazard.CreatedBy);
            }

            if (!hazard.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, hazard.LastUpdatedOn);
            }

            if (hazard.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, hazard.LastUpdatedBy);
            }

            // Out Parameter
            db.AddOutParameter(command, "hazardID", DbType.Int32, 4);
            
            // The command ends with an Int32 output parameter hazardID of size 4, which the
            // procedure is expected to fill with the new key for SetNewID to read.
            return command;
        }

        public void SetNewID(Database db, DbCommand command, Hazard hazard)
        {
            // The unboxing cast needs the output to hold an int. Calling this before the command
            // has executed, or with the output left DBNull, makes the cast throw.
            int hazardID = (int)db.GetParameterValue(command, "HazardID");
            hazard.HazardID = hazardID;
        }

        /// <summary>
        /// Maps each parameter name that ConstructInsertCommand sends, including the output
        /// hazardID, to the Hazard property it came from. Each result is the name with its first
        /// letter capitalized, for example "regulationCode" becomes "RegulationCode". Any other
        /// name throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "hazardID":
                    return "HazardID";
                case "hazardName":
                    return "HazardName";
                case "hazardDescription":
                    return "HazardDescription";
                case "divisionID":
                    return "DivisionID";
                case "category":
                    return "Category";
                case "hazardImage":
                    return "HazardImage";
                case "regulationCode":
                    return "RegulationCode";
                case "additionalTag":
                    return "AdditionalTag";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
