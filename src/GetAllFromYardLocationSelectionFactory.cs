using System;


using System.Data.Common;


using System.Globalization;

using System.Runtime.Versioning;

using BraveNor.LIMS.DAL.DataAccess.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;



namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the command for the GetAllFromYardLocation procedure, which takes no parameters. The
    /// NullableIdentity argument is ignored.
    /// </summary>
    internal sealed class GetAllFromYardLocationSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Public Methods

        /// <summary>
        /// Construct a Data Transfer Object (in this case a DbCommand) to facilitate the calling
        /// of a stored procedure.
        /// </summary>
        /// <param name="db">A Database providing the abstraction for supported data sources.</param>
        /// <param name="nullableIdentity">nullableIdentity. This object is currently not in use for select all.</param>
        /// <returns>A DbCommand.</returns>
         public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromYardLocation");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // !!
            // !!  While the switch statement may not contain any cases, it is being left
            // !!  here to ensure that generic support for this is the same as the support
            // !!  for the other factories
            // !!
            switch (dbParameter)
            {
                default:
                   throw new ArgumentException( string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
