/*
 * Builds the GetStandardTypeByStandardTypeID command straight from a bare int ID, with no identity
 * wrapper. It also maps that single parameter name back for validation errors.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    internal sealed class GetStandardTypeByStandardTypeIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Initializes an instance of the <see cref="GetStandardTypeByStandardTypeIDSelectionFactory" /> class.
        /// </summary>
        public GetStandardTypeByStandardTypeIDSelectionFactory()
        {
        }

        /// <summary>
        /// With database instance to create command GetStandardTypeByStandardTypeID
        /// </summary>
        /// <param name="db">database instance</param>
        public DbCommand ConstructSelectCommand(Database db, int standardTypeID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetStandardTypeByStandardTypeID");


            db.AddInParameter(dbCommand, "standardTypeID", DbType.Int32, standardTypeID);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "standardTypeID")
            {
                // The name returned keeps the parameter's lower-case first letter, not the
                // StandardTypeID property spelling.
                return "standardTypeID";
            }

            // An unknown name raises RepositoryFailureException here, not ArgumentException.
            // Inside the repository's validation path, that exception escapes in place of the
            // validation exception.
            throw new RepositoryFailureException(dbParameter);
        }
    }
}
