using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;        
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Implementation of LabelTypeDeleteFactory
	/// </summary>
	internal sealed class LabelTypeDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Public constructor LabelTypeDeleteFactory.
		/// </summary>
	    public LabelTypeDeleteFactory() { }

		/// <summary>
		/// Build DeleteLabelType procedure
		/// </summary>
        public DbCommand ConstructDeleteCommand(Database db, Int32 labelTypeID)
        {
			// Deletes by ID only; there is no version value, so no concurrency check can be made
			// from this command.
			DbCommand dbCommand = db.GetStoredProcCommand("DeleteLabelType");

			// The parameter name must match DeleteLabelType and the mapper case below.
			db.AddInParameter(dbCommand, "labelTypeID", System.Data.DbType.Int32, labelTypeID);
			
			return dbCommand;
        }

		/// <summary>
		/// Maps a DB parameter to business entity's field.
		/// </summary>
		/// <param name="dbParameter">Database fieldname.</param>
		/// <returns>Businenss Entity property name.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "labelTypeID":
					// Returns lower-case "labelTypeID", not "LabelTypeID" as the other LabelType
					// mappers do, so this result will not match a property name compared
					// case-sensitively.
					return "labelTypeID";

				default:
					throw new ArgumentException(string.Format(
						System.Globalization.CultureInfo.CurrentCulture,
						GenericResources.InvalidParameterName),
						dbParameter);
			}
		}
	}
}
