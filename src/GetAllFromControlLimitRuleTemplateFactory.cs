/*
 * Turns one row of the get-all result set into a ControlLimitRuleTemplate by reading thirteen
 * columns by name. Construct reads only the row the reader is currently on and never calls Read,
 * so moving through the rows is up to the caller. A null column leaves the matching property as
 * the freshly created entity has it.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;

    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// Builds <see cref="ControlLimitRuleTemplate"/> objects from the rows of the get-all query.
    /// </summary>
    internal class GetAllFromControlLimitRuleTemplateFactory : IDomainObjectFactory<ControlLimitRuleTemplate>
    {
        /// <summary>
        ///  Constructs the domain object.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <returns>A <see cref="ControlLimitRuleTemplate"/> object.</returns>
        public ControlLimitRuleTemplate Construct(IDataReader reader)
        {
            // A new entity is created on each call, so the objects built from successive rows
            // never share state.
            ControlLimitRuleTemplate controlLimitRuleTemplate = new ControlLimitRuleTemplate();

            // Ordinals are looked up by name, so the order of columns in the result set does not
            // matter. GetOrdinal throws, however, when a name is absent, so the query must return
            // every column listed here.
            int indexControlLimitRuleTemplateID = reader.GetOrdinal("ControlLimitRuleTemplateID");
            if (!reader.IsDBNull(indexControlLimitRuleTemplateID))
            {
                // Each typed getter expects the column to carry that type and does not convert it:
                // Int64 for the two IDs, Int16 for EvaluartionOrder, Int32 for SQCLimitTypeID and
                // Flags. These are the same widths the insert and update factories declare.
                controlLimitRuleTemplate.ControlLimitRuleTemplateID = reader.GetInt64(indexControlLimitRuleTemplateID);
            }

            int indexControlLimitTemplateID = reader.GetOrdinal("ControlLimitTemplateID");
            if (!reader.IsDBNull(indexControlLimitTemplateID))
            {
                controlLimitRuleTemplate.ControlLimitTemplateID = reader.GetInt64(indexControlLimitTemplateID);
            }

            int indexEvaluartionOrder = reader.GetOrdinal("EvaluartionOrder");
            if (!reader.IsDBNull(indexEvaluartionOrder))
            {
                // IsDBNull is checked before each getter because the typed getters throw on a null
                // column rather than return a default.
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

            int indexActive = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(indexActive))
            {
                // Active is read with GetBoolean, matching the DbType.Boolean used when the row is
                // written.
                controlLimitRuleTemplate.Active = reader.GetBoolean(indexActive);
            }

            int indexFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(indexFlags))
            {
                controlLimitRuleTemplate.Flags = reader.GetInt32(indexFlags);
            }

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


            // Any property whose column was null keeps the value it had right after construction.
            return controlLimitRuleTemplate;
        }

    }
}
