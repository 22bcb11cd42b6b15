using System.Collections.Generic;
using OBRITO;
using Xunit;

namespace DraroZo.Tests
{
    /// <summary>
    /// Test-data mode: TestMethods builds event records as the module sends them and passes them
    /// through EventFact's own constructor, so they must decode to the meter they were built for.
    /// </summary>
    public class TestDataTests
    {
        [Fact]
        public void MeterEventsOfTheLastMeterKeepTheirMeterNumber()
        {
            const ushort vrsn = 1029;
            ModuleData moduleData = new ModuleData();
            ushort[] mdvf = new ushort[100];
            mdvf[0] = 101; mdvf[2] = vrsn;
            Assert.True(moduleData.MdVf.Parse(0, mdvf));
            moduleData.MdVf.Istt = 0;
            moduleData.MdVf.FpcI = 0x4734; // 16 meters, 4 streams
            for (int meter = 1; meter <= 16; meter++)
            {
                Mcfg mcfg = new Mcfg { meterID = meter };
                Assert.True(mcfg.Parse(false, false, vrsn, (ushort)((meter - 1) * 1000 + 8000), new ushort[600]));
                mcfg.MopC = 1u << 15;
                mcfg.Mcls_PrdG = 2;
                mcfg.Mcls_Mtyp = 0x11;
                mcfg.UnCf_Pi = 1;
                mcfg.AcS0 = 1;
                moduleData.McfgList.Add(mcfg);
            }
            Configuration configuration = new Configuration();
            configuration.exportConfiguration.meterEnable = 0x8000;
            configuration.testConfiguration = new TestConfiguration(0, 4, 0x8000);

            List<EventFact> events = TestMethods.Test_EventClasses(new Site(), moduleData, configuration);

            Assert.NotEmpty(events);
            Assert.All(events, e => Assert.Equal((byte?)16, e.meterNumber));
        }
    }
}
