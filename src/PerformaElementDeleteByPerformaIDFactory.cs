using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A command object for the DeletePerformaElementsByPerformaID stored procedure.
    /// </summary>
    internal sealed class PerformaElementDeleteByPerformaIDFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<long> Members
        
        #region Constructors
        /// <summary>
        /// Creates an instance of a PerformaElementDeleteByPerformaIDFactory
        /// </summary>
        public PerformaElementDeleteByPerformaIDFactory()
            : base()
        {

        }
        #endregion

        /// <summary>
        /// Constructs the command that will delete the business object with the given identity.
        /// </summary>
        /// <param name="db">The database that will be used to create the command.</param>
        /// <param name="performaID">The unique identifier that specifies the business object targeted for deletion.</param>
        /// <returns>A command that will delete the target business object in the repository.</returns>
        public DbCommand ConstructDeleteCommand(Database db, long performaID)
        {
		    // The key is sent as Int64, unlike the Int32 element and Performa keys used elsewhere.
		    DbCommand cmd = db.GetStoredProcCommand("DeletePerformaElementsByPerformaID");
                                    
            db.AddInParameter(cmd, "performaID", DbType.Int64, performaID);

		    return cmd;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

         /// <summary>
        /// Maps the name of the database parameter to the business entity property.
        /// </summary>
        /// <param name="dbParameter">Name of the database parameter.</param>
        /// <returns>The associated business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The default passes the parameter name itself as the exception message, rather than
            // the resource text used by the Performa mappers.
            switch (dbParameter)
	        {
                case "performaID":
                    return "PerformaID";
                default:
                    throw new ArgumentException(dbParameter);
	        }
		   
        }

        #endregion




    }
}
