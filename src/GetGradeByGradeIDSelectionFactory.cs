/*
 * Builds the command that fetches one grade by its ID. It also maps that command's parameter name
 * back to the Grade property for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Summary description for GetGradeByGradeIDSelectionFactory.
    /// </summary>
    internal sealed class GetGradeByGradeIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        ///<summary>
        /// This constructor is required by the class.
        ///</summary>
        public GetGradeByGradeIDSelectionFactory()
        {
        }
        
        public DbCommand ConstructSelectCommand(Database db, int GradeID)
        {
        	DbCommand command = db.GetStoredProcCommand("GetGradeByGradeID");
        	// The ID is bound as a 32-bit integer named GradeID, the same name the mapper below
        	// accepts.
        	db.AddInParameter(command, "GradeID", DbType.Int32, GradeID);
        	return command;
        }
        
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only GradeID maps; any other name throws ArgumentException carrying the name as its
			// parameter name.
			switch (dbParameter)
			{
				case "GradeID":
					return "GradeID";
				default:
					throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
    }
}
