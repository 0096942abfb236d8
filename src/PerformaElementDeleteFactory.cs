using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A command object for the DeletePerformaElement stored procedure.
    /// </summary>
    internal sealed class PerformaElementDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<int> Members
        
        #region Constructors
        /// <summary>
        /// Creates an instance of a PerformaElementDeleteFactory
        /// </summary>
        public PerformaElementDeleteFactory()
            : base()
        {

        }
        #endregion

        /// <summary>
        /// Constructs the command that will delete the business object with the given identity.
        /// </summary>
        /// <param name="db">The database that will be used to create the command.</param>
        /// <param name="performaElementID">The unique identifier that specifies the business object targeted for deletion.</param>
        /// <returns>A command that will delete the target business object in the repository.</returns>
        public DbCommand ConstructDeleteCommand(Database db, int performaElementID)
        {
		    // Only the element key is sent; the stored procedure decides which row goes.
		    DbCommand cmd = db.GetStoredProcCommand("DeletePerformaElement");
                                    
            db.AddInParameter(cmd, "performaElementID", DbType.Int32, performaElementID);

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
            // Only performaElementID can be reported back from this stored procedure.
            switch (dbParameter)
	        {
                case "performaElementID":
                    return "PerformaElementID";
                default:
                    throw new ArgumentException(dbParameter);
	        }
		   
        }

        #endregion




    }
}
