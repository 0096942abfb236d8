using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Encapsulates the creation of the command used to insert a new 
    /// <see cref="ChecklistTemplateToQuestion"/> into the database.
    /// </summary>
    internal sealed class ChecklistTemplateToQuestionInsertFactory : 
        IDbToBusinessEntityNameMapper,
        IInsertFactory<ChecklistTemplateToQuestion>
    {
        #region IInsertFactory Members
 
        /// <summary>
        /// This method is implemented to construct the outgoing <see cref="DbCommand"/> ready 
        /// to insert the given item into the database.
        /// </summary>
        /// <param name="db">The <see cref="Database"/> to use when constructing the command.</param>
        /// <param name="checklistTemplateToQuestion">The item whose data will be used to construct the 
        /// command.</param>
        /// <returns>The assembled insert command ready to execute.</returns>
        public DbCommand ConstructInsertCommand(Database db, ChecklistTemplateToQuestion checklistTemplateToQuestion)
        {
            // Parameter names here must agree with the mapper below and with
            // InsertChecklistTemplateToQuestion.
            DbCommand insertCommand;

            insertCommand = db.GetStoredProcCommand("InsertChecklistTemplateToQuestion");

            // The two foreign keys and Active are always sent with values. The optional fields
            // below send no value when they are null.
            db.AddInParameter(insertCommand, "checklistQuestionID", DbType.Int32, checklistTemplateToQuestion.ChecklistQuestionID);

            db.AddInParameter(insertCommand, "checklistTemplateID", DbType.Int32, checklistTemplateToQuestion.ChecklistTemplateID);

            db.AddInParameter(insertCommand, "active", DbType.Boolean, checklistTemplateToQuestion.Active);

            // Null optional fields still get a parameter, just without a value, so the procedure
            // always receives the full argument list.
            if (checklistTemplateToQuestion.Flags == null)
                db.AddInParameter(insertCommand, "flags", DbType.Int32);
            else
                db.AddInParameter(insertCommand, "flags", DbType.Int32, checklistTemplateToQuestion.Flags);

            if (checklistTemplateToQuestion.CreatedOn == null)
                db.AddInParameter(insertCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(insertCommand, "createdOn", DbType.DateTime, checklistTemplateToQuestion.CreatedOn);

            if (checklistTemplateToQuestion.CreatedBy == null)
                db.AddInParameter(insertCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(insertCommand, "createdBy", DbType.String, checklistTemplateToQuestion.CreatedBy);

            if (checklistTemplateToQuestion.LastUpdatedOn == null)
                db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime, checklistTemplateToQuestion.LastUpdatedOn);

            if (checklistTemplateToQuestion.LastUpdatedBy == null)
                db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String, checklistTemplateToQuestion.LastUpdatedBy);

            // Size 4 is the byte width of an Int32. The procedure returns the new key through this
            // output parameter.
            db.AddOutParameter(insertCommand, "checklistTemplateToQuestionID", DbType.Int32, 4);
 
            return insertCommand;
        }
 
        /// <summary>
        /// Retrieves the new primary key value for the inserted row and sets the 
        /// autoincrement field.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="command">The command object.</param>
        /// <param name="checklistTemplateToQuestion">The transient object to being inserted into the database.</param>
        public void SetNewID(Database db, DbCommand command, ChecklistTemplateToQuestion checklistTemplateToQuestion)
        {        		
			// This must run after the command has executed. Output parameter values are not
			// available before then. The unboxing cast to int requires a non-NULL value.
			int checklistTemplateToQuestionID = (int)db.GetParameterValue(command, "ChecklistTemplateToQuestionID");
			// Stores the generated key on the same entity instance the caller passed in.
			checklistTemplateToQuestion.ChecklistTemplateToQuestionID = checklistTemplateToQuestionID;
        }
 
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// This class overrides the default implementation and returns the name of the type
        /// of filter for the incoming name of a database parameter.
        /// </summary>
        /// <param name="dbParameter">The database parameter name.</param>
        /// <returns>The type of filter that is filtering on the named database
        /// parameter.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The names must match the parameters added in ConstructInsertCommand. The output key
            // name is included so that an error raised against it can be mapped too.
            switch (dbParameter)
            {
                case "checklistTemplateToQuestionID":
                { 
                    return "ChecklistTemplateToQuestionID"; 
                }
                case "checklistQuestionID":
                { 
                    return "ChecklistQuestionID"; 
                }
                case "checklistTemplateID":
                { 
                    return "ChecklistTemplateID"; 
                }
                case "active":
                { 
                    return "Active"; 
                }
                case "flags":
                { 
                    return "Flags"; 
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
                default:
                    throw new System.ArgumentException(
                        string.Format(
                            CultureInfo.CurrentCulture, 
                            GenericResources.InvalidParameterName), 
                            dbParameter);
            }
		}

        #endregion
    }
}
