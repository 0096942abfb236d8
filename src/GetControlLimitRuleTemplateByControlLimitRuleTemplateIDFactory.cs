/*
 * Turns the row returned by the lookup by ControlLimitRuleTemplateID into a
 * ControlLimitRuleTemplate, reading the same thirteen columns, with the same types, as the get-all
 * factory. The repository pairs it with the selection factory that sends the key as an Int64
 * parameter and passes both to FindOne. Construct reads only the current row of the reader, and a
 * null column leaves the matching property as the new entity has it.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;

    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// Builds a <see cref="ControlLimitRuleTemplate"/> object from the row of the lookup by id.
    /// </summary>
    internal sealed class GetControlLimitRuleTemplateByControlLimitRuleTemplateIDFactory : IDomainObjectFactory<ControlLimitRuleTemplate>
    {
        /// <summary>
        ///  Constructs the domain object.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <returns>A <see cref="ControlLimitRuleTemplate"/> object.</returns>
        public ControlLimitRuleTemplate Construct(IDataReader reader)
        {
            // A fresh entity is created on each call; no state carries over between calls.
            ControlLimitRuleTemplate controlLimitRuleTemplate = new ControlLimitRuleTemplate();
            // Columns are found by name with GetOrdinal, which throws if the procedure's result
            // lacks that name, so renaming a column in the result requires changing the string
            // here.
            int indexControlLimitRuleTemplateID = reader.GetOrdinal("ControlLimitRuleTemplateID");
            if (!reader.IsDBNull(indexControlLimitRuleTemplateID))
            {
                controlLimitRuleTemplate.ControlLimitRuleTemplateID = reader.GetInt64(indexControlLimitRuleTemplateID);
            }

			// The IsDBNull test comes before each typed read because GetInt64 and the other
			// getters throw on a null value instead of returning a default.
			int indexControlLimitTemplateID = reader.GetOrdinal("ControlLimitTemplateID");
            if (!reader.IsDBNull(indexControlLimitTemplateID))
            {
                controlLimitRuleTemplate.ControlLimitTemplateID = reader.GetInt64(indexControlLimitTemplateID);
            }

			// EvaluartionOrder is read as a 16-bit integer; a column of another integer width
			// makes GetInt16 throw rather than convert.
			int indexEvaluartionOrder = reader.GetOrdinal("EvaluartionOrder");
            if (!reader.IsDBNull(indexEvaluartionOrder))
            {
                controlLimitRuleTemplate.EvaluartionOrder = reader.GetInt16(indexEvaluartionOrder);
            }

			int indexSQCLimitTypeID = reader.GetOrdinal("SQCLimitTypeID");
            if (!reader.IsDBNull(indexSQCLimitTypeID))
            {
                controlLimitRuleTemplate.SQCLimitTypeID = reader.GetInt32(indexSQCLimitTypeID);
            }

			int indexOperator = reader.GetOrdinal("Operator");
            if (!reader.IsDBNull(indexOperator))
            {
                controlLimitRuleTemplate.Operator = reader.GetString(indexOperator);
            }

			int indexValue1 = reader.GetOrdinal("Value1");
            if (!reader.IsDBNull(indexValue1))
            {
                controlLimitRuleTemplate.Value1 = reader.GetString(indexValue1);
            }

			int indexValue2 = reader.GetOrdinal("Value2");
            if (!reader.IsDBNull(indexValue2))
            {
                controlLimitRuleTemplate.Value2 = reader.GetString(indexValue2);
            }

			// Active uses GetBoolean, the same type the insert and update commands send.
			int indexActive = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(indexActive))
            {
                controlLimitRuleTemplate.Active = reader.GetBoolean(indexActive);
            }

			int indexFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(indexFlags))
            {
                controlLimitRuleTemplate.Flags = reader.GetInt32(indexFlags);
            }

			// CreatedOn and LastUpdatedOn are read with GetDateTime and copied unchanged onto the
			// entity.
			int indexCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(indexCreatedOn))
            {
                controlLimitRuleTemplate.CreatedOn = reader.GetDateTime(indexCreatedOn);
            }

			int indexCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(indexCreatedBy))
            {
                controlLimitRuleTemplate.CreatedBy = reader.GetString(indexCreatedBy);
            }

			int indexLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(indexLastUpdatedOn))
            {
                controlLimitRuleTemplate.LastUpdatedOn = reader.GetDateTime(indexLastUpdatedOn);
            }

			int indexLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(indexLastUpdatedBy))
            {
                controlLimitRuleTemplate.LastUpdatedBy = reader.GetString(indexLastUpdatedBy);
            }


			// Properties whose columns were null are left at their construction values, so a
			// caller cannot tell a null column from one never set.
			return controlLimitRuleTemplate;
        }

    }
}
