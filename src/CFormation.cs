namespace IxlaVan
{
    /// <summary>
    /// One of the 64 layouts of a formation file: the signed X and Y position of each of the 10
    /// players (the goalkeeper is not stored).
    /// </summary>
    class CFormation
    {
        private int[] m_X = new int[10];
        private int[] m_Y = new int[10];

        public int[] X
        {
            get
            {
                return m_X;
            }

            set
            {
                m_X = value;
            }
        }

        public int[] Y
        {
            get
            {
                return m_Y;
            }

            set
            {
                m_Y = value;
            }
        }
    }
}
