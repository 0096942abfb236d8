/*
 * Builds the stored-procedure command that writes an existing ChecklistDetail's columns back to
 * the database. It also translates procedure parameter names back to the entity's property names.
 * ConstructUpdateCommand copies each property into a named input parameter, and null strings or
 * empty nullable values are added as parameters with no value. The name mapping lets an error
 * raised against a parameter such as "answer" be reported against the property Answer. Both
 * members use the same eleven parameter names, so adding a column means editing both.
 */
using System;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Stateless, so one instance can both build the update command and act as the name mapper when
    /// the update fails.
    /// </summary>
    internal class ChecklistDetailUpdateFactory: IDbToBusinessEntityNameMapper, IUpdateFactory<ChecklistDetail>
    {
        public ChecklistDetailUpdateFactory() { }

        /// <summary>
        /// Sends the key ChecklistDetailID plus every other column. QuestionID and Active are value
        /// types and are always sent as given, while the rest take the no-value branch when empty.
        /// Example: a detail with Answer null and Flags 3 gets an "answer" parameter with no value
        /// and a "flags" parameter holding 3.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, BusinessEntities.ChecklistDetail checklistDetail)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateChecklistDetail");

            db.AddInParameter(command, "checklistDetailID", DbType.Int32, checklistDetail.ChecklistDetailID);

            // A null string is never passed as a value; the overload without a value argument adds
            // the parameter on its own.
            if (checklistDetail.BelongsTo == null)
            {
                db.AddInParameter(command, "belongsTo", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "belongsTo", DbType.String, checklistDetail.BelongsTo);
            }
            if (checklistDetail.RecordID == null)
            {
                db.AddInParameter(command, "recordID", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "recordID", DbType.String, checklistDetail.RecordID);
            }
            db.AddInParameter(command, "questionID", DbType.Int32, checklistDetail.QuestionID);
            if (checklistDetail.Answer == null)
            {
                db.AddInParameter(command, "answer", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "answer", DbType.String, checklistDetail.Answer);
            }
            db.AddInParameter(command, "active", DbType.Boolean, checklistDetail.Active);
            // Nullable value types are tested with HasValue rather than against null, and Flags,
            // CreatedOn and LastUpdatedOn all follow the same no-value branch.
            if (!checklistDetail.Flags.HasValue)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, checklistDetail.Flags);
            }
            if (!checklistDetail.CreatedOn.HasValue)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, checklistDetail.CreatedOn);
            }
            if (checklistDetail.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, checklistDetail.CreatedBy);
            }
            if (!checklistDetail.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, checklistDetail.LastUpdatedOn);
            }
            if (checklistDetail.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, checklistDetail.LastUpdatedBy);
            }

            return command;
        }

        /// <summary>
        /// Translates a stored-procedure parameter name to the ChecklistDetail property it carries.
        /// The switch uses exact, case-sensitive matches on the eleven names added by
        /// ConstructUpdateCommand.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "checklistDetailID":
                    return "ChecklistDetailID";
                case "belongsTo":
                    return "BelongsTo";
                case "recordID":
                    return "RecordID";
                case "questionID":
                    return "QuestionID";
                case "answer":
                    return "Answer";
                case "active":
                    return "Active";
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
                {
                    // Any other name, including one that differs only in case, raises
                    // ArgumentException with the resource text as the message and the offending
                    // name as the parameter name.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
                }
            }
        }
    }
}
