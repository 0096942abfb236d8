/*
 * Creates the single-parameter command for GetFunctionalityByFunctionalityID and names that
 * parameter for error mapping.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region

    using System;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using DataAccess.Generic;
    using System.Globalization;

    #endregion

    internal sealed class GetFunctionalityByFunctionalityIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {

        public DbCommand ConstructSelectCommand(Database db, int functionalityID)
        {
            var command = db.GetStoredProcCommand("GetFunctionalityByFunctionalityID");

            // FindOne in the repository passes the raw int ID as the identity, and it is added
            // here unchanged.
            db.AddInParameter(command, "functionalityID", DbType.Int32, functionalityID);

            return command;
        }

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only "functionalityID" is recognised, and it is returned unchanged; any other name
            // throws ArgumentException.
            if (dbParameter == "functionalityID")
            {
                return "functionalityID";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                                            GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }
}
