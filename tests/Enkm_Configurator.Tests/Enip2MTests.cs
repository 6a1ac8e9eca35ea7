/*
 * Builds an ENIP-2M configuration as JSON text, deserializes it with Newtonsoft.Json, converts it
 * with ReadEnip2MConfiguration and checks the resulting structure. One test checks how a
 * three-port, 108-unit document fills one port's tables; the other checks that two ports or 107
 * units give a structure that is not valid.
 */
using System.Linq;
using Enkm_Configurator.Json.Enip2;
using Newtonsoft.Json;
using Xunit;

namespace Enkm_Configurator.Tests
{
    public class Enip2MTests
    {
        // Units 0..7 TU, 8..31 TS, 32..107 TI; unit k has address 1000 + k. TS unit 8 is adaptive,
        // unit 9 periodic, unit 10 background scan; TI unit 32 adaptive; the others have no mode.
        static string Json(int ports, int units)
        {
            // The expectations in the first test depend on these flags: the adaptive algorithm on,
            // the periodic algorithm off, and background scan on actuality change on.
            string options = "{\"AdaptiveAlgorithm\":true,\"PeriodicAlgorithm\":false,\"BackgroundScanOnActualityChange\":true}";
            string unitsJson = string.Join(",", Enumerable.Range(0, units).Select(k =>
                "{\"Address\":" + (1000 + k) + ",\"Options\":{\"Adaptive\":" + (k == 8 || k == 32 ? "true" : "false")
                + ",\"Periodic\":" + (k == 9 ? "true" : "false") + ",\"BackgroundScan\":" + (k == 10 ? "true" : "false") + "}}"));
            // Every port repeats the same text, so each has ASDU address 7 and the same units.
            string port = "{\"Iec101Client\":{\"AsduAddress\":7,\"ClientOptions\":" + options + ",\"DataUnits\":[" + unitsJson + "]}}";
            return "{\"Ports\":[" + string.Join(",", Enumerable.Repeat(port, ports)) + "]}";
        }

        static Enip2MStructure Read(string json)
        {
            return new Enip2MConfigurationMethods().ReadEnip2MConfiguration(JsonConvert.DeserializeObject<Enip2MConfiguration>(json));
        }

        [Fact]
        public void ThreePortDocumentFillsTablesByTheEnableRules()
        {
            Enip2MStructure s = Read(Json(3, 108));
            Assert.True(s.valid);
            // This is the third port.
            Adressing p = s.Ports[2];
            Assert.Equal(7, p.AsduAddress);
            Assert.All(p.TU_Adressing, a => Assert.True(a.Enable));
            Assert.Equal(1007, p.TU_Adressing[7].Adr);
            Assert.True(p.TS_Adressing[0].Enable);
            // TS index i holds unit 8 + i, so index 0 is unit 8 at address 1008, and it is enabled
            // because that unit is adaptive.
            Assert.Equal(1008, p.TS_Adressing[0].Adr);
            Assert.False(p.TS_Adressing[1].Enable);   // periodic unit, periodic algorithm off
            Assert.True(p.TS_Adressing[2].Enable);    // background scan on actuality change
            // Unit 11 has no mode flag set, so it stays disabled.
            Assert.False(p.TS_Adressing[3].Enable);
            Assert.True(p.TI_Adressing[0].Enable);
            // TI index 0 is unit 32 at address 1032.
            Assert.Equal(1032, p.TI_Adressing[0].Adr);
            Assert.False(p.TI_Adressing[1].Enable);
        }

        [Fact]
        public void OtherShapesAreNotValid()
        {
            Assert.False(Read(Json(2, 108)).valid);
            Assert.False(Read(Json(3, 107)).valid);
        }
    }
}
