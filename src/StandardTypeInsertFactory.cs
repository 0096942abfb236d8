/*
 * Creates the InsertStandardType procedure call for a new StandardType and then copies the
 * generated ID back onto the entity. ConstructInsertCommand has to build the command first,
 * because it declares the standardTypeID output parameter. SetNewID must then be given that same
 * command object after execution. Nullable fields are declared without a value when they are null.
 * The mapper serves the repository's validation-error path.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.BusinessEntities;

    internal sealed class StandardTypeInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<StandardType>
    {
        /// <summary>
        /// Initializes an instance of the <see cref="StandardTypeInsertFactory" /> class.
        /// </summary>
        public StandardTypeInsertFactory()
        {
        }

        /// <summary>
        /// With database instance and standardType to create standardType insert command
        /// </summary>
        /// <param name="db">database instance</param>
        /// <param name="standardType">standardType instance</param>
        public DbCommand ConstructInsertCommand(Database db, StandardType standardType)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertStandardType");

            // When the property is null, the overload without a value is used, so the parameter is
            // still declared but no value is attached. Every nullable field below follows the same
            // pattern.
            if (standardType.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, standardType.CreatedBy);
            }

            if (standardType.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, standardType.CreatedOn);
            }

            if (standardType.Flags == null)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, standardType.Flags);
            }

            if (standardType.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, standardType.LastUpdatedBy);
            }

            if (standardType.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, standardType.LastUpdatedOn);
            }


            // LocationID has no null branch, so whatever value it holds is always sent.
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, standardType.LocationID);

            if (standardType.StandardTypeName == null)
            {
                db.AddInParameter(dbCommand, "standardType", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "standardType", DbType.String, standardType.StandardTypeName);
            }


            // SetNewID reads this output parameter back after execution. The cast there assumes a
            // non-null int.
            db.AddOutParameter(dbCommand, "standardTypeID", DbType.Int32, 4);

            return dbCommand;
        }

        public void SetNewID(Database db, DbCommand command, StandardType standardType)
        {
            // The value comes from the output parameter on this same command object. A different
            // command would not carry it.
            var newId = (int)db.GetParameterValue(command, "standardTypeID");

            // The ID is written onto the very object that was passed in, so the caller sees it
            // without another query.
            standardType.StandardTypeID = newId;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // standardTypeID, the output parameter, has no entry here. A validation error naming
            // it throws ArgumentException.
            switch (dbParameter)
            {
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "flags":
                    return "Flags";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                // The standardType parameter maps to the StandardType name, even though its value
                // was read from StandardTypeName.
                case "standardType":
                    return "StandardType";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
