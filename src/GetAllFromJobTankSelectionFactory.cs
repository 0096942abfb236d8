using System;
using System.Data.Common;
using System.Resources;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Defines method(s) to construct a typed DbCommand for selecting JobTank
    /// entities from the database. This class cannot be inherited.
    /// </summary>
    internal sealed class GetAllFromJobTankSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Methods

        /// <summary>
        /// Constructs a DbCommand for selecting
        /// JobTank entities from the database.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            DbCommand dbCommand;
            
            // No parameters are added, so the procedure must take none; the identity argument is
            // not used.
            dbCommand = db.GetStoredProcCommand("GetAllFromJobTank");

            return dbCommand;
        }

        /// <summary>
        /// Returns the name of the JobTank property given the name of the corresponding
        /// database parameter. If the specified database parameter has no corresponding
        /// entity property, an ArgumentException will be thrown.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // With no parameters on this command, every name is unknown and always throws.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
