/*
 * Builds the parameterless stored-procedure command that lists inventory records and supplies a
 * name mapper that accepts no parameter names.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using JetBrains.Annotations;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromInventorySelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// The NullableIdentity argument is ignored and only satisfies the selection-factory
        /// signature.
        /// </summary>
        public DbCommand ConstructSelectCommand([NotNull] Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromInventory");
        }

        /// <summary>
        /// Throws for any name, because this command has no parameters to map.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
	        throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
		        GenericResources.InvalidParameterName), dbParameter); 
        }
    }
}
