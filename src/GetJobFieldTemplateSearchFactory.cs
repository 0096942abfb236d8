/*
 * Converts each row of a search result into a JobFieldTemplate, reading the same twelve entity
 * columns as the other JobFieldTemplate factories plus an RCount column. RCount is read on every
 * row and stored on the object itself, so each returned item carries its own copy. The reader must
 * already be on a row, and every listed column must exist in the result set or GetOrdinal throws.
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
	internal class GetJobFieldTemplateSearchFactory : IDomainObjectFactory<JobFieldTemplate>
	{

		#region IDomainObjectFactory<JobFieldTemplate> Members

		public JobFieldTemplate Construct(IDataReader reader)
		{
			// A fresh instance is created on each call, so objects built from different rows share
			// no state.
			JobFieldTemplate jobFieldTemplate = new JobFieldTemplate();
			
			// RCount comes first only in the order of the code; lookup by name makes its position
			// in the result set irrelevant. A null RCount leaves the property untouched, as for
			// any other column.
			Int32  ordinalRCount = reader.GetOrdinal("RCount");
			if( ! reader.IsDBNull(ordinalRCount))
			{	
				jobFieldTemplate.RCount = reader.GetInt32(ordinalRCount);
			}
			
			Int32  ordinalActive = reader.GetOrdinal("Active");
			if( ! reader.IsDBNull(ordinalActive))
			{	
				jobFieldTemplate.Active = reader.GetBoolean(ordinalActive);
			}
			
			Int32  ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
			if( ! reader.IsDBNull(ordinalCreatedBy))
			{	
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
				// Boolean columns such as LabDefault and Active must be bit-typed for GetBoolean
				// to succeed.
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
				// LocationID and JobFieldTemplateID are read with GetInt32; if an ID column is
				// null, the resulting object's ID property is never assigned.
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
