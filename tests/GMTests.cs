/*
 * Checks GM's static hooks. PortOpen sets bPortOpen. PortError and ReadBlock call their delegates
 * only while those are set. A config load must call DataRead on an object added with AddObject
 * that implements IData, and pass over a plain object.
 */
using Xunit;

namespace Logger.Tests
{
    public class GMTests
    {
        class cReader : IData
        {
            public int iCount;
            public void DataRead() { iCount++; }
        }

        [Fact]
        public void DelegatesAreRaisedOnlyWhenSetAndDataReadReachesIDataObjects()
        {
            int iCalls = 0;
            GM.PortOpen();
            Assert.True(GM.bPortOpen);
            // This assertion runs inside the delegate, so it proves PortError clears bPortOpen
            // before raising delPortError.
            GM.delPortError = () => { Assert.False(GM.bPortOpen); iCalls++; };
            GM.PortError();
            GM.delPortError = null;
            GM.PortError();
            GM.delReadBlock = oRamka => iCalls++;
            GM.ReadBlock(new cRamka());
            GM.delReadBlock = null;
            GM.ReadBlock(new cRamka());
            // Two calls are expected: one from the PortError call and one from the ReadBlock call
            // while a delegate was set. The calls made while a delegate was null add none.
            Assert.Equal(2, iCalls);

            cReader oReader = new cReader();
            GM.AddObject(new object());
            GM.AddObject(oReader);
            Fixture.LoadConfig(Fixture.sConfig);
            Assert.Equal(1, oReader.iCount);
        }
    }
}
