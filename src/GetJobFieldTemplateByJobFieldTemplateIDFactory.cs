/*
 * Maps the current reader row to a JobFieldTemplate, reading the same twelve columns with the same
 * types and null handling as GetAllFromJobFieldTemplateFactory. Each column is found by name and
 * only non-null values are copied. The reader must already be on a row, because Construct never
 * advances it.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Transactions;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetJobFieldTemplateByJobFieldTemplateIDFactory : IDomainObjectFactory<JobFieldTemplate>
	{

		#region IDomainObjectFactory<JobFieldTemplate> Members

		/// <summary>
		/// A property is assigned only from a non-null column and is never set to a substitute
		/// default, so the result can be partly populated when the procedure returns nulls.
		/// </summary>
		public JobFieldTemplate Construct(IDataReader reader)
		{
			JobFieldTemplate jobFieldTemplate = new JobFieldTemplate();
			
			Int32  ordinalActive = reader.GetOrdinal("Active");
			if( ! reader.IsDBNull(ordinalActive))
			{	
				jobFieldTemplate.Active = reader.GetBoolean(ordinalActive);
			}
			
			Int32  ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
			if( ! reader.IsDBNull(ordinalCreatedBy))
			{	
				// String columns are copied as they are with GetString; an empty string is kept,
				// and only DB null is skipped.
				jobFieldTemplate.CreatedBy = reader.GetString(ordinalCreatedBy);
			}
			
			Int32  ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
			if( ! reader.IsDBNull(ordinalCreatedOn))
			{	
				jobFieldTemplate.CreatedOn = reader.GetDateTime(ordinalCreatedOn);
			}
			
			Int32  ordinalFlags = reader.GetOrdinal("Flags");
			if( ! reader.IsDBNull(ordinalFlags))
			{	
				// Flags is read with GetInt32, so the column must map to a 32-bit integer for the
				// provider or the getter throws.
				jobFieldTemplate.Flags = reader.GetInt32(ordinalFlags);
			}
			
			Int32  ordinalJobFieldTemplateDescription = reader.GetOrdinal("JobFieldTemplateDescription");
			if( ! reader.IsDBNull(ordinalJobFieldTemplateDescription))
			{	
				jobFieldTemplate.JobFieldTemplateDescription = reader.GetString(ordinalJobFieldTemplateDescription);
			}
			
			Int32  ordinalJobFieldTemplateID = reader.GetOrdinal("JobFieldTemplateID");
			if( ! reader.IsDBNull(ordinalJobFieldTemplateID))
			{	
				jobFieldTemplate.JobFieldTemplateID = reader.GetInt32(ordinalJobFieldTemplateID);
			}
			
			Int32  ordinalJobFieldTemplateName = reader.GetOrdinal("JobFieldTemplateName");
			if( ! reader.IsDBNull(ordinalJobFieldTemplateName))
			{	
				jobFieldTemplate.JobFieldTemplateName = reader.GetString(ordinalJobFieldTemplateName);
			}
			
			Int32  ordinalLabDefault = reader.GetOrdinal("LabDefault");
			if( ! reader.IsDBNull(ordinalLabDefault))
			{	
				jobFieldTemplate.LabDefault = reader.GetBoolean(ordinalLabDefault);
			}
			
			Int32  ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if( ! reader.IsDBNull(ordinalLastUpdatedBy))
			{	
				jobFieldTemplate.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);
			}
			
			Int32  ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if( ! reader.IsDBNull(ordinalLastUpdatedOn))
			{	
				jobFieldTemplate.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);
			}
			
			Int32  ordinalLocationID = reader.GetOrdinal("LocationID");
			if( ! reader.IsDBNull(ordinalLocationID))
			{	
				// LocationID is optional when reading, even though the insert factory always sends
				// its value.
				jobFieldTemplate.LocationID = reader.GetInt32(ordinalLocationID);
			}
			
			Int32  ordinalTarget = reader.GetOrdinal("Target");
			if( ! reader.IsDBNull(ordinalTarget))
			{	
				jobFieldTemplate.Target = reader.GetString(ordinalTarget);
			}
						
			return jobFieldTemplate;
		}
		
		#endregion
	}
}
