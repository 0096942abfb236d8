using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A command object for the DeletePerforma stored procedure.
    /// </summary>
    internal sealed class PerformaDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<int> Members

        #region Constructors
        /// <summary>
        /// Creates an instance of a PerformaDeleteFactory
        /// </summary>
        public PerformaDeleteFactory()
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
        public DbCommand ConstructDeleteCommand(Database db, int performaID)
        {
            // Only the identifier is sent; what else the stored procedure removes with the row is
            // decided in the database.
            DbCommand cmd = db.GetStoredProcCommand("DeletePerforma");

            db.AddInParameter(cmd, "performaID", DbType.Int32, performaID);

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
            // The stored procedure can only name performaID in a rule breach, so every other name
            // falls to the ArgumentException.
            switch (dbParameter)
            {
                // This returns "performaID" with a lower-case first letter, while the other
                // Performa mappers return "PerformaID".
                case "performaID":
                    return "performaID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }

        }

        #endregion




    }
}
