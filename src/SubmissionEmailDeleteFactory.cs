/*
 * Builds the command for DeleteSubmissionEmail with the ID as its only Int32 input parameter. Its
 * mapper knows only that one parameter name and throws ArgumentException for any other.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class SubmissionEmailDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// c'tor
        /// </summary>
        public SubmissionEmailDeleteFactory()
        {
        }

        /// <summary>
        /// The command is only built here, not executed; nothing checks that the ID exists, so an
        /// unknown ID is left to the stored procedure.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int SubmissionEmailID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteSubmissionEmail");
            
            db.AddInParameter(command, "SubmissionEmailID", DbType.Int32, SubmissionEmailID);
            
            return command;
        }
        
        /// <summary>
        /// MapDbParameterToBusinessEntityProperty
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "SubmissionEmailID")
            {
                return "SubmissionEmailID";
            }
            
            throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
		
    }
}
