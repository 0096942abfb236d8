/*
 * Turns a ChecklistDetail into an insert stored-procedure command, reads the generated key back
 * after execution, and maps parameter names to entity property names for error reporting.
 * ConstructInsertCommand must run first, and its command must be executed before SetNewID is
 * called, because SetNewID reads the output parameter that command declares. The repository passes
 * this factory as the name mapper when a validation error names a parameter.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ChecklistDetailInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ChecklistDetail>
    {
        #region Constructor

        public ChecklistDetailInsertFactory()
        {            
        }

       #endregion

        #region Methods

        public DbCommand ConstructInsertCommand(Database db, ChecklistDetail checklistDetail)
        {
			DbCommand command = db.GetStoredProcCommand("InsertChecklistDetail");
            // When an optional field is null, the parameter is still declared but added without a
            // value argument; otherwise the value is passed. Every nullable field below repeats
            // this pattern.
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
            // QuestionID and Active are passed directly, with no null branch.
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
            if (checklistDetail.Flags == null) 
            {
            	db.AddInParameter(command, "flags", DbType.Int32);
			}
			else
			{
            	db.AddInParameter(command, "flags", DbType.Int32, checklistDetail.Flags);
			}
            if (checklistDetail.CreatedOn == null) 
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
            if (checklistDetail.LastUpdatedOn == null) 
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
            // This output parameter receives the new key. Its size of 4 is the byte width of an
            // Int32, and SetNewID reads the value back.
            db.AddOutParameter(command, "checklistDetailID", DbType.Int32, 4);
			return command;
        }
        
        public void SetNewID(Database db, DbCommand command, ChecklistDetail checklistDetail)
        {
			// This is valid only after the command from ConstructInsertCommand has executed. The
			// returned object is unboxed directly to int.
			int id = (int) db.GetParameterValue(command, "ChecklistDetailID");
			checklistDetail.ChecklistDetailID = id;
        }
        
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The keys are the camelCase parameter names added above, including the output key.
            // Matching is case-sensitive, and any other name throws ArgumentException.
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
        		throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
