/*
 * Builds the InsertObjectXMLType stored-procedure command from an ObjectXMLType and afterwards
 * writes the generated ObjectXMLTypeID back onto that object. The command must be executed between
 * ConstructInsertCommand and SetNewID, since SetNewID reads the output parameter from that very
 * command. Parameter names map back to property names for validation errors raised by the
 * procedure.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{    
    internal sealed class ObjectXMLTypeInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ObjectXMLType>
    {
        #region Construction

        public ObjectXMLTypeInsertFactory()
        {
        }

        #endregion

        #region IInsertFactory Implementation

        /// <summary>
        /// ObjectXMLType must not be null. Null strings and dates use the AddInParameter form
        /// without a value, while LocationID is always sent with its value.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, ObjectXMLType ObjectXMLType)
        {
            DbCommand command = db.GetStoredProcCommand("InsertObjectXMLType");

            // Every optional parameter is added on both branches, so its name is always present on
            // the command.
            if (ObjectXMLType.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, ObjectXMLType.CreatedBy);
            }

            if (ObjectXMLType.CreatedOn == null)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, ObjectXMLType.CreatedOn);
            }

            if (ObjectXMLType.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, ObjectXMLType.LastUpdatedBy);
            }

            if (ObjectXMLType.LastUpdatedOn == null)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, ObjectXMLType.LastUpdatedOn);
            }

            db.AddInParameter(command, "locationID", DbType.Int32, ObjectXMLType.LocationID);

            // The procedure returns the new Int32 key through this output, and SetNewID reads it
            // later.
            db.AddOutParameter(command, "ObjectXMLTypeID", DbType.Int32, ObjectXMLType.ObjectXMLTypeID);

            if (ObjectXMLType.ObjectXMLTypeName == null)
            {
                db.AddInParameter(command, "ObjectXMLTypeName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "ObjectXMLTypeName", DbType.String, ObjectXMLType.ObjectXMLTypeName);
            }

            return command;
        }

        /// <summary>
        /// The cast unboxes the output as Int32, so DBNull or a value of any other type makes it
        /// throw.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, ObjectXMLType ObjectXMLType)
        {
            Int32 newValue = (Int32) db.GetParameterValue(command, "ObjectXMLTypeID");
            ObjectXMLType.ObjectXMLTypeID = newValue;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Implementation

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Covers only the input parameters; ObjectXMLTypeID, the output, has no case and would
            // throw ArgumentException like any unknown name.
            switch (dbParameter)
            {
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
                case "ObjectXMLTypeName":
                    return "ObjectXMLTypeName";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
