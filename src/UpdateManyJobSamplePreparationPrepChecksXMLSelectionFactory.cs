/*
 * Builds the command for the UpdateManyJobSamplePreparationPrepChecksXML stored procedure, exposed
 * through the delete-factory interface. Its one String parameter, XML, takes the entity's
 * ClientName, so whatever text ClientName holds is what the procedure receives. No other property
 * of the entity is read.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;
	using System.Data.Common;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using BraveNor.LIMS.DAL.BusinessEntities;
	using BraveNor.LIMS.DAL.DataAccess.Generic;

	internal sealed class UpdateManyJobSamplePreparationPrepChecksXMLSelectionFactory :
		IDeleteFactory<JobSamplePreparation>
	{
		#region Constructors

		public UpdateManyJobSamplePreparationPrepChecksXMLSelectionFactory()
		{
		}

		#endregion

		#region SelectionFactory<JobSamplePreparation> Members

		public DbCommand ConstructDeleteCommand(
			Database db, JobSamplePreparation domainObject)
		{
			DbCommand dbCommand =
				db.GetStoredProcCommand(
					"UpdateManyJobSamplePreparationPrepChecksXML");

			// Only ClientName is sent. For example, an entity whose ClientName is null produces a
			// command with a null XML value.
			db.AddInParameter(dbCommand, "XML", System.Data.DbType.String, domainObject.ClientName);

			return dbCommand;
		}

		/// <summary>
		/// The match is case-sensitive on "XML", the parameter added above.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Any other name throws an ArgumentException with that name as its message.
			if (dbParameter == "XML")
				return "XML";
			else
				throw new ArgumentException(dbParameter);
		}

		#endregion
	}
}
