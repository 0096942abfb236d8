/*
 * Builds the UpdateObjectXMLType stored-procedure command from an ObjectXMLType, sending every
 * field, ObjectXMLTypeID included, as an input parameter. It also maps procedure parameter names
 * to property names for validation errors. Unlike the insert factory, it has no output parameter
 * and needs no step after execution.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ObjectXMLTypeUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ObjectXMLType>
    {
        #region Construction

        public ObjectXMLTypeUpdateFactory()
        {
        }

        #endregion

        #region IUpdateFactory Implementation

        /// <summary>
        /// ObjectXMLType must not be null. Null strings and dates use the AddInParameter form
        /// without a value, and the rest carry their values.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, ObjectXMLType ObjectXMLType)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateObjectXMLType");

            // Each optional field follows the same null-or-value pattern, and the parameter names
            // must match the procedure's.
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

            // LocationID and ObjectXMLTypeID are sent as they are, with no null check, so a zero
            // ID is passed as zero.
            db.AddInParameter(command, "locationID", DbType.Int32, ObjectXMLType.LocationID);
            db.AddInParameter(command, "ObjectXMLTypeID", DbType.Int32, ObjectXMLType.ObjectXMLTypeID);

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

        #endregion

        #region IDbToBusinessEntityNameMapper Implementation

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Covers every parameter this command adds, ObjectXMLTypeID included; for example,
            // lastUpdatedBy gives LastUpdatedBy. Any other name throws ArgumentException.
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
                case "ObjectXMLTypeID":
                    return "ObjectXMLTypeID";
                case "ObjectXMLTypeName":
                    return "ObjectXMLTypeName";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
