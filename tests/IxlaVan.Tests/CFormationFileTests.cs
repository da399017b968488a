/*
 * Loads formation files built by Kpr.Bytes through CFormationFile and checks the layout byte by
 * byte: two 12-byte names at offsets 0 and 12, signed position bytes from offset 38, then a tail
 * kept as read. Load and Save wrap a reader and a writer around memory streams, so each test can
 * compare the saved bytes with its input.
 */
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace IxlaVan.Tests
{
    public class CFormationFileTests
    {
        /// <summary>
        /// Fails the test at once if Load reports false, so every test starts from a parsed file.
        /// </summary>
        static CFormationFile Load(byte[] bytes)
        {
            var file = new CFormationFile();
            Assert.True(file.Load(new BinaryReader(new MemoryStream(bytes))));
            return file;
        }

        static byte[] Save(CFormationFile file)
        {
            var ms = new MemoryStream();
            file.Save(new BinaryWriter(ms));
            return ms.ToArray();
        }

        [Fact]
        public void PositionsAreSignedBytesInPlayerMajorOrder()
        {
            byte[] bytes = Kpr.Bytes(60);
            // positions start at 38: all 64 slots of player 0, then player 1, ...
            bytes[38] = 200;
            // Offset 38 + player*128 + slot*2 + 1 is the Y of that slot: player 3, slot 5 gives 38
            // + 384 + 10 + 1 = 433, read back as Formations[5].Y[3].
            bytes[38 + 3 * 128 + 5 * 2 + 1] = 127;
            CFormationFile file = Load(bytes);
            // Byte 200 read as a signed byte is 200 - 256 = -56.
            Assert.Equal(-56, file.Formations[0].X[0]);
            Assert.Equal(127, file.Formations[5].Y[3]);
            Assert.Equal(Kpr.Y(1, 0), file.Formations[1].Y[0]);
            Assert.Equal(Kpr.X(0, 1), file.Formations[0].X[1]);
            Assert.Equal(bytes, Save(file));
        }

        [Fact]
        public void ShortTailIsKeptAsRead()
        {
            byte[] bytes = Kpr.Bytes(7);
            CFormationFile file = Load(bytes);
            Assert.Equal(7, file.NTailBytes);
            Assert.Equal(bytes, Save(file));
        }

        [Fact]
        public void NamesArePaddedToTwelve()
        {
            CFormationFile file = Load(Kpr.Bytes(60));
            Assert.Equal("4_4_2\0\0\0\0\0\0\0", file.BasicString);
            file.BasicString = "Lon_3";
            file.ExpulsionString = "Win_5";
            Assert.Equal(Encoding.ASCII.GetBytes("Lon_3\0\0\0\0\0\0\0Win_5\0\0\0\0\0\0\0"), Save(file).Take(24));
            // 38 header bytes + 10 players * 128 + 60 tail bytes = 1378, so the shorter names
            // still fill their 12 bytes each.
            Assert.Equal(1378, Save(file).Length);
            // a longer name is cut at 12 and a non-ASCII char takes one byte, so no field moves
            file.BasicString = "4_4_2 Défense";
            CFormationFile back = Load(Save(file));
            Assert.Equal("4_4_2 Défens", back.BasicString);
            Assert.Equal(file.Mentality, back.Mentality);
            Assert.Equal(file.Formations[0].X, back.Formations[0].X);
        }
    }
}
