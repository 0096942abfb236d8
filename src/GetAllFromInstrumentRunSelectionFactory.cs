namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// Selection factory for the 
    /// <see cref="InstrumentRun"/> class, which 
    /// returns a selection database command for 
    /// the selection factory to use in its
    /// ConstructSelectCommand method.  It also provides a mapping
    /// from database command parameters to business entity
    /// properties.
    /// </summary>
    internal sealed class GetAllFromInstrumentRunSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Initializes a new instance of the 
        /// <see cref="GetAllFromInstrumentRunSelectionFactory" /> class.
        /// </summary>
        public GetAllFromInstrumentRunSelectionFactory()
        {
        }

        /// <summary>
        /// Constructs a selection command that can be used to 
        /// retrieve a collection of <see cref="InstrumentRun"/> 
        /// business entities.  
        /// </summary>
        /// <param name="db">A reference to the LIMSDAL database.</param>
        /// <param name="nullableIdentity">The unique identifier of the entity.</param>
        /// <returns>
        /// A SqlCommand that is used as the select command.
        /// </returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The identity argument is not used; the procedure takes no parameters.
            return db.GetStoredProcCommand("GetAllFromInstrumentRun");
        }

        /// <summary>
        /// Provides a name mapping for the query SP command parameters.  This 
        /// mapping captures the differences between the parameter names in the 
        /// database and the related <see cref="InstrumentRun"/> 
        /// business entity property names.
        /// </summary>
        /// <param name="dbParameter">The database query command's parameter
        /// name for which to return a corresponding <see cref="InstrumentRun"/> 
        /// business entity property name.</param>
        /// <returns>A <see cref="string"/> that is the name of
        /// an <see cref="InstrumentRun"/>entity's property.</returns>
        /// <exception cref="ArgumentException">
        /// Thrown whenever <i>dbParameter</i> is not a valid 
        /// query command parameter name.
        /// </exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The command has no parameters, so no name can map, and every call throws
            // ArgumentException.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                    GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
