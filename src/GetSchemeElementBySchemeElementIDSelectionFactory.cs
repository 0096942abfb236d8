using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A data access factory class that creates the 
    /// SQL command necessary to invoke the "GetSchemeElementBySchemeElementID"
    /// has one or more parameters and may or may not choose to implement IDbToBusinessEntityNameMapper.
    /// </summary>
    internal sealed class GetSchemeElementBySchemeElementIDSelectionFactory : ISelectionFactory<System.Int32>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<System.Int32> Members

        /// <summary>
        /// Constructs the sql command needed to invoke the stored procedure that selects the one or more items.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, System.Int32 schemeElementID)
        {
            // The name must match the stored procedure in the database. The one key is passed as
            // an Int32 input parameter.
            DbCommand cmd = db.GetStoredProcCommand("GetSchemeElementBySchemeElementID");
			
            // The parameter name must match the procedure's parameter name. The mapper below must
            // list the same name.
            db.AddInParameter(cmd, "schemeElementID", DbType.Int32, schemeElementID);
            return cmd;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the DB parameter name to the object property name in the System.Int32 object.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
            // Only this one name is known. Any other name throws ArgumentException.
            case "schemeElementID": return "schemeElementID";
            default : throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);       
            }
        }

        #endregion
    }
}
