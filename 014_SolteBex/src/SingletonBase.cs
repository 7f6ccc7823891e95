/*
 * Instance creates a SingletonBase on its first read and returns that same object on later reads
 * through the same instance.
 */
namespace SolteBex
{
    public class SingletonBase
    {
        private SingletonBase m_Instance;

        private SingletonBase()
        {

        }

        public SingletonBase Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new SingletonBase();
                }
                return m_Instance;
            }//get
        }

    }
}
