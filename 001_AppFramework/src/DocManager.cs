/*
 * Wraps one Document with the prompts and file dialogs for new, open, save and close, and leaves
 * the content work to the document's own New, Open and Save. Each public method returns true when
 * the action went ahead, and false when the user declined or cancelled a dialog. If the document
 * is Modified, NewDocument, both OpenDocument overloads and Close first ask whether to save, and a
 * Yes goes through SaveDocument. The manager never sets or clears Modified, so that flag is left
 * to the Document subclass.
 */
using System.Windows.Forms;

namespace AppFramework
{
    public class DocManager
    {
        #region ##
        private Document m_Doc;
        public Document Doc
        {
            get { return m_Doc; }
        }
        #endregion

        #region ##
        /// <summary>
        /// The document is stored without a check; a null here makes every later method fail on its
        /// first access to m_Doc.
        /// </summary>
        public DocManager(Document Doc)
        {
            m_Doc = Doc;
        }
        #endregion

        #region
        /// <summary>
        /// Returns false only when the user answers Yes and then cancels the save dialog; answering
        /// No discards the unsaved changes.
        /// </summary>
        public bool NewDocument()
        {
            bool bResult = false;
            if (m_Doc.Modified)
            {
                string str = SolteBex.ResString.GetEnumDisplayName(typeof(SolteBex.Confirm), SolteBex.Confirm.NEW_DOCUMENT);
                DialogResult dr = MessageBox.Show(str,SolteBex.ResString.GetProductName(), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DialogResult.Yes == dr)
                {
                    // Answering Yes saves, and a new document is started only when the save
                    // succeeds; otherwise the current content stays.
                    bResult = SaveDocument();
                    if (bResult)
                    {
                        m_Doc.New();
                    }
                }
                else
                {
                    m_Doc.New();
                    bResult = true;
                }
            }
            else
            {
                m_Doc.New();
                bResult = true;
            }
            return bResult;
        }
        #endregion

        #region 
        /// <summary>
        /// Answering No does not discard anything yet: cancelling the open dialog returns false and
        /// leaves the current document as it was, unsaved changes included.
        /// </summary>
        public bool OpenDocument()
        {
            bool bResult = false;
            if (m_Doc.Modified)
            {
                string str = SolteBex.ResString.GetEnumDisplayName(typeof(SolteBex.Confirm), SolteBex.Confirm.OPEN_DOCUMENT);
                DialogResult dr = MessageBox.Show(str,SolteBex.ResString.GetProductName(), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DialogResult.Yes == dr)
                {
                    // If the save dialog is cancelled the changes were not written, so the open
                    // is abandoned.
                    if (!SaveDocument())
                    {
                        return bResult;
                    }
                }
            }
            OpenFileDialog dlg = new OpenFileDialog();
            // The .pm entry comes first, so it is the dialog's default filter, with all files as a
            // fallback.
            dlg.Filter = "pm files (*.pm)|*.pm|All files (*.*)|*.*";
            if (DialogResult.OK == dlg.ShowDialog())
            {
                m_Doc.Open(dlg.FileName);
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// Passes the given name straight to Document.Open with no dialog, and the name is not
        /// checked here.
        /// </summary>
        public bool OpenDocument(string FileName)
        {
            bool bResult = false;
            if (m_Doc.Modified)
            {
                string str = SolteBex.ResString.GetEnumDisplayName(typeof(SolteBex.Confirm), SolteBex.Confirm.OPEN_DOCUMENT);
                DialogResult dr = MessageBox.Show(str,SolteBex.ResString.GetProductName(), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DialogResult.Yes == dr)
                {
                    // As in the other overload, the file is opened only if this save
                    // succeeded.
                    if (!SaveDocument())
                    {
                        return bResult;
                    }
                }
            }
            m_Doc.Open(FileName);
            // Past the save prompt, this overload reports success, because it shows no dialog
            // that could be cancelled.
            bResult = true;
            return bResult;
        }
        #endregion

        #region
        /// <summary>
        /// Returns false only when the save dialog is cancelled; FilePath then stays empty, so the
        /// next call prompts again.
        /// </summary>
        public bool SaveDocument()
        {
            bool bResult = false;
            // A null or empty path means "never saved" and brings up the dialog.
            if (string.IsNullOrEmpty(m_Doc.FilePath))
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "pm files (*.pm)|*.pm|All files (*.*)|*.*";
                DialogResult dr = dlg.ShowDialog();
                if (DialogResult.OK == dr)
                {
                    // The path is set before Save so that the subclass writes to the chosen file,
                    // and later saves reuse it without a dialog.
                    m_Doc.FilePath = dlg.FileName;
                    m_Doc.Save();
                    bResult = true;
                }
            }
            else
            {
                m_Doc.Save();
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// Always prompts, even when a path exists; on cancel FilePath keeps its old value.
        /// </summary>
        public bool SaveAsDocument()
        {
            bool bResult = false;
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "pm files (*.pm)|*.pm|All files (*.*)|*.*";
            DialogResult dr = dlg.ShowDialog();
            if (DialogResult.OK == dr)
            {
                m_Doc.FilePath = dlg.FileName;
                m_Doc.Save();
                bResult = true;
            }
            return bResult;
        }
        #endregion

        #region
        /// <summary>
        /// Returns true when the caller may close. A modified document gets Yes/No/Cancel, where No
        /// discards the changes and Cancel returns false; an unmodified one still gets a plain
        /// Yes/No confirmation.
        /// </summary>
        public bool Close()
        {
            bool bResult = false;
            if (m_Doc.Modified)
            {
                string str = SolteBex.ResString.GetEnumDisplayName(typeof(SolteBex.Confirm), SolteBex.Confirm.CLOSE_DOCUMENT);
                DialogResult dr = MessageBox.Show(str, SolteBex.ResString.GetProductName(),MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    // Closing goes ahead only if the save succeeds.
                    bResult = SaveDocument();
                }
                else if (dr == DialogResult.No)
                {
                    bResult = true;
                }
            }
            else
            {
                string str = SolteBex.ResString.GetEnumDisplayName(typeof(SolteBex.Confirm), SolteBex.Confirm.CLOSE);
                DialogResult dr = MessageBox.Show(str, SolteBex.ResString.GetProductName(), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    bResult = true;
                }
            }
            return bResult;
        }
        #endregion
    }
}
