/*
 * Builds the InsertObjectXML stored-procedure command from an ObjectXML and, once it has run,
 * copies the generated ObjectXMLID back onto the same object. The command from
 * ConstructInsertCommand has to be executed before SetNewID, which reads the output parameter from
 * that same command. The name mapper turns procedure parameter names into property names, so that
 * a validation error can point at a property.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess    
{
    internal sealed class ObjectXMLInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ObjectXML>
    {
        #region Construction

        public ObjectXMLInsertFactory()
        {
        }

        #endregion

        #region IInsertFactory Implementation

        /// <summary>
        /// ObjectXML must not be null. Each optional field gets one of two AddInParameter forms:
        /// the one without a value when the property is null, and the one with its value otherwise.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, ObjectXML ObjectXML)
        {
            DbCommand command = db.GetStoredProcCommand("InsertObjectXML");

            // The parameter name is added on both branches, so the procedure receives the same
            // parameter set whether or not the field is set.
            if (ObjectXML.BelongsTo == null)
            {
                db.AddInParameter(command, "belongsTo", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "belongsTo", DbType.String, ObjectXML.BelongsTo);
            }

            if (ObjectXML.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, ObjectXML.CreatedBy);
            }

            if (ObjectXML.CreatedOn == null)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, ObjectXML.CreatedOn);
            }

            if (ObjectXML.Flags == null)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, ObjectXML.Flags);
            }

            if (ObjectXML.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, ObjectXML.LastUpdatedBy);
            }

            if (ObjectXML.LastUpdatedOn == null)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, ObjectXML.LastUpdatedOn);
            }

            // locationID and ObjectXMLTypeID are added without a null check, so their current
            // values are sent as they are.
            db.AddInParameter(command, "locationID", DbType.Int32, ObjectXML.LocationID);

            // The size 8 matches the byte width of an Int64; the procedure writes the new key
            // here, and SetNewID reads it back.
            db.AddOutParameter(command, "ObjectXMLID", DbType.Int64, 8);

            if (ObjectXML.ObjectXMLData == null)
            {
                db.AddInParameter(command, "ObjectXMLData", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "ObjectXMLData", DbType.String, ObjectXML.ObjectXMLData);
            }
            
            db.AddInParameter(command, "ObjectXMLTypeID", DbType.Int32, ObjectXML.ObjectXMLTypeID);
           

            return command;
        }

        /// <summary>
        /// Call with the same command after it has executed; the unboxing cast needs a boxed Int64,
        /// so DBNull or any other type makes it throw.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, ObjectXML ObjectXML)
        {
            Int64 newValue = (Int64) db.GetParameterValue(command, "ObjectXMLID");
            ObjectXML.ObjectXMLID = newValue;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Implementation

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps each input parameter to its property, for example lastUpdatedOn gives
            // LastUpdatedOn. ObjectXMLID, the output, has no case and, like any unlisted name,
            // throws ArgumentException.
            switch (dbParameter)
            {
                case "belongsTo":
                    return "BelongsTo";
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
                case "ObjectXMLData":
                    return "ObjectXMLData";
                case "ObjectXMLTypeID":
                    return "ObjectXMLTypeID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
