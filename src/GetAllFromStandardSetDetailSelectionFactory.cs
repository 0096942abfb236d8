using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	///     Selection factory to return all <see cref="StandardSetDetail"/>s, however
	///     this does not return instances of <see cref="StandardSetDetail"/>, because
	///     a searching object is necessary to allow the framework to distinguish between
	///     two possible points of instantiation in <see cref="StandardSetDetail"/>.
	/// </summary>
	internal sealed class GetAllFromStandardSetDetailSelectionFactory:ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
        public GetAllFromStandardSetDetailSelectionFactory()
        {
        }

        /// <summary>
        /// The identity argument is ignored, so the procedure is called with no parameters.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromStandardSetDetail");
        }
        /// <summary>
        /// This procedure takes no parameters, so every name is rejected and any validation error
        /// raised by it surfaces as ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
	}
}
