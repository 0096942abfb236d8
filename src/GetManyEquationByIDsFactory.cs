/*
 * Builds one Equation from the current row of a data reader returned by a stored procedure, taking
 * each column by name and skipping those that hold DBNull.
 */
using System;
using System.Data;
using System.Text;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Provides functionality to create 
	/// instances of <see cref="Equation">Equations</see> 
	/// from datareaders returned by an SP
	/// </summary>
	internal sealed class GetManyEquationByIDsFactory : IDomainObjectFactory<Equation>
	{
		#region IDomainObjectFactory Members

		/// <summary>
		/// Every column listed must be present in the result set, because GetOrdinal throws
		/// IndexOutOfRangeException for an unknown name before the null test runs. A null column
		/// instead leaves the property at the value the new Equation was given by its constructor.
		/// </summary>
		public Equation Construct(IDataReader reader)
		{
			Equation equation = new Equation();

			if(!reader.IsDBNull(reader.GetOrdinal("Active")))
				equation.Active = reader.GetBoolean(reader.GetOrdinal("Active"));
			if(!reader.IsDBNull(reader.GetOrdinal("CreatedBy")))
				equation.CreatedBy = reader.GetString(reader.GetOrdinal("CreatedBy"));
			if(!reader.IsDBNull(reader.GetOrdinal("CreatedOn")))
				equation.CreatedOn = reader.GetDateTime(reader.GetOrdinal("CreatedOn"));
			// Integer columns are read with GetInt32 and dates with GetDateTime, so each typed
			// getter expects its column to hold that type.
			if(!reader.IsDBNull(reader.GetOrdinal("ElementID")))
				equation.ElementID = reader.GetInt32(reader.GetOrdinal("ElementID"));
            if(!reader.IsDBNull(reader.GetOrdinal("EquationDescription")))
                equation.EquationDescription = reader.GetString(reader.GetOrdinal("EquationDescription"));
			if(!reader.IsDBNull(reader.GetOrdinal("EquationID")))
				equation.EquationID = reader.GetInt32(reader.GetOrdinal("EquationID"));
            if(!reader.IsDBNull(reader.GetOrdinal("EquationTypeID")))
                equation.EquationTypeID = reader.GetInt32(reader.GetOrdinal("EquationTypeID"));
            if(!reader.IsDBNull(reader.GetOrdinal("EquationPrefix")))
                equation.EquationPrefix = reader.GetString(reader.GetOrdinal("EquationPrefix"));
			if(!reader.IsDBNull(reader.GetOrdinal("Flags")))
				equation.Flags = reader.GetInt32(reader.GetOrdinal("Flags"));
			if(!reader.IsDBNull(reader.GetOrdinal("LastUpdatedBy")))
				equation.LastUpdatedBy = reader.GetString(reader.GetOrdinal("LastUpdatedBy"));
			if(!reader.IsDBNull(reader.GetOrdinal("LastUpdatedOn")))
				equation.LastUpdatedOn = reader.GetDateTime(reader.GetOrdinal("LastUpdatedOn"));
			if(!reader.IsDBNull(reader.GetOrdinal("LocationID")))
				equation.LocationID = reader.GetInt32(reader.GetOrdinal("LocationID"));
			// The column named Equation is stored in the EquationData property, the one place here
			// where column and property names differ.
			if(!reader.IsDBNull(reader.GetOrdinal("Equation")))
				equation.EquationData = reader.GetString(reader.GetOrdinal("Equation"));

			return equation;
		}

		#endregion
	}
}
