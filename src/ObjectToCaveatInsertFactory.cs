/*
 * Creates the command that inserts one ObjectToCaveat through the InsertObjectToCaveat stored
 * procedure, and carries the new key back into the entity. ConstructInsertCommand turns each
 * property into an input parameter and adds objectToCaveatID as an output parameter. After the
 * command has run, SetNewID reads that output and stores it on the same entity, so the two calls
 * must happen in that order around execution. MapDbParameterToBusinessEntityProperty turns a
 * parameter name reported in a database validation error into the entity's property name, which
 * the repository uses when it wraps the error.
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
    /// Summary description for ObjectToCaveat.
    /// </summary>
    sealed class ObjectToCaveatInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ObjectToCaveat>
    {
        #region IInsertFactory<ObjectToCaveat> Members
        /// <summary>
        /// Constructor.
        /// </summary>
        public ObjectToCaveatInsertFactory()
        {
        }

        /// <summary>
        /// ConstructInsertCommand for ObjectToCaveat.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, ObjectToCaveat objectToCaveat)
        {
            // The entity's own ObjectToCaveatID is not sent as an input. The key comes back only
            // through the output parameter added at the end.
            DbCommand dbCommand = db.GetStoredProcCommand("InsertObjectToCaveat");

            // DivisionID - BusinessEntity Property
            if (!objectToCaveat.DivisionID.HasValue)
            {
                // For an unset nullable, the overload without a value is used, so the parameter
                // exists with its type but has no value assigned. The same pattern repeats for
                // every nullable and string property below except CaveatID and Active, which are
                // added unconditionally.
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
                // Strings are tested for null instead of HasValue. An empty string is not null, so
                // it is sent as a value and does not take this branch.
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
                // CreatedOn and LastUpdatedOn are taken from the entity as given. Nothing here
                // fills in the current time when they are unset.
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
                // JSONData is sent as an unparsed string under the parameter name jsonData, which
                // is the spelling the mapper translates back to JSONData.
                db.AddInParameter(dbCommand, "jsonData", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "jsonData", DbType.String, objectToCaveat.JSONData);
            }

            // Active - BusinessEntity Property
            db.AddInParameter(dbCommand, "active", DbType.Boolean, objectToCaveat.Active);

            // The size 4 is the byte width of an Int32. This is the only output parameter and it
            // has no input value, so the procedure must assign it for SetNewID to read a key.
            db.AddOutParameter(dbCommand, "objectToCaveatID", DbType.Int32, 4);

            // The command is returned without running. The caller executes it and only then calls
            // SetNewID.
            return dbCommand;
        }

        /// <summary>
        /// Set new Identity 
        /// </summary>
        public void SetNewID(Database db, DbCommand command, ObjectToCaveat objectToCaveat)
        {
            // This only works after the command has executed, when the output parameter holds the
            // new key. The value is unboxed with a direct int cast, so it must be a non-null
            // Int32; a DBNull value would make the cast throw.
            int intObjectToCaveatID = (int)db.GetParameterValue(command, "ObjectToCaveatID");
            // The key is written onto the instance that was passed in, so code holding that
            // instance can read the new ID without another query.
            objectToCaveat.ObjectToCaveatID = intObjectToCaveatID;
        }

        /// <summary>
        /// Maps a database parameter name to the business entity property name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This covers every input name used above plus the output objectToCaveatID, so a
            // validation error against any insert parameter can be reported by property name.
            // Matching is case-sensitive.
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
                case "jsonData":
                        // Every other case just capitalises the first letter, as divisionID
                        // becomes DivisionID. This pair is the exception: jsonData becomes
                        // JSONData, so the property name cannot be derived mechanically from the
                        // parameter.
                        return "JSONData";
                case "active":
                    {
                        return "Active";
                    }
                default:
                    {
                        // Any other name, including one that differs only in case, throws with the
                        // offending name as ParamName.
                        throw new ArgumentException(
                            String.Format(CultureInfo.CurrentCulture,
                            GenericResources.InvalidParameterName), dbParameter);
                    }
            }
        }
        #endregion
    }
}
