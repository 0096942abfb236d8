/*
 * Prepares the UpdateGradeToObject stored-procedure command for an existing GradeToObject and maps
 * the procedure's parameter names back to entity property names. GradeToObjectRepository.Save
 * passes it to the three-argument Save. On SqlException the repository passes it to
 * HandleSqlException, which uses the mapper to name the property behind a validation error. The
 * command has the same ten optional inputs as the insert factory. Here the key is an input that
 * selects the row, there is no output parameter, and so there is no SetNewID step.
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
    /// UpdateFactory for GradeToObject
    /// </summary>
    internal class GradeToObjectUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<GradeToObject>
    {
        #region Public methods

        /// <summary>
        /// Constructs an update DbCommand for the given GradeToObject.
        /// </summary>
        /// <param name="db">The Database to use to create the DbCommand.</param>
        /// <param name="gradeToObject">The GradeToObject defining the data to persist into the database.</param>
        /// <returns>A DbCommand for updating a GradeToObject.</returns>
        public DbCommand ConstructUpdateCommand(Database db, GradeToObject gradeToObject)
        {
            var dbCommand = db.GetStoredProcCommand("UpdateGradeToObject");            
            
                            // The key is added first, with no null branch. It picks the row to
                            // change, so the entity should carry a key that was read from the
                            // database or set by SetNewID after an insert.
                            db.AddInParameter(dbCommand, "gradeToObjectID", DbType.Int64, gradeToObject.GradeToObjectID);
                            
                // An absent value uses the AddInParameter overload without a value, and a present
                // one passes the value. Nullable value types test HasValue, while strings test for
                // null.
                if(!gradeToObject.GradeID.HasValue) { 
                                    db.AddInParameter(dbCommand, "gradeID", DbType.Int32); 
            } else { 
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
                // CreatedOn and CreatedBy are sent on update as well. If the entity lacks them,
                // they go out as parameters without a value rather than being left out of the
                // call.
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
            
            // The command is returned without being executed. Running it, and any SqlException
            // that results, happens in the caller.
            return dbCommand;
        }

        /// <summary>
        /// Maps a parameter to a business entity property.
        /// </summary>
        /// <param name="dbParameter">The parameter.</param>
        /// <returns>The business entity's property name. </returns> 
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Uses the same eleven camel-case names as the insert mapper, including
            // gradeToObjectID because it is an input here. A case mismatch such as "GradeID"
            // reaches the default.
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
                    // An unknown name throws ArgumentException carrying that name. Because this
                    // runs within HandleSqlException, it takes the place of the
                    // RepositoryValidationException.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
