/*
 * Plain data holder for a pair of integers, Of and To.
 */
namespace MaxTool
{
    public class conversionVar
    {
        private int m_of;
        public int Of { get { return m_of; } set { m_of = value; } }
        private int m_to;
        public int To { get { return m_to; } set { m_to = value; } }
    }
}
