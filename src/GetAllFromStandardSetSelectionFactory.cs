/*
 * Builds the command for the stored procedure that returns every standard set. It binds no
 * parameters, so the NullableIdentity argument is not used.
 */
using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    internal sealed class GetAllFromStandardSetSelectionFactory
        : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetAllFromStandardSetSelectionFactory()
        {

        }

       public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromStandardSet");
        }


        /// <summary>
        /// Because no parameters are bound, no name can be mapped. Every call throws
        /// ArgumentException, with the given name as the parameter name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // As the select statement does not have any parameters, there are no business entity properties to be mapped.
			 throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
