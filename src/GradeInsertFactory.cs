/*
 * Builds the InsertGrade stored procedure call from a Grade, reads back the database-assigned ID
 * afterwards, and maps parameter names to Grade properties for validation errors.
 * ConstructInsertCommand adds ten input parameters and one output parameter for the new ID. Once
 * the command has run, SetNewID copies that output value onto the same Grade. GradeRepository.Add
 * passes this factory to the base Add, and on a SqlException passes it to HandleSqlException as
 * the mapper.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Summary description for GradeInsertFactory.
    /// </summary>
    internal sealed class GradeInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Grade>
    {
        ///<summary>
        /// This constructor is required by the class.
        ///</summary>
        public GradeInsertFactory()
        {
        }
        
        public DbCommand ConstructInsertCommand(Database db, Grade grade)
        {
        	DbCommand command = db.GetStoredProcCommand("InsertGrade");
        	// DivisionID is always sent with its value and has no null branch, unlike the
        	// parameters below.
        	db.AddInParameter(command, "divisionID", DbType.Int16, grade.DivisionID);
        	
        	// A null property adds the parameter through the overload that takes no value. The
        	// command therefore carries the same set of parameters whatever the Grade holds.
        	if (grade.GradeName == null)
        	{
        		db.AddInParameter(command, "gradeName", DbType.String);
        	}
        	else
        	{
	        	db.AddInParameter(command, "gradeName", DbType.String, grade.GradeName);
        	}
        	
        	if (grade.GradeDescription == null)
        	{
        		db.AddInParameter(command, "gradeDescription", DbType.String);
        	}
        	else
        	{
	        	db.AddInParameter(command, "gradeDescription", DbType.String, grade.GradeDescription);
        	}
        	
        	if (grade.Active == null)
        	{
        		db.AddInParameter(command, "active", DbType.Boolean);
        	}
        	else
        	{
	        	db.AddInParameter(command, "active", DbType.Boolean, grade.Active);
        	}
        	
        	if (grade.Flags == null)
        	{
        		db.AddInParameter(command, "flags", DbType.Int32);
        	}
        	else
        	{
	        	db.AddInParameter(command, "flags", DbType.Int32, grade.Flags);
        	}
        	
        	if (grade.CreatedOn == null)
        	{
        		db.AddInParameter(command, "createdOn", DbType.DateTime);
        	}
        	else
        	{
	        	db.AddInParameter(command, "createdOn", DbType.DateTime, grade.CreatedOn);
        	}
        	
        	if (grade.CreatedBy == null)
        	{
        		db.AddInParameter(command, "createdBy", DbType.String);
        	}
        	else
        	{
	        	db.AddInParameter(command, "createdBy", DbType.String, grade.CreatedBy);
        	}
        	
        	if (grade.LastUpdatedOn == null)
        	{
        		db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
        	}
        	else
        	{
	        	db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, grade.LastUpdatedOn);
        	}
        	
        	if (grade.LastUpdatedBy == null)
        	{
        		db.AddInParameter(command, "lastUpdatedBy", DbType.String);
        	}
        	else
        	{
	        	db.AddInParameter(command, "lastUpdatedBy", DbType.String, grade.LastUpdatedBy);
        	}
        	
        	if (grade.Barcode == null)
        	{
        		db.AddInParameter(command, "barcode", DbType.String);
        	}
        	else
        	{
	        	db.AddInParameter(command, "barcode", DbType.String, grade.Barcode);
        	}
        	
        	// The new ID comes back through this output parameter, sized sizeof(int), which is 4
        	// bytes; GradeID is not sent as an input.
        	db.AddOutParameter(command, "gradeID", DbType.Int32, sizeof(int));
        	
        	return command;
        }
        		
		/// <summary>
		/// Must run after the command has executed, because output parameter values are filled in
		/// only then. The cast to int throws InvalidCastException if the value comes back as
		/// DBNull.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, Grade grade)
		{
			int newID = (int) db.GetParameterValue(command, "GradeID");
			grade.GradeID = newID;
		}
		
		/// <summary>
		/// Every parameter sent by the insert command has a case here.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// gradeID is listed even though it is only an output, so an error that names it still
			// maps to GradeID.
			switch (dbParameter)
			{
				case "gradeID":
					return "GradeID";
				case "divisionID":
					return "DivisionID";
				case "gradeName":
					return "GradeName";
				case "gradeDescription":
					return "GradeDescription";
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
				case "barcode":
					return "Barcode";
				default:
					throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
    }
}
