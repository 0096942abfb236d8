/*
 * Builds a command that runs the DeleteSpecElement stored procedure for one spec element ID. It
 * also maps that single parameter name back to the SpecElementID property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Delete

   #region SpecElementDeleteFactory
    /// <summary>
    /// Sealed and stateless, so one instance can build any number of delete commands.
    /// </summary>
    sealed class SpecElementDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<int> Members

        /// <summary>
        /// Only builds the command and does not run it. The ID is passed as a 32-bit parameter,
        /// with no check for zero or negative values.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int SpecElementID)
        {
            DbCommand cmd = db.GetStoredProcCommand("DeleteSpecElement");

            db.AddInParameter(cmd, "SpecElementID", DbType.Int32, SpecElementID);

            return cmd;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// The one accepted name is "SpecElementID", compared exactly. Any other spelling or case,
        /// or null, throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "SpecElementID":
                    return "SpecElementID";
            }

            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,
            GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
    #endregion
    #endregion
}
