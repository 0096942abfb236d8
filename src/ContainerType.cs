/*
 * Builds the stored-procedure commands that delete and insert container types. The delete factory
 * sends only the ID. The insert factory sends each ContainerType property, adding a value-less
 * parameter whenever a property is null. It then reads the new identity from an output parameter
 * once the command has run. The mappers translate procedure parameter names back to property names
 * and throw ArgumentException for any others.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using DataAccess.Generic;

/// <summary>
/// Builds the DeleteContainerType call from a single ID and maps its one parameter name.
/// </summary>
internal sealed class ContainerTypeDeleteFactory : IDeleteFactory<int>,
 IDbToBusinessEntityNameMapper
{
    /// <summary>
    /// The ID is not range-checked; whether an unknown ID is an error is decided by the procedure.
    /// </summary>
    public DbCommand ConstructDeleteCommand(Database db, int ContainerTypeID)
    {
        const string storedProcName = "DeleteContainerType";

        DbCommand cmd = db.GetStoredProcCommand(storedProcName);
        db.AddInParameter(cmd, "ContainerTypeID", DbType.Int32, ContainerTypeID);

        return cmd;
    }

    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
        switch (dbParameter)
        {
            case "ContainerTypeID":
                return "ContainerTypeID";
            default:
                throw new ArgumentException(
                    (string.Format(
                        System.Globalization.CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName)),
                    dbParameter);
        }
    }
}

/// <summary>
/// Builds InsertContainerType from a ContainerType, then copies the database-generated ID back into
/// that same object through SetNewID.
/// </summary>
internal sealed class ContainerTypeInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ContainerType>
{
    public DbCommand ConstructInsertCommand(Database db, ContainerType containerType)
    {
        const string storedProcName = "InsertContainerType";

        DbCommand cmd = db.GetStoredProcCommand(storedProcName);

        // For a null property, the overload without a value is used, so the parameter is still
        // declared but carries no value, and the procedure's parameter list stays complete.
        if (containerType.ContainerTypeDescription == null)
        {
            db.AddInParameter(cmd, "containerTypeDescription", DbType.String);
        }
        else
        {
            db.AddInParameter(cmd, "containerTypeDescription", DbType.String, containerType.ContainerTypeDescription);
        }

        if (containerType.ContainerSize==null)
        {
            db.AddInParameter(cmd, "containerSize", DbType.Decimal);
        }
        else
        {
            db.AddInParameter(cmd, "containerSize", DbType.Decimal, containerType.ContainerSize);
        }

        if (containerType.ContainerUnitID==null)
        {
            db.AddInParameter(cmd, "containerUnitID", DbType.Int32);
        }
        else
        {
            db.AddInParameter(cmd, "containerUnitID", DbType.Int32, containerType.ContainerUnitID);
        }


        // Active is the only input added without a null check.
        db.AddInParameter(cmd, "active", DbType.Boolean, containerType.Active);

        if (containerType.Flags==null)
        {
            db.AddInParameter(cmd, "flags", DbType.Int32);
        }
        else
        {
            db.AddInParameter(cmd, "flags", DbType.Int32, containerType.Flags);
        }

        if (containerType.CreatedOn==null)
        {
            db.AddInParameter(cmd, "createdOn", DbType.DateTime);
        }
        else
        {
            db.AddInParameter(cmd, "createdOn", DbType.DateTime, containerType.CreatedOn);
        }

        if (containerType.CreatedBy == null)
        {
            db.AddInParameter(cmd, "createdBy", DbType.String);
        }
        else
        {
            db.AddInParameter(cmd, "createdBy", DbType.String, containerType.CreatedBy);
        }

        if (containerType.LastUpdatedBy == null)
        {
            db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
        }
        else
        {
            db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, containerType.LastUpdatedBy);
        }


        if (containerType.LastUpdatedOn==null)
        {
            db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
        }
        else
        {
            db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, containerType.LastUpdatedOn);
        }

        if (containerType.DivisionID==null)
        {
            db.AddInParameter(cmd, "divisionID", DbType.Int16);
        }
        else
        {
            db.AddInParameter(cmd, "divisionID", DbType.Int16, containerType.DivisionID);
        }


        if (containerType.LocationID==null)
        {
            db.AddInParameter(cmd, "locationID", DbType.Int32);
        }
        else
        {
            db.AddInParameter(cmd, "locationID", DbType.Int32, containerType.LocationID);
        }

        // The new ID comes back through this output parameter; 4 is the byte size of an Int32.
        db.AddOutParameter(cmd, "containerTypeID", DbType.Int32, 4);

        return cmd;
    }

    /// <summary>
    /// This must be called after the command has executed; before then, the output parameter holds
    /// no value.
    /// </summary>
    public void SetNewID(Database db, DbCommand command, ContainerType containerType)
    {
        const string outputParameterName = "ContainerTypeID";

        // The cast assumes the procedure set the output value; a DBNull there would make the
        // unboxing cast throw InvalidCastException.
        int newId = (int)db.GetParameterValue(command, outputParameterName);

        containerType.ContainerTypeID = newId;
    }

    /// <summary>
    /// The mapper includes the output parameter "containerTypeID" as well as the inputs; names are
    /// camelCase, so "ContainerTypeID" falls to the default branch and throws.
    /// </summary>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
        switch (dbParameter)
        {
            case "containerTypeID":
                return "ContainerTypeID";
            case "containerTypeDescription":
                return "ContainerTypeDescription";
            case "containerSize":
                return "ContainerSize";
            case "containerUnitID":
                return "ContainerUnitID";
            case "active":
                return "Active";
            case "flags":
                return "Flags";
            case "createdOn":
                return "CreatedOn";
            case "createdBy":
                return "CreatedBy";
            case "lastUpdatedBy":
                return "LastUpdatedBy";
            case "lastUpdatedOn":
                return "LastUpdatedOn";
            case "divisionID":
                return "DivisionID";
            case "locationID":
                return "LocationID";
            default:
                throw new ArgumentException(
                    (string.Format(
                        System.Globalization.CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName)),
                    dbParameter);
        }
    }
}
}
