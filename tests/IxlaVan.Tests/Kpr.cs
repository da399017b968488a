using System.IO;
using System.Text;

namespace IxlaVan.Tests
{
    /// <summary>
    /// Makes formation files in the layout CFormationFile reads, with a position for each slot and
    /// player that no other slot shares.
    /// </summary>
    static class Kpr
    {
        public static int X(int slot, int player) { return player * 10 - 45 + slot % 7; }

        public static int Y(int slot, int player) { return slot - 32 - player; }

        /// <summary>
        /// A 4_4_2 file of 10 players, changed to 4_4_1 after an expulsion, with tailBytes bytes of
        /// tail.
        /// </summary>
        public static byte[] Bytes(int tailBytes)
        {
            var ms = new MemoryStream();
            foreach (string name in new[] { "4_4_2", "4_4_1" })
            {
                var field = new byte[12];
                Encoding.ASCII.GetBytes(name).CopyTo(field, 0);
                ms.Write(field, 0, 12);
            }
            ms.Write(new byte[] { 7, 2, 5, 10 }, 0, 4);
            for (int p = 0; p < 10; p++)
                ms.WriteByte((byte)(p + 3));
            for (int p = 0; p < 10; p++)
                for (int s = 0; s < 64; s++)
                {
                    ms.WriteByte((byte)X(s, p));
                    ms.WriteByte((byte)Y(s, p));
                }
            for (int i = 0; i < tailBytes; i++)
                ms.WriteByte((byte)(100 + i));
            return ms.ToArray();
        }

        public static string Write()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".kpr");
            File.WriteAllBytes(path, Bytes(60));
            return path;
        }
    }
}
