/*
 * Turns the current reader row returned by the template XML processing procedure into a
 * ControlLimitRuleTemplate. It reads fourteen named columns: the template keys, ordering, limit
 * type, operator, the two values, the active flag, the flags, the four audit fields and
 * ActionRequired. Each column is copied only when it is not NULL.
 */
#region Using references
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// ProcessManyControlLimitRuleTemplateXMLFactory
    /// </summary>
    internal class ProcessManyControlLimitRuleTemplateXMLFactory : IDomainObjectFactory<ControlLimitRuleTemplate>
    {
        /// <summary>
        /// Construct
        /// </summary>
        public ControlLimitRuleTemplate Construct(IDataReader reader)
        {
            // A new template entity is built for each row. Properties whose columns are NULL keep
            // their initial values.
            ControlLimitRuleTemplate controlLimitRuleTemplate = new ControlLimitRuleTemplate();
			int z;

							// Columns are found by name, so every one of the fourteen names must
							// be present in the result set, or GetOrdinal throws
							// IndexOutOfRangeException.
							z = reader.GetOrdinal("ControlLimitRuleTemplateID");
							if (!reader.IsDBNull(z))
							{
								controlLimitRuleTemplate.ControlLimitRuleTemplateID = reader.GetInt64(z);
							}
							z = reader.GetOrdinal("ControlLimitTemplateID");
							if (!reader.IsDBNull(z))
							{
								controlLimitRuleTemplate.ControlLimitTemplateID = reader.GetInt64(z);
							}
							z = reader.GetOrdinal("EvaluartionOrder");
							if (!reader.IsDBNull(z))
							{
								controlLimitRuleTemplate.EvaluartionOrder = reader.GetInt16(z);
							}
							// This entity uses an SQCLimitTypeID column where the rule entity uses
							// LimitTypeID. It also has no Operand column.
							z = reader.GetOrdinal("SQCLimitTypeID");
							if (!reader.IsDBNull(z))
							{
								controlLimitRuleTemplate.SQCLimitTypeID = reader.GetInt32(z);
							}
							z = reader.GetOrdinal("Operator");
							if (!reader.IsDBNull(z))
							{
								controlLimitRuleTemplate.Operator = reader.GetString(z);
							}
							z = reader.GetOrdinal("Value1");
							if (!reader.IsDBNull(z))
							{
								controlLimitRuleTemplate.Value1 = reader.GetString(z);
							}
							z = reader.GetOrdinal("Value2");
							if (!reader.IsDBNull(z))
							{
								controlLimitRuleTemplate.Value2 = reader.GetString(z);
							}
							z = reader.GetOrdinal("Active");
							if (!reader.IsDBNull(z))
							{
								controlLimitRuleTemplate.Active = reader.GetBoolean(z);
							}
							z = reader.GetOrdinal("Flags");
							if (!reader.IsDBNull(z))
							{
								controlLimitRuleTemplate.Flags = reader.GetInt32(z);
							}
							z = reader.GetOrdinal("CreatedOn");
							if (!reader.IsDBNull(z))
							{
								controlLimitRuleTemplate.CreatedOn = reader.GetDateTime(z);
							}
							z = reader.GetOrdinal("CreatedBy");
							if (!reader.IsDBNull(z))
							{
								controlLimitRuleTemplate.CreatedBy = reader.GetString(z);
							}
							z = reader.GetOrdinal("LastUpdatedOn");
							if (!reader.IsDBNull(z))
							{
								controlLimitRuleTemplate.LastUpdatedOn = reader.GetDateTime(z);
							}
							z = reader.GetOrdinal("LastUpdatedBy");
							if (!reader.IsDBNull(z))
							{
								controlLimitRuleTemplate.LastUpdatedBy = reader.GetString(z);
							}
							// ActionRequired is read as a string. It is the one column here with
							// no counterpart in the rule factories.
							z = reader.GetOrdinal("ActionRequired");
							if (!reader.IsDBNull(z))
							{
								controlLimitRuleTemplate.ActionRequired = reader.GetString(z);
							}

            return controlLimitRuleTemplate;
        }
    }
}
