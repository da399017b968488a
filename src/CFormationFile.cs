/*
 * Reads and writes one fixed-layout binary record. The record holds two 12-byte Latin-1 names,
 * four single bytes, ten role bytes, 640 coordinate pairs and up to 60 trailing bytes. Load
 * creates new formation objects and fills every field in stream order. Save writes the same fields
 * back in that order, so each field keeps its byte position.
 */
using System;
using System.IO;
using System.Text;

namespace IxlaVan
{
    /// <summary>
    /// Numbers 1 to 31 name pitch positions; the role bytes that Load reads are kept as plain ints,
    /// so any byte value is stored whether or not it matches a member here.
    /// </summary>
    public enum TRoles
    {
        Sweeper = 1,
        Right_Wing_Back = 2,
        Right_Back = 3,
        Right_Central_Back = 4,
        Central_Back = 5,
        Left_Central_Back = 6,
        Left_Back = 7,
        Left_Wing_Back = 8,
        Right_Defensive_Midfielder = 9,
        Right_Central_Defensive_Midfielder = 10,
        Central_Defensive_Midfielder = 11,
        Left_Central_Defensive_Midfielder = 12,
        Left_Defensive_Midfielder = 13,
        Right_Wing_Midfielder = 14,
        Right_Midfielder = 15,
        Right_Central_Midfielder = 16,
        Central_Midfielder = 17,
        Left_Central_Midfielder = 18,
        Left_Midfielder = 19,
        Left_Wing_Midfielder = 20,
        Right_Advanced_Midfielder = 21,
        Right_Central_Advenced_Midfielder = 22,
        Central_Advenced_Midfielder = 23,
        Left_Central_Advenced_Midfielder = 24,
        Left_Advanced_Midfielder = 25,
        Right_Forfward = 26,
        Central_Forward = 27,
        LeftForward = 28,
        Rigth_Striker = 29,
        Striker = 30,
        Left_Striker = 31,
    }

    class CFormationFile
    {
        /// <summary>
        /// Scratch char buffer that Load and Save overwrite on each call; the string field beside
        /// it holds the name used between calls.
        /// </summary>
        private char[] m_BasicName = new char[12];
        private string m_BasicString;
        private char[] m_ExpulsionName = new char[12];
        private string m_ExpulsionString;
        private byte m_Unknown1;
        private int m_Mentality;
        private byte m_Unknown3;

        /// <summary>
        /// Read as a single byte with no check against the ten role slots.
        /// </summary>
        private int m_NPlayers;
        private int[] m_Roles = new int[10];

        /// <summary>
        /// Sixty-four formations, each given ten X/Y pairs by Load.
        /// </summary>
        private CFormation[] m_Formations = new CFormation[64];

        /// <summary>
        /// Count of tail bytes Save writes; Load sets it to the number of bytes actually read.
        /// </summary>
        private int m_NTailBytes;
        private byte[] m_Tail = new byte[60];

        public string BasicString
        {
            get
            {
                return m_BasicString;
            }

            set
            {
                m_BasicString = value;
            }
        }

        public string ExpulsionString
        {
            get
            {
                return m_ExpulsionString;
            }

            set
            {
                m_ExpulsionString = value;
            }
        }

        public byte Unknown1
        {
            get
            {
                return m_Unknown1;
            }

            set
            {
                m_Unknown1 = value;
            }
        }

        public int Mentality
        {
            get
            {
                return m_Mentality;
            }

            set
            {
                m_Mentality = value;
            }
        }

        public byte Unknown3
        {
            get
            {
                return m_Unknown3;
            }

            set
            {
                m_Unknown3 = value;
            }
        }

        public int NPlayers
        {
            get
            {
                return m_NPlayers;
            }

            set
            {
                m_NPlayers = value;
            }
        }

        public int[] Roles
        {
            get
            {
                return m_Roles;
            }

            set
            {
                m_Roles = value;
            }
        }

        public CFormation[] Formations
        {
            get
            {
                return m_Formations;
            }

            set
            {
                m_Formations = value;
            }
        }

        public int NTailBytes
        {
            get
            {
                return m_NTailBytes;
            }

            set
            {
                m_NTailBytes = value;
            }
        }

        public byte[] Tail
        {
            get
            {
                return m_Tail;
            }

            set
            {
                m_Tail = value;
            }
        }

