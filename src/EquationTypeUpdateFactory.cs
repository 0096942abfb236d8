/*
 * Builds the command that runs the UpdateEquationType stored procedure from an EquationType
 * entity, and maps the procedure's parameter names back to entity property names.
 * ConstructUpdateCommand registers all eight parameters on every call, in a fixed order. A null
 * string or an empty nullable field is registered without a value, so the procedure still receives
 * that parameter. MapDbParameterToBusinessEntityProperty serves a repository's SQL error handler.
 * FileParserLogRepository, for example, splits a raised validation message at its colons and
 * passes the first part here to learn which property to report. Neither method keeps state, so one
 * instance can serve any number of calls.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Creates an input command for updating a EquationType instance.
    /// </summary>
    internal class EquationTypeUpdateFactory : IDbToBusinessEntityNameMapper
                                              ,IUpdateFactory<EquationType>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EquationTypeUpdateFactory"/> class.
        /// </summary>
        public EquationTypeUpdateFactory()
            : base()
        {
        }

        /// <summary>
        /// Creates the update command.
        /// </summary>
        /// <param name="db">The database which should be used in creating the command.</param>
        /// <param name="equationType">EquationType instance containing data to save back into the database.</param>
        /// <returns>A DbCommand instance accepted by other methods in the <see cref="EquationTypeRepository"/> class.</returns>
        public DbCommand ConstructUpdateCommand(Database db, EquationType equationType)
        {
            // The parameter list below has to match the procedure's signature. Each field has two
            // branches that register the same name and DbType and differ only in whether a value
            // is supplied.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateEquationType");
            
            // An empty nullable takes the overload without a value argument. Enterprise Library
            // stores DBNull in that parameter, so the column is written as NULL rather than the
            // parameter being left out.
            if (!equationType.Active.HasValue)
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean, equationType.Active);
            }
            
            // A null string is registered without a value. An empty string is not null, so it goes
            // to the else branch and is sent as an empty value.
            if (equationType.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, equationType.CreatedBy);
            }
            
            if (!equationType.CreatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, equationType.CreatedOn);
            }
            
            // The entity property EquationTypeName is sent under the procedure parameter name
            // "equationType".
            if (equationType.EquationTypeName == null)
            {
                db.AddInParameter(dbCommand, "equationType", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "equationType", DbType.String, equationType.EquationTypeName);
            }
            
            // EquationTypeID is registered with no null check, unlike the optional fields around
            // it, so its value always reaches the procedure.
            db.AddInParameter(dbCommand, "equationTypeID", DbType.Int32, equationType.EquationTypeID);
            
            if (!equationType.Flags.HasValue)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, equationType.Flags);
            }
            
            if (equationType.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, equationType.LastUpdatedBy);
            }
            
            if (!equationType.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, equationType.LastUpdatedOn);
            }
            
            // The command is returned unexecuted; running it is left to the caller.
            return dbCommand;
        }

        #region IDbToBusinessEntityNameMapper Members
        
        /// <summary>
        /// Maps the database parameter to business entity property name.
        /// </summary>
        /// <param name="dbParameter">The database parameter.</param>
        /// <returns>
        /// A string that represents the business entity property name.
        /// </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The keys are the parameter names registered in ConstructUpdateCommand. An unknown
            // name throws ArgumentException whose message is the name itself, and that exception
            // replaces the validation error the caller was about to raise.
            switch (dbParameter)
            {
                case "active": 
                    return "Active";
                case "createdBy": 
                    return "CreatedBy";
                case "createdOn": 
                    return "CreatedOn";
                case "equationType": 
                    return "EquationType";
                case "equationTypeID": 
                    return "EquationTypeID";
                case "flags": 
                    return "Flags";
                case "lastUpdatedBy": 
                    return "LastUpdatedBy";
                case "lastUpdatedOn": 
                    return "LastUpdatedOn";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
        
        #endregion

    }
}
