/*
 * Shows a variable as a check box and keeps its string value as "true" or "false". setupInput
 * creates the box that every other method casts and reads, so it must run first.
 */
using System;
using System.Windows.Forms;

namespace WelveLio.DataInputs
{
    class CheckboxInput : DataInput
    {
        public CheckboxInput(Variable v, Form f)
        {
            this.variable = v;
            this.form = f;
        }

        public override void updateVariable()
        {
            variable.Value = getValue();
        }

        public override void updateInput(String value)
        {
            ((CheckBox)this.input).Checked = bool.Parse(value);
        }

        public override bool valueChanged()
        {
            // bool.Parse ignores case, so a stored "True" under a ticked box counts as unchanged.
            return ((CheckBox)this.input).Checked != bool.Parse(this.variable.Value);
        }

        public override String getValue()
        {
            return ((CheckBox)this.input).Checked ? "true" : "false";
        }

        public override void setupInput()
        {
            this.input = new CheckBox();
            this.input.Location = new System.Drawing.Point(inputPos, rowHeight * row);
            this.updateInput(variable.Value);
            // Final or non-editable variables still show their value but can't be toggled.
            if (variable.isFinal() || !variable.isEditable())
                this.input.Enabled = false;
            this.form.Controls.Add(this.input);
        }
    }
}
