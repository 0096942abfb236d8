/*
 * Builds the command that DivisionRepository.GetAllFromDivision runs to read every division; Find
 * turns each row into a Division with GetAllFromDivisionFactory. The command takes no parameters,
 * so the name mapper has nothing to map.
 */
using System;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Globalization;


namespace BraveNor.LIMS.DAL.DataAccess
{
   /// <summary>
   /// Factory class used to construct the command required to retrieve all divisions from the LIMS database.
   /// </summary>
    internal sealed class GetAllFromDivisionSelectionFactory :
        ISelectionFactory<NullableIdentity>,
        IDbToBusinessEntityNameMapper
    {
        public GetAllFromDivisionSelectionFactory()
        {
        }

        /// <summary>
        /// The NullableIdentity argument is never read, so the command carries no parameters.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromDivision");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
          // Every name is rejected because the command declares none. A validation error from this
          // procedure therefore surfaces from HandleSqlException as this ArgumentException.
          throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                                                    dbParameter);
        }
    }
}
