/*
 * A dialog for editing a collection of modes, each holding an ordered list of named layers. The
 * left list shows the modes in m_LayerSettings.Items. Selecting a mode binds the second list to
 * that mode's Items, and selecting a layer shows it in the property grid. Add, remove and move
 * handlers change the collections in place and then call Bind to refresh both lists. On OK, the
 * selected mode's index is stored and exposed through CurrentSelectedModeIndex; Modes returns the
 * edited collection.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using SolteBex;

namespace SolteBex.JobListView
{
    public partial class EditMultiLayerModesForm : Form
    {
        /// <summary>
        /// Holds the index to select when the form loads. button5_Click overwrites it on OK, so it
        /// also serves as the result index.
        /// </summary>
        private int m_ModeIndexWhenStartup;
        public MultiLayerModes m_LayerSettings;

        public MultiLayerModes Modes
        {
            get { return m_LayerSettings; }
        }
        public int CurrentSelectedModeIndex
        {
            get { return m_ModeIndexWhenStartup; }
        }
        /// <summary>
        /// Only stores the arguments. The lists are filled in the Load handler, because Bind needs
        /// the controls created by InitializeComponent.
        /// </summary>
        public EditMultiLayerModesForm(MultiLayerModes Modes, int ModeIndexWhenStartup)
        {
            InitializeComponent();

            m_LayerSettings = Modes;
            m_ModeIndexWhenStartup = ModeIndexWhenStartup;
        }

        private void m_ButtonAddStep_Click(object sender, EventArgs e)
        {
            MultiLayerMode LayerMode = (MultiLayerMode)m_listBoxLayerSettings.SelectedItem;
            if (null != LayerMode)
            {
                // The current mode's layer names are passed to the input dialog; the entered text
                // becomes the new layer's name.
                List<string> ExistingLayerNames = new List<string>();
                foreach (Layer layer in LayerMode.Items)
                {
                    ExistingLayerNames.Add(layer.Name);
                }
                CommonEditForm fromLayerEdit = new CommonEditForm(ExistingLayerNames);
                fromLayerEdit.Text = ResString.GetResString("Add_Layer");

                if (DialogResult.OK == fromLayerEdit.ShowDialog())
                {
                    Layer stepToAdd = new Layer();
                    stepToAdd.Name = fromLayerEdit.Input;
                    LayerMode.Items.Add(stepToAdd);
                    Bind();

                    // The new layer was appended, so the last list entry is the one just added.
                    m_ListBoxStep.SelectedIndex = m_ListBoxStep.Items.Count - 1;
                }
            }
        }

        private void m_ButtonRemoveStep_Click(object sender, EventArgs e)
        {
            MultiLayerMode LayerMode = (MultiLayerMode)m_listBoxLayerSettings.SelectedItem;
            if (null != LayerMode)
            {
                Layer stepToRemove = (Layer)m_ListBoxStep.SelectedItem;
                if (null != stepToRemove)
                {
                    //Q:确认删除吗？
                    if (DialogResult.Cancel == MessageBox.Show(String.Format(ResString.GetResString("Confirm_DeleteLayer"), stepToRemove.Name, LayerMode.Name), "",  MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation))
                    {
                        return;
                    }

                    // Removes the first layer whose name matches the selection. The break stops
                    // the loop right after Remove, because continuing a foreach over a changed
                    // collection would throw.
                    foreach (Layer step in LayerMode.Items)
                    {
                        if (step.Name == stepToRemove.Name)
                        {
                            LayerMode.Items.Remove(step);
                            break;
                        }
                    }
                }
            }

            // Runs even when nothing was selected or removed, so the lists are always rebound.
            Bind();
        }

        private void m_ButtonMoveUp_Click(object sender, EventArgs e)
        {
            MoveLayer(true);
        }

        /// <summary>
        /// Swaps the selected layer with its neighbour in LayerMode.Items. This works because the
        /// list box indices match Items positions, as the list is bound to that collection. Example
        /// with 3 layers: Up on index 0 gives -1 and Down on index 2 gives 3; both fail the range
        /// check, so nothing moves.
        /// </summary>
        private void MoveLayer(bool Up)
        {
            MultiLayerMode LayerMode = (MultiLayerMode)m_listBoxLayerSettings.SelectedItem;
            if (null != LayerMode)
            {
                Layer stepToSwap = (Layer)m_ListBoxStep.SelectedItem;
                if (null != stepToSwap)
                {
                    int indexToSwap = Up ? m_ListBoxStep.SelectedIndex - 1 : m_ListBoxStep.SelectedIndex + 1;
                    if (indexToSwap >= 0 && indexToSwap <= m_ListBoxStep.Items.Count - 1)
                    {
                        Layer stepTemp = LayerMode.Items[indexToSwap];
                        LayerMode.Items[indexToSwap] = stepToSwap;
                        // SelectedIndex is still the old position here, so it must be read before
                        // the selection moves to indexToSwap.
                        LayerMode.Items[m_ListBoxStep.SelectedIndex] = stepTemp;

                        m_ListBoxStep.SelectedIndex = indexToSwap;
                    }
                }
            }

            Bind();
        }

        private void m_ButtonMoveDown_Click(object sender, EventArgs e)
        {
            MoveLayer(false);
        }

        private void m_ListBoxStep_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_PropertyGridStep.SelectedObject = m_ListBoxStep.SelectedItem;
        }

        private void EditJobStepForm_Load(object sender, EventArgs e)
        {
            Bind();
            // ModeIndexWhenStartup must be a valid index in the mode list, or -1 for no selection.
            m_listBoxLayerSettings.SelectedIndex = m_ModeIndexWhenStartup;
        }

        private void m_listBoxLayerSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The grid is cleared first, so an empty mode leaves it blank. Otherwise selecting the
            // last layer below refills it through m_ListBoxStep_SelectedIndexChanged.
            m_PropertyGridStep.SelectedObject = null;

            MultiLayerMode LayerMode = (MultiLayerMode)m_listBoxLayerSettings.SelectedItem;
            if (null != LayerMode)
            {

                m_ListBoxStep.DataSource = LayerMode.Items;
                m_ListBoxStep.DisplayMember = "Name";

                if (m_ListBoxStep.Items.Count > 0)
                {
                    m_ListBoxStep.SelectedIndex = m_ListBoxStep.Items.Count - 1;
                }

                // A mode named "Default" gets a read-only grid and cannot be removed or have
                // layers added or removed. Moving layers up or down stays enabled.
                m_PropertyGridStep.Enabled = "Default" == LayerMode.Name ? false : true;
                m_buttonRemoveMode.Enabled = m_PropertyGridStep.Enabled;

                m_buttonAddLayer.Enabled = m_PropertyGridStep.Enabled;
                m_buttonRemoveLayer.Enabled = m_PropertyGridStep.Enabled;
            }
        }

        private void m_buttonAddMode_Click(object sender, EventArgs e)
        {
            List<string> ExistingModeNames = new List<string>();
            foreach (MultiLayerMode mode in m_LayerSettings.Items)
            {
                ExistingModeNames.Add(mode.Name);
            }
            CommonEditForm fromModeEdit = new CommonEditForm(ExistingModeNames);
            fromModeEdit.Text = ResString.GetResString("Add_Mode");


            if (DialogResult.OK == fromModeEdit.ShowDialog())
            {
                MultiLayerMode modeToAdd = new MultiLayerMode();
                modeToAdd.Name = fromModeEdit.Input;
                m_LayerSettings.Items.Add(modeToAdd);
                Bind();

                // The new mode was appended, so selecting the last entry selects it and rebinds
                // its layers.
                m_listBoxLayerSettings.SelectedIndex = m_listBoxLayerSettings.Items.Count - 1;
            }
        }
        private void Bind()
        {
            //Modes
            m_listBoxLayerSettings.DataSource = null;
            m_listBoxLayerSettings.DataSource = m_LayerSettings.Items;
            m_listBoxLayerSettings.DisplayMember = "Name";
            m_listBoxLayerSettings.ValueMember = "Name";

            //Layers
            MultiLayerMode LayerMode = (MultiLayerMode)m_listBoxLayerSettings.SelectedItem;
            if (null != LayerMode)
            {
                m_ListBoxStep.DataSource = null;
                m_ListBoxStep.DataSource = LayerMode.Items;
                m_ListBoxStep.DisplayMember = "Name";
            }
        }

        private void m_buttonRemoveMode_Click(object sender, EventArgs e)
        {
            MultiLayerMode modeToRemove = (MultiLayerMode)m_listBoxLayerSettings.SelectedItem;
            // The index is saved before removal, because Bind resets the list. Example: with 3
            // modes, removing index 2 leaves 2 items, so the clamp below selects index 1. If the
            // list is empty, the result is -1, which means no selection.
            int currentIndex = m_listBoxLayerSettings.SelectedIndex;
            if (null != modeToRemove)
            {
                //Q:确认删除吗？
                if (DialogResult.Cancel == MessageBox.Show(String.Format(ResString.GetResString("Confirm_DeleteMode"), modeToRemove.Name), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation))
                {
                    return;
                }

                foreach (MultiLayerMode step in m_LayerSettings.Items)
                {
                    if (step.Name == modeToRemove.Name)
                    {
                        m_LayerSettings.Items.Remove(step);
                        break;
                    }
                }
            }

            Bind();

            m_listBoxLayerSettings.SelectedIndex = currentIndex <= m_listBoxLayerSettings.Items.Count - 1 ? currentIndex : m_listBoxLayerSettings.Items.Count - 1;   
        }

        /// <summary>
        /// The designer gives this button DialogResult.OK, so the dialog closes after this handler
        /// runs.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            // CurrentSelectedModeIndex returns this. Cancel leaves the startup index unchanged.
            m_ModeIndexWhenStartup = m_listBoxLayerSettings.SelectedIndex;    
        }
    }
}
