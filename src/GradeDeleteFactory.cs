/*
 * Builds the DeleteGrade stored procedure call for one grade ID. GradeRepository.Remove uses it
 * and also passes it as the mapper when a SqlException occurs.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Summary description for GradeDeleteFactory.
    /// </summary>
    internal sealed class GradeDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        ///<summary>
        /// This constructor is required by the class.
        ///</summary>
        public GradeDeleteFactory()
        {
        }
        
        public DbCommand ConstructDeleteCommand(Database db, int GradeID)
        {
        	DbCommand command = db.GetStoredProcCommand("DeleteGrade");
        	// Only the ID is sent, as a 32-bit integer named GradeID.
        	db.AddInParameter(command, "GradeID", DbType.Int32, GradeID);
        	return command;
        }
        
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The mapper knows only GradeID, because that is the only parameter this command
			// sends.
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
