/*
 * Region lookup result: the available regions and the authentication connections listed with them.
 */
using System.Collections.Generic;

namespace JalvoFen.ServerSchema
{
    public class RegionInformationResponse
    {
        public IEnumerable<RegionInformation> AvailableRegions { get; set; }

        public IEnumerable<AuthenticationConnection> AuthenticationConnections { get; set; }
    }
}
