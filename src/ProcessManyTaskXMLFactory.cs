/*
 * Sends a batch of Task data as one XML string to the ProcessManyTaskXML stored procedure and maps
 * the rows it returns into Task objects. ProcessManyTaskXMLSelectionFactory puts the text into a
 * single XML parameter. ProcessManyTaskXMLFactory reads each result row, including an
 * ActionRequired column that the other Task readers in these files do not read. Nothing here
 * builds or checks the XML layout.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using IDomainObject = BraveNor.LIMS.DAL.BusinessEntities.iBase;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// provides automatic data reader mapping
	/// </summary>
	internal class ProcessManyTaskXMLFactory : IDomainObjectFactory<Task>
	{
		#region IDomainObjectFactory<Task> Members

   		/// <summary>
   		/// Uses the same column-by-name pattern as the other Task readers and reads ActionRequired
   		/// last as text. A result set without that column makes GetOrdinal throw even when every
   		/// other column is present.
   		/// </summary>
   		public Task Construct(IDataReader reader)
   		{
   			var domainObject = new Task();

			var ordinalTaskID = reader.GetOrdinal("TaskID");
			if (!reader.IsDBNull(ordinalTaskID))
			{
				domainObject.TaskID = reader.GetInt32(ordinalTaskID);
			}

			var ordinalDivisionID = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(ordinalDivisionID))
			{
				domainObject.DivisionID = reader.GetInt16(ordinalDivisionID);
			}

			var ordinalCategory = reader.GetOrdinal("Category");
			if (!reader.IsDBNull(ordinalCategory))
			{
				domainObject.Category = reader.GetString(ordinalCategory);
			}

			var ordinalDescription = reader.GetOrdinal("Description");
			if (!reader.IsDBNull(ordinalDescription))
			{
				domainObject.Description = reader.GetString(ordinalDescription);
			}

			var ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordinalCreatedOn))
			{
				domainObject.CreatedOn = reader.GetDateTime(ordinalCreatedOn);
			}

			var ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordinalCreatedBy))
			{
				domainObject.CreatedBy = reader.GetString(ordinalCreatedBy);
			}

			var ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordinalLastUpdatedOn))
			{
				domainObject.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);
			}

			var ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordinalLastUpdatedBy))
			{
				domainObject.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);
			}

			var ordinalActive = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(ordinalActive))
			{
				domainObject.Active = reader.GetBoolean(ordinalActive);
			}

			var ordinalFlags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordinalFlags))
			{
				domainObject.Flags = reader.GetInt32(ordinalFlags);
			}

			var ordinalType = reader.GetOrdinal("Type");
			if (!reader.IsDBNull(ordinalType))
			{
				domainObject.Type = reader.GetString(ordinalType);
			}

			var ordinalActionRequired = reader.GetOrdinal("ActionRequired");
			if (!reader.IsDBNull(ordinalActionRequired))
			{
				domainObject.ActionRequired = reader.GetString(ordinalActionRequired);
			}

			return domainObject;
   		}
		#endregion
	}

	internal sealed class ProcessManyTaskXMLSelectionFactory :
		ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
		#region IProcessManyTaskXMLFactory implementation

		public DbCommand ConstructSelectCommand(Database db,
												string itemXML)
		{
			DbCommand command = db.GetStoredProcCommand("ProcessManyTaskXML");
			// The whole XML document travels as a single DbType.String value, and a null itemXML
			// is passed through unchecked.
			db.AddInParameter(command, "XML", DbType.String, itemXML);
			return command;
		}

		public String MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only the exact, case-sensitive name XML is recognised, matching the one parameter
			// the command adds.
			if(dbParameter == "XML")
			{
				return "XML";
			}
			// Unlike the other mappers, this exception uses the rejected name as its message and
			// leaves ParamName unset.
			throw new ArgumentException(dbParameter);
		}
		#endregion
	}

}
