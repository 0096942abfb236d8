using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace LimsExample
{
    /// <summary>
    /// Starts the data-access layer: opens real repositories on the database that App.config names "LIMS" (the SQL
    /// Server stand-in, a SQLite file) and runs add, read by key, search with paging, save and remove on them.
    /// </summary>
    internal static class Program
    {
        private static int Main()
        {
            // App.config gives the LIMS connection string the provider name "LimsSqlServer".
            DbProviderFactories.RegisterFactory("LimsSqlServer", LimsSqlServer.LimsSqlServerFactory.Instance);
            System.IO.File.Delete("lims-example.db");

            AccreditationBodyRepository bodies = new AccreditationBodyRepository("LIMS");
            foreach (string name in new[] { "NATA", "IANZ", "UKAS", "A2LA", "SANAS" })
            {
                AccreditationBody body = new AccreditationBody { AccreditationBodyName = name, Country = name == "NATA" ? "AU" : "NZ", Active = true, CreatedBy = "example", CreatedOn = DateTime.Now };
                bodies.Add(body);
                Console.WriteLine("added accreditation body {0} with key {1}", name, body.AccreditationBodyID);
            }

            AccreditationBody nata = bodies.GetAccreditationBodyByAccreditationBodyID(1);
            Console.WriteLine("read by key 1: {0} ({1})", nata.AccreditationBodyName, nata.Country);

            List<AccreditationBody> page = bodies.GetAccreditationBodySearch(null, null, "NZ", null, null, null, true, null, 2, 2, "AccreditationBodyName DESC");
            Console.WriteLine("search Country contains 'NZ', page 2 of size 2, by name descending:");
            foreach (AccreditationBody body in page)
                Console.WriteLine("  {0} {1} (RCount {2})", body.AccreditationBodyID, body.AccreditationBodyName, body.RCount);

            nata.AccreditationBodyDescription = "National Association of Testing Authorities";
            bodies.Save(nata);
            Console.WriteLine("saved, description now: {0}", bodies.GetAccreditationBodyByAccreditationBodyID(1).AccreditationBodyDescription);

            bodies.Remove(2);
            Console.WriteLine("removed key 2; {0} bodies left", bodies.GetAllFromAccreditationBody().Count);

            ClientRepository clients = new ClientRepository("LIMS");
            Client client = new Client { ClientName = "Harbour Minerals", ShortName = "HM", Active = true, LocationID = 1, CreatedBy = "example" };
            clients.Add(client);
            Console.WriteLine("added client {0} with key {1}", client.ClientName, client.ClientID);
            client.ClientName = "Harbour Minerals Ltd";
            clients.Save(client);
            Console.WriteLine("read by key {0}: {1}", client.ClientID, clients.GetClientByClientID(client.ClientID).ClientName);
            clients.Remove(client.ClientID);
            Console.WriteLine("removed client; read by key gives {0}", clients.GetClientByClientID(client.ClientID) == null ? "nothing" : "a row");
            return 0;
        }
    }
}
