/*
 * Creates a PhoneEmail entity from the current row of the result returned by the
 * ProcessManyPhoneEmailXML procedure. The matching selection factory sends that procedure one
 * itemXML string. Construct reads whatever rows the procedure returns and fills the same eleven
 * columns as the other PhoneEmail row factories. Each column is looked up by name and assigned
 * only when it is not NULL, and the class holds no state.
 */
#region Auto-generated class
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Linq;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory for ProcessManyPhoneEmailXML.
    /// </summary>
    internal class ProcessManyPhoneEmailXMLFactory : IDomainObjectFactory<PhoneEmail>
    {
        #region Methods
		#region Construct method
        /// <summary>
        /// Constructs an object from an IDataReader
        /// </summary>
        /// <param name="reader">Data reader for the object</param>
        /// <returns>A constructed object of type PhoneEmail</returns>
        public PhoneEmail Construct(IDataReader reader)
        {
            // Each row gets a new object, so returned entities never share data.
            var phoneEmail = new PhoneEmail();
            // The result set must include an Active column even if every value is NULL, because
            // GetOrdinal throws for a missing name.
            int active = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(active))
            { 
                phoneEmail.Active = reader.GetBoolean(active);
            }

            int phoneEmailTypeID = reader.GetOrdinal("PhoneEmailTypeID");
            if (!reader.IsDBNull(phoneEmailTypeID))
            { 
                phoneEmail.PhoneEmailTypeID = reader.GetInt32(phoneEmailTypeID);
            }

            int phoneEmailID = reader.GetOrdinal("PhoneEmailID");
            if (!reader.IsDBNull(phoneEmailID))
            { 
                // A row with a NULL key leaves PhoneEmailID at its default, so callers cannot tell
                // it apart from an unset ID.
                phoneEmail.PhoneEmailID = reader.GetInt32(phoneEmailID);
            }

            int locationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationID))
            { 
                phoneEmail.LocationID = reader.GetInt32(locationID);
            }

            int phoneEmailName = reader.GetOrdinal("PhoneEmailName");
            if (!reader.IsDBNull(phoneEmailName))
            { 
                phoneEmail.PhoneEmailName = reader.GetString(phoneEmailName);
            }

            int @extension = reader.GetOrdinal("Extension");
            if (!reader.IsDBNull(@extension))
            { 
                phoneEmail.Extension = reader.GetString(@extension);
            }

            int flags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flags))
            { 
                // Flags is copied as a plain Int32, and its bits are not interpreted here.
                phoneEmail.Flags = reader.GetInt32(flags);
            }

            int createdBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdBy))
            { 
                phoneEmail.CreatedBy = reader.GetString(createdBy);
            }

            int createdOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOn))
            { 
                phoneEmail.CreatedOn = reader.GetDateTime(createdOn);
            }

            int lastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedBy))
            { 
                phoneEmail.LastUpdatedBy = reader.GetString(lastUpdatedBy);
            }

            int lastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOn))
            { 
                phoneEmail.LastUpdatedOn = reader.GetDateTime(lastUpdatedOn);
            }
            // AddressID and ClientContactID are not read, so those properties keep their defaults
            // on every entity returned.
            return phoneEmail;
        }
		#endregion 
		#endregion
    }
}
