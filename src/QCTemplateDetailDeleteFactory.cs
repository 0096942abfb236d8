/*
 * Creates the DeleteQCTemplateDetail stored-procedure command with the detail ID as its only Int32
 * input, and provides the name mapping the repository uses if that procedure raises a validation
 * error.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class QCTemplateDetailDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
        public DbCommand ConstructDeleteCommand(Database db, int qCTemplateDetailID)
		{
			var command = db.GetStoredProcCommand("DeleteQCTemplateDetail");

            db.AddInParameter(command, "qCTemplateDetailID", DbType.Int32, qCTemplateDetailID);

			return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
            string dbProperty;

            // The one known name comes back exactly as given, lowercase first letter included; any
            // other name throws ArgumentException.
            switch (dbParameter)
            {
                case "qCTemplateDetailID": dbProperty = "qCTemplateDetailID"; break;

                default: throw new ArgumentException(string.Format
                    (CultureInfo.CurrentCulture, 
                    GenericResources.InvalidParameterName), dbParameter);
            }

            return dbProperty;
        }
	}
}
