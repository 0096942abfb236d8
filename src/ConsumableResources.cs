/*
 * Holds const names for consumable data access: the delete, insert and update procedure names, six
 * camel-case parameter names and their matching Pascal-case property names. As consts they are
 * compiled into each caller, so changing a value needs the callers rebuilt.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Stored procedure, parameter and property names used by ConsumableRepository.
    /// </summary>
    internal static class ConsumableResources
    {
        public const string DeleteConsumable = "DeleteConsumable";
        public const string InsertConsumable = "InsertConsumable";
        public const string UpdateConsumable = "UpdateConsumable";
        public const string ParameterConsumableID = "consumableID";
        public const string ParameterIsPurchased = "isPurchased";
        /// <summary>
        /// uNNumber keeps the lower-case first letter rule even for an acronym, pairing with
        /// UNNumber.
        /// </summary>
        public const string ParameterUNNumber = "uNNumber";
        public const string ParameterType = "type";
        public const string ParameterConcentration = "concentration";
        public const string ParameterConcentrationUnitID = "concentrationUnitID";
        public const string PropertyConsumableID = "ConsumableID";
        public const string PropertyIsPurchased = "IsPurchased";
        public const string PropertyUNNumber = "UNNumber";
        public const string PropertyType = "Type";
        public const string PropertyConcentration = "Concentration";
        public const string PropertyConcentrationUnitID = "ConcentrationUnitID";
    }
}
