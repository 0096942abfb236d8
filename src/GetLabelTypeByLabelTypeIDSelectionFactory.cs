/*
 * Builds the command for the lookup of one label type by its integer ID and maps the procedure's
 * only parameter name back to the entity property. A validation error from the procedure can then
 * be reported against LabelTypeID.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;        
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Implementation of GetLabelTypeByLabelTypeIDSelectionFactory.
	/// </summary>
	internal sealed class GetLabelTypeByLabelTypeIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{	
		#region Methods

        public DbCommand ConstructSelectCommand(Database db, Int32 labelTypeID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetLabelTypeByLabelTypeID");

			// The name "labelTypeID" has to match both the procedure's parameter and the case
			// label in the mapper below. If it is renamed in one place only, the error mapping
			// falls through to the exception.
			db.AddInParameter(dbCommand, "labelTypeID", DbType.Int32, labelTypeID);
			
			return dbCommand;
        }

		#endregion Methods

		#region IDbToBusinessEntityNameMapper

		/// <summary>
		/// Maps a DB parameter to business entity's field.
		/// </summary>
		/// <param name="dbParameter">Database fieldname.</param>
		/// <returns>BusinessEntityInfo field name.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// For example, "labelTypeID" returns "LabelTypeID", and any other name, including a
			// different casing such as "LabelTypeID", throws.
			switch(dbParameter)
			{
				case "labelTypeID":
					return "LabelTypeID";

				default:
					throw new ArgumentException(string.Format(
						System.Globalization.CultureInfo.CurrentCulture,
						GenericResources.InvalidParameterName),
						dbParameter);
			}
		}

		#endregion IDbToBusinessEntityNameMapper 	
	}
}
