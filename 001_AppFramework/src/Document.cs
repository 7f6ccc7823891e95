/*
 * Abstract base that holds the file path and the unsaved-changes flag that DocManager reads and
 * sets around the New, Open and Save steps that each subclass must supply.
 */
namespace AppFramework
{
    public abstract class Document
    {
        protected string m_FilePath;
        public string FilePath
        {
             get { return m_FilePath; }
             set { m_FilePath = value; }
        }

        protected bool m_Modified;
        public bool Modified
        {
            get { return m_Modified; }
            set { m_Modified = value; }
        }

        public abstract void New();
        public abstract void Open(string FilePath);
        public abstract void Save();
    }
}
