namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// Builds the DeleteStandardType call for one ID.
    /// </summary>
    internal sealed class StandardTypeDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Initializes an instance of the <see cref="StandardTypeDeleteFactory" /> class.
        /// </summary>
        public StandardTypeDeleteFactory()
        {
        }

        /// <summary>
        /// With database instance and standardTypeID to create standardType delete command
        /// </summary>
        /// <param name="db">database instance</param>
        /// <param name="standardTypeID">standardTypeID instance</param>
        public DbCommand ConstructDeleteCommand(Database db, int standardTypeID) 
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteStandardType");
            
            
            db.AddInParameter(dbCommand, "standardTypeID", DbType.Int32, standardTypeID);

            return dbCommand;
        }

        /// <summary>
        /// Only standardTypeID is recognised, and it is returned unchanged in case.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "standardTypeID")
            {
                return "standardTypeID";
            }

            throw new ArgumentException(dbParameter);
        }
    }
}
