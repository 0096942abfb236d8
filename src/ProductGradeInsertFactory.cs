using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the insert command for a product grade. It also copies the generated key back into
    /// the entity once the command has run.
    /// </summary>
    internal sealed class ProductGradeInsertFactory : IInsertFactory<ProductGrade>
    {
		/// <summary>
		/// Constructs a concrete implementation of the IInsert interface.
		/// </summary>
		/// <param name="db">The <see cref="Database"/> facade which provides access to Enterprise Library database functionality.</param>
		/// <param name="productGrade">ProductGrade object which is used for parameterizing the database statement.</param>
		/// <returns>A DbCommand that can be used to insert an entry into the database.  No command will be returned
		/// if the object provided is not valid.</returns>
        public DbCommand ConstructInsertCommand(Database db, ProductGrade productGrade)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertProductGrade");
			// DivisionID, ProductID and GradeID are always sent with their values. Every field
			// added after them goes through a null check, so an unset value is still sent as an
			// explicit parameter.
			db.AddInParameter(dbCommand, "divisionID", DbType.Int16, productGrade.DivisionID);
            db.AddInParameter(dbCommand, "productID", DbType.Int32, productGrade.ProductID);
            db.AddInParameter(dbCommand, "gradeID", DbType.Int32, productGrade.GradeID);

			// The overload without a value is used for an unset OrderNo. The parameter still goes
			// to the procedure, so every call has the same parameter list whether or not the field
			// is set.
			if (!productGrade.OrderNo.HasValue)
			{
				db.AddInParameter(dbCommand, "orderNo", DbType.Int16);
			}
			else {
				db.AddInParameter(dbCommand, "orderNo", DbType.Int16, productGrade.OrderNo);
			}

			// A null reference is tested here rather than HasValue, because UNNumber is a string.
			// An empty string is not null and is sent as a value.
			if (null == productGrade.UNNumber)
			{
				db.AddInParameter(dbCommand, "uNNumber", DbType.String);
			}
			else {
				db.AddInParameter(dbCommand, "uNNumber", DbType.String, productGrade.UNNumber);
			}

			if (!productGrade.Active.HasValue)
			{
				db.AddInParameter(dbCommand, "active", DbType.Boolean);
			}
			else {
				db.AddInParameter(dbCommand, "active", DbType.Boolean, productGrade.Active);
			}

			if (!productGrade.Flags.HasValue)
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			}
			else {
				db.AddInParameter(dbCommand, "flags", DbType.Int32, productGrade.Flags);
			}

			if (!productGrade.CreatedOn.HasValue)
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			}
			else {
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, productGrade.CreatedOn);
			}

			if (null == productGrade.CreatedBy)
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			}
			else {
				db.AddInParameter(dbCommand, "createdBy", DbType.String, productGrade.CreatedBy);
			}

			if (!productGrade.LastUpdatedOn.HasValue)
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			}
			else {
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, productGrade.LastUpdatedOn);
			}

			if (null == productGrade.LastUpdatedBy)
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			}
			else {
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, productGrade.LastUpdatedBy);
			}

			// packingGroup and productClass are sent to the procedure.
			if (null == productGrade.PackingGroup)
			{
				db.AddInParameter(dbCommand, "packingGroup", DbType.String);
			}
			else {
				db.AddInParameter(dbCommand, "packingGroup", DbType.String, productGrade.PackingGroup);
			}

			if (null == productGrade.ProductClass)
			{
				db.AddInParameter(dbCommand, "productClass", DbType.String);
			}
			else {
				db.AddInParameter(dbCommand, "productClass", DbType.String, productGrade.ProductClass);
			}

			// The size of 4 is the byte width of an Int32. The procedure writes the new key into
			// this parameter.
			db.AddOutParameter(dbCommand, "productGradeID", DbType.Int32, 4);
			return dbCommand;
        }

		/// <summary>
		/// After the command is executed, this method will be called in order to enable the factory to set the
        /// unique identifier into the busines entity.  Not all tables have unique identifiers, and it is
        /// for this reason this method is not contained in the interface, but rather in the concrete class.
		/// </summary>
        /// <param name="db">The <see cref="Database"/> facade which provides access to Enterprise Library database functionality.</param>
		/// <param name="command">The <see cref="DbCommand"/> which was used to perform an insert.</param>
		/// <param name="productGrade">The <see cref="ProductGrade"/> which contains the information needed to set the newly inserted
		/// unique identifier.</param>
        public void SetNewID(Database db, DbCommand command, ProductGrade productGrade)
        {
            // The name is looked up as "ProductGradeID", while the parameter was added as
            // "productGradeID". The cast assumes the procedure set a non-null integer, since a
            // DBNull value cannot be unboxed to int.
            int id = (int )db.GetParameterValue(command, "ProductGradeID");
            productGrade.ProductGradeID = id;
        }
		
		/// <summary>
		/// Used to implement the translation from a database parameter to a business entity field name.
		/// </summary>
		/// <param name="dbParameter">A database parameter name.</param>
        /// <returns>The business entity field that the database parameter maps to.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The case labels are the lower-camel names the insert command adds. A name must match
            // exactly to be mapped.
            switch (dbParameter)
            {
                case "productGradeID":
                    return "ProductGradeID";
                case "divisionID":
                    return "DivisionID";
                case "productID":
                    return "ProductID";
                case "gradeID":
                    return "GradeID";
                case "orderNo":
                    return "OrderNo";
                case "uNNumber":
                    return "UNNumber";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "packingGroup":
                    return "PackingGroup";
                case "productClass":
                    return "ProductClass";
		        default:
		            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
