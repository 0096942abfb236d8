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
    /// Encapsulates the creation of the command used to update a 
    /// <see cref="ChecklistQuestion"/> in the database.
    /// </summary>
    internal class ChecklistQuestionUpdateFactory : 
        IDbToBusinessEntityNameMapper,
        IUpdateFactory<ChecklistQuestion>
    {
        #region IUpdateFactory<ChecklistQuestion> Members
 
        /// <summary>
        /// <para>This method is implemented to construct the outgoing <see cref="DbCommand"/> ready 
        /// to update the item in the database.</para>
        /// </summary>
        /// <param name="db">The <see cref="Database"/> to use when constructing the command.</param>
        /// <param name="checklistQuestion">The item whose data will be used to construct the 
        /// command.</param>
        /// <returns>The assembled update command ready to execute.</returns>
        public DbCommand ConstructUpdateCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, ChecklistQuestion checklistQuestion)
        {
            // The stored procedure name and the parameter names below must match the
            // UpdateChecklistQuestion procedure. The mapper in this class must list the same
            // names, so that database errors can be translated back to property names.
            DbCommand updateCommand;

            updateCommand = db.GetStoredProcCommand("UpdateChecklistQuestion");

            // Passed without a null check, so the row to update is always identified by the
            // entity's current ID.
            db.AddInParameter(updateCommand, "checklistQuestionID", DbType.Int32, checklistQuestion.ChecklistQuestionID);

            // A null property becomes a parameter with no value rather than a skipped parameter,
            // so the procedure always receives every argument in the same set.
            if (checklistQuestion.Question == null)
                db.AddInParameter(updateCommand, "question", DbType.String);
            else
                db.AddInParameter(updateCommand, "question", DbType.String, checklistQuestion.Question);

            // Active is passed directly with no null branch, unlike the optional fields around it.
            db.AddInParameter(updateCommand, "active", DbType.Boolean, checklistQuestion.Active);

            // Flags is optional. When it is null, the parameter is still declared so the procedure
            // signature stays complete.
            if (checklistQuestion.Flags == null)
                db.AddInParameter(updateCommand, "flags", DbType.Int32);
            else
                db.AddInParameter(updateCommand, "flags", DbType.Int32, checklistQuestion.Flags);

            // CreatedOn and CreatedBy are sent on update as well as insert, so the procedure
            // receives whatever values the entity currently holds.
            if (checklistQuestion.CreatedOn == null)
                db.AddInParameter(updateCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(updateCommand, "createdOn", DbType.DateTime, checklistQuestion.CreatedOn);

            if (checklistQuestion.CreatedBy == null)
                db.AddInParameter(updateCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(updateCommand, "createdBy", DbType.String, checklistQuestion.CreatedBy);

            if (checklistQuestion.LastUpdatedBy == null)
                db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String, checklistQuestion.LastUpdatedBy);

            if (checklistQuestion.LastUpdatedOn == null)
                db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime, checklistQuestion.LastUpdatedOn);

            // DivisionID is sent as Int16. This matches the GetInt16 read used by the factories
            // that load this entity.
            db.AddInParameter(updateCommand, "divisionID", DbType.Int16, checklistQuestion.DivisionID);
 
            return updateCommand;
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
            // Each case must match a parameter name added in ConstructUpdateCommand exactly,
            // including case. The lookup is a plain string switch, so "CheckListQuestionID" would
            // fall through to the default.
            switch (dbParameter)
            {
                case "checklistQuestionID":
                { 
                    return "ChecklistQuestionID"; 
                }
                case "question":
                { 
                    return "Question"; 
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
                case "lastUpdatedBy":
                { 
                    return "LastUpdatedBy"; 
                }
                case "lastUpdatedOn":
                { 
                    return "LastUpdatedOn"; 
                }
                case "divisionID":
                { 
                    return "DivisionID"; 
                }
                // An unknown name means the error cannot be attributed to a property, so it is
                // reported as an invalid parameter instead of returning a guess.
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
