/*
 * Builds the UpdateSQCActionDetail stored procedure command from an SQCActionDetail and maps the
 * procedure's parameter names back to entity property names. For every property that can be null,
 * a null value adds the parameter with no value, and any other value adds it with the value, so
 * the procedure always gets all nine parameters. SQCActionDetailRepository.Save passes this
 * factory to its error handler, which uses the mapping to report validation errors against
 * properties.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// An implementation of IUpdateFactory for updating SQCActionDetail objects.
	/// </summary>
	internal class SQCActionDetailUpdateFactory : IUpdateFactory<SQCActionDetail>
	{
		/// <summary>
		/// Associates parameters in the supplied DbCommand with properties in the supplied SQCActionDetail object.
		/// </summary>
		/// <param name="db">An object to create the DbCommand.</param>
		/// <param name="sQCActionDetail">The SQCActionDetail containing the property values.</param>
		/// <returns>The constructed DbCommand.</returns>
		public DbCommand ConstructUpdateCommand(Database db, SQCActionDetail sQCActionDetail)
		{
			// The procedure name and the nine parameter names must match the database definition.
			// They must also match the switch in the mapping method below.
			DbCommand command = db.GetStoredProcCommand("UpdateSQCActionDetail");
			// The key is added with its value without a null test, so the row being updated is
			// always identified by this ID.
			db.AddInParameter(command, "sQCActionDetailID", DbType.Int32, sQCActionDetail.SQCActionDetailID);
			// A null property uses the AddInParameter overload that takes no value. A set property
			// goes through the overload that takes one.
			if (sQCActionDetail.SQCActionID == null)
			{
				db.AddInParameter(command, "sQCActionID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(command, "sQCActionID", DbType.Int32, sQCActionDetail.SQCActionID);
			}
			if (sQCActionDetail.Name == null)
			{
				db.AddInParameter(command, "name", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "name", DbType.String, sQCActionDetail.Name);
			}
			if (sQCActionDetail.CalculationFunction == null)
			{
				db.AddInParameter(command, "calculationFunction", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "calculationFunction", DbType.String, sQCActionDetail.CalculationFunction);
			}
			if (sQCActionDetail.Flags == null)
			{
				db.AddInParameter(command, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(command, "flags", DbType.Int32, sQCActionDetail.Flags);
			}
			// Creation fields are sent on update too, so whatever the entity holds for them
			// reaches the procedure.
			if (sQCActionDetail.CreatedOn == null)
			{
				db.AddInParameter(command, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(command, "createdOn", DbType.DateTime, sQCActionDetail.CreatedOn);
			}
			if (sQCActionDetail.CreatedBy == null)
			{
				db.AddInParameter(command, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "createdBy", DbType.String, sQCActionDetail.CreatedBy);
			}
			if (sQCActionDetail.LastUpdatedOn == null)
			{
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, sQCActionDetail.LastUpdatedOn);
			}
			if (sQCActionDetail.LastUpdatedBy == null)
			{
				db.AddInParameter(command, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "lastUpdatedBy", DbType.String, sQCActionDetail.LastUpdatedBy);
			}
			return command;
		}

		/// <summary>
		/// This switch is case-sensitive, so it has to follow the lower-first parameter spelling
		/// used above. For example, "calculationFunction" maps to "CalculationFunction".
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				case "sQCActionDetailID":
					return "SQCActionDetailID";
				case "sQCActionID":
					return "SQCActionID";
				case "name":
					return "Name";
				case "calculationFunction":
					return "CalculationFunction";
				case "flags":
					return "Flags";
				case "createdOn":
					return "CreatedOn";
				case "createdBy":
					return "CreatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				default:
					// For an unknown name this throws an ArgumentException. In the repository's
					// validation path, that exception takes the place of the validation error.
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
