using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary> Represents a selection factory for retrieving a GetAllFromHazard from the database. </summary>
    internal sealed class GetAllFromHazardSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper {
        /// <summary>
        /// The procedure takes no parameters, so the NullableIdentity argument is ignored.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity) {
            return db.GetStoredProcCommand("GetAllFromHazard");
        }

        /// <summary> Maps database parameter names to corresponding business entity property names. </summary>
        /// <param name="dbParameter"> Name of database parameter. </param>
        /// <returns> Name of business entity property. </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
            // With no parameters, every name is unknown, so any validation error reported by the
            // procedure turns into ArgumentException.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
