/*
 * Builds the DbCommand that calls the UpdateSpecComment stored procedure for one SpecComment, and
 * maps that procedure's parameter names back to SpecComment property names. ConstructUpdateCommand
 * always adds all eight parameters, passing a value only when the property is not null.
 * MapDbParameterToBusinessEntityProperty is used by SpecCommentRepository.HandleSqlException on a
 * validation error. There it turns the text before the first colon of the SQL message into a
 * property name.
 */
using System;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
						
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents the SpecComment implementation of IUpdateFactory.
    /// </summary>
    internal class SpecCommentUpdateFactory : IDbToBusinessEntityNameMapper,IUpdateFactory<SpecComment>
    {
        /// <summary>
        /// The factory has no fields, so creating a new instance per Save call, as the repository
        /// does, carries no state.
        /// </summary>
        public SpecCommentUpdateFactory()
        {
        }

        /// <summary>
        /// ConstructUpdateCommand the specCommentID, specCommentCode, specCommentText, flags, createdBy, createdOn, lastUpdatedBy, lastUpdatedOn using the associated stored procedure. The method returns a DbCommand instance.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="specComment">The specComment used to construct the DbCommand instance.</param>
        public DbCommand ConstructUpdateCommand(Database db, SpecComment specComment)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateSpecComment");
            // specCommentID is always added with its value; it gets no null check.
            db.AddInParameter(dbCommand, "specCommentID", DbType.Int32, specComment.SpecCommentID);
                        // For each field after the ID, the no-value overload is used when the
                        // property is null. The parameter still exists on the command, so the
                        // procedure receives every parameter name whether or not a value was set.
                        if (specComment.SpecCommentCode == null)
            {
                db.AddInParameter(dbCommand, "specCommentCode", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "specCommentCode", DbType.String, specComment.SpecCommentCode);
            }
                        if (specComment.SpecCommentText == null)
            {
                db.AddInParameter(dbCommand, "specCommentText", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "specCommentText", DbType.String, specComment.SpecCommentText);
            }
                        if (specComment.Flags == null)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, specComment.Flags);
            }
                        if (specComment.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, specComment.CreatedBy);
            }
                        // Dates go in as DbType.DateTime; a null CreatedOn still produces a
                        // createdOn parameter, just without a value.
                        if (specComment.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, specComment.CreatedOn);
            }
                        if (specComment.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, specComment.LastUpdatedBy);
            }
                        if (specComment.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, specComment.LastUpdatedOn);
            }
                        // The command is returned without being executed; running it is left to
                        // the caller.
                        return dbCommand;
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The switch is case-sensitive on the camel-case names used above. A message token of
            // "specCommentCode" maps to "SpecCommentCode", while "SpecCommentCode" or a token with
            // a leading space falls to the default.
            switch (dbParameter)
            {
                case "specCommentID":
                    return "SpecCommentID";
                case "specCommentCode":
                    return "SpecCommentCode";
                case "specCommentText":
                    return "SpecCommentText";
                case "flags":
                    return "Flags";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
			    // An unknown name throws ArgumentException with dbParameter as the parameter name.
			    // A validation error naming an unmapped parameter therefore surfaces from
			    // HandleSqlException as this ArgumentException instead of a
			    // RepositoryValidationException.
			    default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
