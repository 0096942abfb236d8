using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// A factory for constructing insert <see cref="System.Data.SqlClient.SqlCommand"/> instances.
	/// </summary>
    internal sealed class SampleBlendInsertFactory : IInsertFactory<SampleBlend>
	{
		#region IInsertFactory<SampleBlend> implementation
		/// <summary>
		/// Constructs an insert <see cref="System.Data.Common.DbCommand"/> instance.
		/// </summary>
		/// <param name="db">The <see cref="Microsoft.Practices.EnterpriseLibrary.Data.Database"/> instance to be used
		/// in constructing the command.</param>
		/// <param name="sampleBlend">The <see cref="SampleBlend"/> instance to be used in constructing the 
		/// command.</param>
		/// <returns>The constructed <see cref="System.Data.Common.DbCommand"/> instance.</returns>
		public DbCommand ConstructInsertCommand(Database db, SampleBlend sampleBlend)
		{
            // Stored procedure name

			const string SP_NAME = "InsertSampleBlend"; 

			// Parameter names

			const string SAMPLEBLENDID_NAME = "sampleBlendID";
			// These names are camel-case. MapDbParameterToBusinessEntityProperty below compares
			// them case-sensitively to turn names from validation errors into property names.
			const string SAMPLEID_NAME = "sampleID";
			const string COMPONENT_NAME = "component";
			const string QUANTITY_NAME = "quantity";
			const string UNITID_NAME = "unitID";
			const string DATESAMPLED_NAME = "dateSampled";
			const string EXTRAINFO_NAME = "extraInfo";
			const string FLAGS_NAME = "flags";
			const string COMPOSITION_NAME = "composition";
			const string COMPOSITIONUNITID_NAME = "compositionUnitID";
			const string DENSITY_NAME = "density";
			const string DENSITYUNITID_NAME = "densityUnitID";
			const string DEVP_NAME = "devp";
			const string DEVPUNITID_NAME = "devpUnitID";
			const string PRODUCT_NAME = "product";
			const string LASTMANIPULATION_NAME = "lastManipulation";
			const string SEQUENCE_NAME = "sequence";
			const string DESCRIPTION_NAME = "description";
			const string CREATEDON_NAME = "createdOn";
			const string CREATEDBY_NAME = "createdBy";
			const string LASTUPDATEDON_NAME = "lastUpdatedOn";
			const string LASTUPDATEDBY_NAME = "lastUpdatedBy";

			// Get the stored procedure command. 

			var command = db.GetStoredProcCommand(SP_NAME);

			// Add parameters.

			db.AddInParameter(command, SAMPLEID_NAME, DbType.Int64, sampleBlend.SampleID);

			// Every parameter is added whether or not its property is set, so the procedure always
			// gets the same parameter list. A null property adds its parameter with no value
			// instead of skipping it.
			if (sampleBlend.Component == null)
			{
				db.AddInParameter(command, COMPONENT_NAME, DbType.String);
			}
			else
			{
				db.AddInParameter(command, COMPONENT_NAME, DbType.String, sampleBlend.Component);
			}

			// Quantity is sent as text, matching the string that the reader factory reads back.
			if (sampleBlend.Quantity == null)
			{
				db.AddInParameter(command, QUANTITY_NAME, DbType.String);
			}
			else
			{
				db.AddInParameter(command, QUANTITY_NAME, DbType.String, sampleBlend.Quantity);
			}

			// Nullable value properties such as UnitID are tested for null before boxing, so a
			// value that is set reaches the parameter as a plain Int32.
			if (sampleBlend.UnitID == null)
			{
				db.AddInParameter(command, UNITID_NAME, DbType.Int32);
			}
			else
			{
				db.AddInParameter(command, UNITID_NAME, DbType.Int32, sampleBlend.UnitID);
			}

			if (sampleBlend.DateSampled == null)
			{
				db.AddInParameter(command, DATESAMPLED_NAME, DbType.DateTime);
			}
			else
			{
				db.AddInParameter(command, DATESAMPLED_NAME, DbType.DateTime, sampleBlend.DateSampled);
			}

			if (sampleBlend.ExtraInfo == null)
			{
				db.AddInParameter(command, EXTRAINFO_NAME, DbType.String);
			}
			else
			{
				db.AddInParameter(command, EXTRAINFO_NAME, DbType.String, sampleBlend.ExtraInfo);
			}

			if (sampleBlend.Flags == null)
			{
				db.AddInParameter(command, FLAGS_NAME, DbType.Int32);
			}
			else
			{
				db.AddInParameter(command, FLAGS_NAME, DbType.Int32, sampleBlend.Flags);
			}

			if (sampleBlend.Composition == null)
			{
				db.AddInParameter(command, COMPOSITION_NAME, DbType.Decimal);
			}
			else
			{
				db.AddInParameter(command, COMPOSITION_NAME, DbType.Decimal, sampleBlend.Composition);
			}

			if (sampleBlend.CompositionUnitID == null)
			{
				db.AddInParameter(command, COMPOSITIONUNITID_NAME, DbType.Int32);
			}
			else
			{
				db.AddInParameter(command, COMPOSITIONUNITID_NAME, DbType.Int32, sampleBlend.CompositionUnitID);
			}

			if (sampleBlend.Density == null)
			{
				db.AddInParameter(command, DENSITY_NAME, DbType.Decimal);
			}
			else
			{
				db.AddInParameter(command, DENSITY_NAME, DbType.Decimal, sampleBlend.Density);
			}

			if (sampleBlend.DensityUnitID == null)
			{
				db.AddInParameter(command, DENSITYUNITID_NAME, DbType.Int32);
			}
			else
			{
				db.AddInParameter(command, DENSITYUNITID_NAME, DbType.Int32, sampleBlend.DensityUnitID);
			}

			if (sampleBlend.DEVP == null)
			{
				db.AddInParameter(command, DEVP_NAME, DbType.Decimal);
			}
			else
			{
				db.AddInParameter(command, DEVP_NAME, DbType.Decimal, sampleBlend.DEVP);
			}

			if (sampleBlend.DEVPUnitID == null)
			{
				db.AddInParameter(command, DEVPUNITID_NAME, DbType.Int32);
			}
			else
			{
				db.AddInParameter(command, DEVPUNITID_NAME, DbType.Int32, sampleBlend.DEVPUnitID);
			}

			if (sampleBlend.Product == null)
			{
				db.AddInParameter(command, PRODUCT_NAME, DbType.String);
			}
			else
			{
				db.AddInParameter(command, PRODUCT_NAME, DbType.String, sampleBlend.Product);
			}

			if (sampleBlend.LastManipulation == null)
			{
				db.AddInParameter(command, LASTMANIPULATION_NAME, DbType.String);
			}
			else
			{
				db.AddInParameter(command, LASTMANIPULATION_NAME, DbType.String, sampleBlend.LastManipulation);
			}

			if (sampleBlend.Sequence == null)
			{
				db.AddInParameter(command, SEQUENCE_NAME, DbType.Int32);
			}
			else
			{
				db.AddInParameter(command, SEQUENCE_NAME, DbType.Int32, sampleBlend.Sequence);
			}

			if (sampleBlend.Description == null)
			{
				db.AddInParameter(command, DESCRIPTION_NAME, DbType.String);
			}
			else
			{
				db.AddInParameter(command, DESCRIPTION_NAME, DbType.String, sampleBlend.Description);
			}

			// CreatedOn, CreatedBy and the last-updated fields are taken from the instance as
			// given. This factory stamps none of them itself.
			if (sampleBlend.CreatedOn == null)
			{
				db.AddInParameter(command, CREATEDON_NAME, DbType.DateTime);
			}
			else
			{
				db.AddInParameter(command, CREATEDON_NAME, DbType.DateTime, sampleBlend.CreatedOn);
			}

			if (sampleBlend.CreatedBy == null)
			{
				db.AddInParameter(command, CREATEDBY_NAME, DbType.String);
			}
			else
			{
				db.AddInParameter(command, CREATEDBY_NAME, DbType.String, sampleBlend.CreatedBy);
			}

			if (sampleBlend.LastUpdatedOn == null)
			{
				db.AddInParameter(command, LASTUPDATEDON_NAME, DbType.DateTime);
			}
			else
			{
				db.AddInParameter(command, LASTUPDATEDON_NAME, DbType.DateTime, sampleBlend.LastUpdatedOn);
			}

			if (sampleBlend.LastUpdatedBy == null)
			{
				db.AddInParameter(command, LASTUPDATEDBY_NAME, DbType.String);
			}
			else
			{
				db.AddInParameter(command, LASTUPDATEDBY_NAME, DbType.String, sampleBlend.LastUpdatedBy);
			}

			// The new id should be returned as an output parameter, because its the stored procedure that does
			// assign a new value for the primary key.

			db.AddOutParameter(command, SAMPLEBLENDID_NAME, DbType.Int64, 8);

			// SampleBlendID is not sent as input. The command carries it only as an 8-byte Int64
			// output parameter, which SetNewID reads back.
			return command;
		}

		/// <summary>
		/// Retrieves the new primary key value as generated by a database command and associates the value with the 
		/// instance supplied as an argument.
		/// </summary>
		/// <param name="db">The <see cref="Microsoft.Practices.EnterpriseLibrary.Data.Database"/> instance used to
		/// execute the command.</param>
		/// <param name="command">The <see cref="System.Data.Common.DbCommand"/> from which to retrieve the new 
		/// primary key value.</param>
		/// <param name="sampleBlend">The <see cref="SampleBlend"/> instance with which the new primary key value
		/// needs to be associated.</param>
		public void SetNewID(Database db, DbCommand command, SampleBlend sampleBlend)
		{
			// This runs after execution. The cast to long needs the procedure to have set the
			// output parameter; an unset value comes back as DBNull and the cast throws.
			long id = (long) db.GetParameterValue(command, "SampleBlendID");

			// This overwrites any SampleBlendID the caller put on the instance before the insert.
			sampleBlend.SampleBlendID = id;
		}

		/// <summary>
		/// Maps a database parameter to a property in the <see cref="SampleBlend"/> class.
		/// </summary>
		/// <param name="dbParameter">The database parameter to map.</param>
		/// <remarks>The method raises an <see cref="System.ArgumentException"/> Exception if it encounters an invalid
		/// database parameter.</remarks>
		/// <returns>The mapping result.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Maps the camel-case parameter names back to property names. devp and devpUnitID map
			// to the upper-case DEVP and DEVPUnitID.
			switch (dbParameter)
			{
				case "sampleBlendID" :
					return "SampleBlendID"; 
				case "sampleID" :
					return "SampleID"; 
				case "component" :
					return "Component"; 
				case "quantity" :
					return "Quantity"; 
				case "unitID" :
					return "UnitID"; 
				case "dateSampled" :
					return "DateSampled"; 
				case "extraInfo" :
					return "ExtraInfo"; 
				case "flags" :
					return "Flags"; 
				case "composition" :
					return "Composition"; 
				case "compositionUnitID" :
					return "CompositionUnitID"; 
				case "density" :
					return "Density"; 
				case "densityUnitID" :
					return "DensityUnitID"; 
				case "devp" :
					return "DEVP"; 
				case "devpUnitID" :
					return "DEVPUnitID"; 
				case "product" :
					return "Product"; 
				case "lastManipulation" :
					return "LastManipulation"; 
				case "sequence" :
					return "Sequence"; 
				case "description" :
					return "Description"; 
				case "createdOn" :
					return "CreatedOn"; 
				case "createdBy" :
					return "CreatedBy"; 
				case "lastUpdatedOn" :
					return "LastUpdatedOn"; 
				case "lastUpdatedBy" :
					return "LastUpdatedBy"; 
				default :
					// An unknown name throws. The format string is used on its own, and
					// dbParameter becomes the exception's paramName.
					throw new ArgumentException (
						string.Format(
							CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
