/*
 * Builds the UpdateGrade stored procedure call from a Grade and maps its parameter names back to
 * Grade properties for validation errors. GradeRepository.Save creates it, passes it to the base
 * Save, and on a SqlException passes it to HandleSqlException as the mapper. Unlike the insert
 * factory it has no output parameter, because the GradeID already on the Grade is sent as an
 * input.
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
    /// Summary description for GradeUpdateFactory.
    /// </summary>
    internal class GradeUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Grade>
    {
        ///<summary>
        /// This constructor is required by the class.
        ///</summary>
        public GradeUpdateFactory()
        {
        }
        
        public DbCommand ConstructUpdateCommand(Database db, Grade grade)
        {
        	DbCommand command = db.GetStoredProcCommand("UpdateGrade");
        	// gradeID is an input here, whereas the insert command uses it as an output. It is
        	// sent as is, so a Grade whose GradeID was never set sends that property's initial
        	// value.
        	db.AddInParameter(command, "gradeID", DbType.Int32, grade.GradeID);
        	// DivisionID is always sent with its value and has no null branch.
        	db.AddInParameter(command, "divisionID", DbType.Int16, grade.DivisionID);
        	
        	// A null property adds the parameter without a value rather than leaving it out, so
        	// the command carries all eleven parameters in every case.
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
        	
        	// CreatedOn and CreatedBy are sent on update as well, so whatever the Grade holds for
        	// them reaches the procedure.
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
        	
        	return command;
        }
        
        
		/// <summary>
		/// Same mapping as the insert factory.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// These case labels must stay in step with the camel-case names used above. A name the
			// switch lacks makes the mapping call in HandleSqlException throw ArgumentException
			// instead of reporting a validation error.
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
