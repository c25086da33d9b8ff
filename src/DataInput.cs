/*
 * Builds one labelled row of a Windows Forms form around a Variable, with a name label, a
 * description label and an input control that subclasses create in setupInput. Every control's
 * vertical position is rowHeight times row, read when the control is created, so setRow must run
 * before setLabel, setDescription and setupInput. Subclasses move values between the control and
 * the Variable.
 */
using System;
using System.Windows.Forms;

namespace WelveLio
{
    public abstract class DataInput
    {
        public Variable variable;  // Underlying data object

        public Label label;        // Name of the variable
        public Label description;  // Description of the variable (for the user)

        public Control input;      // Textbox, combobox, etc. 

        public Form form;          // Containing form

        public int row;            // The row in the form

        /// <summary>
        /// Row 3 sits at y 90; the label spans x 4 to 154, leaving a 4-pixel gap before the input
        /// at 158.
        /// </summary>
        protected int rowHeight = 30, labelWidth = 150, labelPos = 4;
        protected int descWidth = 150, descPos = 320, inputPos = 158;

        public abstract void updateVariable();
        public abstract void updateInput(String value);
        public abstract void setupInput();
        public abstract bool valueChanged();
        public abstract String getValue();

        /// <summary>
        /// Only stores the row; controls already added keep their old positions.
        /// </summary>
        public void setRow(int row)
        {
            this.row = row;
        }

        public virtual void disable()
        {
            input.Enabled = false;
        }

        /// <summary>
        /// Re-enables only editable, non-final variables; otherwise the control keeps its current
        /// state.
        /// </summary>
        public virtual void enable()
        {
            if (variable.isEditable() && !variable.isFinal())
                input.Enabled = true;
        }

        public void setLabel(String txt)
        {
            label = new Label();
            label.Width = labelWidth;
            label.Text = txt;
            label.Location = new System.Drawing.Point(labelPos, rowHeight * row);
            form.Controls.Add(label);
        }

        public void setDescription(String txt)
        {
            description = new Label();
            description.Text = txt;
            description.Width = descWidth;
            description.Location = new System.Drawing.Point(descPos, rowHeight * row);
            form.Controls.Add(description);
        }
    }
}
