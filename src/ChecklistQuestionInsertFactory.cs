/*
 * Builds the InsertChecklistQuestion stored-procedure command from a new ChecklistQuestion and
 * reads the generated key back onto the entity. It also maps procedure parameter names to property
 * names for error reporting. ConstructInsertCommand must come first, because it adds the output
 * parameter that SetNewID reads, and the command has to execute in between so that parameter holds
 * a value. Null strings and empty nullable fields are added without a value, while Active and
 * DivisionID are always sent.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Sealed and stateless, so one instance builds the command, supplies the new key and maps
    /// names.
    /// </summary>
    internal sealed class ChecklistQuestionInsertFactory: IDbToBusinessEntityNameMapper, IInsertFactory<ChecklistQuestion>
    {
        public ChecklistQuestionInsertFactory() { }

        /// <summary>
        /// The key is not sent as input; it comes back through an output parameter declared at the
        /// end.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, ChecklistQuestion checklistQuestion)
        {
            DbCommand command = db.GetStoredProcCommand("InsertChecklistQuestion");

            // A null Question adds the parameter without a value. Flags, CreatedOn, CreatedBy,
            // LastUpdatedBy and LastUpdatedOn repeat the same pattern.
            if (checklistQuestion.Question == null)
            {
                db.AddInParameter(command, "question", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "question", DbType.String, checklistQuestion.Question);
            }
            db.AddInParameter(command, "active", DbType.Boolean, checklistQuestion.Active);
            if (!checklistQuestion.Flags.HasValue)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, checklistQuestion.Flags);
            }
            if (!checklistQuestion.CreatedOn.HasValue)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, checklistQuestion.CreatedOn);
            }
            if (checklistQuestion.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, checklistQuestion.CreatedBy);
            }
            if (checklistQuestion.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, checklistQuestion.LastUpdatedBy);
            }
            if (!checklistQuestion.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, checklistQuestion.LastUpdatedOn);
            }
            // DivisionID is sent as a 16-bit integer, unlike the 32-bit flags and key.
            db.AddInParameter(command, "divisionID", DbType.Int16, checklistQuestion.DivisionID);

            // Size 4 matches the width of an Int32, and this is the parameter SetNewID reads once
            // the command has run.
            db.AddOutParameter(command, "checklistQuestionID", DbType.Int32, 4);

            return command;
        }

        #region IInsertFactory<ChecklistQuestion> Members

        /// <summary>
        /// Reads the output parameter, casts it to int and stores it on the same entity object
        /// passed in, so the caller's instance gains its database key. The value only exists after
        /// the command has executed. A DBNull value would make the cast throw InvalidCastException.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, ChecklistQuestion checklistQuestion)
        {
            int iChecklistQuestionID = (int)(db.GetParameterValue(command, "ChecklistQuestionID"));
            checklistQuestion.ChecklistQuestionID = iChecklistQuestionID;            
        }

        #endregion

        /// <summary>
        /// Maps the nine procedure parameter names, including the output key, to ChecklistQuestion
        /// properties. Matching is exact and case-sensitive, and any other name throws
        /// ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                case "checklistQuestionID":
                    return "ChecklistQuestionID";
                case "question":
                    return "Question";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "divisionID":
                    return "DivisionID";
                default:
                {
                    throw new System.ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
                }
            }
        }
    }
}
