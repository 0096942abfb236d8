/*
 * Builds the stored-procedure command that writes an existing SpecElementRuleComment back to the
 * database. It also translates the procedure's parameter names into entity property names.
 * SpecElementRuleCommentRepository.Save passes an instance of this class to Save and, if a
 * SqlException occurs, to HandleSqlException as the name mapper. HandleSqlException splits a
 * validation error message at ':' and hands the first part to
 * MapDbParameterToBusinessEntityProperty. The parameter names in both methods must therefore match
 * each other and the procedure, letter for letter.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary>
    /// Represents a SpecElementRuleComment update factory for the DbCommand to update an existing SpecElementRuleComment.
    /// </summary>
    internal class SpecElementRuleCommentUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SpecElementRuleComment> {
        /// <summary>
        /// Returns an update DbCommand to update an existing SpecElementRuleComment.
        /// </summary>
        /// <param name="db">A valid Database object for building the DbCommand object</param>
        /// <param name="specElementRuleComment">A valid SpecElementRuleComment object</param>
        /// <returns>An update DbCommand</returns>
        public DbCommand ConstructUpdateCommand( Database db, SpecElementRuleComment specElementRuleComment ) {
            // The command has no text of its own; the procedure name alone determines what runs,
            // and the parameters below must match its declared names.
            DbCommand updateCommand = db.GetStoredProcCommand("UpdateSpecElementRuleComment");
            // The first five IDs are added with their values directly, with no null check. Only
            // the later fields choose between the two AddInParameter overloads.
            db.AddInParameter( updateCommand, ("specElementRuleCommentID"),
                                DbType.Int32,
                                specElementRuleComment.SpecElementRuleCommentID );
            db.AddInParameter( updateCommand, ("specSubGroupRuleID"),
                                DbType.Int32,
                                specElementRuleComment.SpecSubGroupRuleID );
            db.AddInParameter( updateCommand, ("specGroupRuleID"),
                                DbType.Int32,
                                specElementRuleComment.SpecGroupRuleID );
            db.AddInParameter( updateCommand, ("specID"),
                                DbType.Int32,
                                specElementRuleComment.SpecID );
            db.AddInParameter( updateCommand, ("specElementRuleID"),
                                DbType.Int32,
                                specElementRuleComment.SpecElementRuleID );
            // When a property is null, the three-argument overload adds the parameter with its
            // name and type but no value argument. Otherwise the value is passed. Either way, each
            // named parameter is added exactly once.
            if(specElementRuleComment.DisplayOrder == null )
                db.AddInParameter( updateCommand, ("displayOrder"), DbType.Int16 );
            else
                db.AddInParameter( updateCommand, ("displayOrder"),
                                DbType.Int16,
                                specElementRuleComment.DisplayOrder );
            // Condition, Comment and ConditionColour are sent as DbType.String, so no length is
            // fixed here. Any length limit is enforced by the procedure or the column.
            if(specElementRuleComment.Condition == null )
                db.AddInParameter( updateCommand, ("condition"), DbType.String );
            else
                db.AddInParameter( updateCommand, ("condition"),
                                DbType.String,
                                specElementRuleComment.Condition );
            if(specElementRuleComment.Comment == null )
                db.AddInParameter( updateCommand, ("comment"), DbType.String );
            else
                db.AddInParameter( updateCommand, ("comment"),
                                DbType.String,
                                specElementRuleComment.Comment );
            if(specElementRuleComment.ConditionColour == null )
                db.AddInParameter( updateCommand, ("conditionColour"), DbType.String );
            else
                db.AddInParameter( updateCommand, ("conditionColour"),
                                DbType.String,
                                specElementRuleComment.ConditionColour );
            if(specElementRuleComment.Flags == null )
                db.AddInParameter( updateCommand, ("flags"), DbType.Int32 );
            else
                db.AddInParameter( updateCommand, ("flags"),
                                DbType.Int32,
                                specElementRuleComment.Flags );
            if(specElementRuleComment.CreatedBy == null )
                db.AddInParameter( updateCommand, ("createdBy"), DbType.String );
            else
                db.AddInParameter( updateCommand, ("createdBy"),
                                DbType.String,
                                specElementRuleComment.CreatedBy );
            // CreatedOn is part of the update. An update therefore resends whatever creation
            // values the object holds rather than leaving them untouched in the database.
            if(specElementRuleComment.CreatedOn == null )
                db.AddInParameter( updateCommand, ("createdOn"), DbType.DateTime );
            else
                db.AddInParameter( updateCommand, ("createdOn"),
                                DbType.DateTime,
                                specElementRuleComment.CreatedOn );
            if(specElementRuleComment.LastUpdatedBy == null )
                db.AddInParameter( updateCommand, ("lastUpdatedBy"), DbType.String );
            else
                db.AddInParameter( updateCommand, ("lastUpdatedBy"),
                                DbType.String,
                                specElementRuleComment.LastUpdatedBy );
            if(specElementRuleComment.LastUpdatedOn == null )
                db.AddInParameter( updateCommand, ("lastUpdatedOn"), DbType.DateTime );
            else
                db.AddInParameter( updateCommand, ("lastUpdatedOn"),
                                DbType.DateTime,
                                specElementRuleComment.LastUpdatedOn );
            // The command is returned unexecuted. Opening a connection, running it and disposing
            // it are left to the caller.
            return updateCommand;
        }

        /// <summary>
        /// Maps a database parameter to a BusinessEntity property
        /// </summary>	
        /// <param name="dbParameter">A valid database parameter</param>
        /// <returns>A valid BusinessEntity property</returns>
        public string MapDbParameterToBusinessEntityProperty( string dbParameter ) {
            // The switch is case-sensitive and uses the camel-case names added above. For example,
            // the error message "comment:Too long" yields "comment", which returns "Comment", and
            // the repository raises RepositoryValidationException for Comment with the text "Too
            // long".
            switch( dbParameter ) {

            // Each case returns the property name with its first letter capitalised. This pairing
            // must be kept when a parameter is added to or renamed in ConstructUpdateCommand.
            case "specElementRuleCommentID":
                return "SpecElementRuleCommentID";

            case "specSubGroupRuleID":
                return "SpecSubGroupRuleID";

            case "specGroupRuleID":
                return "SpecGroupRuleID";

            case "specID":
                return "SpecID";

            case "specElementRuleID":
                return "SpecElementRuleID";

            case "displayOrder":
                return "DisplayOrder";

            case "condition":
                return "Condition";

            case "comment":
                return "Comment";

            case "conditionColour":
                return "ConditionColour";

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

            // A name not listed, including "SpecID" with a capital S, throws ArgumentException
            // with the offending name as ParamName. Inside HandleSqlException this replaces the
            // RepositoryValidationException that would otherwise be thrown.
            default:
                throw new ArgumentException(
                    string.Format( System.Globalization.CultureInfo.CurrentCulture,
                        Generic.GenericResources.InvalidParameterName ),
                    dbParameter );
            }
        }
    }
}
