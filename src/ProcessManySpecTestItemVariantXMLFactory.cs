/*
 * Converts each row returned by the ProcessManySpecTestItemVariantXML procedure into a
 * SpecTestItemVariant, reading eleven columns by name. Integer columns are read with GetInt32,
 * text columns with GetString and the two timestamp columns with GetDateTime. Every read is
 * guarded by IsDBNull, so a null column leaves its property as it was after construction.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ProcessManySpecTestItemVariantXMLFactory : IDomainObjectFactory<SpecTestItemVariant>
    {
        #region IDomainObjectFactory<SpecTestItemVariant> Members

        public SpecTestItemVariant Construct(IDataReader reader)
        {
            var specTestItemVariant = new SpecTestItemVariant();

            #region Basic Properties

			// Each typed getter expects the column to hold that type, so any change to a column
			// type in the procedure's output must be matched here.
			int _specTestItemVariantID = reader.GetOrdinal("SpecTestItemVariantID");
			if (!reader.IsDBNull(_specTestItemVariantID))
			{
				specTestItemVariant.SpecTestItemVariantID = reader.GetInt32(_specTestItemVariantID);
			}

			int _specTestItemCheckRuleID = reader.GetOrdinal("SpecTestItemCheckRuleID");
			if (!reader.IsDBNull(_specTestItemCheckRuleID))
			{
				specTestItemVariant.SpecTestItemCheckRuleID = reader.GetInt32(_specTestItemCheckRuleID);
			}

			int _specID = reader.GetOrdinal("SpecID");
			if (!reader.IsDBNull(_specID))
			{
				specTestItemVariant.SpecID = reader.GetInt32(_specID);
			}

			int _target = reader.GetOrdinal("Target");
			if (!reader.IsDBNull(_target))
			{
				specTestItemVariant.Target = reader.GetString(_target);
			}

			int _flags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(_flags))
			{
				specTestItemVariant.Flags = reader.GetInt32(_flags);
			}

			int _createdBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(_createdBy))
			{
				specTestItemVariant.CreatedBy = reader.GetString(_createdBy);
			}

			int _createdOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(_createdOn))
			{
				specTestItemVariant.CreatedOn = reader.GetDateTime(_createdOn);
			}

			int _lastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(_lastUpdatedBy))
			{
				specTestItemVariant.LastUpdatedBy = reader.GetString(_lastUpdatedBy);
			}

			int _lastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(_lastUpdatedOn))
			{
				specTestItemVariant.LastUpdatedOn = reader.GetDateTime(_lastUpdatedOn);
			}

			int _schemeID = reader.GetOrdinal("SchemeID");
			if (!reader.IsDBNull(_schemeID))
			{
				specTestItemVariant.SchemeID = reader.GetInt32(_schemeID);
			}

			// The insert and update factories send no ActionRequired parameter, so this property
			// is filled only from the procedure's result and is never written back through them.
			int _actionRequired = reader.GetOrdinal("ActionRequired");
			if (!reader.IsDBNull(_actionRequired))
			{
				specTestItemVariant.ActionRequired = reader.GetString(_actionRequired);
			}

            #endregion

            return specTestItemVariant;
        }

        #endregion
	}
}
