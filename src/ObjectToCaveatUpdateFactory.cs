/*
 * Creates the UpdateObjectToCaveat stored procedure command, which sends every property of an
 * existing ObjectToCaveat identified by its ObjectToCaveatID. It also maps parameter names back to
 * property names. The repository's Save passes an instance to the base Save, and uses the same
 * instance to name the failing property when SQL Server reports an error. The parameters mirror
 * the insert factory, except that the key goes in as an input and there is no output parameter, so
 * nothing is written back to the entity.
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
    /// <summary>
    /// Summary description for ObjectToCaveatUpdateFactory.
    /// </summary>
    class ObjectToCaveatUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ObjectToCaveat>
    {
        #region IUpdateFactory<ObjectToCaveat> Members
        /// <summary>
        /// Constructor.
        /// </summary>
        public ObjectToCaveatUpdateFactory()
        {
        }

        /// <summary>
        /// Construct a ObjectToCaveatUpdate DbCommand.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, ObjectToCaveat objectToCaveat)
        {
            // This only builds the command; it runs when the caller executes it.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateObjectToCaveat");

            // The key comes first and is added unconditionally, so the command sends whatever
            // value the entity's ObjectToCaveatID holds.
            db.AddInParameter(dbCommand, "objectToCaveatID", DbType.Int32, objectToCaveat.ObjectToCaveatID);

            // DivisionID - BusinessEntity Property
            if (!objectToCaveat.DivisionID.HasValue)
            {
                // Every property is sent on each update, including unset ones. Those go through
                // the value-less overload exactly as in the insert factory, and the procedure
                // decides what a missing value means.
                db.AddInParameter(dbCommand, "divisionID", DbType.Int16);
            }
            else
            {
                db.AddInParameter(dbCommand, "divisionID", DbType.Int16, objectToCaveat.DivisionID);
            }

            // LocationID - BusinessEntity Property
            if (!objectToCaveat.LocationID.HasValue)
            {
                db.AddInParameter(dbCommand, "locationID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "locationID", DbType.Int32, objectToCaveat.LocationID);
            }

            // JobID - BusinessEntity Property
            if (!objectToCaveat.JobID.HasValue)
            {
                db.AddInParameter(dbCommand, "jobID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(dbCommand, "jobID", DbType.Int64, objectToCaveat.JobID);
            }

            // CaveatID - BusinessEntity Property
            db.AddInParameter(dbCommand, "caveatID", DbType.Int32, objectToCaveat.CaveatID);


            // BelongsTo - BusinessEntity Property
            if (objectToCaveat.BelongsTo == null)
            {
                // Strings are tested only for null, so an empty string is sent as a value.
                db.AddInParameter(dbCommand, "belongsTo", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "belongsTo", DbType.String, objectToCaveat.BelongsTo);
            }

            // RecordID - BusinessEntity Property
            if (objectToCaveat.RecordID == null)
            {
                db.AddInParameter(dbCommand, "recordID", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "recordID", DbType.String, objectToCaveat.RecordID);
            }

            // CaveatText - BusinessEntity Property
            if (objectToCaveat.CaveatText == null)
            {
                db.AddInParameter(dbCommand, "caveatText", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "caveatText", DbType.String, objectToCaveat.CaveatText);
            }

            // Flags - BusinessEntity Property
            if (!objectToCaveat.Flags.HasValue)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, objectToCaveat.Flags);
            }

            // SequenceNo - BusinessEntity Property
            if (!objectToCaveat.SequenceNo.HasValue)
            {
                db.AddInParameter(dbCommand, "sequenceNo", DbType.Int16);
            }
            else
            {
                db.AddInParameter(dbCommand, "sequenceNo", DbType.Int16, objectToCaveat.SequenceNo);
            }

            // CreatedOn - BusinessEntity Property
            if (!objectToCaveat.CreatedOn.HasValue)
            {
                // CreatedOn, CreatedBy, LastUpdatedOn and LastUpdatedBy are sent as they stand on
                // the entity. Nothing here stamps or preserves them.
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, objectToCaveat.CreatedOn);
            }

            // CreatedBy - BusinessEntity Property
            if (objectToCaveat.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, objectToCaveat.CreatedBy);
            }

            // LastUpdatedOn - BusinessEntity Property
            if (!objectToCaveat.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, objectToCaveat.LastUpdatedOn);
            }

            // LastUpdatedBy - BusinessEntity Property
            if (objectToCaveat.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, objectToCaveat.LastUpdatedBy);
            }

            // JSONData - BusinessEntity Property
            if (objectToCaveat.JSONData == null)
            {
                // The parameter is named jsonData, and the mapper translates it back to JSONData.
                db.AddInParameter(dbCommand, "jsonData", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "jsonData", DbType.String, objectToCaveat.JSONData);
            }

            // Active - BusinessEntity Property
            db.AddInParameter(dbCommand, "active", DbType.Boolean, objectToCaveat.Active);

            // No output parameter is added, so the update returns no values to the entity.
            return dbCommand;
        }

        /// <summary>
        /// Maps a database parameter name to the business entity property name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This is the same case-sensitive mapping as the insert factory's, with
            // objectToCaveatID appearing here as an input. For example, flags becomes Flags.
            switch (dbParameter)
            {
                case "objectToCaveatID":
                    {
                        return "ObjectToCaveatID";
                    }
                case "divisionID":
                    {
                        return "DivisionID";
                    }
                case "locationID":
                    {
                        return "LocationID";
                    }
                case "jobID":
                    {
                        return "JobID";
                    }
                case "caveatID":
                    {
                        return "CaveatID";
                    }
                case "belongsTo":
                    {
                        return "BelongsTo";
                    }
                case "recordID":
                    {
                        return "RecordID";
                    }
                case "caveatText":
                    {
                        return "CaveatText";
                    }
                case "flags":
                    {
                        return "Flags";
                    }
                case "sequenceNo":
                    {
                        return "SequenceNo";
                    }
                case "createdOn":
                    {
                        return "CreatedOn";
                    }
                case "createdBy":
                    {
                        return "CreatedBy";
                    }
                case "lastUpdatedOn":
                    {
                        return "LastUpdatedOn";
                    }
                case "lastUpdatedBy":
                    {
                        return "LastUpdatedBy";
                    }
                case "active":
                    {
                        return "Active";
                    }
                // This is the one pair where the property name is not the parameter name with its
                // first letter capitalised. The order of the cases has no effect, even though
                // active and jsonData appear in the opposite order from the insert factory.
                case "jsonData":
                    {
                        return "JSONData";
                    }
                default:
                    {
                        // An unknown name throws ArgumentException with that name as ParamName.
                        // HandleSqlException does not catch it, so it replaces the validation
                        // exception that was being built.
                        throw new ArgumentException(
                            String.Format(CultureInfo.CurrentCulture,
                            GenericResources.InvalidParameterName), dbParameter);
                    }
            }
        }
        #endregion
    }
}
