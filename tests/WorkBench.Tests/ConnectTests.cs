using WorkBench.ComClasses;
using WorkBench.DataClasses;
using Xunit;

namespace WorkBench.Tests
{
    public class ConnectTests
    {
        [Fact]
        public void ConnectOverTcpFindsEachMeterAndReadsItsConfiguration()
        {
            using (StandIn standIn = new StandIn("gf40"))
            {
                Assert.Equal(MeterType.GF40, standIn.Connect());
                ConfigDataContainer config = new ConfigDataContainer();
                string err = "";
                Assert.True(ReadWriteStatus.ReadConfiguration(MeterType.GF40, ref config, ref err));
                Assert.Equal(standIn.Device.SerialNumber.ToString(), config.configDataGen.serial);
                Assert.Single(config.listIMdata);
                Assert.Equal(2, config.listSPdata.Count);
            }
            using (StandIn standIn = new StandIn("zen16"))
            {
                Assert.Equal(MeterType.ZEN16, standIn.Connect());
                ConfigDataContainer config = new ConfigDataContainer();
                string err = "";
                Assert.True(ReadWriteStatus.ReadConfiguration(MeterType.ZEN16, ref config, ref err));
                Assert.Equal("A16 AirLink Boot Loader", config.configDataGen.baseMacro);
                Assert.Equal(4, config.listIMdata.Count);
                Assert.Equal(standIn.Device.GetText(0x4008), config.listIMdata[0].name);
                Assert.Equal(10, config.listTotData.Count);
            }
            using (StandIn standIn = new StandIn("p2p"))
            {
                TcpRtuWrap.stationID = 5;
                Assert.Equal(MeterType.P2P_INPUT, standIn.Connect());
                ConfigDataContainer config = new ConfigDataContainer();
                string err = "";
                Assert.True(ReadWriteStatus.ReadConfiguration(MeterType.P2P_INPUT, ref config, ref err));
                Assert.True(ReadWriteStatus.ReadConfiguration(MeterType.P2P_INPUT, ref config, ref err));
                Assert.Equal(new[] { 1, 9 }, config.listIMdata.ConvertAll(im => im.chNum).ToArray());
                Assert.Equal(5, TcpRtuWrap.stationID);
            }
        }

        [Fact]
        public void ConnectOverSerialFindsTheBaudFirstInTheListAndTheMeter()
        {
            using (StandIn standIn = new StandIn("zen16", "wb-connect"))
            {
                TcpRtuWrap.baud = -1;
                Assert.Equal(MeterType.ZEN16, standIn.Connect());
                Assert.Equal(TcpRtuWrap.arrBauds[0], TcpRtuWrap.baud);
                Assert.True(TcpRtuWrap.isConnected);
            }
        }

        [Fact]
        public void ConnectWhereNothingAnswersFailsAndStaysDisconnected()
        {
            TcpRtuWrap.conType = ConType.TCP;
            TcpRtuWrap.ipAdd = "127.0.0.1";
            TcpRtuWrap.TCPport = 1;
            MeterType meterType = MeterType.GF40;
            Assert.False(UserControls.Configurator.MainUI.OpenLinkAndFindMeter(ref meterType));
            Assert.False(TcpRtuWrap.isConnected);
            Assert.False(TcpRtuWrap.AttemptConnection());
        }
    }
}
