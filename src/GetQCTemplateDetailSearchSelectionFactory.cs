/*
 * Turns a search identity into the GetQCTemplateDetailSearch stored-procedure command, and
 * translates the procedure's parameter names back to entity property names for validation errors.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetQCTemplateDetailSearchSelectionFactory : ISelectionFactory
		<GetQCTemplateDetailSearchIdentity>, IDbToBusinessEntityNameMapper
	{		
		public DbCommand ConstructSelectCommand (Database db, GetQCTemplateDetailSearchIdentity 
            domainObject)
		{
			var command = db.GetStoredProcCommand("GetQCTemplateDetailSearch");

            // The identity must not be null, since each of its properties is read without a check.
            db.AddInParameter(command, "qCTemplateDetailID", DbType.Int32, domainObject.QCTemplateDetailID);

            db.AddInParameter(command, "qCTemplateID", DbType.Int32, domainObject.QCTemplateID);

            db.AddInParameter(command, "qCTemplateCalculationID", DbType.Int32, 
                domainObject.QCTemplateCalculationID);

            db.AddInParameter(command, "sequence", DbType.Int32, domainObject.Sequence);

			return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			string dbProperty;

			// Translates camel-cased procedure parameter names to property names, e.g.
			// "qCTemplateCalculationID" becomes "QCTemplateCalculationID"; the repository uses
			// this to name the property in a RepositoryValidationException, and any unlisted name
			// throws ArgumentException.
			switch (dbParameter)
			{
				case "qCTemplateDetailID": dbProperty = "QCTemplateDetailID"; break;
				case "qCTemplateID": dbProperty = "QCTemplateID"; break;
				case "qCTemplateCalculationID": dbProperty = "QCTemplateCalculationID"; break;
				case "sequence": dbProperty = "Sequence"; break;

				default: throw new ArgumentException(string.Format
					(CultureInfo.CurrentCulture, 
					GenericResources.InvalidParameterName), dbParameter);
			}

			return dbProperty;
		}
	}
}
