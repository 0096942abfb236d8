/*
 * Builds the command for GetSubmissionEmailBySubmissionEmailID with a single Int32 input parameter
 * holding the requested ID. Its mapper turns that parameter name back into the entity property
 * name. Repository error handling uses this to report which property a database validation message
 * refers to.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic; 
 

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSubmissionEmailBySubmissionEmailIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// c'tor
        /// </summary>
        public GetSubmissionEmailBySubmissionEmailIDSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, int SubmissionEmailID)
        {
            DbCommand command = db.GetStoredProcCommand("GetSubmissionEmailBySubmissionEmailID");
            
            db.AddInParameter(command, "SubmissionEmailID", DbType.Int32, SubmissionEmailID);
            
            return command;            
        }
        

        /// <summary>
        /// MapDbParameterToBusinessEntityProperty
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is exact and case-sensitive: "SubmissionEmailID" maps to itself, while
            // "submissionEmailID" falls through to the ArgumentException.
            if (dbParameter == "SubmissionEmailID")
            {
                return "SubmissionEmailID";
            }
            
            throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
