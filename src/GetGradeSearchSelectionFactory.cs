/*
 * Turns a GetGradeSearchIdentity into a call to the GetGradeSearch stored procedure, with one
 * input parameter per identity property. It also maps those parameter names back to property names
 * when a database error names one.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Summary description for GetGradeSearchSelectionFactory.
    /// </summary>
    internal sealed class GetGradeSearchSelectionFactory : ISelectionFactory<GetGradeSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        ///<summary>
        /// This constructor is required by the class.
        ///</summary>
        public GetGradeSearchSelectionFactory()
        {
        }
        
        /// <summary>
        /// The nine parameters are added in the same order as the identity's constructor arguments.
        /// Each value is passed straight through, so a null property reaches AddInParameter as
        /// null.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetGradeSearchIdentity domainObject)
        {
        	DbCommand command = db.GetStoredProcCommand("GetGradeSearch");
        	// These camel-case names must match the case labels in
        	// MapDbParameterToBusinessEntityProperty exactly, because the switch compares strings
        	// case-sensitively.
        	db.AddInParameter(command, "gradeID", DbType.Int32, domainObject.GradeID);
        	db.AddInParameter(command, "divisionID", DbType.Int16, domainObject.DivisionID);
        	db.AddInParameter(command, "gradeName", DbType.String, domainObject.GradeName);
        	db.AddInParameter(command, "gradeDescription", DbType.String, domainObject.GradeDescription);
        	db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
        	db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
        	db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
        	db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
        	db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
        	return command;
        }
        
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// For example, an error naming gradeName maps to GradeName. A name not listed,
			// including a different casing such as GradeName, throws ArgumentException.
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
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
				default:
					throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
    }
}
