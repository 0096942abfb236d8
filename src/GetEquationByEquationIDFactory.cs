/*
 * Turns the row returned for a single equation ID into an Equation.
 * EquationRepository.GetEquationByEquationID hands it to FindOne together with the selection
 * factory that calls GetEquationByEquationID. It reads the same twelve columns as
 * GetAllFromEquationFactory plus the Equation column, so that result set must include all thirteen
 * by name.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
  /// <summary>
  /// Sealed and stateless; every call builds a new Equation from the reader alone.
  /// </summary>
  internal sealed class GetEquationByEquationIDFactory: IDomainObjectFactory<Equation>
  {
    #region OOAD Methods

    #region public Methods

    /// <summary>
    /// Constructs the specified reader.
    /// </summary>
    /// <param name="reader">The reader.</param>
    /// <returns></returns>
    public Equation Construct(IDataReader reader)
    {
      Equation equation = new Equation ();

      // Each column is located by name and copied only when it is not DBNull. A missing column
      // makes GetOrdinal throw, and a DBNull one leaves the new object's value in place.
      int activeIndex = reader.GetOrdinal("Active");
      if (!reader.IsDBNull(activeIndex)) 
      {
        equation.Active = reader.GetBoolean(activeIndex);
      }

      int createdByIndex = reader.GetOrdinal("CreatedBy");
      if (!reader.IsDBNull(createdByIndex)) 
      {
        equation.CreatedBy = reader.GetString(createdByIndex);
      }

      int createdOnIndex = reader.GetOrdinal("CreatedOn");
      if (!reader.IsDBNull(createdOnIndex)) 
      {
        equation.CreatedOn = reader.GetDateTime(createdOnIndex);
      }

      int elementIDIndex = reader.GetOrdinal("ElementID");
      if (!reader.IsDBNull(elementIDIndex)) 
      {
        equation.ElementID = reader.GetInt32(elementIDIndex);
      }

      int equationDescriptionIndex = reader.GetOrdinal("EquationDescription");
      if (!reader.IsDBNull(equationDescriptionIndex)) 
      {
        equation.EquationDescription = reader.GetString(equationDescriptionIndex);
      }

      int equationIDIndex = reader.GetOrdinal("EquationID");
      if (!reader.IsDBNull(equationIDIndex)) 
      {
        equation.EquationID = reader.GetInt32(equationIDIndex);
      }

      // EquationTypeID is read before EquationPrefix here, the reverse of the all-equations
      // factory; the order has no effect, since lookup is by name.
      int equationTypeIDIndex = reader.GetOrdinal("EquationTypeID");
      if (!reader.IsDBNull(equationTypeIDIndex)) 
      {
        equation.EquationTypeID = reader.GetInt32(equationTypeIDIndex);
      }

      int equationPrefixIndex = reader.GetOrdinal("EquationPrefix");
      if (!reader.IsDBNull(equationPrefixIndex)) 
      {
        equation.EquationPrefix = reader.GetString(equationPrefixIndex);
      }

      int flagsIndex = reader.GetOrdinal("Flags");
      if (!reader.IsDBNull(flagsIndex)) 
      {
        equation.Flags = reader.GetInt32(flagsIndex);
      }

      int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
      if (!reader.IsDBNull(lastUpdatedByIndex)) 
      {
        equation.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
      }

      int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
      if (!reader.IsDBNull(lastUpdatedOnIndex)) 
      {
        equation.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
      }

      int locationIDIndex = reader.GetOrdinal("LocationID");
      if (!reader.IsDBNull(locationIDIndex)) 
      {
        equation.LocationID = reader.GetInt32(locationIDIndex);
      }

      // The Equation column fills EquationData, the same name translation the update factory's
      // mapper uses for the equation parameter. It is the one column this factory reads that
      // GetAllFromEquationFactory does not.
      int equationIndex = reader.GetOrdinal("Equation");
      if (!reader.IsDBNull(equationIndex)) 
      {
        equation.EquationData = reader.GetString(equationIndex);
      }

      return equation;
    }
    #endregion
    #endregion
  }
}
