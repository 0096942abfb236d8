/*
 * Builds the command for the GetAllFromSampleOCM stored procedure with no parameters, so the
 * NullableIdentity argument is never read. Because the command has no parameters, the name mapper
 * rejects every name by throwing ArgumentException.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System;
    using System.Globalization;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// Selection Factory to retrive all.
    /// </summary>
    internal sealed class GetAllFromSampleOCMSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members
        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromSampleOCM");
        }
        #endregion

        #region IDbToBusinessEntityNameMapper
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The formatted resource text becomes the exception message, and dbParameter becomes
            // its ParamName.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }
}
