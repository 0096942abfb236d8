/*
 * Prepares the InsertGradeToObject stored-procedure command from a GradeToObject, reads the
 * generated key back afterwards, and maps parameter names to property names for error reporting.
 * GradeToObjectRepository.Add passes this factory and the entity to the three-argument Add. On
 * SqlException it passes the same factory to HandleSqlException as the name mapper. The key is
 * never sent as an input; it arrives only through the output parameter. That means SetNewID can
 * find a key only after the command has been executed.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// InsertFactory for GradeToObject
    /// </summary>
    internal sealed class GradeToObjectInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<GradeToObject> 
    {
        #region Public methods

        /// <summary>
        /// Constructs an insert DbCommand for the given GradeToObject.
        /// </summary>
        /// <param name="db">The Database to use to create the DbCommand.</param>
        /// <param name="gradeToObject">The GradeToObject defining the data to insert into the database.</param>
        /// <returns>A DbCommand for creating a new GradeToObject.</returns>
        public DbCommand ConstructInsertCommand(Database db, GradeToObject gradeToObject)
        {
            // Ten input parameters follow, one for each property except GradeToObjectID, and each
            // uses the same two-way branch.
            var dbCommand = db.GetStoredProcCommand("InsertGradeToObject");

            // A missing value selects the AddInParameter overload that takes no value, and a
            // present one passes the value. Nullable value types test HasValue, while string
            // properties test for null.
            if(!gradeToObject.GradeID.HasValue) { 
                                    db.AddInParameter(dbCommand, "gradeID", DbType.Int32); 
            } else { 
                                                                                                // HasValue was checked just above, so the nullable
                                                                                                // passed as the value argument is never null on this
                                                                                                // branch.
                                                                                                db.AddInParameter(dbCommand, "gradeID", DbType.Int32, gradeToObject.GradeID);
            }
            if(gradeToObject.GradeToObjectName == null) { 
                                    db.AddInParameter(dbCommand, "gradeToObjectName", DbType.String); 
            } else { 
                                                                                                db.AddInParameter(dbCommand, "gradeToObjectName", DbType.String, gradeToObject.GradeToObjectName);
            }
            if(gradeToObject.BelongsTo == null) { 
                                    db.AddInParameter(dbCommand, "belongsTo", DbType.String); 
            } else { 
                                                                                                db.AddInParameter(dbCommand, "belongsTo", DbType.String, gradeToObject.BelongsTo);
            }
            if(!gradeToObject.RecordID.HasValue) { 
                                    db.AddInParameter(dbCommand, "recordID", DbType.Int64); 
            } else { 
                                                                                                db.AddInParameter(dbCommand, "recordID", DbType.Int64, gradeToObject.RecordID);
            }
            if(gradeToObject.Value1 == null) { 
                                    db.AddInParameter(dbCommand, "value1", DbType.String); 
            } else { 
                                                                                                db.AddInParameter(dbCommand, "value1", DbType.String, gradeToObject.Value1);
            }
            if(!gradeToObject.Flags.HasValue) { 
                                    db.AddInParameter(dbCommand, "flags", DbType.Int32); 
            } else { 
                                                                                                db.AddInParameter(dbCommand, "flags", DbType.Int32, gradeToObject.Flags);
            }
            if(!gradeToObject.CreatedOn.HasValue) { 
                                    db.AddInParameter(dbCommand, "createdOn", DbType.DateTime); 
            } else { 
                                                                                                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, gradeToObject.CreatedOn);
            }
            if(gradeToObject.CreatedBy == null) { 
                                    db.AddInParameter(dbCommand, "createdBy", DbType.String); 
            } else { 
                                                                                                db.AddInParameter(dbCommand, "createdBy", DbType.String, gradeToObject.CreatedBy);
            }
            if(!gradeToObject.LastUpdatedOn.HasValue) { 
                                    db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime); 
            } else { 
                                                                                                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, gradeToObject.LastUpdatedOn);
            }
            if(gradeToObject.LastUpdatedBy == null) { 
                                    db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String); 
            } else { 
                                                                                                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, gradeToObject.LastUpdatedBy);
            }
            
            // SetNewID reads the new identifier back from an output parameter, so this parameter
            // must be part of the command. Size 8 is the byte width of the Int64 it holds.
            db.AddOutParameter(dbCommand, "gradeToObjectID", DbType.Int64, 8);
            return dbCommand;
        }



        /// <summary>
        /// Sets the new ID onto the given GradeToObject.
        /// </summary>
        /// <param name="db">The Database in use.</param>
        /// <param name="command">The DBCommand used to insert the GradeToObject.</param>
        /// <param name="gradeToObject">The GradeToObject.</param>
        public void SetNewID(Database db, DbCommand command, GradeToObject gradeToObject)
        {
            // GetParameterValue returns object. The unboxing cast to long succeeds only when that
            // object is a boxed Int64; a DBNull value throws InvalidCastException.
            long id = (long)db.GetParameterValue(command, "GradeToObjectID");
            // Writing the key onto the caller's instance is how the new identifier is handed back,
            // because GradeToObjectRepository.Add returns void.
            gradeToObject.GradeToObjectID = id;
        }

        /// <summary>
        /// Maps a parameter to a business entity property.
        /// </summary>
        /// <param name="dbParameter">The parameter.</param>
        /// <returns>The business entity's property name. </returns> 
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Covers the eleven names this command uses, including the output gradeToObjectID.
            // Search-only names such as pageSize are absent and reach the default throw.
            switch(dbParameter)
            {
                case "gradeToObjectID":
                    return "GradeToObjectID";
                case "gradeID":
                    return "GradeID";
                case "gradeToObjectName":
                    return "GradeToObjectName";
                case "belongsTo":
                    return "BelongsTo";
                case "recordID":
                    return "RecordID";
                case "value1":
                    return "Value1";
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
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