        /// <summary>
        /// Always returns true. ReadByte throws at end of stream inside the fixed part, while
        /// ReadBytes returns a shorter array instead.
        /// </summary>
        public bool Load(BinaryReader br)
        {
            // Each name is 12 bytes, one Latin-1 char a byte. Trailing zero padding stays in the
            // string, so a loaded name is always 12 chars long and Save adds no extra padding for it.
            m_BasicName = Encoding.GetEncoding(28591).GetChars(br.ReadBytes(12));
            m_BasicString = new string(m_BasicName);
            m_ExpulsionName = Encoding.GetEncoding(28591).GetChars(br.ReadBytes(12));
            m_ExpulsionString = new string(m_ExpulsionName);
            m_Unknown1 = br.ReadByte();
            m_Mentality = br.ReadByte();
            m_Unknown3 = br.ReadByte();
            m_NPlayers = br.ReadByte();

            int i;

            for (i = 0; i < 10; i++)
            {
                m_Roles[i] = br.ReadByte();
            }

            // Fresh objects replace any formations from an earlier load before the coordinates are
            // filled in.
            for (i = 0; i < 64; i++)
            {
                m_Formations[i] = new CFormation();
            }

            int j;
            // Coordinates are stored position-major: all 64 formations for position 0, then all 64
            // for position 1, and so on. The header is 12+12+4+10 = 38 bytes, so the pair for
            // formation j, position i starts at 38 + 2*(i*64 + j). For example, i=1 and j=0 gives
            // offset 166.
            for (i = 0; i < 10; i++)
            {
                for (j = 0; j < 64; j++)
                {
                    m_Formations[j].X[i] = br.ReadByte();
                    // Reads the byte as signed two's complement, so 200 becomes -56 and 127 stays
                    // 127.
                    if (m_Formations[j].X[i] > 127) m_Formations[j].X[i] = m_Formations[j].X[i] - 256;

                    m_Formations[j].Y[i] = br.ReadByte();
                    if (m_Formations[j].Y[i] > 127) m_Formations[j].Y[i] = m_Formations[j].Y[i] - 256;
                }
            }

            m_NTailBytes = 60;
            // A stream that ends early yields fewer than 60 bytes, and the next line records that
            // shorter count so Save writes back only what was read.
            m_Tail = br.ReadBytes(m_NTailBytes);
            m_NTailBytes = m_Tail.Length;

            return true;
        }

        /// <summary>
        /// Both name strings must be non-null, and Tail must hold at least NTailBytes bytes. Always
        /// returns true.
        /// </summary>
        public bool Save(BinaryWriter bw)
        {
            // Each name is cut at 12 chars, written one Latin-1 byte a char (others become '?') and
            // followed by zero bytes so the field fills 12 positions.
            m_BasicName = m_BasicString.ToCharArray(0, Math.Min(m_BasicString.Length, 12));
            bw.Write(Encoding.GetEncoding(28591).GetBytes(m_BasicName));
            // Pads a name shorter than 12 chars with zero bytes. A name kept from Load is already
            // 12 chars, so it gets no padding.
            for (int i = m_BasicName.Length; i < 12; i++)
                bw.Write((byte)0);
            m_ExpulsionName = m_ExpulsionString.ToCharArray(0, Math.Min(m_ExpulsionString.Length, 12));
            bw.Write(Encoding.GetEncoding(28591).GetBytes(m_ExpulsionName));
            for (int i = m_ExpulsionName.Length; i < 12; i++)
                bw.Write((byte)0);
            bw.Write(m_Unknown1);
            // Only the low byte is written, matching the single byte Load reads.
            bw.Write((byte)m_Mentality);
            bw.Write(m_Unknown3);
            bw.Write((byte)m_NPlayers);

            int i1;
            for (i1 = 0; i1 < 10; i1++)
            {
                bw.Write((byte)m_Roles[i1]);
            }

            int j;
            int iTemp;
            // Uses the same position-major order as Load so each pair returns to its original
            // offset.
            for (i1 = 0; i1 < 10; i1++)
            {
                for (j = 0; j < 64; j++)
                {
                    iTemp = m_Formations[j].X[i1];
                    // Undoes the signed conversion in Load, so -56 is written as 200.
                    if (iTemp < 0) iTemp = 256 + iTemp;
                    bw.Write((byte)iTemp);
                    iTemp = m_Formations[j].Y[i1];
                    if (iTemp < 0) iTemp = 256 + iTemp;
                    bw.Write((byte)iTemp);
                }
            }

            // Writes exactly NTailBytes bytes, whatever the length of the Tail array.
            for (i1 = 0; i1 < m_NTailBytes; i1++)
            {
                bw.Write(m_Tail[i1]);
            }

            return true;
        }
    }
}
