/*
 * Builds the UpdateHazard stored-procedure command from an existing Hazard and maps the
 * procedure's parameter names back to Hazard properties for error reporting. Unlike the insert
 * command, hazardID is sent first as an input and there is no output parameter, so nothing is read
 * back into the entity. Every other property goes out as one input, and null reference or nullable
 * values become parameters that carry no value. HazardRepository.Save passes one instance of this
 * class both to the base Save and to HandleSqlException.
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

    internal class HazardUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Hazard>
    {
        public DbCommand ConstructUpdateCommand(Database db, Hazard hazard)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateHazard");
            // HazardID is sent with no null check. It is the one input here that the insert
            // command only has as an output.
            db.AddInParameter(command, "hazardID", DbType.Int32, hazard.HazardID);
            // A null string sends the parameter with a type and no value, through the overload
            // that takes none.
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
            // DivisionID has no null branch and is always sent with the entity's value.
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
                // Size -1 makes SqlClient treat the image as MAX-length binary, so large images
                // are not bound to a fixed length.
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
            // Active is always sent with its value, like DivisionID.
            db.AddInParameter(command, "active", DbType.Boolean, hazard.Active);
            // Flags is nullable, so HasValue chooses between a valued parameter and one with no
            // value.
            if (!hazard.Flags.HasValue)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, hazard.Flags);
            }
            // The created fields are sent alongside the last-updated ones, so the procedure
            // receives whatever the entity currently holds for them.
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
            // Since the command has no output parameter, this class has nothing like SetNewID.
            return command;
        }

        /// <summary>
        /// Maps the same fourteen names as the insert factory's mapper. Here unmatched names leave
        /// the switch and reach the throw after it, with the same result.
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
            }
            // String switches are case-sensitive, so for example "HazardID" with a capital H ends
            // up here.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
